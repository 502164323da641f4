/*
 * Declares a generic one-argument delegate type and one part of a dialog window class. This part
 * holds only fields: protected references to the dialog's push buttons, single-line edits, combo
 * box, fixed text and check boxes, and public bool, string and date fields that any caller can
 * read or write. The shown part assigns none of them.
 */
using VO;
using XSharp;
using AO = XSharp.RT.Functions;

/// <summary>
/// Any method taking one T1 and returning a TResult fits this delegate; internal limits its use to
/// the same assembly.
/// </summary>
internal delegate TResult ValueTransform<T1, TResult>(T1 p0);

public partial class DialogTelverel : VO.DialogWindow {
    protected PushButton oCCbtnOK;

    protected SingleLineEdit oDCRodcis;

    protected SingleLineEdit oDCDatumDo;

    protected ComboBox oDCcmbTypZmluvy;

    protected FixedText oDCtxtOd;

    protected PushButton oCCbtnNavrat;

    protected CheckBox oDCchkNadoba;

    protected CheckBox oDCchkSubjekt;

    protected CheckBox oDCchkSubjektNehnutelnost;

    protected CheckBox oDCchkPorovnaj;

    protected CheckBox oDCchkBlokujIDNehnutelnost;

    protected CheckBox oDCchkBlokujIDNadoba;

    protected CheckBox oDCchkBlokujPredpis;

    protected CheckBox oDCchkBlokujSplatky;

    protected CheckBox oDCchkBlokujNedopl;

    protected CheckBox oDCchkBlokujDovPredpis;

    protected CheckBox oDCchkBlokujPokutu;

    protected CheckBox oDCchkNehnutelnost;

    protected CheckBox oDCchkRozhodnutie;

    /// <summary>
    /// Plain public fields rather than properties, so reads and writes run no validation or change
    /// notification.
    /// </summary>
    public bool E_Porovnaj;

    public bool E_BlokujIDNehnutelnost;

    public bool E_BlokujIDNadoba;

    public string E_TypZmluvy;

    /// <summary>
    /// E_DATUMOD and E_DATUMDO use the X# runtime date type, not System.DateTime.
    /// </summary>
    public XSharp.__Date E_DATUMOD;

    public XSharp.__Date E_DATUMDO;

    public bool E_NAVRAT;

    public bool E_NOVAZOSTAVA;

    public bool E_BEZDATUMU;

    public bool E_SUMARNA_ZOSTAVA;

    public bool E_IbaNenulove;

    public bool E_BlokujPredpis;

    public bool E_BlokujSplatky;

    public bool E_BlokujNedopl;

    public bool E_BlokujDovPredpis;

    public bool E_BlokujPokutu;

    public bool E_Sumar;

    public bool E_Excel;
}
