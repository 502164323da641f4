using System.IO;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J13: the message and SQL services, through the bulk print's error protocol.</summary>
	[Collection("Program")]
	public class J13_SluzbyTests
	{
		[Fact]
		public void J13_ErrorProtocolOfBulkPrintGoesToTextFile()
		{
			Directory.CreateDirectory(G_TEMP_TXT);
			Assert.True((bool)Utilities.Functions.OztWrite(3, Utilities.Functions.DEF_OZT_TLAC, false, "1301/Novák", "Chýba adresa"));
			Assert.True((bool)Utilities.Functions.OztWrite(2, Utilities.Functions.DEF_OZT_TLAC, false, "1302/Kráľ", "Vytlačené"));
			Program.Menu("ProtokolChybTlace");
			string cText = File.ReadAllText(Path.Combine(G_TEMP_TXT, "oztwrite.txt"));
			Assert.Contains("Protokol o chybách pri hromadnej tlači", cText);
			Assert.Contains("1301/Novák", cText);
			Assert.Contains("Chýba adresa", cText);
			Assert.DoesNotContain("1302/Kráľ", cText);
		}
	}
}
