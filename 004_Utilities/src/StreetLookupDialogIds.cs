/*
 * Holds the control ids of the CISULICOKNO window and of the CISULICLIST set as integer constants.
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
	internal static class StreetLookupDialogIds
	{
		/// <summary>
		/// CISULICLIST uses each value from 100 to 105 once. These numbers overlap the CISULICOKNO
		/// ones, so the prefix decides which set a value belongs to.
		/// </summary>
		internal const int CISULICLIST_ID = 105;
		internal const int CISULICLIST_ID_ULICA = 104;
		internal const int CISULICLIST_ID_ZAZNAM = 103;
		internal const int CISULICLIST_POSTA = 102;
		internal const int CISULICLIST_PSC = 101;
		internal const int CISULICLIST_ULICA = 100;
		/// <summary>
		/// CISULICOKNO uses each value from 100 to 122 once. Its own CISULICLIST entry, 113, is
		/// separate from the CISULICLIST ids above.
		/// </summary>
		internal const int CISULICOKNO_BTNHLADAT = 101;
		internal const int CISULICOKNO_BTNHLADATDALEJ = 102;
		internal const int CISULICOKNO_BTNNAVRAT = 109;
		internal const int CISULICOKNO_BTNOK = 108;
		internal const int CISULICOKNO_BTNPRIDAT = 110;
		internal const int CISULICOKNO_BTNUPRAVIT = 111;
		internal const int CISULICOKNO_BTNVYMAZAT = 112;
		internal const int CISULICOKNO_BTNZOZNAM = 121;
		internal const int CISULICOKNO_CISULICLIST = 113;
		internal const int CISULICOKNO_FIXEDTEXT1 = 114;
		internal const int CISULICOKNO_FIXEDTEXT2 = 115;
		internal const int CISULICOKNO_FIXEDTEXT3 = 116;
		internal const int CISULICOKNO_FIXEDTEXT4 = 117;
		internal const int CISULICOKNO_GROUPBOX1 = 118;
		/// <summary>
		/// CISULICOKNO_ID holds 122, the highest value in the set, even though alphabetical order
		/// places it among the middle names.
		/// </summary>
		internal const int CISULICOKNO_ID = 122;
		internal const int CISULICOKNO_ID_ULICA = 119;
		internal const int CISULICOKNO_MESTO = 106;
		internal const int CISULICOKNO_ORIENT = 104;
		internal const int CISULICOKNO_POLEHLADAJ = 100;
		internal const int CISULICOKNO_POPIS = 107;
		internal const int CISULICOKNO_PSC = 105;
		internal const int CISULICOKNO_TXTID_ULICA = 120;
		internal const int CISULICOKNO_ULICA = 103;
	}
}
