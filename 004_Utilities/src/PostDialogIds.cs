/*
 * Names the control ids of the DIALOGPOSTA dialog as integer constants in a static class.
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
	internal static class PostDialogIds
	{
		/// <summary>
		/// The 22 constants use every value from 100 to 121 exactly once, so 122 is the first
		/// number not yet taken.
		/// </summary>
		internal const int DIALOGPOSTA_BTNNAVRAT = 106;
		internal const int DIALOGPOSTA_BTNOK = 105;
		internal const int DIALOGPOSTA_DORUCOVATEL = 109;
		internal const int DIALOGPOSTA_DRUHMEDIA = 108;
		internal const int DIALOGPOSTA_FIXEDTEXT3 = 102;
		internal const int DIALOGPOSTA_FIXEDTEXT4 = 101;
		internal const int DIALOGPOSTA_FIXEDTEXT5 = 119;
		internal const int DIALOGPOSTA_POCET = 111;
		internal const int DIALOGPOSTA_POCETPOVS = 113;
		internal const int DIALOGPOSTA_POSTOVNE = 100;
		internal const int DIALOGPOSTA_REG_PLAN_ID = 116;
		internal const int DIALOGPOSTA_REG_ZNACKA = 115;
		internal const int DIALOGPOSTA_SPIS_CISPRISTUP = 103;
		internal const int DIALOGPOSTA_SPIS_PRISTUP = 120;
		/// <summary>
		/// A TXT constant usually holds the id one above the field with the same suffix, as POCET
		/// 111 and TXTPOCET 112 do, but REG_ZNACKA 115 pairs with TXTREG_ZNACKA 118.
		/// </summary>
		internal const int DIALOGPOSTA_TXTDORUCOVATEL = 110;
		internal const int DIALOGPOSTA_TXTPOCET = 112;
		internal const int DIALOGPOSTA_TXTPOCET1 = 114;
		internal const int DIALOGPOSTA_TXTREG_PLAN_ID = 117;
		internal const int DIALOGPOSTA_TXTREG_ZNACKA = 118;
		internal const int DIALOGPOSTA_TXTSPIS_CISPRISTUP = 104;
		internal const int DIALOGPOSTA_TXTSPIS_PRISTUP = 121;
		internal const int DIALOGPOSTA_TYPZASIELKY = 107;
	}
}
