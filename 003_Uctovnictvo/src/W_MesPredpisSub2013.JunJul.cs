/*
 * Two button handlers post a single monthly prescription row to accounting: btnJul for month 7 and
 * btnJun for month 6, each using its own list view and its own already-posted amounts. Each
 * handler reads the selected row's amount, constant symbol, description and fee code. It then
 * compares the amount with the sum already posted for a fine or for that fee code. On a mismatch
 * it offers to post only the difference, and on a match it blocks posting. A successful
 * ExportPredpisuMes is followed by CreatePrenosDoUctovnictva and then NastavRozdiel, while a
 * failed export sends Rollback to the shell window instead.
 */
using XSharp;
using VO;
#pragma warning disable RCS1036 // Remove unnecessary blank line.

public partial class W_MesPredpisSub2013 : DataWindow
{
    /// <summary>
    /// Returns NIL when the list is empty, nothing is selected or the export fails. Returns this
    /// when the user declines, when posting is blocked, and after a successful transfer.
    /// </summary>
    public virtual __Usual btnJul(params __Usual[] args)
    {
        __Float USuma;
        // Starts at zero so that a fee code other than 02, 31, 23 or 24 skips the comparison and
        // the full amount is exported.
        __Float UUctSuma = 0;
        string UKsZAU;
        string UPoznamka;
        string UKsPopl;

        ListViewItem oItem;

        // Test ci je nieco vybrate v ListView

        if (oDCListViewDan7.ItemCount == 0)
        {
            Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre júl" });
            return __Usual._NIL;
        }

        // The selected item is unwrapped from the usual value, and a null here means the list has
        // rows but none is selected.
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan7.GetSelectedItem());
        if (oItem == null)
        {
            Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
            return __Usual._NIL;
        }

        // The casts assume the Amount column holds a float and the other three columns hold
        // strings.
        USuma = (__Float)oItem.GetValue(ListColumns.Amount);
        UKsZAU = (string)oItem.GetValue(ListColumns.ConstantSymbol);
        UPoznamka = (string)oItem.GetValue(ListColumns._popis);
        UKsPopl = (string)oItem.GetValue(ListColumns._kspopl);

        // Logika zaúčtovania rôznych sum

        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(UKsZAU)) != 0)
        {
            // The constant symbol is lowercased before searching for "pokuta", so the match
            // ignores case, and At returns 0 only when the text is absent. A nonzero UCT_POKUTA7
            // means a fine amount for July has already been posted.
            if (UCT_POKUTA7 != 0)
            {
                if (USuma != UCT_POKUTA7)
                {
                    // From here on USuma is the difference. For example, a row of 150 with 100
                    // already posted gives 50, while 100 posted against a row of 80 gives -20.
                    USuma = USuma - UCT_POKUTA7;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " +
                                                                   XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(USuma)) + " ?" }))
                    {
                        // Declining the question ends the handler without exporting anything or
                        // touching the transfer.
                        return new __Usual((object)this);
                    }
                }
                else
                {
                    // Equal amounts mean the row is fully posted already, so the user is only
                    // warned and nothing is exported.
                    Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " +
                                                                  XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované." });
                    return new __Usual((object)this);
                }
            }
            // Month 7 and the possibly reduced amount go to the export. On failure, Rollback is
            // sent to the shell window and the handler returns early, so CreatePrenosDoUctovnictva
            // and NastavRozdiel do not run.
            if (!(bool)ExportPredpisuMes(7, USuma, UKsZAU, UPoznamka))
            {
                XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
        }
        else
        {
            // The fee code selects which July posted sum to compare against. The strings are
            // compared with the runtime's string equality, not by reference.
            if (XSharp.RT.Functions.__StringEquals(UKsPopl, "02"))
                UUctSuma = UCT_SUMA7_02;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "31"))
                UUctSuma = UCT_SUMA7_31;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "23"))
                UUctSuma = UCT_SUMA7_23;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "24"))
                UUctSuma = UCT_SUMA7_24;

            // A zero posted sum means nothing has been posted for this code yet, so the whole row
            // amount is exported without asking.
            if (UUctSuma != 0)
            {
                if (USuma != UUctSuma)
                {
                    // Same subtraction as for fines: with a row of 300 and 120 posted, 180 is
                    // offered for posting.
                    USuma = USuma - UUctSuma;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " +
                                                                   XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UUctSuma)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(USuma)) + " ?" }))
                    {
                        return new __Usual((object)this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " +
                                                                  XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UUctSuma)) + ", zaúčtovanie je blokované." });
                    return new __Usual((object)this);
                }
            }
            // The same export and rollback handling as in the fine branch, with the tax or fee
            // amount.
            if (!(bool)ExportPredpisuMes(7, USuma, UKsZAU, UPoznamka))
            {
                XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
        }

        // This point is reached only after a successful export. The transfer is created first, and
        // NastavRozdiel runs after it.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();

        return new __Usual((object)this);
    }

    /// <summary>
    /// Mirrors btnJul step for step, but uses month 6, oDCListViewDan6, UCT_POKUTA6 and the
    /// UCT_SUMA6_* sums.
    /// </summary>
    public virtual __Usual btnJun(params __Usual[] args)
    {
        __Float USuma;
        __Float UUctSuma = 0;
        string UKsZAU;
        string UPoznamka;
        string UKsPopl;

        ListViewItem oItem;

        // Test ci je nieco vybrate v ListView

        if (oDCListViewDan6.ItemCount == 0)
        {
            Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre jún" });
            return __Usual._NIL;
        }

        // A null item means no row is selected, and the user is asked to pick one.
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
        if (oItem == null)
        {
            Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
            return __Usual._NIL;
        }

        USuma = (__Float)oItem.GetValue(ListColumns.Amount);
        UKsZAU = (string)oItem.GetValue(ListColumns.ConstantSymbol);
        UPoznamka = (string)oItem.GetValue(ListColumns._popis);
        UKsPopl = (string)oItem.GetValue(ListColumns._kspopl);

        // Logika zaúčtovania rôznych sum

        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(UKsZAU)) != 0)
        {
            if (UCT_POKUTA6 != 0)
            {
                if (USuma != UCT_POKUTA6)
                {
                    // USuma becomes the difference still to post, and it can be negative when more
                    // has already been posted than the row shows.
                    USuma = USuma - UCT_POKUTA6;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " +
                                                                   XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(USuma)) + " ?" }))
                    {
                        return new __Usual((object)this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " +
                                                                  XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", zaúčtovanie je blokované." });
                    return new __Usual((object)this);
                }
            }
            // Month 6 is passed so the export writes the June prescription. A false result
            // triggers the shell's Rollback and returns NIL.
            if (!(bool)ExportPredpisuMes(6, USuma, UKsZAU, UPoznamka))
            {
                XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
        }
        else
        {
            // Only the four listed fee codes have a June posted sum. Any other code keeps UUctSuma
            // at zero.
            if (XSharp.RT.Functions.__StringEquals(UKsPopl, "02"))
                UUctSuma = UCT_SUMA6_02;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "31"))
                UUctSuma = UCT_SUMA6_31;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "23"))
                UUctSuma = UCT_SUMA6_23;
            else if (XSharp.RT.Functions.__StringEquals(UKsPopl, "24"))
                UUctSuma = UCT_SUMA6_24;

            if (UUctSuma != 0)
            {
                if (USuma != UUctSuma)
                {
                    USuma = USuma - UUctSuma;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " +
                                                                   XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UUctSuma)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(USuma)) + " ?" }))
                    {
                        return new __Usual((object)this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " +
                                                                  XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UUctSuma)) + ", zaúčtovanie je blokované." });
                    return new __Usual((object)this);
                }
            }
            // The export failure path matches the fine branch: Rollback on the shell window, then
            // NIL, skipping the transfer steps.
            if (!(bool)ExportPredpisuMes(6, USuma, UKsZAU, UPoznamka))
            {
                XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
        }

        // The transfer is built only after a successful June export. NastavRozdiel follows it, as
        // in btnJul.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();

        return new __Usual((object)this);
    }
}
