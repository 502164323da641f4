/*
 * The window edits one waste-fee record and keeps a list of people tied to it. PostInit builds the
 * list columns. When a fourth argument is given, PostInit switches to form view, shows the entry
 * fields and loads the list through NaplnZoznam using the record's TMST value. PrepocetDane picks
 * a fee calculation by the G_ROK year. The 2017 calculation reads the waste type from global
 * lookup arrays, computes the fee, subtracts any relief and, by default, writes the results back
 * into the controls. OK saves through UpdOdpady, and Opustiť leaves without saving; both then
 * reopen the fee window at the browser's record.
 */
using System;

public partial class W_OdpadyTelvanex : VO.DataWindow
{
	/// <summary>
	/// These are Win32 message-box values: MB_YESNO and MB_ICONQUESTION are added together into one
	/// style, and IDYES is what Show returns when Yes is pressed.
	/// </summary>
	private const int MB_YESNO = 0x4;
	private const int MB_ICONQUESTION = 0x20;
	private const int IDYES = 6;

	/// <summary>
	/// Each symbol serves two purposes: it names an SQL column read with FIELDGET and the list view
	/// column that receives that value.
	/// </summary>
	private static readonly XSharp.__Symbol symRc = new XSharp.__Symbol("RC");
	private static readonly XSharp.__Symbol symPriezv = new XSharp.__Symbol("PRIEZV");
	private static readonly XSharp.__Symbol symMeno = new XSharp.__Symbol("MENO");
	private static readonly XSharp.__Symbol symDatnar = new XSharp.__Symbol("DATNAR");
	private static readonly XSharp.__Symbol symUlica = new XSharp.__Symbol("ULICA");
	private static readonly XSharp.__Symbol symPoznamka = new XSharp.__Symbol("POZNAMKA");
	private static readonly XSharp.__Symbol symIdzoznam = new XSharp.__Symbol("IDZOZNAM");
	private static readonly XSharp.__Symbol symTmst = new XSharp.__Symbol("TMST");
	private static readonly XSharp.__Symbol symFormView = new XSharp.__Symbol("FORMVIEW");

	public virtual XSharp.__Usual NaplnZoznam(params XSharp.__Usual[] args)
	{
		// The optional first argument is the TMST value used to filter rows, and it is NIL when no
		// argument is passed.
		XSharp.__Usual ptmst = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
		int poc = (int)oDCZoznamView.ItemCount;
		int i;
		// One item object is reused for every row, and its column texts are overwritten on each
		// pass of the loop.
		VO.ListViewItem oItem = new VO.ListViewItem();
		VO.SQLSelect oSel;

		// List indexes start at 1, so deleting item 1 poc times empties the list as the remaining
		// items shift up; the count is read before the loop starts.
		for (i = 1; i <= poc; i++)
		{
			oDCZoznamView.DeleteItem(1);
		}
		XSharp.__Usual tmst = ptmst;
		// Only string values are escaped: doubling quotes turns O'Neil into O''Neil, which keeps
		// the SQL string literal intact.
		if (XSharp.RT.Functions.IsString(ptmst))
		{
			tmst = ((string)ptmst).Replace("'", "''");
		}
		// The table name depends on the year: G_ROK "2011" uses plain odpady_zoznam, while "2015"
		// gives odpady_zoznam2015.
		string cSelect = (string)((XSharp.__Usual)("select * from  odpady_zoznam" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) + " where vla_tmst='") + tmst + (XSharp.__Usual)"'");
		cSelect += " order by idzoznam";
		//
		oSel = (VO.SQLSelect)XSharp.__Usual.ToObject(Utilities.Functions.SQLSel(cSelect));

		// A null result, or one where EoF and BoF are both true, means no rows; false is returned
		// and the list stays empty because it was already cleared.
		if (oSel == null || ((bool)oSel.EoF && (bool)oSel.BoF))
		{
			return false;
		}
		//
		while (!(bool)oSel.EoF)
		{
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symPriezv)), symPriezv);
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symMeno)), symMeno);
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symDatnar)), symDatnar);
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symRc)), symRc);
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symUlica)), symUlica);
			oItem.SetText(XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(symPoznamka)), symPoznamka);
			// IDZOZNAM is numeric, so Str converts it to text before trimming; its column is
			// created with width 0 in PostInit.
			oItem.SetText(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSel.FIELDGET(symIdzoznam))), symIdzoznam);
			oDCZoznamView.AddItem(new XSharp.__Usual((object)oItem));

			oSel.Skip();
		}
		oSel.Close();
		return true;
	}

	public override XSharp.__Usual OK(params XSharp.__Usual[] args)
	{
		// The record number is read before the window closes so that SP4_ReOpenPoplatokOkno can
		// reopen the fee window at the same record.
		XSharp.__Usual ii = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
		XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oHodinyOkno), "Info", "OK", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Name"));
		// Relief without a cancellation/relief date keeps the window open, before anything is
		// saved.
		if (XSharp.__Usual.__InexactEquals(oDCdatstorno.Value, (XSharp.__Usual)XSharp.__Date.NullDate()) && XSharp.__Usual.__InexactNotEquals(oDCulava.Value, (XSharp.__Usual)0))
		{
			XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oHodinyOkno), "Hide");
			Utilities.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
			return XSharp.__Usual._NIL;
		}
		// Saving happens only after the relief-date check above has passed.
		UpdOdpady();

		XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oHodinyOkno), "hide");
		// The flag is cleared after saving because Opustiť checks it to decide whether to ask
		// before leaving.
		BolaZmena = false;

		this.EndWindow();

		Utilities.Functions.SP4_ReOpenPoplatokOkno(ii, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(oAktBrowser));

		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual Opustiť(params XSharp.__Usual[] args)
	{
		XSharp.__Usual ii = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");

		// The question appears only when BolaZmena is set. Yes sends Rollback to the owner and the
		// window closes; No returns at once and the window stays open.
		if (BolaZmena)
		{
			VO.TextBox oBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oBox.Type = MB_YESNO + MB_ICONQUESTION;
			if (oBox.Show() == IDYES)
			{
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
			}
			else
			{
				return XSharp.__Usual._NIL;
			}
		}

		this.EndWindow(true);

		// rozsirene este aj o parametre pre poplatky
		Utilities.Functions.SP4_ReOpenPoplatokOkno(ii, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(oAktBrowser));

		return XSharp.__Usual._NIL;
	}

	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		int argc = args != null ? args.Length : 0;
		// The fourth argument decides the mode. If it is NIL, the window gets the standard browse
		// style and Z_UPDATEMENU. Otherwise it is the browser whose server holds the record being
		// edited.
		XSharp.__Usual uExtra = argc >= 4 ? args[3] : XSharp.__Usual._NIL;

		//
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symRc, 8, "RČ");
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symPriezv, 13, "Priezvisko");
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symMeno, 8, "Meno");
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symDatnar, 8, "Dát. nar.");
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symUlica, 33, "Ulica");
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symPoznamka, 40, "Poznámka");
		// The zero-width column holds IDZOZNAM for each row without showing it.
		this.PridajColumn(new XSharp.__Usual((object)oDCZoznamView), symIdzoznam, 0, "");

		oDCZoznamView.TextBackgroundColor = new XSharp.__Usual((object)new VO.Color(235, 234, 203));
		oDCZoznamView.BackgroundColor = new XSharp.__Usual((object)new VO.Color(235, 234, 203));

		if (XSharp.RT.Functions.IsNil(uExtra))
		{
			XSharp.RT.Functions.Send(this.Browser, "SetStandardStyle", 0);
			this.Menu = new XSharp.__Usual((object)new Z_UPDATEMENU());
		}
		else
		{
			this.Background = new XSharp.__Usual((object)new VO.Brush(new XSharp.__Usual((object)new VO.Color(190, 190, 190))));
			oAktBrowser = XSharp.__Usual.ToObject(uExtra);
			this.ViewAs(symFormView);
			this.Menu = new XSharp.__Usual((object)new UHRMENU());
			this.Caption = "[Odpady-oprava]";

			this.NaplnOdpady();
			oCCbtnKoef.Hide();
			this.HideShow();

			oDCFixedTextpriezv.Show();
			oDCFixedTextmeno.Show();
			oDCFixedTextdatnar.Show();
			oDCtxtRC.Show();
			oDCtxtPoznamka.Show();
			//
			oDCpriezv1.Show();
			oDCpriezv1.Value = "";
			oDCmeno1.Show();
			oDCmeno1.Value = "";
			oDCdatnar1.Show();
			oDCdatnar1.Value = "";
			oDCulica1.Show();
			oDCulica1.Value = "";
			oDCrc.Show();
			oDCrc.Value = "";
			oDCpoznamka.Show();
			oDCpoznamka.Value = "";
			//

			oCCbtnPridat.Show();
			oCCbtnUpravit.Show();
			oCCbtnVymazat.Show();
			oCCbtnNuluj.Show();
			// The list is filled with people whose vla_tmst matches the TMST field of the browser
			// server's current record.
			this.NaplnZoznam(XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "FIELDGET", symTmst));
		}

		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual PrepocetDane(params XSharp.__Usual[] args)
	{
		XSharp.__Float result;
		// The year string is converted with Val, so "2018" or later uses the 2018 routine and, for
		// example, "2017" uses the 2017 one. No argument is passed, so the 2017 routine writes its
		// results to the controls.
		if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2018)
		{
			result = (XSharp.__Float)this.PrepocetDaneTelvanex2018();
		}
		else
		{
			result = (XSharp.__Float)this.PrepocetDaneTelvanex2017();
		}
		return result;
	}

	public virtual XSharp.__Usual PrepocetDaneTelvanex2017(params XSharp.__Usual[] args)
	{
		// When BezZapisu is NIL, the results go into the controls and P_DAN's value is returned.
		// Any other value returns only the computed fee and leaves the controls unchanged.
		XSharp.__Usual BezZapisu = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
		string cDruh = "";
		string cTxt = "";
		XSharp.__Float kSadzba, kKoef = default(XSharp.__Float), kPopl, kPopl2 = default(XSharp.__Float), kPopl3, kDanzv, kDanUhr;
		int mnozstvo;
		int stolicky;
		int nPocet;
		int nPocetNadob;
		XSharp.__Float dulava;
		XSharp.__Date dOd, dDo;

		mnozstvo = (int)oDCmnozstvo.Value;
		stolicky = (int)oDCstolicky.Value;
		//
		cDruh = (string)oDCtyp_odpad.Value;
		kSadzba = (XSharp.__Float)oDCsadzba.Value;
		nPocet = (int)oDCpocet.Value;
		nPocetNadob = (int)oDCPocetNadob.Value;
		dulava = (XSharp.__Float)oDCulava.Value;
		kDanzv = (XSharp.__Float)oDCzvysp_dan.Value;
		kDanUhr = (XSharp.__Float)oDCuhrp_dan.Value;
		kPopl = (XSharp.__Float)0;
		kPopl3 = (XSharp.__Float)0;

		dDo = (XSharp.__Date)oDCdo1.Value;
		dOd = (XSharp.__Date)oDCod1.Value;

		this.HideShow();
		// AScan returns a 1-based position, or 0 if cDruh is not found, which is why every array
		// read below uses uIdx - 1. An empty or unknown type shows a message and then falls back
		// to the first entry.
		uint uIdx = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, cDruh);

		if (XSharp.RT.Functions.Empty(cDruh) || uIdx == 0)
		{
			Utilities.Functions.OZT(cDruh, "Nenašiel sa v číselníku");
			uIdx = 1;
			cDruh = (string)Global.Functions.G_A_POPIS[0];
		}
		//
		cTxt = (string)Global.Functions.G_A_DRUH[(int)uIdx - 1];
		// The first letter of the type code chooses the method. For "c", a coefficient is read
		// from G_A_PARAM2. For "a", the entered quantity is kept. For any other letter, the
		// quantity comes from G_A_PARAM1.
		if (XSharp.Core.Functions.Left(cTxt, 1) == "c")
		{
			kKoef = (XSharp.__Float)Global.Functions.G_A_PARAM2[(int)uIdx - 1];
		}
		else if (XSharp.Core.Functions.Left(cTxt, 1) == "a")
		{
		}
		else
		{
			mnozstvo = (int)Global.Functions.G_A_PARAM1[(int)uIdx - 1];
		}
		//
		kSadzba = (XSharp.__Float)Global.Functions.G_A_ZAKL[(int)uIdx - 1];
		if (XSharp.Core.Functions.Left(cTxt, 1) == "a")
		{
			if (dDo == XSharp.__Date.NullDate() || dOd == XSharp.__Date.NullDate())
			{
				nPocet = 0;
			}
			else
			{
				// The day count includes both end dates, so the 1st to the 10th gives 10; a null
				// date on either side gives 0.
				nPocet = (int)(dDo - dOd) + 1;
			}
			if (nPocetNadob > 5)
			{
				// Example: rate 0.05 × 10 days × 2 containers gives 1.00, which then passes
				// through EuroOdsekni.
				kPopl3 = (XSharp.__Float)Utilities.Functions.EuroOdsekni(kSadzba * (XSharp.__Float)nPocet * (XSharp.__Float)nPocetNadob);
			}
			else
			{
				kPopl3 = (XSharp.__Float)Utilities.Functions.EuroOdsekni(kSadzba * (XSharp.__Float)nPocet * (XSharp.__Float)nPocetNadob);
			}
			// A positive quantity is added to the fee as an extra amount.
			if (mnozstvo > 0)
			{
				kPopl3 = kPopl3 + (XSharp.__Float)mnozstvo;
			}
			kPopl = kPopl3;
		}
		else if (XSharp.Core.Functions.Left(cTxt, 1) == "b")
		{
			// Types "b" and "c" use the same formula: rate × quantity × stolicky × number of
			// containers.
			kPopl3 = (XSharp.__Float)Utilities.Functions.EuroOdsekni(kSadzba * (XSharp.__Float)mnozstvo * (XSharp.__Float)stolicky * (XSharp.__Float)nPocetNadob);
			kPopl = kPopl3;
		}
		else if (XSharp.Core.Functions.Left(cTxt, 1) == "c")
		{
			kPopl3 = (XSharp.__Float)Utilities.Functions.EuroOdsekni(kSadzba * (XSharp.__Float)mnozstvo * (XSharp.__Float)stolicky * (XSharp.__Float)nPocetNadob);
			kPopl = kPopl3;
		}
		else
		{
			// Any other first letter shows a message and returns NIL without writing to any
			// control.
			Utilities.Functions.OZT((XSharp.__Usual)(cTxt + "/") + Global.Functions.G_A_POPIS[(int)uIdx - 1], "Neexistuje v KOEF");
			return XSharp.__Usual._NIL;
		}
		//
		if (dulava != (XSharp.__Float)0)
		{
			// The relief is compared by absolute value. A relief larger than the fee is reset to 0
			// and the fee stays unchanged. Otherwise, for example, a fee of 20 with a relief of 5
			// gives 15.
			if (XSharp.RT.Functions.Abs(dulava) > XSharp.RT.Functions.Abs(kPopl3))
			{
				Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
				dulava = (XSharp.__Float)0;
			}
			else
			{
				kPopl = kPopl3 - dulava;
			}
		}
		// The remaining tax is the fee after relief minus the amount already paid.
		kDanzv = kPopl - kDanUhr;

		if (XSharp.__Usual.__InexactEquals(BezZapisu, XSharp.__Usual._NIL))
		{
			oDCtyp_odpad.Value = cDruh;
			oDCsadzba.Value = kSadzba;
			if (XSharp.Core.Functions.Left(cTxt, 1) == "c")
			{
				oDCsadzba1.Value = kKoef;
			}
			oDCmnozstvo.Value = mnozstvo;
			oDCpocet.Value = nPocet;
			oDCPocetNadob.Value = nPocetNadob;
			oDCstolicky.Value = stolicky;
			//
			oDCulava.Value = dulava;
			// For type "c", the remaining tax is stored as computed; for all other types, it
			// passes through EuroOdsekni first.
			if (XSharp.Core.Functions.Left(cTxt, 1) == "c")
			{
				oDCzvysp_dan.Value = kDanzv;
			}
			else
			{
				oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(kDanzv);
			}
			oDCuhrp_dan.Value = kDanUhr;
			//
			oDCpoplatok.Value = kPopl3;
			oDCspolu.Value = kPopl2;
			oDCP_DAN.Value = kPopl;
			//
			oDCdruh.Value = cTxt;
			return oDCP_DAN.Value;
		}
		else
		{
			return kPopl;
		}
	}
}
