/*
 * Adds the ids of the DIALOGSUMA and DLGUHRADY dialogs to the partial DialogControlIds class.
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
		/// DIALOGSUMA uses 100 to 105 and DLGUHRADY uses 100 to 104, so the same numbers recur
		/// under the two prefixes.
		/// </summary>
		internal const int DIALOGSUMA_BTNNAVRAT = 102;
		internal const int DIALOGSUMA_BTNOK = 101;
		internal const int DIALOGSUMA_MESIAC = 103;
		internal const int DIALOGSUMA_SUMA = 100;
		internal const int DIALOGSUMA_TXTZADAJMESIAC = 104;
		internal const int DIALOGSUMA_TXTZADAJMESIAC1 = 105;
		internal const int DLGUHRADY_BTNNAVRAT = 102;
		internal const int DLGUHRADY_FIXEDTEXT1 = 103;
		internal const int DLGUHRADY_FIXEDTEXT2 = 104;
		internal const int DLGUHRADY_NESPAUHRVIEW = 101;
		internal const int DLGUHRADY_SPAUHRVIEW = 100;
	}
}
