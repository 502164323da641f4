/*
 * Posts one month and one quarter of prescriptions to accounting through W_MesPredpisSub. G_INDKS
 * is narrowed to fee code 97, and a cispopl row maps that code to accounts. Two documents are
 * seeded in March and April of G_ROK, then the month and quarter buttons are pressed and the
 * predpisy and polozky rows they write are read back.
 */
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J11: the monthly transfer of prescriptions to accounting, W_MesPredpisSub, from the shell's menu.</summary>
	[Collection("Program")]
	public class J11Tests
	{
		[Fact]
		public void J11_MonthAndQuarterArePostedToAccounting()
		{
			// The program's own fee-code list is saved and put back in finally, because later
			// tests read G_INDKS.
			__Array aIndks = G_INDKS;
			G_INDKS = new __Array(new __Usual[] { "97" });
			try
			{
				Sql.Prikaz("insert into samo.cispopl (rok, ks, kspopl, popis, p_udal, p_umd, pol, hsro) values ('" + G_ROK + "', 'J11', '97', 'Poplatok J11', '633006', '318', '133012', '0111')");
				Sql.Prikaz("insert into doklady (tmst, a_rok, ks, datum, sumadokl, druhpredpisu, druhdokl) values ('J11-1', '" + G_ROK + "', '97', '15.03." + G_ROK + "', 120, '6', 'Výmer')"
					+ ", ('J11-2', '" + G_ROK + "', '97', '10.04." + G_ROK + "', 80, '6', 'Výmer')");
				W_MesPredpisSub oOkno = (W_MesPredpisSub)__Usual.ToObject(Program.Menu("MesPredpisSub"));
				try
				{
					((ListView)oOkno.GetControl("ListViewDan3")).UserInput(1);
					((PushButton)oOkno.GetControl("btnMarec")).Click();
					// The March posting is found by varsym G_ROK followed by 03. Its total is the
					// 120 of the March document, and konsym, objed and textfa come from the
					// cispopl row.
					Assert.Equal("120.00|J11|97|Poplatok J11", Sql.Hodnota("select sk_total||'|'||konsym||'|'||objed||'|'||textfa from samo.predpisy where varsym='" + G_ROK + "03'").ToString());
					// Its item takes umd from p_umd, udal from p_udal and hs_md from hsro, with
					// the same 120 as the total.
					Assert.Equal("318|633006|0111|120.00", Sql.Hodnota("select umd||'|'||udal||'|'||hs_md||'|'||celkom from samo.polozky p join samo.predpisy f on f.idvl=p.idvl where f.varsym='" + G_ROK + "03'").ToString());
					Assert.Equal(1, ((ListView)oOkno.GetControl("ListViewUct3")).ItemCount);
					((PushButton)oOkno.GetControl("btnKvartal2")).Click();
					// btnKvartal2 is expected to write varsym G_ROK followed by 14 with only the
					// April 80; the March 120 is not part of it.
					Assert.Equal(80.0, (double)Sql.Hodnota("select sk_total from samo.predpisy where varsym='" + G_ROK + "14' and konsym='J11'"));
				}
				finally
				{
					oOkno.EndWindow();
				}
			}
			finally
			{
				G_INDKS = aIndks;
			}
		}
	}
}
