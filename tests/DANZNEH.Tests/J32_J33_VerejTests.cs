/*
 * Opens the public-space fee windows from the shell's menu, types values into their form view and
 * checks the fee the window recalculates. It also checks what is written when the user leaves or
 * moves to the next record. The fee follows area × days × the rate from ciskoef for the record's
 * kind. An Obrovel case uses another coefficient for a long taking. A date typed into an empty end
 * date recalculates the fee, and an impossible date is refused.
 */
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J32, J33: the public-space fee windows from the shell's menu recalculate the fee after an edit and write it when the user returns or moves on.</summary>
	[Collection("Program")]
	public class J32_J33_VerejTests
	{
		/// <summary>The window's form after the user typed the area: the fee the recalculation gives.</summary>
		static double Poplatok(DataWindow oOkno, double nVymera)
		{
			// Typing goes through the form view's controls, so the window's own recalculation runs
			// before the fee is read back.
			oOkno.ViewAs(new __Symbol("FORMVIEW"));
			oOkno.GetControl("VYMERA").UserInput(nVymera);
			return (double)oOkno.GetControl("P_DAN").Value;
		}

		[Fact]
		public void J32_PublicSpaceFeeIsAreaTimesDaysTimesRate()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3201, 'Terasa', '.F.')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl) values ('VER', 'a J32 stavebné zariadenie', 'a', 0.5)");
			Sql.Prikaz("insert into verej (tmst, rodcis, rodcis1, druh, datumod, datumdo, vymera) values ('J32A', 3201, 1, 'a J32 stavebné zariadenie', '2026-01-01', '2026-01-31', 10)");
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("Verej006", 3201, "J32A");
				// 12 m² × 31 days (1–31 January) × 0.5 = 186.
				Assert.Equal(186.0, Poplatok(oOkno, 12));
				Assert.Equal(31, (int)oOkno.GetControl("DNI").Value);
				oOkno.DoMenuCommand("_Návrat");
				Assert.Equal("12.00|31|186.00", Sql.Hodnota("select vymera||'|'||dni||'|'||p_dan from verej where tmst='J32A'").ToString());

				// Obrovel: a kind-b space taken for 180 days or more has the long-term rate
				Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl, param1, param2, pobyv) values ('VER', 'b J32 kiosk', 'b', 0.5, 1, 2, 3)");
				// 1 January to 29 June 2026 counts 31+28+31+30+31+29 = 180 days, both ends
				// included.
				Sql.Prikaz("insert into verej (tmst, rodcis, rodcis1, druh, datumod, datumdo, vymera) values ('J32C', 3201, 2, 'b J32 kiosk', '2026-01-01', '2026-06-29', 10)");
				G_VERSION = "Obrovel";
				DataWindow oKiosk = J30_W_AlkoholTests.Otvor("Verej006", 3201, "J32C");
				// The figure matches 10 × 180 × 3, that is, the area times the days times the
				// pobyv value of this kind.
				Assert.Equal(5400.0, Poplatok(oKiosk, 10));
				Assert.Equal(180, (int)oKiosk.GetControl("DNI").Value);
				oKiosk.DoMenuCommand("_Návrat");
			}
		}

		[Fact]
		public void J32_DateTypedIntoAnEmptyDateRecalculatesAndAWrongDateIsRefused()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3202, 'Lešenie', '.F.')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl) values ('VER', 'a J32 lešenie', 'a', 0.5)");
			// The record has no end date yet.
			Sql.Prikaz("insert into verej (tmst, rodcis, rodcis1, druh, datumod, vymera) values ('J32B', 3202, 1, 'a J32 lešenie', '2026-01-01', 10)");
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("Verej006", 3202, "J32B");
				oOkno.ViewAs(new __Symbol("FORMVIEW"));
				// 1–10 January is 10 days, so the fee is 10 × 10 × 0.5 = 50.
				oOkno.GetControl("DATUMDO").UserInput("10.01.2026");
				Assert.Equal(50.0, (double)oOkno.GetControl("P_DAN").Value);
				// 31 February does not exist. The window reports it and keeps the previous end
				// date, as the next two checks show.
				oOkno.GetControl("DATUMDO").UserInput("31.02.2026");
				Assert.Equal("Nesprávny dátum: 31.02.2026", GuiSeam.Messages.Last());
				Assert.Equal("10.01.2026", XSharp.RT.Functions.DToC(oOkno.GetControl("DATUMDO").Value));
				oOkno.DoMenuCommand("_Návrat");
				// The end date is stored in ISO form, together with the 10 days and the fee of 50.
				Assert.Equal("2026-01-10|10|50.00", Sql.Hodnota("select datumdo||'|'||dni||'|'||p_dan from verej where tmst='J32B'").ToString());
			}
		}

		[Fact]
		public void J33_PublicSpaceFee2024PerDayForKindD3()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav) values (3301, 'Stánok', '.F.')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl) values ('VER', 'd3', 'd', 2)");
			// Two records of kind d with rate 2; the first spans the 31 days of January.
			Sql.Prikaz("insert into verejzb (tmst, rodcis, rodcis1, druh, datumod, datumdo, vymera) values ('J33A', 3301, 1, 'd3', '2026-01-01', '2026-01-31', 10), ('J33B', 3301, 2, 'd3', '2026-02-01', '2026-02-28', 1)");
			using (new Agenda006())
			{
				DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVerejZB", 3301, "J33A");
				Assert.IsType<W_VerejZB>(oOkno);
				// 62 = 31 days × 2, so the area of 12 does not enter this fee.
				Assert.Equal(62.0, Poplatok(oOkno, 12));
				// Moving to the next record writes the recalculated fee of the record left.
				oOkno.DoMenuCommand("Rôzne_Dopredu");
				Assert.Equal(62.0, (double)Sql.Hodnota("select p_dan from verejzb where tmst='J33A'"));
				oOkno.EndWindow();
			}
		}
	}
}
