using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J31: an object of the alcohol fee switched to the non-taxable fee and back (W_ZmluvyPrivedor).</summary>
	[Collection("Program")]
	public class J31_ZmenaObjektuTests
	{
		[Fact]
		public void J31_ObjectGoesNonTaxableAndBackWithItsOffsetDocument()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3101, 'Výčap', '.F.')");
			Sql.Prikaz("insert into alkohol (tmst, a_rok, rodcis, rodcis1, datumod, datumdo, p_dan) values ('J31A', '" + G_ROK + "', 3101, 1, '2026-01-01', '2026-12-31', 50)");
			Sql.Prikaz("insert into doklady (tmst, a_rok, ks, rodcis, rodcis1, rodcis2, popis, sumadokl, druhpredpisu) values ('J31D', '" + G_ROK + "', '" + G_INDKS[0] + "', 3101, 7, 1, 'J31 výmer', 50, '6')");
			Sql.Prikaz("insert into doklady (tmst, a_rok, ks, rodcis, rodcis1, rodcis2, popis, sumadokl, druhpredpisu) values ('J31E', '" + G_ROK + "', 'J9', 3101, 3, 1, 'J31 iný', 50, '6')");
			Control oCelkovo = oEvidOkno.GetControl("CheckBox2");
			// the register shows its rows as a browse; the overall view's box stands above them
			Assert.Single(oEvidOkno.Form.Controls.Find("CheckBox2", false));
			using (new Agenda006())
			try
			{
				oCelkovo.UserInput(true);
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoAlkohol", 3101, "J31A");
				Program.Odpoved = 6;
				oOkno.DoMenuCommand("Užívateľ__9");
				Assert.Equal(-3101, (int)Sql.Hodnota("select rodcis from alkohol where tmst='J31A'"));
				// a document of another fee code with the same keys and amount is not offset
				Assert.Equal("1", Sql.Hodnota("select count(*) from doklady where rodcis=3101 and sumadokl<0").ToString());
				Sql.Prikaz("delete from doklady where tmst='J31E'");
				Assert.Equal("J31 výmer|-50.00|8|-50.00", Sql.Hodnota("select popis||'|'||sumadokl||'|'||rodcis1||'|'||sumazost from doklady where rodcis=3101 and tmst<>'J31D'").ToString());

				J30_W_AlkoholTests.Najdi(oOkno, "J31A");
				oOkno.DoMenuCommand("Užívateľ__10");
				Assert.Equal(3101, (int)Sql.Hodnota("select rodcis from alkohol where tmst='J31A'"));
				Assert.Equal("J31D", (string)Sql.Hodnota("select string_agg(tmst, '|') from doklady where rodcis=3101"));
				oOkno.EndWindow();
			}
			finally
			{
				oCelkovo.UserInput(false);
			}
		}
	}
}
