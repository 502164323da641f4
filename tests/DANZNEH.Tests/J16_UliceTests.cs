/*
 * Checks that street ids are repaired from the street registers. One test fills id_ulica of the
 * current year's waste fee table from cisulic by the street name. The other fills obecp of the
 * payer register from the population register by street and house number. Both tests seed rows
 * with SQL, run the repair and read the ids back.
 */
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J16: street ids of the waste fee table and the payer register repaired from the street registers.</summary>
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
			// A street name missing from cisulic keeps its id 0.
			Assert.Equal(0, (int)Sql.Hodnota("select id_ulica from odpady" + G_ROK + " where tmst='J16B'"));
		}

		[Fact]
		public void J16_RegisterStreetIdComesFromPopulationRegister()
		{
			Sql.Prikaz("insert into evidobyv.eo_ulica (id_ulica, ulica, or_cislo, or_cislo1, sup_cislo) values (1611, 'Javorová', 12, 'a', 345), (1612, 'Krátka', 0, '', 77)");
			Sql.Prikaz("insert into evidpopl (rodcis, tmst, priezvisko, ulica) values (1603, 'J16C', 'Javor', 'Javorová 12a'), (1604, 'J16D', 'Krátky', 'Krátka 77')");
			Assert.True((bool)Utilities.Functions.KontrolaIdUlicaEvidPopl());
			// 'Javorová 12a' fits orientation number 12 with suffix 'a', and 'Krátka 77' fits
			// supply number 77 where the orientation number is 0, so the ids in order of rodcis
			// are 1611 and 1612.
			Assert.Equal("1611|1612", (string)Sql.Hodnota("select string_agg(obecp::text, '|' order by rodcis) from evidpopl where rodcis in (1603, 1604)"));
		}
	}
}
