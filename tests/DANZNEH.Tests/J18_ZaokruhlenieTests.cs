/*
 * Checks the ZaokruhlenieSumy dialog: a comma-decimal amount is reported cut to cents, rounded up
 * to cents, rounded to whole euros and rounded to five cents.
 */
using Xunit;

namespace DANZNEH.Tests
{
	/// <summary>J18: an amount rounded in the ways the fees use.</summary>
	[Collection("Program")]
	public class J18_ZaokruhlenieTests
	{
		[Fact]
		public void J18_AmountIsRoundedDownUpMathematicallyAndToFiveCents()
		{
			string cText = (string)VsMenu.Spusti("ZaokruhlenieSumy", "12,318");
			Assert.Equal("EuroOdsekni: 12.31\r\nNahor na centy: 12.32\r\nMatematicky na eurá: 12\r\nNa 5 centov: 12.30", cText);
		}

		[Fact]
		public void J18_RoundingUpToCentsKeepsLeadingZeroCarriesAndLeavesWholeCents()
		{
			Assert.Contains("Nahor na centy: 12.06\r\n", (string)VsMenu.Spusti("ZaokruhlenieSumy", "12,051"));
			// Rounding 99,991 up carries into the next euro, giving 100.00.
			Assert.Contains("Nahor na centy: 100.00\r\n", (string)VsMenu.Spusti("ZaokruhlenieSumy", "99,991"));
			// An amount already in whole cents, 2,5, stays 2.50.
			Assert.Contains("Nahor na centy: 2.50\r\n", (string)VsMenu.Spusti("ZaokruhlenieSumy", "2,5"));
		}
	}
}
