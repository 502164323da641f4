/*
 * Tests the contract report variants over contracts in zmluvy. Each test makes payers and
 * contracts with Zmluva, payments with Uhrada, and arrears or interest rows with SQL. It queues
 * the answers of any dialog, sets Program.Odpoved to 6 and runs the report through Zostava. The
 * report rows are read from zmluvyzost05 or zmluvyzost as one string joined by '|', so each
 * assertion checks a whole row field by field.
 */
using System;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>
	/// J27: the overall contract report from the shell's menu, each variant over contracts made
	/// here in the contract table zmluvy (the contracts' agenda), payer keys 2701-2705.
	/// </summary>
	[Collection("Program")]
	public class J27_ZmluvyZostavaTests
	{
		static string Rok => G_ROK;
		/// <summary>
		/// The year before G_ROK, used as the arrears year; G_ROK must hold a number.
		/// </summary>
		static string RokPredch => (int.Parse(G_ROK) - 1).ToString();

		/// <summary>A payer with one contract (number 1).</summary>
		static void Zmluva(int nRodcis, string cPredmet, int nDan, int nSpolu)
		{
			// The name, first name and title make the report's payer text, as in 'Zmluvná2701 Eva
			// Ing.'.
			Sql.Prikaz($"insert into evidpopl (rodcis, priezvisko, meno, titul, prav) values ({nRodcis}, 'Zmluvná{nRodcis}', 'Eva', 'Ing.', '.F.')");
			// rodcis1 1 is the contract number that Uhrada's rodcis1 points to.
			Sql.Prikaz($"insert into zmluvy (tmst, rodcis, rodcis1, priezvisko, evc, predmet, spos_uhrady, p_dan, spolu) values ('J27-{nRodcis}', {nRodcis}, 1, 'Zmluvná{nRodcis}', 'Z{nRodcis}', '{cPredmet}', 'prevodom', {nDan}, {nSpolu})");
		}

		static void Uhrada(string cTmst, int nRodcis, int nRodcis1, string cDruh, int nSuma, string cDatum)
		{
			// Every payment gets kspopl '05'; cDatum is day.month.year text.
			Sql.Prikaz($"insert into {G_DBUHRADY} (id, rodcis, rodcis1, kspopl, druh, suma, datuhr) values ('{cTmst}', {nRodcis}, {nRodcis1}, '05', '{cDruh}', {nSuma}, '{cDatum}')");
		}

		/// <summary>Runs the menu item (on the contracts' agenda it chooses); the agenda in force before is kept.</summary>
		static __Usual Zostava(string cMetoda)
		{
			using (new Agenda006())
			{
				// The value is returned inside the using block, so the agenda is restored only
				// after the menu call has finished.
				return Program.Menu(cMetoda);
			}
		}

		/// <summary>The answer of DialogPredmet: the place of rent chosen, then OK.</summary>
		static void Predmet(string cPredmet)
		{
			Program.Dialogy.Enqueue(oOkno =>
			{
				oOkno.GetControl("cmbTypZmluvy").UserInput(cPredmet);
				oOkno.GetControl("btnOK").UserInput(true);
			});
		}

		/// <summary>
		/// The single SQL value is turned to text so that a whole joined row can be compared.
		/// </summary>
		static string Riadok(string cSql) => Sql.Hodnota(cSql).ToString();

		[Fact]
		public void J27_QualarioWritesContractRowAndFollowUpRow()
		{
			Zmluva(2701, "Nájom pozemku", 120, 40);
			Uhrada("J27-U2701a", 2701, 1, "6", 50, "15.02." + Rok);
			Uhrada("J27-U2701b", 2701, 1, "6", 30, "15.05." + Rok);
			Sql.Prikaz($"insert into nedopl (tmst, a_rok, rodcis, rodcis1, rodcis2, ks, nedopl, rok, popis, zvysok) values ('J27-N2701', '{Rok}', 2701, 5, 1, '05', 25, '{RokPredch}', 'nedoplatok', 10)");
			Predmet("všetky");
			Program.Odpoved = 6;
			Assert.True((bool)Zostava("ZmluvyZostava005"));
			// The follow-up row is the one right after the contract's row, at por_cis + 1.
			int nPor = (int)Sql.Hodnota("select por_cis from zmluvyzost05 where rodcis=2701");
			Assert.Equal($"6050102701|Zmluvná2701 Eva Ing.|Z2701|120.00|50.00|15.02.{Rok}|{RokPredch}|25.00|0.00",
				Riadok($"select trim(varsym)||'|'||trim(poplatnik)||'|'||trim(rozhod)||'|'||dan||'|'||uhrady||'|'||trim(datuhr)||'|'||trim(roknedopl)||'|'||nedopl||'|'||saldo1 from zmluvyzost05 where por_cis={nPor}"));
			Assert.Equal($"0|30.00|15.05.{Rok}|50.00|50.00",
				Riadok($"select rodcis||'|'||uhrady||'|'||trim(datuhr)||'|'||trim(saldo)||'|'||saldo1 from zmluvyzost05 where por_cis={nPor + 1}"));
		}

		[Fact]
		public void J27_PodunajskeFendanoWritesContractAndInterestRows()
		{
			Zmluva(2702, "Nájom bytu", 200, 80);
			Uhrada("J27-U2702", 2702, 1, "6", 120, "10.03." + Rok);
			Sql.Prikaz($"insert into urok (tmst, a_rok, rodcis, ks, urokcelkom, urokzvysok) values ('J27-R2702', '{Rok}', 2702, '05', 7, 7)");
			try
			{
				// VERSION is set for this run; the call without arguments in finally restores the
				// settings.
				Program.Nastavenia("VERSION=Podunajské Fendano");
				Program.Odpoved = 6;
				GuiSeam.Messages.Clear();
				// The collected messages become the failure text if the report fails.
				Assert.True((bool)Zostava("ZmluvyZostava005"), string.Join(" | ", GuiSeam.Messages));
			}
			finally
			{
				Program.Nastavenia();
			}
			Assert.Equal($"Zmluvná2702 Eva Ing.|Z2702|prevodom|200|120.00|10.03.{Rok}|80.00",
				Riadok("select trim(varsym)||'|'||trim(poplatnik)||'|'||trim(evc)||'|'||trim(spos_uhrady)::numeric::int||'|'||predpis||'|'||trim(uhrada)||'|'||trim(saldo) from zmluvyzost where rodcis=2702 order by por_cis limit 1"));
			Assert.Equal("penále|7|7.00",
				Riadok("select trim(poplatnik)||'|'||trim(spos_uhrady)::numeric::int||'|'||trim(saldo) from zmluvyzost where rodcis=2702 order by por_cis offset 1"));
		}

		[Fact]
		public void J27_OlderCopyTakesOnlyContractsOfChosenPlace()
		{
			// ciszml05 gets the place 'Nájom garáže', so that DialogPredmet can offer it.
			Sql.Prikaz("insert into ciszml05 (popis) values ('Nájom garáže')");
			Zmluva(2703, "Nájom garáže", 60, 60);
			Zmluva(2704, "Nájom bytu", 70, 70);
			Predmet("Nájom garáže");
			Program.Odpoved = 6;
			Assert.True((bool)Zostava("pov_ZmluvyZostava005"));
			// The chosen place is kept in G_ZMLUVY and as the report heading G_TLAC_RP2HLAV.
			Assert.Contains(G_ZMLUVY, u => ((string)u).Trim() == "Nájom garáže");
			Assert.Equal("Nájom garáže", G_TLAC_RP2HLAV);
			// This copy writes the payer as the name, first name, a comma and the title.
			Assert.Equal("6050102703|Zmluvná2703 Eva,Ing.|60.00|60.00",
				Riadok("select trim(varsym)||'|'||trim(poplatnik)||'|'||dan||'|'||saldo1 from zmluvyzost05 where rodcis=2703"));
			// Contract 2704, of another place, is left out.
			Assert.Equal(0, (int)Sql.Hodnota("select count(*) from zmluvyzost05 where rodcis=2704"));
		}

		[Fact]
		public void J27_PeriodStatementMatchesPaymentsAndReconciles()
		{
			Zmluva(2705, "Nájom pozemku", 90, 90);
			Uhrada("J27-U2705", 2705, 1, "6", 40, "01.04." + Rok);
			Sql.Prikaz($"insert into nedopl (tmst, a_rok, rodcis, rodcis1, rodcis2, ks, nedopl, rok, popis, zvysok) values ('J27-N2705', '{Rok}', 2705, 7, 1, '05', 20, '{RokPredch}', 'nedoplatok', 20)");
			Uhrada("J27-U2705a", 2705, 7, "9", 5, "01.05." + Rok);
			Uhrada("J27-U2705b", 2705, 7, "9", 5, "01.06." + Rok);
			Sql.Prikaz("insert into vymerc (rodcis, saldo) values (2705, 60)");
			Program.Odpoved = 6;
			Program.Dialogy.Enqueue(oOkno =>
			{
				oOkno.GetControl("Aktualizovany").UserInput(true);
				oOkno.GetControl("btnOK").UserInput(true);
			});
			GuiSeam.Messages.Clear();
			Assert.True((bool)Zostava("BuildContractStatement005"));
			// The prescription 90 less the payment 40 leaves 50. Arrears item 7 of 20 gets both of
			// its payments, 5 + 5 = 10.00, with the later date and a remainder of 10.00. The
			// balance is 50 + 10 = 60, the same as vymerc's saldo 60.
			Assert.Equal($"|Zmluvná2705 Eva Ing.|Z2705|90.00|40.00|01.04.{Rok}|50.00|7|20.00|10.00|01.06.{Rok}|10.00|60.00|60.00",
				Riadok("select trim(varsym)||'|'||trim(poplatnik)||'|'||trim(evc)||'|'||predpis||'|'||trim(uhrada)||'|'||trim(datuhr)||'|'||zvysok||'|'||trim(polozka)||'|'||suma_polozky||'|'||uhrada_polozky||'|'||trim(datuhr_polozky)||'|'||trim(zvysok_polozky)||'|'||trim(saldo)||'|'||saldo1 from zmluvyzost where rodcis=2705"));
			// A message starting 'Zostava:' is shown once the statement is built.
			Assert.Contains(GuiSeam.Messages, m => m.StartsWith("Zostava:"));

			// a period with no end takes a contract valid from a date and with no end date
			Sql.Prikaz("update zmluvy set platnod='01.02." + Rok + "' where rodcis=2705");
			Program.Dialogy.Enqueue(oOkno =>
			{
				// Only DatumOd is entered; the end of the period stays empty.
				oOkno.GetControl("DatumOd").UserInput("01.03." + Rok);
				oOkno.GetControl("btnOK").UserInput(true);
			});
			Assert.True((bool)Zostava("BuildContractStatement005"));
			// The contract valid from a month before the period start, with no end date, stays in
			// the statement with its prescription 90.
			Assert.Equal($"Zmluvná2705 Eva Ing.|90.00", Riadok("select trim(poplatnik)||'|'||predpis from zmluvyzost where rodcis=2705"));
		}
	}
}
