/*
 * Builds the documents window by hand and binds it to the current record of a server, either its
 * own or that of a browser the caller passes. The constructor creates every control and then calls
 * PostInit, which picks the browser, sets the caption and fills the controls. Data moves between
 * record and controls by name: NaplnOkno reads the field named like each control, and UpdateOkno
 * writes them all back and sends Update. PreValidate sets BolaZmena and UpdateOkno clears it.
 * StavRiadok rebuilds the "[...]" caption with the record position.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

/// <summary>The construction of the documents window and the members its navigation calls.</summary>
public partial class DokladOkno
{
	/// <summary>(owner, resource id, server, extra): extra is the browser whose server the navigation moves.</summary>
	public DokladOkno(params __Usual[] x) : base(x)
	{
		// Ids run from 100 to 189 in creation order. The name given to each editable control is
		// also the field name that NaplnOkno and UpdateOkno pass to FIELDGET and FIELDPUT, so
		// renaming a control changes the field it reads and writes.
		oDCSC_RODCIS = new FixedText(this, 100, "SC_RODCIS");
		oDCRODCIS = new SingleLineEdit(this, 101, "RODCIS");
		oDCPRIEZVISKO = new SingleLineEdit(this, 102, "PRIEZVISKO");
		oDCrodcis1 = new SingleLineEdit(this, 103, "rodcis1");
		oDCrodcis2 = new SingleLineEdit(this, 104, "rodcis2");
		oDCSC_KS = new FixedText(this, 105, "SC_KS");
		oDCKS = new SingleLineEdit(this, 106, "KS");
		oDCPRAV = new CheckBox(this, 107, "PRAV");
		oDCSC_DATUM = new FixedText(this, 108, "SC_DATUM");
		oDCDATUM = new SingleLineEdit(this, 109, "DATUM");
		oDCSC_DATDOR = new FixedText(this, 110, "SC_DATDOR");
		oDCDATDOR = new SingleLineEdit(this, 111, "DATDOR");
		oDCSC_DATDOR1 = new FixedText(this, 112, "SC_DATDOR1");
		oDCDATPRAV = new SingleLineEdit(this, 113, "DATPRAV");
		oDCSC_DATDOR2 = new FixedText(this, 114, "SC_DATDOR2");
		oDCDATPRAV1 = new SingleLineEdit(this, 115, "DATPRAV1");
		oDCFixedText7 = new FixedText(this, 116, "FixedText7");
		oDCcpodania = new SingleLineEdit(this, 117, "cpodania");
		oDCFixedText8 = new FixedText(this, 118, "FixedText8");
		oDCcisdokl = new SingleLineEdit(this, 119, "cisdokl");
		oDCFixedText9 = new FixedText(this, 120, "FixedText9");
		oDCsumadokl = new SingleLineEdit(this, 121, "sumadokl");
		oDCtxtSumaUhr = new FixedText(this, 122, "txtSumaUhr");
		oDCsumauhr = new SingleLineEdit(this, 123, "sumauhr");
		oDCtxtSumaZost = new FixedText(this, 124, "txtSumaZost");
		oDCsumazost = new SingleLineEdit(this, 125, "sumazost");
		oDCFixedText10 = new FixedText(this, 126, "FixedText10");
		oDCdruhdokl = new ComboBox(this, 127, "druhdokl");
		oDCGroupBox1 = new GroupBox(this, 128, "GroupBox1");
		oDCpopis = new SingleLineEdit(this, 129, "popis");
		oDCGroupBox2 = new GroupBox(this, 130, "GroupBox2");
		oDCprijata = new CheckBox(this, 131, "prijata");
		oDCtxtDatposta = new FixedText(this, 132, "txtDatposta");
		oDCdatposta = new SingleLineEdit(this, 133, "datposta");
		oDCtxtCisPosta = new FixedText(this, 134, "txtCisPosta");
		oDCcisposta = new SingleLineEdit(this, 135, "cisposta");
		oDCFixedText11 = new FixedText(this, 136, "FixedText11");
		oDCTlacTyp = new SingleLineEdit(this, 137, "TlacTyp");
		oDCGroupBox3 = new GroupBox(this, 138, "GroupBox3");
		oDCtxtPredpis = new FixedText(this, 139, "txtPredpis");
		oDCDruhPredpisu = new SingleLineEdit(this, 140, "DruhPredpisu");
		oDCtxtPredpis1 = new FixedText(this, 141, "txtPredpis1");
		oDCdatpredpis = new SingleLineEdit(this, 142, "datpredpis");
		oDCtxtPredpis2 = new FixedText(this, 143, "txtPredpis2");
		oCCbtnPredpis = new PushButton(this, 144, "btnPredpis");
		oDCGroupBox4 = new GroupBox(this, 145, "GroupBox4");
		oDCtxtStorno = new FixedText(this, 146, "txtStorno");
		oDCdatstorno = new SingleLineEdit(this, 147, "datstorno");
		oCCbtnStornoDokladu = new PushButton(this, 148, "btnStornoDokladu");
		oCCbtnDelLastPrint = new PushButton(this, 149, "btnDelLastPrint");
		oDCGroupBox5 = new GroupBox(this, 150, "GroupBox5");
		oDCtxtByty = new FixedText(this, 151, "txtByty");
		oDCbyty = new SingleLineEdit(this, 152, "byty");
		oDCtxtStavby = new FixedText(this, 153, "txtStavby");
		oDCstavby = new SingleLineEdit(this, 154, "stavby");
		oDCtxtPozemky = new FixedText(this, 155, "txtPozemky");
		oDCpozemky = new SingleLineEdit(this, 156, "pozemky");
		oDCtxtPes = new FixedText(this, 157, "txtPes");
		oDCPes = new SingleLineEdit(this, 158, "Pes");
		oDCtxtAutpred = new FixedText(this, 159, "txtAutpred");
		oDCautpred = new SingleLineEdit(this, 160, "autpred");
		oDCtxtAutnevyh = new FixedText(this, 161, "txtAutnevyh");
		oDCautnevyh = new SingleLineEdit(this, 162, "autnevyh");
		oCCbtnRozdelBSP = new PushButton(this, 163, "btnRozdelBSP");
		oDCGroupBox7 = new GroupBox(this, 164, "GroupBox7");
		oDCtxtAdresat = new FixedText(this, 165, "txtAdresat");
		oDCadresat = new SingleLineEdit(this, 166, "adresat");
		oDCtxtTypGinis = new FixedText(this, 167, "txtTypGinis");
		oDCTypGinis = new SingleLineEdit(this, 168, "TypGinis");
		oDCtxtObalka = new FixedText(this, 169, "txtObalka");
		oDCobalka = new SingleLineEdit(this, 170, "obalka");
		oDCSC_KS1 = new FixedText(this, 171, "SC_KS1");
		oDCKodObalka = new SingleLineEdit(this, 172, "KodObalka");
		oDCtxtStavRegZaznamu = new FixedText(this, 173, "txtStavRegZaznamu");
		oDCStavRegZaznamu = new SingleLineEdit(this, 174, "StavRegZaznamu");
		oDCtxtcspisu = new FixedText(this, 175, "txtcspisu");
		oDCPidGinis = new SingleLineEdit(this, 176, "PidGinis");
		oDCtxtpov_rodcis = new FixedText(this, 177, "txtpov_rodcis");
		oDCpov_rodcis = new SingleLineEdit(this, 178, "pov_rodcis");
		oDCtxtIDPlatobnyModul = new FixedText(this, 179, "txtIDPlatobnyModul");
		oDCIDPlatobnyModul = new SingleLineEdit(this, 180, "IDPlatobnyModul");
		oCCbtnPlatobnyModul = new PushButton(this, 181, "btnPlatobnyModul");
		oDCGroupBox8 = new GroupBox(this, 182, "GroupBox8");
		oDCFixedText14 = new FixedText(this, 183, "FixedText14");
		oDCtxtcisloDMS = new FixedText(this, 184, "txtcisloDMS");
		oDCtxtDatumUlozenia = new FixedText(this, 185, "txtDatumUlozenia");
		oDCtxtVykonatelnost = new FixedText(this, 186, "txtVykonatelnost");
		oDCsingle_vykonatelnost = new FixedText(this, 187, "single_vykonatelnost");
		oCCbtnTlacDMS = new PushButton(this, 188, "btnTlacDMS");
		oCCbtnExportDoReg = new PushButton(this, 189, "btnExportDoReg");

		// Only some fields get a data column here: KS, PRAV, druhdokl, TlacTyp, adresat, obalka,
		// KodObalka, pov_rodcis and IDPlatobnyModul have none, yet NaplnOkno and UpdateOkno handle
		// them through PoliaDokladu like the rest.
		oDBRODCIS = new DataColumn(this, "RODCIS");
		oDBrodcis1 = new DataColumn(this, "rodcis1");
		oDBrodcis2 = new DataColumn(this, "rodcis2");
		oDBDruhPredpisu = new DataColumn(this, "DruhPredpisu");
		oDBPRIEZVISKO = new DataColumn(this, "PRIEZVISKO");
		oDBprijata = new DataColumn(this, "prijata");
		oDBDATUM = new DataColumn(this, "DATUM");
		oDBDATDOR = new DataColumn(this, "DATDOR");
		oDBcisdokl = new DataColumn(this, "cisdokl");
		oDBcpodania = new DataColumn(this, "cpodania");
		oDBsumadokl = new DataColumn(this, "sumadokl");
		oDBsumauhr = new DataColumn(this, "sumauhr");
		oDBsumazost = new DataColumn(this, "sumazost");
		oDBpopis = new DataColumn(this, "popis");
		oDBbyty = new DataColumn(this, "byty");
		oDBstavby = new DataColumn(this, "stavby");
		oDBpozemky = new DataColumn(this, "pozemky");
		oDBdatpredpis = new DataColumn(this, "datpredpis");
		oDBdatposta = new DataColumn(this, "datposta");
		oDBcisposta = new DataColumn(this, "cisposta");
		oDBStavRegZaznamu = new DataColumn(this, "StavRegZaznamu");
		oDBPidGinis = new DataColumn(this, "PidGinis");
		oDBDATPRAV = new DataColumn(this, "DATPRAV");
		oDBDATPRAV1 = new DataColumn(this, "DATPRAV1");
		oDBdatstorno = new DataColumn(this, "datstorno");
		oDBTypGinis = new DataColumn(this, "TypGinis");
		oDBPes = new DataColumn(this, "Pes");
		oDBautpred = new DataColumn(this, "autpred");
		oDBautnevyh = new DataColumn(this, "autnevyh");
		// PostInit must come after every control exists, because the NaplnOkno call inside it
		// walks PoliaDokladu, and a control not yet created would still be null there.
		PostInit(x);
	}

	/// <summary>The controls that show the fields of the document, each named like its field.</summary>
	protected Control[] PoliaDokladu => new Control[] { oDCRODCIS, oDCPRIEZVISKO, oDCrodcis1, oDCrodcis2, oDCKS, oDCPRAV, oDCDATUM, oDCDATDOR,
		oDCDATPRAV, oDCDATPRAV1, oDCcpodania, oDCcisdokl, oDCsumadokl, oDCsumauhr, oDCsumazost, oDCdruhdokl, oDCpopis, oDCprijata, oDCdatposta,
		oDCcisposta, oDCTlacTyp, oDCDruhPredpisu, oDCdatpredpis, oDCdatstorno, oDCbyty, oDCstavby, oDCpozemky, oDCPes, oDCautpred, oDCautnevyh,
		oDCadresat, oDCTypGinis, oDCobalka, oDCKodObalka, oDCStavRegZaznamu, oDCPidGinis, oDCpov_rodcis, oDCIDPlatobnyModul };

	/// <summary>
	/// The browser is the fourth argument; fewer arguments or NIL mean this window. Order matters:
	/// oAktBrowser must be set before NaplnOkno reads its server, and the caption must have the
	/// "[...]" form before StavRiadok runs, since StavRiadok rejects any other caption.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		__Usual uExtra = x != null && x.Length >= 4 ? x[3] : __Usual._NIL;
		// Without a browser of the caller's, the window browses its own server.
		oAktBrowser = uExtra.IsNil ? this : __Usual.ToObject(uExtra);
		Caption = "[Doklady]";
		Menu = new UHRMENU();
		NaplnOkno();
		// With a caller's browser, StavRiadok rewrites that browser's caption, not this window's.
		// That caption must already start with "[" and hold a "]", or only a warning is shown.
		StavRiadok(new __Usual(oAktBrowser));
		return __Usual._NIL;
	}

	/// <summary>A field edited by the user marks the document changed.</summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] x)
	{
		// The base runs first. Every call sets the flag, whatever the field then holds, and within
		// this code only UpdateOkno clears it.
		base.PreValidate(x);
		BolaZmena = true;
		return __Usual._NIL;
	}

	/// <summary>True when each date of the document is empty or a valid date; otherwise tells which one is not.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual KontrolyOk(params __Usual[] x)
	{
		// Only these seven controls are checked, in this order. The method returns at the first
		// bad one, so one message is shown and the later dates go unchecked.
		foreach (Control oDatum in new Control[] { oDCDATUM, oDCDATDOR, oDCDATPRAV, oDCDATPRAV1, oDCdatposta, oDCdatpredpis, oDCdatstorno })
		{
			string cDatum = XSharp.Core.Functions.AllTrim(AsString(oDatum.Value));
			// Both blank text and ".  ." count as no date. Any other text that CToD turns into the
			// null date fails, including text in date form whose day does not exist.
			if (cDatum.Length != 0 && cDatum != ".  ." && CToD(cDatum) == __Date.NullDate())
			{
				Utilities.Functions.OZT("Neplatný dátum", oDatum.Name + ": " + cDatum);
				return false;
			}
		}
		return true;
	}

	/// <summary>Fills the controls from the current record of the browser's server.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnOkno(params __Usual[] x)
	{
		// The server is taken from oAktBrowser on each call, so after that browser's server moves,
		// the controls show its new current record.
		object oServer = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
		foreach (Control oPole in PoliaDokladu)
		{
			__Usual uHodnota = Send(oServer, "FIELDGET", oPole.Name);
			// A CheckBox needs a logical value. When the field holds text instead, the box is
			// checked if the text matches ".T." under inexact comparison and cleared otherwise;
			// other controls take the field value as it is.
			oPole.Value = oPole is CheckBox && !uHodnota.IsLogic ? __Usual.__InexactEquals(uHodnota, ".T.") : uHodnota;
		}
		return __Usual._NIL;
	}

	/// <summary>Copies the controls to the current record of the browser's server and writes the record.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual UpdateOkno(params __Usual[] x)
	{
		object oServer = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
		// Every control in PoliaDokladu is written, including those the user left alone, so each
		// field of the record takes the value shown in the window.
		foreach (Control oPole in PoliaDokladu)
		{
			Send(oServer, "FIELDPUT", oPole.Name, oPole.Value);
		}
		// Update is sent once, after all FIELDPUT calls, and BolaZmena is cleared after it.
		Send(oServer, "Update");
		BolaZmena = false;
		return __Usual._NIL;
	}

	/// <summary>Writes "[name]  Veta:n/m[ Filter:..][ Index:...]" into the caption of the window given (else of this one).</summary>
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		object oOkno = x != null && x.Length >= 1 && !x[0].IsNil ? __Usual.ToObject(x[0]) : this;
		string cCaption = (string)IVarGet(oOkno, "Caption");
		// Example: the caption "[Doklady]  Veta:3/10" gives nKoniec 8, so only "[Doklady]" is
		// kept. With the server at record 4 of 10 and no filter or ordering, the result is
		// "[Doklady]  Veta:4/10", which replaces the old status rather than adding to it.
		int nKoniec = cCaption.IndexOf(']');
		// A caption without the bracket form is left unchanged, and a warning goes to the shell
		// window.
		if (!cCaption.StartsWith("[") || nKoniec < 0)
		{
			Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", cCaption + "-caption nemá tvar [...]");
			return __Usual._NIL;
		}
		object oServer = __Usual.ToObject(IVarGet(oOkno, "server"));
		string cOut = cCaption.Substring(0, nKoniec + 1) + "  Veta:" + AsString(IVarGet(oServer, "RecNo")) + "/" + AsString(IVarGet(oServer, "RecCount"));
		// The filter and the ordering come from globals, not from oOkno's server, so every window
		// that calls this shows the same ones.
		if (Global.Functions.UnicavoFilter.Length != 0)
		{
			cOut += " Filter:" + Global.Functions.UnicavoFilter;
		}
		if (Global.Functions.SQL_BYORDER.Length != 0)
		{
			cOut += " Index:" + Global.Functions.SQL_BYORDER;
		}
		IVarPut(oOkno, "Caption", cOut);
		return __Usual._NIL;
	}
}

/// <summary>The field names of the documents table (doklady) as symbols.</summary>
internal static class c
{
	/// <summary>
	/// The symbols hold upper-case field names. TMST has no control in PoliaDokladu, and the
	/// methods above pass field names as strings taken from the controls rather than these symbols.
	/// </summary>
	internal static readonly __Symbol _adresat = new __Symbol("ADRESAT");
	internal static readonly __Symbol _autnevyh = new __Symbol("AUTNEVYH");
	internal static readonly __Symbol _autpred = new __Symbol("AUTPRED");
	internal static readonly __Symbol _byty = new __Symbol("BYTY");
	internal static readonly __Symbol _cisdokl = new __Symbol("CISDOKL");
	internal static readonly __Symbol _cisposta = new __Symbol("CISPOSTA");
	internal static readonly __Symbol _cpodania = new __Symbol("CPODANIA");
	internal static readonly __Symbol _datdor = new __Symbol("DATDOR");
	internal static readonly __Symbol _datposta = new __Symbol("DATPOSTA");
	internal static readonly __Symbol _datprav = new __Symbol("DATPRAV");
	internal static readonly __Symbol _datprav1 = new __Symbol("DATPRAV1");
	internal static readonly __Symbol _datpredpis = new __Symbol("DATPREDPIS");
	internal static readonly __Symbol _datstorno = new __Symbol("DATSTORNO");
	internal static readonly __Symbol _datum = new __Symbol("DATUM");
	internal static readonly __Symbol _druhdokl = new __Symbol("DRUHDOKL");
	internal static readonly __Symbol _druhpredpisu = new __Symbol("DRUHPREDPISU");
	internal static readonly __Symbol _idplatobnymodul = new __Symbol("IDPLATOBNYMODUL");
	internal static readonly __Symbol _kodobalka = new __Symbol("KODOBALKA");
	internal static readonly __Symbol _ks = new __Symbol("KS");
	internal static readonly __Symbol _obalka = new __Symbol("OBALKA");
	internal static readonly __Symbol _pes = new __Symbol("PES");
	internal static readonly __Symbol _pidginis = new __Symbol("PIDGINIS");
	internal static readonly __Symbol _popis = new __Symbol("POPIS");
	internal static readonly __Symbol _pov_rodcis = new __Symbol("POV_RODCIS");
	internal static readonly __Symbol _pozemky = new __Symbol("POZEMKY");
	internal static readonly __Symbol _prav = new __Symbol("PRAV");
	internal static readonly __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
	internal static readonly __Symbol _prijata = new __Symbol("PRIJATA");
	internal static readonly __Symbol _rodcis = new __Symbol("RODCIS");
	internal static readonly __Symbol _rodcis1 = new __Symbol("RODCIS1");
	internal static readonly __Symbol _rodcis2 = new __Symbol("RODCIS2");
	internal static readonly __Symbol _stavby = new __Symbol("STAVBY");
	internal static readonly __Symbol _stavregzaznamu = new __Symbol("STAVREGZAZNAMU");
	internal static readonly __Symbol _sumadokl = new __Symbol("SUMADOKL");
	internal static readonly __Symbol _sumauhr = new __Symbol("SUMAUHR");
	internal static readonly __Symbol _sumazost = new __Symbol("SUMAZOST");
	internal static readonly __Symbol _tlactyp = new __Symbol("TLACTYP");
	internal static readonly __Symbol _tmst = new __Symbol("TMST");
	internal static readonly __Symbol _typginis = new __Symbol("TYPGINIS");
}
