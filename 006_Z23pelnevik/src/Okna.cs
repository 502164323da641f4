using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

/// <summary>What the 006 fee windows share.</summary>
internal static class Okno006
{
	/// <summary>
	/// PostInit of a fee window: without uExtra the browse with the update menu; with it, uExtra is
	/// the calling browse and the form is its edit form (caption cCaption) over its current record.
	/// Returns the calling browse (null for a browse).
	/// </summary>
	internal static DataWindow PostInit(DataWindow oOkno, __Usual[] x, string cCaption)
	{
		__Usual uExtra = x.Length >= 4 ? x[3] : __Usual._NIL;
		if (uExtra.IsNil)
		{
			oOkno.Menu = new Z_UPDATEMENU();
			return null;
		}
		oOkno.ViewAs(new __Symbol("FORMVIEW"));
		oOkno.Menu = new UHRMENU();
		oOkno.Caption = cCaption;
		NaplnOkno(oOkno, IVarGet(uExtra, "Server"));
		return __Usual.ToObject(uExtra) as DataWindow;
	}

	/// <summary>
	/// The values of the edit form's controls go to the fields of their names in the server's current
	/// record (dates and logicals as the table's dd.mm.yyyy and .T./.F. text), which is written; false
	/// (told and rolled back) when it can't be.
	/// </summary>
	internal static __Usual Uloz(Window oOkno, __Usual uServer)
	{
		DataServer oServer = (DataServer)__Usual.ToObject(uServer);
		for (int i = 1; i <= oServer.FCount; i++)
		{
			Control oControl = oOkno.GetControl(oServer.FieldName(i));
			if (oControl != null)
			{
				oServer.FIELDPUT(i, oControl.Value);
			}
		}
		if (!oServer.Commit())
		{
			Utilities.Functions.OZT("Chyba zápisu", oServer.ErrInfo.ErrorMessage);
			oServer.Rollback();
			Send(oShellOkno, "Rollback");
			return false;
		}
		return true;
	}

	/// <summary>OK of an edit form: its record goes to the table, the form closes and the browse shows its selection again on that record.</summary>
	internal static __Usual OK(DataWindow oOkno, DataWindow oBrowse)
	{
		__Usual nRecNo = oBrowse.Server.RecNo;
		if ((bool)Uloz(oOkno, oBrowse.Server))
		{
			oOkno.EndWindow();
			Utilities.Functions.SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oBrowse);
		}
		return __Usual._NIL;
	}

	/// <summary>Opustiť of an edit form: it closes without saving (after a change, when the user confirms it) and the browse shows its selection again.</summary>
	internal static __Usual Opustit(DataWindow oOkno, DataWindow oBrowse, bool lZmena)
	{
		if (lZmena && !(bool)Utilities.Functions.OznamOtazka("Varovanie", "Chceš skutočne návrat bez zápisu ?"))
		{
			return __Usual._NIL;
		}
		oOkno.EndWindow();
		Utilities.Functions.SP4_ReOpenPoplatokOkno(oBrowse.Server.RecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oBrowse);
		return __Usual._NIL;
	}

	/// <summary>
	/// Celkový prepočet of a browse: its edit form oOprava goes through the browse's selection,
	/// recalculates each record (PrepocetDane) and saves those whose fee changes; then the browse again.
	/// </summary>
	internal static __Usual CelkPrepocet(DataWindow oBrowse, DataWindow oOprava)
	{
		Okno005.CelkPrepocet(new __Usual[] { IVarGet(oBrowse.Server, "SQLString") }, oIndex => NaplnOkno(oOprava, oIndex), oOprava.GetControl("P_DAN"),
			() => Send(oOprava, "PrepocetDane"), oIndex => Uloz(oOprava, oIndex));
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oBrowse);
		return __Usual._NIL;
	}

	/// <summary>
	/// Each control named like a field of the server's current record gets its value; the table keeps
	/// dates as dd.mm.yyyy text and logicals as .T./.F., so date and check box controls get them converted.
	/// </summary>
	internal static __Usual NaplnOkno(Window oOkno, __Usual uServer)
	{
		DataServer oServer = __Usual.ToObject(uServer) as DataServer;
		for (int i = 1; oServer != null && i <= oServer.FCount; i++)
		{
			Control oControl = oOkno.GetControl(oServer.FieldName(i));
			if (oControl == null)
			{
				continue;
			}
			__Usual uHodnota = oServer.FIELDGET(i);
			if (oControl is CheckBox)
			{
				uHodnota = AllTrim(AsString(uHodnota)) == ".T.";
			}
			else if (oControl.Value.IsDate && uHodnota.IsString)
			{
				uHodnota = CToD(uHodnota);
			}
			oControl.Value = uHodnota;
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// HideShow: the period (od1, do1) is shown for the kinds of waste whose fee counts days
	/// (cDruhySDnami, the first letters of G_A_DRUH), the chairs (stolicky) for the others.
	/// </summary>
	internal static __Usual HideShow(Window oOkno, __Usual uTyp, string cDruhySDnami)
	{
		uint nPoz = AScan(G_A_POPIS, AllTrim(AsString(uTyp)));
		string cDruh = nPoz > 0 ? Left(AsString(G_A_DRUH[(int)nPoz - 1]), 1) : "";
		bool lDni = cDruh.Length > 0 && cDruhySDnami.Contains(cDruh);
		foreach (string cPole in new[] { "OD1", "DO1", "STOLICKY" })
		{
			Control oControl = oOkno.GetControl(cPole);
			if (oControl == null)
			{
				continue;
			}
			if (lDni == (cPole != "STOLICKY"))
			{
				oControl.Show();
			}
			else
			{
				oControl.Hide();
			}
		}
		return __Usual._NIL;
	}

	/// <summary>Makes the controls read-only (lZamkni) or editable.</summary>
	internal static void Zamkni(bool lZamkni, params Control[] aControls)
	{
		foreach (Control oControl in aControls)
		{
			oControl.ReadOnly = lZamkni;
		}
	}
}

/// <summary>The field names the code reads from its selects and the person list's columns.</summary>
internal static class PocetVietRecord
{
	internal static readonly __Symbol _pocetviet = new __Symbol("POCETVIET");
	internal static readonly __Symbol _maxchrobu = new __Symbol("MAXCHROBU");
	internal static readonly __Symbol _varsymdc = new __Symbol("VARSYMDC");
	internal static readonly __Symbol _iddc = new __Symbol("IDDC");
	internal static readonly __Symbol _datum = new __Symbol("DATUM");
	internal static readonly __Symbol _evcdc = new __Symbol("EVCDC");
	internal static readonly __Symbol _suma = new __Symbol("SUMA");
	internal static readonly __Symbol _icodc = new __Symbol("ICODC");
	internal static readonly __Symbol _menodc = new __Symbol("MENODC");
	internal static readonly __Symbol _popisdc = new __Symbol("POPISDC");
	internal static readonly __Symbol _idzoznam = new __Symbol("IDZOZNAM");
	internal static readonly __Symbol _priezv = new __Symbol("PRIEZV");
	internal static readonly __Symbol _meno = new __Symbol("MENO");
	internal static readonly __Symbol _datnar = new __Symbol("DATNAR");
	internal static readonly __Symbol _rc = new __Symbol("RC");
	internal static readonly __Symbol _ulica = new __Symbol("ULICA");
	internal static readonly __Symbol _poznamka = new __Symbol("POZNAMKA");
}

/// <summary>The public-space fee window (VER) as W_Verejne() opens it.</summary>
public class W_Verejne : W_Verej
{
	public W_Verejne(params __Usual[] x) : base(x)
	{
	}
}

/// <summary>The sewage window (STK) as WStocneWeldator() opens it.</summary>
public class W_StocneWeldator : W_Stocne
{
	public W_StocneWeldator(params __Usual[] x) : base(x)
	{
	}
}

/// <summary>The grave fee window (HRO): the browse of the graves, whose new record InsHrobZemne makes.</summary>
public class W_HrobyZemne : DataWindow
{
	public W_HrobyZemne(params __Usual[] x) : base(x)
	{
		Caption = "[Hroby]";
		PostInit(x);
	}

	public override __Usual PostInit(params __Usual[] x)
	{
		Okno006.PostInit(this, x, "[Hroby-oprava]");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>A new grave of the current payer, numbered after the highest rodcis1 of the selection, and the browse on it.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		__Usual nRodcis1 = Utilities.Functions.SelectValueNumeric(G_FORMAT[0], "max(rodcis1) as rodcis1", Send(Owner, "ZistiWhere", IVarGet(Server, "SQLString")));
		Send(oHodinyOkno, "Info", "Hroby", "Nová veta");
		Send(Owner, "ZistiIdentUdaje", Server.FIELDGET("ks"));
		string cTmst = Z23_pelnevik.Functions.InsHrobZemne(nRodcis1 + 1);
		if (cTmst.Length == 0)
		{
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		Send(Owner, "Commit");
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		Send(oHodinyOkno, "hide");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		return Utilities.Functions.F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
	}
}
