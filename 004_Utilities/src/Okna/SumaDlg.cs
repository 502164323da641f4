/*
 * Dialog that shows a total, passed in through SetText, in an edit field under the caption "Suma".
 * Its single button only closes it, and nothing is read back from it.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Shows the total of a column.</summary>
public class SumaDlg : DialogWindow
{
	protected FixedText oDCtheFixedText1;
	protected SingleLineEdit oDCSuma;
	protected PushButton oCCbtnSuma;

	public SumaDlg(params __Usual[] x) : base(x)
	{
		Caption = "Suma";
		oDCtheFixedText1 = new FixedText(this, FormControlIds.SUMADLG_THEFIXEDTEXT1, "theFixedText1", "Suma");
		oDCSuma = new SingleLineEdit(this, FormControlIds.SUMADLG_SUMA, "Suma");
		oCCbtnSuma = new PushButton(this, FormControlIds.SUMADLG_BTNSUMA, "btnSuma", "OK");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "nSuma" })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		// The value is put in as given, without formatting; a call without arguments leaves NIL in
		// the field.
		oDCSuma.Value = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnSuma(params __Usual[] x)
	{
		EndDialog();
		return this;
	}
}
