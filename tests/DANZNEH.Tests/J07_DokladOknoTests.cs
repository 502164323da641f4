/*
 * Drives the documents window opened from the shell menu. It moves between records with _Späť and
 * _Dopredu and checks that an edit is written to doklady when the record changes, while an invalid
 * date stops the move and writes nothing. It also checks what the registry export leaves in Sklad.
 * Each test ends its window in finally so the shared program is left without it.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J7: the documents window from the shell's menu: record navigation, saving on the move, export to the registry.</summary>
	[Collection("Program")]
	public class J07_DokladOknoTests
	{
		static DokladOkno Otvor(string cTmst)
		{
			// The window is opened through the menu. Its server is then walked from the top until
			// tmst equals cTmst, or to end of file if no row matches.
			DokladOkno oOkno = (DokladOkno)__Usual.ToObject(Program.Menu("OtvorDoklady"));
			oOkno.Server.GoTop();
			while (!oOkno.Server.EoF && oOkno.Server.FIELDGET("tmst") != cTmst)
			{
				oOkno.Server.Skip();
			}
			return oOkno;
		}

		[Fact]
		public void J07_NavigatesSavesOnMoveAndExportsToRegistry()
		{
			Sql.Prikaz("insert into doklady (tmst, rodcis, rodcis1, popis, kodobalka, cisposta) values ('J07A', 701, 1, 'prvý', 1, ''), ('J07B', 701, 2, 'druhý', 1, '555')");
			DokladOkno oOkno = Otvor("J07B");
			// CheckBox2 belongs to the register window oEvidOkno, not to the documents window. It
			// is switched on for the export and off again in finally.
			Control oCheckBox2 = oEvidOkno.GetControl("CheckBox2");
			try
			{
				oOkno.DoMenuCommand("_Späť");
				Assert.Equal("prvý", (string)oOkno.GetControl("popis").Value);
				Assert.StartsWith("[Doklady]  Veta:", oOkno.Caption);
				oOkno.GetControl("popis").UserInput("upravený");
				oOkno.DoMenuCommand("_Dopredu");
				Assert.Equal("druhý", (string)oOkno.GetControl("popis").Value);
				Assert.Equal("upravený", (string)Sql.Hodnota("select popis from doklady where tmst='J07A'"));

				// The test depends on RZaznamCezDoklad being set in DAP.INI, so it checks that
				// setting first.
				Assert.True(GRZaznamCezDoklad, "RZaznamCezDoklad=ano of DAP.INI");
				oCheckBox2.UserInput(true);
				((PushButton)oOkno.GetControl("btnExportDoReg")).Click();
				// The export is expected to add a Sklad record for J07A under the signed-in user
				// and none for J07B.
				Assert.Contains(vs2012lib.Sklad.Zaznamy, z => z.Tmst == "J07A" && z.Uzivatel == Program.Uzivatel);
				Assert.DoesNotContain(vs2012lib.Sklad.Zaznamy, z => z.Tmst == "J07B");
			}
			finally
			{
				oCheckBox2.UserInput(false);
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J07_InvalidDateStopsTheMoveAndHidesTheProgressWindow()
		{
			Sql.Prikaz("insert into doklady (tmst, rodcis, rodcis1, datdor) values ('J07C', 702, 1, ''), ('J07D', 702, 2, '')");
			DokladOkno oOkno = Otvor("J07C");
			try
			{
				oOkno.GetControl("DATDOR").UserInput("31.02.2026");
				// 31.02 is not a date, so the move is refused. The window stays on J07C, the last
				// message names the field and value, oHodinyOkno is hidden again and datdor stays
				// empty.
				oOkno.DoMenuCommand("_Dopredu");
				Assert.Equal("J07C", (string)oOkno.Server.FIELDGET("tmst"));
				Assert.Contains("DATDOR: 31.02.2026", GuiSeam.Messages.Last());
				Assert.False(oHodinyOkno.Form.Visible);
				Assert.Equal("", (string)Sql.Hodnota("select datdor from doklady where tmst='J07C'"));
			}
			finally
			{
				oOkno.EndWindow();
			}
		}
	}
}
