/*
 * Asks the user how to fill a column. The constructor builds the controls, preselects the rounding
 * radio from E_Zaokruhlenie and sets places to two; SetText puts the column name into the prompt.
 * Each button writes the shared PodmVypln and VyplnBUTTON and then closes the window with
 * EndDialog. Only Euro copies the radio choices back into E_Zaokruhlenie and E_PocetMiest, so
 * those two fields reflect the radios only after Euro has been pressed.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// Asks how to fill a column: Vyplň with the expression (PodmVypln, VyplnBUTTON "Vypln"), Euro to
/// convert it to euro (PodmVypln "Euro") with the rounding E_Zaokruhlenie and the places
/// E_PocetMiest; closing it leaves VyplnBUTTON as the caller preset it ("END").
/// </summary>
public class VyplnOkno : DialogWindow
{
	protected FixedText oDCtheFixedText1;
	protected SingleLineEdit oDCVyraz;
	protected PushButton oCCVypln;
	protected PushButton oCCEuro;
	protected RadioButtonGroup oDCRadioButtonGroup1;
	protected RadioButton oCCRadioM;
	protected RadioButton oCCRadioD;
	protected RadioButton oCCRadioH;
	protected RadioButtonGroup oDCRadioButtonGroup2;
	protected RadioButton oCCRadio2;
	protected RadioButton oCCRadio3;
	protected RadioButton oCCRadio4;
	/// <summary>
	/// Starts as G_EuroDHM, because the field initializer runs before the constructor body. The
	/// constructor checks for "M", then "H", and selects RadioD for any other value, so a value
	/// such as "X" preselects D.
	/// </summary>
	public string E_Zaokruhlenie = G_EuroDHM;
	public int E_PocetMiest = 2;

	public VyplnOkno(params __Usual[] x) : base(x)
	{
		Caption = "Vyplň";
		oDCtheFixedText1 = new FixedText(this, FormControlIds.VYPLNOKNO_THEFIXEDTEXT1, "theFixedText1", "");
		oDCVyraz = new SingleLineEdit(this, FormControlIds.PaymentExpressionEdit, "Vyraz");
		oCCVypln = new PushButton(this, FormControlIds.PaymentPayButton, "Vypln", "Vyplň");
		oCCEuro = new PushButton(this, FormControlIds.PaymentRecalculateEuroButton, "Euro", "Prepočet na Euro");
		oDCRadioButtonGroup1 = new RadioButtonGroup(this, FormControlIds.VYPLNOKNO_RADIOBUTTONGROUP1, "RadioButtonGroup1", "Zaokrúhlenie");
		oCCRadioM = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIOM, "RadioM", "M");
		oCCRadioD = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIOD, "RadioD", "D");
		oCCRadioH = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIOH, "RadioH", "H");
		oDCRadioButtonGroup2 = new RadioButtonGroup(this, FormControlIds.VYPLNOKNO_RADIOBUTTONGROUP2, "RadioButtonGroup2", "Počet miest");
		oCCRadio2 = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIO2, "Radio2", "2");
		oCCRadio3 = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIO3, "Radio3", "3");
		oCCRadio4 = new RadioButton(this, FormControlIds.VYPLNOKNO_RADIO4, "Radio4", "4");
		(E_Zaokruhlenie == "M" ? oCCRadioM : E_Zaokruhlenie == "H" ? oCCRadioH : oCCRadioD).Value = true;
		// The places group always starts at 2 here; the constructor does not look at E_PocetMiest.
		oCCRadio2.Value = true;
		PostInit(x);
	}

	/// <summary>Names the column to fill.</summary>
	[ClipperCallingConvention(new string[] { "cPole" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		oDCtheFixedText1.TextValue = "Vyplň pole " + XSharp.RT.Functions.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL) + " výrazom";
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Vypln(params __Usual[] x)
	{
		PodmVypln = Podmienka004.Text(oDCVyraz);
		VyplnBUTTON = "Vypln";
		// Both globals are set before EndDialog, so they already hold the choice when the modal
		// call returns to the caller.
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Euro(params __Usual[] x)
	{
		PodmVypln = "Euro";
		VyplnBUTTON = "Euro";
		// The radios are checked in the order M, then H, with D as the fallback; with no radio
		// checked the result is "D".
		E_Zaokruhlenie = (bool)oCCRadioM.Value ? "M" : (bool)oCCRadioH.Value ? "H" : "D";
		// Uses the same pattern: 4, then 3, with 2 as the fallback. For example, Radio3 checked
		// with Radio4 unchecked gives 3.
		E_PocetMiest = (bool)oCCRadio4.Value ? 4 : (bool)oCCRadio3.Value ? 3 : 2;
		EndDialog();
		return this;
	}
}
