using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// A browse window over a select of one table (a fee table, a journal, the overall assessment),
/// owned by the shell; its caption starts with the "[name]" the browse commands test.
/// </summary>
public class PrehladOkno : DataWindow
{
	public PrehladOkno(__Usual oOwner, string cCaption, string cSql) : base(oOwner, "PrehladOkno", new SQLSelect(cSql, oSpojenie1))
	{
		Caption = cCaption;
		ViewAs(new __Symbol("BROWSEVIEW"));
		PostInit(oOwner);
	}

	/// <summary>The caption's "[name]" followed by the record, the count, the filter and the ordering.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		string cCaption = Caption;
		int nKoniec = cCaption.IndexOf(']');
		string cOut = nKoniec < 0 ? cCaption : cCaption.Substring(0, nKoniec + 1);
		cOut += "  Veta:" + Core.AllTrim(RT.Str(Server.RecNo, 6)) + "/" + Core.AllTrim(RT.Str(Server.RecCount, 6));
		if (UnicavoFilter.Length != 0)
		{
			cOut += " Filter:" + UnicavoFilter;
		}
		if (SQL_BYORDER.Length != 0)
		{
			cOut += " Index:" + SQL_BYORDER;
		}
		Caption = cOut;
		return __Usual._NIL;
	}

	/// <summary>The field that gets the focus is the one the browse commands work on in the form view.</summary>
	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		__Usual oEvent = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		base.EditFocusChange(oEvent);
		if ((bool)RT.IVarGet(oEvent, "GotFocus"))
		{
			pFokusMenoDBFPrem = (string)RT.IVarGet(oEvent, "Name");
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		Utilities.Functions.F_Návrat(x != null && x.Length > 0 ? x[0] : __Usual._NIL, this);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ReOpenDzNOkno(params __Usual[] x)
	{
		Utilities.Functions.SP4_ReOpenDzNOkno(__Usual._NIL, __Usual._NIL, this);
		return this;
	}
}
