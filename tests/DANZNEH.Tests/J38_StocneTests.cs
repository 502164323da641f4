/*
 * Opens the water and sewage window from the shell's menu and checks it is the Weldator kind. A
 * directly built edit window is fed a new meter reading. It checks the water and sewage charge,
 * the fee and the total after the payment, and that OK writes them. The test then adds a new
 * record of the same payer through the browse window.
 */
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J38: the water and sewage charge window from the shell's menu.</summary>
	[Collection("Program")]
	public class J38_StocneTests
	{
		[Fact]
		public void J38_ReadingGivesWaterAndSewageAndNewRecordIsAdded()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (3801, 'J38 Vodný', '.F.', 'Riečna 8')");
			// The four rate rows share water 1.5 and sewage 2 per m³.
			Sql.Prikaz("insert into ciskoef (skratka, popis, param1, param2) values ('STK', 'J38 1', 1.5, 2), ('STK', 'J38 2', 1.5, 2), ('STK', 'J38 3', 1.5, 2), ('STK', 'J38 4', 1.5, 2)");
			Sql.Prikaz("insert into stocne" + G_ROK + " (tmst, rodcis, rodcis1, pocstav) values ('J38S', 3801, 1, 100)");
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, rodcis1, kspopl, suma) values ('J38U', 3801, 1, '05', 5)");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(3801);
				W_Stocne oOkno = (W_Stocne)__Usual.ToObject(Program.Menu("Stocne006"));
				// The menu gives the Weldator subclass of the water window.
				Assert.IsType<W_StocneWeldator>(oOkno);

				W_Stocne oOprava = new W_Stocne(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
				oOprava.EnableSto();
				oOprava.GetControl("KONSTAV3").UserInput(130);
				// 30 m3: water 30 x 1.5, sewage 30 x 2; less the 5 paid (brought up to date when the window opened)
				Assert.Equal(105.0, (double)oOprava.GetControl("VODSTO3").Value);
				Assert.Equal(105.0, (double)oOprava.GetControl("P_DAN").Value);
				// The total is the fee less the payment of 5: 105 − 5 = 100.
				Assert.Equal(100.0, (double)oOprava.GetControl("SPOLU").Value);
				oOprava.DoMenuCommand("OK");
				Assert.Equal("130.00|105.00|105.00", Sql.Hodnota("select konstav3||'|'||vodsto3||'|'||p_dan from stocne" + G_ROK + " where tmst='J38S'").ToString());

				oOkno.DoMenuCommand("Rôzne_Nová_veta");
				// The new record takes row number 2 and the payer's surname.
				Assert.Equal("2|J38 Vodný", Sql.Hodnota("select rodcis1||'|'||priezvisko from stocne" + G_ROK + " where rodcis=3801 and tmst<>'J38S'").ToString());
				oOkno.EndWindow();
			}
		}
	}
}
