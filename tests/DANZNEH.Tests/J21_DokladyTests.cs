/*
 * Tests the document routines. A new document is made through the NovyDoklad dialog. A correcting
 * document is made when a prescription's documents fall short of the amount asked. A delivery date
 * is read from a batch XML file into the registry record and its workflow. Globals that a test
 * changes are saved first and restored in finally, so later tests in the Program collection see
 * their old values.
 */
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J21: a new document of a payer, numbered within the payer and journalled; the correcting document of a prescription.</summary>
	[Collection("Program")]
	public class J21_DokladyTests
	{
		[Fact]
		public void J21_NewDocumentIsNumberedAndJournalled()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (2101, 'Malý')");
			Sql.Prikaz("insert into doklady (tmst, rodcis, rodcis1, ks, a_rok) values ('J21A', 2101, 1, '05', '" + G_ROK + "')");
			string cTmst = (string)VsMenu.Spusti("NovyDoklad", "2101", "15,50");
			Assert.NotEqual("", cTmst);
			string cKde = " from doklady where tmst='" + cTmst + "'";
			Assert.Equal(2, (int)Sql.Hodnota("select rodcis1" + cKde));
			// The payer already has document 1, so the new one gets rodcis1 2 and the submission
			// number '2101-2', the payer key joined with that number.
			Assert.Equal("2101-2", (string)Sql.Hodnota("select cpodania" + cKde));
			Assert.Equal(15.5m, (decimal)Sql.Hodnota("select sumadokl" + cKde));
			Assert.Equal("Malý", (string)Sql.Hodnota("select priezvisko" + cKde));
			// The insert is journalled in the year's p_zurnal with action 'N' and the table name.
			Assert.Equal("doklady", (string)Sql.Hodnota("select tabulka from p_zurnal" + G_ROK + " where tmst='" + cTmst + "' and rodcis=2101 and akcia='N'"));
		}

		[Fact]
		public void J21_DocumentsOffTheirPrescriptionGetCorrectingDocument()
		{
			Sql.Prikaz("insert into doklady (tmst, rodcis, rodcis2, ks, a_rok, druhpredpisu, sumadokl) values ('J21B', 2111, 1, '05', '" + G_ROK + "', '6', 120)");
			Program.Odpoved = 6;
			Utilities.Functions.AutomatickeVytvorenieDokladu(2111, 1, 150);
			// The documents of prescription 1 total 120 against the 150 asked, so one correcting
			// document of 150 - 120 = 30.00 is added.
			Assert.Equal("Oprava predpisu|30.00", (string)Sql.Hodnota("select druhdokl||'|'||sumadokl from doklady where rodcis=2111 and tmst<>'J21B'"));
		}

		[Fact]
		public void J21_DeliveryDateGoesToRegistryRecordAndItsWorkflow()
		{
			Sql.Prikaz("insert into doklady (tmst, rodcis, a_rok, ks, cisposta) values ('J21C', 2121, '" + G_ROK + "', '13', '17')");
			Sql.Prikaz("insert into posta.r_zaznam (id_zaznam, rok_dennik, evc_zaznam_rok, smer_posty, zaznam_poznamka) values ('Z21', " + G_ROK + ", 17, 'O', 'prvá')");
			string cDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j21-" + System.Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(cDir, "archiv"));
			string cDavka = System.IO.Path.Combine(cDir, "davka.xml");
			// The shipment id NF/17/year carries 17, the same number as the document's cisposta
			// and the record's evc_zaznam_rok.
			System.IO.File.WriteAllText(cDavka, "<davka><zasielka><id>NF/17/" + G_ROK + "</id><datum_dorucenia>" + G_ROK + "-03-05</datum_dorucenia></zasielka></davka>");
			string cVerzia = G_VERSION, cArchiv = GNextForm;
			bool lPovoleny = GZapisDatdorPovoleny;
			System.Func<string, string> fSubor = VO.GuiSeam.FileAnswer;
			G_VERSION = "Velrifen";
			GZapisDatdorPovoleny = true;
			GNextForm = System.IO.Path.Combine(cDir, "archiv");
			// The file dialog answers the batch path with backslashes, in Windows form.
			VO.GuiSeam.FileAnswer = cFilter => cDavka.Replace('/', '\\');
			try
			{
				Program.Menu("NastavDatumDoruceniaNextForm");
			}
			finally
			{
				G_VERSION = cVerzia;
				GNextForm = cArchiv;
				GZapisDatdorPovoleny = lPovoleny;
				VO.GuiSeam.FileAnswer = fSubor;
				// The temp folder and its archive subfolder are removed whether the run passed or
				// failed.
				System.IO.Directory.Delete(cDir, true);
			}
			// The batch's year-month-day date is stored as day.month.year.
			Assert.Equal("05.03." + G_ROK + "|O|1", (string)Sql.Hodnota("select dorucene_dna||'|'||stav_podatelna||'|'||skupina_ph from posta.r_zaznam where id_zaznam='Z21'"));
			Assert.Equal("DZN - zápis dátumu doručenia|05.03." + G_ROK + "|" + Program.Uzivatel, (string)Sql.Hodnota("select akcia||'|'||dorucene_dna||'|'||kto from posta.r_zaznam_workflow where id_zaznam='Z21'"));
		}
	}
}
