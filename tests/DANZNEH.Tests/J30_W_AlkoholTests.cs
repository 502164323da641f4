/*
 * Opens the alcohol and tobacco fee window from the shell's menu for one payer and drives it as a
 * user would. The helpers below are shared by other windows' tests: Otvor picks the payer, opens
 * the window and positions it on a record. Najdi moves to a record by its tmst, Formular finds the
 * edit form by caption, and Menu clicks an item in a form's menu strip. One test saves the edit
 * form. The other runs the recalculation, the payments dialog and the owner change, answering each
 * dialog through an enqueued handler.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>J30: the alcohol and tobacco fee window from the shell's menu, its edit form and its user commands.</summary>
	[Collection("Program")]
	public class J30_W_AlkoholTests
	{
		/// <summary>The fee window of the menu item for the register's payer nRodcis, on the record cTmst.</summary>
		internal static DataWindow Otvor(string cMenu, int nRodcis, string cTmst)
		{
			// The payer must be chosen in the register before the menu opens the window, since the
			// window takes its records from that choice.
			J15PrehliadanieTests.Poplatnik(nRodcis);
			DataWindow oOkno = (DataWindow)__Usual.ToObject(Program.Menu(cMenu));
			Najdi(oOkno, cTmst);
			return oOkno;
		}

		internal static void Najdi(DataWindow oOkno, string cTmst)
		{
			oOkno.Server.GoTop();
			// This is a linear scan from the top; if no record has that tmst, the server is left
			// at end of file.
			while (!oOkno.Server.EoF && oOkno.Server.FIELDGET("tmst") != cTmst)
			{
				oOkno.Server.Skip();
			}
		}

		/// <summary>The edit form the program opened last, with this caption.</summary>
		internal static WF.Form Formular(string cCaption)
		{
			// The last matching child is taken, so an older edit form with the same caption does
			// not get in the way; LINQ's Last throws when nothing matches.
			return oShellOkno.Form.MdiChildren.Last(f => f.Text.StartsWith(cCaption));
		}

		/// <summary>A click on the item of the form's menu.</summary>
		internal static void Menu(WF.Form oForm, string cPolozka)
		{
			// The item text must match exactly; First throws if there is no menu strip or no such
			// item.
			oForm.Controls.OfType<WF.MenuStrip>().First().Items.OfType<WF.ToolStripMenuItem>().First(i => i.Text == cPolozka).PerformClick();
		}

		static void Alkohol(string cHodnoty)
		{
			Sql.Prikaz("insert into alkohol (tmst, rodcis, rodcis1, priezvisko, datumod, datumdo, psc, tabak, tabak_10, p_dan, uhrp_dan, pokuty, uhrpok) values " + cHodnoty);
		}

		[Fact]
		public void J30_EditFormSavesTheRecordKeepingTobacco10()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3001, 'Krčma', '.F.')");
			// There are two records of payer 3001. J30A has tobacco 5, tobacco_10 7 and fee 100.
			Alkohol("('J30A', 3001, 1, 'Krčma', '2026-01-01', '2026-12-31', 81101, 5, 7, 100, 0, 0, 0), ('J30B', 3001, 2, 'Krčma', '2026-01-01', '2026-12-31', 81101, 0, 0, 20, 0, 0, 0)");
			using (new Agenda006())
			{
				DataWindow oOkno = Otvor("OknoAlkohol", 3001, "J30A");
				oOkno.DoMenuCommand("Rôzne_Oprava");
				WF.Form oOprava = Formular("[Alkohol-oprava]");
				Assert.Equal("7.00", oOprava.Controls.Find("TABAK_10", true)[0].Text);
				oOprava.Controls.Find("P_DAN", true)[0].Text = "120";
				Menu(oOprava, "OK");
				// Only the fee changed to 120, while tabak and tabak_10 kept 5 and 7 from the
				// record.
				Assert.Equal("120.00|5.00|7.00", Sql.Hodnota("select p_dan||'|'||tabak||'|'||tabak_10 from alkohol where tmst='J30A'").ToString());
				// After saving, the browse is still on the first of the payer's two records.
				Assert.StartsWith("[Alkohol]  Veta:1/2", oOkno.Caption);
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J30_RecalculationPaymentsAndOwnerChange()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3002, 'Starý', '.F.'), (3011, 'Nový', '.F.')");
			Sql.Prikaz("insert into eskratka (rodcis, ks) values (3011, '" + G_INDKS[0] + "')");
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, rodcis1, kspopl, druh, suma, datuhr) values ('J30U', 3002, 1, '" + G_INDKS[0] + "', '6', 40, '15.02.2026')");
			// J30C has fee 100, fine 10 and paid fine 4, and the payment J30U brings 40 to the
			// same payer row.
			Alkohol("('J30C', 3002, 1, 'Starý', '2026-01-01', '2026-12-31', 81101, 0, 0, 100, 0, 10, 4), ('J30D', 3002, 2, 'Starý', '2026-01-01', '2026-12-31', 81101, 0, 0, 0, 0, 0, 0)");
			using (new Agenda006())
			{
				DataWindow oOkno = Otvor("OknoAlkohol", 3002, "J30C");
				oOkno.DoMenuCommand("Užívateľ__1");
				// Worked through: the fee less the payment gives 100 − 40 = 60, the fine less its
				// payment gives 10 − 4 = 6, and the total is 60 + 6 = 66.
				Assert.Equal("60.00|6.00|66.00", Sql.Hodnota("select zvysp_dan||'|'||zvyspok||'|'||spolu from alkohol where tmst='J30C'").ToString());

				Najdi(oOkno, "J30C");
				string cUhrady = "";
				// The handler answers the next dialog the command opens. It records the list's
				// item count and the sum caption, then presses OK.
				Program.Dialogy.Enqueue(oDlg =>
				{
					cUhrady = ((ListView)oDlg.GetControl("Uhrady")).ItemCount + " " + oDlg.GetControl("txtSuma").Caption;
					((PushButton)oDlg.GetControl("btnOK")).Click();
				});
				oOkno.DoMenuCommand("Užívateľ__6");
				// The one payment of 40 is listed and totalled.
				Assert.Equal("1 Spolu: 40.00", cUhrady);

				// The owner-change dialog is given the new payer 3011, who has a fee-code shortcut
				// inserted above.
				Program.Dialogy.Enqueue(oDlg =>
				{
					oDlg.GetControl("dRodcis").UserInput("3011");
					((PushButton)oDlg.GetControl("dOK")).Click();
				});
				oOkno.DoMenuCommand("Užívateľ__7");
				Assert.Equal("3011|Nový", Sql.Hodnota("select rodcis||'|'||priezvisko from alkohol where tmst='J30C'").ToString());
				// J30C now belongs to 3011, so only J30D remains in the window of payer 3002.
				Assert.Equal(1, oOkno.Server.RecCount);
				oOkno.EndWindow();
			}
		}
	}
}
