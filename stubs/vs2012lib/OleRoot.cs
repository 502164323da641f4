// Stand-in for the maker's vs2012lib OLE entry objects (the program's globals GOLEAutoObjectTrimel
// and GOLEAutoObjectFenrevia), the answer object its services return (ErrorCode, ErrorMessage,
// Result, Result_String), the in-memory store those services keep, and vs2012lib.Konzola.
// Written from how the program calls it; never connects to any server: names, users and
// passwords handed to it are only recorded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace vs2012lib
{
	/// <summary>Base of every object that CreateObject hands out: knows the root that created it.</summary>
	public abstract class OleObjekt
	{
		internal OleRoot Koren;
		internal OleRoot Root => Koren ?? OleRoot.Aktualny;
	}

	/// <summary>The OLE root: CreateObject(progId), the login data and the registry objects.</summary>
	[ComVisible(true), ProgId("vs2012lib.OLE")]
	public class OleRoot
	{
		/// <summary>The root created last; objects made without a root (new OleAutoObject) use it.</summary>
		public static OleRoot Aktualny { get; private set; }

		public OleRoot()
		{
			o_registratura = new Registratura();
			O_DaP = new Fenrevia.DaP();
			Aktualny = this;
		}

		/// <summary>Registry settings; the code sets Cesta_vzory (the form template folder).</summary>
		public Registratura o_registratura { get; set; }
		/// <summary>The registry service for documents (DokladOkno.btnExportDoReg).</summary>
		public Fenrevia.DaP O_DaP { get; set; }

		// What NastavPrihlasovacieUdaje was handed (recorded only; nothing connects).
		public string Server { get; private set; } = "";
		public string Uzivatel { get; private set; } = "";
		public object Databazy { get; private set; }
		private string heslo = "";

		/// <summary>A new instance of the stand-in class whose ProgId matches (case-insensitive).</summary>
		public object CreateObject(string progId)
		{
			Type t = NajdiTyp(progId);
			if (t == null)
				throw new COMException("vs2012lib: neznámy ProgID '" + progId + "'", unchecked((int)0x800401F3));
			object o = Activator.CreateInstance(t);
			if (o is OleObjekt x) x.Koren = this;
			return o;
		}

		/// <summary>Records the server, login and database list; no connection is made.</summary>
		public bool NastavPrihlasovacieUdaje(string server, string uzivatel, string heslo, object databazy)
		{
			Server = server ?? "";
			Uzivatel = uzivatel ?? "";
			this.heslo = heslo ?? "";
			Databazy = databazy;
			if (databazy is Sql.DatabazyZoznam d) d.Server = Server;
			return true;
		}

		/// <summary>The class of this assembly carrying [ProgId(progId)], compared without regard to case.</summary>
		public static Type NajdiTyp(string progId)
		{
			if (string.IsNullOrEmpty(progId)) return null;
			return typeof(OleRoot).Assembly.GetTypes().FirstOrDefault(t =>
				!t.IsAbstract && t.GetCustomAttributes(typeof(ProgIdAttribute), false)
					.Cast<ProgIdAttribute>().Any(a => string.Equals(a.Value, progId.Trim(), StringComparison.OrdinalIgnoreCase)));
		}
	}

	/// <summary>Root for GOLEAutoObjectTrimel.</summary>
	[ComVisible(true), ProgId("vs2012lib.Trimel")]
	public class TrimelRoot : OleRoot { }

	/// <summary>Root for GOLEAutoObjectFenrevia.</summary>
	[ComVisible(true), ProgId("vs2012lib.Fenrevia")]
	public class FenreviaRoot : OleRoot { }

	/// <summary>Registry settings on the root (o_registratura).</summary>
	public class Registratura
	{
		public string Cesta_vzory { get; set; } = "";
	}

	/// <summary>The answer of every service call: the callers read these fields (case-insensitive).</summary>
	public class Vysledok
	{
		public int ErrorCode { get; set; }
		public string ErrorMessage { get; set; } = "";
		public object Result { get; set; }
		public string Result_String { get; set; } = "";

		public static Vysledok Ok(object result, string resultString = "") =>
			new Vysledok { Result = result, Result_String = resultString ?? "" };
		public static Vysledok Chyba(int kod, string sprava) =>
			new Vysledok { ErrorCode = kod, ErrorMessage = sprava ?? "", Result = "" };
	}

	/// <summary>vs2012lib.Konzola: start and end lines of a traced step.</summary>
	public static class Konzola
	{
		public static void WriteBeginningLine(string text) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " >> " + text);
		public static void WriteEndLine(string text) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " << " + text);
	}

	/// <summary>
	/// What the service stand-ins keep, in memory for the life of the process and shared by every
	/// instance (the program creates a new service object for each call). Tests read and seed it.
	/// </summary>
	public static class Sklad
	{
		internal static readonly object Zamok = new object();
		private static readonly Dictionary<int, DmsDokument> dokumenty = new Dictionary<int, DmsDokument>();
		private static readonly Dictionary<string, RegZaznam> zaznamy = new Dictionary<string, RegZaznam>(StringComparer.OrdinalIgnoreCase);
		private static readonly List<Identita> identity = new List<Identita>();
		private static int poslednyDokument, poslednyZaznam;

		/// <summary>Folder where the stand-ins write files they hand out (QR images, DMS copies, HTML views).</summary>
		public static string Priecinok { get; set; } = Path.Combine(Path.GetTempPath(), "vs2012lib");

		public static IList<DmsDokument> Dokumenty { get { lock (Zamok) return dokumenty.Values.ToList(); } }
		public static IList<RegZaznam> Zaznamy { get { lock (Zamok) return zaznamy.Values.ToList(); } }
		public static IList<Identita> Identity { get { lock (Zamok) return identity.ToList(); } }

		/// <summary>Adds an identity that the IRSP/TUCS lookups will then find.</summary>
		public static void PridajIdentitu(Identita i) { lock (Zamok) identity.Add(i); }

		public static void Vymaz()
		{
			lock (Zamok) { dokumenty.Clear(); zaznamy.Clear(); identity.Clear(); poslednyDokument = poslednyZaznam = 0; }
		}

		internal static DmsDokument UlozDokument(DmsDokument d)
		{
			lock (Zamok) { d.Id = ++poslednyDokument; dokumenty[d.Id] = d; return d; }
		}

		internal static DmsDokument Dokument(object id)
		{
			int n;
			if (!int.TryParse(Pomoc.Text(id), NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return null;
			lock (Zamok) return dokumenty.TryGetValue(n, out var d) ? d : null;
		}

		internal static RegZaznam Zaznam(string tmst) { lock (Zamok) return zaznamy.TryGetValue(tmst, out var z) ? z : null; }

		internal static RegZaznam UlozZaznam(RegZaznam z)
		{
			lock (Zamok) { z.Id = ++poslednyZaznam; zaznamy[z.Tmst] = z; return z; }
		}
	}

	/// <summary>A file kept by the DMS stand-in, with its metadata.</summary>
	public class DmsDokument
	{
		public int Id { get; internal set; }
		public string NazovSuboru { get; internal set; } = "";
		public byte[] Obsah { get; internal set; } = new byte[0];
		public string Uzivatel { get; internal set; } = "";
		/// <summary>The registry record the file was attached to (IRSP), else "".</summary>
		public string IdZaznam { get; internal set; } = "";
		public Trimel.Dms.Tabulky.Dms_Metadata Metadata { get; internal set; }
		public DateTime Vlozene { get; internal set; } = DateTime.Now;
	}

	/// <summary>A document written to the registry by O_DaP.</summary>
	public class RegZaznam
	{
		public int Id { get; internal set; }
		public string Tmst { get; internal set; } = "";
		public string Uzivatel { get; internal set; } = "";
		public DateTime Zapisane { get; internal set; } = DateTime.Now;
	}

	internal static class Pomoc
	{
		/// <summary>The text of a value handed through late binding (null gives "").</summary>
		internal static string Text(object o, bool orez = true)
		{
			string s = o == null ? "" : (o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o.ToString()) ?? "";
			return orez ? s.Trim() : s;
		}

		internal static decimal Cislo(object o)
		{
			if (o == null) return 0m;
			try { if (o is IConvertible && !(o is string)) return Convert.ToDecimal(o, CultureInfo.InvariantCulture); } catch { }
			decimal d;
			return decimal.TryParse(Text(o).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
		}

		/// <summary>A program path (backslashes) usable on this system.</summary>
		internal static string Cesta(string p) =>
			Path.DirectorySeparatorChar == '/' ? (p ?? "").Replace('\\', '/') : (p ?? "");

		internal static string NovySubor(string priecinok, string predpona, string pripona)
		{
			string dir = Cesta(string.IsNullOrEmpty(priecinok) ? Sklad.Priecinok : priecinok);
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, predpona + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + pripona);
		}
	}
}
