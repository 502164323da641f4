using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>A progress notice: two lines of text, shown and left open while the work runs.</summary>
public class TestOznam : DialogWindow
{
	protected FixedText oDCText1;
	protected FixedText oDCText2;

	public TestOznam(params __Usual[] x) : base(x != null && x.Length > 0 ? x[0] : __Usual._NIL, "TestOznam", false)
	{
		Caption = "Oznam";
		oDCText1 = new FixedText(this, TestLabelIds.TESTOZNAM_TEXT1, "Text1", "");
		oDCText2 = new FixedText(this, TestLabelIds.TESTOZNAM_TEXT2, "Text2", "");
		PostInit(x);
	}

	/// <summary>Shows the two lines.</summary>
	[ClipperCallingConvention(new string[] { "txt1", "txt2" })]
	public virtual __Usual info(params __Usual[] x)
	{
		oDCText1.TextValue = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		oDCText2.TextValue = x != null && x.Length > 1 ? x[1] : __Usual._NIL;
		return this;
	}
}

/// <summary>The notice the code keeps in oInfoOkno: info shows it with its two lines, Hide takes it away.</summary>
public class InfOznam : TestOznam
{
	public InfOznam(params __Usual[] x) : base(x)
	{
	}

	[ClipperCallingConvention(new string[] { "txt1", "txt2" })]
	public override __Usual info(params __Usual[] x)
	{
		Show();
		return base.info(x);
	}
}
