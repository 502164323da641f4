// Stand-in for the maker's DMS (document store) and registry services: vs2012lib.Trimel.Dms.Dms
// (files a document with its metadata), vs2012lib.Trimel.Dms.Tabulky.Dms_Metadata (the metadata
// row), vs2012lib.Fenrevia.Dms.Dms (hands a stored document back) and the root's O_DaP
// (vs2012lib.Fenrevia.DaP, writes a document into the registry). Everything is kept in
// vs2012lib.Sklad; a lookup answers only what was stored before.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace vs2012lib.Trimel.Dms.Tabulky
{
	/// <summary>The metadata row; the program fills it by IVarPut and reads id after the write.</summary>
	[ComVisible(true), ProgId("vs2012lib.Trimel.Dms.Tabulky.Dms_Metadata")]
	public class Dms_Metadata : OleObjekt
	{
		public int id { get; set; }
		public object id_ext_app { get; set; }
		public object VZNIK { get; set; }
		public object DRUH { get; set; }
		public object TYP { get; set; }
		public object NAZOV { get; set; }
		public object POPIS { get; set; }
		public object DETAIL1 { get; set; }
		public object DETAIL2 { get; set; }
		public object EVC { get; set; }
		public object AUTOR_NAZ { get; set; }
		public object AUTOR_IDADR { get; set; }
		public object POZN { get; set; }
		public object ROK { get; set; }
		public object SUMA { get; set; }
		public object PRISTUP { get; set; }
		/// <summary>Set by the write: the stored file's name, and the user who filed it.</summary>
		public string SUBOR_FS { get; set; } = "";
		public string ZAR_UZIVATEL { get; set; } = "";
	}
}

namespace vs2012lib.Trimel.Dms
{
	using vs2012lib.Trimel.Dms.Tabulky;

	[ComVisible(true), ProgId("vs2012lib.Trimel.Dms.Dms")]
	public class Dms : OleObjekt
	{
		public string Uzivatel { get; set; } = "";

		/// <summary>Keeps the file's content with the metadata; sets metadata.id; Result = the new id.</summary>
		public Vysledok ZapisSuborSMetadata(object metadata, string subor)
		{
			var m = metadata as Dms_Metadata;
			if (m == null) return Vysledok.Chyba(1, "ZapisSuborSMetadata: chýbajú metadáta (Dms_Metadata)");
			string cesta = Pomoc.Cesta(subor);
			if (string.IsNullOrWhiteSpace(subor) || !File.Exists(cesta))
				return Vysledok.Chyba(2, "ZapisSuborSMetadata: súbor '" + subor + "' neexistuje");
			string meno = Path.GetFileName(cesta);
			var d = Sklad.UlozDokument(new DmsDokument
			{
				NazovSuboru = meno, Obsah = File.ReadAllBytes(cesta), Uzivatel = Uzivatel ?? "",
				IdZaznam = Pomoc.Text(m.id_ext_app), Metadata = m
			});
			m.id = d.Id;
			m.SUBOR_FS = meno;
			m.ZAR_UZIVATEL = Uzivatel ?? "";
			return Vysledok.Ok(d.Id, d.Id.ToString());
		}
	}
}

namespace vs2012lib.Fenrevia.Dms
{
	[ComVisible(true), ProgId("vs2012lib.Fenrevia.Dms.Dms")]
	public class Dms : OleObjekt
	{
		/// <summary>Writes the stored document, under its own name, into the caller's folder; Result = its path.</summary>
		public Vysledok UlozSuborSMetadata(object id, string priecinok)
		{
			var d = Sklad.Dokument(id);
			if (d == null) return Nenajdene(id);
			if (string.IsNullOrWhiteSpace(priecinok)) return Vysledok.Chyba(3, "UlozSuborSMetadata: nie je zadaný priečinok");
			string dir = Pomoc.Cesta(priecinok);
			Directory.CreateDirectory(dir);
			string cesta = Path.Combine(dir, d.NazovSuboru);
			File.WriteAllBytes(cesta, d.Obsah);
			return Vysledok.Ok(cesta, cesta);
		}

		/// <summary>Writes a copy of the stored document to the stand-in's folder; Result = its path.</summary>
		public Vysledok VratSuborSMetadata(object id)
		{
			var d = Sklad.Dokument(id);
			return d == null ? Nenajdene(id) : UlozSuborSMetadata(id, Path.Combine(Sklad.Priecinok, "dms", d.Id.ToString()));
		}

		/// <summary>
		/// "Opens" the stored document: writes the copy as VratSuborSMetadata does and records it in
		/// Otvorene; no viewer is started (a stand-in must never wait for a person).
		/// </summary>
		public Vysledok OtvorSuborSMetadata(object id)
		{
			var v = VratSuborSMetadata(id);
			if (v.ErrorCode == 0) Otvorene = (string)v.Result;
			return v;
		}

		public static string Otvorene { get; private set; } = "";

		private static Vysledok Nenajdene(object id) =>
			Vysledok.Chyba(4, "Dokument s ID '" + Pomoc.Text(id) + "' sa v DMS nenachádza");
	}
}

namespace vs2012lib.Fenrevia
{
	/// <summary>The root's O_DaP: writes documents (by their tmst) into the registry.</summary>
	public class DaP
	{
		public string Uzivatel { get; set; } = "";

		/// <summary>Records the document as a registry entry; Result = the entry's number.</summary>
		public Vysledok CAVO_ZapisRegistraturnyZaznam_Doklad(object tmst)
		{
			string t = Pomoc.Text(tmst);
			if (t.Length == 0) return Vysledok.Chyba(1, "Nie je zadaný doklad (tmst)");
			if (string.IsNullOrWhiteSpace(Uzivatel)) return Vysledok.Chyba(2, "Nie je nastavený užívateľ (Uzivatel)");
			lock (Sklad.Zamok)
			{
				var z = Sklad.Zaznam(t);
				if (z != null)
					return Vysledok.Chyba(3, "Doklad " + t + " je už v registratúre zapísaný pod číslom " + z.Id + " (" + z.Uzivatel + ")");
				z = Sklad.UlozZaznam(new RegZaznam { Tmst = t, Uzivatel = Uzivatel.Trim() });
				return Vysledok.Ok(z.Id, z.Id.ToString());
			}
		}
	}
}
