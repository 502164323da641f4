/*
 * Seeds the fee, tax and payment tables of year G_ROK for payers 1901 to 1913, then checks the
 * shell's ZaznamyPoplatnika item and helpers of Utilities.Functions against figures worked out
 * from those rows. Tests that change agenda globals do it inside an Agenda006 scope.
 */
using XSharp;
using Xunit;
using static Global.Functions;
using U = Utilities.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J19: the records a payer has in the fee, tax and payment tables; instalments and sums of the property tax.</summary>
	[Collection("Program")]
	public class J19_SumyTests
	{
		[Fact]
		public void J19_PayerRecordsAreCountedPerTable()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (1901, 'Kováč')");
			Sql.Prikaz("insert into cispristup (program, format, popis, ksymbol, a_rok) values ('POPLATKY', 'odpady', 'Poplatok za odpad', '05', '" + G_ROK + "')");
			Sql.Prikaz("insert into odpady" + G_ROK + " (tmst, rodcis) values ('J19A', 1901), ('J19B', 1901)");
			Sql.Prikaz("insert into doklady (tmst, rodcis, a_rok) values ('J19C', 1901, '" + G_ROK + "')");
			Sql.Prikaz("insert into " + G_DBUHRADY + " (id, rodcis, suma) values ('J19D', 1901, 20)");
			// The one queued dialog value is the payer number. The expected text names the two
			// odpady rows by their cispristup description, puts a dashed line after that block,
			// and counts the doklady and uhrady rows under their table names.
			string cText = (string)VsMenu.Spusti("ZaznamyPoplatnika", "1901");
			Assert.Equal("  2 Poplatok za odpad\r\n-----------------------\r\n  1 doklady\r\n  1 uhrady\r\n", cText);
			Assert.Equal(1901, G_RODCIS);
			// the rows of a fee code in a whole table
			Sql.Prikaz("insert into odpady" + G_ROK + " (tmst, rodcis, ks) values ('J19E', 1902, '97'), ('J19F', 1903, '97')");
			using (new Agenda006())
			{
				G_KSPodmienka = "ks='97'";
				G_KSPodsubor = true;
				try
				{
					// With G_KSPodsubor on, a NIL payer and the condition ks='97', the count is 2.
					// These are rows J19E and J19F of payers 1902 and 1903; the odpady rows of
					// 1901 have no ks.
					Assert.Equal("2", (string)U.PocetObjPreRodcis(__Usual._NIL, "odpady"));
				}
				finally
				{
					// G_KSPodsubor is set back here so the next test of the collection starts with
					// it off.
					G_KSPodsubor = false;
				}
			}
		}

		[Fact]
		public void J19_AdditionalAssessmentBecomesInstalmentRowThatSplitsDocument()
		{
			string cRok = G_ROK;
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (1911, 'Dovyrubový', '.F.')");
			Sql.Prikaz("insert into byt" + cRok + " (tmst, rodcis, p_dan, dop_vym) values ('J19BD', 1911, 5, '.T.')");
			Sql.Prikaz("insert into stavby" + cRok + " (tmst, rodcis, p_dan, dop_vym) values ('J19SD', 1911, 2.5, '.T.')");
			Sql.Prikaz("insert into sub_autnevyh" + cRok + " (tmst, rodcis, porcis, predpis, chkdodvymer) values ('J19ND', 1911, 1, 20, '.T.')");
			Sql.Prikaz("insert into doklady (tmst, rodcis, ks, a_rok) values ('J19DD', 1911, '05', '" + cRok + "')");
			using (new Agenda006())
			{
				A_ROK = cRok;
				J15PrehliadanieTests.Poplatnik(1911);
				Assert.True((bool)U.AktPocetSplatokDovyrub2013("1911"));
				// 27.50 is the sum of the three rows flagged dop_vym or chkdodvymer: 5 from byt,
				// 2.5 from stavby and 20 from the vehicle row. The next two asserts read the
				// number 5 back from the byt and vehicle rows.
				Assert.Equal("27.50|5|Dovyrubový|5.000|2.500|20.00", (string)Sql.Hodnota("select suma||'|'||pov_rodcis||'|'||priezvisko||'|'||sumabyty||'|'||sumastavby||'|'||suma_auz from splatky where rodcis=1911 and id_mcasti='DODP'"));
				Assert.Equal(5, (int)Sql.Hodnota("select id_mcasti from byt" + cRok + " where tmst='J19BD'"));
				Assert.Equal(5, (int)Sql.Hodnota("select splatka from sub_autnevyh" + cRok + " where tmst='J19ND'"));
				// Splitting the 27.5 of document J19DD hands each part its own assessment back: 5,
				// 2.5 and 20.
				Assert.True((bool)U.RozdelDokladNaBSPPAA(1911, 5, "J19DD", 27.5));
				Assert.Equal("5.000|2.500|20.00", (string)Sql.Hodnota("select byty||'|'||stavby||'|'||autnevyh from doklady where tmst='J19DD'"));
			}
		}

		[Fact]
		public void J19_DocumentIsSplitInShareOfObjectTax()
		{
			Sql.Prikaz("insert into byt" + G_ROK + " (tmst, rodcis, p_dan) values ('J19BR', 1912, 30)");
			Sql.Prikaz("insert into stavby" + G_ROK + " (tmst, rodcis, p_dan) values ('J19SR', 1912, 20)");
			Sql.Prikaz("insert into pozemky" + G_ROK + " (tmst, rodcis, p_dan) values ('J19PR', 1912, 10)");
			using (new Agenda006())
			{
				G_RODCIS = 1912;
				// The document's 30 is split by each tax's share of their 60 total: 30·30/60 = 15,
				// 30·20/60 = 10, 30·10/60 = 5. The row is read after the scope has ended.
				Assert.True((bool)U.RozdelDokladNaBSP("Výmer", "J19DR", 30));
			}
			Assert.Equal("30.000|20.000|10.000|15.000|10.000|5.000", (string)Sql.Hodnota("select dan_byty||'|'||dan_stavby||'|'||dan_pozemky||'|'||byty||'|'||stavby||'|'||pozemky from predpisdodokladu where tmst='J19DR'"));
		}

		[Fact]
		public void J19_DogsAndVendingMachinesOfPayerForDecision()
		{
			string cRok = G_ROK;
			Sql.Prikaz("insert into sub_pes" + cRok + " (rodcis, porcis, znamka, datumod, datumdo, druh, drzanie_od, sadzba, predpis) values " +
				"(1913, 1, 'Z-1', '01.01." + cRok + "', '31.12." + cRok + "', 'pes', '01.05.2020', 10, 10), (1913, 2, 'Z-2', '01.01." + cRok + "', '31.12." + cRok + "', 'pes', '01.06.2021', 3.5, 3.5)");
			Sql.Prikaz("insert into sub_autpred" + cRok + " (rodcis, porcis, predpis, sadzba, ident_cislo, vyrob_cislo, adresa_prev, ulava) values (1913, 1, 150, 150, 'I-1', 'V-1', 'Hlavná 1', 12.5)");
			// Slot 2 receives the sum and slot 3 the CRLF-joined line numbers: for the dogs 10 +
			// 3.5 = 13.5 and "1\r\n2". Tags and holding dates go to slots 0 and 4 of
			// G_aPESRozhodnutie.
			__Usual[] aPes = { "sub_pes" + cRok, "rodcis=1913", 0, "", "", "" };
			Assert.True((bool)U.CalculateDogTax(aPes));
			Assert.Equal(13.5, (double)aPes[2]);
			Assert.Equal("1\r\n2", (string)aPes[3]);
			Assert.Equal("Z-1\r\nZ-2|01.05.2020\r\n01.06.2021", (string)G_aPESRozhodnutie[0] + "|" + (string)G_aPESRozhodnutie[4]);
			__Usual[] aAut = { "sub_autpred" + cRok, "rodcis=1913", 0, "", "", "" };
			Assert.True((bool)U.DatumAutomaty(aAut));
			Assert.Equal(150.0, (double)aAut[2]);
			// The relief 12.5 comes back right-aligned in a 12-character field: seven spaces, then
			// 12.50.
			Assert.Equal("I-1|V-1|Hlavná 1|       12.50", (string)G_aAutpredRozhodnutie[0] + "|" + (string)G_aAutpredRozhodnutie[3] + "|" + (string)G_aAutpredRozhodnutie[5] + "|" + (string)G_aAutpredRozhodnutie[4]);
		}
	}
}
