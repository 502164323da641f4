namespace Global
{
	/// <summary>The globals of the 005 shell extension: the overall contract report and the NextForm import.</summary>
	public static partial class Functions
	{
		/// <summary>The place of rent DialogPredmet hands back ("všetky" = all).</summary>
		public static string G_PRE_PRENOS1 = "";
		/// <summary>The print header of the overall report: the place or the period.</summary>
		public static string G_TLAC_RP2HLAV = "";
		/// <summary>The folder the NextForm batches are moved to once read.</summary>
		public static string GNextForm = "";
	}
}
