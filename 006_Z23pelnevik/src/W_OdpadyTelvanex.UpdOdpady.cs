/*
 * Computes a waste fee from the form's controls and a code table, saves the edited record with a
 * hand-built SQL UPDATE, and opens new windows of the same class to add, edit or recompute
 * records. PrepocetDaneTelvanex2018 finds the waste type in the parallel global arrays G_A_POPIS,
 * G_A_DRUH, G_A_PARAM1 and G_A_ZAKL, then picks a formula by the first letter of the type's druh.
 * It either writes the results back to the controls or only returns the sum. PreValidate sets
 * BolaZmena in the "[Odpady-oprava]" window, and UpdOdpady then journals a changed p_dan before
 * committing through Owner. Rôzne_Nová_veta inserts a row and hands it to Rôzne_Oprava for
 * editing.
 */
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_OdpadyTelvanex : VO.DataWindow {
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"BezZapisu"})]
	public virtual XSharp.__Usual PrepocetDaneTelvanex2018([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		int pocetParam = x != null ? x.Length : 0;
		// BezZapisu is optional. When it is omitted (NIL), the results are written into the
		// controls and the new P_DAN value is returned. Any passed value makes the method return
		// only bSum and leave the controls untouched.
		XSharp.__Usual BezZapisu = (pocetParam >= 1 ? x[0] : XSharp.__Usual._NIL);
		string cTYP = "";
		string cDRUH = "";
		string cVek = "";
		XSharp.__Float Sadzba, mUlava, mDaZvys, mDaNeZNizv, bSum, Zaplat, Spolu = default(XSharp.__Float), mParam1 = default(XSharp.__Float);
		int liRoky, mPocet, mPocetN;
		XSharp.__Date dDO, dOD;
		int mMnoz = (int)oDCmnozstvo.Value;
		int mStolicky = (int)oDCstolicky.Value;
		cTYP = (string)oDCtyp_odpad.Value;
		Sadzba = (XSharp.__Float)oDCsadzba.Value;
		mPocet = (int)oDCpocet.Value;
		mPocetN = (int)oDCPocetNadob.Value;
		mUlava = (XSharp.__Float)oDCulava.Value;
		mDaZvys = (XSharp.__Float)oDCzvysp_dan.Value;
		mDaNeZNizv = (XSharp.__Float)oDCuhrp_dan.Value;
		bSum = (XSharp.__Float)0;
		Zaplat = (XSharp.__Float)0;
		dDO = (XSharp.__Date)oDCdo1.Value;
		dOD = (XSharp.__Date)oDCod1.Value;
		// The year is taken from the last four characters of do1's date text, which the next line
		// assumes is in dd.mm.yyyy form.
		cVek = Core.Right(RT.DToC((XSharp.__Date)oDCdo1.Value), 4);
		// This gives the number of days in that year, counted inclusively: for 2023, 31.12 minus
		// 01.01 is 364, plus 1 gives 365. For 2024 it gives 366.
		liRoky = (RT.CToD("31.12." + cVek) - RT.CToD("01.01." + cVek)) + 1;

		HideShow();
		// AScan returns a 1-based position, or 0 when the type is not in the table.
		uint pos = RT.AScan(Global.Functions.G_A_POPIS, cTYP);
		// An unknown or empty type is reported and replaced by the first table entry, so the
		// indexing below stays in range.
		if (RT.Empty(cTYP) || pos == 0) {
			Utilities.Functions.OZT(cTYP, "Nenašiel sa v číselníku");
			pos = 1;
			cTYP = (string)Global.Functions.G_A_POPIS[0];
		}
		// pos - 1 converts the 1-based AScan position into an index into the .NET arrays. All four
		// G_A_ arrays are read at the same index.
		cDRUH = (string)Global.Functions.G_A_DRUH[(int)pos - 1];
		// PARAM1 means different things by druh: for "a" it is the whole-year amount, and for "b"
		// it replaces the quantity from the form.
		if (Core.Left(cDRUH, 1) == "a") {
			mParam1 = (XSharp.__Float)Global.Functions.G_A_PARAM1[(int)pos - 1];
		} else if (Core.Left(cDRUH, 1) == "b") {
			mMnoz = (int)Global.Functions.G_A_PARAM1[(int)pos - 1];
		}
		// The table rate overrides the sadzba value read from the form above.
		Sadzba = (XSharp.__Float)Global.Functions.G_A_ZAKL[(int)pos - 1];

		if (Core.Left(cDRUH, 1) == "a") {
			// If either date is empty, the day count is 0. Because 0 is below liRoky, Zaplat then
			// becomes 0, plus any mMnoz.
			if (dDO == RT.CToD("  .  .    ") || dOD == RT.CToD("  .  .    ")) {
				mPocet = 0;
			} else {
				// Inclusive day count: 01.03 to 31.03 gives 31.
				mPocet = (dDO - dOD) + 1;
			}
			// A partial year is charged per day: a rate of 0.1, 100 days and 2 containers gives
			// EuroOdsekni(20). A period as long as the year or longer switches to mParam1 per
			// container.
			if (mPocet < liRoky) {
				Zaplat = (XSharp.__Float)Utilities.Functions.EuroOdsekni(Sadzba * (XSharp.__Float)mPocet * (XSharp.__Float)mPocetN);
			} else { // Na cely rok
				Zaplat = (XSharp.__Float)Utilities.Functions.EuroOdsekni(mParam1 * (XSharp.__Float)mPocetN);
			}
			// For "a", a positive mnozstvo is added as a flat amount on top of the computed fee.
			if (mMnoz > 0) {
				Zaplat += (XSharp.__Float)mMnoz;
			}
			bSum = Zaplat;
		} else if (Core.Left(cDRUH, 1) == "b") {
			// "b" and "c" use the same product: rate × quantity × stolicky × containers. They
			// differ only when zvysp_dan is written below.
			Zaplat = (XSharp.__Float)Utilities.Functions.EuroOdsekni(Sadzba * (XSharp.__Float)mMnoz * (XSharp.__Float)mStolicky * (XSharp.__Float)mPocetN);
			bSum = Zaplat;
		} else if (Core.Left(cDRUH, 1) == "c") {
			Zaplat = (XSharp.__Float)Utilities.Functions.EuroOdsekni(Sadzba * (XSharp.__Float)mMnoz * (XSharp.__Float)mStolicky * (XSharp.__Float)mPocetN);
			bSum = Zaplat;
		} else {
			// A druh with no branch is reported together with its description, and NIL is returned
			// before any control is changed.
			Utilities.Functions.OZT(cDRUH + "/" + (string)Global.Functions.G_A_POPIS[(int)pos - 1], "Neexistuje v KOEF");
			return XSharp.__Usual._NIL;
		}
		if (mUlava != (XSharp.__Float)0) {
			// Relief larger in absolute value than the fee is refused and zeroed, so bSum keeps
			// the full fee. With Zaplat 20, a relief of 5 gives bSum 15, while a relief of 25
			// gives bSum 20.
			if (RT.Abs(mUlava) > RT.Abs(Zaplat)) {
				Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
				mUlava = (XSharp.__Float)0;
			} else {
				bSum = Zaplat - mUlava;
			}
		}
		// The amount still due is the fee after relief minus what has already been paid.
		mDaZvys = bSum - mDaNeZNizv;

		if (RT.IsNil(BezZapisu)) {
			oDCtyp_odpad.Value = cTYP;
			oDCsadzba.Value = Sadzba;
			oDCmnozstvo.Value = mMnoz;
			oDCpocet.Value = mPocet;
			oDCPocetNadob.Value = mPocetN;
			oDCstolicky.Value = mStolicky;
			oDCulava.Value = mUlava;
			// Only druh "c" stores zvysp_dan unrounded; the other kinds pass it through
			// EuroOdsekni.
			if (Core.Left(cDRUH, 1) == "c") {
				oDCzvysp_dan.Value = mDaZvys;
			} else {
				oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(mDaZvys);
			}
			oDCuhrp_dan.Value = mDaNeZNizv;
			oDCpoplatok.Value = Zaplat;
			oDCspolu.Value = Spolu;
			oDCP_DAN.Value = bSum;
			oDCdruh.Value = cDRUH;
			return oDCP_DAN.Value;
		} else {
			return bSum;
		}
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public override XSharp.__Usual PreValidate([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		base.PreValidate();
		// A record with no rodcis (0 or NIL) skips all of the setup below.
		if (XSharp.__Usual.__InexactEquals(oDCRODCIS.Value, 0) || XSharp.__Usual.__InexactEquals(oDCRODCIS.Value, XSharp.__Usual._NIL)) {
			return new XSharp.__Usual(this);
		}
		// The caption marks the edit window. There, korekcia unlocks the fee for manual entry, the
		// tax is recomputed, and BolaZmena is set so UpdOdpady will consider journalling.
		if (XSharp.__Usual.__InexactEquals(this.Caption, "[Odpady-oprava]")) {
			if ((bool)oDCkorekcia.Value) {
				oDCpoplatok.ReadOnly = false;
			}
			PrepocetDane();
			this.BolaZmena = true;
		} else {
			// In other windows, the list is filled for the record's tmst and the visible controls
			// are adjusted.
			this.NaplnZoznam(oDCtmst.Value);
			this.HideShow();
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual Rôzne_Nová_veta([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		string cVetaSt = "";
		string GcODP;

		// Owner turns the server's current SQL string into a WHERE clause, so the maximum below is
		// taken within the same selection.
		GcODP = (string)RT.Send(this.Owner, "ZistiWhere", RT.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
		VO.SQLSelect oSqlSelect = new VO.SQLSelect("select PocetViet=Max(rodcis1) from " + (string)Global.Functions.G_FORMAT[0] + " where " + GcODP, new XSharp.__Usual(Global.Functions.oSpojenie1));
		oSqlSelect.Execute();
		if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, new XSharp.__Usual(oSqlSelect))) {
			return XSharp.__Usual._NIL;
		}
		int n;
		// The new record number is one past the largest rodcis1 in the selection.
		n = (int)(oSqlSelect.FIELDGET(PocetVietRecord._pocetviet) + 1);
		oSqlSelect.Close();

		RT.Send(new XSharp.__Usual(Global.Functions.oHodinyOkno), "Info", "Odpady", "Nová veta");
		RT.Send(this.Owner, "ZistiIdentUdaje", RT.IVarGet(XSharp.__Usual.ToObject(Server), "ks"));
		// InsOdpadyTelvanex returns the new record's key text. An empty result means the insert
		// failed, and the transaction is rolled back.
		cVetaSt = (string)Z23_pelnevik.Functions.InsOdpadyTelvanex(n);

		if (RT.Len(cVetaSt) == 0) {
			RT.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		} else {
			RT.Send(this.Owner, "Commit");
			// After the commit, the list window is reopened with the new key, and an edit window
			// is opened on the current row.
			Utilities.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, cVetaSt, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
			this.Rôzne_Oprava();
			RT.Send(new XSharp.__Usual(Global.Functions.oHodinyOkno), "hide");
			return XSharp.__Usual._NIL;
		}
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual Rôzne_Oprava([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		// BOF and EOF are both true only when the selection has no rows.
		if ((bool)RT.IVarGet(XSharp.__Usual.ToObject(Server), "BOF") && (bool)RT.IVarGet(XSharp.__Usual.ToObject(Server), "EOF")) {
			Utilities.Functions.OZT("Oznam", "Prázdny výber");
			return XSharp.__Usual._NIL;
		}

		object oOkno;
		// The current window is passed to the new one, and StavRiadok is given it again once the
		// new window is shown.
		oOkno = new W_OdpadyTelvanex(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
		RT.IVarPut(oOkno, "Size", new XSharp.__Usual(Global.Functions.G_POPL_SIZE));
		RT.IVarPut(oOkno, "Origin", new XSharp.__Usual(new VO.Point(1, 1)));
		RT.Send(new XSharp.__Usual(oOkno), "EnableOdpady");
		RT.Send(new XSharp.__Usual(oOkno), "show");
		RT.Send(new XSharp.__Usual(oOkno), "StavRiadok", new XSharp.__Usual(this));
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"ppointer"})]
	public virtual XSharp.__Usual UpdOdpady([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		int pocetParam = x != null ? x.Length : 0;
		// PPOIN is the server row being saved. When it is omitted, the active browser's server is
		// used, and the finally block stores that server back into x[0] for the caller.
		XSharp.__Usual PPOIN = (pocetParam >= 1 ? x[0] : XSharp.__Usual._NIL);
		try
		{
		string cSqlOdpStr = "";
		if (RT.IsNil(PPOIN)) {
			PPOIN = RT.IVarGet(oAktBrowser, "server");
		}
		bool PZmena;
		// The old p_dan is captured before the update so the journal can record both the old and
		// the new value.
		XSharp.__Usual StaraDan = RT.IVarGet(XSharp.__Usual.ToObject(PPOIN), "p_dan");
		PZmena = !(RT.IVarGet(XSharp.__Usual.ToObject(PPOIN), "p_dan") == oDCP_DAN.Value);
		// Numbers are formatted with Str, trimmed, and any comma is replaced by a dot so the SQL
		// text always uses a dot as the decimal separator. Text values have their quotes doubled
		// by EscapeSqlText.
		cSqlOdpStr = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value));
		cSqlOdpStr += ",priezvisko='" + EscapeSqlText(Core.AllTrim((string)oDCPRIEZVISKO.Value)) + "'";
		cSqlOdpStr += ",ks='" + EscapeSqlText(Core.AllTrim((string)oDCKS.Value)) + "'";
		cSqlOdpStr += ",prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.") + "'";
		cSqlOdpStr += ",ulica='" + EscapeSqlText(Core.AllTrim((string)oDCulica.Value)) + "'";
		cSqlOdpStr += ",supcis=" + Core.AllTrim(RT.Str(oDCsupcis.Value));
		cSqlOdpStr += ",rodcis1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCrodcis1.Value, 13, 2)), ",", ".");
		// A date whose text starts with a character sorting before "0", such as a blank, is stored
		// as ten spaces. Each date clause leaves its quote open, and the next clause's leading
		// "'," closes it, so these clauses must keep their order.
		if (string.CompareOrdinal(RT.SubStr((string)oDCDATVYST.CurrentText, 1, 1), "0") < 0) {
			cSqlOdpStr += ",datvyst='" + Core.Space(10);
		} else {
			cSqlOdpStr += ",datvyst='" + EscapeSqlText(Core.AllTrim((string)oDCDATVYST.CurrentText));
		}
		if (string.CompareOrdinal(RT.SubStr((string)oDCod1.CurrentText, 1, 1), "0") < 0) {
			cSqlOdpStr += "',od1='" + Core.Space(10);
		} else {
			cSqlOdpStr += "',od1='" + EscapeSqlText(Core.AllTrim((string)oDCod1.CurrentText));
		}
		if (string.CompareOrdinal(RT.SubStr((string)oDCdo1.CurrentText, 1, 1), "0") < 0) {
			cSqlOdpStr += "',do1='" + Core.Space(10);
		} else {
			cSqlOdpStr += "',do1='" + EscapeSqlText(Core.AllTrim((string)oDCdo1.CurrentText));
		}
		cSqlOdpStr += "',typ_odpad='" + EscapeSqlText(Core.AllTrim((string)oDCtyp_odpad.CurrentText)) + "'";
		cSqlOdpStr += ",druh='" + EscapeSqlText(Core.AllTrim((string)oDCdruh.Value)) + "'";

		cSqlOdpStr += ",pocet=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",mnozstvo=" + RT.StrTran(Core.AllTrim(RT.Str(oDCmnozstvo.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",stolicky=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstolicky.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",sadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzba.Value, 10, 5)), ",", ".");
		cSqlOdpStr += ",sadzba1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzba1.Value, 8, 4)), ",", ".");
		cSqlOdpStr += ",p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCP_DAN.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
		cSqlOdpStr += ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 14, 2)), ",", ".");

		cSqlOdpStr += ",ulava=" + RT.StrTran(Core.AllTrim(RT.Str(oDCulava.Value, 14, 2)), ",", ".");
		cSqlOdpStr += ",poplatok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpoplatok.Value, 14, 2)), ",", ".");
		if (string.CompareOrdinal(RT.SubStr((string)oDCdatstorno.CurrentText, 1, 1), "0") < 0) {
			cSqlOdpStr += ",datstorno='" + Core.Space(10);
		} else {
			cSqlOdpStr += ",datstorno='" + EscapeSqlText(Core.AllTrim((string)oDCdatstorno.CurrentText));
		}
		// The same open-quote chaining runs through pozn, korekcia and cfaktury, and the "',"
		// before pocetnadob closes the last one.
		cSqlOdpStr += "',pozn='" + EscapeSqlText(Core.AllTrim((string)oDCPOZN.Value));
		cSqlOdpStr += "',korekcia='" + (XSharp.__Usual.__InexactEquals(oDCkorekcia.Value, true) ? ".T." : ".F.");
		cSqlOdpStr += "',cfaktury='" + EscapeSqlText(Core.AllTrim((string)oDCcfaktury.Value));
		cSqlOdpStr += "',pocetnadob=" + Core.AllTrim(RT.Str(oDCPocetNadob.Value));
		// The update targets only the row whose tmst matches PPOIN.
		cSqlOdpStr += " where tmst='" + EscapeSqlText((string)RT.IVarGet(XSharp.__Usual.ToObject(PPOIN), "tmst")) + "'";
		bool bOk;
		bOk = (bool)RT.Send(this.Owner, "StmtExec", cSqlOdpStr);
		// A failed statement rolls back the transaction and returns false without journalling.
		if (!bOk) {
			RT.Send(this.Owner, "Rollback");
			return false;
		}
		// The journal entry is written only for an edit-window session in which p_dan actually
		// changed. BolaZmena is then cleared whether or not an entry was written.
		if (this.BolaZmena) {
			if (PZmena) {
				RT.Send(this.Owner, "P_Zurnal", RT.IVarGet(XSharp.__Usual.ToObject(PPOIN), "tmst"), Global.Functions.CCODE, this.oDCRODCIS.Value, "U", "M", "odpady", this.oDCP_DAN.Value, XSharp.__Usual._NIL, StaraDan);
			}
			this.BolaZmena = false;
		}
		RT.Send(this.Owner, "Commit");
		return true;
		}
		finally
		{
		if (!(pocetParam < 1)) { x[0] = PPOIN; }
		}
	}

	private static string EscapeSqlText(string cText) {
		// A null value is returned as is; otherwise each single quote is doubled so the text stays
		// inside its SQL literal.
		return cText == null ? cText : cText.Replace("'", "''");
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual Užívateľ__1([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		object oOkno = new W_OdpadyTelvanex(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
		RT.IVarPut(oOkno, "Size", new XSharp.__Usual(Global.Functions.G_POPL_SIZE));
		RT.IVarPut(oOkno, "Origin", new XSharp.__Usual(new VO.Point(1, 1)));
		// The new window recomputes every record selected by this window's SQL string. Užívateľ__2
		// differs only by passing an extra true to CelkPrepocet.
		RT.Send(new XSharp.__Usual(oOkno), "CelkPrepocet", RT.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
		// The list is reopened afterwards so it shows the recomputed values.
		Utilities.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual Užívateľ__2([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		object oOkno = new W_OdpadyTelvanex(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
		RT.IVarPut(oOkno, "Size", new XSharp.__Usual(Global.Functions.G_POPL_SIZE));
		RT.IVarPut(oOkno, "Origin", new XSharp.__Usual(new VO.Point(1, 1)));
		RT.Send(new XSharp.__Usual(oOkno), "CelkPrepocet", RT.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"), true);
		Utilities.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(this));
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual Užívateľ__7([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x) {
		// The owner change is started with this record's rodcis.
		this.PoplZmenaVlastnika(oDCRODCIS.Value);
		return XSharp.__Usual._NIL;
	}
}
