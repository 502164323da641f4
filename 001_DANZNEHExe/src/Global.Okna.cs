using VO;
using XSharp;

namespace Global
{
	/// <summary>The windows the code reaches through globals, and the values the 004 dialogs hand back.</summary>
	public static partial class Functions
	{
		// windows
		public static EvidOkno oEvidOkno;
		public static EvidOkno oEvidOknoBr;
		public static PrehladOkno oVymerOkno;
		public static HodinyOkno oHodinyOkno;
		public static InfOznam oInfoOkno;
		public static Window oInfoKataster;
		public static DataWindow oAktualneOkno;

		// what the dialogs hand back
		public static __Date G_DATUMOD = __Date.NullDate();
		public static __Date G_DATUMDO = __Date.NullDate();
		public static int G_SPIS_CISPRISTUP;
		public static int G_SPIS_PRISTUP;
		public static __Array G_ZMLUVY = new __Array();
	}
}
