using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Asks for a sum and a month under a text.</summary>
public class DialogSuma : DialogWindow
{
	protected FixedText oDCtxtZadajMesiac;
	protected SingleLineEdit oDCSuma;
	protected FixedText oDCtxtZadajMesiac1;
	protected SingleLineEdit oDCMesiac;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;

	public DialogSuma(params __Usual[] x) : base(x)
	{
		oDCtxtZadajMesiac = new FixedText(this, DialogControlIds.DIALOGSUMA_TXTZADAJMESIAC, "txtZadajMesiac", "");
		oDCSuma = new SingleLineEdit(this, DialogControlIds.DIALOGSUMA_SUMA, "Suma");
		oDCtxtZadajMesiac1 = new FixedText(this, DialogControlIds.DIALOGSUMA_TXTZADAJMESIAC1, "txtZadajMesiac1", "Mesiac");
		oDCMesiac = new SingleLineEdit(this, DialogControlIds.DIALOGSUMA_MESIAC, "Mesiac");
		oCCbtnOK = new PushButton(this, DialogControlIds.DIALOGSUMA_BTNOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, DialogControlIds.DIALOGSUMA_BTNNAVRAT, "btnNavrat", "Návrat");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "cText" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		oDCtxtZadajMesiac.TextValue = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		EndDialog(1);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		EndDialog(0);
		return this;
	}
}
