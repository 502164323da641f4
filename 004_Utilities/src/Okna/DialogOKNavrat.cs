using VO;
using XSharp;
using XSharp.Internal;

/// <summary>What the 004 dialogs with an OK and a Návrat button share: OK ends the dialog with 1, Návrat with 0.</summary>
public class DialogOKNavrat : DialogWindow
{
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;

	public DialogOKNavrat(params __Usual[] x) : base(x)
	{
	}

	/// <summary>The two buttons with their resource ids.</summary>
	protected void Tlacidla(int nOK, int nNavrat)
	{
		oCCbtnOK = new PushButton(this, nOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, nNavrat, "btnNavrat", "Návrat");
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
