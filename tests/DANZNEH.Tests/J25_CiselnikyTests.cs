using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J25: the fee rates of the agenda's payment code, as its pick list.</summary>
	[Collection("Program")]
	public class J25_CiselnikyTests
	{
		[Fact]
		public void J25_FeeRatesOfPaymentCodeFillPickList()
		{
			Sql.Prikaz("insert into spravpop_cisel" + G_ROK + " (tmst, popis, ks, poplatok) values ('J25A', 'Rodinný dom', '05', 20), ('J25B', 'Byt', '05', 15.5), ('J25C', 'Pes', '31', 10)");
			Assert.Equal("Rodinný dom - 20.00\r\nByt - 15.50\r\n", (string)Program.Menu("SadzbyPoplatku"));
			Assert.Equal(2, (int)XSharp.RT.Functions.ALen(A_FillUsing));
		}
	}
}
