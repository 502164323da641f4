using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// The select of the fee window (F_OpenPoplatokOkno): the rows of G_FORMAT[0] of the year in the
		/// overall view, else of the payer G_RODCIS (and of the record prodcis1 when it is not 0), under
		/// the filter UnicavoFilter in the order SQL_BYORDER. The executed SQLSelect, NIL on error.
		/// </summary>
		[ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "prodcis1" })]
		public static __Usual OpenPOplatokOknoSelect(params __Usual[] x)
		{
			__Usual prodcis1 = x.Length >= 3 && !x[2].IsNil ? x[2] : 0;
			string cSql = "select * from " + G_FORMAT[0] + " where ";
			if (x.Length >= 1 && !x[0].IsNil && (bool)x[0])
			{
				cSql += G_RokPodmienka;
			}
			else
			{
				cSql += "rodcis=" + AllTrim(Str(G_RODCIS)) + (prodcis1 != 0 ? " and rodcis1=" + AllTrim(Str(prodcis1)) : "");
			}
			if (AllTrim(UnicavoFilter).Length != 0)
			{
				cSql += " and " + UnicavoFilter;
			}
			return SQLSel(cSql + " order by " + (AllTrim(SQL_BYORDER).Length != 0 ? SQL_BYORDER : "rodcis,rodcis1"));
		}
	}
}
