/*
 * Names the control ids of the DIALOGPREDMET dialog as integer constants in a static class.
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
	internal static class SubjectDialogIds
	{
		/// <summary>
		/// The 23 constants take every value from 100 to 122 once, so a new control would start at
		/// 123.
		/// </summary>
		internal const int DIALOGPREDMET_BTNHELP = 111;
		internal const int DIALOGPREDMET_BTNNAVRAT = 106;
		/// <summary>
		/// DIALOGPREDMET_BTNOK is 100 here but 101 in SubjectDsDialogIds, so the class qualifier
		/// decides which value is used.
		/// </summary>
		internal const int DIALOGPREDMET_BTNOK = 100;
		internal const int DIALOGPREDMET_CMBTYPZMLUVY = 103;
		internal const int DIALOGPREDMET_DATUMDO = 102;
		internal const int DIALOGPREDMET_DATUMOD = 101;
		internal const int DIALOGPREDMET_GROUPBOX1 = 110;
		internal const int DIALOGPREDMET_CHKBEZDATUMU = 109;
		/// <summary>
		/// The CHKBLOKUJ constants hold the block 114 to 120 without gaps, though they are listed
		/// by name rather than by value.
		/// </summary>
		internal const int DIALOGPREDMET_CHKBLOKUJDOVPREDPIS = 119;
		internal const int DIALOGPREDMET_CHKBLOKUJNEDOPL = 118;
		internal const int DIALOGPREDMET_CHKBLOKUJPOKUTU = 120;
		internal const int DIALOGPREDMET_CHKBLOKUJPREDPIS = 116;
		internal const int DIALOGPREDMET_CHKBLOKUJSPLATKY = 117;
		internal const int DIALOGPREDMET_CHKBLOKUJSU = 114;
		internal const int DIALOGPREDMET_CHKBLOKUJUROK = 115;
		internal const int DIALOGPREDMET_CHKEXCEL = 122;
		internal const int DIALOGPREDMET_CHKIBANENULOVE = 112;
		internal const int DIALOGPREDMET_CHKNOVAZOSTAVA = 108;
		internal const int DIALOGPREDMET_CHKSUMAR = 121;
		internal const int DIALOGPREDMET_CHKZOHLADNENIEDOKLADOV = 113;
		internal const int DIALOGPREDMET_TXTDO = 104;
		internal const int DIALOGPREDMET_TXTNAJOM = 107;
		internal const int DIALOGPREDMET_TXTOD = 105;
	}
}
