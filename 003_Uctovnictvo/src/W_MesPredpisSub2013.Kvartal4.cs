/*
 * Handles the fourth-quarter button: it gathers the rows of three list views, works out which kind
 * of prescription to post, and adds up the matching amounts. It then checks that total against an
 * already-posted figure and passes the result to ExportPredpisuMes. A row selected in any list
 * narrows the work to that row's constant symbol. With no selection, the quarter must hold a
 * single kind of prescription, and all rows are summed. On a failed export the shell window is
 * told to roll back; on success the transfer and difference steps run in that order.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal4(params __Usual[] args)
    {
        __Float _SUMA, _SUMA_DOD;
        uint nCount;
        string cKc = "", cKs = "", cPopis = "";
        __Array aData, aData2, aData3;
        ListViewItem oItem;

        // Only stops when all three lists are empty, so a quarter with rows in just one list still
        // proceeds.
        if (oDCListViewDan10.ItemCount == 0 && oDCListViewDan11.ItemCount == 0 && oDCListViewDan12.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return __Usual._NIL;
        }
        aData = (__Array)oDCListViewDan10.GetAllItems();
        aData2 = (__Array)oDCListViewDan11.GetAllItems();
        aData3 = (__Array)oDCListViewDan12.GetAllItems();

        // The symbol and description come from the first list, in the order 10, 11, 12, whose
        // selected row gives a non-empty symbol. Later lists are read only while the symbol is
        // still empty.
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
        if (oItem == null)
        {
            cKs = "";
        }
        else
        {
            cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
            cPopis = (string)oItem.GetValue(ListColumns._popis);
        }
        if (Empty(cKs))
        {
            oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
            if (oItem == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
                cPopis = (string)oItem.GetValue(ListColumns._popis);
            }
        }
        if (Empty(cKs))
        {
            oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
            if (oItem == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
                cPopis = (string)oItem.GetValue(ListColumns._popis);
            }
        }

        // With nothing selected, any list holding more than one row is refused, since the kinds
        // cannot be told apart without a choice.
        if (Empty(cKs) && (oDCListViewDan10.ItemCount > 1 ||
                           oDCListViewDan11.ItemCount > 1 ||
                           oDCListViewDan12.ItemCount > 1))
        {
            OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // Each pair of single-row lists is compared by constant symbol, for example a row "A" in
        // list 10 and a row "B" in list 11 is refused. A pair where either list is empty is
        // skipped.
        if (Empty(cKs) && Len(aData) == 1 && Len(aData2) == 1 && __Usual.__InexactNotEquals(Send(aData[0], "GetValue", ListColumns.ConstantSymbol), Send(aData2[0], "GetValue", ListColumns.ConstantSymbol)))
        {
            OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        if (Empty(cKs) && Len(aData) == 1 && Len(aData3) == 1 && __Usual.__InexactNotEquals(Send(aData[0], "GetValue", ListColumns.ConstantSymbol), Send(aData3[0], "GetValue", ListColumns.ConstantSymbol)))
        {
            OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        if (Empty(cKs) && Len(aData2) == 1 && Len(aData3) == 1 && __Usual.__InexactNotEquals(Send(aData2[0], "GetValue", ListColumns.ConstantSymbol), Send(aData3[0], "GetValue", ListColumns.ConstantSymbol)))
        {
            OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // Each loop runs nCount from 1 and indexes with nCount - 1, because the arrays are
        // zero-based here. With a symbol chosen, only rows whose symbol matches it by inexact
        // comparison are added.
        _SUMA = 0;
        for (nCount = 1; nCount <= Len(aData); nCount++)
        {
            if (Empty(cKs))  // braty vsetky su nevybrane
            {
                _SUMA += (__Float)Send(aData[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, Send(aData[(int)nCount - 1], "GetValue", ListColumns.ConstantSymbol)))
            {
                _SUMA += (__Float)Send(aData[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
        }
        for (nCount = 1; nCount <= Len(aData2); nCount++)
        {
            if (Empty(cKs))  // braty vsetky su nevybrane
            {
                _SUMA += (__Float)Send(aData2[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, Send(aData2[(int)nCount - 1], "GetValue", ListColumns.ConstantSymbol)))
            {
                _SUMA += (__Float)Send(aData2[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
        }
        for (nCount = 1; nCount <= Len(aData3); nCount++)
        {
            if (Empty(cKs))  // braty vsetky su nevybrane
            {
                _SUMA += (__Float)Send(aData3[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, Send(aData3[(int)nCount - 1], "GetValue", ListColumns.ConstantSymbol)))
            {
                _SUMA += (__Float)Send(aData3[(int)nCount - 1], "GetValue", ListColumns.Amount);
            }
        }

        // A zero total, for example when a chosen symbol matched no rows, ends the action without
        // exporting.
        if (_SUMA == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return __Usual._NIL;
        }

        // The symbol and description fall back to P_KS and P_POPIS only when no row supplied a
        // symbol.
        if (Empty(cKs)) // ak je KS prazde, nameni sa na P_KS
        {
            cKc = P_KS;
            cPopis = P_POPIS;
        }
        else
        {
            cKc = cKs;
        }

        // At returns 0 when the text is absent, so any symbol containing "pokuta" in any letter
        // case is checked against UCT_POKUTA_KV4. Every other symbol is checked against
        // UCT_SUMA_KV4.
        if (At("pokuta", Lower(cKc)) != 0)
        {
            // A zero posted figure skips the check and exports the full total. Otherwise only the
            // difference is offered: a total of 1200 against 1000 posts 200, and 800 against 1000
            // posts -200.
            if (UCT_POKUTA_KV4 != 0) // zobratie z prehladu DPHku pokut, ze ak je suma navrhu vyssia ako v prehlade, povykrajuje sa rozdiel
            {
                _SUMA_DOD = _SUMA;
                if (_SUMA != UCT_POKUTA_KV4)
                {
                    _SUMA -= UCT_POKUTA_KV4;
                    if (!OznamOtazka("Chceš pokračovať ?",
                                     "Suma dokladov dane/poplatku " + AllTrim(Str(_SUMA_DOD)) + " sa nerovná zaúčtovanej sume " +
                                     AllTrim(Str(UCT_POKUTA_KV4)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(_SUMA)) + " ?"))
                    {
                        // A declined prompt returns the window itself rather than NIL, and nothing
                        // is exported.
                        return this;
                    }
                }
                else
                {
                    // An exactly equal total means nothing remains to post, so the export is
                    // blocked.
                    OZT("Upozornenie",
                        "Suma dokladov dane/poplatku " + AllTrim(Str(_SUMA)) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
        }
        else
        {
            if (UCT_SUMA_KV4 != 0)  // zobratie z prehladu DPHku povysenia, ze ak je suma navrhu vyssia ako v prehlade, povykrajuje sa rozdiel
            {
                _SUMA_DOD = _SUMA;
                if (_SUMA != UCT_SUMA_KV4)
                {
                    _SUMA -= UCT_SUMA_KV4;
                    if (!OznamOtazka("Chceš pokračovať ?",
                                     "Suma dokladov dane/poplatku " + AllTrim(Str(_SUMA_DOD)) + " sa nerovná zaúčtovanej sume " +
                                     AllTrim(Str(UCT_SUMA_KV4)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(_SUMA)) + " ?"))
                    {
                        return this;
                    }
                }
                else
                {
                    OZT("Upozornenie",
                        "Suma dokladov dane/poplatku " + AllTrim(Str(_SUMA)) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
                    return this;
                }
            }
        }

        // The amount passed here may already be reduced to the difference computed above.
        if (!ExportPredpisuMes(16, _SUMA, cKc, cPopis))
        {
            Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }

        // Runs only after a successful export.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();

        return this;
    }
}
