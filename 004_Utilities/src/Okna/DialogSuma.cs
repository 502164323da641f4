/*
 * Dialog that asks for an amount and a month under a prompt the caller sets through SetText. It
 * inherits OK and Návrat from DialogOKNavrat, so it ends with 1 or 0 and has no result field. The
 * entered values stay in its edits.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Asks for a sum and a month under a text.</summary>
public class DialogSuma : DialogOKNavrat
{
	protected FixedText oDCtxtZadajMesiac;
	protected SingleLineEdit oDCSuma;
	protected FixedText oDCtxtZadajMesiac1;
	protected SingleLineEdit oDCMesiac;

	public DialogSuma(params __Usual[] x) : base(x)
	{
		oDCtxtZadajMesiac = new FixedText(this, DialogControlIds.DIALOGSUMA_TXTZADAJMESIAC, "txtZadajMesiac", "");
		oDCSuma = new SingleLineEdit(this, DialogControlIds.DIALOGSUMA_SUMA, "Suma");
		oDCtxtZadajMesiac1 = new FixedText(this, DialogControlIds.DIALOGSUMA_TXTZADAJMESIAC1, "txtZadajMesiac1", "Mesiac");
		oDCMesiac = new SingleLineEdit(this, DialogControlIds.DIALOGSUMA_MESIAC, "Mesiac");
		// The shared buttons are added after the fields and before PostInit.
		Tlacidla(DialogControlIds.DIALOGSUMA_BTNOK, DialogControlIds.DIALOGSUMA_BTNNAVRAT);
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "cText" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		// The prompt goes into the first label only; the "Mesiac" label keeps its fixed text.
		oDCtxtZadajMesiac.TextValue = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}
}
