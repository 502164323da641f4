/*
 * Builds a temporary NextForm batch with two shipments and runs the delivery-date menu command on
 * it twice. The batch holds one shipment whose post number matches an inserted document, and one
 * that matches nothing. The first run has the archive folder set to the batch's own folder. The
 * second run archives into a subfolder, and the checks cover the dates written, the not-found
 * message and the moved batch. The archive setting and the file-dialog answer are restored in
 * finally.
 */
using System;
using System.IO;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J28: the delivery dates of a NextForm XML batch, from the shell's menu.</summary>
	[Collection("Program")]
	public class J28_NextFormTests
	{
		/// <summary>The date moved off a weekend (no holiday table here).</summary>
		static DateTime Pracovny(DateTime d)
		{
			// Sunday moves one day and Saturday two, so both land on Monday; any other day is
			// returned unchanged.
			return d.DayOfWeek == DayOfWeek.Sunday ? d.AddDays(1) : d.DayOfWeek == DayOfWeek.Saturday ? d.AddDays(2) : d;
		}

		[Fact]
		public void J28_BatchSetsDeliveryDatesAndIsArchived()
		{
			string cDir = Path.Combine(Path.GetTempPath(), "j28-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(cDir, "archiv"));
			string cDavka = Path.Combine(cDir, "davka.xml");
			// The delivery date is 2 March of the agenda year, so the derived dates below depend
			// on that year's weekdays.
			DateTime dDor = new DateTime(int.Parse(G_ROK), 3, 2);
			File.WriteAllText(cDavka, "<?xml version=\"1.0\" encoding=\"utf-8\"?><davka>"
				+ "<zasielka><id>NF/J28471/" + G_ROK + "</id><datum_dorucenia>" + dDor.ToString("yyyy-MM-dd") + "</datum_dorucenia></zasielka>"
				+ "<zasielka><id>NF/J28999/" + G_ROK + "</id><datum_dorucenia>" + dDor.ToString("yyyy-MM-dd") + "</datum_dorucenia></zasielka>"
				+ "</davka>");
			Sql.Prikaz($"insert into doklady (tmst, a_rok, ks, cisposta, rodcis, rodcis2, druhpredpisu) values ('J28-1', '{G_ROK}', '13', 'J28471', 2801, 1, '6')");
			Sql.Prikaz($"insert into splatky (tmst, a_rok, rodcis, pov_rodcis, ks) values ('J28-S1', '{G_ROK}', 2801, 1, '05')");
			string cArchiv = GNextForm;
			Func<string, string> fSubor = GuiSeam.FileAnswer;
			try
			{
				GuiSeam.FileAnswer = cFilter => cDavka.Replace('/', '\\');
				Program.Odpoved = 6;
				// archived into its own folder, the batch would be copied onto itself: refused, the batch stays whole
				GNextForm = cDir;
				string cObsah = File.ReadAllText(cDavka);
				Program.Menu("NastavDatumDoruceniaNextForm");
				Assert.Equal(cObsah, File.ReadAllText(cDavka));
				GNextForm = Path.Combine(cDir, "archiv");
				// Messages are cleared here so the not-found check at the end sees only what the
				// second run reported.
				GuiSeam.Messages.Clear();
				Program.Menu("NastavDatumDoruceniaNextForm");
			}
			finally
			{
				GNextForm = cArchiv;
				GuiSeam.FileAnswer = fSubor;
			}
			// From 2018 on, the due date is 30 days after delivery, otherwise 15. For 2026: Monday
			// 2 March plus 30 gives Wednesday 1 April, which is kept as it is.
			DateTime dPrav = Pracovny(dDor.AddDays(int.Parse(G_ROK) >= 2018 ? 30 : 15));
			// The second date is 15 days after the first. For 2026: 1 April plus 15 gives Thursday
			// 16 April.
			DateTime dPrav1 = Pracovny(dPrav.AddDays(15));
			Assert.Equal(dDor.ToString("dd.MM.yyyy") + "|" + dPrav.ToString("dd.MM.yyyy") + "|" + dPrav1.ToString("dd.MM.yyyy"),
				Sql.Hodnota("select datdor||'|'||datprav||'|'||datprav1 from doklady where tmst='J28-1'").ToString());
			// The instalment of the same payer gets the second derived date; the stored text is
			// trimmed before comparing.
			Assert.Equal(dPrav1.ToString("dd.MM.yyyy"), ((string)Sql.Hodnota("select datspl1 from splatky where tmst='J28-S1'")).Trim());
			// The shipment with no matching document is reported by its id and is not written
			// anywhere.
			Assert.Contains(GuiSeam.Messages, m => m.Contains("NF/J28999/" + G_ROK + " sa nenašlo"));
			Assert.True(File.Exists(Path.Combine(cDir, "archiv", "davka.xml")));
			Assert.False(File.Exists(cDavka));
			Directory.Delete(cDir, true);
		}
	}
}
