using System;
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

	/// <summary>
	/// CelkPrepocet(cSql, lVsetky) of a fee window: goes through the selection cSql, fills the window
	/// from each record (fNapln), recalculates it (fPrepocet) and saves through fUloz the records whose
	/// value in oHodnota changes; with lVsetky every record. Tells how many it saved.
	/// </summary>
	internal static __Usual CelkPrepocet(__Usual[] x, Action<SQLSelect> fNapln, Control oHodnota, Action fPrepocet, Func<SQLSelect, __Usual> fUloz)
	{
		bool lVsetky = x.Length >= 2 && !x[1].IsNil && (bool)x[1];
		SQLSelect oIndex = new SQLSelect(x.Length >= 1 ? x[0] : __Usual._NIL, oSpojenie1);
		oIndex.Execute();
		if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oIndex))
		{
			return __Usual._NIL;
		}
		int nZmenene = 0;
		while (!oIndex.EoF)
		{
			fNapln(oIndex);
			string cHodnota = Str(oHodnota.Value, 16, 2);
			fPrepocet();
			if ((lVsetky || cHodnota != Str(oHodnota.Value, 16, 2)) && (bool)fUloz(oIndex))
			{
				nZmenene++;
			}
			oIndex.Skip();
		}
		oIndex.Close();
		Utilities.Functions.OZT("Celkový prepočet", "Uložené záznamy: " + nZmenene.ToString());
		return nZmenene;
	}
}
