/*
 * Adds the DLGUPDTYP ids, 100 to 102, and the single HODINYOKNO id to the partial DialogControlIds
 * class as integer constants.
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
		internal const int DLGUPDTYP_BTNNAVRAT = 102;
		internal const int DLGUPDTYP_BTNOK = 101;
		internal const int DLGUPDTYP_TYPOBJ = 100;
		internal const int HODINYOKNO_FIXEDICON1 = 100;
	}
}
