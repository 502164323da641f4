using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J19: the records a payer has in the fee, tax and payment tables.</summary>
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
			Sql.Prikaz("insert into uhrady (tmst, rodcis, suma) values ('J19D', 1901, 20)");
			string cText = (string)VsMenu.Spusti("ZaznamyPoplatnika", "1901");
			Assert.Equal("  2 Poplatok za odpad\r\n-----------------------\r\n  1 doklady\r\n  1 uhrady\r\n", cText);
			Assert.Equal(1901, G_RODCIS);
		}
	}
}
