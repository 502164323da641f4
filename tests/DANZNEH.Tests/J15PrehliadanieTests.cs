/*
 * Runs the browse commands of the payer register and of a fee window as a user would. Stlpec puts
 * the grid cursor on a column, and Poplatnik moves the register to a payer. Queued Program.Dialogy
 * handlers answer the filter, index, sum, fill and owner dialogs. Fee windows are reached through
 * oAktualneOkno, so Zatvor in finally ends any left open and clears UnicavoFilter and SQL_BYORDER.
 * The register's filter and order are cleared in the same way before it is reopened.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>Job J15: the browse commands from the shell's menu, on the payer register and on a fee window.</summary>
	[Collection("Program")]
	public class J15PrehliadanieTests
	{
		/// <summary>Puts the cursor in the browse view on this column of the current row, as a click would.</summary>
		static void Stlpec(DataWindow oOkno, string cStlpec)
		{
			// Single requires exactly one grid on the form. The row index is RecNo - 1 because
			// record numbers start at 1 and grid rows at 0.
			WF.DataGridView oGrid = oOkno.Form.Controls.OfType<WF.DataGridView>().Single();
			oGrid.CurrentCell = oGrid.Rows[oOkno.Server.RecNo - 1].Cells[cStlpec];
		}

		/// <summary>Puts the register on this payer, as a click on the row would.</summary>
		public static void Poplatnik(int nRodcis)
		{
			// The register is reopened first. The loop then compares rodcis row by row from the
			// top, so the payer must be in the register's current rows.
			Program.Menu("ReOpenEvidOkno");
			oEvidOkno.Server.GoTop();
			while ((int)oEvidOkno.FIELDGET("rodcis") != nRodcis)
			{
				oEvidOkno.Server.Skip();
			}
		}

		/// <summary>Closes a fee window a failed test left open, with its filter and ordering.</summary>
		public static void Zatvor()
		{
			if (oAktualneOkno != null)
			{
				oAktualneOkno.EndWindow();
				oAktualneOkno = null;
			}
			UnicavoFilter = SQL_BYORDER = "";
		}

		[Fact]
		public void J15_RegisterIsFilteredAndSorted()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, ulica) values (1501, 'J15R Zelený', 'Zelená 5'), (1502, 'J15R Biely', 'Agátová 1')");
			try
			{
				Program.Menu("ReOpenEvidOkno");
				Stlpec(oEvidOkno, "PRIEZVISKO");
				Program.Dialogy.Enqueue(oOkno =>
				{
					FilterOkno oDlg = (FilterOkno)oOkno;
					oDlg.GetControl("ComboBox1").UserInput("like");
					oDlg.GetControl("SingleLineEdit1").UserInput("J15R%");
					oDlg.btnFilter();
				});
				// The filter works on the column under the cursor, PRIEZVISKO, so like 'J15R%'
				// keeps just the two seeded payers.
				Program.Menu("_Filter");
				Assert.Equal(2, oEvidOkno.Server.RecCount);

				Stlpec(oEvidOkno, "ULICA");
				Program.Dialogy.Enqueue(oOkno => ((IndexOkno)oOkno).btnIndex());
				Program.Menu("_Index");
				oEvidOkno.Server.GoTop();
				// Ordering on ULICA puts Agátová before Zelená, so 1502 comes first and the
				// caption shows record 1 of 2.
				Assert.Equal(1502, (int)oEvidOkno.FIELDGET("rodcis"));
				Assert.StartsWith("[Evid. poplatníkov]  Veta:1/2", oEvidOkno.Caption);
			}
			finally
			{
				EvidFilter = SQL_EVIDORDER = "";
				// The register is reopened after its filter and order are cleared, so later tests
				// see every payer.
				Program.Menu("ReOpenEvidOkno");
			}
		}

		[Fact]
		public void J15_FeeWindowSumsFillsCopiesChangesOwnerAndReturns()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (1511, 'J15 Modrý'), (1512, 'J15 Nový')");
			Sql.Prikaz("insert into eskratka (rodcis, ks) values (1512, '" + G_INDKS[0] + "')");
			// Payer 1511 has two fee rows, 10 and 5.5, so the sum over P_DAN is 15.5. Payer 1512
			// is given an eskratka row for the agenda's first fee code.
			Sql.Prikaz("insert into odpady (tmst, rodcis, rodcis1, priezvisko, ulica, p_dan) values ('J15-1511-A', 1511, 0, 'J15 Modrý', 'Stará 1', 10), ('J15-1511-B', 1511, 1, 'J15 Modrý', 'Stará 1', 5.5)");
			Poplatnik(1511);
			try
			{
				Program.Menu("OtvorPoplatok");
				Assert.StartsWith("[odpady]  Veta:1/2", oAktualneOkno.Caption);

				Stlpec(oAktualneOkno, "P_DAN");
				__Usual nSuma = __Usual._NIL;
				Program.Dialogy.Enqueue(oOkno =>
				{
					// The handler copies the Suma value out so the test can check it after Menu
					// returns.
					nSuma = ((SumaDlg)oOkno).GetControl("Suma").Value;
					((SumaDlg)oOkno).btnSuma();
				});
				Program.Menu("_Suma");
				Assert.Equal(15.5, (double)nSuma);

				Stlpec(oAktualneOkno, "ULICA");
				Program.Dialogy.Enqueue(oOkno =>
				{
					((VyplnOkno)oOkno).GetControl("Vyraz").UserInput("Nová 7");
					((VyplnOkno)oOkno).Vypln();
				});
				Program.Odpoved = 6;
				Program.Menu("Rôzne_Vyplň");
				// Both rows of 1511 get the street, so the fill covers every row of the window,
				// not only the current one.
				Assert.Equal(2L, (long)Sql.Hodnota("select count(*) from odpady where rodcis=1511 and ulica='Nová 7'"));
				// a bracket left open takes the rest of the expression
				Stlpec(oAktualneOkno, "ULICA");
				Program.Dialogy.Enqueue(oOkno =>
				{
					((VyplnOkno)oOkno).GetControl("Vyraz").UserInput("(Nová 8");
					((VyplnOkno)oOkno).Vypln();
				});
				Program.Menu("Rôzne_Vyplň");
				Assert.Equal(2L, (long)Sql.Hodnota("select count(*) from odpady where rodcis=1511 and ulica='Nová 8'"));

				Program.Menu("KopiaZaznamu");
				Assert.Equal(3L, (long)Sql.Hodnota("select count(*) from odpady where rodcis=1511"));
				// The copy makes a third row, and it becomes current with rodcis1 2, after the
				// existing 0 and 1.
				Assert.Equal(2, (int)oAktualneOkno.FIELDGET("rodcis1"));

				Program.Dialogy.Enqueue(oOkno =>
				{
					oOkno.GetControl("dRodcis").UserInput(1512);
					((Dialog)oOkno).dOK();
				});
				Program.Menu("ZmenaVlastnika");
				// Exactly one row is expected to move to 1512 and take that payer's surname.
				Assert.Equal(1L, (long)Sql.Hodnota("select count(*) from odpady where rodcis=1512 and priezvisko='J15 Nový'"));

				Program.Menu("_Návrat");
				Assert.Null(oAktualneOkno);
				// _Návrat ends the fee window, clears oAktualneOkno and leaves 1511 with an
				// eskratka row for the agenda's first fee code.
				Assert.Equal(1L, (long)Sql.Hodnota("select count(*) from eskratka where rodcis=1511 and ks='" + G_INDKS[0] + "'"));
			}
			finally
			{
				Zatvor();
			}
		}

		[Fact]
		public void J15_DocumentsPanelListsThePayerOfEachFeeWindow()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (1531, 'J15 Doklady A'), (1532, 'J15 Doklady B')");
			Sql.Prikaz("insert into doklady (tmst, rodcis, popis) values ('J15-1531-1', 1531, 'Výmer A'), ('J15-1531-2', 1531, 'Upomienka A'), ('J15-1532-1', 1532, 'Výmer B')");
			G_InfoDoklady = true; // InfoDoklady=ano: the shell makes the panel
			// The register window is ended and PostInit is run again, so the shell makes the panel
			// with G_InfoDoklady on.
			oEvidOkno.EndWindow();
			oShellOkno.PostInit();
			using (new Agenda006())
			{
				try
				{
					InfoDokladyOkno oPanel = (InfoDokladyOkno)oInfoDoklady;
					// Both ways of opening a fee window are tried for both payers. After each
					// window closes, the panel must name that payer and list the popis of each of
					// its documents.
					foreach (string cMenu in new[] { "Odpady006", "OtvorPoplatok" })
					foreach (string cPoplatnik in new[] { "1531 Výmer A|Upomienka A", "1532 Výmer B" })
					{
						Poplatnik(int.Parse(cPoplatnik.Substring(0, 4)));
						Program.Menu(cMenu);
						Assert.DoesNotContain(oAktualneOkno.Form.Controls.OfType<WF.MenuStrip>(), // the fee window's menu stays clickable
							m => oPanel.Form.Bounds.IntersectsWith(m.RectangleToScreen(m.ClientRectangle)));
						Zatvor();
						Assert.Equal("Doklady poplatníka " + cPoplatnik, oPanel.Caption + " " + string.Join("|",
							((ListView)oPanel.GetControl("Doklady")).GetAllItems().Select(o => (string)XSharp.RT.Functions.Send(o, "GetText", "POPIS"))));
					}
					Assert.True(oPanel.Form.Visible);
				}
				finally
				{
					((Window)oInfoDoklady).EndWindow();
					// The panel is ended and the reference and flag are cleared, so later tests
					// run without it.
					oInfoDoklady = null;
					G_InfoDoklady = false;
				}
			}
		}

		[Fact]
		public void J15_EuroFillUsesChosenRoundingAndPlaces()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (1521, 'J15 Euro')");
			Sql.Prikaz("insert into odpady (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('J15-1521-A', 1521, 0, 'J15 Euro', 100)");
			Poplatnik(1521);
			try
			{
				Program.Menu("OtvorPoplatok");
				Stlpec(oAktualneOkno, "P_DAN");
				Program.Dialogy.Enqueue(oOkno =>
				{
					// RadioH and Radio3 are the chosen rounding and places, and Euro fills the
					// P_DAN column under the cursor.
					oOkno.GetControl("RadioH").UserInput(true);
					oOkno.GetControl("Radio3").UserInput(true);
					((VyplnOkno)oOkno).Euro();
				});
				Program.Odpoved = 6;
				Program.Menu("Rôzne_Vyplň");
				// The 100 in P_DAN is expected as 3.32, compared to three decimals.
				Assert.Equal(3.32, (double)Sql.Hodnota("select p_dan from odpady where tmst='J15-1521-A'"), 3);
			}
			finally
			{
				Zatvor();
			}
		}
	}
}
