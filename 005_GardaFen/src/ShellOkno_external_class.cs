/*
 * Loads two lookup lists into global arrays: the _popis field of each ciszml row goes into
 * G_ZMLUVY, and of each cispredmet row into G_CIS_ROZNE. Both arrays are first replaced with empty
 * ones, so a query that ShowSelError_xide rejects leaves its list empty rather than stale.
 */
using XSharp;
using VO;
using UTILDZN = Utilities;

public partial class ShellOkno_external_class : ShellOkno
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnG_Zmluvy(params __Usual[] x)
	{
		Global.Functions.G_ZMLUVY = new __Array(new __Usual[0]);
		Global.Functions.G_CIS_ROZNE = new __Array(new __Usual[0]);
		// The first G_INDKS element is appended to the table name, and the query runs on
		// oSpojenie1.
		SQLSelect oSql = new SQLSelect(new __Usual[] { "select * from ciszml" + Global.Functions.G_INDKS[0], new __Usual(Global.Functions.oSpojenie1) });
		oSql.Execute();
		if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSql)))
		{
			while (!(bool)oSql.EoF)
			{
				XSharp.RT.Functions.AAdd(Global.Functions.G_ZMLUVY, oSql.FIELDGET(ControlSymbols._popis));
				oSql.Skip();
			}
			oSql.Close();
		}
		oSql = new SQLSelect(new __Usual[] { "select * from cispredmet" + Global.Functions.G_INDKS[0], new __Usual(Global.Functions.oSpojenie1) });
		oSql.Execute();
		if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSql)))
		{
			while (!(bool)oSql.EoF)
			{
				XSharp.RT.Functions.AAdd(Global.Functions.G_CIS_ROZNE, oSql.FIELDGET(ControlSymbols._popis));
				oSql.Skip();
			}
			oSql.Close();
		}
		// The only result is in the two global arrays.
		return __Usual._NIL;
	}
}
