/*
 * Recomputes the water and sewage charges shown on a fee window, and creates new fee records and
 * opens them for editing. PrepocetDane turns four meter-reading intervals into water and sewage
 * amounts using global coefficient arrays. It then rolls those amounts up into the total tax, the
 * tax and penalty balances and a grand total. PreValidate reruns that calculation for a window
 * whose caption marks it as a correction. Rôzne_Nová_veta picks the next record number through
 * SQL, inserts the record, and commits or rolls back through the owner. It then calls
 * Rôzne_Oprava, which opens a second W_Stocne window on the current server row.
 */
using XSharp;
using VO;
using static Global.Functions;
using static XSharp.RT.Functions;

public partial class W_Stocne
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] x)
    {
        // Coefficients start at zero, so a rate missing from a short global array makes its
        // segment's charge zero instead of failing.
        __Float nKoef, nKoef1, nKoef2, nKoef3;
        __Float fKoef1, fKoef2, fKoef3, fKoef4;

        nKoef = nKoef1 = nKoef2 = nKoef3 = (__Float)0;
        fKoef1 = fKoef2 = fKoef3 = fKoef4 = (__Float)0;

        // The first element of each array is read without a length check, while elements two to
        // four are read only when the array is long enough.
        nKoef = (__Float)G_A_PARAM1[0];

        if (Len(G_A_PARAM1) >= 2)
        {
            nKoef1 = (__Float)G_A_PARAM1[1];
        }
        if (Len(G_A_PARAM1) >= 3)
        {
            nKoef2 = (__Float)G_A_PARAM1[2];
        }
        if (Len(G_A_PARAM1) >= 4)
        {
            nKoef3 = (__Float)G_A_PARAM1[3];
        }
        fKoef1 = (__Float)G_A_PARAM2[0];

        if (Len(G_A_PARAM2) >= 2)
        {
            fKoef2 = (__Float)G_A_PARAM2[1];
        }
        if (Len(G_A_PARAM2) >= 3)
        {
            fKoef3 = (__Float)G_A_PARAM2[2];
        }
        if (Len(G_A_PARAM2) >= 4)
        {
            fKoef4 = (__Float)G_A_PARAM2[3];
        }

        // Correction mode unlocks the eight fee fields so the user can type amounts; otherwise
        // they are locked and recalculated below.
        if ((bool)CorrectionMode.Value)
        {
            // rucna korekcia vodneho a stociaho
            WaterFee.ReadOnly = false;
            WaterFee1.ReadOnly = false;
            WaterFee2.ReadOnly = false;
            WaterFee3.ReadOnly = false;
            oDCstocne.ReadOnly = false;
            oDCstocne1.ReadOnly = false;
            oDCstocne2.ReadOnly = false;
            oDCstocne3.ReadOnly = false;
        }
        else
        {
            WaterFee.ReadOnly = true;
            WaterFee1.ReadOnly = true;
            WaterFee2.ReadOnly = true;
            WaterFee3.ReadOnly = true;
            oDCstocne.ReadOnly = true;
            oDCstocne1.ReadOnly = true;
            oDCstocne2.ReadOnly = true;
            oDCstocne3.ReadOnly = true;
        }
        // The readings form a chain pocstav, konstav3, konstav2, konstav1, konstav, and each
        // segment charges the difference between neighbouring readings. For example, pocstav 100
        // and konstav3 120 with nKoef3 1.5 give WaterFee3 = 30.
        if (!(bool)CorrectionMode.Value)
        {
            // STOCNE A VODNE

            if (__Usual.__InexactEquals(oDCPlatVodne1.Value, "A") &&
                __Usual.__InexactNotEquals(oDCkonstav3.Value, 0) &&
                !(bool)CorrectionMode.Value)
            {
                // The flags map in reverse order: PlatVodne1 drives the earliest interval (field
                // 3, nKoef3) and PlatVodne4 drives the latest (field without suffix, nKoef).
                WaterFee3.Value = (__Float)(oDCkonstav3.Value - oDCpocstav.Value) * nKoef3;
            }
            else
            {
                WaterFee3.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatVodne2.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav2.Value, 0) && !(bool)CorrectionMode.Value)
            {
                WaterFee2.Value = (__Float)(oDCkonstav2.Value - oDCkonstav3.Value) * nKoef2;
            }
            else
            {
                WaterFee2.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatVodne3.Value, "A") &&
                __Usual.__InexactNotEquals(oDCkonstav1.Value, 0) &&
                !(bool)CorrectionMode.Value)
            {
                WaterFee1.Value = (__Float)(oDCkonstav1.Value - oDCkonstav2.Value) * nKoef1;
            }
            else
            {
                WaterFee1.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatVodne4.Value, "A") &&
                __Usual.__InexactNotEquals(oDCkonstav.Value, 0) &&
                !(bool)CorrectionMode.Value)
            {
                WaterFee.Value = (__Float)(oDCkonstav.Value - oDCkonstav1.Value) * nKoef;
            }
            else
            {
                WaterFee.Value = 0;
            }

            // Sewage follows the same chain, but the rate index is shifted by one: stocne3 uses
            // fKoef4 and stocne uses fKoef1. A zero end reading yields zero, not a negative
            // difference.
            if (__Usual.__InexactEquals(oDCPlatStocne1.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav3.Value, 0))
            {
                oDCstocne3.Value = (__Float)(oDCkonstav3.Value - oDCpocstav.Value) * fKoef4;
            }
            else
            {
                oDCstocne3.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatStocne2.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav2.Value, 0))
            {
                oDCstocne2.Value = (__Float)(oDCkonstav2.Value - oDCkonstav3.Value) * fKoef3;
            }
            else
            {
                oDCstocne2.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatStocne3.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav1.Value, 0))
            {
                oDCstocne1.Value = (__Float)(oDCkonstav1.Value - oDCkonstav2.Value) * fKoef2;
            }
            else
            {
                oDCstocne1.Value = 0;
            }
            if (__Usual.__InexactEquals(oDCPlatStocne4.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav.Value, 0))
            {
                oDCstocne.Value = (__Float)(oDCkonstav.Value - oDCkonstav1.Value) * fKoef1;
            }
            else
            {
                oDCstocne.Value = 0;
            }
        }
        // These sums run in both modes, so manually corrected fees still flow into the totals.
        oDCvodsto.Value = WaterFee.Value + oDCstocne.Value;
        oDCvodsto1.Value = WaterFee1.Value + oDCstocne1.Value;
        oDCvodsto2.Value = WaterFee2.Value + oDCstocne2.Value;
        oDCvodsto3.Value = WaterFee3.Value + oDCstocne3.Value;

        // ak je SCTK - dan je vynulovana
        if (!(bool)SkipTotal.Value)
        {
            TotalTax.Value = oDCvodsto.Value + oDCvodsto1.Value + oDCvodsto2.Value + oDCvodsto3.Value;
        }
        else
        {
            // When SkipTotal is set, the total is zero and TaxBalance becomes minus PaidTax.
            TotalTax.Value = 0;
        }

        TaxBalance.Value = TotalTax.Value - PaidTax.Value;
        PenaltyBalance.Value = oDCPokuty.Value - PaidPenalties.Value;
        // The grand total is the unpaid tax plus the unpaid penalties.
        oDCspolu.Value = TaxBalance.Value + PenaltyBalance.Value;
        // The caller receives the total tax, not the grand total.
        return TotalTax.Value;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();
        // The comparison is inexact against the exact correction caption. On a match the amounts
        // are recomputed and BolaZmena marks the record as changed.
        if (__Usual.__InexactEquals(Caption, "[Stočné-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        __Usual cWhere;
        int nPocetViet;
        string cMsg;

        // The owner builds the WHERE clause from the server's current SQL, so the maximum is taken
        // only over records matching the active selection.
        cWhere = Send(Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
        SQLSelect oSelect = new SQLSelect((__Usual)"select PocetViet=Max(rodcis1) from " + G_FORMAT[0] + " where " + cWhere, oSpojenie1);
        oSelect.Execute();
        if (!Utilities.Functions.ShowSelError_xide(false, false, oSelect))
        {
            return __Usual._NIL;
        }
        // The new record number is one past the highest rodcis1; a failed select returns earlier
        // without inserting.
        nPocetViet = (int)(oSelect.FIELDGET(PocetVietRecord._pocetviet) + 1);
        oSelect.Close();
        Send(oHodinyOkno, "Info", "Stočné", "Nová veta");
        Send(Owner, "ZistiIdentUdaje", IVarGet(__Usual.ToObject(Server), "ks"));

        // An empty message from InsStocne counts as failure and rolls back; any text is passed on
        // to reopen the fee window.
        cMsg = (string)Z23_pelnevik.Functions.InsStocne(nPocetViet);
        if (string.IsNullOrEmpty(cMsg))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            Send(Owner, "Commit");
            Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cMsg, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            // After commit, the edit window is opened on the reloaded data and the progress window
            // is hidden.
            Rôzne_Oprava();
            Send(oHodinyOkno, "hide");
        }
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        // BOF and EOF both true means the server has no rows, so there is nothing to edit.
        if ((bool)IVarGet(__Usual.ToObject(Server), "BOF") && (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
        {
            Utilities.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        // The new window receives this window as its fourth argument, and StavRiadok gets it again
        // after show.
        object oDCW_STOCNE = new W_Stocne(Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(oDCW_STOCNE, "Size", G_POPL_SIZE);
        IVarPut(oDCW_STOCNE, "Origin", new Point(1, 1));
        Send(oDCW_STOCNE, "EnableSto");
        Send(oDCW_STOCNE, "show");
        Send(oDCW_STOCNE, "StavRiadok", this);
        return this;
    }
}
