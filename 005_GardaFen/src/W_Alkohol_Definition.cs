/*
 * Fills a record's edit form from a data server, checks its dates and saves it, or discards
 * changes, and then reopens the list window at the same record. PostInit must run first: in form
 * mode it stores uExtra in oAktBrowser, whose server NaplnAlkohol, OK and Opustiť all read.
 * NaplnAlkohol copies the fields into controls. OK validates, calls UpdAlkohol, closes and reopens
 * the list. Opustiť asks before rolling back unsaved edits.
 */
#pragma warning disable CS0162

#pragma warning disable CS1591

#pragma warning disable CS0618

#pragma warning disable CS0169

#pragma warning disable 219

using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static Utilities.Functions;

public partial class W_Alkohol : W_ZmluvyPrivedor
{
	/// <summary>
	/// These are the Windows message box codes: the dialog type is 4 + 32 = 36, meaning Yes/No
	/// buttons with a question icon, and 6 is the code returned when Yes is chosen.
	/// </summary>
	private const int ButtonYesNo = 4;
	private const int IconQuestion = 32;
	private const int ResultYes = 6;

	[ClipperCallingConvention(new string[] { "pserver" })]
	public virtual __Usual NaplnAlkohol(params __Usual[] x)
	{
		// The server is an optional first argument. When it is absent or nil, the server of
		// oAktBrowser is used.
		__Usual server = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		if (IsNil(server))
		{
			server = IVarGet(oAktBrowser, "server");
		}
		object data = __Usual.ToObject(server);
		oDCRODCIS.Value = IVarGet(data, "rodcis");
		oDCrodcis1.Value = IVarGet(data, "rodcis1");
		surnameEdit.Value = IVarGet(data, "priezvisko");
		countEdit.Value = IVarGet(data, "ks");
		// The checkbox is ticked only when the prav field inexactly equals ".T.".
		oDCPrav.Value = __Usual.__InexactEquals(IVarGet(data, "prav"), ".T.");
		oDCDATUMOD.Value = IVarGet(data, "datumod");
		dateToEdit.Value = IVarGet(data, "datumDO");
		nameLine1Edit.Value = AllTrim((string)IVarGet(data, "nazov1"));
		nameLine2Edit.Value = AllTrim((string)IVarGet(data, "nazov2"));
		oDCtyp_lok.Value = AllTrim((string)IVarGet(data, "typ_lok"));
		oDCulica.Value = AllTrim((string)IVarGet(data, "ULICA"));
		postalCodeEdit.Value = IVarGet(data, "psc");
		oDCcis_kon.Value = AllTrim((string)IVarGet(data, "cis_kon"));
		oDCsplatnost.Value = IVarGet(data, "splatnost");
		oDCdatuhrady.Value = IVarGet(data, "datuhrady");
		oDCregal.Value = AllTrim((string)IVarGet(data, "regal"));
		oDCTELEFON.Value = AllTrim((string)IVarGet(data, "telefon"));
		oDCPREDCENA.Value = IVarGet(data, "predcena");
		alcohol10Edit.Value = IVarGet(data, "alk_10");
		oDCtabak.Value = IVarGet(data, "tabak");
		tobacco10Edit.Value = IVarGet(data, "tabak_10");
		oDCulava_perc.Value = IVarGet(data, "ulava_perc");
		oDCulava.Value = IVarGet(data, "ulava");
		oDCzaloha.Value = IVarGet(data, "zaloha");
		taxEdit.Value = IVarGet(data, "p_dan");
		oDCspolu.Value = IVarGet(data, "spolu");
		noteEdit.Value = AllTrim((string)IVarGet(data, "POZN"));
		oDCpokuty.Value = IVarGet(data, "pokuty");
		paidTaxEdit.Value = IVarGet(data, "uhrp_dan");
		paidPenaltyEdit.Value = IVarGet(data, "uhrpok");
		increasedTaxEdit.Value = IVarGet(data, "zvysp_dan");
		increasedPenaltyEdit.Value = IVarGet(data, "zvyspok");
		// The euro fields are derived from the values loaded just above, so this block must stay
		// after them. Each value is multiplied by GEuroKurz and rounded by ZaokrDualSk.
		if (GEuro)
		{
			oDCeP_DAN.Value = ZaokrDualSk((__Float)taxEdit.Value * GEuroKurz);
			oDCeuhrp_dan.Value = ZaokrDualSk((__Float)paidTaxEdit.Value * GEuroKurz);
			oDCespolu.Value = ZaokrDualSk((__Float)oDCspolu.Value * GEuroKurz);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		// The record number is read before saving and closing, so the list can be reopened on this
		// record.
		__Usual nRecno = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO");
		Send(oHodinyOkno, "Info", "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name"));
		// An empty date passes. A filled date earlier than 01.01.1900 hides the info window, shows
		// a message and returns without saving, leaving the form open.
		if (__Usual.__InexactNotEquals(oDCDATUMOD.Value, CToD("")) && (__Date)oDCDATUMOD.Value < CToD("01.01.1900"))
		{
			Send(oHodinyOkno, "hide");
			OZT(DToC((__Date)oDCDATUMOD.Value), "Nesprávny dátum");
			return __Usual._NIL;
		}
		if (__Usual.__InexactNotEquals(dateToEdit.Value, CToD("")) && (__Date)dateToEdit.Value < CToD("01.01.1900"))
		{
			Send(oHodinyOkno, "hide");
			OZT(DToC((__Date)dateToEdit.Value), "Nesprávny dátum");
			return __Usual._NIL;
		}
		// BolaZmena is cleared after saving so that closing is not treated as abandoning edits.
		UpdAlkohol();
		Send(oHodinyOkno, "hide");
		BolaZmena = false;
		EndWindow();
		SP4_ReOpenPoplatokOkno(nRecno, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Opustiť(params __Usual[] x)
	{
		__Usual nRecno = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO");
		// With unsaved edits, Yes rolls back the owner and closes the form. Any other answer
		// returns and keeps the form open.
		if (BolaZmena)
		{
			TextBox text = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			text.Type = ButtonYesNo + IconQuestion;
			if (text.Show() == (__Usual)ResultYes)
			{
				Send(Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}
		EndWindow(true);
		SP4_ReOpenPoplatokOkno(nRecno, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// uExtra is the fourth argument. A nil value selects browse mode, and otherwise it is the
		// browser used for form editing.
		__Usual uExtra = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;
		// Without GEuro, the euro edit controls and their labels are hidden and their browser
		// columns are removed.
		if (!GEuro)
		{
			oDCeP_DAN.Hide();
			oDCtxtep_dan.Hide();
			oDCeuhrp_dan.Hide();
			oDCtxteuhrp_dan.Hide();
			oDCespolu.Hide();
			oDCtxtespolu.Hide();
			Send(Browser, "RemoveColumn", oDBeP_DAN);
			Send(Browser, "RemoveColumn", oDBeuhrp_dan);
			Send(Browser, "RemoveColumn", oDBespolu);
		}
		if (IsNil(uExtra))
		{
			Send(Browser, "SetStandardStyle", 0);
			this.Menu = new Z_UPDATEMENU();
		}
		else
		{
			this.Background = new Brush(new Color(190, 190, 190));
			oAktBrowser = uExtra;
			ViewAs(ControlSymbols._formview);
			this.Menu = new UHRMENU();
			this.Caption = "[Alkohol-oprava]";
			NaplnAlkohol();
		}
		return __Usual._NIL;
	}
}
