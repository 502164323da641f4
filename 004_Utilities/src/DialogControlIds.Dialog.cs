/*
 * Declares integer control ids for several dialogs as compile-time constants in one part of the
 * partial DialogControlIds class. Each name carries its dialog prefix, and the numbers start again
 * near 100 for each dialog, so a value identifies a control only together with that prefix.
 * Because all parts share one class, a name declared here cannot be declared again in another
 * part.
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
		/// DIALOG_ ids cover 100 to 103, and DIALOG_DOK and DIALOG1_BTNOK both hold 103, so the
		/// prefix, not the number, tells them apart.
		/// </summary>
		internal const int DIALOG_DNAVRAT = 100;
		internal const int DIALOG_DOK = 103;
		internal const int DIALOG_DRODCIS = 102;
		internal const int DIALOG_FIXEDTEXT1 = 101;
		internal const int DIALOG1_BTNNAVRAT = 102;
		internal const int DIALOG1_BTNOK = 103;
		internal const int DIALOG1_FIXEDTEXT1 = 100;
		internal const int DIALOG1_THESINGLELINEEDIT1 = 101;
		internal const int DIALOG2_BTNNAVRAT = 102;
		internal const int DIALOG2_BTNOK = 103;
		internal const int DIALOG2_DIALOG2TXT1 = 104;
		internal const int DIALOG2_DIALOG2TXT2 = 105;
		internal const int DIALOG2_ZADAJ1 = 100;
		internal const int DIALOG2_ZADAJ2 = 101;
		internal const int DIALOG4_BTNNAVRAT = 104;
		internal const int DIALOG4_BTNOK = 105;
		internal const int DIALOG4_FIXEDTEXT1 = 106;
		internal const int DIALOG4_FIXEDTEXT2 = 107;
		internal const int DIALOG4_FIXEDTEXT3 = 108;
		internal const int DIALOG4_FIXEDTEXT4 = 109;
		internal const int DIALOG4_CHKIBAZOSTAVA = 114;
		/// <summary>
		/// DIALOG4 uses each value from 100 to 114 once, with the ZADAJ fields split into 100 to
		/// 103 and 110 to 113.
		/// </summary>
		internal const int DIALOG4_ZADAJ1 = 100;
		internal const int DIALOG4_ZADAJ2 = 101;
		internal const int DIALOG4_ZADAJ3 = 102;
		internal const int DIALOG4_ZADAJ4 = 103;
		internal const int DIALOG4_ZADAJ5 = 110;
		internal const int DIALOG4_ZADAJ6 = 111;
		internal const int DIALOG4_ZADAJ7 = 112;
		internal const int DIALOG4_ZADAJ8 = 113;
		/// <summary>
		/// DIALOGODDO likewise uses each value from 100 to 114 once.
		/// </summary>
		internal const int DIALOGODDO_AKTUALIZOVANY = 102;
		internal const int DIALOGODDO_BTNNAVRAT = 113;
		internal const int DIALOGODDO_BTNOK = 112;
		internal const int DIALOGODDO_DATUMDO = 110;
		internal const int DIALOGODDO_DATUMOD = 108;
		internal const int DIALOGODDO_GROUPBOX1 = 103;
		internal const int DIALOGODDO_IBADAN = 101;
		internal const int DIALOGODDO_SPL1 = 100;
		internal const int DIALOGODDO_SPL2 = 104;
		internal const int DIALOGODDO_SPL3 = 105;
		internal const int DIALOGODDO_SPL4 = 106;
		internal const int DIALOGODDO_STREDISKO = 114;
		internal const int DIALOGODDO_TXTDATUMDO = 111;
		internal const int DIALOGODDO_TXTDATUMOD = 109;
		internal const int DIALOGODDO_TXTSTREDISKO = 107;
	}
}
