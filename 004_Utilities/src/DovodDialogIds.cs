/*
 * Groups the integer control ids of the DIALOGDOVOD and DIALOGPREPOCET dialogs in a static class
 * of constants.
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
	internal static class DovodDialogIds
	{
		/// <summary>
		/// DIALOGDOVOD uses each value from 100 to 106 once, and DIALOGPREPOCET reuses 100 to 105,
		/// so a value alone does not say which dialog it belongs to.
		/// </summary>
		internal const int DIALOGDOVOD_BTNNAVRAT = 105;
		internal const int DIALOGDOVOD_BTNOK = 101;
		internal const int DIALOGDOVOD_CMBDOKLAD = 102;
		internal const int DIALOGDOVOD_CMBDOVOD = 100;
		internal const int DIALOGDOVOD_FIXEDTEXT1 = 103;
		internal const int DIALOGDOVOD_FIXEDTEXT2 = 104;
		internal const int DIALOGDOVOD_KOEFICIENT = 106;
		internal const int DIALOGPREPOCET_BTNNAVRAT = 104;
		internal const int DIALOGPREPOCET_BTNOK = 103;
		internal const int DIALOGPREPOCET_GROUPBOX1 = 100;
		internal const int DIALOGPREPOCET_RADIOIBAROZNE = 101;
		internal const int DIALOGPREPOCET_RADIOVSETKY = 102;
		internal const int DIALOGPREPOCET_TXTPOPLATOK = 105;
	}
}
