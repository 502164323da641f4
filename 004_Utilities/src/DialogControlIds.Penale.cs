/*
 * Adds the DIALOGPENALE control ids to the partial DialogControlIds class as integer constants,
 * with values between 100 and 120. Because these names share one class with the other parts, each
 * must be unique across all of them.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Vulcan.Windows.Forms;
using XSharp;
using XSharp.RT;
using static XSharp.UndocumentedFunctions;
using static XSharp.Winforms.UndocumentedFunctions;
namespace Utilities
{
	internal static partial class DialogControlIds
	{
		/// <summary>
		/// Constants are sorted by name, not by value, so the values have to be scanned to see
		/// which numbers are taken. For example, DIALOGPENALE_ROKSPL holds the lowest value, 100,
		/// yet it comes near the end.
		/// </summary>
		internal const int DIALOGPENALE_BTNNAVRAT = 114;
		internal const int DIALOGPENALE_BTNOK = 115;
		internal const int DIALOGPENALE_DATUM = 113;
		internal const int DIALOGPENALE_DATUM_OD = 101;
		internal const int DIALOGPENALE_FIXEDTEXT1 = 104;
		internal const int DIALOGPENALE_FIXEDTEXT2 = 109;
		internal const int DIALOGPENALE_GROUPBOX1 = 105;
		internal const int DIALOGPENALE_CHKD2 = 118;
		internal const int DIALOGPENALE_CHKD3 = 120;
		internal const int DIALOGPENALE_CHKD4 = 117;
		internal const int DIALOGPENALE_CHKDVOJ_SADZBA = 102;
		internal const int DIALOGPENALE_CHKIBATLACZOSTAVY = 110;
		internal const int DIALOGPENALE_CHKIBAZOSTAVA = 106;
		internal const int DIALOGPENALE_CHKO = 116;
		internal const int DIALOGPENALE_IBAUHRADENE = 103;
		internal const int DIALOGPENALE_POPISIBAUHRADENE = 107;
		internal const int DIALOGPENALE_POPISIBAZOSTAVA = 108;
		internal const int DIALOGPENALE_POZN = 105;
		internal const int DIALOGPENALE_ROKSPL = 100;
		internal const int DIALOGPENALE_THEFIXEDTEXT1 = 112;
		internal const int DIALOGPENALE_THEFIXEDTEXT2 = 111;
		internal const int DIALOGPENALE_THEFIXEDTEXT3 = 119;
	}
}
