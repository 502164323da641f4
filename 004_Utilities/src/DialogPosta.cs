/*
 * A dialog that gathers shipment settings from combo boxes and edit fields whose lists and
 * defaults come from SQL queries on oSpojenie1, mostly against tables in the G_POSTA_DATABAZA
 * database. The constructor creates the controls and then calls PostInit. PostInit picks one of
 * two layouts from the "ParamOkno" extra argument, fills the combos, loads defaults from
 * preddef_posta and looks up the registry plan. While the dialog is open, choosing a Dorucovatel
 * refills the TypZasielky list, and choosing a TypZasielky copies its amount into the postage
 * field. btnOK checks the input, copies it into the public E_ fields and ends the dialog;
 * btnNavrat ends it without reading the controls.
 */
#pragma warning disable 1591

using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;
using UtilityFunctions = Utilities.Functions;

public class DialogPosta : DialogWindow
{
    protected SingleLineEdit oDCpostovne;
    protected FixedText oDCFixedText4;
    protected FixedText oDCFixedText3;
    protected SingleLineEdit oDCspis_cispristup;
    protected FixedText oDCtxtSpis_cispristup;
    protected PushButton oCCbtnOK;
    protected PushButton oCCbtnNavrat;
    protected ComboBox oDCTypZasielky;
    protected ComboBox oDCDruhMedia;
    protected ComboBox oDCDorucovatel;
    protected FixedText oDCtxtDorucovatel;
    protected SingleLineEdit oDCpocet;
    protected FixedText oDCtxtPocet;
    protected SingleLineEdit oDCPocetPoVS;
    protected FixedText oDCtxtPocet1;
    protected SingleLineEdit oDCreg_znacka;
    protected SingleLineEdit oDCreg_plan_id;
    protected FixedText oDCtxtREg_plan_id;
    protected FixedText oDCtxtReg_znacka;
    protected FixedText oDCFixedText5;
    protected SingleLineEdit oDCspis_pristup;
    protected FixedText oDCtxtspis_pristup;

    /// <summary>
    /// The public E_ fields hold the results and are read after EndDialog. btnOK sets all of them
    /// except E_TypZasielky's cancel value, which only btnNavrat sets.
    /// </summary>
    public string E_TypZasielky;
    public int E_spis_cispristup;
    public int E_spis_pristup;
    public __Float E_Postovne;
    public int E_Pocet;
    public int E_PocetPoVS;
    protected __Float P_Postovne;
    protected string P_Dorucovatel;
    public string E_DruhMedia;
    public string E_REG_ID;
    public string E_REG_ZNACKA;

    /// <summary>
    /// Every control must exist before PostInit runs, because PostInit writes to them and hides
    /// them. The constructor's arguments are passed to PostInit unchanged, so x[1] becomes its
    /// uExtra.
    /// </summary>
    public DialogPosta(params __Usual[] x) : base(x)
    {
        Caption = "Pošta";
        oDCtxtDorucovatel = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTDORUCOVATEL, "txtDorucovatel", "Doručovateľ");
        oDCDorucovatel = new ComboBox(this, Utilities.PostDialogIds.DIALOGPOSTA_DORUCOVATEL, "Dorucovatel");
        oDCFixedText3 = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_FIXEDTEXT3, "FixedText3", "Typ zásielky");
        oDCTypZasielky = new ComboBox(this, Utilities.PostDialogIds.DIALOGPOSTA_TYPZASIELKY, "TypZasielky");
        oDCFixedText4 = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_FIXEDTEXT4, "FixedText4", "Poštovné");
        oDCpostovne = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_POSTOVNE, "postovne");
        oDCFixedText5 = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_FIXEDTEXT5, "FixedText5", "Druh média");
        oDCDruhMedia = new ComboBox(this, Utilities.PostDialogIds.DIALOGPOSTA_DRUHMEDIA, "DruhMedia");
        oDCtxtPocet = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTPOCET, "txtPocet", "Počet");
        oDCpocet = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_POCET, "pocet");
        oDCtxtPocet1 = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTPOCET1, "txtPocet1", "Počet po VS");
        oDCPocetPoVS = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_POCETPOVS, "PocetPoVS");
        oDCtxtSpis_cispristup = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTSPIS_CISPRISTUP, "txtSpis_cispristup", "");
        oDCspis_cispristup = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_SPIS_CISPRISTUP, "spis_cispristup");
        oDCtxtspis_pristup = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTSPIS_PRISTUP, "txtspis_pristup", "");
        oDCspis_pristup = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_SPIS_PRISTUP, "spis_pristup");
        oDCtxtREg_plan_id = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTREG_PLAN_ID, "txtREg_plan_id", "Reg. plán");
        oDCreg_plan_id = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_REG_PLAN_ID, "reg_plan_id");
        oDCtxtReg_znacka = new FixedText(this, Utilities.PostDialogIds.DIALOGPOSTA_TXTREG_ZNACKA, "txtReg_znacka", "Reg. značka");
        oDCreg_znacka = new SingleLineEdit(this, Utilities.PostDialogIds.DIALOGPOSTA_REG_ZNACKA, "reg_znacka");
        oCCbtnOK = new PushButton(this, Utilities.PostDialogIds.DIALOGPOSTA_BTNOK, "btnOK", "OK");
        oCCbtnNavrat = new PushButton(this, Utilities.PostDialogIds.DIALOGPOSTA_BTNNAVRAT, "btnNavrat", "Návrat");
        PostInit(x);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNavrat(params __Usual[] x)
    {
        // btnNavrat puts this marker in E_TypZasielky in place of a type read from the combo, and
        // it leaves the other E_ fields untouched.
        E_TypZasielky = "Návrat";
        EndDialog();
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOK(params __Usual[] x)
    {
        E_spis_cispristup = (int)oDCspis_cispristup.Value;
        E_spis_pristup = (int)oDCspis_pristup.Value;

        // Empty treats 0 as empty, so filling only one of the two spis fields passes. When both
        // are non-zero, the method shows a message and returns NIL without calling EndDialog, and
        // the dialog stays open.
        if (!RuntimeFunctions.Empty(E_spis_cispristup) && !RuntimeFunctions.Empty(E_spis_pristup))
        {
            UtilityFunctions.OZT("Chyba", "Spis nemôže byť zadaný pre poplatok a poplatok+kód súčasne");
            return __Usual._NIL;
        }
        // Items from NaplnCmbTypZasielky are a 40-character padded name followed by the amount.
        // Taking the left 40 characters keeps only the padded name.
        E_TypZasielky = CoreFunctions.Left((string)oDCTypZasielky.Value, 40);
        E_Postovne = (__Float)oDCpostovne.Value;
        // Val turns the edit text into a number, and empty text gives 0. For example, "3" stores
        // 3.
        E_Pocet = (int)RuntimeFunctions.Val((string)oDCpocet.Value);
        E_PocetPoVS = (int)RuntimeFunctions.Val((string)oDCPocetPoVS.Value);
        // Druh media items are padded to 40 characters by NaplnCmbDruhMedia, so this keeps the
        // whole padded value.
        E_DruhMedia = CoreFunctions.Left((string)oDCDruhMedia.Value, 40);
        E_REG_ZNACKA = (string)oDCreg_znacka.Value;
        E_REG_ID = (string)oDCreg_plan_id.Value;
        EndDialog();
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] x)
    {
        // The control that raised the event is read from the event's Control property. The base
        // handler runs first, and then the control's Name, compared in upper case, chooses the
        // reaction.
        __Usual oControlEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        Control oControl;
        __Usual uControl = default(__Usual);
        if (!RuntimeFunctions.IsNil(oControlEvent))
        {
            uControl = RuntimeFunctions.IVarGet(__Usual.ToObject(oControlEvent), "Control");
        }
        oControl = (Control)__Usual.ToObject(uControl);
        base.ListBoxSelect(oControlEvent);
        if (CoreFunctions.Upper((string)oControl.Name) == "DORUCOVATEL")
        {
            // The TypZasielky query filters on the carrier that is now selected, so the list is
            // rebuilt after every Dorucovatel change.
            NaplnCmbTypZasielky();
        }
        else if (CoreFunctions.Upper((string)oControl.Name) == "TYPZASIELKY")
        {
            // Each type item is 40 characters, a space, and Str(value1, 11, 2), 52 characters in
            // all, so the rightmost 11 characters are the amount. For example, a value1 of 12.5
            // gives "      12.50", which trims to "12.50" and Val makes 12.5.
            oDCpostovne.Value = RuntimeFunctions.Val(CoreFunctions.AllTrim(CoreFunctions.Right((string)oDCTypZasielky.Value, 11)));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnCmbDorucovatel(params __Usual[] x)
    {
        string cSQL = "";
        SQLSelect oSQL2;
        __Array aPole = new __Array(new __Usual[0]);
        // Each row's popis column becomes one combo item, in the order the query returns. When the
        // query fails or returns no rows, the method returns before FillUsing, so the combo keeps
        // whatever items it had.
        cSQL = "SELECT * FROM " + G_POSTA_DATABAZA + ".dbo.R_Dorucovatel ";
        oSQL2 = new SQLSelect(cSQL, new __Usual(oSpojenie1));
        oSQL2.Execute();

        if (!(bool)UtilityFunctions.ShowSelError_xide(false, false, new __Usual(oSQL2)))
        {
            return __Usual._NIL;
        }
        if ((bool)oSQL2.EoF && (bool)oSQL2.BoF)
        {
            return __Usual._NIL;
        }
        while (!(bool)oSQL2.EoF)
        {
            RuntimeFunctions.AAdd(aPole, oSQL2.FIELDGET(new __Symbol("popis")));
            oSQL2.Skip();
        }
        oSQL2.Close();
        oDCDorucovatel.FillUsing(aPole);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pExtra" })]
    public virtual __Usual NaplnCmbDruhMedia(params __Usual[] x)
    {
        string cSQL = "";
        SQLSelect oSQL2;
        __Array aPole = new __Array(new __Usual[0]);
        cSQL = "SELECT * FROM " + G_POSTA_DATABAZA + ".dbo.DruhMedia";
        oSQL2 = new SQLSelect(cSQL, new __Usual(oSpojenie1));
        oSQL2.Execute();

        if (!(bool)UtilityFunctions.ShowSelError_xide(false, false, new __Usual(oSQL2)))
        {
            return __Usual._NIL;
        }
        if ((bool)oSQL2.EoF && (bool)oSQL2.BoF)
        {
            return __Usual._NIL;
        }
        // A blank 40-character item comes first, so the user can pick no media. The rows follow,
        // each padded to 40 characters so btnOK can cut them back with Left(…, 40).
        RuntimeFunctions.AAdd(aPole, UtilityFunctions.leftJustify(" ", 40));
        while (!(bool)oSQL2.EoF)
        {
            RuntimeFunctions.AAdd(aPole, UtilityFunctions.leftJustify(oSQL2.FIELDGET(new __Symbol("value")), 40));
            oSQL2.Skip();
        }
        oSQL2.Close();
        oDCDruhMedia.FillUsing(aPole);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pExtra" })]
    public virtual __Usual NaplnCmbTypZasielky(params __Usual[] x)
    {
        __Usual pExtra = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        string cSQL = "";
        SQLSelect oSQL2;
        __Array aPole = new __Array(new __Usual[0]);
        cSQL = "SELECT * FROM " + G_POSTA_DATABAZA + ".dbo.TypZasielky";
        // Only rows with AKTIVNY_DZN='A' are listed. With "ParamOkno", rows whose value starts
        // with the shown text are excluded. Otherwise, when a carrier is selected, the list is
        // limited to rows whose skupina_ph matches that carrier's r_dorucovatel id. With no
        // carrier, no carrier filter is added.
        cSQL += " where AKTIVNY_DZN='A'";
        if (__Usual.__InexactNotEquals(pExtra, __Usual._NIL) && __Usual.__InexactEquals(pExtra, "ParamOkno"))
        {
            cSQL += " and  value not like 'Elektronická schránka%'";
        }
        else if (!RuntimeFunctions.Empty(oDCDorucovatel.Value))
        {
            // Doubling each single quote keeps a carrier name that contains an apostrophe inside
            // one SQL string literal.
            cSQL += " and skupina_ph IN (select id from " + G_POSTA_DATABAZA + ".dbo.r_dorucovatel where popis='" + ((string)oDCDorucovatel.Value).Replace("'", "''") + "')";
        }
        oSQL2 = new SQLSelect(cSQL, new __Usual(oSpojenie1));
        oSQL2.Execute();

        if (!(bool)UtilityFunctions.ShowSelError_xide(false, false, new __Usual(oSQL2)))
        {
            return __Usual._NIL;
        }
        if ((bool)oSQL2.EoF && (bool)oSQL2.BoF)
        {
            return __Usual._NIL;
        }
        // The blank first entry follows the same 52-character layout, with 40 padded characters
        // and then a 12-character amount field, so the Right(…, 11) parsing in ListBoxSelect lines
        // up with it too.
        RuntimeFunctions.AAdd(aPole, UtilityFunctions.leftJustify(" ", 40) + "        0,00");
        while (!(bool)oSQL2.EoF)
        {
            RuntimeFunctions.AAdd(aPole, UtilityFunctions.leftJustify(oSQL2.FIELDGET(new __Symbol("value")), 40) + " " + RuntimeFunctions.Str(oSQL2.FIELDGET(new __Symbol("value1")), 11, 2));
            oSQL2.Skip();
        }
        oSQL2.Close();
        oDCTypZasielky.FillUsing(aPole);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // uExtra is the second argument, which matches the oParent, uExtra names in the attribute.
        __Usual uExtra = (x == null || x.Length < 2) ? __Usual._NIL : x[1];
        string cSQL = "";
        string cOrder = "";
        string cWhere = "";
        SQLSelect oSQL;

        // In the "ParamOkno" layout the count fields and the carrier combo are hidden and cleared.
        // Both list fills receive uExtra, so the type list uses the exclusion filter and not the
        // carrier filter.
        if (__Usual.__InexactEquals(uExtra, "ParamOkno"))
        {
            oDCpocet.Value = "";
            oDCPocetPoVS.Value = "";
            oDCpocet.Hide();
            oDCtxtPocet.Hide();
            oDCPocetPoVS.Hide();
            oDCtxtPocet1.Hide();
            oDCDorucovatel.Value = "";
            oDCDorucovatel.Hide();
            oDCtxtDorucovatel.Hide();
            this.NaplnCmbTypZasielky(uExtra);
            this.NaplnCmbDruhMedia(uExtra);
        }
        else
        {
            // In the default layout the registry fields are hidden. The carrier value is cleared
            // after its list is filled and before the type list is filled, so the type query runs
            // without a carrier filter and lists every active type.
            oDCreg_plan_id.Hide();
            oDCreg_znacka.Hide();
            oDCtxtREg_plan_id.Hide();
            oDCtxtReg_znacka.Hide();

            this.NaplnCmbDorucovatel();
            oDCDorucovatel.Value = "";
            this.NaplnCmbTypZasielky();
            this.NaplnCmbDruhMedia();

            oDCpocet.Value = "";
            oDCPocetPoVS.Value = "";
            // The count fields stay visible only when oEvidOkno's Checkbox2 is true.
            if (!(bool)RuntimeFunctions.IVarGet(oEvidOkno, "Checkbox2"))
            {
                oDCpocet.Hide();
                oDCtxtPocet.Hide();
                oDCPocetPoVS.Hide();
                oDCtxtPocet1.Hide();
            }
        }

        string cFormat = "";
        // With G_DANZNEHN set, G_ROZDEL picks the label, for example 31 gives "PES". Any G_ROZDEL
        // other than 2, 31, 23 or 24 leaves cFormat empty. Without G_DANZNEHN, the first element
        // of G_FORMAT is used.
        if (G_DANZNEHN)
        {
            if (G_ROZDEL == 2)
                cFormat = "BYT";
            else if (G_ROZDEL == 31)
                cFormat = "PES";
            else if (G_ROZDEL == 23)
                cFormat = "AUTPRED";
            else if (G_ROZDEL == 24)
                cFormat = "AUTNEVYH";
        }
        else
        {
            cFormat = (string)G_FORMAT[0];
        }

        oDCspis_cispristup.Value = G_SPIS_CISPRISTUP;
        oDCtxtSpis_cispristup.Value = "Spis pre poplatok " + cFormat;
        oDCspis_pristup.Value = G_SPIS_PRISTUP;
        oDCtxtspis_pristup.Value = "Spis pre poplatok " + cFormat + " a prihlasovací kód " + SQL_KOD;
        // The second spis field stays editable only when G_VERSION equals one of the two named
        // values. Otherwise it is disabled, though it still shows G_SPIS_PRISTUP.
        if (!(RuntimeFunctions.__StringEquals(G_VERSION, "Podunajské Fendano") || RuntimeFunctions.__StringEquals(G_VERSION, "Zalmezo")))
        {
            oDCspis_pristup.Disable();
        }

        // The first row of preddef_posta supplies the default type, postage and media. An empty
        // table blanks them and sets the postage to 0. A failed query returns here, so the
        // registry plan lookup below does not run.
        cSQL = "select * from preddef_posta";
        oSQL = new SQLSelect(cSQL, new __Usual(oSpojenie1));
        oSQL.Execute();
        if (!(bool)UtilityFunctions.ShowSelError_xide(false, false, new __Usual(oSQL)))
        {
            return __Usual._NIL;
        }
        if ((bool)oSQL.BoF && (bool)oSQL.EoF)
        {
            oDCTypZasielky.Value = "";
            oDCpostovne.Value = 0;
            oDCDruhMedia.Value = "";
        }
        else
        {
            oDCTypZasielky.Value = CoreFunctions.AllTrim((string)oSQL.FIELDGET(new __Symbol("typzasielky")));
            oDCpostovne.Value = oSQL.FIELDGET(new __Symbol("postovne"));
            oDCDruhMedia.Value = CoreFunctions.AllTrim((string)oSQL.FIELDGET(new __Symbol("druhmedia")));
        }
        oSQL.Close();
        // This filter has the same shape as the cFormat choice. For example, G_ROZDEL 2 matches
        // the formats byty, stavby and pozemky for year G_ROK, and an unmatched G_ROZDEL filters
        // on the year alone.
        cWhere = " a_rok='" + G_ROK + "'";
        if (G_DANZNEHN)
        {
            if (G_ROZDEL == 2)
                cWhere += " and format in ('byty','stavby','pozemky')";
            else if (G_ROZDEL == 31)
                cWhere += " and format='Pes'";
            else if (G_ROZDEL == 23)
                cWhere += " and format='autpred'";
            else if (G_ROZDEL == 24)
                cWhere += " and format='autnevyh'";
        }
        else
        {
            cWhere += " and FORmat='" + (string)G_FORMAT_BEZ_ROK[0] + "'";
        }
        // The reg_plan_id comes from cispristup_opbk when G_OPBK equals "OPBK", and from
        // cispristup otherwise. The trimmed id is shown, then used as the ID to fetch Znacka from
        // R_REG_PLAN.
        cOrder = CoreFunctions.AllTrim((string)UtilityFunctions.SelectValueString(RuntimeFunctions.__StringEquals(G_OPBK, "OPBK") ? "cispristup_opbk" : "cispristup", "reg_plan_id", cWhere));
        oDCreg_plan_id.Value = cOrder;
        oDCreg_znacka.Value = CoreFunctions.AllTrim((string)UtilityFunctions.SelectValueString(G_POSTA_DATABAZA + ".dbo.R_REG_PLAN", "Znacka", "ID='" + cOrder + "'"));
        return __Usual._NIL;
    }
}
