/*
 * Modal dialog that reads one number from an edit field and hands it back through the public field
 * P_RODCIS. The constructor builds the controls and sets the edit to 0 before PostInit. dOK parses
 * the edit and dNavrat writes 0, and each then ends the dialog, so the caller reads P_RODCIS once
 * the dialog has closed.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Asks for the variable symbol (rodcis) of the new owner; P_RODCIS stays 0 when cancelled.</summary>
public class Dialog : DialogWindow
{
	protected PushButton oCCdNavrat;
	protected FixedText oDCFixedText1;
	protected SingleLineEdit oDCdRodcis;
	protected PushButton oCCdOK;
	public int P_RODCIS;

	public Dialog(params __Usual[] x) : base(x)
	{
		Caption = "Zmena vlastníka";
		oDCFixedText1 = new FixedText(this, DialogControlIds.DIALOG_FIXEDTEXT1, "FixedText1", "Var. symbol nového vlastníka");
		oDCdRodcis = new SingleLineEdit(this, DialogControlIds.DIALOG_DRODCIS, "dRodcis");
		oCCdOK = new PushButton(this, DialogControlIds.DIALOG_DOK, "dOK", "OK");
		oCCdNavrat = new PushButton(this, DialogControlIds.DIALOG_DNAVRAT, "dNavrat", "Návrat");
		oDCdRodcis.Value = 0;
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual dOK(params __Usual[] x)
	{
		// The edit's value goes through AsString and then Val, so "123" gives 123, while text that
		// is not a number gives 0, which reads the same as a cancel.
		P_RODCIS = (int)XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(oDCdRodcis.Value));
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual dNavrat(params __Usual[] x)
	{
		// Writing 0 here makes a cancel look the same as a field left at its starting value.
		P_RODCIS = 0;
		EndDialog();
		return this;
	}
}
