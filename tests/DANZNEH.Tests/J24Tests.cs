/*
 * Drives the DMS, IRSP, identity and ÚPVS routines through menu items and checks what they keep in
 * the in-memory Sklad and what they answer. File dialogs get a temp file through
 * GuiSeam.FileAnswer, and shown messages collect in GuiSeam.Messages. The changed globals are
 * restored in finally blocks. The second test checks which signer from cisveduci the official
 * letter form takes.
 */
using System.IO;
using System.Linq;
using VO;
using vs2012lib;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J24: the DMS, ÚPVS, IRSP and identity services, reached through the shell's menu.</summary>
	[Collection("Program")]
	public class J24Tests
	{
		[Fact]
		public void J24_ServicesKeepWhatTheyAreHandedAndAnswerFromIt()
		{
			string cSubor = Path.Combine(Path.GetTempPath(), "j24_rozhodnutie.txt");
			File.WriteAllText(cSubor, "Rozhodnutie J24");
			bool lFormular999 = GFormular999;
			string cKonanie = G_CISLO_KONANIA;
			// Every file dialog in this test answers with the temp decision file.
			GuiSeam.FileAnswer = cFilter => cSubor;
			GuiSeam.Messages.Clear();
			try
			{
				// DMS: the file is kept with its metadata, and opened from what was kept
				int nId = (int)VsMenu.Spusti("DmsZapis", "J24-Z1");
				// Single fails unless exactly one kept document has the returned id.
				DmsDokument oDok = Sklad.Dokumenty.Single(d => d.Id == nId);
				Assert.Equal("J24-Z1", (string)oDok.Metadata.id_ext_app);
				Assert.Equal("Notifikácia", (string)oDok.Metadata.DRUH);
				Assert.Equal(Program.Uzivatel, oDok.Uzivatel);
				Assert.True((bool)VsMenu.Spusti("DmsOtvor", nId.ToString()));
				// The opened copy holds the text written to the temp file, so the content passed
				// through the store unchanged.
				Assert.Equal("Rozhodnutie J24", File.ReadAllText(vs2012lib.Fenrevia.Dms.Dms.Otvorene));

				// IRSP (IR_Work=ano in DAP.INI): the attachment is kept under the registry record and its id answered
				string cPriloha = (string)VsMenu.Spusti("IrspPriloha", "J24-R7");
				Assert.Equal("J24-R7", Sklad.Dokumenty.Single(d => d.Id.ToString() == cPriloha).IdZaznam);

				// identity: found by the birth number among the identities the service holds
				Sklad.PridajIdentitu(new Identita { PersonalID = "8001011234", GivenName = "Ján", FamilyName = "Vzorný", URI = "rc://sk/8001011234_vzorny_jan", EdeskStatus = 3, StreetName = "Hlavná", BuildingNumber = "12" });
				// null leaves the second edit as it is, so the search runs on the birth number
				// alone.
				string cIdentita = (string)VsMenu.Spusti("IrspIdentita", "8001011234", null);
				// EdeskStatus 3 of the held identity shows as 'Ano'.
				Assert.Contains("URI: rc://sk/8001011234_vzorny_jan\r\nDoručovanie: Ano", cIdentita);
				Assert.Contains("Ulica: Hlavná 12", cIdentita);
				// both edits left untouched: no search key, the service is not asked
				Assert.Contains("Doručovanie: XXX", (string)VsMenu.Spusti("IrspIdentita", null, null));
				Assert.Contains(GuiSeam.Messages, m => m.Contains("prázdne meno aj IČO"));

				// ÚPVS: the submission's description and its documents from the DMS register
				Sql.Prikaz("delete from samo.dms_metadata_ext where id_podanie='J24-P1'");
				Sql.Prikaz("delete from samo.dms_metadata where id=92401");
				Sql.Prikaz("delete from odpady where id_upvs='J24-P1'");
				Sql.Prikaz("insert into odpady (rodcis, id_upvs, typ_ws, popis_ws, caspodania) values (92401, 'J24-P1', 'Priznanie', 'Priznanie k dani', '10:15')");
				Sql.Prikaz("insert into samo.dms_metadata (id, subor_fs, cesta_fs) values (92401, 'priznanie.pdf', 'c:\\dms\\2026')");
				Sql.Prikaz("insert into samo.dms_metadata_ext (iddms, id_podanie) values (92401, 'J24-P1')");
				string cOpis = (string)VsMenu.Spusti("PodanieOpis", "J24-P1");
				Assert.Contains("Typ podania: Priznanie\r\nPopis podania: Priznanie k dani", cOpis);
				// The attachment line is the file name, two spaces, then the DMS folder.
				Assert.EndsWith("Prílohy:\r\npriznanie.pdf  c:\\dms\\2026", cOpis);

				// forms: what was filled in is in the serialized XML
				GFormular999 = true;
				// With GFormular999 set, the answer is an array whose first item is the form
				// identifier and whose third is the serialized XML.
				__Array aFormular = (__Array)VsMenu.Spusti("UpvsFormular", "ico://sk/00000001", "Rozhodnutie o dani");
				Assert.Equal("esmao.eforms.bratislava.obec_999", (string)aFormular[0]);
				Assert.Contains("<RecipientId>ico://sk/00000001</RecipientId>", (string)aFormular[2]);
				Assert.Contains("<VlastnikOdosielatel>Obec Vzorová,Hlavná 1,900 01 Vzorová</VlastnikOdosielatel>", (string)aFormular[2]);
				string cXml = (string)VsMenu.Spusti("UpvsUradnyDokument", "J24/2026", "Daň sa vyrubuje.");
				Assert.Contains("<a1165>J24/2026</a1165>", cXml);
				Assert.Contains("<judgementDecision>Daň sa vyrubuje.</judgementDecision>", cXml);
				// No message containing 'does not exist' was shown while the document was built.
				Assert.DoesNotContain(GuiSeam.Messages, m => m.Contains("does not exist"));
				Assert.Contains("<IdentifierValue>00312345</IdentifierValue>", cXml);
			}
			finally
			{
				// FileAnswer is cleared, not restored, so later tests get no canned file.
				GuiSeam.FileAnswer = null;
				GFormular999 = lFormular999;
				G_CISLO_KONANIA = cKonanie;
			}
		}

		[Fact]
		public void J24_UradnyListSignedByTheMatchingCisVeduciRowElseByTheMayor()
		{
			bool lUradnyList = GFormular_UradnyList;
			GFormular_UradnyList = true;
			GuiSeam.Messages.Clear();
			try
			{
				// Neither row fits: 2401 lists only the code '<99>' and 2402 has expired, so the
				// signer falls back to Ján Vzorný.
				Sql.Prikaz("insert into cisveduci (id, meno, funkcia, ks, datplatod, datplatdo) values (2401, 'Iná Agenda', 'vedúca', '<99>', '01/01/2020', ''), " +
					"(2402, 'Starý Podpis', 'bývalý', null, '01/01/2010', '31/12/2019')");
				Assert.Contains("<FormattedName>Ján Vzorný</FormattedName>", (string)((__Array)VsMenu.Spusti("UpvsFormular", "ico://sk/00000001", "Rozhodnutie"))[2]);
				// 2403 lists the current G_KSYMBOL among its codes and has no end date, so it
				// becomes the signer, with its deputy from cisveducizastupenie.
				Sql.Prikaz("insert into cisveduci (id, meno, funkcia, ks, datplatod, datplatdo) values (2403, 'Eva Podpisová', 'prednostka', '<01><" + G_KSYMBOL + ">', '01/01/2020', '')");
				Sql.Prikaz("insert into cisveducizastupenie (id_cisveduci, meno, funkcia, datplatod, datplatdo) values (2403, 'Peter Zástupca', 'zástupca', '01/01/2020', '')");
				string cXml = (string)((__Array)VsMenu.Spusti("UpvsFormular", "ico://sk/00000001", "Rozhodnutie"))[2];
				Assert.Contains("<FormattedName>Eva Podpisová</FormattedName>", cXml);
				Assert.Contains("<FormattedName>Peter Zástupca</FormattedName>", cXml);
				Assert.Contains("<OfficialDocumentLogo>iVBORw0KGgo", cXml);   // the PNG placeholder in the print-template folder
				Assert.DoesNotContain(GuiSeam.Messages, m => m.Contains("does not exist") || m.Contains("neexistuje"));
			}
			finally
			{
				GFormular_UradnyList = lUradnyList;
			}
		}
	}
}
