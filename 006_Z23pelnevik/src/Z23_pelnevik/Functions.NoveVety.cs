using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace Z23_pelnevik
{
	public static partial class Functions
	{
		/// <summary>The text with its first letter in upper case: "novák" gives "Novák".</summary>
		[ClipperCallingConvention(new string[] { "cText" })]
		public static __Usual PrveVelke(params __Usual[] x)
		{
			string cText = AsString(x.Length >= 1 ? x[0] : __Usual._NIL);
			return Upper(Left(cText, 1)) + SubStr(cText, 2);
		}

		/// <summary>A new waste record (Evvaren): the waste table has the same layout as Telvanex's.</summary>
		[ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsOdpadyEvvaren(params __Usual[] x)
		{
			return InsOdpadyTelvanex(x);
		}

		/// <summary>A new waste record (Weldator): the waste table has the same layout as Telvanex's.</summary>
		[ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsOdpadyWeldator(params __Usual[] x)
		{
			return InsOdpadyTelvanex(x);
		}

		/// <summary>
		/// A new sewage record of the current payer (G_RODCIS, G_PRIEZV, G_KSYMBOL, G_PRAV) in G_FORMAT[0],
		/// numbered maxrodcis1, with its journal entry: its timestamp, or "" when none was written.
		/// </summary>
		[ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsStocne(params __Usual[] x)
		{
			string cTmst = Utilities.Functions.ZistiTimeStamp();
			if (cTmst.Length == 0)
			{
				return "";
			}
			SQLSelect oSel = new SQLSelect("select * from " + G_FORMAT[0] + " where 1=0", oSpojenie1);
			bool lOk = oSel.Execute() && oSel.Append();
			if (lOk)
			{
				oSel.FIELDPUT("tmst", cTmst);
				oSel.FIELDPUT("rodcis", G_RODCIS);
				oSel.FIELDPUT("rodcis1", x.Length >= 1 && !x[0].IsNil ? x[0] : 0);
				oSel.FIELDPUT("priezvisko", AllTrim(G_PRIEZV));
				oSel.FIELDPUT("ks", G_KSYMBOL);
				oSel.FIELDPUT("prav", G_PRAV);
				oSel.FIELDPUT("a_rok", A_ROK);
				lOk = oSel.Update();
			}
			if (!lOk)
			{
				Utilities.Functions.OZT("Chyba zápisu do " + G_FORMAT[0], IVarGet(oSel.ErrInfo, "ErrorMessage"));
			}
			oSel.Close();
			if (lOk)
			{
				Send(oShellOkno, "P_Zurnal", cTmst, CCODE, G_RODCIS, "N", "M", G_FORMAT[0], 0);
			}
			return lOk ? cTmst : "";
		}
	}
}
