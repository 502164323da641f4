/*
 * Two button handlers post one selected monthly prescription row, from the October or the November
 * list, into accounting. Each reads the amount, constant symbol, description and fee code from the
 * selected list item. It then picks a comparison amount: the fine field if the constant symbol
 * contains "pokuta", otherwise a per-code field for codes 02, 31, 23 or 24. When that amount is
 * non-zero, an equal row amount is blocked and a different one is reduced to the difference after
 * the user confirms. ExportPredpisuMes runs with month 10 or 11; failure sends "Rollback" to the
 * shell window, while success calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;
using XSharp.Internal;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    /// <summary>
    /// Handles the November list. It returns NIL for an empty list, no selection or a failed
    /// export, and returns this in every other case, including a declined prompt and a blocked
    /// posting.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNov(params __Usual[] args)
    {
        // i starts at zero, so a fee code outside the four listed leaves it zero; the comparison
        // is then skipped and the full row amount is exported.
        __Float i = default(__Float);
        __Float h;
        string cUcetkonto = "";
        string cUcetOdvod = "";
        string cPopis = "";
        // ItemCount arrives as a usual, so it is compared with the runtime's inexact equality
        // rather than a typed integer test.
        if (__Usual.__InexactEquals(oDCListViewDan11.ItemCount, 0))
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre november");
            return __Usual._NIL;
        }
        VO.ListViewItem lw;
        lw = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
        if (lw == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        // The casts expect the Amount column to hold a float and the other three columns to hold
        // strings.
        h = (__Float)lw.GetValue(ListColumns.Amount);
        cUcetkonto = (string)lw.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)lw.GetValue(ListColumns._popis);
        cUcetOdvod = (string)lw.GetValue(ListColumns._kspopl);

        // At returns a 1-based position, or 0 when the text is absent, and lowering the text first
        // makes the match case-insensitive. A fine is recognised by its constant symbol, not by
        // its fee code.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cUcetkonto)) > 0)
        {
            // A zero fine field means there is nothing to compare against, so the full amount h is
            // exported without a prompt.
            if (UCT_POKUTA11 != (__Float)0)
            {
                if (h != UCT_POKUTA11)
                {
                    // Example: a row amount of 150 against UCT_POKUTA11 of 100 leaves h at 50, and
                    // the user is asked whether to post 50. If the field is larger than the row, h
                    // becomes negative.
                    h -= UCT_POKUTA11;
                    if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(h)) + " ?"))
                    {
                        // Declining returns without exporting, so nothing is posted and no
                        // rollback is sent.
                        return this;
                    }
                }
                else
                {
                    // When the amounts are equal, posting is refused outright, with no option to
                    // continue.
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
            // h here is either the full row amount or the confirmed difference, and 11 selects
            // November.
            if (!(bool)ExportPredpisuMes(11, h, cUcetkonto, cPopis))
            {
                // The rollback is a late-bound message sent by name to the shell window object,
                // and NIL is returned to mark the failure.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            // These two calls run only after a successful export and in this order: the transfer
            // is created first, then NastavRozdiel.
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            return this;
        }
        else
        {
            // Only these four fee codes select a per-code comparison field; every other code keeps
            // i at zero.
            if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "02"))
            {
                i = UCT_SUMA11_02;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "31"))
            {
                i = UCT_SUMA11_31;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "23"))
            {
                i = UCT_SUMA11_23;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "24"))
            {
                i = UCT_SUMA11_24;
            }

            // Same rule as the fine branch: a non-zero field blocks an equal amount and offers the
            // difference for any other amount.
            if (i != (__Float)0)
            {
                if (h != i)
                {
                    h -= i;
                    if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(h)) + " ?"))
                    {
                        return this;
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
            // This is reached for unmatched codes, zero fields or an accepted difference.
            if (!(bool)ExportPredpisuMes(11, h, cUcetkonto, cPopis))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
        }
        return this;
    }

    /// <summary>
    /// Mirrors btnNov for October, using oDCListViewDan10, UCT_POKUTA10, the UCT_SUMA10 fields and
    /// month 10. A change to either method usually needs the same change in the other.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOkt(params __Usual[] args)
    {
        __Float i = default(__Float);
        __Float h;
        string cUcetkonto = "";
        string cUcetOdvod = "";
        string cPopis = "";
        if (__Usual.__InexactEquals(oDCListViewDan10.ItemCount, 0))
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre október");
            return __Usual._NIL;
        }
        VO.ListViewItem lw;
        lw = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
        if (lw == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        h = (__Float)lw.GetValue(ListColumns.Amount);
        cUcetkonto = (string)lw.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)lw.GetValue(ListColumns._popis);
        cUcetOdvod = (string)lw.GetValue(ListColumns._kspopl);

        // The same case-insensitive "pokuta" test as the November handler routes the row to the
        // fine check.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cUcetkonto)) > 0)
        {
            if (UCT_POKUTA10 != (__Float)0)
            {
                if (h != UCT_POKUTA10)
                {
                    h -= UCT_POKUTA10;
                    if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(h)) + " ?"))
                    {
                        return this;
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
            // Month 10 is passed here, and a failed export again sends Rollback and returns NIL.
            if (!(bool)ExportPredpisuMes(10, h, cUcetkonto, cPopis))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            return this;
        }
        else
        {
            if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "02"))
            {
                i = UCT_SUMA10_02;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "31"))
            {
                i = UCT_SUMA10_31;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "23"))
            {
                i = UCT_SUMA10_23;
            }
            else if (XSharp.RT.Functions.__StringEquals(cUcetOdvod, "24"))
            {
                i = UCT_SUMA10_24;
            }

            // A zero i, whether from an unmatched code or a zero field, skips the comparison.
            if (i != (__Float)0)
            {
                if (h != i)
                {
                    h -= i;
                    if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(h)) + " ?"))
                    {
                        return this;
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lw.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
            if (!(bool)ExportPredpisuMes(10, h, cUcetkonto, cPopis))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            // Runs only after a successful export, with the transfer created before NastavRozdiel.
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
        }
        return this;
    }
}
