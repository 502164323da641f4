/*
 * Exercises the message and trace services. OztWrite entries feed the bulk print's error protocol,
 * which the menu command writes to oztwrite.txt. debugwrite rows go to dbo.debugwrite, and the
 * test checks them before the table is dropped, while it is missing, and after it is made again
 * during the run.
 */
using System.IO;
using XSharp;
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
			// The protocol is written into G_TEMP_TXT, so that folder is created first.
			Directory.CreateDirectory(G_TEMP_TXT);
			// The entry passed with 3 is expected in the protocol and the one passed with 2 is
			// not.
			Assert.True((bool)Utilities.Functions.OztWrite(3, Utilities.Functions.DEF_OZT_TLAC, false, "1301/Novák", "Chýba adresa"));
			Assert.True((bool)Utilities.Functions.OztWrite(2, Utilities.Functions.DEF_OZT_TLAC, false, "1302/Kráľ", "Vytlačené"));
			Program.Menu("ProtokolChybTlace");
			string cText = File.ReadAllText(Path.Combine(G_TEMP_TXT, "oztwrite.txt"));
			Assert.Contains("Protokol o chybách pri hromadnej tlači", cText);
			Assert.Contains("1301/Novák", cText);
			Assert.Contains("Chýba adresa", cText);
			Assert.DoesNotContain("1302/Kráľ", cText);
		}

		[Fact]
		public void J13_TraceWritesItsRowAlsoWhenItsTableIsMadeAgainWhileTheProgramRuns()
		{
			bool lThink = G_THINK;
			string cDebug = G_DEBUGWRITE;
			// G_THINK and G_DEBUGWRITE are set so that DEF_DEBUG_TLAC traces are written, and they
			// are restored in finally.
			G_THINK = true;
			G_DEBUGWRITE = Utilities.Functions.DEF_DEBUG_TLAC;
			try
			{
				Utilities.Functions.debugwrite(__Usual._NIL, Utilities.Functions.DEF_DEBUG_TLAC, "J13", "zo schémy");
				Assert.Equal("zo schémy", Sql.Hodnota("select trim(txt2) from dbo.debugwrite where txt1='J13'").ToString());
				Sql.Prikaz("drop table dbo.debugwrite");
				// With the table gone, debugwrite is expected to return false rather than throw.
				Assert.False((bool)Utilities.Functions.debugwrite(__Usual._NIL, Utilities.Functions.DEF_DEBUG_TLAC, "J13", "bez tabuľky"));
				// made again by another connection (db/setup.sh), then by debugwrite(1, ...) itself
				Sql.Prikaz("create table dbo.debugwrite (iddebug int identity,pocc int,DruhDebug char(20),txt1 char(150),txt2 char(150),txt3 char(150))", true);
				Utilities.Functions.debugwrite(__Usual._NIL, Utilities.Functions.DEF_DEBUG_TLAC, "J13", "po schéme");
				Assert.Equal("po schéme", Sql.Hodnota("select trim(txt2) from dbo.debugwrite where txt1='J13'").ToString());
				Utilities.Functions.debugwrite(1, Utilities.Functions.DEF_DEBUG_TLAC, "J13", "nová tabuľka");
				Utilities.Functions.debugwrite(__Usual._NIL, Utilities.Functions.DEF_DEBUG_TLAC, "J13", "po obnove");
				// The first argument is kept in pocc, with 1 stored as 1 and NIL as 0. The rows
				// are read in write order, so only the rows after the new table are seen.
				Assert.Equal("1 nová tabuľka|0 po obnove", Sql.Hodnota("select string_agg(pocc || ' ' || trim(txt2), '|' order by iddebug) from dbo.debugwrite").ToString());
			}
			finally
			{
				G_THINK = lThink;
				G_DEBUGWRITE = cDebug;
			}
		}
	}
}
