using System.Linq;
using System.Reflection;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>Job J37: the waste fee windows of Evvaren and Weldator from the shell's menu: the edit form saves with OK, not with Návrat; the bulk recalculation.</summary>
	[Collection("Program")]
	public class J37_OdpadyEvvarenWeldatorTests
	{
		[Fact]
		public void J37_EvvarenNewRecordAndPartYearFee()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (3701, 'J37 Evvaren', '.F.', 'Horná 7')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl) values ('SMK', 'J37 kôš', 'a', 12)");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(3701);
				Z23_pelnevik.W_OdpadyEvvaren oOkno = (Z23_pelnevik.W_OdpadyEvvaren)__Usual.ToObject(Program.Menu("OdpadyEvvaren006"));
				oOkno.DoMenuCommand("Rôzne_Nová_veta");
				Assert.Equal(1, oOkno.Server.RecCount);

				Z23_pelnevik.W_OdpadyEvvaren oOprava = new Z23_pelnevik.W_OdpadyEvvaren(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
				oOprava.EnableOdpady();
				oOprava.GetControl("TYP_ODPAD").UserInput("J37 kôš");
				oOprava.GetControl("OD1").UserInput("01.07." + G_ROK);
				oOprava.GetControl("DO1").UserInput("31.12." + G_ROK);
				oOprava.GetControl("POCETNADOB").UserInput(1);
				// 12 a year for the 184 days of 365 (366), cut to cents
				Assert.Equal(XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()) % 4 == 0 ? 6.03 : 6.04, (double)oOprava.GetControl("P_DAN").Value);
				oOprava.DoMenuCommand("OK");
				Assert.Equal((double)oOprava.GetControl("P_DAN").Value, (double)Sql.Hodnota("select p_dan from odpady" + G_ROK + " where rodcis=3701 and od1='01.07." + G_ROK + "' and pocetnadob=1"));
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J37_WeldatorAddsLastYearsSettlement()
		{
			string cMinuly = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(G_ROK) - 1));
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (3702, 'J37 Weldator', '.F.', 'Dolná 2')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, param1, param2) values ('SMK', 'Fyzická J37', 'b', 1, 25)");
			Sql.Prikaz("insert into odpady" + G_ROK + " (tmst, rodcis, rodcis1, typ_odpad, stolicky, pocet) values ('J37W', 3702, 1, 'Fyzická J37', 1, 3)");
			Sql.Prikaz("insert into odpady" + cMinuly + " (tmst, rodcis, sadzba, p_dan) values ('J37W', 3702, 20, 50)");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(3702);
				W_OdpadyWeldator oOkno = (W_OdpadyWeldator)__Usual.ToObject(Program.Menu("OdpadyWeldator006"));
				W_OdpadyWeldator oOprava = new W_OdpadyWeldator(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
				oOprava.EnableOdpady();
				oOprava.GetControl("POCETNADOB").UserInput(2);
				// 25 x 1 chair x 2 containers, plus last year's 20 x 3 less the 50 assessed then
				Assert.Equal(60.0, (double)oOprava.GetControl("P_DAN").Value);
				Program.Odpoved = 6;
				oOprava.DoMenuCommand("Opustiť");
				Assert.Equal("Chceš skutočne návrat bez zápisu ?", GuiSeam.Messages.Last());
				Assert.Equal("0.00|0", Sql.Hodnota("select p_dan||'|'||pocetnadob from odpady" + G_ROK + " where tmst='J37W'").ToString());
				// Celkový prepočet: no containers, last year's settlement alone
				oOkno.DoMenuCommand("Užívateľ__1");
				Assert.Equal(10.0, (double)Sql.Hodnota("select p_dan from odpady" + G_ROK + " where tmst='J37W'"));

				oOkno.DoMenuCommand("Rôzne_Nová_veta");
				Assert.Equal(2, (int)Sql.Hodnota("select max(rodcis1) from odpady" + G_ROK + " where rodcis=3702"));

				// Užívateľ offers what the window answers: its Celkový prepočet, not "- všetky" that it lacks
				WF.MenuStrip oStrip = oOkno.Form.Controls.OfType<WF.MenuStrip>().Single();
				WF.ToolStripMenuItem oUzivatel = oStrip.Items.OfType<WF.ToolStripMenuItem>().Single(o => o.Text == "Užívateľ");
				Assert.Equal("Celkový prepočet", string.Join("|", oUzivatel.DropDownItems.Cast<WF.ToolStripItem>().Select(o => o.Text)));
				// a menu left with Escape stays Mono's keyboard capture; closing the window lets it go
				var oCapture = typeof(WF.Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static);
				typeof(WF.ToolStripManager).GetMethod("SetActiveToolStrip", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { oStrip, true });
				Assert.Same(oStrip, oCapture.GetValue(null));
				oOkno.EndWindow();
				Assert.Null(oCapture.GetValue(null));
			}
		}
	}
}
