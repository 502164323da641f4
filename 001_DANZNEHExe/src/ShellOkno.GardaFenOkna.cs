using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The shell's items for the 005 fee windows (alcohol and tobacco, public space, property tax of
/// flats, the Telverel options) and the shell methods these windows send their owner.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenu005Okna(Menu oMenu)
	{
		oMenu.AddPopup("Poplatky");
		oMenu.AddItem("Alkohol a tabak", "OknoAlkohol");
		oMenu.AddItem("Verejné priestranstvo 2024", "OknoVerejZB");
		oMenu.AddItem("Daň z bytov (výrub)", "OknoVyrub");
		oMenu.AddItem("Telverel", "OknoTelverel");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OknoAlkohol(params __Usual[] x)
	{
		return OtvorAgendu("alkohol", "ALKOHOL");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OknoVerejZB(params __Usual[] x)
	{
		return OtvorAgendu("verejzb", "VEREJZB");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OknoVyrub(params __Usual[] x)
	{
		return OtvorAgendu(G_DBBYT, "BYT");
	}

	/// <summary>
	/// The fee window of an agenda (its table and format) for the register's payer, or for all of
	/// them (CheckBox2); it is the window the shell's browse commands work on.
	/// </summary>
	__Usual OtvorAgendu(string cTabulka, string cFormat)
	{
		Agenda006(cTabulka, cFormat);
		__Usual oOkno = Z23_pelnevik.Functions.F_OpenPoplatokOkno();
		if (__Usual.ToObject(oOkno) is DataWindow oPoplatok)
		{
			oAktualneOkno = oPoplatok;
		}
		return oOkno;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OknoTelverel(params __Usual[] x)
	{
		DialogTelverel oDlg = new DialogTelverel(this);
		oDlg.Show();
		return oDlg;
	}

	/// <summary>
	/// Opens a helper window (payments, instalments, ... as JePomocna names its table) again on the
	/// rows of payer nRodcis, under the filter UnicavoFilter, in the order SQL_BYORDER.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oOkno", "nRodcis" })]
	public virtual __Usual ReopenOkno(params __Usual[] x)
	{
		__Usual oOkno = x.Length >= 1 ? x[0] : __Usual._NIL;
		string cSql = "select * from " + JePomocna(RT.IVarGet(oOkno, "Caption")) + " where rodcis=" + Core.AllTrim(RT.Str(x.Length >= 2 ? x[1] : __Usual._NIL));
		if (Core.AllTrim(UnicavoFilter).Length != 0)
		{
			cSql += " and " + UnicavoFilter;
		}
		cSql += " order by " + (Core.AllTrim(SQL_BYORDER).Length != 0 ? SQL_BYORDER : "tmst");
		SQLSelect oSel = new SQLSelect(cSql, oSpojenie1);
		oSel.Execute();
		if (!(bool)ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		RT.Send(oOkno, "Use", oSel);
		RT.Send(oOkno, "StavRiadok");
		return true;
	}

	/// <summary>The identification of the current payer G_RODCIS for a new record of fee code cKs: G_PRIEZV, G_PRAV, G_ULICA, G_KSYMBOL.</summary>
	[ClipperCallingConvention(new string[] { "cKs" })]
	public virtual __Usual ZistiIdentUdaje(params __Usual[] x)
	{
		SQLSelect oSel = new SQLSelect("select priezvisko, prav, ulica from evidpopl where rodcis=?", oSpojenie1);
		oSel.Execute(G_RODCIS);
		if (!(bool)ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		G_PRIEZV = Core.AllTrim(RT.AsString(oSel.FIELDGET("priezvisko")));
		G_PRAV = Core.AllTrim(RT.AsString(oSel.FIELDGET("prav")));
		G_ULICA = Core.AllTrim(RT.AsString(oSel.FIELDGET("ulica")));
		G_KSYMBOL = RT.AsString(x.Length >= 1 ? x[0] : __Usual._NIL);
		oSel.Close();
		return true;
	}
}
