/*
 * Date-range dialog that writes its result to the shared globals G_DATUMOD and G_DATUMDO rather
 * than keeping it in the dialog. Before showing it, the caller may call NaplnOd to turn it into a
 * single-date prompt, or NaplnOdDo to preset the dates and the "Iba daň" tick. btnOK copies both
 * dates and the two ticks into the globals and public fields, then ends with 1. btnNavrat writes
 * the cancel marker and ends with 0.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// Asks for a period: OK leaves the dates in G_DATUMOD/G_DATUMDO, Návrat marks the cancel with
/// G_DATUMOD 01.01.2099; E_IbaDan and E_Aktualny are the ticks "Iba daň" and "Aktualizovaný".
/// </summary>
public class DialogOdDo : DialogWindow
{
	protected FixedText oDCtxtDatumOd;
	protected SingleLineEdit oDCDatumOd;
	protected FixedText oDCtxtDatumDo;
	protected SingleLineEdit oDCDatumDo;
	protected FixedText oDCtxtStredisko;
	protected SingleLineEdit oDCStredisko;
	protected GroupBox oDCGroupBox1;
	protected CheckBox oDCIbaDan;
	protected CheckBox oDCAktualizovany;
	protected CheckBox oDCSpl1;
	protected CheckBox oDCSpl2;
	protected CheckBox oDCSpl3;
	protected CheckBox oDCSpl4;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;
	/// <summary>
	/// Set only by btnOK; after Návrat, both flags keep whatever values they held before.
	/// </summary>
	public bool E_IbaDan;
	public bool E_Aktualny;

	public DialogOdDo(params __Usual[] x) : base(x)
	{
		Caption = "Obdobie";
		oDCtxtDatumOd = new FixedText(this, DialogControlIds.DIALOGODDO_TXTDATUMOD, "txtDatumOd", "Dátum od");
		oDCDatumOd = new SingleLineEdit(this, DialogControlIds.DIALOGODDO_DATUMOD, "DatumOd");
		oDCtxtDatumDo = new FixedText(this, DialogControlIds.DIALOGODDO_TXTDATUMDO, "txtDatumDo", "Dátum do");
		oDCDatumDo = new SingleLineEdit(this, DialogControlIds.DIALOGODDO_DATUMDO, "DatumDo");
		oDCtxtStredisko = new FixedText(this, DialogControlIds.DIALOGODDO_TXTSTREDISKO, "txtStredisko", "Stredisko");
		oDCStredisko = new SingleLineEdit(this, DialogControlIds.DIALOGODDO_STREDISKO, "Stredisko");
		oDCGroupBox1 = new GroupBox(this, DialogControlIds.DIALOGODDO_GROUPBOX1, "GroupBox1");
		oDCSpl1 = new CheckBox(this, DialogControlIds.DIALOGODDO_SPL1, "Spl1");
		oDCSpl2 = new CheckBox(this, DialogControlIds.DIALOGODDO_SPL2, "Spl2");
		oDCSpl3 = new CheckBox(this, DialogControlIds.DIALOGODDO_SPL3, "Spl3");
		oDCSpl4 = new CheckBox(this, DialogControlIds.DIALOGODDO_SPL4, "Spl4");
		oDCIbaDan = new CheckBox(this, DialogControlIds.DIALOGODDO_IBADAN, "IbaDan");
		oDCAktualizovany = new CheckBox(this, DialogControlIds.DIALOGODDO_AKTUALIZOVANY, "Aktualizovany");
		oCCbtnOK = new PushButton(this, DialogControlIds.DIALOGODDO_BTNOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, DialogControlIds.DIALOGODDO_BTNNAVRAT, "btnNavrat", "Návrat");
		// Both edits start as null dates, so pressing OK without typing stores null dates in the
		// globals.
		oDCDatumOd.Value = __Date.NullDate();
		oDCDatumDo.Value = __Date.NullDate();
		PostInit(x);
	}

	/// <summary>Asks only for the date from, under the given text.</summary>
	[ClipperCallingConvention(new string[] { "ptxt" })]
	public virtual __Usual NaplnOd(params __Usual[] x)
	{
		// With no argument or NIL, the default label "Dátum od" stays.
		if (x != null && x.Length > 0 && !x[0].IsNil)
		{
			oDCtxtDatumOd.TextValue = x[0];
		}
		// Only the controls are hidden. btnOK still copies the hidden date-to edit, which holds
		// the null date unless NaplnOdDo set it.
		oDCtxtDatumDo.Hide();
		oDCDatumDo.Hide();
		return this;
	}

	/// <summary>Offers the period from–to; the third argument ticks "Iba daň".</summary>
	[ClipperCallingConvention(new string[] { "dOd", "dDo", "lIbaDan" })]
	public virtual __Usual NaplnOdDo(params __Usual[] x)
	{
		// Each argument is applied only when it has the expected type, so NIL or a value of
		// another type leaves that control unchanged. For example, NaplnOdDo(d1, NIL, .T.) sets
		// the start date and the tick and keeps the null end date.
		if (x != null && x.Length > 0 && x[0].IsDate)
		{
			oDCDatumOd.Value = x[0];
		}
		if (x != null && x.Length > 1 && x[1].IsDate)
		{
			oDCDatumDo.Value = x[1];
		}
		if (x != null && x.Length > 2 && x[2].IsLogic)
		{
			oDCIbaDan.Value = x[2];
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		// These casts expect each edit to hold a date and each tick a logic.
		G_DATUMOD = (__Date)oDCDatumOd.Value;
		G_DATUMDO = (__Date)oDCDatumDo.Value;
		E_IbaDan = (bool)oDCIbaDan.Value;
		E_Aktualny = (bool)oDCAktualizovany.Value;
		EndDialog(1);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		// CToD parses this text by the current date format setting. The marker is 1 January 2099
		// only when that setting is day.month.year.
		G_DATUMOD = RT.CToD("01.01.2099");
		// The end date is cleared so that no earlier range survives a cancel.
		G_DATUMDO = __Date.NullDate();
		EndDialog(0);
		return this;
	}
}
