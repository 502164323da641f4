/*
 * Checks that PoplatnikDoAdresara copies payer 1701 into samo.adresar under 1741, the id after the
 * existing 1740. The postcode is stored as '811 01' and the payer key goes into vs.
 */
using Xunit;
using XSharp;

namespace DANZNEH.Tests
{
	/// <summary>J17: a payer written to the accounting address book, once.</summary>
	[Collection("Program")]
	public class J17_AdresarTests
	{
		[Fact]
		public void J17_PayerGoesToAddressBookOnce()
		{
			Sql.Prikaz("insert into samo.adresar (id_adr, nazfir1) values (1740, 'Prvá adresa')");
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, ulica, psc, mesto, rc) values (1701, 'Horváth', 'Hlavná 12', '81101', 'Nitra', '7001011234')");
			Assert.Equal("1741", (string)VsMenu.Spusti("PoplatnikDoAdresara", "1701"));
			Assert.Equal("Horváth", (string)Sql.Hodnota("select nazfir1 from samo.adresar where id_adr=1741"));
			Assert.Equal("811 01", (string)Sql.Hodnota("select psc from samo.adresar where id_adr=1741"));
			Assert.Equal(1701, (int)Sql.Hodnota("select vs from samo.adresar where id_adr=1741"));
			// A second run answers the same id 1741 instead of adding another address.
			Assert.Equal("1741", (string)VsMenu.Spusti("PoplatnikDoAdresara", "1701"));
		}
	}
}
