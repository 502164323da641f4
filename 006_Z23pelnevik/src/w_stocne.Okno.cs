/*
 * Builds the water and sewage charge window. The constructor creates the reading, payment, fee and
 * tax controls with ids from StationaryIds, passes the editable set from Edity to Okno006.Zamkni
 * and ends with PostInit. PostInit keeps the browse returned by Okno006.PostInit in oAktBrowser,
 * and OK and Opustiť hand it back to Okno006, so they rely on PostInit having run first. EnableSto
 * repeats the constructor's Zamkni call with false on the same controls.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static Z23_pelnevik.StationaryIds;

/// <summary>The construction of the water and sewage charge window and the members its code calls.</summary>
public partial class W_Stocne : DataWindow
{
	/// <summary>
	/// Bound to POCSTAV, then to KONSTAV3 down to KONSTAV; all five are in Edity.
	/// </summary>
	protected SingleLineEdit oDCpocstav, oDCkonstav3, oDCkonstav2, oDCkonstav1, oDCkonstav;
	protected SingleLineEdit oDCPlatVodne1, oDCPlatVodne2, oDCPlatVodne3, oDCPlatVodne4, oDCPlatStocne1, oDCPlatStocne2, oDCPlatStocne3, oDCPlatStocne4;
	/// <summary>
	/// Twelve boxes: VODNE, STOCNE and VODSTO, each with the suffix 3, 2, 1 and none. The
	/// constructor creates the three boxes of one suffix together, starting with 3. None of them is
	/// in Edity.
	/// </summary>
	protected SingleLineEdit WaterFee3, WaterFee2, WaterFee1, WaterFee, oDCstocne3, oDCstocne2, oDCstocne1, oDCstocne, oDCvodsto3, oDCvodsto2, oDCvodsto1, oDCvodsto;
	/// <summary>
	/// Of these only oDCPokuty (POKUTY) is in Edity, so neither Zamkni call touches the others.
	/// </summary>
	protected SingleLineEdit TotalTax, PaidTax, TaxBalance, oDCPokuty, PaidPenalties, PenaltyBalance, oDCspolu;
	/// <summary>
	/// CorrectionMode is bound to KOREKCIA and SkipTotal to SCTK. Both are in Edity, so EnableSto
	/// passes them to Zamkni as well.
	/// </summary>
	protected CheckBox CorrectionMode, SkipTotal;
	protected bool BolaZmena;
	/// <summary>The browse an edit form belongs to (uExtra).</summary>
	protected DataWindow oAktBrowser;

	/// <summary>(owner, resource id, server, uExtra): without uExtra the browse, with it the edit form of that browse.</summary>
	public W_Stocne(params __Usual[] x) : base(x)
	{
		Caption = "[Stočné]";
		oDCpocstav = new SingleLineEdit(this, W_STOCNE_POCSTAV, "POCSTAV");
		oDCkonstav3 = new SingleLineEdit(this, W_STOCNE_KONSTAV3, "KONSTAV3");
		oDCkonstav2 = new SingleLineEdit(this, W_STOCNE_KONSTAV2, "KONSTAV2");
		oDCkonstav1 = new SingleLineEdit(this, W_STOCNE_KONSTAV1, "KONSTAV1");
		oDCkonstav = new SingleLineEdit(this, W_STOCNE_KONSTAV, "KONSTAV");
		oDCPlatVodne1 = new SingleLineEdit(this, W_STOCNE_PLATVODNE1, "PLATVODNE1");
		oDCPlatVodne2 = new SingleLineEdit(this, W_STOCNE_PLATVODNE2, "PLATVODNE2");
		oDCPlatVodne3 = new SingleLineEdit(this, W_STOCNE_PLATVODNE3, "PLATVODNE3");
		oDCPlatVodne4 = new SingleLineEdit(this, W_STOCNE_PLATVODNE4, "PLATVODNE4");
		oDCPlatStocne1 = new SingleLineEdit(this, W_STOCNE_PLATSTOCNE1, "PLATSTOCNE1");
		oDCPlatStocne2 = new SingleLineEdit(this, W_STOCNE_PLATSTOCNE2, "PLATSTOCNE2");
		oDCPlatStocne3 = new SingleLineEdit(this, W_STOCNE_PLATSTOCNE3, "PLATSTOCNE3");
		oDCPlatStocne4 = new SingleLineEdit(this, W_STOCNE_PLATSTOCNE4, "PLATSTOCNE4");
		CorrectionMode = new CheckBox(this, W_STOCNE_KOREKCIA, "KOREKCIA", "Ručná korekcia");
		WaterFee3 = new SingleLineEdit(this, W_STOCNE_VODNE3, "VODNE3");
		oDCstocne3 = new SingleLineEdit(this, W_STOCNE_STOCNE3, "STOCNE3");
		oDCvodsto3 = new SingleLineEdit(this, W_STOCNE_VODSTO3, "VODSTO3");
		WaterFee2 = new SingleLineEdit(this, W_STOCNE_VODNE2, "VODNE2");
		oDCstocne2 = new SingleLineEdit(this, W_STOCNE_STOCNE2, "STOCNE2");
		oDCvodsto2 = new SingleLineEdit(this, W_STOCNE_VODSTO2, "VODSTO2");
		WaterFee1 = new SingleLineEdit(this, W_STOCNE_VODNE1, "VODNE1");
		oDCstocne1 = new SingleLineEdit(this, W_STOCNE_STOCNE1, "STOCNE1");
		oDCvodsto1 = new SingleLineEdit(this, W_STOCNE_VODSTO1, "VODSTO1");
		WaterFee = new SingleLineEdit(this, W_STOCNE_VODNE, "VODNE");
		oDCstocne = new SingleLineEdit(this, W_STOCNE_STOCNE, "STOCNE");
		oDCvodsto = new SingleLineEdit(this, W_STOCNE_VODSTO, "VODSTO");
		SkipTotal = new CheckBox(this, W_STOCNE_SCTK, "SCTK", "Bez dane");
		TotalTax = new SingleLineEdit(this, W_STOCNE_P_DAN, "P_DAN");
		PaidTax = new SingleLineEdit(this, W_STOCNE_UHRP_DAN, "UHRP_DAN");
		TaxBalance = new SingleLineEdit(this, W_STOCNE_ZVYSP_DAN, "ZVYSP_DAN");
		oDCPokuty = new SingleLineEdit(this, W_STOCNE_POKUTY, "POKUTY");
		PaidPenalties = new SingleLineEdit(this, W_STOCNE_UHRPOK, "UHRPOK");
		PenaltyBalance = new SingleLineEdit(this, W_STOCNE_ZVYSPOK, "ZVYSPOK");
		oDCspolu = new SingleLineEdit(this, W_STOCNE_SPOLU, "SPOLU");
		// Runs before PostInit, on the sixteen controls from Edity; EnableSto makes the same call
		// with false.
		Okno006.Zamkni(true, Edity());
		// Gets the constructor's whole argument list, so the fourth argument reaches
		// Okno006.PostInit.
		PostInit(x);
	}

	/// <summary>The fields an edit form lets the user change (the fees themselves only in correction mode, see PrepocetDane).</summary>
	Control[] Edity()
	{
		// Sixteen controls: the five readings, the four water and the four sewage payment boxes,
		// both check boxes and POKUTY.
		return new Control[] { oDCpocstav, oDCkonstav3, oDCkonstav2, oDCkonstav1, oDCkonstav, oDCPlatVodne1, oDCPlatVodne2, oDCPlatVodne3, oDCPlatVodne4,
			oDCPlatStocne1, oDCPlatStocne2, oDCPlatStocne3, oDCPlatStocne4, CorrectionMode, SkipTotal, oDCPokuty };
	}

	public override __Usual PostInit(params __Usual[] x)
	{
		// The caption "[Stočné-oprava]" is handed over with x; the returned window is the browse
		// that OK and Opustiť pass on.
		oAktBrowser = Okno006.PostInit(this, x, "[Stočné-oprava]");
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
		// Owner is shared and the resource id and server are NIL. Passing this as the fourth
		// argument makes the new window an edit form of this browse.
		return Okno006.CelkPrepocet(this, new W_Stocne(Owner, __Usual._NIL, __Usual._NIL, this));
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableSto(params __Usual[] x)
	{
		Okno006.Zamkni(false, Edity());
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		// Without an argument NIL is passed as pPocet.
		return Utilities.Functions.F_Návrat(x.Length >= 1 ? x[0] : __Usual._NIL, this);
	}
}
