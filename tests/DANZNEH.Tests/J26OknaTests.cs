/*
 * Opens windows through the shell's menu, with a handler queued in Program.Dialogy that plays the
 * user. The handler types or picks values, checks the controls and presses OK. After Program.Menu
 * returns, the test reads the window's fields or the database. A handler is queued before the menu
 * call that shows its dialog.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;
using WF = System.Windows.Forms;

namespace DANZNEH.Tests
{
	/// <summary>Job J26: the 004 windows, from the shell's menu.</summary>
	[Collection("Program")]
	public class J26OknaTests
	{
		[Fact]
		public void J26_PostDialogOffersCarriersTypesAndPostage()
		{
			Sql.Prikaz("insert into posta.r_dorucovatel (id, popis) values (2601, 'J26 Kuriér')");
			// Only the first postage type is tied to carrier 2601 through skupina_ph.
			Sql.Prikaz("insert into posta.typzasielky (value, value1, aktivny_dzn, skupina_ph) values ('J26 Doporučene', 2.1, 'A', 2601), ('J26 Obyčajne', 0.9, 'A', 0)");
			Sql.Prikaz("insert into posta.druhmedia (value) values ('J26 Papier')");
			string cPosta = G_POSTA_DATABAZA;
			// The post database is pointed at the posta schema, where the rows above were
			// inserted.
			G_POSTA_DATABAZA = "posta";
			try
			{
				Program.Dialogy.Enqueue(oOkno =>
				{
					DialogPosta oDlg = (DialogPosta)oOkno;
					oDlg.GetControl("Dorucovatel").UserInput("J26 Kuriér");
					// Picking the carrier refills the type list, which is expected to hold two
					// entries.
					Assert.Equal(2, ((ComboBox)oDlg.GetControl("TypZasielky")).ItemCount);
					// An item's text is the type left-justified to 40 characters, a space, and the
					// postage as Str of width 11 with 2 decimals, so the pick is built the same
					// way to match.
					oDlg.GetControl("TypZasielky").UserInput((string)Utilities.Functions.leftJustify("J26 Doporučene", 40) + " " + XSharp.RT.Functions.Str(2.1, 11, 2));
					oDlg.btnOK();
				});
				DialogPosta oPosta = (DialogPosta)__Usual.ToObject(Program.Menu("Posta"));
				Assert.Equal("J26 Doporučene", XSharp.Core.Functions.AllTrim(oPosta.E_TypZasielky));
				// The chosen type's value1, 2.1, becomes the postage.
				Assert.Equal(2.1, (double)oPosta.E_Postovne);
			}
			finally
			{
				G_POSTA_DATABAZA = cPosta;
			}
		}

		[Fact]
		public void J26_StreetIsPickedInTheListInsideItsDialog()
		{
			Sql.Prikaz("insert into cisulic (ulica, psc, posta) values ('J26 Agátová', '90101', 'Malacky'), ('J26 Brezová', '90102', 'Malacky')");
			WF.DataGridView oGrid = null;
			Program.Dialogy.Enqueue(oOkno =>
			{
				oOkno.Form.Show(); // as on the screen: the list is a control of the dialog
				// The street list is the one DataGridView in the child form inside the dialog's
				// first control.
				oGrid = oOkno.Form.Controls[0].Controls.OfType<WF.Form>().Single().Controls.OfType<WF.DataGridView>().Single();
				Assert.True(oGrid.Visible);
				WF.DataGridViewRow oRiadok = oGrid.Rows.Cast<WF.DataGridViewRow>().Single(r => (string)r.Cells["ULICA"].Value == "J26 Brezová");
				oGrid.CurrentCell = oRiadok.Cells["ULICA"]; // a click on the street's row
				((CisUlicOkno)oOkno).btnOK();
			});
			__Usual oDlg = Program.Menu("CisUlic");
			// The dialog's list object now holds the street that was clicked.
			Assert.Equal("J26 Brezová", (string)XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(oDlg, "oDCCisUlicList"), "Ulica"));
			// Closing the dialog disposed the grid along with its form.
			Assert.True(oGrid.IsDisposed);
		}

		[Fact]
		public void J26_NotificationOfSubmissionAndIntroNotice()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (2611, 'J26 Notifikácia')");
			Sql.Prikaz("insert into odpady (tmst, rodcis, id_upvs, typ_ws, popis_ws, caspodania) values ('J26-2611', 2611, 'UPVS-2611', '07', 'Priznanie', '10:15')");
			// the year tables of the agendas that Poplatky chooses hold the submission too
			foreach (string cTabulka in new[] { "odpady", "stocne" })
			{
				Sql.Prikaz("insert into " + cTabulka + G_ROK + " (tmst, rodcis, id_upvs, typ_ws, popis_ws, datumpodania, caspodania, datumprevzatia) " +
					"values ('J26-" + cTabulka + "', 2611, 'UPVS-" + cTabulka + "', '08', '" + cTabulka + "', '02.03.2026', '09:30', '04.03.2026')");
			}
			J15PrehliadanieTests.Poplatnik(2611);
			using (new Agenda006())
			{
				// Each entry is a menu item, then after '|' the expected text following 'Typ
				// podania: '. OtvorPoplatok reads the odpady row; Odpady006 and Stocne006 read the
				// year tables.
				foreach (string cMenu in new[] { "OtvorPoplatok|07\r\nPopis podania: Priznanie", "Odpady006|08\r\nPopis podania: odpady\r\nDátum podania: 02.03.2026       Čas podania:09:30\r\nDátum prevzatia: 04.03.2026",
					"Stocne006|08\r\nPopis podania: stocne" })
				{
					try
					{
						// The handler is queued only after the fee window is open, so it is used
						// by the notification dialog.
						Program.Menu(cMenu.Split('|')[0]);
						string cText = "";
						Program.Dialogy.Enqueue(oOkno =>
						{
							Utilities.W_Notifikacia oDlg = (Utilities.W_Notifikacia)oOkno;
							cText = (string)oDlg.GetControl("rtfNotifikacia").TextValue;
							oDlg.btnOK();
						});
						Utilities.W_Notifikacia oNotifikacia = (Utilities.W_Notifikacia)__Usual.ToObject(Program.Menu("Notifikacia"));
						Assert.StartsWith("Typ podania: " + cMenu.Split('|')[1], cText);
						// Closing with OK sets E_Prijatie to 'OK'.
						Assert.Equal("OK", oNotifikacia.E_Prijatie);
					}
					finally
					{
						// The fee window is closed even when an assertion fails, so the next menu
						// item starts afresh.
						J15PrehliadanieTests.Zatvor();
					}
				}
			}

			Program.Dialogy.Enqueue(oOkno =>
			{
				oOkno.GetControl("chkNezobrazovat").UserInput(true);
				((Utilities.W_UvodneUpozornenie)oOkno).btnOK();
			});
			Program.Menu("UvodneUpozornenie");
			// Ticking chkNezobrazovat saves 'F' in the agenda's kody row.
			Assert.Equal("F", (string)Sql.Hodnota("select chkzobrazuvodneupozornenie from kody where kod='" + CCODE + "'"));
		}
	}
}
