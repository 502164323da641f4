/*
 * Tests the payer register export to poplatnici.csv in G_TEMP_TXT, and the saving of agenda
 * switches into the agenda's row of kody.
 */
using System.IO;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J22: the payer register exported to a CSV file; the agenda's saved switches.</summary>
	[Collection("Program")]
	public class J22_ExportTests
	{
		[Fact]
		public void J22_PayerRegisterIsExportedToCsv()
		{
			// The folder is created first so the export has somewhere to write.
			Directory.CreateDirectory(G_TEMP_TXT);
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, ulica) values (2201, 'Nový', 'Lúčna 5')");
			Program.Menu("ExportPoplatnikov");
			string[] aRiadky = File.ReadAllLines(Path.Combine(G_TEMP_TXT, "poplatnici.csv"));
			// The header holds the upper-case column names, each followed by a semicolon, the last
			// one too.
			Assert.Equal("RODCIS;PRIEZVISKO;ULICA;", aRiadky[0]);
			Assert.Contains("2201;Nový;Lúčna 5;", aRiadky);
		}

		[Fact]
		public void J22_AgendaSwitchesAreSavedInItsCodeRow()
		{
			Sql.Prikaz("insert into kody (kod) values ('J22')");
			using (new Agenda006())
			{
				CCODE = "J22";
				Assert.True((bool)Utilities.Functions.WriteParamMem(PAR_GENRPT, true));
				Assert.True((bool)Utilities.Functions.WriteParamMem(PAR_IBAJEDEN, false));
			}
			// The boolean switches are stored as the text .T. and .F.
			Assert.Equal(".T.|.F.", (string)Sql.Hodnota("select genrpt||'|'||ibajeden from kody where kod='J22'"));
		}
	}
}
