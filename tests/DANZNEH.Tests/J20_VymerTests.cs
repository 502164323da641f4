using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J20: the overall assessment of every payer, computed anew.</summary>
	[Collection("Program")]
	public class J20_VymerTests
	{
		[Fact]
		public void J20_OverallAssessmentSumsTaxAndPayments()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (2001, 'Tichý')");
			Sql.Prikaz("insert into odpady (tmst, rodcis, p_dan) values ('J20A', 2001, 50)");
			Sql.Prikaz("insert into uhrady (tmst, rodcis, kspopl, suma) values ('J20B', 2001, '05', 20)");
			Assert.True((bool)Program.Menu("CelkovyVymer"));
			Assert.Equal(50m, (decimal)Sql.Hodnota("select dan from " + G_VYMERC + " where rodcis=2001"));
			Assert.Equal(20m, (decimal)Sql.Hodnota("select uhradene from " + G_VYMERC + " where rodcis=2001"));
			Assert.Equal(30m, (decimal)Sql.Hodnota("select saldo from " + G_VYMERC + " where rodcis=2001"));
		}
	}
}
