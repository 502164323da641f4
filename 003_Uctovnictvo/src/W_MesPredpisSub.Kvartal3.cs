/*
 * Totals the third-quarter assessments shown in three list views and posts the total, or the part
 * not yet posted, through ExportPredpisuMes. The constant symbol is taken from the first list, in
 * the order 7, 8, 9, that has a selected row. With no selection, the lists must hold only one kind
 * of assessment. Rows are then summed, filtered by that symbol if one was found. The total is
 * checked against the quarter's already-posted amount for fines ("pokuta"), penalties ("penále")
 * or other items. After a successful export the posting list is refilled; after a failed one a
 * rollback is sent to the shell window.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class W_MesPredpisSub : DataWindow
{
    /// <summary>
    /// Returns NIL when nothing can be posted or the export fails. Returns the window itself after
    /// a successful post, and also when the user declines or posting is blocked.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal3(params __Usual[] args)
    {
        __Float nSuma = (__Float)0;
        __Float nSumaP;
        string cKs = "";
        string cPopis = "";
        string cKsY = "";
        string cPopisY = "";

        // Stops only when all three lists are empty; one non-empty list is enough to continue.
        if (oDCListViewDan7.ItemCount == 0 && oDCListViewDan8.ItemCount == 0 && oDCListViewDan9.ItemCount == 0)
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
            return __Usual._NIL;
        }

        // Rows are read once, before any selection is looked at, and are reused by the consistency
        // checks and the summing loops.
        __Array aListViewItemsDan = (__Array)oDCListViewDan7.GetAllItems();
        __Array aListViewItemsPoh = (__Array)oDCListViewDan8.GetAllItems();
        __Array aListViewItemsPen = (__Array)oDCListViewDan9.GetAllItems();

        // A later list is consulted only while the symbol is still empty, so a selection in list 7
        // wins over 8, and 8 over 9. A selected row whose symbol is empty also lets the search
        // fall through to the next list.
        ListViewItem oListViewItem = (ListViewItem)__Usual.ToObject(oDCListViewDan7.GetSelectedItem());

        if (oListViewItem == null)
        {
            cKsY = "";
        }
        else
        {
            cKsY = (string)oListViewItem.GetValue(ListColumns.ConstantSymbol);
            cPopisY = (string)oListViewItem.GetValue(ListColumns.Description);
        }
        if (RT.Empty(cKsY))
        {
            oListViewItem = (ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
            if (oListViewItem == null)
            {
                cKsY = "";
            }
            else
            {
                cKsY = (string)oListViewItem.GetValue(ListColumns.ConstantSymbol);
                cPopisY = (string)oListViewItem.GetValue(ListColumns.Description);
            }
        }
        if (RT.Empty(cKsY))
        {
            oListViewItem = (ListViewItem)__Usual.ToObject(oDCListViewDan9.GetSelectedItem());
            if (oListViewItem == null)
            {
                cKsY = "";
            }
            else
            {
                cKsY = (string)oListViewItem.GetValue(ListColumns.ConstantSymbol);
                cPopisY = (string)oListViewItem.GetValue(ListColumns.Description);
            }
        }

        // Without a selection, any list holding more than one row is refused. After this check
        // each list holds at most one row.
        if (RT.Empty(cKsY) && (oDCListViewDan7.ItemCount > 1 || oDCListViewDan8.ItemCount > 1 || oDCListViewDan9.ItemCount > 1))
        {
            Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // Compares the single rows of each pair of lists (7/8, 7/9, 8/9) with inexact comparison.
        // Example: one row in list 7 with symbol A and one in list 8 with symbol B is refused. A
        // pair is skipped if either of its lists is empty.
        if (RT.Empty(cKsY) && RT.Len(aListViewItemsDan) == 1 && RT.Len(aListViewItemsPoh) == 1
            && __Usual.__InexactNotEquals(ItemValue(aListViewItemsDan[0], ListColumns.ConstantSymbol), ItemValue(aListViewItemsPoh[0], ListColumns.ConstantSymbol)))
        {
            Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        if (RT.Empty(cKsY) && RT.Len(aListViewItemsDan) == 1 && RT.Len(aListViewItemsPen) == 1
            && __Usual.__InexactNotEquals(ItemValue(aListViewItemsDan[0], ListColumns.ConstantSymbol), ItemValue(aListViewItemsPen[0], ListColumns.ConstantSymbol)))
        {
            Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        if (RT.Empty(cKsY) && RT.Len(aListViewItemsPoh) == 1 && RT.Len(aListViewItemsPen) == 1
            && __Usual.__InexactNotEquals(ItemValue(aListViewItemsPoh[0], ListColumns.ConstantSymbol), ItemValue(aListViewItemsPen[0], ListColumns.ConstantSymbol)))
        {
            Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // The loop index is 1-based and is converted to a 0-based array index. With no selection
        // every amount counts; otherwise only rows whose symbol inexactly equals the selected one
        // count. The two following loops repeat this for lists 8 and 9.
        for (uint dwIdx = 1; dwIdx <= RT.Len(aListViewItemsDan); dwIdx++)
        {
            __Usual item = aListViewItemsDan[(int)dwIdx - 1];
            if (RT.Empty(cKsY))
            {
                nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
            }
            else
            {
                if (__Usual.__InexactEquals(cKsY, ItemValue(item, ListColumns.ConstantSymbol)))
                {
                    nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
                }
            }
        }
        for (uint dwIdx = 1; dwIdx <= RT.Len(aListViewItemsPoh); dwIdx++)
        {
            __Usual item = aListViewItemsPoh[(int)dwIdx - 1];
            if (RT.Empty(cKsY))
            {
                nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
            }
            else
            {
                if (__Usual.__InexactEquals(cKsY, ItemValue(item, ListColumns.ConstantSymbol)))
                {
                    nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
                }
            }
        }
        for (uint dwIdx = 1; dwIdx <= RT.Len(aListViewItemsPen); dwIdx++)
        {
            __Usual item = aListViewItemsPen[(int)dwIdx - 1];
            if (RT.Empty(cKsY))
            {
                nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
            }
            else
            {
                if (__Usual.__InexactEquals(cKsY, ItemValue(item, ListColumns.ConstantSymbol)))
                {
                    nSuma = nSuma + (__Float)ItemValue(item, ListColumns.Amount);
                }
            }
        }

        // A zero total stops with the same message as empty lists.
        if (nSuma == (__Float)0)
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
            return __Usual._NIL;
        }

        // Without a selection, P_KS and P_POPIS supply the symbol and description instead of any
        // row's values.
        if (RT.Empty(cKsY))
        {
            cKs = P_KS;
            cPopis = P_POPIS;
        }
        else
        {
            cKs = cKsY;
            cPopis = cPopisY;
        }

        // Lower-casing makes the substring search case-insensitive, and "pokuta" is tested before
        // "penále". In each branch, a posted amount of zero lets the full total through. An equal
        // amount blocks posting. A different amount offers the difference: total 120 with 100
        // posted offers 20, and total 80 with 100 posted offers -20.
        if (Core.At("pokuta", Core.Lower(cKs)) != 0)
        {
            if (UCT_POKUTA_KV3 != (__Float)0)
            {
                // Keeps the original total for the message, because nSuma is overwritten with the
                // difference.
                nSumaP = nSuma;
                if (nSuma != UCT_POKUTA_KV3)
                {
                    nSuma = nSuma - UCT_POKUTA_KV3;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?" }))
                    {
                        // Declining leaves nothing exported and returns the window rather than
                        // NIL.
                        return new __Usual(this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3)) + ", zaúčtovanie je blokované.");
                    return new __Usual(this);
                }
            }
        }
        else if (Core.At("penále", Core.Lower(cKs)) != 0)
        {
            // Same rule as for fines, using the penalty amount already posted for the quarter.
            if (UCT_PENALE_KV3 != (__Float)0)
            {
                nSumaP = nSuma;
                if (nSuma != UCT_PENALE_KV3)
                {
                    nSuma = nSuma - UCT_PENALE_KV3;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV3)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV3)) + ", zaúčtovanie je blokované.");
                    return new __Usual(this);
                }
            }
        }
        else
        {
            // Any symbol containing neither word is checked against the general posted amount for
            // the quarter.
            if (UCT_SUMA_KV3 != (__Float)0)
            {
                nSumaP = nSuma;
                if (nSuma != UCT_SUMA_KV3)
                {
                    nSuma = nSuma - UCT_SUMA_KV3;
                    if (!(bool)Utilities.Functions.OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?" }))
                    {
                        return new __Usual(this);
                    }
                }
                else
                {
                    Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(nSumaP)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3)) + ", zaúčtovanie je blokované.");
                    return new __Usual(this);
                }
            }
        }

        // nSuma is either the full total or the confirmed difference. On failure, Rollback is sent
        // late-bound to the shell window and NIL is returned.
        if (!(bool)this.ExportPredpisuMes(15, nSuma, cKs, cPopis))
        {
            RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        else
        {
            // Refills the posting list, presumably so it shows the newly exported entry.
            this.NaplnListViewUct();
        }
        return new __Usual(this);
    }

    /// <summary>
    /// Reads a column from an untyped array element by a late-bound GetValue call. This is needed
    /// because the arrays returned by GetAllItems hold usual values, not typed list items.
    /// </summary>
    private static __Usual ItemValue(__Usual item, __Usual column)
    {
        return RT.Send(item, "GetValue", column);
    }
}
