/*
 * Builds the alcohol and tobacco fee window. The constructor creates each control bound by name,
 * plus three euro edits with captions and matching data columns. It then locks the controls listed
 * by Edity before PostInit runs. EnableAlkohol unlocks that same list, which is how the read-only
 * view becomes an edit form. CelkPrepocet gives Okno005.CelkPrepocet a record loader
 * (NaplnAlkohol), the total control oDCspolu, a balance recomputation and a saver (UpdAlkohol).
 * StavRiadok, PoplZmenaVlastnika and _Návrat pass this window on to shared helpers.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static Global.Functions;
using static Utilities.Functions;
using static GardaFen.AlcoholFormFieldIds;

/// <summary>The construction of the alcohol and tobacco fee window and the members its code calls.</summary>
public partial class W_Alkohol
{
	protected SingleLineEdit oDCRODCIS, oDCrodcis1, surnameEdit, countEdit, oDCDATUMOD, dateToEdit, nameLine1Edit, nameLine2Edit;
	protected SingleLineEdit oDCtyp_lok, oDCulica, postalCodeEdit, oDCcis_kon, oDCsplatnost, oDCdatuhrady, oDCregal, oDCTELEFON;
	protected SingleLineEdit oDCPREDCENA, alcohol10Edit, oDCtabak, tobacco10Edit, oDCulava_perc, oDCulava, oDCzaloha, taxEdit, oDCspolu;
	protected SingleLineEdit oDCpokuty, paidTaxEdit, paidPenaltyEdit, increasedTaxEdit, increasedPenaltyEdit, oDCeP_DAN, oDCeuhrp_dan, oDCespolu;
	protected MultiLineEdit noteEdit;
	protected CheckBox oDCPrav;
	/// <summary>
	/// The euro captions, edits and data columns are built together, and each data column has the
	/// same name and caption as its edit.
	/// </summary>
	protected FixedText oDCtxtep_dan, oDCtxteuhrp_dan, oDCtxtespolu;
	protected DataColumn oDBeP_DAN, oDBeuhrp_dan, oDBespolu;
	/// <summary>The browse window an edit form belongs to (uExtra).</summary>
	protected __Usual oAktBrowser;
	protected bool BolaZmena;

	/// <summary>(owner, resource id, server, uExtra): without uExtra the fee browse, with it the edit form of that browse.</summary>
	public W_Alkohol(params __Usual[] x) : base(x)
	{
		Caption = "[Alkohol]";
		oDCRODCIS = new SingleLineEdit(this, W_ALKOHOL_RODCIS, "RODCIS");
		oDCrodcis1 = new SingleLineEdit(this, W_ALKOHOL_RODCIS1, "RODCIS1");
		surnameEdit = new SingleLineEdit(this, W_ALKOHOL_PRIEZVISKO, "PRIEZVISKO");
		countEdit = new SingleLineEdit(this, W_ALKOHOL_KS, "KS");
		oDCPrav = new CheckBox(this, W_ALKOHOL_PRAV, "PRAV", "Právnická osoba");
		oDCDATUMOD = new SingleLineEdit(this, W_ALKOHOL_DATUMOD, "DATUMOD");
		dateToEdit = new SingleLineEdit(this, W_ALKOHOL_DATUMDO, "DATUMDO");
		nameLine1Edit = new SingleLineEdit(this, W_ALKOHOL_NAZOV1, "NAZOV1");
		nameLine2Edit = new SingleLineEdit(this, W_ALKOHOL_NAZOV2, "NAZOV2");
		oDCtyp_lok = new SingleLineEdit(this, W_ALKOHOL_TYP_LOK, "TYP_LOK");
		oDCulica = new SingleLineEdit(this, W_ALKOHOL_ULICA, "ULICA");
		postalCodeEdit = new SingleLineEdit(this, W_ALKOHOL_PSC, "PSC");
		oDCcis_kon = new SingleLineEdit(this, W_ALKOHOL_CIS_KON, "CIS_KON");
		oDCsplatnost = new SingleLineEdit(this, W_ALKOHOL_SPLATNOST, "SPLATNOST");
		oDCdatuhrady = new SingleLineEdit(this, W_ALKOHOL_DATUHRADY, "DATUHRADY");
		oDCregal = new SingleLineEdit(this, W_ALKOHOL_REGAL, "REGAL");
		oDCTELEFON = new SingleLineEdit(this, W_ALKOHOL_TELEFON, "TELEFON");
		oDCPREDCENA = new SingleLineEdit(this, W_ALKOHOL_PREDCENA, "PREDCENA");
		alcohol10Edit = new SingleLineEdit(this, W_ALKOHOL_ALK_10, "ALK_10");
		oDCtabak = new SingleLineEdit(this, W_ALKOHOL_TABAK, "TABAK");
		tobacco10Edit = new SingleLineEdit(this, W_ALKOHOL_TABAK_10, "TABAK_10");
		oDCulava_perc = new SingleLineEdit(this, W_ALKOHOL_ULAVA_PERC, "ULAVA_PERC");
		oDCulava = new SingleLineEdit(this, W_ALKOHOL_ULAVA, "ULAVA");
		oDCzaloha = new SingleLineEdit(this, W_ALKOHOL_ZALOHA, "ZALOHA");
		taxEdit = new SingleLineEdit(this, W_ALKOHOL_P_DAN, "P_DAN");
		oDCpokuty = new SingleLineEdit(this, W_ALKOHOL_POKUTY, "POKUTY");
		paidTaxEdit = new SingleLineEdit(this, W_ALKOHOL_UHRP_DAN, "UHRP_DAN");
		paidPenaltyEdit = new SingleLineEdit(this, W_ALKOHOL_UHRPOK, "UHRPOK");
		increasedTaxEdit = new SingleLineEdit(this, W_ALKOHOL_ZVYSP_DAN, "ZVYSP_DAN");
		increasedPenaltyEdit = new SingleLineEdit(this, W_ALKOHOL_ZVYSPOK, "ZVYSPOK");
		oDCspolu = new SingleLineEdit(this, W_ALKOHOL_SPOLU, "SPOLU");
		noteEdit = new MultiLineEdit(this, W_ALKOHOL_POZN, "POZN");
		oDCtxtep_dan = new FixedText(this, W_ALKOHOL_TXTEP_DAN, "txtep_dan", "Daň €");
		oDCeP_DAN = new SingleLineEdit(this, W_ALKOHOL_EP_DAN, "eP_DAN");
		oDCtxteuhrp_dan = new FixedText(this, W_ALKOHOL_TXTEUHRP_DAN, "txteuhrp_dan", "Uhradená daň €");
		oDCeuhrp_dan = new SingleLineEdit(this, W_ALKOHOL_EUHRP_DAN, "euhrp_dan");
		oDCtxtespolu = new FixedText(this, W_ALKOHOL_TXTESPOLU, "txtespolu", "Spolu €");
		oDCespolu = new SingleLineEdit(this, W_ALKOHOL_ESPOLU, "espolu");
		// The data columns are held in fields but not attached to any control here.
		oDBeP_DAN = new DataColumn("eP_DAN", "Daň €");
		oDBeuhrp_dan = new DataColumn("euhrp_dan", "Uhradená daň €");
		oDBespolu = new DataColumn("espolu", "Spolu €");
		// Edity leaves out the euro edits, so this loop does not make them read-only; it locks
		// only the listed fields.
		foreach (Control oEdit in Edity())
		{
			oEdit.ReadOnly = true;
		}
		// PostInit comes after every control exists and the lock is applied, so whatever it does
		// sees the window fully built and read-only.
		PostInit(x);
	}

	/// <summary>The fields an edit form lets the user change.</summary>
	Control[] Edity()
	{
		// A new array is built on each call, and the same list drives both the lock in the
		// constructor and the unlock in EnableAlkohol. A control added to the window must also be
		// added here, or it is neither locked nor made editable.
		return new Control[] { oDCRODCIS, oDCrodcis1, surnameEdit, countEdit, oDCPrav, oDCDATUMOD, dateToEdit, nameLine1Edit, nameLine2Edit,
			oDCtyp_lok, oDCulica, postalCodeEdit, oDCcis_kon, oDCsplatnost, oDCdatuhrady, oDCregal, oDCTELEFON, oDCPREDCENA, alcohol10Edit,
			oDCtabak, tobacco10Edit, oDCulava_perc, oDCulava, oDCzaloha, taxEdit, oDCpokuty, paidTaxEdit, paidPenaltyEdit, increasedTaxEdit,
			increasedPenaltyEdit, oDCspolu, noteEdit };
	}

	/// <summary>
	/// Sets every control of Edity editable again, leaving the euro edits as they were.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableAlkohol(params __Usual[] x)
	{
		foreach (Control oEdit in Edity())
		{
			oEdit.ReadOnly = false;
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>
	/// Goes through the selection cSql, recomputes each record's balances (tax less paid, penalties
	/// less paid, their total) and saves the records whose total changes; with lVsetky every record.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cSql", "lVsetky" })]
	public virtual __Usual CelkPrepocet(params __Usual[] x)
	{
		// The three lambdas run once per record: NaplnAlkohol loads it, the middle one recomputes
		// the balances and UpdAlkohol saves it. oDCspolu is the total the summary ties to the save
		// decision.
		return Okno005.CelkPrepocet(x, oIndex => NaplnAlkohol(oIndex), oDCspolu, () =>
		{
			// The order matters because the total reads both differences. For example, tax 120
			// with 50 paid gives 70, and penalties 10 with 10 paid give 0. The total is then
			// EuroOdsekni(70 + 0).
			increasedTaxEdit.Value = taxEdit.Value - paidTaxEdit.Value;
			increasedPenaltyEdit.Value = oDCpokuty.Value - paidPenaltyEdit.Value;
			oDCspolu.Value = EuroOdsekni(increasedTaxEdit.Value + increasedPenaltyEdit.Value);
		}, oIndex => UpdAlkohol(oIndex));
	}

	/// <summary>Moves the current record to another payer (asked for in a dialog), as for the property tax.</summary>
	[ClipperCallingConvention(new string[] { "prodcis" })]
	public virtual __Usual PoplZmenaVlastnika(params __Usual[] x)
	{
		// Uses the first table name in G_FORMAT and this window's Server; a missing prodcis
		// argument is passed as NIL.
		return ChangeDznOwner(G_FORMAT[0], x.Length >= 1 ? x[0] : __Usual._NIL, this, Server);
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		// Passes pPocet, or NIL when no argument was given, together with this window.
		return F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
	}
}
