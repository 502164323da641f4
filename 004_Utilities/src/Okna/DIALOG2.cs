/*
 * A dialog with two labelled edit fields whose labels start empty. The caller fills the fields
 * through SetValue1 and SetValue2, each of which returns the dialog so the calls can be chained.
 * The OK and Návrat buttons come from Tlacidla with this dialog's own control ids.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Shows two values to confirm or change.</summary>
public class DIALOG2 : DialogOKNavrat
{
	protected FixedText oDCDialog2txt1;
	protected SingleLineEdit oDCZadaj1;
	protected FixedText oDCDialog2txt2;
	protected SingleLineEdit oDCZadaj2;

	public DIALOG2(params __Usual[] x) : base(x)
	{
		oDCDialog2txt1 = new FixedText(this, DialogControlIds.DIALOG2_DIALOG2TXT1, "Dialog2txt1", "");
		oDCZadaj1 = new SingleLineEdit(this, DialogControlIds.DIALOG2_ZADAJ1, "Zadaj1");
		oDCDialog2txt2 = new FixedText(this, DialogControlIds.DIALOG2_DIALOG2TXT2, "Dialog2txt2", "");
		oDCZadaj2 = new SingleLineEdit(this, DialogControlIds.DIALOG2_ZADAJ2, "Zadaj2");
		// Only the ids of this dialog's two buttons are passed.
		Tlacidla(DialogControlIds.DIALOG2_BTNOK, DialogControlIds.DIALOG2_BTNNAVRAT);
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { "uValue" })]
	public virtual __Usual SetValue1(params __Usual[] x)
	{
		// A call without an argument sets the field to NIL.
		oDCZadaj1.Value = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { "uValue" })]
	public virtual __Usual SetValue2(params __Usual[] x)
	{
		// Same rule as SetValue1, applied to the second field.
		oDCZadaj2.Value = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		return this;
	}
}
