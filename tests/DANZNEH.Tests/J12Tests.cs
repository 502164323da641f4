using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J12: the monthly transfer of prescriptions to accounting from 2013 on, W_MesPredpisSub2013, from the shell's menu.</summary>
	[Collection("Program")]
	public class J12Tests
	{
		[Fact]
		public void J12_MonthAndQuarterArePostedToAccountingByFeeCode()
		{
			Sql.Prikaz("insert into cispristup (program, format, ksymbol, a_rok) values ('POPLATKY', 'byt', '02', '" + G_ROK + "')");
			Sql.Prikaz("insert into samo.cispopl (rok, ks, kspopl, popis, p_udal, p_umd) values ('" + G_ROK + "', 'J12', '02', 'Daň J12', '633004', '319'), ('" + G_ROK + "', 'J12B', '31', 'Daň J12B', '633001', '121')");
			Sql.Prikaz("insert into doklady (tmst, a_rok, ks, datum, sumadokl, druhpredpisu, druhdokl) values ('J12-1', '" + G_ROK + "', '02', '05.05." + G_ROK + "', 50, '6', 'Výmer')"
				+ ", ('J12-2', '" + G_ROK + "', '02', '20.08." + G_ROK + "', 30.5, '6', 'Výmer'), ('J12-3', '" + G_ROK + "', '31', '10.12." + G_ROK + "', 7, '6', 'Výmer')");
			using (new Agenda006())
			{
				// Poplatky → Daň z bytov: the agenda's fee code is that of its cispristup row (byt)
				((Window)__Usual.ToObject(Program.Menu("OknoVyrub"))).EndWindow();
				W_MesPredpisSub2013 oOkno = (W_MesPredpisSub2013)__Usual.ToObject(Program.Menu("MesPredpisSub2013"));
				try
				{
					((ListView)oOkno.GetControl("ListViewDan5")).UserInput(1);
					((PushButton)oOkno.GetControl("btnMaj")).Click();
					Assert.Equal("50.00|02|319", Sql.Hodnota("select f.sk_total||'|'||f.objed||'|'||p.umd from samo.predpisy f join samo.polozky p on p.idvl=f.idvl where f.varsym='" + G_ROK + "05' and f.konsym='J12'").ToString());
					Assert.Equal(1, ((ListView)oOkno.GetControl("ListViewUct5")).ItemCount);
					// Without a selection the quarter goes out under the agenda's own fee (KSPOPL G_INDKS[0]).
					((PushButton)oOkno.GetControl("btnKvartal3")).Click();
					Assert.Equal("30.50|J12|Daň J12", Sql.Hodnota("select sk_total||'|'||konsym||'|'||textfa from samo.predpisy where varsym='" + G_ROK + "15'").ToString());
				}
				finally
				{
					oOkno.EndWindow();
					Sql.Prikaz("delete from cispristup where format='byt'");
				}
			}
		}
	}
}
