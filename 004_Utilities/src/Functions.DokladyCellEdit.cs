/*
 * Three functions write values into one row of the doklady table, the row chosen by its tmst
 * value. Each builds an SQL update string and sends it as "StmtExec" to
 * Global.Functions.oShellOkno. When that call returns false, each sends "Rollback" and returns
 * false. Poplatky_DokladyCellEdit writes one edited cell and is the only one that sends "Commit".
 * The other two sum amounts from splatky, penale1 or pokuty, filtered by rodcis and the global
 * year and KS conditions, and write those sums into the row.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Applies one edited cell to doklady and commits. Arguments arrive as an array in Clipper
        /// calling convention, and the finally block copies cText back to the caller's first slot.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cText", "pColumn", "pTmst" })]
        static public __Usual Poplatky_DokladyCellEdit(params __Usual[] x) // (cText, pColumn, pTmst)
        {
            // An argument that is not passed becomes NIL, so calls with fewer than three arguments
            // still run.
            int nArgs = (x == null) ? 0 : x.Length;
            __Usual cText = (nArgs >= 1) ? x[0] : __Usual._NIL;
            __Usual pColumn = (nArgs >= 2) ? x[1] : __Usual._NIL;
            __Usual pTmst = (nArgs >= 3) ? x[2] : __Usual._NIL;
            string cCmd;
            __Date dDatum;
            __Date dDatumPraved;
            try
            {
                cCmd = "update doklady set ";
                // For column 5, CToD followed by DToC normalises the typed date. Text that does
                // not parse becomes an empty date string, so the Empty branch clears both dates.
                if ((__Usual.__InexactEquals(pColumn, 5)))
                {
                    cText = RT.DToC(RT.CToD((string)cText));
                    if (RT.Empty(cText))
                    {
                        dDatumPraved = __Date.NullDate();
                        dDatum = __Date.NullDate();
                    }
                    else
                    {
                        // G_ROK goes through Val. From 2018 on, the entered date is shifted by
                        // DEF_POSUN_PRAVOPLATNOSTI_2018_N; before 2018 it is shifted by a fixed 15
                        // days, e.g. 01.03.2017 becomes 16.03.2017. The result is then adjusted by
                        // DatumPravoplatnostiPosuv.
                        if (RT.Val(Global.Functions.G_ROK) >= 2018)
                        {
                            dDatum = RT.CToD((string)cText) + DEF_POSUN_PRAVOPLATNOSTI_2018_N;
                        }
                        else
                        {
                            dDatum = RT.CToD((string)cText) + 15;
                        }
                        dDatum = (__Date)DatumPravoplatnostiPosuv(dDatum);
                        // datprav1 is the adjusted date plus another 15 days, adjusted again by
                        // DatumPravoplatnostiPosuv.
                        dDatumPraved = dDatum + 15;
                        dDatumPraved = (__Date)DatumPravoplatnostiPosuv(dDatumPraved);
                    }
                    // A non-empty date whose derived datprav1 falls before 01.01.2000 is logged
                    // and rejected. No SQL runs, and the normalised text is still written back by
                    // the finally block.
                    if ((RT.Empty(cText) == false)
                        && (__Usual.__InexactNotEquals(cText, ".  .") && (dDatumPraved < RT.CToD("01.01.2000"))))
                    {
                        LogMessage(cText, "Neplatný dátum");
                        return false;
                    }
                    else
                    {
                        // Column 5 writes both datdor and datprav1. cText here is already DToC
                        // output, so SqlText is not applied to it.
                        cCmd += " datdor='" + cText + "',datprav1='" + RT.DToC(dDatumPraved) + "'";
                    }
                }
                else
                {
                    // Columns 6, 11 and 12 store the raw text, passed through SqlText, in
                    // datprav1, obalka or popis.
                    if ((__Usual.__InexactEquals(pColumn, 6)))
                    {
                        cCmd += " datprav1='" + SqlText(cText) + "'";
                    }
                    else
                    {
                        if ((__Usual.__InexactEquals(pColumn, 11)))
                        {
                            cCmd += " obalka='" + SqlText(cText) + "'";
                        }
                        else
                        {
                            if ((__Usual.__InexactEquals(pColumn, 12)))
                            {
                                cCmd += " popis='" + SqlText(cText) + "'";
                            }
                        }
                    }
                }
                // tmst identifies the single doklady row to change.
                cCmd += " where tmst='" + SqlText(pTmst) + "'";

                // The late-bound result is cast to bool, and false triggers a rollback.
                if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cCmd))
                {
                    RT.Send(Global.Functions.oShellOkno, "Rollback");
                    return false;
                }
                RT.Send(Global.Functions.oShellOkno, "Commit");
                return true;
            }
            finally
            {
                // The write-back happens on every exit, including the early return false, so the
                // caller always sees the normalised date text.
                if (nArgs >= 1)
                {
                    x[0] = cText;
                }
            }
        }

        // ROZDELíM DOKLAD NA BSP PRAT AUP AUN

        [XSharp.Internal.ClipperCallingConvention(new string[] { "prodcis", "prodcis2", "pTimeStamp", "pSuma" })]

        static public __Usual RozdelDokladNaBSPPAA(params __Usual[] x) // (prodcis, pRodcis2, pTimeStamp, pSuma)

        {
            // Recomputes the byty, stavby, pozemky, pes, autpred and autnevyh amounts of a doklady
            // row from splatky and writes them. A mismatch with pSuma is only reported; the update
            // still runs.
            int nArgs = (x == null) ? 0 : x.Length;
            __Usual prodcis = (nArgs >= 1) ? x[0] : __Usual._NIL;
            __Usual pRodcis2 = (nArgs >= 2) ? x[1] : __Usual._NIL;
            __Usual pTimeStamp = (nArgs >= 3) ? x[2] : __Usual._NIL;
            __Usual pSuma = (nArgs >= 4) ? x[3] : __Usual._NIL;
            __Float nSuma;
            __Float nSumaB;
            __Float nSumaS;
            __Float nSumaP;
            __Float nSumaP2;
            __Float nSumaP3;
            __Float nSumaP4;
            string cUpdate = "";
            string cPodmienka = "";
            string cText = "";
            // The filter combines the global year and KS conditions with the rodcis given as
            // prodcis.
            cPodmienka = Global.Functions.G_RokPodmienka + " and " + Global.Functions.G_KSPodmienka;
            cPodmienka += " and rodcis=" + Core.AllTrim(RT.Str(prodcis));
            // A pRodcis2 of 0 takes every pov_rodcis from 1 to 4; any other value selects that one
            // pov_rodcis.
            if (__Usual.__InexactEquals(pRodcis2, 0))
            {
                cPodmienka += " and pov_rodcis in (1,2,3,4)";
            }
            else
            {
                cPodmienka += " and pov_rodcis=" + Core.AllTrim(RT.Str(pRodcis2));
            }
            // Each amount column of splatky is summed by its own query, all with the same filter.
            nSumaB = (__Float)SelectValueNumeric("splatky", "sum(sumabyty) as sbyty", cPodmienka);
            nSumaS = (__Float)SelectValueNumeric("splatky", "sum(sumastavby) as sstavby", cPodmienka);
            nSumaP = (__Float)SelectValueNumeric("splatky", "sum(sumapozemky) as spozemky", cPodmienka);
            nSumaP2 = (__Float)SelectValueNumeric("splatky", "sum(suma_pes) as spes", cPodmienka);
            nSumaP3 = (__Float)SelectValueNumeric("splatky", "sum(suma_aup) as saup", cPodmienka);
            nSumaP4 = (__Float)SelectValueNumeric("splatky", "sum(suma_auz) as saun", cPodmienka);
            // EuroOdsekni is applied only to the byty+stavby+pozemky total; the pes and vehicle
            // sums are added to the result as they are.
            nSuma = (__Float)EuroOdsekni(nSumaB + nSumaS + nSumaP) + nSumaP2 + nSumaP3 + nSumaP4;
            // The comparison is inexact. On a mismatch a note with both totals goes out through
            // OztWrite, addressed by G_RODCIS and G_PRIEZV.
            if ((__Usual.__InexactEquals(nSuma, pSuma)))
            {
                // plati
            }
            else
            {
                cText = "Suma byty,stavby,pozemky,pes,autpred,autnevyh " + RT.Str(nSuma, 12, 2) + "\r\n";
                cText += " sa nerovná sume dokladu resp. sume splátky " + RT.Str(pSuma, 12, 2) + "\r\n";
                cText += "Po zápise dokladu je potrebné údaje opraviť";
                OztWrite(3, DEF_OZT_TLAC, Global.Functions.G_OPAK_TLAC, Core.AllTrim(RT.Str(Global.Functions.G_RODCIS)) + "/" + Global.Functions.G_PRIEZV, cText);
            }
            cUpdate = "update doklady set ";
            // Str may produce a decimal comma, so StrTran turns it into a dot for the SQL literal.
            // The first three components use three decimals and the last three use two. The
            // separate components are stored, not nSuma.
            cUpdate += "byty=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaB, 14, 3)), ",", ".");
            cUpdate += ",stavby=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaS, 14, 3)), ",", ".");
            cUpdate += ",pozemky=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaP, 14, 3)), ",", ".");
            cUpdate += ",pes=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaP2, 12, 2)), ",", ".");
            cUpdate += ",autpred=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaP3, 12, 2)), ",", ".");
            cUpdate += ",autnevyh=" + RT.StrTran(Core.AllTrim(RT.Str(nSumaP4, 12, 2)), ",", ".");
            cUpdate += " where tmst='" + SqlText(pTimeStamp) + "'";
            // Only failure is handled here; a successful update is not committed by this function.
            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cUpdate))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }
            return true;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "prodcis", "prodcis2", "pTimeStamp", "pSuma", "pDruh" })]

        static public __Usual SplitDocumentByKind(params __Usual[] x) // (prodcis, pRodcis2, pTimeStamp, pSuma, pDruh)

        {
            // Writes one summed amount into a doklady row. Which table is summed depends on pDruh,
            // and which column is written depends on G_ROZDEL.
            int nArgs = (x == null) ? 0 : x.Length;
            __Usual prodcis = (nArgs >= 1) ? x[0] : __Usual._NIL;
            __Usual pRodcis2 = (nArgs >= 2) ? x[1] : __Usual._NIL;
            __Usual pTimeStamp = (nArgs >= 3) ? x[2] : __Usual._NIL;
            __Usual pDruh = (nArgs >= 5) ? x[4] : __Usual._NIL;
            __Float nSuma = default;
            string cUpdate = "";
            string cPodmienka = "";

            // The filter uses the global year and KS conditions plus rodcis and rodcis1.
            cPodmienka = Global.Functions.G_RokPodmienka + " and " + Global.Functions.G_KSPodmienka;
            cPodmienka += " and rodcis=" + Core.AllTrim(RT.Str(prodcis));
            cPodmienka += " and rodcis1=" + Core.AllTrim(RT.Str(pRodcis2));
            cUpdate = "update doklady set ";
            // pDruh "7" sums sumapen from penale1 and "8" sums pokuta from pokuty. For any other
            // pDruh, nSuma keeps its default value.
            if ((__Usual.__InexactEquals(pDruh, "7")))
            {
                nSuma = (__Float)SelectValueNumeric("penale1", "sum(sumapen) as spredpis", cPodmienka);
            }
            else
            {
                if ((__Usual.__InexactEquals(pDruh, "8")))
                {
                    nSuma = (__Float)SelectValueNumeric("pokuty", "sum(pokuta) as spredpis", cPodmienka);
                }
            }
            // G_ROZDEL picks the target column: 2 byty, 31 pes, 23 autpred, 24 autnevyh. The sum
            // is formatted with two decimals and a dot separator.
            if (Global.Functions.G_ROZDEL == 2)
            {
                cUpdate += " byty=" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 12, 2)), ",", ".");
            }
            else
            {
                if (Global.Functions.G_ROZDEL == 31)
                {
                    cUpdate += " pes=" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 12, 2)), ",", ".");
                }
                else
                {
                    if (Global.Functions.G_ROZDEL == 23)
                    {
                        cUpdate += " autpred=" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 12, 2)), ",", ".");
                    }
                    else
                    {
                        if (Global.Functions.G_ROZDEL == 24)
                        {
                            cUpdate += " autnevyh=" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 12, 2)), ",", ".");
                        }
                    }
                }
            }
            // The row is chosen by tmst through SqlText. As in RozdelDokladNaBSPPAA, a failure
            // rolls back and success returns true without a commit.
            cUpdate += " where tmst='" + SqlText(pTimeStamp) + "'";
            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cUpdate))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }
            return true;
        }
    }
}
