/*
 * Handles the January and February transfer buttons of a DataWindow. Each handler takes the
 * selected row from its month's list view, picks an already-booked amount by matching the row's
 * constant symbol, and passes the row to ExportPredpisuMes with the month number. When a booked
 * amount exists, only the difference is exported, after the user confirms, and an equal amount
 * blocks the transfer. A failed export sends Rollback to the shell window, while a successful one
 * refreshes the list through NaplnListViewUct. Validation and export failures return NIL, and
 * every other path returns the window itself.
 */
using VO;
using XSharp;
using XSharp.Internal;

public partial class W_MesPredpisSub : DataWindow
{
    /// <summary>
    /// Month 2 handler: it reads oDCListViewDan2 and the UCT_…2 fields, and exports with month 2.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnFebruar(params __Usual[] args)
    {
        __Float amount;
        string symbol = "";
        string description = "";
        ListViewItem item;
        // An empty list or a missing selection stops with a message and returns NIL before any
        // column is read.
        if (oDCListViewDan2.ItemCount == 0)
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre február");
            return __Usual._NIL;
        }
        item = (ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
        if (item == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        amount = (__Float)item.GetValue(ListColumns.Amount);
        symbol = (string)item.GetValue(ListColumns.ConstantSymbol);
        description = (string)item.GetValue(ListColumns._popis);

        __Float booked;
        // At returns a 1-based position or 0, and the symbol is lowercased first, so any letter
        // case of the substring matches. Because "pokuta" is tested first, a symbol containing
        // both substrings uses UCT_POKUTA2.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(symbol)) != 0u)
        {
            booked = UCT_POKUTA2;
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(symbol)) != 0u)
        {
            booked = UCT_PENALE2;
        }
        else
        {
            booked = UCT_SUMA2;
        }

        // A zero booked amount skips the comparison, so the full row amount is exported with no
        // prompt.
        if (booked != 0)
        {
            // This is built from the list value, so the message still shows the row's original sum
            // after amount is reduced below.
            string documentSum = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(item.GetValue(ListColumns.Amount)));
            string bookedSum = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(booked));
            if (amount != booked)
            {
                // Example: a row of 100 with 60 booked gives 40, which ExportPredpisuMes receives
                // if the user confirms. Declining returns the window without exporting.
                amount = amount - booked;
                string question = "Suma dokladov dane/poplatku " + documentSum + " sa nerovná zaúčtovanej sume " + bookedSum + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(amount)) + " ?";
                if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", question))
                {
                    return new __Usual((object)this);
                }
            }
            else
            {
                // An equal booked amount, such as 60 against 60, always blocks the export.
                Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + documentSum + " sa rovná zaúčtovanej sume " + bookedSum + ", zaúčtovanie je blokované.");
                return new __Usual((object)this);
            }
        }

        // On failure the shell window is sent Rollback and NIL is returned. The list is refreshed
        // only after a successful export.
        if (!(bool)ExportPredpisuMes(2, amount, symbol, description))
        {
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }
        NaplnListViewUct();
        return new __Usual((object)this);
    }

    /// <summary>
    /// Month 1 handler: it reads oDCListViewDan1 and the UCT_…1 fields, and otherwise takes the
    /// same steps as btnFebruar.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnJanuar(params __Usual[] args)
    {
        __Float amount;
        string symbol = "";
        string description = "";
        ListViewItem item;
        if (oDCListViewDan1.ItemCount == 0)
        {
            Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre január");
            return __Usual._NIL;
        }
        item = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
        if (item == null)
        {
            Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        amount = (__Float)item.GetValue(ListColumns.Amount);
        symbol = (string)item.GetValue(ListColumns.ConstantSymbol);
        description = (string)item.GetValue(ListColumns._popis);

        __Float booked;
        // The same substring order applies here, so a symbol with both substrings uses
        // UCT_POKUTA1.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(symbol)) != 0u)
        {
            booked = UCT_POKUTA1;
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(symbol)) != 0u)
        {
            booked = UCT_PENALE1;
        }
        else
        {
            booked = UCT_SUMA1;
        }

        if (booked != 0)
        {
            string documentSum = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(item.GetValue(ListColumns.Amount)));
            string bookedSum = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(booked));
            if (amount != booked)
            {
                // Only the difference goes on to ExportPredpisuMes, and only if the prompt below
                // is confirmed.
                amount = amount - booked;
                string question = "Suma dokladov dane/poplatku " + documentSum + " sa nerovná zaúčtovanej sume " + bookedSum + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(amount)) + " ?";
                if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", question))
                {
                    return new __Usual((object)this);
                }
            }
            else
            {
                Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + documentSum + " sa rovná zaúčtovanej sume " + bookedSum + ", zaúčtovanie je blokované.");
                return new __Usual((object)this);
            }
        }

        // Month 1 is passed here, and a false result rolls back through the shell window before
        // returning NIL.
        if (!(bool)ExportPredpisuMes(1, amount, symbol, description))
        {
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }
        NaplnListViewUct();
        return new __Usual((object)this);
    }
}
