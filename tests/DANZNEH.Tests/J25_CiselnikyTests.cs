/*
 * Seeds spravpop_cisel of year G_ROK and checks the fee-rate pick lists built from it, first for
 * the agenda's payment code and then for a public-space description. It also looks up a service
 * description via cispristup and popissluzieb.
 */
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J25: the fee rates of the agenda's payment code, as its pick list; the rates of a description; the description of a service.</summary>
	[Collection("Program")]
	public class J25_CiselnikyTests
	{
		[Fact]
		public void J25_FeeRatesOfPaymentCodeFillPickList()
		{
			Sql.Prikaz("insert into spravpop_cisel" + G_ROK + " (tmst, popis, ks, poplatok) values ('J25A', 'Rodinný dom', '05', 20), ('J25B', 'Byt', '05', 15.5), ('J25C', 'Pes', '31', 10)");
			// Only the two code-05 rows are listed, each formatted as description, dash and the
			// rate to two decimals. The code-31 dog row is left out.
			Assert.Equal("Rodinný dom - 20.00\r\nByt - 15.50\r\n", (string)Program.Menu("SadzbyPoplatku"));
			Assert.Equal(2, (int)XSharp.RT.Functions.ALen(A_FillUsing));
			// the list asked for gets the split listing of its version
			Sql.Prikaz("insert into spravpop_cisel" + G_ROK + " (tmst, popis, popis1, ks, poplatok) values ('J25H', '§7 Reklama', '', '35', 5), ('J25I', 'Stánok', '', '35', 3)");
			using (new Agenda006())
			{
				G_VERSION = "ElmeTia";
				// Under the ElmeTia version, list 1 for code 35 fills A_FillUsing1, A_FillUsing
				// and G_PLIMIT with one entry per code-35 row, two each.
				Utilities.Functions.NaplnFillUsing(1, "35");
			}
			Assert.Equal("2|2|2", XSharp.RT.Functions.ALen(A_FillUsing1) + "|" + XSharp.RT.Functions.ALen(A_FillUsing) + "|" + XSharp.RT.Functions.ALen(G_PLIMIT));
		}

		[Fact]
		public void J25_FeesOfRateOfPublicSpaceDescription()
		{
			Sql.Prikaz("insert into spravpop_cisel" + G_ROK + " (tmst, popis, ks, poplatok) values ('J25D', 'Trhové miesto', 'VE1_2', 7.5), ('J25E', 'Stánok', '34', 7.5), ('J25F', 'Kiosk', '34', 7.5), ('J25G', 'Terasa', '34', 2)");
			__Usual[] aArg = { 0, "34", "Trhové miesto" };
			// aArg[0] receives 7.5, the rate of the description "Trhové miesto". The list then
			// holds two entries, the count of code-34 rows at that same rate, Stánok and Kiosk.
			Utilities.Functions.NaplnFillUsing_A(aArg);
			Assert.Equal(7.5, (double)aArg[0]);
			Assert.Equal(2, (int)XSharp.RT.Functions.ALen(A_FillUsing));
		}

		[Fact]
		public void J25_ServiceOfPaymentCodeIsDescribed()
		{
			Sql.Prikaz("insert into cispristup (a_rok, ksymbol, typ_ws) values ('" + G_ROK + "', '25', '25')");
			Sql.Prikaz("insert into popissluzieb (typ, popis) values ('25', 'Ohlásenie k poplatku J25')");
			// The cispristup row links payment code 25 to service type 25, whose popissluzieb text
			// is expected back.
			using (new Agenda006())
			{
				G_OPBK = "http://localhost";
				Assert.Equal("Ohlásenie k poplatku J25", (string)Utilities.Functions.PopisSluzby(__Usual._NIL, "25"));
			}
		}
	}
}
