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
			Sql.Prikaz("insert into stocne2014 (tmst, rodcis, rodcis1, prav, cfaktury) values ('J40S', 4001, 2, '.F.', 'F4001')");
			Sql.Prikaz("insert into samo.predpisy (idvl, dat_vys, typ, dd, objed, varsym) values ('P4001', '15.05.2014', 'F', 'FO1', '605', 'F4001')");
			Sql.Prikaz("insert into samo.trans_dc2014 (idpar, iddc, varsymdc, datum, evcdc, suma, menodc, popisdc) values ('P4001', 'D4001', 'F4001', '20.05.2014', 'E4001', 12.5, 'J40 Platca', 'Stočné')");
			using (new Agenda006())
			{
				G_ROK = A_ROK = "2014";
				G_KSYMBOL = "05";
				string cZostava = "";
				Program.Dialogy.Enqueue(oOkno =>
				{
					cZostava = (string)oOkno.GetControl("MultiLineEdit1").TextValue;
					((InfoPanel)oOkno).btnOK();
				});
				Program.Menu("PrenosUhradStocne");
				Assert.Contains("F4001", cZostava);
				Assert.Equal("12.50|4001|2|6|05", Sql.Hodnota("select suma||'|'||rodcis||'|'||rodcis1||'|'||druh||'|'||kspopl from uhrady2014 where id='D4001'").ToString());

				GuiSeam.Messages.Clear();
				Program.Menu("PrenosUhradStocne");
				Assert.Contains("Žiadne nové úhrady", GuiSeam.Messages);
				Assert.Equal(1, (int)Sql.Hodnota("select count(*) from uhrady2014 where id='D4001'"));
			}
		}
	}
}
