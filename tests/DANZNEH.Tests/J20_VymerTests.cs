/*
 * Tests the register maintenance routines that recompute values per payer: the overall assessment
 * in G_VYMERC, the dog tax code rows and current tags, the split of payers among clerks by
 * surname, and the cadastre owner mark. Each test seeds rows with SQL and, where an agenda is
 * needed, sets its globals inside an Agenda006 scope. It then calls the routine and reads the
 * result back, mostly as one string joined by '|'.
 */
using Xunit;
using static Global.Functions;
using U = Utilities.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J20: the overall assessment of every payer, computed anew; the register's maintenance.</summary>
	[Collection("Program")]
	public class J20_VymerTests
	{
		[Fact]
		public void J20_OverallAssessmentSumsTaxAndPayments()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (2001, 'Tichý')");
			Sql.Prikaz("insert into odpady (tmst, rodcis, p_dan) values ('J20A', 2001, 50)");
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, kspopl, suma) values ('J20B', 2001, '05', 20)");
			Assert.True((bool)Program.Menu("CelkovyVymer"));
			Assert.Equal(50m, (decimal)Sql.Hodnota("select dan from " + G_VYMERC + " where rodcis=2001"));
			Assert.Equal(20m, (decimal)Sql.Hodnota("select uhradene from " + G_VYMERC + " where rodcis=2001"));
			// The balance is the tax less what was paid: 50 - 20 = 30.
			Assert.Equal(30m, (decimal)Sql.Hodnota("select saldo from " + G_VYMERC + " where rodcis=2001"));
		}

		[Fact]
		public void J20_DogOwnersGetTheirCodeAndCurrentTags()
		{
			string cRok = G_ROK;
			Sql.Prikaz("insert into pes" + cRok + " (tmst, rodcis) values ('J20P1', 2011), ('J20P2', 2012)");
			Sql.Prikaz("insert into sub_pes" + cRok + " (tmst, rodcis, porcis, znamka, typ_majit) values ('J20P2', 2012, 1, 'Z-7', ''), ('J20P2', 2012, 1, 'Z-7', ''), ('J20P2', 2012, 2, 'Z-8', 'Vyradený')");
			Sql.Prikaz("insert into nedopl (tmst, a_rok, rodcis, ks, typ) values ('J20N', '" + cRok + "', 2013, '02', 'Pes')");
			using (new Agenda006())
			{
				G_DANZNEHN = true;
				G_ROZDEL = 31;
				Assert.True((bool)U.Nastav_E_SKRATKA2013());
				// Of the two dog rows, only J20P2 stays: it is the one that has tag rows in
				// sub_pes.
				Assert.Equal("J20P2", (string)Sql.Hodnota("select string_agg(tmst, '|') from pes" + cRok + " where rodcis in (2011, 2012)"));
				// The dog owner 2012 and the payer 2013, who has only arrears of type Pes, each
				// get a '02' code row carrying G_ROZDEL 31; 2011 gets none.
				Assert.Equal("2012:31|2013:31", (string)Sql.Hodnota("select string_agg(rodcis||':'||rozdel, '|' order by rodcis) from e_skratka" + cRok + " where ks='02' and rodcis between 2011 and 2013"));
				U.Sub_Pes_NastavAktualny(2012);
				// In id order, the first Z-7 row stays empty, its later duplicate is marked A, and
				// the discarded Z-8 row gets a space.
				Assert.Equal("[][A][ ]", (string)Sql.Hodnota("select string_agg('['||aktualny||']', '' order by id) from sub_pes" + cRok + " where rodcis=2012"));
			}
		}

		/// <summary>The split by surname on the property-tax agenda (rozdel 2), its repair confirmed.</summary>
		static void Rozdel()
		{
			using (new Agenda006())
			{
				G_DANZNEHN = true;
				G_ROZDEL = 2;
				G_PODMIENKA = "pom_ind=1";
				Program.Odpoved = 6;
				U.btnRozdelenieABC_2022(false);
			}
		}

		[Fact]
		public void J20_PayersAreSplitAmongClerksBySurname()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, pom_ind) values (2021, 'Novák', 0), (2022, 'Horváth', 1), (2023, 'Tóth', 4)");
			Sql.Prikaz("insert into eskratka (rodcis, ks, rozdel) values (2021, '02', 2), (2022, '02', 2), (2023, '02', 2)");
			Rozdel();
			// Starting from 0, 1 and 4, the payers end with 3, 2 and 4, so the new values come
			// from the surnames and not from the old ones.
			Assert.Equal("3|2|4", (string)Sql.Hodnota("select string_agg(pom_ind::text, '|' order by rodcis) from evidpopl where rodcis between 2021 and 2023"));

			// a payer with no pom_ind yet does not stop the check: a wrongly split payer is still set right
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, pom_ind) values (2024, 'Bílá', null)");
			Sql.Prikaz("insert into eskratka (rodcis, ks, rozdel) values (2024, '02', 2)");
			Sql.Prikaz("update evidpopl set pom_ind=4 where rodcis=2022");
			Rozdel();
			// Horváth, moved wrongly to 4, is set back to 2 in a run that also meets 2024's null
			// pom_ind.
			Assert.Equal(2, (int)Sql.Hodnota("select pom_ind from evidpopl where rodcis=2022"));
		}

		[Fact]
		public void J20_OwnersInCadastreAreMarked()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, obecp) values (2031, 'Vlastník', 7), (2032, 'Užívateľ', 7), (2033, 'Nájomca', 7)");
			Sql.Prikaz("insert into eskratka (rodcis, ks) values (2031, '05'), (2032, '05'), (2033, '05')");
			Sql.Prikaz("insert into iknvl (crc, crc1) values (0, 2031)");
			Sql.Prikaz("insert into iknuz (crc) values (2032)");
			U.NastavObecp1();
			// 2031 is found through crc1 in iknvl and 2032 in iknuz, so both get obecp 1; 2033, in
			// neither table, gets 0 in place of its old 7.
			Assert.Equal("1|1|0", (string)Sql.Hodnota("select string_agg(obecp::text, '|' order by rodcis) from evidpopl where rodcis between 2031 and 2033"));
		}
	}
}
