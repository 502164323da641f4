using VO;
using XSharp;

namespace Global
{
	/// <summary>The globals of the 005 fee windows (alcohol and tobacco, public space, property tax of flats).</summary>
	public static partial class Functions
	{
		/// <summary>The size of a fee window (F_OpenPoplatokOkno, the edit forms).</summary>
		public static Dimension G_POPL_SIZE = new Dimension(1000, 640);
		/// <summary>Amounts are shown in euro too, at the rate GEuroKurz.</summary>
		public static bool GEuro;
		public static __Float GEuroKurz = 30.126;
		/// <summary>The coefficient list of the current fee (NaplnKoef): kinds, base rate, parameters, the rate for residents.</summary>
		public static __Array G_A_POPIS = new __Array();
		public static __Array G_A_ZAKL = new __Array();
		public static __Array G_A_PARAM1 = new __Array();
		public static __Array G_A_PARAM2 = new __Array();
		public static __Array G_A_OBYV = new __Array();
		/// <summary>Streets come from the street register A_CISULIC.</summary>
		public static bool G_CISULIC;
		public static __Array A_CISULIC = new __Array();
		/// <summary>The cadastral areas: codes and names; [0] is the default.</summary>
		public static __Array G_CISNAZKU = new __Array(new __Usual[] { "" });
		public static __Array G_NAZKU = new __Array(new __Usual[] { "" });
		/// <summary>The help panel and the cadastral info window of the fee windows.</summary>
		public static object oInfoPanel;
		public static Window oBeldaRix;
	}
}
