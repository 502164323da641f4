/*
 * Menu handlers on this window open a new W_Alkohol window, a DlgUhrady dialog or inherited
 * routines, passing themselves as the window's last argument. UpdAlkohol reads the form's edit
 * controls and concatenates one SQL UPDATE keyed by the record's tmst. It checks the unquoted
 * numeric fields and runs the statement through Owner's StmtExec. When the tax value changed it
 * also writes a journal entry, then it commits, or rolls back on any failure. SqlText and
 * IsSqlNumber are its quoting and number-check helpers.
 */
using System.Globalization;
using VO;
using XSharp;
using UTILDZN = Utilities;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

#pragma warning disable 1591

public partial class W_Alkohol : W_ZmluvyPrivedor
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		// BOF and EOF both being true means the server has no rows, so only a notice is shown and
		// no window opens.
		if ((bool)IVarGet(__Usual.ToObject(Server), "BOF") && (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
		{
			UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		// Size and Origin are set before EnableAlkohol and show, so the new window appears already
		// sized and placed at (1,1).
		object browser = new W_Alkohol(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		IVarPut(browser, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
		IVarPut(browser, "Origin", new __Usual(new Point(1, 1)));
		Send(new __Usual(browser), "EnableAlkohol");
		Send(new __Usual(browser), "show");
		Send(new __Usual(browser), "StavRiadok", new __Usual(this));
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual UpdAlkohol(params __Usual[] x)
	{
		// update ALKOHOL
		__Usual ppointer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		string cSQL;
		bool plogicka;

		cSQL = "";
		if (ppointer.IsNil)
		{
			// With no argument, the record comes from the server of oAktBrowser.
			ppointer = IVarGet(oAktBrowser, "server");
		}
		// This is computed before the statement runs, comparing the record's stored p_dan with the
		// edit's value; it later decides whether a journal entry is written.
		bool p_dan = IVarGet(__Usual.ToObject(ppointer), "p_dan") != taxEdit.Value;
		cSQL = "update " + (string)Global.Functions.G_FORMAT[0];
		// rodcis, rodcis1, psc and ulava_perc go in unquoted. They are checked with IsSqlNumber
		// only after the whole string is built.
		cSQL += " set rodcis=" + AllTrim((string)oDCRODCIS.CurrentText);
		cSQL += ",rodcis1=" + AllTrim((string)oDCrodcis1.CurrentText);
		cSQL += ",priezvisko='" + SqlText(AllTrim((string)surnameEdit.CurrentText));
		cSQL += "',ks='" + SqlText(AllTrim((string)countEdit.CurrentText));
		cSQL += "',prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.");

		// A first character ordinally below "0", such as a space or an empty text, stores ten
		// spaces instead of a date.
		if (string.CompareOrdinal((string)XSharp.RT.Functions.SubStr(oDCDATUMOD.CurrentText, 1, 1), "0") < 0)
		{
			cSQL += "',datumod='" + Space(10);
		}
		else
		{
			cSQL += "',datumod='" + SqlText(AllTrim((string)oDCDATUMOD.CurrentText));
		}
		if (string.CompareOrdinal((string)XSharp.RT.Functions.SubStr(dateToEdit.CurrentText, 1, 1), "0") < 0)
		{
			cSQL += "',datumdo='" + Space(10);
		}
		else
		{
			cSQL += "',datumdo='" + SqlText(AllTrim((string)dateToEdit.CurrentText));
		}
		cSQL += "',nazov1='" + SqlText(AllTrim((string)nameLine1Edit.CurrentText));
		cSQL += "',nazov2='" + SqlText(AllTrim((string)nameLine2Edit.CurrentText));
		cSQL += "',typ_lok='" + SqlText(AllTrim((string)oDCtyp_lok.CurrentText));
		cSQL += "',ulica='" + SqlText(AllTrim((string)oDCulica.CurrentText));
		cSQL += "',psc=" + AllTrim((string)postalCodeEdit.CurrentText);
		cSQL += ",cis_kon='" + SqlText(AllTrim((string)oDCcis_kon.CurrentText));
		cSQL += "',splatnost='" + SqlText(AllTrim((string)oDCsplatnost.CurrentText));
		cSQL += "',datuhrady='" + SqlText(AllTrim((string)oDCdatuhrady.CurrentText));
		cSQL += "',regal='" + SqlText(AllTrim((string)oDCregal.CurrentText));
		cSQL += "',telefon='" + SqlText(AllTrim((string)oDCTELEFON.CurrentText));
		// Each amount is formatted to width 13 with 2 decimals, trimmed, and any comma is turned
		// into a dot, so 12,5 becomes 12.50.
		cSQL += "',predcena=" + StrTran(AllTrim(Str(oDCPREDCENA.Value, 13, 2)), ",", ".");
		cSQL += ",alk_10=" + StrTran(AllTrim(Str(alcohol10Edit.Value, 13, 2)), ",", ".");
		cSQL += ",tabak=" + StrTran(AllTrim(Str(oDCtabak.Value, 13, 2)), ",", ".");
		cSQL += ",tabak_10=" + StrTran(AllTrim(Str(tobacco10Edit.Value, 13, 2)), ",", ".");
		cSQL += ",ulava_perc=" + AllTrim((string)oDCulava_perc.CurrentText);
		cSQL += ",ulava=" + StrTran(AllTrim(Str(oDCulava.Value, 13, 2)), ",", ".");
		cSQL += ",zaloha=" + StrTran(AllTrim(Str(oDCzaloha.Value, 13, 2)), ",", ".");
		cSQL += ",p_dan=" + StrTran(AllTrim(Str(taxEdit.Value, 13, 2)), ",", ".");
		cSQL += ",spolu=" + StrTran(AllTrim(Str(oDCspolu.Value, 13, 2)), ",", ".");
		cSQL += ",pokuty=" + StrTran(AllTrim(Str(oDCpokuty.Value, 13, 2)), ",", ".");
		cSQL += ",uhrp_dan=" + StrTran(AllTrim(Str(paidTaxEdit.Value, 13, 2)), ",", ".");
		cSQL += ",uhrpok=" + StrTran(AllTrim(Str(paidPenaltyEdit.Value, 13, 2)), ",", ".");
		cSQL += ",zvysp_dan=" + StrTran(AllTrim(Str(increasedTaxEdit.Value, 13, 2)), ",", ".");
		cSQL += ",zvyspok=" + StrTran(AllTrim(Str(increasedPenaltyEdit.Value, 13, 2)), ",", ".");

		// The note is read from Value, not CurrentText like the other text fields.
		cSQL += ",pozn='" + SqlText(AllTrim((string)noteEdit.Value));

		// The leading quote closes the pozn literal before the WHERE clause matches the row by its
		// tmst.
		cSQL += "' where tmst='" + SqlText((string)IVarGet(__Usual.ToObject(ppointer), "tmst")) + "'";
		if (!IsSqlNumber(AllTrim((string)oDCRODCIS.CurrentText)) || !IsSqlNumber(AllTrim((string)oDCrodcis1.CurrentText))
			|| !IsSqlNumber(AllTrim((string)postalCodeEdit.CurrentText)) || !IsSqlNumber(AllTrim((string)oDCulava_perc.CurrentText)))
		{
			// A bad numeric field rolls back and returns false without running the statement.
			Send(Owner, "Rollback");
			return false;
		}
		plogicka = (bool)Send(Owner, "StmtExec", cSQL);
		if (!plogicka)
		{
			Send(Owner, "Rollback");
			return false;
		}

		// A journal entry needs both a pending change and a changed p_dan. The flag is cleared
		// even when no entry is written.
		if (BolaZmena)
		{
			if (p_dan)
			{
				// The new tax value from the edit and the record's p_dan are passed alongside tmst
				// and the first rodcis value.
				Send(Owner, "P_Zurnal", IVarGet(__Usual.ToObject(ppointer), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "alkohol", taxEdit.Value, __Usual._NIL, IVarGet(__Usual.ToObject(ppointer), "p_dan"));
			}
			BolaZmena = false;
		}

		// The commit is reached only after StmtExec succeeded.
		Send(Owner, "Commit");
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] x)
	{
		object browser = new W_Alkohol(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		IVarPut(browser, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
		IVarPut(browser, "Origin", new __Usual(new Point(1, 1)));
		// This passes only the server's SQLString, while Užívateľ__2 adds true as a second
		// argument. Afterwards the fee window is reopened with this window.
		Send(new __Usual(browser), "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"));
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__2(params __Usual[] x)
	{
		object browser = new W_Alkohol(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		IVarPut(browser, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
		IVarPut(browser, "Origin", new __Usual(new Point(1, 1)));
		Send(new __Usual(browser), "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"), true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__6(params __Usual[] x)
	{
		// The dialog is filled with the current row's rodcis and rodcis1 before it is shown.
		__Usual oDlgU = new __Usual(new DlgUhrady(new __Usual(this)));
		Send(oDlgU, "NaplnView", IVarGet(__Usual.ToObject(Server), "rodcis"), IVarGet(__Usual.ToObject(Server), "rodcis1"));

		Send(oDlgU, "show");

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__7(params __Usual[] x)
	{
		PoplZmenaVlastnika(oDCRODCIS.Value);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__9(params __Usual[] x)
	{
		ZmenaObjektuNaNedanovyPopl();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__10(params __Usual[] x)
	{
		ZmenaObjektuNaDanovyPopl();
		return __Usual._NIL;
	}

	private static string SqlText(string text)
	{
		// Doubling single quotes keeps the text inside its quoted literal, so a'b becomes a''b. A
		// null comes back as null.
		return text == null ? null : text.Replace("'", "''");
	}

	private static bool IsSqlNumber(string text)
	{
		decimal number;
		// Invariant culture with Float style accepts "12.5" and "-3e2" but rejects "12,5" and
		// empty text.
		return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}
}
