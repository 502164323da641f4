/*
 * Shows the street register as a browse list over cisulic, ordered by street. The constructor's
 * second argument goes to the list's NastavCaption. Each button closes the list window first and
 * then ends the dialog, with 1 for OK and 0 for Návrat as the result the caller checks.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;

/// <summary>The street register (CISULIC) in its list CisUlicList; uExtra "rajon" relabels PSČ and Pošta.</summary>
public class CisUlicOkno : DialogWindow
{
	protected CisUlicList oDCCisUlicList;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;

	public CisUlicOkno(params __Usual[] x) : base(x)
	{
		Caption = "Číselník ulíc";
		oDCCisUlicList = new CisUlicList(this, StreetLookupDialogIds.CISULICOKNO_CISULICLIST, new SQLSelect("select * from cisulic order by ulica", oSpojenie1));
		oCCbtnOK = new PushButton(this, StreetLookupDialogIds.CISULICOKNO_BTNOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, StreetLookupDialogIds.CISULICOKNO_BTNNAVRAT, "btnNavrat", "Návrat");
		// Without a second constructor argument the list gets NIL here.
		oDCCisUlicList.NastavCaption(x != null && x.Length > 1 ? x[1] : __Usual._NIL);
		oDCCisUlicList.ViewAs(new __Symbol("BROWSEVIEW"));
		PostInit(x);
	}

	/// <summary>The list is shown with the window.</summary>
	public override __Usual Show(params __Usual[] x)
	{
		// The list is shown before the dialog itself.
		oDCCisUlicList.Show();
		return base.Show(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		// The list's own window is ended before the dialog, on both buttons.
		oDCCisUlicList.EndWindow();
		EndDialog(1);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		oDCCisUlicList.EndWindow();
		EndDialog(0);
		return this;
	}
}
