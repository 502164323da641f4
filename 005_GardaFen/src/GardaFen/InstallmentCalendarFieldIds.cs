/*
 * Twenty-six integer id constants with no methods or state, using every value from 100 to 125
 * exactly once, with W_SPLATKOVYKALENDAR_POPIS at 100.
 */
using System.Windows.Forms;

namespace GardaFen
{
	/// <summary>
	/// W_SPLATKOVYKALENDAR
	/// </summary>
	internal static class InstallmentCalendarFieldIds
	{
	#region Constants

		internal const int W_SPLATKOVYKALENDAR_POPIS = 100;
		/// <summary>
		/// The twelve DATSPL ids follow DATSPLn = 101 + n, so DATSPL1 is 102 and DATSPL12 is 113.
		/// </summary>
		internal const int W_SPLATKOVYKALENDAR_DATSPL1 = 102;
		internal const int W_SPLATKOVYKALENDAR_DATSPL2 = 103;
		internal const int W_SPLATKOVYKALENDAR_DATSPL3 = 104;
		internal const int W_SPLATKOVYKALENDAR_DATSPL4 = 105;
		internal const int W_SPLATKOVYKALENDAR_DATSPL5 = 106;
		internal const int W_SPLATKOVYKALENDAR_DATSPL6 = 107;
		internal const int W_SPLATKOVYKALENDAR_DATSPL7 = 108;
		internal const int W_SPLATKOVYKALENDAR_DATSPL8 = 109;
		internal const int W_SPLATKOVYKALENDAR_DATSPL9 = 110;
		internal const int W_SPLATKOVYKALENDAR_DATSPL10 = 111;
		internal const int W_SPLATKOVYKALENDAR_DATSPL11 = 112;
		internal const int W_SPLATKOVYKALENDAR_DATSPL12 = 113;
		/// <summary>
		/// FIXEDTEXT2 to FIXEDTEXT13 follow FIXEDTEXTn = 112 + n, so FIXEDTEXT7 is 119 and
		/// FIXEDTEXT13 is 125.
		/// </summary>
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT2 = 114;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT3 = 115;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT4 = 116;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT5 = 117;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT6 = 118;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT7 = 119;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT8 = 120;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT9 = 121;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT10 = 122;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT11 = 123;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT12 = 124;
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT13 = 125;
		/// <summary>
		/// Declared last but valued 101, between POPIS and DATSPL1. It does not follow the 112 + n
		/// rule, which would give 113, the value of DATSPL12.
		/// </summary>
		internal const int W_SPLATKOVYKALENDAR_FIXEDTEXT1 = 101;
	#endregion
	}
}
