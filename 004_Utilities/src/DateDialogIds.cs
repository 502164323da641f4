/*
 * Holds the control ids of the DIALOGDATUM dialog, its BTNOK and MONTHCALENDAR1 controls, as named
 * integer constants.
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
	internal static class DateDialogIds
	{
		internal const int DIALOGDATUM_BTNOK = 101;
		internal const int DIALOGDATUM_MONTHCALENDAR1 = 100;
	}
}
