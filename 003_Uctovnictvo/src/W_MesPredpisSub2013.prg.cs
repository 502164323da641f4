public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    /// <summary>
    /// Each numbered ListView pair (Uct and Dan) and each month button belongs to one month index
    /// from 1 to 12. AddItemDan fills the Dan list for a given index, and btnApril reads the
    /// selected row of oDCListViewDan4.
    /// </summary>
    protected VO.ListView oDCListViewUct1;
    protected VO.PushButton oCCbtnJanuar;
    protected VO.ListView oDCListViewDan1;
    protected VO.ListView oDCListViewUct6;
    protected VO.PushButton oCCbtnKvartal2;
    protected VO.PushButton oCCbtnJun;
    protected VO.ListView oDCListViewDan6;
    protected VO.ListView oDCListViewUct5;
    protected VO.PushButton oCCbtnMaj;
    protected VO.ListView oDCListViewDan5;
    protected VO.ListView oDCListViewUct4;
    protected VO.PushButton oCCbtnApril;
    protected VO.ListView oDCListViewDan4;
    protected VO.ListView oDCListViewUct3;
    protected VO.PushButton oCCbtnKvartal1;
    protected VO.PushButton oCCbtnMarec;
    protected VO.ListView oDCListViewDan3;
    protected VO.ListView oDCListViewUct2;
    protected VO.PushButton oCCbtnFebruar;
    protected VO.ListView oDCListViewDan2;
    protected VO.ListView oDCListViewDan7;
    protected VO.ListView oDCListViewDan9;
    protected VO.ListView oDCListViewDan11;
    protected VO.ListView oDCListViewDan8;
    protected VO.ListView oDCListViewDan10;
    protected VO.ListView oDCListViewDan12;
    protected VO.PushButton oCCbtnJul;
    protected VO.PushButton oCCbtnAug;
    protected VO.PushButton oCCbtnSep;
    protected VO.PushButton oCCbtnOkt;
    protected VO.PushButton oCCbtnNov;
    protected VO.PushButton oCCbtnDec;
    protected VO.ListView oDCListViewUct7;
    protected VO.ListView oDCListViewUct8;
    protected VO.ListView oDCListViewUct9;
    protected VO.ListView oDCListViewUct10;
    protected VO.ListView oDCListViewUct11;
    protected VO.ListView oDCListViewUct12;
    protected VO.PushButton oCCbtnKvartal3;
    protected VO.PushButton oCCbtnKvartal4;
    protected string P_FORMAT;
    protected string P_KSPOPL;
    protected string P_KS;
    protected string P_POPIS;
    protected XSharp.__Array KsValues;
    protected XSharp.__Array P_A_KSPOPL;
    protected XSharp.__Array P_A_POPIS;
    protected XSharp.__Array P_A_UDAL;
    protected XSharp.__Array UmdValues;
    protected XSharp.__Array P_A_HSDAL;
    protected XSharp.__Array EkValues;
    protected XSharp.__Array ZdrojValues;
    protected XSharp.__Array P_A_PROG;
    protected XSharp.__Array HsValues;
    protected XSharp.__Array AnaValues;
    protected int P_POCC;
    /// <summary>
    /// The POPL_SUMAn and UCT_SUMAn_xx fields are laid out per month n. The suffix after the month
    /// number is one of the four kspopl codes that btnApril tests: "02", "31", "23" and "24".
    /// btnApril reads the month-4 field that matches the selected row's code and treats it as the
    /// amount already posted for that code.
    /// </summary>
    protected XSharp.__Float POPL_SUMA1;
    protected XSharp.__Float UCT_SUMA1_02;
    protected XSharp.__Float UCT_SUMA1_31;
    protected XSharp.__Float UCT_SUMA1_23;
    protected XSharp.__Float UCT_SUMA1_24;
    protected XSharp.__Float POPL_SUMA2;
    protected XSharp.__Float UCT_SUMA2_02;
    protected XSharp.__Float UCT_SUMA2_31;
    protected XSharp.__Float UCT_SUMA2_23;
    protected XSharp.__Float UCT_SUMA2_24;
    protected XSharp.__Float POPL_SUMA3;
    protected XSharp.__Float UCT_SUMA3_02;
    protected XSharp.__Float UCT_SUMA3_31;
    protected XSharp.__Float UCT_SUMA3_23;
    protected XSharp.__Float UCT_SUMA3_24;
    protected XSharp.__Float POPL_SUMA4;
    protected XSharp.__Float UCT_SUMA4_02;
    protected XSharp.__Float UCT_SUMA4_31;
    protected XSharp.__Float UCT_SUMA4_23;
    protected XSharp.__Float UCT_SUMA4_24;
    protected XSharp.__Float POPL_SUMA5;
    protected XSharp.__Float UCT_SUMA5_02;
    protected XSharp.__Float UCT_SUMA5_31;
    protected XSharp.__Float UCT_SUMA5_23;
    protected XSharp.__Float UCT_SUMA5_24;
    protected XSharp.__Float POPL_SUMA6;
    protected XSharp.__Float UCT_SUMA6_02;
    protected XSharp.__Float UCT_SUMA6_31;
    protected XSharp.__Float UCT_SUMA6_23;
    protected XSharp.__Float UCT_SUMA6_24;
    protected XSharp.__Float POPL_SUMA7;
    protected XSharp.__Float UCT_SUMA7_02;
    protected XSharp.__Float UCT_SUMA7_31;
    protected XSharp.__Float UCT_SUMA7_23;
    protected XSharp.__Float UCT_SUMA7_24;
    protected XSharp.__Float POPL_SUMA8;
    protected XSharp.__Float UCT_SUMA8_02;
    protected XSharp.__Float UCT_SUMA8_31;
    protected XSharp.__Float UCT_SUMA8_23;
    protected XSharp.__Float UCT_SUMA8_24;
    protected XSharp.__Float POPL_SUMA9;
    protected XSharp.__Float UCT_SUMA9_02;
    protected XSharp.__Float UCT_SUMA9_31;
    protected XSharp.__Float UCT_SUMA9_23;
    protected XSharp.__Float UCT_SUMA9_24;
    protected XSharp.__Float POPL_SUMA10;
    protected XSharp.__Float UCT_SUMA10_02;
    protected XSharp.__Float UCT_SUMA10_31;
    protected XSharp.__Float UCT_SUMA10_23;
    protected XSharp.__Float UCT_SUMA10_24;
    protected XSharp.__Float POPL_SUMA11;
    protected XSharp.__Float UCT_SUMA11_02;
    protected XSharp.__Float UCT_SUMA11_31;
    protected XSharp.__Float UCT_SUMA11_23;
    protected XSharp.__Float UCT_SUMA11_24;
    protected XSharp.__Float POPL_SUMA12;
    protected XSharp.__Float UCT_SUMA12_02;
    protected XSharp.__Float UCT_SUMA12_31;
    protected XSharp.__Float UCT_SUMA12_23;
    protected XSharp.__Float UCT_SUMA12_24;
    protected XSharp.__Float UCT_SUMA_KV1;
    protected XSharp.__Float UCT_SUMA_KV2;
    protected XSharp.__Float UCT_SUMA_KV3;
    protected XSharp.__Float UCT_SUMA_KV4;
    protected XSharp.__Float UCT_POKUTA_KV1;
    protected XSharp.__Float UCT_POKUTA_KV2;
    protected XSharp.__Float UCT_POKUTA_KV3;
    protected XSharp.__Float UCT_POKUTA_KV4;
    /// <summary>
    /// UCT_POKUTAn holds a per-month amount that btnApril compares against a selected row whose ks
    /// text contains "pokuta". These rows take a separate path from the kspopl codes.
    /// </summary>
    protected XSharp.__Float UCT_POKUTA1;
    protected XSharp.__Float UCT_POKUTA2;
    protected XSharp.__Float UCT_POKUTA3;
    protected XSharp.__Float UCT_POKUTA4;
    protected XSharp.__Float UCT_POKUTA5;
    protected XSharp.__Float UCT_POKUTA6;
    protected XSharp.__Float UCT_POKUTA7;
    protected XSharp.__Float UCT_POKUTA8;
    protected XSharp.__Float UCT_POKUTA9;
    protected XSharp.__Float UCT_POKUTA10;
    protected XSharp.__Float UCT_POKUTA11;
    protected XSharp.__Float UCT_POKUTA12;
    protected XSharp.__Float UCT_PENALE1;
    protected XSharp.__Float UCT_PENALE2;
    protected XSharp.__Float UCT_PENALE3;
    protected XSharp.__Float UCT_PENALE4;
    protected XSharp.__Float UCT_PENALE5;
    protected XSharp.__Float UCT_PENALE6;
    protected XSharp.__Float UCT_PENALE7;
    protected XSharp.__Float UCT_PENALE8;
    protected XSharp.__Float UCT_PENALE9;
    protected XSharp.__Float UCT_PENALE10;
    protected XSharp.__Float UCT_PENALE11;
    protected XSharp.__Float UCT_PENALE12;
    protected VO.SingleLineEdit oDCjan_rozdiel;
    protected VO.SingleLineEdit oDCfeb_rozdiel;
    protected VO.SingleLineEdit oDCmar_rozdiel;
    protected VO.SingleLineEdit oDCapr_rozdiel;
    protected VO.SingleLineEdit oDCmaj_rozdiel;
    protected VO.SingleLineEdit oDCjun_rozdiel;
    protected VO.SingleLineEdit oDCjul_rozdiel;
    protected VO.SingleLineEdit oDCaug_rozdiel;
    protected VO.SingleLineEdit oDCsep_rozdiel;
    protected VO.SingleLineEdit oDCokt_rozdiel;
    protected VO.SingleLineEdit oDCnov_rozdiel;
    protected VO.SingleLineEdit oDCdec_rozdiel;

    /// <summary>
    /// Each monthly *_rozdiel property forwards reads and writes to FIELDGET and FIELDPUT under its
    /// own ListColumns key. Code that uses the property name and code that uses the key therefore
    /// see the same value.
    /// </summary>
    public virtual XSharp.__Usual jan_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jan_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._jan_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual feb_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._feb_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._feb_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual mar_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._mar_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._mar_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual apr_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._apr_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._apr_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual maj_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._maj_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._maj_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual jun_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jun_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._jun_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual jul_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._jul_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._jul_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual aug_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._aug_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._aug_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual sep_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._sep_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._sep_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual okt_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._okt_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._okt_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual nov_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._nov_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._nov_rozdiel, value);
        }
    }

    public virtual XSharp.__Usual dec_rozdiel
    {
        get
        {
            return FIELDGET(ListColumns._dec_rozdiel);
        }
        set
        {
            FIELDPUT(ListColumns._dec_rozdiel, value);
        }
    }

    /// <summary>
    /// Appends a list item to the Dan list view of the month chosen by pocc. Arguments are passed
    /// positionally under the Clipper calling convention.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pocc", "oItem" })]
    public virtual XSharp.__Usual AddItemDan(params XSharp.__Usual[] args)
    {
        // A null or short argument array does not fail here; any parameter that was not supplied
        // is set to NIL.
        int count = args == null ? 0 : args.Length;
        XSharp.__Usual pocc = count < 1 ? XSharp.__Usual._NIL : args[0];
        XSharp.__Usual oItem = count < 2 ? XSharp.__Usual._NIL : args[1];

        // Only the values 1 to 12 select a list view. Any other value, including NIL, adds nothing
        // and raises no error, but the method still returns the window.
        if (pocc == 1)
        {
            oDCListViewDan1.AddItem(oItem);
        }
        else if (pocc == 2)
        {
            oDCListViewDan2.AddItem(oItem);
        }
        else if (pocc == 3)
        {
            oDCListViewDan3.AddItem(oItem);
        }
        else if (pocc == 4)
        {
            oDCListViewDan4.AddItem(oItem);
        }
        else if (pocc == 5)
        {
            oDCListViewDan5.AddItem(oItem);
        }
        else if (pocc == 6)
        {
            oDCListViewDan6.AddItem(oItem);
        }
        else if (pocc == 7)
        {
            oDCListViewDan7.AddItem(oItem);
        }
        else if (pocc == 8)
        {
            oDCListViewDan8.AddItem(oItem);
        }
        else if (pocc == 9)
        {
            oDCListViewDan9.AddItem(oItem);
        }
        else if (pocc == 10)
        {
            oDCListViewDan10.AddItem(oItem);
        }
        else if (pocc == 11)
        {
            oDCListViewDan11.AddItem(oItem);
        }
        else if (pocc == 12)
        {
            oDCListViewDan12.AddItem(oItem);
        }
        // The window itself is returned on every path, so callers can chain further sends.
        return new XSharp.__Usual(this);
    }

    /// <summary>
    /// Transfers the selected April row of oDCListViewDan4 to posting. If something is already
    /// posted for that row's category, the transfer is limited to the difference. Example: a row
    /// with suma 150 and code "02", where UCT_SUMA4_02 is 100, prompts the user to post 50 and then
    /// exports 50.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnApril(params XSharp.__Usual[] args)
    {
        XSharp.__Float nUctSuma = default(XSharp.__Float);
        XSharp.__Float nPredSuma;
        string cKs = "";
        string xKsPopl = "";
        string cPopis = "";
        VO.ListViewItem oItem;

        // An empty list is reported to the user and stops the method before any selection is read.
        // Here the method returns NIL rather than the window.
        if (oDCListViewDan4.ItemCount == 0)
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre apríl");
            return XSharp.__Usual._NIL;
        }
        // When no row is selected, the converted value is null, which the next check reports and
        // then stops on.
        oItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
        if (oItem == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return XSharp.__Usual._NIL;
        }
        // The row's suma, ks, popis and kspopl column values are read once here. Later on,
        // nPredSuma may be reduced to a difference, while the prompt text keeps showing the row's
        // original suma.
        nPredSuma = (XSharp.__Float)oItem.GetValue(ListColumns._suma);
        cKs = (string)oItem.GetValue(ListColumns._ks);
        cPopis = (string)oItem.GetValue(ListColumns._popis);
        xKsPopl = (string)oItem.GetValue(ListColumns._kspopl);

        // Lower plus At makes the check case-insensitive: any ks containing "pokuta" in any letter
        // case takes the penalty branch. At returns 0 when the text is not found, so every other
        // ks falls through to the kspopl codes.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
        {
            // A zero UCT_POKUTA4 means the whole row amount is exported without any prompt.
            if (UCT_POKUTA4 != 0)
            {
                // If the amounts differ, the posted amount is subtracted first, and only the
                // remainder is offered. For example, 120 against 80 offers 40. If the posted
                // amount is larger, the remainder is negative; the code exports it unchanged.
                if (nPredSuma != UCT_POKUTA4)
                {
                    nPredSuma = nPredSuma - UCT_POKUTA4;
                    // If the user declines, the method returns before the export runs, so nothing
                    // is exported or rolled back.
                    if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov pokuty " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns._suma))) +
                        " sa nerovná zaúčtovanej sume " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPredSuma)) + " ?"))
                    {
                        return new XSharp.__Usual(this);
                    }
                }
                else
                {
                    // When the row's sum equals the posted amount, only a warning is shown, and no
                    // export is attempted for this row.
                    Utilities.Functions.OZT("Upozornenie",
                        "Suma dokladov pokuty " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns._suma))) +
                        " sa rovná zaúčtovanej sume " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)) + ", zaúčtovanie je blokované.");
                    return new XSharp.__Usual(this);
                }
            }
            // ExportPredpisuMes receives month 4 and the full or reduced amount. When it returns
            // false, "Rollback" is sent to the shell window, and the transfer and difference steps
            // are skipped.
            if (!ExportPredpisuMes(4, nPredSuma, cKs, cPopis))
            {
                XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
                return new XSharp.__Usual(this);
            }
            // CreatePrenosDoUctovnictva and NastavRozdiel run only after a successful export, and
            // always in this order.
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            return new XSharp.__Usual(this);
        }
        else
        {
            // Only the four listed codes select a posted total. Any other kspopl leaves nUctSuma
            // at its default value.
            if (xKsPopl == "02")
            {
                nUctSuma = UCT_SUMA4_02;
            }
            else if (xKsPopl == "31")
            {
                nUctSuma = UCT_SUMA4_31;
            }
            else if (xKsPopl == "23")
            {
                nUctSuma = UCT_SUMA4_23;
            }
            else if (xKsPopl == "24")
            {
                nUctSuma = UCT_SUMA4_24;
            }
            // As in the penalty branch, a zero posted total skips both the equality check and the
            // prompt, so the row's full suma is exported.
            if (nUctSuma != 0)
            {
                // Equal sums block posting. Unequal sums reduce nPredSuma to the difference and
                // then ask for confirmation. For example, 200 against UCT_SUMA4_31 = 50 offers
                // 150.
                if (nPredSuma != nUctSuma)
                {
                    nPredSuma = nPredSuma - nUctSuma;
                    if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns._suma))) +
                        " sa nerovná zaúčtovanej sume " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nUctSuma)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPredSuma)) + " ?"))
                    {
                        return new XSharp.__Usual(this);
                    }
                }
                else
                {
                    // This path posts nothing and returns the window, so the row can be selected
                    // again later without side effects.
                    Utilities.Functions.OZT("Upozornenie",
                        "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns._suma))) +
                        " sa rovná zaúčtovanej sume " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nUctSuma)) + ", zaúčtovanie je blokované.");
                    return new XSharp.__Usual(this);
                }
            }
            // A failed export sends "Rollback" to the shell window, as in the penalty branch.
            // Unlike that branch, this path returns NIL instead of the window.
            if (!ExportPredpisuMes(4, nPredSuma, cKs, cPopis))
            {
                XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
                return XSharp.__Usual._NIL;
            }
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
        }
        // This point is reached only on the non-penalty path after a successful export, transfer
        // and difference update. The penalty path has already returned earlier.
        return new XSharp.__Usual(this);
    }
}
