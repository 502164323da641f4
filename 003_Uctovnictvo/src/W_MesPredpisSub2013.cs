/*
 * Both handlers post the selected monthly prescription row from a list view: btnAug does it for
 * month 8 and btnDec for month 12. Each reads the row's amount and symbols and checks the amount
 * against a previously stored sum for that month and category. It then blocks the posting, asks
 * the user to post only the difference, or posts the full amount through ExportPredpisuMes. A
 * failed export sends "Rollback" to the shell window. A successful one calls
 * CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    /// <summary>
    /// Returns NIL when nothing is posted because the list is empty, nothing is selected or the
    /// export fails. Returns this when the posting is blocked, declined or completed.
    /// </summary>
    public virtual __Usual btnAug(params __Usual[] args)
    {
        VO.ListViewItem oLVI;
        __Float nSUMA;
        __Float CheckSum = default(__Float);
        string cKS, cKS_POKL, cPopis;
        // An empty August list stops here before GetSelectedItem is called, so the user gets a
        // specific message.
        if ((int)oDCListViewDan8.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre august");
            return __Usual._NIL;
        }
        // With items present but none selected, the cast yields null and the user is asked to pick
        // a row.
        oLVI = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
        if (oLVI == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        nSUMA = (__Float)oLVI.GetValue(ListColumns.Amount);
        cKS = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)oLVI.GetValue(ListColumns.Description);
        // The fee symbol column may be empty, so null becomes "" and the StartsWith checks below
        // stay valid.
        cKS_POKL = (string)oLVI.GetValue(ListColumns.FeeConstantSymbol) ?? "";
        // The constant symbol is lowercased first, so any casing of "pokuta" selects this branch.
        // At returns 0 when the text is absent.
        if (At("pokuta", Lower(cKS)) != 0)                      // ak je pokuta
        {
            // A stored sum of zero skips the comparison entirely, and the whole row amount is
            // exported.
            if (UCT_POKUTA8 != (__Float)0)
            {
                if (nSUMA != UCT_POKUTA8)                        //    suma prenesenej pokuty je ina
                {
                    // For example, a row amount of 150 with UCT_POKUTA8 of 100 leaves nSUMA at 50.
                    // That 50 is what the user is asked to post.
                    nSUMA = nSUMA - UCT_POKUTA8;                 //    ako je suma zauctovanej pokuty
                    // The message reads the row amount again from oLVI because nSUMA already holds
                    // the difference. Answering no returns without exporting.
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount)))
                         + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA8)) + ", chceš zaúčtovať rozdiel "
                         + AllTrim(Str(nSUMA)) + " ?"))
                    {
                        return this;                             //    vratim sa
                    }
                }
                else
                {
                    // When the row amount equals the stored sum, posting is refused and nothing is
                    // exported.
                    OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej " +
                         "sume " + AllTrim(Str(UCT_POKUTA8)) + ", zaúčtovanie je blokované.");
                    return this;                                 //    vratim sa
                }
            }
            // The month number 8 is passed along with either the full amount or the difference
            // computed above.
            if (!(bool)this.ExportPredpisuMes(8, nSUMA, cKS, cPopis))
            {
                // On export failure the shell window receives "Rollback", and the later steps are
                // skipped.
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // The transfer record is created before NastavRozdiel is called, and this order is
                // the same in every successful branch of both handlers.
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return this;
            }
        }
        else                                                    // nie je pokuta - dan a poplatky
        {
            // The first two characters of the fee symbol choose which stored August sum to check.
            // A prefix other than 02, 31, 23 or 24 leaves CheckSum at its default zero, so no
            // check is done.
            if (cKS_POKL.StartsWith("02", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA8_02;
            }
            else if (cKS_POKL.StartsWith("31", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA8_31;
            }
            else if (cKS_POKL.StartsWith("23", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA8_23;
            }
            else if (cKS_POKL.StartsWith("24", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA8_24;
            }
            // The rules match the "pokuta" branch: zero means no check, equal means blocked, and a
            // different sum offers to post only the difference.
            if (CheckSum != (__Float)0)
            {
                if (nSUMA != CheckSum)
                {
                    // For example, a row amount of 80 with a CheckSum of 30 offers to post 50.
                    nSUMA = nSUMA - CheckSum;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount)))
                         + " sa nerovná zaúčtovanej sume " + AllTrim(Str(CheckSum)) + ", chceš zaúčtovať rozdiel "
                         + AllTrim(Str(nSUMA)) + " ?"))
                    {
                        return this;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej " +
                         "sume " + AllTrim(Str(CheckSum)) + ", zaúčtovanie je blokované.");
                    return this;                                 //    vratim sa
                }
            }
            // Both branches finish with the same export, rollback and follow-up sequence. Only the
            // amount sent can differ.
            if (!(bool)this.ExportPredpisuMes(8, nSUMA, cKS, cPopis))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return this;
            }
        }
    }

    /// <summary>
    /// This handler follows the same steps as btnAug, but it reads oDCListViewDan12, uses the *12
    /// stored sums and passes month 12 to ExportPredpisuMes.
    /// </summary>
    public virtual __Usual btnDec(params __Usual[] args)
    {
        VO.ListViewItem oLVI;
        __Float nSUMA;
        __Float CheckSum = default(__Float);
        string cKS, cKS_POKL, cPopis;
        // An empty December list produces its own message and returns NIL.
        if ((int)oDCListViewDan12.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre december");
            return __Usual._NIL;
        }
        oLVI = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
        if (oLVI == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        nSUMA = (__Float)oLVI.GetValue(ListColumns.Amount);
        cKS = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
        cPopis = (string)oLVI.GetValue(ListColumns.Description);
        cKS_POKL = (string)oLVI.GetValue(ListColumns.FeeConstantSymbol) ?? "";

        if (At("pokuta", Lower(cKS)) != 0)                      // ak je pokuta
        {
            // A zero UCT_POKUTA12 disables the comparison, so the full selected amount is
            // exported.
            if (UCT_POKUTA12 != (__Float)0)
            {
                if (nSUMA != UCT_POKUTA12)                       //    suma prenesenej pokuty je ina
                {
                    // For example, a row amount of 200 with UCT_POKUTA12 of 120 gives a difference
                    // of 80 to confirm.
                    nSUMA = nSUMA - UCT_POKUTA12;                //    ako je suma zauctovanej pokuty
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount)))
                         + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA12)) + ", chceš zaúčtovať rozdiel "
                         + AllTrim(Str(nSUMA)) + " ?"))
                    {
                        return this;                             //    vratim sa
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej " +
                         "sume " + AllTrim(Str(UCT_POKUTA12)) + ", zaúčtovanie je blokované.");
                    return this;                                 //    vratim sa
                }
            }
            if (!(bool)this.ExportPredpisuMes(12, nSUMA, cKS, cPopis))     // do UCT sa zauctuje ostatne
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return this;
            }
        }
        else                                                    // nie je pokuta - dan a poplatky
        {
            // The December sum is chosen by fee symbol prefix. An unmatched or empty symbol leaves
            // CheckSum at zero.
            if (cKS_POKL.StartsWith("02", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA12_02;
            }
            else if (cKS_POKL.StartsWith("31", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA12_31;
            }
            else if (cKS_POKL.StartsWith("23", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA12_23;
            }
            else if (cKS_POKL.StartsWith("24", StringComparison.Ordinal))
            {
                CheckSum = UCT_SUMA12_24;
            }
            if (CheckSum != (__Float)0)
            {
                if (nSUMA != CheckSum)
                {
                    nSUMA = nSUMA - CheckSum;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount)))
                         + " sa nerovná zaúčtovanej sume " + AllTrim(Str(CheckSum)) + ", chceš zaúčtovať rozdiel "
                         + AllTrim(Str(nSUMA)) + " ?"))
                    {
                        return this;                             //    vratim sa
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej " +
                         "sume " + AllTrim(Str(CheckSum)) + ", zaúčtovanie je blokované.");
                    return this;                                 //    vratim sa
                }
            }
            // A failed export triggers "Rollback" and returns NIL. A successful one runs the
            // transfer and then NastavRozdiel.
            if (!(bool)this.ExportPredpisuMes(12, nSUMA, cKS, cPopis))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return this;
            }
        }
    }
}
