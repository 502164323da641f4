using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J16: street ids of the waste fee table repaired from the street register.</summary>
	[Collection("Program")]
	public class J16_UliceTests
	{
		[Fact]
		public void J16_StreetIdOfWasteFeeComesFromStreetRegister()
		{
			Sql.Prikaz("insert into cisulic (ulica, id_ulica) values ('Nám. SNP/Centrum', 1607)");
			Sql.Prikaz("insert into odpady" + G_ROK + " (tmst, rodcis, ulica, id_ulica) values ('J16A', 1601, 'Nám. SNP/Centrum', 0), ('J16B', 1602, 'Neznáma/Okraj', 0)");
			Assert.True((bool)Program.Menu("OpravaIdUlicOdpady"));
			Assert.Equal(1607, (int)Sql.Hodnota("select id_ulica from odpady" + G_ROK + " where tmst='J16A'"));
			Assert.Equal(0, (int)Sql.Hodnota("select id_ulica from odpady" + G_ROK + " where tmst='J16B'"));
		}
	}
}
