/*
 * Checks the program's start and the 001 part's functions by driving them as a user would. Each
 * test seeds rows with Sql.Prikaz, calls a shell command through Program.Menu, and reads the
 * outcome from the return value, from the globals imported from Global.Functions, or with
 * Sql.Hodnota. Dialogs a command opens are answered by handlers queued in Program.Dialogy
 * beforehand, and some tests also preset Program.Odpoved. Tests that change settings or globals
 * put them back in finally, because every class of the Program collection shares one running
 * program and xUnit runs them one at a time.
 */
using System;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Jobs J1–J6: the start and the 001 part's functions, reached through the shell's menu.</summary>
	[Collection("Program")]
	public class J01_J06Tests
	{
		[Fact]
		public void J01_StartReadsIniConnectsAndOpensShellWithMenu()
		{
			// Nothing is started here: the values checked are the ones left by the program's start
			// before the tests ran, with the login user, the samo source, the current year in
			// G_ROK and oSpojenie1 still connected.
			Assert.NotNull(oShellOkno);
			Assert.Equal(Program.Uzivatel, SQL_KOD_LOGIN);
			Assert.Equal("samo", SQL_UCTZDROJ);
			Assert.Equal(XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()).ToString(), G_ROK);
			Assert.True(oSpojenie1.Connected);
		}

		[Fact]
		public void J01_YearOfAktualnyDatumNamesTheYearsConditionsAndTables()
		{
			try
			{
				// With AktualnyDatum in 2019, every year-dependent name follows it: both
				// conditions quote 2019, each table name ends in 2019, and G_ROK_PREDCH and
				// G_ROK_LAST both become 2018.
				Program.Nastavenia("AktualnyDatum=15.03.2019");
				Assert.Equal("2019|a_rok='2019'|a_rok='2019'|byt2019|stavby2019|pozemky2019|pes2019|autpred2019|autnevyh2019|uhrady2019|2018|2018",
					string.Join("|", G_ROK, G_RokPodmienka, G_RokPodmienkaNedopl, G_DBBYT, G_DBSTAVBY, G_DBPOZEMKY, G_DBPES, G_DBAUTPRED, G_DBAUTNEVYH, G_DBUHRADY, G_ROK_PREDCH, G_ROK_LAST));
			}
			finally
			{
				// Nastavenia without arguments is run even when an assert fails, and the check
				// after it shows that G_DBBYT names the current year again.
				Program.Nastavenia();
			}
			Assert.Equal("byt" + XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), G_DBBYT);
		}

		[Fact]
		public void J01_InLastYearTheRatesAndFlatsOpenOnLastYearsTables()
		{
			// The rate and the flat exist only in the tables suffixed with the previous year, so
			// finding them proves the windows open the tables of the set year rather than of
			// today.
			string cMinuly = (XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()) - 1).ToString();
			Sql.Prikaz("insert into spravpop_cisel" + cMinuly + " (tmst, popis, ks, poplatok) values ('J01M', 'Sadzba minulého roka', '05', 12)");
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (1051, 'Bytový')");
			Sql.Prikaz("insert into byt" + cMinuly + " (tmst, rodcis, priezvisko) values ('J01B', 1051, 'Bytový')");
			try
			{
				Program.Nastavenia("AktualnyDatum=15.03." + cMinuly);
				// One rate line is expected as description, " - ", the fee with two decimals (12
				// shown as 12.00) and a CRLF.
				Assert.Equal("Sadzba minulého roka - 12.00\r\n", (string)Program.Menu("SadzbyPoplatku"));
				// The fee window is opened inside an Agenda006 scope, which the using disposes
				// even if an assert fails.
				using (new Agenda006())
				{
					DataWindow oOkno = J30_W_AlkoholTests.Otvor("OknoVyrub", 1051, "J01B");
					Assert.Equal("Bytový", oOkno.Server.FIELDGET("priezvisko").ToString().Trim());
					oOkno.EndWindow();
				}
			}
			finally
			{
				Program.Nastavenia();
			}
		}

		[Fact]
		public void J01_SignInRefusesWrongPasswordUnknownAndArchivedUser()
		{
			// A wrong password and an unknown user are refused. The user whose a_user row has exe
			// 'X' is refused even with the right password. The real password is accepted even
			// typed in lower case.
			Assert.False((bool)Utilities.Functions.kontrola_zakodovaneho_hesla(Program.Uzivatel, "zle"));
			Assert.False((bool)Utilities.Functions.kontrola_zakodovaneho_hesla("NIKTO", ""));
			Sql.Prikaz("insert into samo.a_user (uzivatel, heslo, exe) values ('ARCHIV1', 'Heslo1', 'X')");
			Assert.False((bool)Utilities.Functions.kontrola_zakodovaneho_hesla("ARCHIV1", "Heslo1"));
			Assert.True((bool)Utilities.Functions.kontrola_zakodovaneho_hesla(Program.Uzivatel, Program.Heslo.ToLower()));
		}

		[Fact]
		public void J01_HashedSignInChecksPasswordRulesAndMd5()
		{
			Sql.Prikaz("update samo.paramsam set hodnota='ANO' where kod='HASH_LOGIN'");
			try
			{
				// With HASH_LOGIN set to ANO, the stored value is the first 30 characters of the
				// upper-case MD5 hex of the password, and the check then tells case apart:
				// 'Tajne77' passes and 'tajne77' fails.
				Sql.Prikaz("insert into samo.a_user (uzivatel, heslo) values ('HASH1', left(upper(md5('Tajne77')), 30))");
				Assert.True((bool)Utilities.Functions.kontrola_zakodovaneho_hesla("HASH1", "Tajne77"));
				Assert.False((bool)Utilities.Functions.kontrola_zakodovaneho_hesla("HASH1", "tajne77"));
				Assert.False((bool)Utilities.Functions.KOHES("Kratke", "bez oznamu"));
			}
			finally
			{
				// paramsam is shared with every later test, so the switch is turned off again
				// whatever the asserts did.
				Sql.Prikaz("update samo.paramsam set hodnota='NIE' where kod='HASH_LOGIN'");
			}
		}

		[Fact]
		public void J02_StreetOfFeeTableFollowsPayerRegister()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, ulica) values (201, 'Hlavná 1')");
			Sql.Prikaz("insert into odpady (rodcis, ulica) values (201, 'Stará 9')");
			Program.Odpoved = 6;
			// Payer 201 has a different street in odpady than in evidpopl; after the command
			// odpady carries the register's street.
			Assert.True((bool)Program.Menu("AktualizujUlicuZEvidpopl"));
			Assert.Equal("Hlavná 1", (string)Sql.Hodnota("select ulica from odpady where rodcis=201"));

			// over 20 mismatches a copy of odpady is kept first; a later run keeps that copy and still corrects
			Sql.Prikaz("insert into evidpopl (rodcis, ulica) select n, 'Nová ' || n from generate_series(202, 222) n");
			Sql.Prikaz("insert into odpady (rodcis, ulica) select n, 'Stará' from generate_series(202, 222) n");
			Assert.True((bool)Program.Menu("AktualizujUlicuZEvidpopl"));
			// The 21 streets (202 to 222) are reset so that the second run again meets over 20
			// mismatches while the copy from the first run already exists.
			Sql.Prikaz("update odpady set ulica='Stará' where rodcis between 202 and 222");
			Assert.True((bool)Program.Menu("AktualizujUlicuZEvidpopl"));
			Assert.Equal("0", Sql.Hodnota("select count(*) from odpady where rodcis between 202 and 222 and ulica='Stará'").ToString());
		}

		[Fact]
		public void J03_LeaseDataGoesToSubLease()
		{
			Sql.Prikaz("insert into najom (tmst, rodcis, pov_ucel, cisbyt, poschodie) values (301, 31, 'B', 7, '2')");
			Sql.Prikaz("insert into sub_najom (tmst) values (301)");
			Assert.True((bool)Program.Menu("BytNajomDoSubNajom"));
			// Row 301 of sub_najom is expected to take pov_ucel into druh, cisbyt into splatka and
			// poschodie into ulavaperc, together with rodcis of the najom row with the same tmst.
			Assert.Equal("B|7|2|31", Sql.Hodnota("select druh||'|'||splatka||'|'||ulavaperc||'|'||rodcis from sub_najom where tmst=301").ToString());
		}

		[Fact]
		public void J04_FlatDesignationGoesToPayerRegister()
		{
			Sql.Prikaz("insert into evidpopl (rodcis) values (401), (402), (403)");
			Sql.Prikaz("insert into najom (tmst, rodcis, pov_ucel, cisbyt, poschodie) values (401, 401, 'B', 7, '2'), (403, 403, 'C', 112, '1')");
			Sql.Prikaz("insert into eskratka (rodcis, ks) values (402, '05')");
			Assert.True((bool)Program.Menu("CisloBytuDoFaxp"));
			// fax joins pov_ucel, cisbyt and poschodie: 'B', 7, '2' gives 'B 72' and 'C', 112, '1'
			// gives 'C1121'. Payer 402 has no lease but has an eskratka row, and gets 'X'.
			Assert.Equal("B 72", (string)Sql.Hodnota("select fax from evidpopl where rodcis=401"));
			Assert.Equal("X", (string)Sql.Hodnota("select fax from evidpopl where rodcis=402"));
			Assert.Equal("C1121", (string)Sql.Hodnota("select fax from evidpopl where rodcis=403"));
		}

		[Fact]
		public void J05_BirthDateFromBirthNumber()
		{
			Program.Dialogy.Enqueue(oOkno =>
			{
				VstupOkno oDlg = (VstupOkno)oOkno;
				oDlg.oDCHodnota.Value = "755102/123";
				oDlg.OK();
			});
			// 755102 gives day 02, month 1 and year 1975: month digits 51 are read as a woman's
			// month plus 50, as in Slovak birth numbers.
			Assert.Equal("02.1.1975", (string)Program.Menu("DatumNarodenia"));
			// an edit left untouched is an empty birth number
			Program.Dialogy.Enqueue(oOkno => ((VstupOkno)oOkno).OK());
			Assert.Equal("", (string)Program.Menu("DatumNarodenia"));
			Assert.Equal("12.03.2005", (string)DANZNEH.Exe.Functions.DatumNarodeniazRC("050312/1234"));
			Assert.Equal("", (string)DANZNEH.Exe.Functions.DatumNarodeniazRC(""));
			// DoplnMedzery pads on the right with spaces, and DoplnNuly pads on the left with
			// zeros (42 to width 5 gives 00042). For a NIL value DoplnNuly gives only spaces of
			// the given width.
			Assert.Equal("ab   ", (string)DANZNEH.Exe.Functions.DoplnMedzery("ab", 5));
			Assert.Equal("00042", (string)DANZNEH.Exe.Functions.DoplnNuly(42, 5));
			Assert.Equal("   ", (string)DANZNEH.Exe.Functions.DoplnNuly(__Usual._NIL, 3));
		}

		[Fact]
		public void J06_ServerNameFollowsDsnOnDeveloperMachine()
		{
			// The source and both temp paths are saved so that finally can put them back, whatever
			// IbaPreThink changed.
			string cZdroj = SQL_ODBC_ZDROJ, cTxt = G_TEMP_TXT, cHrm = G_TEMP_HRM;
			try
			{
				G_THINK = true;
				SQL_ODBC_ZDROJ = "SqlDev2";
				Assert.Equal("server\\sqldev", (string)Program.Menu("IbaPreThink"));
				G_THINK = false;
				// GServerName is cleared first, so the assert shows that with G_THINK off the
				// command leaves it empty.
				GServerName = "";
				Program.Menu("IbaPreThink");
				Assert.Equal("", GServerName);
			}
			finally
			{
				SQL_ODBC_ZDROJ = cZdroj;
				G_TEMP_TXT = cTxt;
				G_TEMP_HRM = cHrm;
				G_THINK = false;
			}
		}
	}
}
