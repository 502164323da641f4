using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace Global
{
	public static partial class Functions
	{
		/// <summary>
		/// The fee window of a format and its new record. The format is the agenda's name (FORMATNAME;
		/// a year at its end does not count). (format, "init", select): a new window of the format over
		/// the select. (format, "insert"): a new record of the current payer; its tmst, "" when none
		/// was made (a format without new records makes none).
		/// </summary>
		[ClipperCallingConvention(new string[] { "pformat", "cAkcia", "oSelect" })]
		public static __Usual F2_CaseFormat(params __Usual[] x)
		{
			string cFormat = Upper(AllTrim(AsString(x.Length >= 1 ? x[0] : __Usual._NIL))).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
			__Usual oSelect = x.Length >= 3 ? x[2] : __Usual._NIL;
			if (__StringEquals(Lower(AsString(x.Length >= 2 ? x[1] : __Usual._NIL)), "insert"))
			{
				switch (cFormat)
				{
					case "BYT": return GardaFen.Functions.InsVyrub(0);
					case "ODPADY": return Z23_pelnevik.Functions.InsOdpadyTelvanex(0);
					case "HROBY": return Z23_pelnevik.Functions.InsHrobZemne(0);
					default: return "";
				}
			}
			switch (cFormat)
			{
				case "ALKOHOL": return new W_Alkohol(oShellOkno, __Usual._NIL, oSelect);
				case "VEREJ": return Z23_pelnevik.Functions.W_Verej();
				case "VEREJZB":
					Send(oShellOkno, "NaplnKoef", "VER", __Usual._NIL, true);
					return new W_VerejZB(oShellOkno, __Usual._NIL, oSelect);
				case "VEREJNE": return Z23_pelnevik.Functions.W_Verejne();
				case "BYT": return new VyrubOkno(oShellOkno, __Usual._NIL, oSelect);
				case "ODPADY": return Z23_pelnevik.Functions.WOdpadyTelvanex();
				case "HROBY": return Z23_pelnevik.Functions.WHrobyZemne();
				case "STOCNE": return Z23_pelnevik.Functions.WStocneWeldator();
				default: return __Usual._NIL;
			}
		}
	}
}
