using System.Linq;
using VO;
using XSharp;
using Core = XSharp.Core.Functions;

/// <summary>What the browse's condition dialogs (IndexOkno, VyplnOkno, FilterOkno, HladajOkno) share.</summary>
internal static class Podmienka004
{
	/// <summary>The text of a control without the spaces around it; "" while it is untouched (NIL).</summary>
	internal static string Text(Control oControl)
	{
		return oControl.Value.IsNil ? "" : Core.AllTrim(XSharp.RT.Functions.AsString(oControl.Value));
	}

	/// <summary>The comparison operators (=, &lt;&gt;, &gt;, &gt;=, &lt;, &lt;= and aDalsie) in the combo box, "=" chosen.</summary>
	internal static void Operatory(ComboBox oOperator, params __Usual[] aDalsie)
	{
		__Usual[] aOperatory = { "=", "<>", ">", ">=", "<", "<=" };
		oOperator.FillUsing(new __Array(aOperatory.Concat(aDalsie).ToArray()));
		oOperator.Value = "=";
	}
}
