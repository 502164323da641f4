/*
 * Builds the waste fee window by containers, which serves both as the browse of fee records and,
 * when given a fourth argument, as the edit form of that browse. The constructor creates controls
 * named after the table's fields, fills the waste type list from G_A_POPIS, locks the editable
 * fields and then runs PostInit, which picks the role and stores the calling browse in
 * oAktBrowser. OK, Opustiť and Užívateľ__1 hand their work to Okno006 together with that browse,
 * EnableOdpady unlocks the fields, and PrepocetDane picks a recalculation by the year in G_ROK.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Z23_pelnevik.WasteIds;

/// <summary>The construction of the waste fee window by containers (Weldator) and the members its code calls.</summary>
public partial class W_OdpadyWeldator
{
	protected SingleLineEdit oDCRODCIS, oDCtmst, oDCdruh, oDCpocet, oDCmnozstvo, oDCstolicky, oDCPocetNadob, oDCPocetOsob, oDCsadzba, oDCsadzba1;
	protected SingleLineEdit oDCulava, oDCpoplatok, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCpoplatok_predch_rok, oDCvyuctovanie_predch_rok;
	protected ComboBox oDCtyp_odpad;
	protected CheckBox oDCkorekcia;
	protected ListView oDCZoznamView;
	/// <summary>
	/// Passed to Okno006.Opustit as lZmena: when true, leaving the form asks the user before
	/// closing without saving.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>The browse an edit form belongs to (uExtra).</summary>
	protected DataWindow oAktBrowser;

	/// <summary>(owner, resource id, server, uExtra): without uExtra the fee browse, with it the edit form of that browse.</summary>
	public W_OdpadyWeldator(params __Usual[] x) : base(x)
	{
		Caption = "[Odpady]";
		oDCRODCIS = new SingleLineEdit(this, W_ODPADY_RODCIS, "RODCIS");
		oDCtmst = new SingleLineEdit(this, 0, "TMST");
		oDCtyp_odpad = new ComboBox(this, W_ODPADY_TYP_ODPAD, "TYP_ODPAD");
		oDCdruh = new SingleLineEdit(this, 0, "DRUH");
		oDCpocet = new SingleLineEdit(this, W_ODPADY_POCET, "POCET");
		oDCmnozstvo = new SingleLineEdit(this, 0, "MNOZSTVO");
		oDCstolicky = new SingleLineEdit(this, W_ODPADY_STOLICKY, "STOLICKY");
		oDCPocetNadob = new SingleLineEdit(this, 0, "POCETNADOB");
		oDCPocetOsob = new SingleLineEdit(this, 0, "POCETOSOB");
		oDCsadzba = new SingleLineEdit(this, W_ODPADY_SADZBA, "SADZBA");
		oDCsadzba1 = new SingleLineEdit(this, 0, "SADZBA1");
		oDCulava = new SingleLineEdit(this, W_ODPADY_ULAVA, "ULAVA");
		oDCkorekcia = new CheckBox(this, W_ODPADY_KOREKCIA, "KOREKCIA", "Ručná korekcia");
		oDCpoplatok = new SingleLineEdit(this, W_ODPADY_POPLATOK, "POPLATOK");
		oDCpoplatok_predch_rok = new SingleLineEdit(this, 0, "POPLATOK_PREDCH_ROK");
		oDCvyuctovanie_predch_rok = new SingleLineEdit(this, 0, "VYUCTOVANIE_PREDCH_ROK");
		oDCP_DAN = new SingleLineEdit(this, W_ODPADY_P_DAN, "P_DAN");
		oDCuhrp_dan = new SingleLineEdit(this, W_ODPADY_UHRP_DAN, "UHRP_DAN");
		oDCzvysp_dan = new SingleLineEdit(this, W_ODPADY_ZVYSP_DAN, "ZVYSP_DAN");
		oDCZoznamView = new ListView(this, 0, "ZoznamView");
		oDCtyp_odpad.FillUsing(G_A_POPIS);
		// Every form starts with its editable fields read-only; EnableOdpady unlocks them. Edity
		// builds a new array on each call, so both calls cover the same seven controls.
		Okno006.Zamkni(true, Edity());
		// Must follow the creation of the controls, because the edit form fills them from the
		// browse's current record by matching control names to field names.
		PostInit(x);
	}

	/// <summary>The fields an edit form lets the user change.</summary>
	Control[] Edity()
	{
		return new Control[] { oDCtyp_odpad, oDCpocet, oDCmnozstvo, oDCstolicky, oDCPocetNadob, oDCulava, oDCkorekcia };
	}

	public override __Usual PostInit(params __Usual[] x)
	{
		// Null for a browse, so only an edit form has a browse to save into and reopen.
		oAktBrowser = Okno006.PostInit(this, x, "[Odpady-oprava]");
		return __Usual._NIL;
	}

	public override __Usual OK(params __Usual[] x)
	{
		return Okno006.OK(this, oAktBrowser);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Opustiť(params __Usual[] x)
	{
		return Okno006.Opustit(this, oAktBrowser, BolaZmena);
	}

	/// <summary>Celkový prepočet: the selection recalculated on an edit form of this browse.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] x)
	{
		// Passing this browse as the fourth argument makes the new window an edit form, so
		// CelkPrepocet can load each record of the selection into its controls.
		return Okno006.CelkPrepocet(this, new W_OdpadyWeldator(Owner, __Usual._NIL, __Usual._NIL, this));
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableOdpady(params __Usual[] x)
	{
		Okno006.Zamkni(false, Edity());
		return __Usual._NIL;
	}

	/// <summary>The fee by the rules of the year: 2025 on, 2024, else the older ones.</summary>
	[ClipperCallingConvention(new string[] { "BezZapisu" })]
	public virtual __Usual PrepocetDane(params __Usual[] x)
	{
		__Usual nRok = XSharp.RT.Functions.Val(G_ROK);
		// G_ROK "2024" gives Val 2024 and PrepocetDaneWeldator2024; "2023" falls to
		// PrepocetDaneWeldator. The arguments pass through, so BezZapisu reaches the chosen
		// method.
		return nRok >= 2025 ? PrepocetDaneWeldator2025(x) : nRok >= 2024 ? PrepocetDaneWeldator2024(x) : PrepocetDaneWeldator(x);
	}

	/// <summary>The person list of the record ptmst.</summary>
	[ClipperCallingConvention(new string[] { "ptmst" })]
	public virtual __Usual NaplnZoznam(params __Usual[] x)
	{
		return Z23_pelnevik.Functions.NaplnZoznam(x.Length >= 1 ? x[0] : __Usual._NIL, oDCZoznamView);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual HideShow(params __Usual[] x)
	{
		// With an empty list of day-counting kinds, lDni is false for every type, so OD1 and DO1
		// are hidden wherever they exist and STOLICKY is shown.
		return Okno006.HideShow(this, oDCtyp_odpad.Value, "");
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		return Utilities.Functions.F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
	}
}
