/*
 * Agenda006 takes a snapshot of the shared global settings when it is constructed. On Dispose it
 * writes them back and closes any leftover edit forms. This keeps what the 006 waste window
 * changes from leaking into later tests in the "Program" collection. The test adds a payer and a
 * container coefficient, then opens the Telvanex window from the shell menu and adds a new record.
 * It then edits that record through a second window, checks the day-based fee and saves with OK
 * twice: first with a relief and then with it cleared.
 */
using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>
	/// Keeps the globals the 006 agenda items change, and those an agenda gives the 004 library calls, and
	/// gives them back; closes the edit forms left open.
	/// </summary>
	sealed class Agenda006 : IDisposable
	{
		/// <summary>
		/// Field initializers run at construction, so each value is the global as it stood when the
		/// using block began; only element 0 of the two format arrays is kept.
		/// </summary>
		readonly __Usual uFormat = G_FORMAT[0], uBezRoku = G_FORMAT_BEZ_ROK[0];
		readonly string cFormatName = FORMATNAME, cKs = G_KSYMBOL, cRok = G_ROK, cARok = A_ROK, cVerzia = G_VERSION;
		readonly string cPodmienka = G_PODMIENKA, cKod = CCODE, cOpbk = G_OPBK, cUhrady = G_DBUHRADY, cKsUhrady = G_KSPodmienkaUhrady, cKsPodmienka = G_KSPodmienka;
		readonly __Array aIndks = G_INDKS;
		readonly int nRodcis = G_RODCIS, nRozdel = G_ROZDEL;
		readonly bool lDzn = G_DANZNEHN;

		public void Dispose()
		{
			G_FORMAT[0] = uFormat;
			G_FORMAT_BEZ_ROK[0] = uBezRoku;
			FORMATNAME = cFormatName;
			G_KSYMBOL = cKs;
			G_ROK = cRok;
			A_ROK = cARok;
			G_VERSION = cVerzia;
			G_RODCIS = nRodcis;
			G_PODMIENKA = cPodmienka;
			CCODE = cKod;
			G_OPBK = cOpbk;
			G_ROZDEL = nRozdel;
			G_DANZNEHN = lDzn;
			G_DBUHRADY = cUhrady;
			G_KSPodmienkaUhrady = cKsUhrady;
			G_KSPodmienka = cKsPodmienka;
			G_INDKS = aIndks;
			// Edit forms are recognised by a title containing "-oprava]"; any left open would
			// otherwise stay as MDI children of the shared shell window.
			foreach (WF.Form oForm in oShellOkno.Form.MdiChildren.Where(f => f.Text.Contains("-oprava]")))
			{
				oForm.Close();
			}
		}
	}

	/// <summary>Job J36: the waste fee window (Telvanex) from the shell's menu.</summary>
	[Collection("Program")]
	public class J36_OdpadyTelvanexTests
	{
		[Fact]
		public void J36_NewRecordIsEditedWithItsPersonListRecalculatedAndSaved()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (3601, 'J36 Smetný', '.F.', 'Lesná 3')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl, param1) values ('SMK', 'J36 nádoba', 'a', 0.1, 30)");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(3601);
				W_OdpadyTelvanex oOkno = (W_OdpadyTelvanex)__Usual.ToObject(Program.Menu("Odpady006"));
				oOkno.DoMenuCommand("Rôzne_Nová_veta");
				Assert.Equal("[Odpady]  Veta:1/1", oOkno.Caption);
				// The new record takes the payer's name and street from evidpopl, and rodcis1 is 1
				// for the payer's first record.
				Assert.Equal("J36 Smetný|Lesná 3|1", Sql.Hodnota("select priezvisko||'|'||ulica||'|'||rodcis1 from " + G_FORMAT[0] + " where rodcis=3601").ToString());

				// The list row points at the record through vla_tmst, which is why the edit form
				// opened next shows exactly one item.
				Sql.Prikaz("insert into odpady_zoznam" + G_ROK + " (vla_tmst, priezv, meno) select tmst, 'Nováková', 'Eva' from " + G_FORMAT[0] + " where rodcis=3601");
				W_OdpadyTelvanex oOprava = new W_OdpadyTelvanex(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
				Assert.Equal(1, ((ListView)oOprava.GetControl("ZoznamView")).ItemCount);
				oOprava.EnableOdpady();
				oOprava.GetControl("TYP_ODPAD").UserInput("J36 nádoba");
				oOprava.GetControl("OD1").UserInput("01.07." + G_ROK);
				oOprava.GetControl("DO1").UserInput("31.12." + G_ROK);
				oOprava.GetControl("POCETNADOB").UserInput(2);
				// part of a year is charged by the day: 0.1 x 184 days x 2 containers
				Assert.Equal(36.8, (double)oOprava.GetControl("P_DAN").Value);

				// a relief without its date is refused before anything is saved
				oOprava.GetControl("ULAVA").UserInput(5);
				oOprava.DoMenuCommand("OK");
				Assert.Equal("0.00|0.00", Sql.Hodnota("select p_dan||'|'||ulava from " + G_FORMAT[0] + " where rodcis=3601").ToString());
				// Setting the relief back to zero lets the second OK pass and save.
				oOprava.GetControl("ULAVA").UserInput(0);

				oOprava.DoMenuCommand("OK");
				// pocet keeps the 184 charged days and druh the coefficient's kind 'a'.
				Assert.Equal("36.80|184|a", Sql.Hodnota("select p_dan||'|'||pocet||'|'||druh from " + G_FORMAT[0] + " where rodcis=3601").ToString());
				oOkno.EndWindow();
			}
		}
	}
}
