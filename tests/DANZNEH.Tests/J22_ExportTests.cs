using System.IO;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J22: the payer register exported to a CSV file.</summary>
	[Collection("Program")]
	public class J22_ExportTests
	{
		[Fact]
		public void J22_PayerRegisterIsExportedToCsv()
		{
			Directory.CreateDirectory(G_TEMP_TXT);
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, ulica) values (2201, 'Nový', 'Lúčna 5')");
			Program.Menu("ExportPoplatnikov");
			string[] aRiadky = File.ReadAllLines(Path.Combine(G_TEMP_TXT, "poplatnici.csv"));
			Assert.Equal("RODCIS;PRIEZVISKO;ULICA;", aRiadky[0]);
			Assert.Contains("2201;Nový;Lúčna 5;", aRiadky);
		}
	}
}
