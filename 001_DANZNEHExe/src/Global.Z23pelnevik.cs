using XSharp;

namespace Global
{
	/// <summary>The globals of the 006 fee windows (waste, graves, sewage).</summary>
	public static partial class Functions
	{
		/// <summary>The kind of each row of the coefficient list (NaplnKoef); its first letter picks the formula.</summary>
		public static __Array G_A_DRUH = new __Array();
		/// <summary>The fee windows may recalculate (their item "prepočet").</summary>
		public static bool PAR_CPREPOCET = true;
	}
}
