/*
 * Shows a dialog with two text labels. The constructor creates both labels before PostInit runs;
 * Info then shows the window, fills each label from its argument or the clock, and focuses it.
 */
using XSharp;
using XSharp.Internal;
using VO;

#pragma warning disable 162

public class HodinyOkno : DialogWindow
{
	protected FixedText oDCFixedText1;

	protected FixedText oDCFixedText2;

	/// <summary>
	/// The first argument, or NIL when there is none, becomes the base dialog's owner argument.
	/// </summary>
	public HodinyOkno(params __Usual[] x) : base(x != null && x.Length > 0 ? x[0] : __Usual._NIL, "HodinyOkno", false)
	{
		oDCFixedText1 = new FixedText(this, Utilities.HoursDialogIds.HODINYOKNO_FIXEDTEXT1, "FixedText1", "");
		oDCFixedText2 = new FixedText(this, Utilities.HoursDialogIds.HODINYOKNO_FIXEDTEXT2, "FixedText2", "");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[]
	{
		"txt1",
		"txt2"
	})]
	public virtual __Usual Info(params __Usual[] x)
	{
		int count = x == null ? 0 : x.Length;
		__Usual txt1 = count >= 1 ? x[0] : __Usual._NIL;
		__Usual txt2 = count >= 2 ? x[1] : __Usual._NIL;
		this.Show();
		// A NIL argument shows the current time instead, so Info("Start") gives "Start" and the
		// time.
		bool flag = __Usual.__InexactNotEquals(txt1, __Usual._NIL);
		if (flag)
		{
			this.oDCFixedText1.TextValue = txt1;
		}
		else
		{
			this.oDCFixedText1.TextValue = XSharp.Core.Functions.Time();
		}
		bool flag2 = __Usual.__InexactNotEquals(txt2, __Usual._NIL);
		if (flag2)
		{
			this.oDCFixedText2.TextValue = txt2;
		}
		else
		{
			this.oDCFixedText2.TextValue = XSharp.Core.Functions.Time();
		}
		this.SetFocus();
		return this;
	}
}
