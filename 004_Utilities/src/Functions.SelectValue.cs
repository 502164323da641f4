/*
 * Builds a SELECT from a table, a column expression and an optional condition, runs it on the
 * shared connection Global.Functions.oSpojenie1, and returns that column from the current row of
 * the result. The numeric variant returns 0 and the string variant returns an empty string in
 * three cases: ShowSelError_xide returns false, the result is at end, or an aliased field is NIL.
 * When the column expression has an alias, the text after it becomes the field name for FIELDGET.
 * SetTrigger only reads its argument.
 */
using System.Linq;
using VO;
using XSharp;

namespace Utilities
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pTabulka", "pValue", "pPodmienka" })]
		public static __Usual SelectValueNumeric(params __Usual[] x)
		{
			// Missing arguments become NIL, so callers may pass fewer than three values.
			__Usual pTabulka = ((x?.Length ?? 0) < 1) ? __Usual._NIL : x[0]; ;
			__Usual pValue = ((x?.Length ?? 0) < 2) ? __Usual._NIL : x[1];
			__Usual pPodmienka = ((x?.Length ?? 0) < 3) ? __Usual._NIL : x[2];
			SQLSelect oSqlSelect;
			string DbAlias = "";
			string zval2 = "";
			// Only a NIL condition leaves out the where clause; an empty string still appends "
			// where ".
			if (pPodmienka == __Usual._NIL)
			{
				DbAlias = "select " + pValue + " from " + pTabulka;
			}
			else
			{
				DbAlias = "select " + pValue + " from " + pTabulka + " where " + pPodmienka;
			}
			oSqlSelect = new SQLSelect(DbAlias, Global.Functions.oSpojenie1);
			oSqlSelect.Execute();

			if (!ShowSelError_xide((__Usual)false, (__Usual)false, oSqlSelect))
			{
				OZT("Chyba SelectValueNumeric", "select " + pValue + " from " + pTabulka + " where " + pPodmienka);
				return 0;
			}

			// An empty result yields 0 rather than NIL, and the select is closed first.
			if (oSqlSelect.EoF)
			{
				oSqlSelect.Close();
				return 0;
			}

			// At is 1-based and made case-insensitive by Lower; for "sum(x) as total" it returns
			// 7, so SubStr from 11 yields "total".
			if (XSharp.Core.Functions.At(" as ", XSharp.Core.Functions.Lower(pValue)) != 0)
			{
				zval2 = XSharp.RT.Functions.SubStr(pValue, (__Usual)(XSharp.Core.Functions.At(" as ", XSharp.Core.Functions.Lower(pValue)) + 4));
				if (oSqlSelect.FIELDGET(zval2) == __Usual._NIL)
				{
					oSqlSelect.Close();
					return 0;
				}
				var zValue = oSqlSelect.FIELDGET(zval2);
				oSqlSelect.Close();
				return zValue;
			}
			else
			{
				// Without an alias, the whole expression is used as the field name.
				var zValue = oSqlSelect.FIELDGET(pValue);
				oSqlSelect.Close();
				return zValue;
			}
		}
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pTabulka", "pValue", "pPodmienka", "pOrder" })]
		public static __Usual SelectValueString(params __Usual[] x)
		{
			__Usual pTabulka = ((x?.Length ?? 0) < 1) ? __Usual._NIL : x[0]; ;
			__Usual pValue = ((x?.Length ?? 0) < 2) ? __Usual._NIL : x[1];
			__Usual pPodmienka = ((x?.Length ?? 0) < 3) ? __Usual._NIL : x[2];
			__Usual pOrder = ((x?.Length ?? 0) < 4) ? __Usual._NIL : x[3];
			SQLSelect oSqlSelect;
			string DbAlias = "";
			string zval2 = "";
			string zValue = "";
			// Empty drops the where clause for an empty string as well as NIL, unlike
			// SelectValueNumeric.
			if (XSharp.RT.Functions.Empty(pPodmienka))
			{
				DbAlias = "select " + pValue + " from " + pTabulka;
			}
			else
			{
				DbAlias = "select " + pValue + " from " + pTabulka + " where " + pPodmienka;
			}
			// The order by clause is appended only when pOrder is passed.
			if (pOrder != __Usual._NIL)
			{
				DbAlias = DbAlias + " order by " + pOrder;
			}

			oSqlSelect = new SQLSelect(DbAlias, Global.Functions.oSpojenie1);
			oSqlSelect.Execute();

			// On failure this variant returns an empty string without logging.
			if (!ShowSelError_xide((__Usual)false, (__Usual)false, oSqlSelect))
			{
				return "";
			}

			if (oSqlSelect.EoF)
			{
				oSqlSelect.Close();
				return "";
			}

			// Matches "as " with no leading space; for "name as n" At gives 6, so SubStr from 9
			// yields "n".
			if (XSharp.Core.Functions.At("as ", XSharp.Core.Functions.Lower(pValue)) != 0)
			{
				zval2 = XSharp.RT.Functions.SubStr(pValue, (__Usual)(XSharp.Core.Functions.At("as ", XSharp.Core.Functions.Lower(pValue)) + 3));
				if (oSqlSelect.FIELDGET(zval2) == __Usual._NIL)
				{
					oSqlSelect.Close();
					return "";
				}
				zValue = oSqlSelect.FIELDGET(zval2);
				oSqlSelect.Close();
				return zValue;
			}
			else
			{
				zValue = oSqlSelect.FIELDGET(pValue);
				oSqlSelect.Close();
				return zValue;
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pTrigger" })]
		public static void SetTrigger(params __Usual[] x)
		{
			__Usual pTrigger = ((x?.Length ?? 0) < 1) ? __Usual._NIL : x[0];
		}

	}
}
