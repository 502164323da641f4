using VO;
using XSharp;
using XSharp.Internal;

/// <summary>What the shell's dialogs with OK and cancel share: OK takes the values (Prevezmi) and confirms, Zrusit cancels; both end the dialog.</summary>
public abstract class PotvrdOkno : DialogWindow
{
	public PushButton oCCOK;
	public PushButton oCCZrusit;
	public bool lPotvrdene;

	protected PotvrdOkno(params __Usual[] x) : base(x)
	{
	}

	/// <summary>The OK and cancel buttons with their resource ids.</summary>
	protected void Tlacidla(int nOK, int nZrusit)
	{
		oCCOK = new PushButton(this, nOK, "OK");
		oCCZrusit = new PushButton(this, nZrusit, "Zrusit");
	}

	/// <summary>The text of an edit without the spaces around it; "" while it is untouched (NIL).</summary>
	protected static string Text(SingleLineEdit oEdit)
	{
		return oEdit.Value.IsNil ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oEdit.Value));
	}

	/// <summary>Takes the values of the edits when OK is pressed.</summary>
	protected abstract void Prevezmi();

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		Prevezmi();
		lPotvrdene = true;
		EndDialog();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual Zrusit(params __Usual[] x)
	{
		lPotvrdene = false;
		EndDialog();
		return __Usual._NIL;
	}
}
