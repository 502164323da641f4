using VO;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

/// <summary>What the 005 fee windows share.</summary>
internal static class Okno005
{
	/// <summary>
	/// StavRiadok(ppointer): the caption of the window (ppointer, else oOkno) becomes its "[...]" part
	/// and "Veta:n/m", with the filter and the index in force.
	/// </summary>
	internal static __Usual StavRiadok(Window oOkno, __Usual[] x)
	{
		object oCiel = x.Length >= 1 && !x[0].IsNil ? __Usual.ToObject(x[0]) : oOkno;
		string cCaption = IVarGet(oCiel, "Caption");
		int nZaciatok = cCaption.IndexOf('['), nKoniec = cCaption.IndexOf(']');
		if (nZaciatok < 0 || nKoniec < nZaciatok)
		{
			Send(oShellOkno, "WarningMessage", "StavRiadok", cCaption + "-caption nemá tvar [...]");
			return __Usual._NIL;
		}
		object oServer = __Usual.ToObject(IVarGet(oCiel, "Server"));
		string cOut = cCaption.Substring(nZaciatok, nKoniec - nZaciatok + 1) + "  Veta:" + AllTrim(Str(IVarGet(oServer, "RecNo"), 6)) + "/" + AllTrim(Str(IVarGet(oServer, "RecCount"), 6));
		if (Len(UnicavoFilter) != 0)
		{
			cOut += " Filter:" + UnicavoFilter;
		}
		if (Len(SQL_BYORDER) != 0)
		{
			cOut += " Index:" + SQL_BYORDER;
		}
		IVarPut(oCiel, "Caption", cOut);
		return __Usual._NIL;
	}

	/// <summary>The 1-based position of a fee kind in the coefficient list (G_A_POPIS, NaplnKoef); 0 when it is not there.</summary>
	internal static __Usual Poradie(__Usual cDruh)
	{
		return AScan(G_A_POPIS, AllTrim(AsString(cDruh)));
	}
}
