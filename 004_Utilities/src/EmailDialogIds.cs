/*
 * Names the control ids of the EMAILOKNO dialog as integer constants, using each value from 100 to
 * 109 once.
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
	internal static class EmailDialogIds
	{
		/// <summary>
		/// BTNSEND takes 107, and the FIXEDTEXT ids jump from 106 to 109 with 108 held by
		/// EMAILPRILOHY in between.
		/// </summary>
		internal const int EMAILOKNO_BTNSEND = 107;
		internal const int EMAILOKNO_EMAILFROM = 100;
		internal const int EMAILOKNO_EMAILPRILOHY = 108;
		internal const int EMAILOKNO_EMAILSUBJECT = 102;
		internal const int EMAILOKNO_EMAILTEXT = 103;
		internal const int EMAILOKNO_EMAILTO = 101;
		internal const int EMAILOKNO_FIXEDTEXT1 = 104;
		internal const int EMAILOKNO_FIXEDTEXT2 = 105;
		internal const int EMAILOKNO_FIXEDTEXT3 = 106;
		internal const int EMAILOKNO_FIXEDTEXT4 = 109;
	}
}
