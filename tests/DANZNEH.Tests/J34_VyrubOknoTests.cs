/*
 * Drives the property-tax window of flats from the shell's menu. Byt sets up a payer and one flat
 * whose stored figures are already consistent. One test adds a new record, which opens in the edit
 * form. Others edit through a directly built edit window, saving it with OK or leaving it with
 * Opustiť. Further tests run the check, the bulk recalculation, printing and copying, which write
 * text reports under G_TEMP_TXT, and fill a field across the selection.
 */
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>J34: the property-tax (výrub) window of flats from the shell's menu.</summary>
	[Collection("Program")]
	public class J34_VyrubOknoTests
	{
		/// <summary>A flat of payer nRodcis whose tax is already right: r16a 200 less 10 % is 180; no exemption dates.</summary>
		static void Byt(string cTmst, int nRodcis)
		{
			// The payer's surname and street are what a new flat record takes over.
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (" + nRodcis + ", 'Bytový', '.F.', 'Hlavná 1')");
			Sql.Prikaz("insert into " + G_DBBYT + " (tmst, rodcis, rodcis1, priezvisko, ks, ulica, cisku, r16a, perc_znizenie, r23a, p_dan, uhrp_dan, zvysp_dan, spolu) values " +
				"('" + cTmst + "', " + nRodcis + ", 1, 'Bytový', '02', 'Hlavná 1', '800001', 200, 10, 20, 180, 50, 130, 130)");
		}

		[Fact]
		public void J34_NewRecordOfThePayerOpensInTheEditForm()
		{
			Byt("J34A", 3401);
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVyrub", 3401, "J34A");
				oOkno.DoMenuCommand("Rôzne_Nová_veta");
				// The new record gets the payer's next row number 2, a_ins "_INS", the payer's
				// surname and street, and the agenda year.
				Assert.Equal("_INS|Bytový|Hlavná 1|" + A_ROK, Sql.Hodnota("select a_ins||'|'||priezvisko||'|'||ulica||'|'||a_rok from " + G_DBBYT + " where rodcis=3401 and rodcis1=2").ToString());
				WF.Form oOprava = J30_W_AlkoholTests.Formular("[Vyrub-oprava]");
				Assert.Equal("2", oOprava.Controls.Find("RODCIS1", true)[0].Text);
				oOkno.EndWindow();
			}
		}

		/// <summary>The edit form of the browse's record, opened as Rôzne_Oprava opens it (the test needs the window itself).</summary>
		static VyrubOkno Oprava(DataWindow oOkno)
		{
			// It is built with the browse window as its last argument. EnableVyrub must run before
			// Show so the controls can be edited.
			VyrubOkno oOprava = new VyrubOkno(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
			oOprava.EnableVyrub();
			oOprava.Show();
			return oOprava;
		}

		[Fact]
		public void J34_EditFormSavesTheUsersEditAndReturnWithoutSavingAsks()
		{
			Byt("J34E", 3405);
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVyrub", 3405, "J34E");
				VyrubOkno oOprava = Oprava(oOkno);
				oOprava.GetControl("R16A").UserInput(300);
				oOprava.DoMenuCommand("OK");
				// Typing 300 makes r23a 10 % of 300 = 30 and the fee 300 − 30 = 270. The total
				// follows at 270, and the exemption date stays blank.
				Assert.Equal("300.00|30.00|270.00|270.00|          ", Sql.Hodnota("select r16a||'|'||r23a||'|'||p_dan||'|'||spolu||'|'||dat_oslob from " + G_DBBYT + " where tmst='J34E'").ToString());

				oOprava = Oprava(oOkno);
				oOprava.GetControl("R16A").UserInput(500);
				// The question asked on leaving gets the answer 6, so the window closes and the
				// edit to 500 is dropped.
				Program.Odpoved = 6;
				oOprava.DoMenuCommand("Opustiť");
				Assert.Equal("Chceš skutočne návrat bez zápisu ?", GuiSeam.Messages.Last());
				Assert.Equal(300.0, (double)Sql.Hodnota("select r16a from " + G_DBBYT + " where tmst='J34E'"));
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J34_BulkRecalculationCheckPrintAndCopy()
		{
			Byt("J34B", 3402);
			// The fee is zeroed so that the check and the recalculation have a wrong figure to
			// find.
			Sql.Prikaz("update " + G_DBBYT + " set p_dan=0 where tmst='J34B'");
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, rodcis1, kspopl, druh, suma, datuhr) values ('J34U', 3402, 1, '" + G_INDKS[0] + "', '6', 50, '15.02.2026')");
			Directory.CreateDirectory(G_TEMP_TXT);
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVyrub", 3402, "J34B");
				// The check's dialog is answered with its "changed" button. It lists payer 3402 in
				// kontrVyrub.txt and leaves the stored fee at 0.
				Program.Dialogy.Enqueue(oDlg => ((PushButton)oDlg.GetControl("btnZmenene")).Click());
				oOkno.DoMenuCommand("Kontrola");
				Assert.Contains("3402", File.ReadAllText(Path.Combine(G_TEMP_TXT, "kontrVyrub.txt")));
				Assert.Equal(0.0, (double)Sql.Hodnota("select p_dan from " + G_DBBYT + " where tmst='J34B'")); // the check writes nothing
				// The bulk recalculation is run over all records. It restores the fee to 180,
				// stamps a_ins with the year and lists the payer in prepVyrub.txt.
				Program.Dialogy.Enqueue(oDlg => ((PushButton)oDlg.GetControl("btnVsetky")).Click());
				oOkno.DoMenuCommand("Užívateľ__1");
				Assert.Equal(G_ROK + "|180.00", Sql.Hodnota("select a_ins||'|'||p_dan from " + G_DBBYT + " where tmst='J34B'").ToString());
				Assert.Contains("3402", File.ReadAllText(Path.Combine(G_TEMP_TXT, "prepVyrub.txt")));

				oOkno.DoMenuCommand("_Tlač");
				Assert.Contains("J34B", File.ReadAllText(Path.Combine(G_TEMP_TXT, "tlac.txt")));
				Program.Odpoved = 6;
				// Copying the record gives the payer a second flat with the same total of 130.
				oOkno.DoMenuCommand("KopiaZaznamu");
				Assert.Equal("2|130.00", Sql.Hodnota("select count(*)||'|'||max(spolu) from " + G_DBBYT + " where rodcis=3402").ToString());
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J34_FillSetsTheFocusedColumnOfTheSelection()
		{
			Byt("J34C", 3403);
			Byt("J34D", 3404);
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVyrub", 3403, "J34C");
				oOkno.ViewAs(new __Symbol("FORMVIEW"));
				// The focused field of the form is POPIS, and it is emptied first.
				oOkno.GetControl("POPIS").UserInput("");
				Program.Dialogy.Enqueue(oDlg =>
				{
					oDlg.GetControl("Vyraz").UserInput("garsónka");
					((PushButton)oDlg.GetControl("Vypln")).Click();
				});
				Program.Odpoved = 6;
				// Only the current flat of 3403 gets the text; the flat of 3404 keeps an empty
				// description, as the ordered aggregate shows.
				oOkno.DoMenuCommand("Rôzne_Vyplň");
				Assert.Equal("garsónka|", Sql.Hodnota("select string_agg(popis, '|' order by rodcis) from " + G_DBBYT + " where rodcis in (3403, 3404)").ToString());
				oOkno.EndWindow();
			}
		}
	}
}
