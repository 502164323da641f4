/*
 * Modal dialog that shows a prompt set by the caller and returns whatever the user typed through
 * P_DIALOG1. SetText fills the label. btnOK copies the edit's value and btnNavrat writes the
 * marker "_NAVRAT", and each button then ends the dialog.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Asks for one value under a text; P_DIALOG1 holds it, or "_NAVRAT" when cancelled.</summary>
public class Dialog1 : DialogWindow
{
	protected FixedText oDCFixedText1;
	protected SingleLineEdit oDCtheSingleLineEdit1;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;
	/// <summary>
	/// Starts as the cancel marker, so a dialog closed without either button also reads as
	/// cancelled to the caller.
	/// </summary>
	public __Usual P_DIALOG1 = "_NAVRAT";

	public Dialog1(params __Usual[] x) : base(x)
	{
		oDCFixedText1 = new FixedText(this, DialogControlIds.DIALOG1_FIXEDTEXT1, "FixedText1", "");
		oDCtheSingleLineEdit1 = new SingleLineEdit(this, DialogControlIds.DIALOG1_THESINGLELINEEDIT1, "theSingleLineEdit1");
		oCCbtnOK = new PushButton(this, DialogControlIds.DIALOG1_BTNOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, DialogControlIds.DIALOG1_BTNNAVRAT, "btnNavrat", "Návrat");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "cText" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		// A call without arguments sets the label to NIL.
		oDCFixedText1.TextValue = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		// The value is stored just as the edit gives it. Unlike Dialog.dOK, it is not converted to
		// a number.
		P_DIALOG1 = oDCtheSingleLineEdit1.Value;
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		P_DIALOG1 = "_NAVRAT";
		EndDialog();
		return this;
	}
}
