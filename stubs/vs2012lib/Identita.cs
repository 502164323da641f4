// Stand-in for the maker's identity and registry-attachment services: vs2012lib.Fenrevia.IRSP.IRSP
// (VratIdentitu, preloz_identitydata, PripojPrilohuKZaznamu), vs2012lib.Fenrevia.IRSP.IRSP2 and
// vs2012lib.Fenrevia.TUCS.TUCS (VratZoznamEDesk). The service address given to VytvorKlienta and
// the login are only recorded; the answers come from the identities kept in vs2012lib.Sklad
// (Sklad.PridajIdentitu) and attachments go into the same store as the DMS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace vs2012lib
{
	/// <summary>An identity the lookups can find (seeded through Sklad.PridajIdentitu).</summary>
	public class Identita
	{
		public string SubjectType { get; set; } = "FO";          // FO or PO
		public string EDeskID { get; set; } = "";
		public string URI { get; set; } = "";
		public string PersonalID { get; set; } = "";              // rodné číslo
		public string CorporateBodyID { get; set; } = "";         // IČO
		public string GivenName { get; set; } = "";
		public string FamilyName { get; set; } = "";
		public string CorporateBodyFullName { get; set; } = "";
		public int EdeskStatus { get; set; }                      // 3 = accepts deliveries
		public string StreetName { get; set; } = "";
		public string BuildingNumber { get; set; } = "";
		public string FormattedName => CorporateBodyFullName.Length > 0 ? CorporateBodyFullName : (GivenName + " " + FamilyName).Trim();
	}

	/// <summary>A list answer; the program calls Count() and Get(i) on it.</summary>
	public class Zoznam
	{
		private readonly List<object> polozky;
		public Zoznam(IEnumerable<object> p) { polozky = p.ToList(); }
		public int Count() => polozky.Count;
		public object Get(int i) => i >= 0 && i < polozky.Count ? polozky[i] : null;
	}

	/// <summary>Common part of the web-service clients: address and login are recorded only.</summary>
	public abstract class SluzbaKlient : OleObjekt
	{
		public string Adresa { get; private set; } = "";
		public string Meno { get; private set; } = "";
		private string heslo = "";

		public Vysledok VytvorKlienta(string adresa)
		{
			Adresa = (adresa ?? "").Trim();
			return Adresa.Length == 0 ? Vysledok.Chyba(300, "No endpoint: nie je zadaná adresa služby") : Vysledok.Ok(true);
		}

		public bool NastavPrihlasovacieUdaje(string meno, string heslo)
		{
			Meno = meno ?? ""; this.heslo = heslo ?? "";
			return true;
		}

		/// <summary>Error answer when no client was created, else null.</summary>
		protected Vysledok BezKlienta() =>
			Adresa.Length == 0 ? Vysledok.Chyba(300, "No endpoint: klient služby nebol vytvorený (VytvorKlienta)") : null;

		/// <summary>Identities matching every non-empty criterion (eDesk id matches EDeskID or URI).</summary>
		protected static List<Identita> Hladaj(object eDeskID, object meno, object priezvisko, object rc, object ico)
		{
			string e = Pomoc.Text(eDeskID), m = Pomoc.Text(meno), p = Pomoc.Text(priezvisko), r = Pomoc.Text(rc), i = Pomoc.Text(ico);
			Func<string, string, bool> rovne = (a, b) => string.Equals(a.Trim(), b, StringComparison.OrdinalIgnoreCase);
			return Sklad.Identity.Where(x =>
				(e.Length == 0 || rovne(x.EDeskID, e) || rovne(x.URI, e)) &&
				(m.Length == 0 || rovne(x.GivenName, m)) && (p.Length == 0 || rovne(x.FamilyName, p)) &&
				(r.Length == 0 || rovne(x.PersonalID, r)) && (i.Length == 0 || rovne(x.CorporateBodyID, i))).ToList();
		}
	}

	/// <summary>VratZoznamEDesk as TUCS and IRSP2 answer it.</summary>
	public abstract class EDeskKlient : SluzbaKlient
	{
		// The argument lists the program uses (VratIdentitu_IRSP2 and VratIdentitu_RB_TEAM): 8 (older) and 9 (newer) values.
		public Vysledok VratZoznamEDesk(object typ, object eDeskID, object x, object rc, object meno, object priezvisko, object ico, object prekurzor) =>
			Zoznam(eDeskID, meno, priezvisko, rc, ico);
		public Vysledok VratZoznamEDesk(object typ, object eDeskID, object x, object rc, object y, object meno, object priezvisko, object ico, object prekurzor) =>
			Zoznam(eDeskID, meno, priezvisko, rc, ico);

		private Vysledok Zoznam(object eDeskID, object meno, object priezvisko, object rc, object ico)
		{
			var chyba = BezKlienta();
			if (chyba != null) return chyba;
			var n = Hladaj(eDeskID, meno, priezvisko, rc, ico);
			if (n.Count == 0) return Vysledok.Chyba(100, "Schránka sa nenašla (" + string.Join("/", new[] { eDeskID, rc, ico }.Select(o => Pomoc.Text(o))) + ")");
			return Vysledok.Ok(new Zoznam(n.Select(i => (object)new EDeskPolozka(i))));
		}
	}

	/// <summary>One eDesk found: the fields the program reads.</summary>
	public class EDeskPolozka
	{
		public EDeskPolozka(Identita i)
		{
			GeneralDataField = new GeneralDataTyp { FormattedNameField = i.FormattedName, URIFIELD = i.URI };
			UPVSAttributesField = new UPVSAttributesTyp { EdeskStatusField = i.EdeskStatus };
		}
		public GeneralDataTyp GeneralDataField { get; set; }
		public UPVSAttributesTyp UPVSAttributesField { get; set; }
		public class GeneralDataTyp { public string FormattedNameField { get; set; } public string URIFIELD { get; set; } }
		public class UPVSAttributesTyp { public int EdeskStatusField { get; set; } }
	}

	/// <summary>What preloz_identitydata makes of a found identity.</summary>
	public class IdentityData
	{
		private readonly Identita i;
		public IdentityData(Identita i)
		{
			this.i = i;
			GeneralData = new GeneralDataTyp { URI = i.URI };
			UPVSAttributes = new UPVSAttributesTyp { EdeskStatus = i.EdeskStatus };
			CorporateBody = new CorporateBodyTyp { CorporateBodyFullName = i.CorporateBodyFullName };
			PhysicalPerson = new PhysicalPersonTyp { PersonName = new PersonNameTyp(i.GivenName, i.FamilyName) };
		}
		public GeneralDataTyp GeneralData { get; }
		public UPVSAttributesTyp UPVSAttributes { get; }
		public CorporateBodyTyp CorporateBody { get; }
		public PhysicalPersonTyp PhysicalPerson { get; }
		public int PhysicalAddresses_count() => i.StreetName.Length + i.BuildingNumber.Length > 0 ? 1 : 0;
		public AddressTyp PhysicalAddresses(int n) =>
			n == 0 && PhysicalAddresses_count() > 0 ? new AddressTyp { StreetName = i.StreetName, BuildingNumber = i.BuildingNumber } : null;

		public class GeneralDataTyp { public string URI { get; set; } }
		public class UPVSAttributesTyp { public int EdeskStatus { get; set; } }
		public class CorporateBodyTyp { public string CorporateBodyFullName { get; set; } }
		public class PhysicalPersonTyp { public PersonNameTyp PersonName { get; set; } }
		public class AddressTyp { public string StreetName { get; set; } public string BuildingNumber { get; set; } }
		public class PersonNameTyp
		{
			private readonly string[] mena, priezviska;
			public PersonNameTyp(string meno, string priezvisko)
			{
				mena = meno.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				priezviska = priezvisko.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			}
			public string GivenNames(int n) => n >= 0 && n < mena.Length ? mena[n] : "";
			public string FamilyNames(int n) => n >= 0 && n < priezviska.Length ? priezviska[n] : "";
		}
	}
}

namespace vs2012lib.Fenrevia.IRSP
{
	/// <summary>IRSP: identity lookup and attaching files to registry records ("...Irsp.Irsp" is the same ProgID).</summary>
	[ComVisible(true), ProgId("vs2012lib.Fenrevia.IRSP.IRSP")]
	public class IRSP : SluzbaKlient
	{
		/// <summary>Result = the stored identity (hand it to preloz_identitydata).</summary>
		public Vysledok VratIdentitu(object eDeskID, object meno, object priezvisko, object rc, object ico)
		{
			var chyba = BezKlienta();
			if (chyba != null) return chyba;
			var n = Hladaj(eDeskID, meno, priezvisko, rc, ico);
			return n.Count == 0
				? Vysledok.Chyba(100, "Identita sa nenašla (" + string.Join("/", new[] { eDeskID, rc, ico }.Select(o => Pomoc.Text(o))) + ")")
				: Vysledok.Ok(n[0]);
		}

		public IdentityData preloz_identitydata(object data) => data is Identita i ? new IdentityData(i) : null;

		/// <summary>Keeps the file as a DMS document attached to the record; Result = the document's id.</summary>
		public Vysledok PripojPrilohuKZaznamu(object idZaznam, string subor, object metaName, object metaVersion, bool naOdoslanie)
		{
			var chyba = BezKlienta();
			if (chyba != null) return chyba;
			if (Pomoc.Text(idZaznam).Length == 0) return Vysledok.Chyba(1, "PripojPrilohuKZaznamu: nie je zadaný záznam");
			string cesta = Pomoc.Cesta(subor);
			if (string.IsNullOrWhiteSpace(subor) || !File.Exists(cesta))
				return Vysledok.Chyba(2, "PripojPrilohuKZaznamu: súbor '" + subor + "' neexistuje");
			var d = Sklad.UlozDokument(new DmsDokument
			{
				NazovSuboru = Path.GetFileName(cesta), Obsah = File.ReadAllBytes(cesta), Uzivatel = Meno,
				IdZaznam = Pomoc.Text(idZaznam),
				Metadata = new Trimel.Dms.Tabulky.Dms_Metadata
				{
					id_ext_app = Pomoc.Text(idZaznam), NAZOV = Pomoc.Text(metaName), POPIS = Pomoc.Text(metaVersion),
					POZN = naOdoslanie ? "na odoslanie" : "", SUBOR_FS = Path.GetFileName(cesta)
				}
			});
			d.Metadata.id = d.Id;
			return Vysledok.Ok(d.Id.ToString(), d.Id.ToString());
		}
	}

	[ComVisible(true), ProgId("vs2012lib.Fenrevia.IRSP.IRSP2")]
	public class IRSP2 : EDeskKlient { }
}

namespace vs2012lib.Fenrevia.TUCS
{
	[ComVisible(true), ProgId("vs2012lib.Fenrevia.TUCS.TUCS")]
	public class TUCS : EDeskKlient { }
}
