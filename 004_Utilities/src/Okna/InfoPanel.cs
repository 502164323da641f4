/*
 * Dialog that displays a caption and a text supplied by the caller in a multi-line edit. napln
 * must be called after construction to fill both. The WordPad button hands the current text to
 * ZobrazCezWrite and leaves the panel open. OK and Návrat both just close the panel, so the caller
 * cannot tell them apart.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using RT = XSharp.RT.Functions;

/// <summary>Shows a text (a help or a report) that can also be opened in WordPad.</summary>
public class InfoPanel : DialogWindow
{
	protected MultiLineEdit oDCMultiLineEdit1;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnZobrazCezWrite;
	protected PushButton oCCbtnNavrat;

	public InfoPanel(params __Usual[] x) : base(x)
	{
		oDCMultiLineEdit1 = new MultiLineEdit(this, InfoPanelIds.INFOPANEL_MULTILINEEDIT1, "MultiLineEdit1");
		oCCbtnOK = new PushButton(this, InfoPanelIds.INFOPANEL_BTNOK, "btnOK", "OK");
		oCCbtnZobrazCezWrite = new PushButton(this, InfoPanelIds.INFOPANEL_BTNZOBRAZCEZWRITE, "btnZobrazCezWrite", "WordPad");
		oCCbtnNavrat = new PushButton(this, InfoPanelIds.INFOPANEL_BTNNAVRAT, "btnNavrat", "Návrat");
		PostInit(x);
	}

	/// <summary>napln(caption, text).</summary>
	[ClipperCallingConvention(new string[] { "cCaption", "cText" })]
	public virtual __Usual napln(params __Usual[] x)
	{
		Caption = RT.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		// The caption goes through AsString, so a missing first argument gives an empty caption; a
		// missing second argument leaves NIL as the text.
		oDCMultiLineEdit1.TextValue = x != null && x.Length > 1 ? x[1] : __Usual._NIL;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnZobrazCezWrite(params __Usual[] x)
	{
		// The edit's current text is passed, so anything the user typed into the panel goes along
		// too.
		Utilities.Functions.ZobrazCezWrite(oDCMultiLineEdit1.TextValue);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		// Same effect as btnOK; neither sets a return value.
		EndDialog();
		return this;
	}
}
