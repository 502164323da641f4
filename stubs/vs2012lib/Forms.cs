// Stand-in for the maker's ÚPVS forms library, vs2012lib.Nases.UPVS.Forms: FormsManager.get_metadata
// hands out a form object whose field tree the program fills by IVarPut; Serialize writes what was
// filled as XML, Validuj checks the required fields (and, when o_registratura.Cesta_vzory holds
// "<form id>.xsd", the XML against it), Vizualizuj_HTML writes an HTML view to a file (no browser).
// Doc_GeneralAgendaFiction is used as a compiled type. Only the fields the program sets exist.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace vs2012lib.Nases.UPVS.Forms
{
	[ComVisible(true), ProgId("vs2012lib.Nases.UPVS.Forms.FormsManager")]
	public class FormsManager : OleObjekt
	{
		public bool fInit => true;

		/// <summary>A new, empty form of the given id (version "" = the form's current one).</summary>
		public Formular get_metadata(string formId, string verzia)
		{
			string id = (formId ?? "").Trim();
			Formular f = id.Equals("42156424.UradnyListDoVlastnychRuk.sk", StringComparison.OrdinalIgnoreCase) ? new Formular_UradnyList()
				: id.Equals("42156424_eud.sk", StringComparison.OrdinalIgnoreCase) ? (Formular)new Formular_UradnyDokument()
				: new Formular_Vseobecny();
			f.Koren = Root;
			f.Meta_Name = id;
			if (!string.IsNullOrWhiteSpace(verzia)) f.Meta_Version = verzia.Trim();
			if (f.Meta_Title.Length == 0) f.Meta_Title = id;
			return f;
		}
	}

	/// <summary>What every form has: its identity, Serialize, Validuj and the HTML view.</summary>
	public abstract partial class Formular : OleObjekt
	{
		public string Meta_Name { get; set; } = "";
		public string Meta_Version { get; set; } = "1.0";
		public string Meta_Title { get; set; } = "";
		/// <summary>The file the last Vizualizuj_HTML wrote.</summary>
		public string HtmlSubor { get; private set; } = "";

		/// <summary>Field paths that must not be empty for Validuj.</summary>
		protected virtual IEnumerable<KeyValuePair<string, string>> Povinne() => Enumerable.Empty<KeyValuePair<string, string>>();
		protected static KeyValuePair<string, string> P(string cesta, string hodnota) => new KeyValuePair<string, string>(cesta, hodnota);

		public XNamespace Ns => "http://schemas.gov.sk/form/" + Meta_Name + "/" + Meta_Version;

		public string Serialize()
		{
			var koren = new XElement(Ns + GetType().Name.Replace("Formular_", ""));
			foreach (var p in GetType().GetProperties())
				if (p.DeclaringType != typeof(Formular) && p.GetIndexParameters().Length == 0 && p.Name != "fInit")
					Pridaj(koren, p.Name, p.GetValue(this));
			return new XDocument(new XDeclaration("1.0", "utf-8", null), koren).Declaration + Environment.NewLine + koren;
		}

		private void Pridaj(XElement rodic, string meno, object o)
		{
			if (o is Txt t) o = t.text;
			if (o == null) return;
			if (o is DateTime d) o = d.ToString("yyyy-MM-dd");
			if (o is IEnumerable zoznam && !(o is string))
			{
				foreach (var x in zoznam) Pridaj(rodic, meno, x);
				return;
			}
			if (o.GetType().Assembly != typeof(Formular).Assembly)
			{
				string s = Pomoc.Text(o);
				if (s.Length > 0) rodic.Add(new XElement(Ns + meno, s));
				return;
			}
			var e = new XElement(Ns + meno);
			foreach (var p in o.GetType().GetProperties())
				if (p.GetIndexParameters().Length == 0) Pridaj(e, p.Name, p.GetValue(o));
			if (e.HasElements) rodic.Add(e);
		}

		public Vysledok Validuj()
		{
			var chyby = Povinne().Where(p => string.IsNullOrWhiteSpace(p.Value)).Select(p => "Chýba povinný údaj " + p.Key).ToList();
			string vzory = Root?.o_registratura?.Cesta_vzory ?? "";
			if (vzory.Trim().Length > 0)
			{
				string dir = Pomoc.Cesta(vzory.Trim());
				string xsd = Path.Combine(dir, Meta_Name + ".xsd");
				if (!Directory.Exists(dir)) chyby.Add("Priečinok vzorov '" + vzory + "' neexistuje");
				else if (File.Exists(xsd))
				{
					var schemy = new XmlSchemaSet();
					schemy.Add(null, xsd);
					XDocument.Parse(Serialize()).Validate(schemy, (s, a) => chyby.Add(a.Message));
				}
			}
			return chyby.Count == 0 ? Vysledok.Ok(true) : Vysledok.Chyba(1, string.Join("\r\n", chyby));
		}

		/// <summary>Writes the form as an HTML table (field, value) to a file; returns its path.</summary>
		public string Vizualizuj_HTML()
		{
			var riadky = XDocument.Parse(Serialize()).Root.Descendants().Where(e => !e.HasElements).Select(e =>
				"<tr><td>" + string.Join(" / ", e.AncestorsAndSelf().Reverse().Skip(1).Select(a => a.Name.LocalName)) +
				"</td><td>" + System.Net.WebUtility.HtmlEncode(e.Value) + "</td></tr>");
			HtmlSubor = Pomoc.NovySubor(null, "formular", ".html");
			File.WriteAllText(HtmlSubor, "<html><head><meta charset=\"utf-8\"><title>" + System.Net.WebUtility.HtmlEncode(Meta_Title) +
				"</title></head><body><h1>" + System.Net.WebUtility.HtmlEncode(Meta_Title) + "</h1><table>" + string.Concat(riadky) + "</table></body></html>");
			return HtmlSubor;
		}
	}

	/// <summary>The general-agenda document the program builds directly (G_RB_TEAM).</summary>
	public class Doc_GeneralAgendaFiction : Formular
	{
		public Doc_GeneralAgendaFiction() { Meta_Name = "App.GeneralAgenda"; Meta_Version = "1.9"; Meta_Title = "Všeobecná agenda"; }
		public string Subject { get; set; } = "";
		public string Text { get; set; } = "";
		protected override IEnumerable<KeyValuePair<string, string>> Povinne() { yield return P("Subject", Subject); }
	}

	/// <summary>Forms addressed by the municipality's own id (obec_999 and the Bratislava forms).</summary>
	public class Formular_Vseobecny : Formular
	{
		public MetaOptionalTyp MetaOptional { get; set; } = new MetaOptionalTyp();
		public BodyTyp Body { get; set; } = new BodyTyp();

		public class MetaOptionalTyp { public string SenderID { get; set; } public string RecipientId { get; set; } }
		public class BodyTyp
		{
			public string Vec { get; set; }
			public string CisloRegistraturnehoZaznamuPodania { get; set; }
			public FormaTyp Forma { get; set; } = new FormaTyp();
			public AdresatTyp Adresat { get; set; } = new AdresatTyp();
			public PodanieTyp Podanie { get; set; } = new PodanieTyp();
			public string Zdovodnenie { get; set; }
			public string Sluzba { get; set; }
		}
		public class FormaTyp { public string VlastnikOdosielatel { get; set; } public string FormaVystupu { get; set; } }
		public class AdresatTyp
		{
			public Ciselnik TypOsoby { get; set; } = new Ciselnik();
			public string Meno { get; set; } public string Priezvisko { get; set; } public string RodnePriezvisko { get; set; }
			public string DatumNarodenia { get; set; } public string RodneCislo { get; set; } public string ObchodneMenoNazov { get; set; }
			public string MenoZastupcu { get; set; } public string PriezviskoZastupcu { get; set; } public string ICO { get; set; }
			public string DIC { get; set; }
			public Ciselnik PravnaForma { get; set; } = new Ciselnik();
			public string UlicaACislo { get; set; } public string PSC { get; set; }
			public Ciselnik Obec { get; set; } = new Ciselnik();
			public Ciselnik Statt { get; set; } = new Ciselnik();
			public string TxtAdresat { get; set; }
		}
		public class PodanieTyp
		{
			public Txt Vyrok1Oznam { get; set; } = new Txt(); public Txt Podnadpis { get; set; } = new Txt();
			public Txt Vyrok2Splatnost { get; set; } = new Txt(); public Txt Podnadpis2 { get; set; } = new Txt();
			public Txt Vyrok3 { get; set; } = new Txt(); public Txt Poucenie { get; set; } = new Txt();
			public Txt Odovodnenie { get; set; } = new Txt();
		}
	}

	/// <summary>42156424.UradnyListDoVlastnychRuk.sk: official letter for delivery into own hands.</summary>
	public class Formular_UradnyList : Formular
	{
		public Formular_UradnyList() { Meta_Title = "Úradný list do vlastných rúk"; }
		public SenderTyp Sender { get; set; } = new SenderTyp();
		public RecipientTyp Recipient { get; set; } = new RecipientTyp();
		public HandledTyp Handled { get; set; } = new HandledTyp();
		public ContentTyp Content { get; set; } = new ContentTyp();
		public List<CreatorPersonTyp> CreatorPerson { get; } = new List<CreatorPersonTyp> { new CreatorPersonTyp() };
		public OfficialDocumentDataTyp OfficialDocumentData { get; set; } = new OfficialDocumentDataTyp();

		public CreatorPersonTyp get_CreatorPersons(int i) => i >= 0 && i < CreatorPerson.Count ? CreatorPerson[i] : null;
		public void add_CreatorPersons() => CreatorPerson.Add(new CreatorPersonTyp());

		protected override IEnumerable<KeyValuePair<string, string>> Povinne()
		{
			yield return P("Recipient/SubjectType", Recipient.SubjectType);
			yield return P("Content/Subject", Content.Subject);
		}

		public class SenderTyp { public CorporateBodyDataTyp CorporateBodyData { get; set; } = new CorporateBodyDataTyp(); }
		public class RecipientTyp
		{
			public string SubjectType { get; set; }
			public CorporateBodyDataTyp CorporateBodyData { get; set; } = new CorporateBodyDataTyp();
			public PhysicalPersonDataTyp PhysicalPersonData { get; set; } = new PhysicalPersonDataTyp();
		}
		public class HandledTyp { public string SolveLine { get; set; } public string MunicipalityPlace { get; set; } public string SenderBusinessReference { get; set; } public string s_date { get; set; } }
		public class ContentTyp { public string Subject { get; set; } public string TextContent { get; set; } }
		public class OfficialDocumentDataTyp { public string OfficialDocumentLogo { get; set; } }
		public class CreatorPersonTyp { public PhysicalPersonDataTyp PhysicalPersonData { get; set; } = new PhysicalPersonDataTyp(); }
	}

	/// <summary>42156424_eud.sk: electronic official document (a decision).</summary>
	public class Formular_UradnyDokument : Formular
	{
		public Formular_UradnyDokument() { Meta_Title = "Elektronický úradný dokument"; }
		public PersonDataTyp PersonData { get; set; } = new PersonDataTyp();
		public ProceedingsTyp Proceedings { get; set; } = new ProceedingsTyp();
		public ClauseTyp Clause { get; set; } = new ClauseTyp();
		public string judgementDecision { get; set; }

		protected override IEnumerable<KeyValuePair<string, string>> Povinne()
		{
			yield return P("PersonData/CorporateBody/CorporateBodyFullName", PersonData.CorporateBody.CorporateBodyFullName);
			yield return P("Proceedings/a1165", string.Join("", Proceedings.a1165));
			yield return P("judgementDecision", judgementDecision);
		}

		public class ProceedingsTyp
		{
			public object IssueDate { get; set; }
			public List<string> a1165 { get; } = new List<string>();
			public void add_a1165(string cislo) => a1165.Add(cislo ?? "");
			public Kodovany EFormType { get; set; } = new Kodovany();
			public Kodovany EFormSubType { get; set; } = new Kodovany();
		}
		public class ClauseTyp { public Kodovany ValidityEnforceability { get; set; } = new Kodovany(); }
	}
	/// <summary>The pieces of the forms' field trees (nested, so the program's `using` brings in no extra names).</summary>
	public abstract partial class Formular
	{
		// ---- field tree pieces ----
		public class Txt { public string text { get; set; } }
		public class Ciselnik { public string CCode { get; set; } public string Name { get; set; } public string WsEnumCode { get; set; } }
		public class CodelistItemTyp { public string ItemCode { get; set; } public object ItemName { get; set; } = new Txt(); }
		public class CodelistTyp { public string CodelistCode { get; set; } public CodelistItemTyp CodelistItem { get; set; } = new CodelistItemTyp(); }
		public class Kodovany { public CodelistTyp Codelist { get; set; } = new CodelistTyp(); }

		// ---- person data shared by the official-letter and official-document forms ----
		public class PersonDataTyp
		{
			public CorporateBodyTyp CorporateBody { get; set; } = new CorporateBodyTyp();
			public PhysicalPersonTyp PhysicalPerson { get; set; } = new PhysicalPersonTyp();
			public IdTyp ID { get; set; } = new IdTyp();
			public PhysicalAddressTyp PhysicalAddress { get; set; } = new PhysicalAddressTyp();
			public TelephoneAddressTyp TelephoneAddress { get; set; } = new TelephoneAddressTyp();
			public ElectronicAddressTyp ElectronicAddress { get; set; } = new ElectronicAddressTyp();
		}
		public class CorporateBodyTyp { public string CorporateBodyFullName { get; set; } public string OrganizationUnit { get; set; } }
		public class PhysicalPersonTyp { public PersonNameTyp PersonName { get; set; } = new PersonNameTyp(); public string Position { get; set; } }
		public class PersonNameTyp { public string GivenName { get; set; } public string FamilyName { get; set; } public string FormattedName { get; set; } }
		public class IdTyp { public Kodovany IdentifierType { get; set; } = new Kodovany(); public string IdentifierValue { get; set; } }
		public class PhysicalAddressTyp
		{
			public Kodovany Country { get; set; } = new Kodovany();
			public MunicipalityTyp Municipality { get; set; } = new MunicipalityTyp();
			public string StreetName { get; set; } public string BuildingNumber { get; set; } public string PropertyRegistrationNumber { get; set; }
			public DeliveryAddressTyp DeliveryAddress { get; set; } = new DeliveryAddressTyp();
		}
		public class MunicipalityTyp { public string NonCodelistData { get; set; } }
		public class DeliveryAddressTyp { public string PostalCode { get; set; } }
		public class TelephoneAddressTyp { public NumberTyp Number { get; set; } = new NumberTyp(); }
		public class NumberTyp { public string FormattedNumber { get; set; } }
		public class ElectronicAddressTyp { public string InternetAddress { get; set; } public string EmailAddress { get; set; } }
		public class CorporateBodyDataTyp { public PersonDataTyp PersonData { get; set; } = new PersonDataTyp(); }
		public class PhysicalPersonDataTyp { public PersonDataTyp PersonData { get; set; } = new PersonDataTyp(); }
	}
}
