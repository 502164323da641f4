/*
 * Two button handlers move one selected monthly tax or fee prescription, for July or June, from
 * that month's list view into accounting. Each handler reads the amount, constant symbol and
 * description from the selected row. It puts the row in the fine, penalty or general category by
 * what the constant symbol contains, and compares the amount with the total already booked for
 * that month and category. An equal total blocks the transfer, while a different one asks the user
 * whether to post only the difference. The handler then calls ExportPredpisuMes with the month
 * number, sends Rollback to the shell window if that fails, and otherwise reloads the accounting
 * list.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static Utilities.Functions;

public partial class W_MesPredpisSub : DataWindow
{
#region Methods
    /// <summary>
    /// Handles July: it reads oDCListViewDan7, compares against the fields ending in 7, and exports
    /// with month 7. It returns NIL when the list is empty, nothing is selected or the export
    /// fails, and returns itself when posting is blocked, declined or completed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnJul( params __Usual[] args )
    {
        string cKs = "", cPopis = "";
        __Float uSuma;
        ListViewItem oItem;

        // ItemCount is compared with inexact equality as a usual value, and an empty list stops
        // here before any selection is read.
        if (__Usual.__InexactEquals(oDCListViewDan7.ItemCount, 0))
        {
            OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre júl" });
            return __Usual._NIL;
        }

        // GetSelectedItem is converted to a ListViewItem, and this is null when no row is
        // selected, which the next check reports.
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan7.GetSelectedItem());

        if (oItem == null)
        {
            OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
            return __Usual._NIL;
        }

        // These direct casts expect the amount column to hold a float and the other two columns to
        // hold strings.
        uSuma = (__Float)oItem.GetValue(ListColumns.Amount);
        cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)oItem.GetValue(ListColumns.Description);

        // The category comes from a substring search in the lowercased constant symbol, where At
        // gives a position or 0 when the text is absent. Because "pokuta" is tested first, a
        // symbol containing both words goes to the fine branch.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
        {
            // A booked total of zero skips every check, so the full row amount is exported without
            // a prompt.
            if (UCT_POKUTA7 != 0)
            {
                if (uSuma != UCT_POKUTA7)
                {
                    // The amount becomes only the unbooked difference: with a row of 120 and 100
                    // booked, 20 is posted, and with a row of 80 and 100 booked, -20 is posted.
                    // The prompt re-reads the row amount from the item because uSuma has already
                    // changed.
                    uSuma = uSuma - UCT_POKUTA7;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        // Declining the prompt leaves without exporting anything.
                        return new __Usual(this);
                    }
                }
                else
                {
                    // An equal total means this category is already fully booked for the month, so
                    // the transfer is refused.
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs)) != 0)
        {
            // Same booked-total logic as the fine branch, but using the penalty total for July.
            if (UCT_PENALE7 != 0)
            {
                if (uSuma != UCT_PENALE7)
                {
                    uSuma = uSuma - UCT_PENALE7;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }
        else
        {
            // Any symbol without either word is checked against the general July total.
            if (UCT_SUMA7 != 0)
            {
                if (uSuma != UCT_SUMA7)
                {
                    uSuma = uSuma - UCT_SUMA7;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }

        // The export receives month 7 and the amount, which may have been reduced, along with the
        // symbol and description. A false result makes the handler send a late-bound Rollback
        // message to the global shell window object.
        if (!(bool)this.ExportPredpisuMes(7, uSuma, cKs, cPopis))
        {
            XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }

        // The accounting list is reloaded only after a successful export.
        this.NaplnListViewUct();
        return new __Usual(this);
    }


    /// <summary>
    /// Mirrors btnJul for June: it uses oDCListViewDan6, the fields ending in 6 and month 6, with
    /// the same return values.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnJun( params __Usual[] args )
    {
        string cKs = "", cPopis = "";
        __Float uSuma;
        ListViewItem oItem;

        if (__Usual.__InexactEquals(oDCListViewDan6.ItemCount, 0))
        {
            OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre jún" });
            return __Usual._NIL;
        }

        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan6.GetSelectedItem());

        if (oItem == null)
        {
            OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
            return __Usual._NIL;
        }

        uSuma = (__Float)oItem.GetValue(ListColumns.Amount);
        cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)oItem.GetValue(ListColumns.Description);

        // Fines are tested before penalties, so a symbol containing both words is treated as a
        // fine.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
        {
            if (UCT_POKUTA6 != 0)
            {
                if (uSuma != UCT_POKUTA6)
                {
                    // Only the difference from the June fine total is posted, as in the July
                    // worked example.
                    uSuma = uSuma - UCT_POKUTA6;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs)) != 0)
        {
            // Penalty branch compared against the June penalty total.
            if (UCT_PENALE6 != 0)
            {
                if (uSuma != UCT_PENALE6)
                {
                    uSuma = uSuma - UCT_PENALE6;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE6)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE6)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }
        else
        {
            // General branch compared against the June general total.
            if (UCT_SUMA6 != 0)
            {
                if (uSuma != UCT_SUMA6)
                {
                    // For example, a row of 50 with 30 booked posts 20 after the user confirms.
                    uSuma = uSuma - UCT_SUMA6;
                    if (!(bool)OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA6)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(uSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA6)) + ", zaúčtovanie je blokované." });
                    return new __Usual(this);
                }
            }
        }

        // Month 6 routes this export to June, and a failure sends Rollback and returns NIL without
        // refreshing the list.
        if (!(bool)this.ExportPredpisuMes(6, uSuma, cKs, cPopis))
        {
            XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }

        // The accounting list is refreshed after the export succeeds.
        this.NaplnListViewUct();

        return new __Usual(this);
    }
#endregion
}
