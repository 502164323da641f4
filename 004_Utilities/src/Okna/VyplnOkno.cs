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
	public string E_Zaokruhlenie = G_EuroDHM;
	public int E_PocetMiest = 2;

	public VyplnOkno(params __Usual[] x) : base(x)
	{
		Caption = "Vyplň";
		oDCtheFixedText1 = new FixedText(this, FormControlIds.VYPLNOKNO_THEFIXEDTEXT1, "theFixedText1", "");
		oDCVyraz = new SingleLineEdit(this, FormControlIds.PaymentExpressionEdit, "Vyraz");
		oCCVypln = new PushButton(this, FormControlIds.PaymentPayButton, "Vypln", "Vyplň");
		oCCEuro = new PushButton(this, FormControlIds.PaymentRecalculateEuroButton, "Euro", "Prepočet na Euro");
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
		PodmVypln = Core.AllTrim(XSharp.RT.Functions.AsString(oDCVyraz.Value));
		VyplnBUTTON = "Vypln";
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Euro(params __Usual[] x)
	{
		PodmVypln = "Euro";
		VyplnBUTTON = "Euro";
		EndDialog();
		return this;
	}
}
