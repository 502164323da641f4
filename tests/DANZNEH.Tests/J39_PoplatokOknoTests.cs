/*
 * Opens several fee windows from the shell's menu, first for one payer and then with the
 * register's overall view ticked. For payer 3901, the public-space window shows only that payer's
 * record, and the agenda window opens. With FORMATNAME set to the register, no agenda is chosen,
 * so the menu returns false and shows a message. With the overall view, the graves window shows
 * every payer's rows and its new-record item is disabled. The overall box is cleared in finally.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J39: the fee window of the agenda (F_OpenPoplatokOkno) from the shell's menu.</summary>
	[Collection("Program")]
	public class J39_PoplatokOknoTests
	{
		[Fact]
		public void J39_OpensTheAgendasWindowForThePayerOrForAll()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3901, 'J39 Trhovec', '.F.'), (3902, 'J39 Iný', '.F.')");
			Sql.Prikaz("insert into verej (tmst, rodcis, rodcis1) values ('J39V1', 3901, 1), ('J39V2', 3902, 1)");
			Sql.Prikaz("insert into hroby" + G_ROK + " (tmst, rodcis, rodcis1, a_rok) values ('J39H1', 3901, 1, '" + G_ROK + "'), ('J39H2', 3902, 1, '" + G_ROK + "')");
			Control oCelkovo = oEvidOkno.GetControl("CheckBox2");
			using (new Agenda006())
			try
			{
				J15PrehliadanieTests.Poplatnik(3901);
				W_Verej oVerej = (W_Verej)__Usual.ToObject(Program.Menu("Verej006"));
				// Only J39V1 of payer 3901 is shown, not J39V2 of 3902.
				Assert.Equal(1, oVerej.Server.RecCount);
				Assert.Equal("[Verejné priestranstvo]  Veta:1/1", oVerej.Caption);
				W_Verejne oVerejne = (W_Verejne)__Usual.ToObject(Program.Menu("Verejne006"));
				Assert.Equal(3901, (int)oVerejne.FIELDGET("rodcis"));
				((DataWindow)__Usual.ToObject(Program.Menu("PoplatokAgendy"))).EndWindow();
				// no agenda chosen: a message, no window
				FORMATNAME = "EVIDPOPL";
				Assert.False((bool)Program.Menu("PoplatokAgendy"));
				Assert.Equal("Nie je zvolená agenda", GuiSeam.Messages.Last());

				// The overall view shows the rows of all payers, so both graves rows inserted
				// above appear.
				oCelkovo.UserInput(true);
				W_HrobyZemne oHroby = (W_HrobyZemne)__Usual.ToObject(Program.Menu("Hroby006"));
				Assert.True(oHroby.Server.RecCount >= 2);
				// the overall view makes no new record
				Assert.False(((Menu)__Usual.ToObject(oHroby.Menu)).Find(Utilities.Functions.IDM_UPDMENU_Rôzne_Nová_veta_ID).Enabled);
				oVerej.EndWindow();
				oVerejne.EndWindow();
				oHroby.EndWindow();
			}
			finally
			{
				// The box is cleared even if a check fails, so later tests start from the
				// per-payer view.
				oCelkovo.UserInput(false);
			}
		}
	}
}
