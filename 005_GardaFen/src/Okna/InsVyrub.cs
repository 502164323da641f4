using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;

namespace GardaFen
{
	public static partial class Functions
	{
		/// <summary>
		/// A new property-tax (výrub) record of the current payer (G_RODCIS, G_PRIEZV, G_KSYMBOL,
		/// G_PRAV, G_ULICA) of the year A_ROK in G_DBBYT, numbered nRodcis1 and marked A_INS='_INS' until it is first
		/// saved: its tmst, or "" when it could not be written. The caller commits or rolls back.
		/// </summary>
		[ClipperCallingConvention(new string[] { "nRodcis1" })]
		public static __Usual InsVyrub(params __Usual[] x)
		{
			string cTmst = Utilities.Functions.ZistiTimeStamp();
			if (cTmst.Length == 0)
			{
				return "";
			}
			SQLSelect oSel = new SQLSelect("select * from " + G_DBBYT + " where 1=0", oSpojenie1);
			bool lOk = oSel.Execute() && oSel.Append();
			if (lOk)
			{
				oSel.FIELDPUT("tmst", cTmst);
				oSel.FIELDPUT("rodcis", G_RODCIS);
				oSel.FIELDPUT("rodcis1", x.Length >= 1 && !x[0].IsNil ? x[0] : 0);
				oSel.FIELDPUT("priezvisko", G_PRIEZV);
				oSel.FIELDPUT("ks", G_KSYMBOL);
				oSel.FIELDPUT("prav", G_PRAV);
				oSel.FIELDPUT("ulica", G_ULICA);
				oSel.FIELDPUT("a_rok", A_ROK);
				oSel.FIELDPUT("a_ins", "_INS");
				lOk = oSel.Update();
			}
			if (!lOk)
			{
				Utilities.Functions.OZT("Chyba zápisu do " + G_DBBYT, XSharp.RT.Functions.IVarGet(oSel.ErrInfo, "ErrorMessage"));
			}
			oSel.Close();
			return lOk ? cTmst : "";
		}
	}
}
