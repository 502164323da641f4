/*
 * Moves a record, found by the tmst value of the pserver object, to another owner number typed
 * into a dialog, and copies the new owner's priezvisko and prav from evidpopl into it. When G_ROK
 * is at least 2013 and G_DANZNEHN is set, the update also renumbers a per-owner sequence column.
 * For the three tables named by G_DBPES, G_DBAUTPRED and G_DBAUTNEVYH it also moves and renumbers
 * the matching rows of the sub_ table. Otherwise a simpler update is followed by AktPocetSplatok.
 * All statements run through oShellOkno; a failed one is followed by Rollback and an early return,
 * and success ends with a journal entry, Commit and a return to or reopening of the window.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { "p_format", "prodcis", "pSELF", "pserver" })]
        public static __Usual ChangeDznOwner(params __Usual[] args)
        {
            // Any missing trailing argument is read as NIL, so a call with fewer than four
            // arguments still reaches the IVarGet calls below.
            int nArgs = args == null ? 0 : args.Length;
            __Usual p_format = nArgs < 1 ? __Usual._NIL : args[0];
            __Usual pSELF = nArgs < 3 ? __Usual._NIL : args[2];
            __Usual pserver = nArgs < 4 ? __Usual._NIL : args[3];

            SQLSelect oSel, oSel1;
            Dialog oDialog;
            string pPriezvisko1, pPrav1, mtmst, cServer, cSql, cSqlSub;
            int mRecCount, mRodCislo, mpocet, nPorcis1, nPorcis2, j, nPorcisAkt, nPorcisDalsi;
            __Array aSub;

            // RecCount and tmst are taken from pserver before the dialog opens; tmst selects the
            // row changed by every UPDATE, and RecCount later chooses between _Návrat and
            // reopening the window.
            mRecCount = (int)IVarGet(__Usual.ToObject(pserver), "RecCount");
            mtmst = (string)IVarGet(__Usual.ToObject(pserver), "tmst");

            // After Show, the new owner number is read from P_RODCIS; an empty value returns NIL
            // before any SQL runs.
            oDialog = new Dialog(pSELF);
            oDialog.Origin = new __Usual(new Point(70, 65));
            oDialog.Show();

            if (Empty(oDialog.P_RODCIS))
            {
                return __Usual._NIL;
            }

            mRodCislo = oDialog.P_RODCIS;
            // G_ROK is compared as a number, so "2013" gives 2013 and, with G_DANZNEHN set,
            // selects the first branch.
            if (Val(G_ROK) >= 2013 && G_DANZNEHN)
            {
                cServer = (string)p_format;
                // The number must exist both in evidpopl and in G_DBESKRATKA with ks '02' and the
                // current G_ROZDEL, or no row is returned.
                cSql = "select priezvisko,prav from evidpopl where rodcis=" + Str(mRodCislo);
                cSql += " and rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=" + AllTrim(Str(G_ROZDEL)) + ")";

                oSel = new SQLSelect(cSql, new __Usual(oSpojenie1));
                oSel.Execute();
                ShowSelError_xide(false, false, new __Usual(oSel));
                // BoF and EoF both true means the query matched nothing, so a warning naming the
                // target table is shown and NIL is returned.
                if ((bool)oSel.BoF && (bool)oSel.EoF)
                {
                    Send(new __Usual(oShellOkno), "WarningMessage", Str(mRodCislo, 5), "Var.symbol neexistuje v " + cServer);
                    oSel.Close();
                    return __Usual._NIL;
                }

                // musime povstavat oba mena noveho vlastnika
                pPriezvisko1 = (string)oSel.FIELDGET(new __Symbol("PRIEZVISKO"));
                pPrav1 = (string)oSel.FIELDGET(new __Symbol("PRAV"));
                oSel.Close();

                // v tabulke dzn
                cSql = "update " + cServer + " set rodcis=" + AllTrim(Str(mRodCislo));
                // Text values pass through SqlText before they are placed inside the quotes.
                cSql += ",priezvisko='" + SqlText(pPriezvisko1) + "'";
                cSql += ",prav='" + SqlText(pPrav1) + "'";
                // These three tables keep their per-owner sequence in rodcis1, and all other
                // tables keep it in pov_rodcis.
                if (__StringEquals(cServer, G_DBPES) || __StringEquals(cServer, G_DBAUTPRED) ||
                    __StringEquals(cServer, G_DBAUTNEVYH))
                {
                    // The subquery gives the next free sequence value for the new owner: existing
                    // values 0 and 1 give 2, and no rows give 0.
                    cSql += ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + cServer;
                    cSql += " where rodcis=" + AllTrim(Str(mRodCislo)) + ")";
                }
                else
                {
                    cSql += ",pov_rodcis=(select case when max(pov_rodcis) is null then 0 else max(pov_rodcis)+1 end from " + cServer;
                    cSql += " where rodcis=" + AllTrim(Str(mRodCislo)) + ")";
                }

                // Only rows carrying the tmst read from pserver are updated.
                cSql += " where tmst='" + SqlText(mtmst) + "'";

                // A failed update rolls back and returns pSELF, with no journal entry written.
                if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cSql))
                {
                    Send(new __Usual(oShellOkno), "Rollback");
                    return pSELF;
                }

                // v tabulkach sub_
                if (!(__StringEquals(cServer, G_DBPES) || __StringEquals(cServer, G_DBAUTPRED) ||
                    __StringEquals(cServer, G_DBAUTNEVYH)))
                {
                    // Tables outside the three have no sub_ renumbering, so this path journals and
                    // commits here. The journal entry records the old rodcis from pserver, the
                    // table in p_format and the new number.
                    Send(new __Usual(oShellOkno), "P_Zurnal", mtmst, CCODE, IVarGet(__Usual.ToObject(pserver), "rodcis"), "U", "Z", p_format, mRodCislo);
                    Send(new __Usual(oShellOkno), "Commit");

                    // A single record returns through _Návrat; with more records the window is
                    // reopened.
                    if (mRecCount == 1)
                    {
                        Send(pSELF, "_Návrat");
                    }
                    else
                    {
                        Send(pSELF, "ReOpenDzNOkno");
                    }
                    return pSELF;
                }

                // The new owner's current maxima of rodcis1 and porcis in the sub_ table are the
                // starting points for renumbering, and both are 0 when the owner has no rows
                // there.
                mpocet = (int)SelectPocet("sub_" + cServer, "rodcis=" + AllTrim(Str(mRodCislo)));
                if (mpocet > 0)
                {
                    nPorcis1 = (int)SelectValueNumeric("sub_" + cServer, "max(rodcis1) as maxrodcis1", "rodcis=" + AllTrim(Str(mRodCislo)));
                    nPorcis2 = (int)SelectValueNumeric("sub_" + cServer, "max(porcis) as maxporcis", "rodcis=" + AllTrim(Str(mRodCislo)));
                }
                else
                {
                    nPorcis1 = 0;
                    nPorcis2 = 0;
                }

                // zmena s kniha pohladavok
                mpocet = (int)SelectPocet("sub_" + cServer, "tmst='" + SqlText(mtmst) + "'");
                if (mpocet > 0)
                {
                    // Only rodcis and priezvisko are changed in the sub_ rows.
                    cSql = "update sub_" + cServer + " set rodcis=" + AllTrim(Str(mRodCislo));
                    cSql += ",priezvisko='" + SqlText(pPriezvisko1) + "'";
                    cSql += " where tmst='" + SqlText(mtmst) + "'";
                    if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cSql))
                    {
                        Send(new __Usual(oShellOkno), "Rollback");
                        return pSELF;
                    }

                    // zmena aktual pocet splatok a zoradenia
                    cSqlSub = "select * from sub_" + cServer + " where tmst='" + SqlText(mtmst) + "'";
                    cSqlSub += " order by rodcis,porcis,id";

                    oSel1 = new SQLSelect(cSqlSub, new __Usual(oSpojenie1));
                    oSel1.Execute();
                    // A failed select here rolls back, because the sub_ update above is still
                    // uncommitted.
                    if (!(bool)ShowSelError_xide(false, false, new __Usual(oSel1)))
                    {
                        Send(new __Usual(oShellOkno), "Rollback");
                        return pSELF;
                    }

                    // Each entry holds rodcis, porcis and id, so index 1 is porcis and index 2 is
                    // id.
                    aSub = new __Array(new __Usual[0]);
                    while (!(bool)oSel1.EoF)
                    {
                        AAdd(aSub, new __Array(new __Usual[] {
                            oSel1.FIELDGET(new __Symbol("RODCIS")),
                            oSel1.FIELDGET(new __Symbol("PORCIS")),
                            oSel1.FIELDGET(new __Symbol("ID")) }));
                        oSel1.Skip();
                    }

                    oSel1.Close();

                    // Every row gets the next rodcis1, while porcis moves on only when the
                    // following row's porcis differs. With starting values 3 and 2 and rows of
                    // porcis 1, 1 and 2, rodcis1 becomes 4, 5 and 6 and porcis becomes 3, 3 and 4.
                    for (int i = 1; i <= Len(aSub); i++)
                    {
                        j = (int)((IIndexer)aSub[i - 1])[2];
                        nPorcisAkt = (int)((IIndexer)aSub[i - 1])[1];
                        cSql = "update sub_" + cServer + " set rodcis1=" + AllTrim(Str(nPorcis1 + 1));
                        cSql += ",porcis=" + AllTrim(Str(nPorcis2 + 1));
                        cSql += " where id=" + AllTrim(Str(j));
                        if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cSql))
                        {
                            Send(new __Usual(oShellOkno), "Rollback");
                            return pSELF;
                        }

                        nPorcis1 = nPorcis1 + 1;
                        if (Len(aSub) >= i + 1)
                        {
                            // aSub[i] is zero-based, so it is the row after the current one; the
                            // last row sees 0 and does not advance the counter.
                            nPorcisDalsi = (int)((IIndexer)aSub[i])[1];
                        }
                        else
                        {
                            nPorcisDalsi = 0;
                        }
                        // A following porcis of 0 also leaves nPorcis2 unchanged.
                        if (nPorcisDalsi > 0 && nPorcisDalsi != nPorcisAkt)
                        {
                            nPorcis2 = nPorcis2 + 1;
                        }
                    }
                }
            }
            else
            {
                cSql = "select priezvisko,prav from evidpopl where rodcis=" + Str(mRodCislo);
                // This check uses G_INDKS[0] as ks and has no rozdel filter.
                cSql = (string)(cSql + (" and rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='" + G_INDKS[0] + "')"));

                oSel = new SQLSelect(cSql, new __Usual(oSpojenie1));
                oSel.Execute();
                ShowSelError_xide(false, false, new __Usual(oSel));
                if ((bool)oSel.BoF && (bool)oSel.EoF)
                {
                    Send(new __Usual(oShellOkno), "WarningMessage", Str(mRodCislo, 7), "Var.symbol neexistuje v evidencii dane z nehnuteľností");
                    oSel.Close();
                    return __Usual._NIL;
                }

                pPriezvisko1 = (string)oSel.FIELDGET(new __Symbol("PRIEZVISKO"));
                pPrav1 = (string)oSel.FIELDGET(new __Symbol("PRAV"));
                oSel.Close();

                // The table named in p_format is updated directly, without a sequence column.
                cSql = (string)("update " + p_format + " set rodcis=" + AllTrim(Str(mRodCislo)));
                cSql += ",priezvisko='" + SqlText(pPriezvisko1) + "'";
                cSql += ",prav='" + SqlText(pPrav1) + "'";
                cSql += " where tmst='" + SqlText(mtmst) + "'";
                if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cSql))
                {
                    Send(new __Usual(oShellOkno), "Rollback");
                    return __Usual._NIL;
                }
                Send(new __Usual(oShellOkno), "Commit");

                // AktPocetSplatok receives the new number as a trimmed string. When it returns
                // false, the user is warned that a recalculation is needed and NIL is returned
                // without a journal entry.
                if (!(bool)Send(new __Usual(oShellOkno), "AktPocetSplatok", AllTrim(Str(mRodCislo))))
                {
                    Send(pSELF, "WarningMessage", "Chyba pri aktualizácii splátok",
                        "Je nutný prepočet splátok");
                    Send(new __Usual(oShellOkno), "Rollback");
                    return __Usual._NIL;
                }
            }

            // Both the pre-2013 path and the three-table sub_ path journal and commit here.
            Send(new __Usual(oShellOkno), "P_Zurnal", mtmst, CCODE, IVarGet(__Usual.ToObject(pserver), "rodcis"), "U", "Z", p_format, mRodCislo);
            Send(new __Usual(oShellOkno), "Commit");

            if (mRecCount == 1)
            {
                Send(pSELF, "_Návrat");
            }
            else
            {
                // More than one record reopens the window through SP4_ReOpenDzNOkno with the tmst
                // and pSELF.
                SP4_ReOpenDzNOkno(__Usual._NIL, mtmst, pSELF);
            }
            // This ending returns NIL, while the earlier non-sub_ ending returns pSELF.
            return __Usual._NIL;
        }
    }
}
