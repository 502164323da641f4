/*
 * Names the control ids of the DIALOGPREDMETDS dialog, plus two DIALOGPREDMET entries that hold
 * the same values as its BTNOK and CMBDOVOD.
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
	internal static class SubjectDsDialogIds
	{
		internal const int DIALOGPREDMET_BTNOK = 101;
		internal const int DIALOGPREDMET_CMBDOVOD = 100;
		/// <summary>
		/// DIALOGPREDMETDS uses each value from 100 to 105 once.
		/// </summary>
		internal const int DIALOGPREDMETDS_BTNNAVRAT = 102;
		internal const int DIALOGPREDMETDS_BTNOK = 101;
		internal const int DIALOGPREDMETDS_CMBDOVOD = 100;
		internal const int DIALOGPREDMETDS_SPIS = 103;
		internal const int DIALOGPREDMETDS_TXTPLAN = 105;
		internal const int DIALOGPREDMETDS_TXTSPIS = 104;
	}
}
