/*
 * Dialog that shows a text file named by the caller in a rich edit, under a caption the caller
 * sets. napln fills both after construction, and OK closes the dialog.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;

/// <summary>Shows a help file's text.</summary>
public class RtfHelp : DialogWindow
{
	protected RichEdit oDCHelpText;
	protected PushButton oCCbtnOK;

	public RtfHelp(params __Usual[] x) : base(x)
	{
		oDCHelpText = new RichEdit(this, RtfHelpIds.HelpRichText, "HelpText");
		oCCbtnOK = new PushButton(this, RtfHelpIds.HelpOkButton, "btnOK", "OK");
		PostInit(x);
	}

	/// <summary>napln(caption, file): the caption and the text of the file.</summary>
	[ClipperCallingConvention(new string[] { "cCaption", "cSubor" })]
	public virtual __Usual napln(params __Usual[] x)
	{
		Caption = XSharp.RT.Functions.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		// MemoRead loads the whole file into the control at once, and a file that cannot be read
		// gives an empty text.
		oDCHelpText.TextValue = XSharp.Core.Functions.MemoRead(XSharp.RT.Functions.AsString(x != null && x.Length > 1 ? x[1] : __Usual._NIL));
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		EndDialog();
		return this;
	}
}
