using VO;
using XSharp;
using XSharp.Internal;
using static GardaFen.PublicFormControls;

/// <summary>The construction of the public-space fee window of 2024 (the controls and ids of W_Verej) and the members its code calls.</summary>
public partial class W_VerejZB
{
	protected CheckBox oDCkorekcia;
	protected ComboBox KindComboBox;
	protected SingleLineEdit oDCDATUMOD, DateToEdit, DayCountEdit, AreaEdit, RateEdit, AmountEdit, oDCFYZ_SADZBA, PhysicalAmountEdit;
	protected SingleLineEdit oDCperc, oDCulava, TaxEdit, PaidTaxEdit, oDCPokuty, oDCspolu;

	/// <summary>(owner, resource id, server, uExtra): the fee browse with its form.</summary>
	public W_VerejZB(params __Usual[] x) : base(x)
	{
		Caption = "[Verejné priestranstvo 2024]";
		KindComboBox = new ComboBox(this, W_VEREJ_DRUH, "DRUH");
		oDCDATUMOD = new SingleLineEdit(this, W_VEREJ_DATUMOD, "DATUMOD");
		DateToEdit = new SingleLineEdit(this, W_VEREJ_DATUMDO, "DATUMDO");
		oDCkorekcia = new CheckBox(this, W_VEREJ_KOREKCIA, "KOREKCIA", "Korekcia");
		DayCountEdit = new SingleLineEdit(this, W_VEREJ_DNI, "DNI");
		AreaEdit = new SingleLineEdit(this, W_VEREJ_VYMERA, "VYMERA");
		RateEdit = new SingleLineEdit(this, W_VEREJ_SADZBA, "SADZBA");
		AmountEdit = new SingleLineEdit(this, W_VEREJ_MA_DAT, "MA_DAT");
		oDCFYZ_SADZBA = new SingleLineEdit(this, W_VEREJ_FYZ_SADZBA, "FYZ_SADZBA");
		PhysicalAmountEdit = new SingleLineEdit(this, W_VEREJ_FYZ_MA_DAT, "FYZ_MA_DAT");
		oDCperc = new SingleLineEdit(this, W_VEREJ_PERC, "PERC");
		oDCulava = new SingleLineEdit(this, W_VEREJ_ULAVA, "ULAVA");
		TaxEdit = new SingleLineEdit(this, W_VEREJ_P_DAN, "P_DAN");
		PaidTaxEdit = new SingleLineEdit(this, W_VEREJ_UHRP_DAN, "UHRP_DAN");
		oDCPokuty = new SingleLineEdit(this, W_VEREJ_POKUTY, "POKUTY");
		oDCspolu = new SingleLineEdit(this, W_VEREJ_SPOLU, "SPOLU");
		Menu = new Z_UPDATEMENU();
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>After an edit the fee is recalculated with the rates of the kind's row in the coefficient list.</summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] x)
	{
		base.PreValidate();
		__Usual poz = Okno005.Poradie(KindComboBox.Value);
		return poz == 0 ? __Usual._NIL : ZBPrepocetDane2024(__Usual._NIL, poz);
	}
}
