/*
 * Drives the sewage payment transfer from the shell menu over seeded invoice, prescription and
 * accounting payment rows, then reads the results back with SQL. The first test checks that a paid
 * invoice becomes one payment row and that a second run adds nothing. The second checks that the
 * cispristup code reaches imported payments and new documents, and that a waste payment does not
 * count toward the sewage balance.
 */
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J40: the transfer of the sewage invoices paid in accounting, from the shell's menu.</summary>
	[Collection("Program")]
	public class J40_NaplnUhradyTests
	{
		[Fact]
		public void J40_PaidInvoiceBecomesAPaymentOnce()
		{
			// The invoice number F4001 ties the three rows together: it is the sewage record's
			// cfaktury, the prescription's varsym and the payment's varsymdc.
			Sql.Prikaz("insert into stocne2014 (tmst, rodcis, rodcis1, prav, cfaktury) values ('J40S', 4001, 2, '.F.', 'F4001')");
			Sql.Prikaz("insert into samo.predpisy (idvl, dat_vys, typ, dd, objed, varsym) values ('P4001', '15.05.2014', 'F', 'FO1', '605', 'F4001')");
			Sql.Prikaz("insert into samo.trans_dc2014 (idpar, iddc, varsymdc, datum, evcdc, suma, menodc, popisdc) values ('P4001', 'D4001', 'F4001', '20.05.2014', 'E4001', 12.5, 'J40 Platca', 'Stočné')");
			using (new Agenda006())
			{
				G_ROK = A_ROK = "2014";
				G_DBUHRADY = "uhrady2014";
				G_KSYMBOL = "05";
				string cZostava = "";
				// The transfer shows its report in a modal panel; this queued answer keeps the
				// panel's text for the assertion and closes it.
				Program.Dialogy.Enqueue(oOkno =>
				{
					cZostava = (string)oOkno.GetControl("MultiLineEdit1").TextValue;
					((InfoPanel)oOkno).btnOK();
				});
				Program.Menu("PrenosUhradStocne");
				Assert.Contains("F4001", cZostava);
				// The payment row carries no payer, so 4001 and 2 come from the sewage record;
				// 12.5 reads back as 12.50, and 05 matches G_KSYMBOL.
				Assert.Equal("12.50|4001|2|6|05", Sql.Hodnota("select suma||'|'||rodcis||'|'||rodcis1||'|'||druh||'|'||kspopl from uhrady2014 where id='D4001'").ToString());

				// Clearing leaves only the second run's messages. No answer is queued, so a modal
				// panel on this run would fail the fixture's dialog hook.
				GuiSeam.Messages.Clear();
				Program.Menu("PrenosUhradStocne");
				Assert.Contains("Žiadne nové úhrady", GuiSeam.Messages);
				Assert.Equal(1, (int)Sql.Hodnota("select count(*) from uhrady2014 where id='D4001'"));
			}
		}

		[Fact]
		public void J40_SewageCountsItsImportedPaymentsAndItsDocumentsCarryItsCode()
		{
			Sql.Prikaz("insert into cispristup (program, format, ksymbol, a_rok) values ('POPLATKY', 'stocne', '06', '" + G_ROK + "')");
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (4002, 'J40 Stočný')");
			Sql.Prikaz("insert into stocne" + G_ROK + " (tmst, rodcis, rodcis1, prav, cfaktury, p_dan) values ('J40T', 4002, 1, '.F.', 'F4002', 30)");
			Sql.Prikaz("insert into samo.predpisy (idvl, dat_vys, typ, dd, objed, varsym) values ('P4002', '15.05." + G_ROK + "', 'F', 'FO1', '606', 'F4002')");
			Sql.Prikaz("insert into samo.trans_dc" + G_ROK + " (idpar, iddc, varsymdc, datum, evcdc, suma, menodc, popisdc) values ('P4002', 'D4002', 'F4002', '20.05." + G_ROK + "', 'E4002', 12.5, 'J40 Stočný', 'Stočné')");
			// a waste payment of the same fee object is no sewage payment
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, rodcis1, kspopl, suma) values ('J40O', 4002, 1, '05', 7)");
			// a waste document of the payer is not among the sewage documents that a new one is numbered after
			Sql.Prikaz("insert into doklady (tmst, rodcis, rodcis1, ks, a_rok) values ('J40D', 4002, 5, '05', '" + G_ROK + "')");
			using (new Agenda006())
			{
				try
				{
					Program.Dialogy.Enqueue(oOkno => ((InfoPanel)oOkno).btnOK());
					Program.Menu("PrenosUhradStocne");
					// 06 is the ksymbol of the cispristup row for stocne, not G_KSYMBOL.
					Assert.Equal("06", Sql.Hodnota("select kspopl from " + G_DBUHRADY + " where id='D4002'").ToString());
					J15PrehliadanieTests.Poplatnik(4002);
					((Window)__Usual.ToObject(Program.Menu("Stocne006"))).EndWindow();
					// Worked numbers: p_dan 30 minus the 12.50 sewage payment leaves 17.50. Had
					// the 7 waste payment counted, these would read 19.50 and 10.50.
					Assert.Equal("12.50|17.50", Sql.Hodnota("select uhrp_dan||'|'||zvysp_dan from stocne" + G_ROK + " where tmst='J40T'").ToString());
					string cTmst = (string)VsMenu.Spusti("NovyDoklad", "4002", "10");
					Assert.Equal("06|1", Sql.Hodnota("select ks||'|'||rodcis1 from doklady where tmst='" + cTmst + "'").ToString());
				}
				finally
				{
					// Deleting the stocne code keeps 06 away from the other tests that share the
					// connection.
					Sql.Prikaz("delete from cispristup where format='stocne'");
				}
			}
		}
	}
}
