/*
 * Builds the waste fee window. The constructor creates the record controls and a waste-type combo
 * filled from G_A_POPIS. It also creates a person list (a ListView with its edits and buttons),
 * sets four date edits to the null date, locks the Edity fields, hides the person-list controls
 * and calls PostInit. EnableOdpady unlocks the same fields. NaplnOdpady loads the browse's current
 * record through Okno006.NaplnOkno, and HideShow switches between the period and the chairs
 * according to the chosen type. CelkPrepocet recalculates records with PrepocetDane. The
 * person-list buttons pass their controls on to the Z23_pelnevik functions.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Z23_pelnevik.WasteWaterIds;

/// <summary>The construction of the waste fee window (Telvanex) and the members its code calls.</summary>
public partial class W_OdpadyTelvanex
{
	protected SingleLineEdit oDCRODCIS, oDCrodcis1, oDCPRIEZVISKO, oDCKS, oDCulica, oDCsupcis, oDCDATVYST, oDCod1, oDCdo1, oDCdatstorno;
	protected SingleLineEdit oDCdruh, oDCpocet, oDCmnozstvo, oDCstolicky, oDCsadzba, oDCsadzba1, oDCPocetNadob, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan;
	protected SingleLineEdit oDCspolu, oDCulava, oDCpoplatok, oDCPOZN, oDCcfaktury, oDCtmst;
	protected SingleLineEdit oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCidzoznam;
	protected ComboBox oDCtyp_odpad;
	protected CheckBox oDCPrav, oDCkorekcia;
	protected ListView oDCZoznamView;
	protected FixedText oDCFixedTextpriezv, oDCFixedTextmeno, oDCFixedTextdatnar, oDCtxtRC, oDCtxtPoznamka;
	protected PushButton oCCbtnPridat, oCCbtnUpravit, oCCbtnVymazat, oCCbtnNuluj, oCCbtnOK, oCCbtnOpustit, oCCbtnKoef;
	/// <summary>The browse window an edit form belongs to (uExtra).</summary>
	protected object oAktBrowser;
	/// <summary>
	/// Set to true by CelkPrepocet after each record is recalculated.
	/// </summary>
	protected bool BolaZmena;

	/// <summary>(owner, resource id, server, uExtra): without uExtra the fee browse, with it the edit form of that browse.</summary>
	public W_OdpadyTelvanex(params __Usual[] x) : base(x)
	{
		Caption = "[Odpady]";
		oDCRODCIS = new SingleLineEdit(this, W_ODPADYVODERADY_RODCIS, "RODCIS");
		oDCrodcis1 = new SingleLineEdit(this, W_ODPADYVODERADY_RODCIS1, "RODCIS1");
		oDCPRIEZVISKO = new SingleLineEdit(this, W_ODPADYVODERADY_PRIEZVISKO, "PRIEZVISKO");
		oDCKS = new SingleLineEdit(this, W_ODPADYVODERADY_KS, "KS");
		oDCPrav = new CheckBox(this, W_ODPADYVODERADY_PRAV, "PRAV", "Právnická osoba");
		oDCulica = new SingleLineEdit(this, W_ODPADYVODERADY_ULICA, "ULICA");
		oDCsupcis = new SingleLineEdit(this, 0, "SUPCIS");
		oDCDATVYST = new SingleLineEdit(this, W_ODPADYVODERADY_DATVYST, "DATVYST");
		oDCod1 = new SingleLineEdit(this, W_ODPADYVODERADY_OD1, "OD1");
		oDCdo1 = new SingleLineEdit(this, W_ODPADYVODERADY_DO1, "DO1");
		oDCtyp_odpad = new ComboBox(this, W_ODPADYVODERADY_TYP_ODPAD, "TYP_ODPAD");
		oDCdruh = new SingleLineEdit(this, 0, "DRUH");
		oDCpocet = new SingleLineEdit(this, W_ODPADYVODERADY_POCET, "POCET");
		oDCmnozstvo = new SingleLineEdit(this, 0, "MNOZSTVO");
		oDCstolicky = new SingleLineEdit(this, W_ODPADYVODERADY_STOLICKY, "STOLICKY");
		oDCPocetNadob = new SingleLineEdit(this, 0, "POCETNADOB");
		oDCsadzba = new SingleLineEdit(this, W_ODPADYVODERADY_SADZBA, "SADZBA");
		oDCsadzba1 = new SingleLineEdit(this, 0, "SADZBA1");
		oDCulava = new SingleLineEdit(this, W_ODPADYVODERADY_ULAVA, "ULAVA");
		oDCpoplatok = new SingleLineEdit(this, W_ODPADYVODERADY_POPLATOK, "POPLATOK");
		oDCP_DAN = new SingleLineEdit(this, W_ODPADYVODERADY_P_DAN, "P_DAN");
		oDCuhrp_dan = new SingleLineEdit(this, W_ODPADYVODERADY_UHRP_DAN, "UHRP_DAN");
		oDCzvysp_dan = new SingleLineEdit(this, W_ODPADYVODERADY_ZVYSP_DAN, "ZVYSP_DAN");
		oDCspolu = new SingleLineEdit(this, W_ODPADYVODERADY_SPOLU, "SPOLU");
		oDCdatstorno = new SingleLineEdit(this, W_ODPADYVODERADY_DATSTORNO, "DATSTORNO");
		oDCkorekcia = new CheckBox(this, W_ODPADYVODERADY_KOREKCIA, "KOREKCIA", "Ručná korekcia");
		oDCPOZN = new SingleLineEdit(this, W_ODPADYVODERADY_POZN, "POZN");
		oDCcfaktury = new SingleLineEdit(this, 0, "CFAKTURY");
		oDCtmst = new SingleLineEdit(this, W_ODPADYVODERADY_TMST, "TMST");
		oCCbtnKoef = new PushButton(this, 0, "btnKoef", "Koeficienty");
		oDCZoznamView = new ListView(this, W_ODPADYVODERADY_ZOZNAMVIEW, "ZoznamView");
		oDCFixedTextpriezv = new FixedText(this, W_ODPADYVODERADY_FIXEDTEXTPRIEZV, "FixedTextpriezv", "Priezvisko");
		oDCpriezv1 = new SingleLineEdit(this, W_ODPADYVODERADY_PRIEZV1, "priezv1");
		oDCFixedTextmeno = new FixedText(this, W_ODPADYVODERADY_FIXEDTEXTMENO, "FixedTextmeno", "Meno");
		oDCmeno1 = new SingleLineEdit(this, W_ODPADYVODERADY_MENO1, "meno1");
		oDCFixedTextdatnar = new FixedText(this, W_ODPADYVODERADY_FIXEDTEXTDATNAR, "FixedTextdatnar", "Dátum narodenia");
		oDCdatnar1 = new SingleLineEdit(this, W_ODPADYVODERADY_DATNAR1, "datnar1");
		oDCulica1 = new SingleLineEdit(this, W_ODPADYVODERADY_ULICA1, "ulica1");
		oDCtxtRC = new FixedText(this, W_ODPADYVODERADY_TXTRC, "txtRC", "Rodné číslo");
		oDCrc = new SingleLineEdit(this, W_ODPADYVODERADY_RC, "rc");
		oDCtxtPoznamka = new FixedText(this, W_ODPADYVODERADY_TXTPOZNAMKA, "txtPoznamka", "Poznámka");
		oDCpoznamka = new SingleLineEdit(this, W_ODPADYVODERADY_POZNAMKA, "poznamka");
		oDCidzoznam = new SingleLineEdit(this, W_ODPADYVODERADY_IDZOZNAM, "idzoznam");
		oCCbtnPridat = new PushButton(this, W_ODPADYVODERADY_BTNPRIDAT, "btnPridat", "Pridať");
		oCCbtnUpravit = new PushButton(this, W_ODPADYVODERADY_BTNUPRAVIT, "btnUpravit", "Upraviť");
		oCCbtnVymazat = new PushButton(this, W_ODPADYVODERADY_BTNVYMAZAT, "btnVymazat", "Vymazať");
		oCCbtnNuluj = new PushButton(this, W_ODPADYVODERADY_BTNNULUJ, "btnNuluj", "Nuluj");
		oCCbtnOK = new PushButton(this, W_ODPADYVODERADY_BTNOK, "btnOK", "OK");
		oCCbtnOpustit = new PushButton(this, W_ODPADYVODERADY_BTNOPUSTIT, "btnOpustit", "Opustiť");
		// The combo shows the same G_A_POPIS texts that Okno006.HideShow searches with AScan, so
		// the chosen text maps back to its position in G_A_DRUH.
		oDCtyp_odpad.FillUsing(G_A_POPIS);
		// Okno006.NaplnOkno converts a string field with CToD only when the control already holds
		// a date. These four edits therefore must hold a date, here the null date, before a record
		// is loaded, or its dd.mm.yyyy text would stay a string.
		oDCDATVYST.Value = oDCod1.Value = oDCdo1.Value = oDCdatstorno.Value = __Date.NullDate();
		// Locks only the controls listed by Edity; every other control is left as created.
		Okno006.Zamkni(true, Edity());
		// The person list is edited only in the edit form (PostInit shows it there).
		foreach (Control oControl in new Control[] { oDCFixedTextpriezv, oDCpriezv1, oDCFixedTextmeno, oDCmeno1, oDCFixedTextdatnar, oDCdatnar1, oDCulica1,
			oDCtxtRC, oDCrc, oDCtxtPoznamka, oDCpoznamka, oDCidzoznam, oCCbtnPridat, oCCbtnUpravit, oCCbtnVymazat, oCCbtnNuluj, oCCbtnOK, oCCbtnOpustit })
		{
			oControl.Hide();
		}
		// PostInit runs after the controls are built, locked and hidden, so it starts from that
		// state.
		PostInit(x);
	}

	/// <summary>The fields an edit form lets the user change.</summary>
	Control[] Edity()
	{
		// RODCIS, POCET, SADZBA, P_DAN, the sums and the person list are missing here, so neither
		// the constructor lock nor EnableOdpady touches them.
		return new Control[] { oDCrodcis1, oDCPRIEZVISKO, oDCKS, oDCPrav, oDCulica, oDCsupcis, oDCDATVYST, oDCod1, oDCdo1, oDCtyp_odpad,
			oDCmnozstvo, oDCstolicky, oDCPocetNadob, oDCulava, oDCdatstorno, oDCkorekcia, oDCPOZN, oDCcfaktury };
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableOdpady(params __Usual[] x)
	{
		// Undoes the constructor's lock on exactly the same controls.
		Okno006.Zamkni(false, Edity());
		return __Usual._NIL;
	}

	/// <summary>The edit form takes the values of the browse's current record.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnOdpady(params __Usual[] x)
	{
		// Reads Server from the browse stored in oAktBrowser, so the form shows that browse's
		// current record.
		return Okno006.NaplnOkno(this, XSharp.RT.Functions.IVarGet(oAktBrowser, "Server"));
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual HideShow(params __Usual[] x)
	{
		// With "a", the period (OD1, DO1) is shown only when the type's G_A_DRUH entry starts with
		// a lower-case "a", and STOLICKY is hidden. Any other first letter, or a type text not
		// found in G_A_POPIS, does the reverse.
		return Okno006.HideShow(this, oDCtyp_odpad.Value, "a");
	}

	[ClipperCallingConvention(new string[] { "oListView", "symStlpec", "nSirka", "cNadpis" })]
	public virtual __Usual PridajColumn(params __Usual[] x)
	{
		((ListView)__Usual.ToObject(x[0])).AddColumn(x[1], x[2], x[3]);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>
	/// Recalculates every record of the selection cSql and saves those whose fee changes; with
	/// lVsetky every record.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cSql", "lVsetky" })]
	public virtual __Usual CelkPrepocet(params __Usual[] x)
	{
		// Each record is loaded into this window, recalculated by PrepocetDane, marked in
		// BolaZmena and saved by UpdOdpady. oDCP_DAN is the fee control handed to the loop.
		return Okno005.CelkPrepocet(x, oIndex => Okno006.NaplnOkno(this, oIndex), oDCP_DAN, () =>
		{
			PrepocetDane();
			BolaZmena = true;
		}, oIndex => UpdOdpady(oIndex));
	}

	/// <summary>Moves the current record to another payer (asked for in a dialog).</summary>
	[ClipperCallingConvention(new string[] { "prodcis" })]
	public virtual __Usual PoplZmenaVlastnika(params __Usual[] x)
	{
		// When oAktBrowser is null, this window's own Server is used, so the owner change works
		// from both the browse and the edit form.
		return Utilities.Functions.ChangeDznOwner(G_FORMAT[0], x.Length >= 1 ? x[0] : __Usual._NIL, this, XSharp.RT.Functions.IVarGet(oAktBrowser ?? this, "Server"));
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		// Passes pPocet, or NIL when no argument was given, together with this window.
		return Utilities.Functions.F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
	}

	// The buttons of the person list hand their controls to the functions of Z23_pelnevik.
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnPridat(params __Usual[] x)
	{
		// Adding gets the list, the person edits and oDCtmst, the control bound to TMST.
		return Z23_pelnevik.Functions.btnPridat(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCtmst);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnUpravit(params __Usual[] x)
	{
		// Editing also gets the five buttons in the same order that btnOK and btnOpustit receive
		// them.
		return Z23_pelnevik.Functions.btnUpravit(oDCZoznamView, oDCidzoznam, oDCpriezv1, oDCmeno1, oDCrc, oDCdatnar1, oDCulica1, oDCpoznamka,
			oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnVymazat(params __Usual[] x)
	{
		// Deleting needs only the TMST control and the list.
		return Z23_pelnevik.Functions.btnVymazat(oDCtmst, oDCZoznamView);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNuluj(params __Usual[] x)
	{
		// Clearing gets only the six person edits.
		return Z23_pelnevik.Functions.btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		// Confirming gets the list, the person edits, the hidden idzoznam and TMST controls, and
		// the buttons.
		return Z23_pelnevik.Functions.btnOK(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCidzoznam, oDCtmst,
			oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOpustit(params __Usual[] x)
	{
		// Leaving gets the person edits and the same five buttons, but not the list.
		return Z23_pelnevik.Functions.btnOpustit(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka,
			oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	}
}
