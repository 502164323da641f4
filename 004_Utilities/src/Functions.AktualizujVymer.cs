/*
 * Rebuilds the per-taxpayer totals in the G_VYMERC table from detail tables, matched on rodcis,
 * and returns true when every step succeeds. CreateVymer runs first, the shell window is told to
 * refresh, and then a fixed sequence of UPDATE statements fills urok, dan (or the property parts
 * that feed it), penale, nedopl, dovpredpis, pokuta and uhradene, then computes saldo and
 * optionally deletes rows. Every statement goes through oShellOkno's StmtExec. A failed statement
 * sends Rollback, closes the progress window and returns false, so steps committed earlier stay in
 * place. The flags choose original amounts or remaining balances, tax-only mode and the instalment
 * columns, and pIba limits the totals to chosen categories.
 */
using XSharp;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Recalculates the totals of the overall assessment table.
        /// </summary>
        /// <returns>Returns a Logic value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pAktualny", "piba_dan", "pcheckspl1", "pcheckspl2", "pcheckspl3", "pcheckspl4", "pIbaNenuloveSaldo", "pIba" })]
        public static __Usual AktualizujVymer(params __Usual[] args)
        {
            // A null args array counts as zero arguments, so every parameter below falls back to
            // its default.
            int nArgs = args == null ? 0 : args.Length;
            // Each flag is false when its argument is missing or NIL. Only a supplied non-NIL
            // value is cast to bool.
            bool pAktualny = nArgs > 0 && !RT.IsNil(args[0]) && (bool)args[0];
            bool piba_dan = nArgs > 1 && !RT.IsNil(args[1]) && (bool)args[1];
            bool pcheckspl1 = nArgs > 2 && !RT.IsNil(args[2]) && (bool)args[2];
            bool pcheckspl2 = nArgs > 3 && !RT.IsNil(args[3]) && (bool)args[3];
            bool pcheckspl3 = nArgs > 4 && !RT.IsNil(args[4]) && (bool)args[4];
            bool pcheckspl4 = nArgs > 5 && !RT.IsNil(args[5]) && (bool)args[5];
            bool pIbaNenuloveSaldo = nArgs > 6 && !RT.IsNil(args[6]) && (bool)args[6];
            // pIba defaults to an empty string, and every later category filter is skipped when it
            // is empty. It can hold several keywords at once, because each one is found by a
            // separate Core.At substring search.
            string pIba = (nArgs > 7 && !RT.IsNil(args[7])) ? (string)args[7] : "";

            string cSQLStmt;
            TestOznam oUtil;
            cSQLStmt = "";

            // CreateVymer runs before any statement below, and every UPDATE and DELETE in this
            // method targets G_VYMERC.
            CreateVymer();

            // The shell window is sent AktualizujVsetko before any total is summed, so the sums
            // below read the detail tables after that call.
            RT.Send(oShellOkno, "AktualizujVsetko");

            // The progress window lives for the whole method. info sets the stage title and text
            // shown while a statement runs, and EndWindow is called on every return path, failure
            // or success.
            oUtil = new TestOznam(oShellOkno);
            oUtil.info("Celkový výmer", "Vytváram sumu");
            oUtil.Show();
            oUtil.info("Celkový výmer", "Úrok");
            // Interest step. In tax-only mode (piba_dan) urok is zeroed on every row, because the
            // statement gets no WHERE clause.
            cSQLStmt = "update " + G_VYMERC + " set ";
            if (piba_dan)
            {
                cSQLStmt += " urok=0 ";
            }
            else
            {
                // GUrok1 chooses the urok1 table (sumapen or zvysok) instead of the urok table
                // (urokcelkom or urokzvysok). pAktualny false sums the original amount and true
                // sums the remaining balance.
                if (GUrok1)
                {
                    // The SUM subquery is correlated on rodcis. The outer WHERE then limits the
                    // update to taxpayers with at least one nonzero row in the same year and KS
                    // scope, so other rows keep their existing urok instead of receiving the NULL
                    // of an empty SUM.
                    cSQLStmt += " urok=(select SUM(" + (!pAktualny ? "sumapen" : "zvysok") + ")" +
                        " from urok1 where rodcis=" + G_VYMERC + ".rodcis and " + G_RokPodmienka + " and  " + G_KSPodmienka + ")";
                    // This WHERE is left open on purpose and is closed by the shared suffix after
                    // the if/else.
                    cSQLStmt += " where rodcis in (select rodcis from urok1 where " + G_RokPodmienka + " and " + (!pAktualny ? "sumapen" : "zvysok");
                }
                else
                {
                    cSQLStmt += " urok=(select SUM(" + (!pAktualny ? "urokcelkom" : "urokzvysok") + ")" +
                        " from urok where rodcis=" + G_VYMERC + ".rodcis and " + G_RokPodmienka + " and  " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from urok where " + G_RokPodmienka + " and " + (!pAktualny ? "urokcelkom" : "urokzvysok");
                }
                // Closes both interest variants. Example: with GUrok1 and pAktualny false the
                // statement ends "... where G_RokPodmienka and sumapen<>0 and G_KSPodmienka)".
                cSQLStmt += "<>0 and  " + G_KSPodmienka + ")";
            }

            // StmtExec's result is cast to bool. False triggers the same Rollback, EndWindow,
            // return false sequence used after every statement in this method.
            if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
            {
                RT.Send(oShellOkno, "Rollback");
                oUtil.EndWindow();
                return false;
            }
            else
            {
                // Committing here makes the interest totals permanent before the tax step starts.
                RT.Send(oShellOkno, "Commit");
            }

            oUtil.info("Celkový výmer", "Daň");

            // Tax from instalments is used when at least one instalment checkbox is set. Otherwise
            // one of the three branches under else is taken.
            if (pcheckspl1 || pcheckspl2 || pcheckspl3 || pcheckspl4)
            {
                cSQLStmt = "update " + G_VYMERC + " set dan=(select SUM(";
                // Each ticked instalment adds its column to the SUM. When pcheckspl1 is off, the
                // first term still carries its "+". Example: only 2 and 4 ticked with pAktualny
                // false gives "SUM(+spl2+spl4)".
                if (pcheckspl1)
                {
                    cSQLStmt += (!pAktualny ? "spl1" : "splzvys1");
                }
                if (pcheckspl2)
                {
                    cSQLStmt += "+" + (!pAktualny ? "spl2" : "splzvys2");
                }
                if (pcheckspl3)
                {
                    cSQLStmt += "+" + (!pAktualny ? "spl3" : "splzvys3");
                }
                if (pcheckspl4)
                {
                    cSQLStmt += "+" + (!pAktualny ? "spl4" : "splzvys4");
                }
                cSQLStmt +=
                    ") from splatky" +
                    " where rodcis=" + G_VYMERC + ".rodcis and " + G_RokPodmienka + " and  " + G_KSPodmienka + ")";

                // The row filter always tests the sum of all four instalment columns, whichever
                // checkboxes are ticked, together with the year and KS conditions.
                cSQLStmt += " where rodcis in (select rodcis from splatky where " + G_RokPodmienka + " and ";
                cSQLStmt += (!pAktualny ? "spl1+spl2+spl3+spl4" : "splzvys1+splzvys2+splzvys3+splzvys4");
                cSQLStmt += "<>0 and " + G_KSPodmienka + ")";

                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }

                RT.Send(oShellOkno, "Commit");
            }
            else
            {
                // Without instalment checkboxes, G_DANZNEHN off sums tax from the G_FORMAT[0]
                // table. G_DANZNEHN on with pAktualny uses the remaining instalment balance.
                // G_DANZNEHN on without pAktualny builds the property tax from its three object
                // tables.
                if (!G_DANZNEHN)
                {
                    cSQLStmt = "update " + G_VYMERC + " set dan=";
                    // This branch has no year condition, and the KS condition is added only when
                    // G_KSPodsubor is set. p_dan is summed for original amounts and zvysp_dan for
                    // remaining ones.
                    cSQLStmt += "(select SUM(" + (!pAktualny ? "p_dan" : "zvysp_dan") + ") from " + (string)G_FORMAT[0] +
                        " where rodcis=" + G_VYMERC + ".rodcis";
                    // The correlated subquery already has a WHERE, so the KS condition is joined
                    // with "and".
                    if (G_KSPodsubor)
                    {
                        cSQLStmt += " and " + G_KSPodmienka;
                    }
                    cSQLStmt += ")";
                    cSQLStmt += " where rodcis in (select rodcis from " + (string)G_FORMAT[0];
                    // The rodcis filter subquery has no WHERE of its own yet, so the KS condition
                    // opens one.
                    if (G_KSPodsubor)
                    {
                        cSQLStmt += " where " + G_KSPodmienka;
                    }
                    cSQLStmt += ")";
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    RT.Send(oShellOkno, "Commit");
                }
                // tu je dan ze splatky
                else if (pAktualny)
                {
                    // Tax here is the remaining instalment balance. Both the row filter and the
                    // sum apply G_KSPodmienka.
                    cSQLStmt = "update " + G_VYMERC + " set dan=";
                    cSQLStmt += "(select SUM(splzvysok) from splatky where rodcis=" + G_VYMERC + ".rodcis" +
                        " and " + G_RokPodmienka + " and " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from splatky where " + G_RokPodmienka + " and splzvysok<>0 and " + G_KSPodmienka + ")";
                    // No Commit is sent after this statement. Its change is committed by the next
                    // Commit, which is sent after the following successful statement in the
                    // penalty or tax-only section.
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                }
                else // Dan z nehnutelnosti
                {
                    // Property tax is summed separately into pozemky, stavby and byty from
                    // G_DBPOZEMKY, G_DBSTAVBY and G_DBBYT, each correlated on rodcis and limited
                    // to taxpayers present in that table. Only the pozemky sum is converted to
                    // float.
                    oUtil.info("Pozemky", "Objekty dane z nehnuteľností");
                    cSQLStmt = "update " + G_VYMERC + " set pozemky=";
                    cSQLStmt += " (select convert(float,SUM(p_dan)) from " + G_DBPOZEMKY;
                    cSQLStmt += " where rodcis=" + G_VYMERC + ".rodcis)";
                    cSQLStmt += " where rodcis in (select rodcis from " + G_DBPOZEMKY + ")";
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    // With G_DOVYRUB each object table's p_dan is split by dop_vym. Rows not
                    // marked '.T.' add to danpopl and rows marked '.T.' add to dodvymer. Example:
                    // plots of 10 (not '.T.') and 5 ('.T.') give pozemky 15, danpopl +10 and
                    // dodvymer +5.
                    if (G_DOVYRUB)
                    {
                        // Both columns are accumulated with "+", so each of the three object
                        // tables adds onto the value left by the previous one. Running the
                        // sequence again without resetting them would count the amounts twice.
                        cSQLStmt = "update " + G_VYMERC + " set danpopl=danpopl+";
                        cSQLStmt += " (select convert(float,SUM(p_dan)) from " + G_DBPOZEMKY;
                        cSQLStmt += " where dop_vym<>'.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBPOZEMKY + " where dop_vym<>'.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                        cSQLStmt = "update " + G_VYMERC + " set dodvymer=dodvymer+";
                        cSQLStmt += " (select SUM(p_dan) from " + G_DBPOZEMKY;
                        cSQLStmt += " where dop_vym='.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBPOZEMKY + " where dop_vym='.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }
                    // One Commit covers the pozemky statement and both G_DOVYRUB statements, so a
                    // failure in any of them sends Rollback before that group is committed.
                    RT.Send(oShellOkno, "Commit");
                    // Buildings repeat the plot pattern against G_DBSTAVBY, without the float
                    // conversion.
                    oUtil.info("Stavby", "Objekty dane z nehnuteľností");
                    cSQLStmt = "update " + G_VYMERC + " set stavby=";
                    cSQLStmt += " (select SUM(p_dan) from " + G_DBSTAVBY;
                    cSQLStmt += " where rodcis=" + G_VYMERC + ".rodcis)";
                    cSQLStmt += " where rodcis in (select rodcis from " + G_DBSTAVBY + ")";
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    if (G_DOVYRUB)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set danpopl=danpopl+";
                        cSQLStmt += " (select SUM(p_dan) from " + G_DBSTAVBY;
                        cSQLStmt += " where dop_vym<>'.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBSTAVBY + " where dop_vym<>'.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                        cSQLStmt = "update " + G_VYMERC + " set dodvymer=dodvymer+";
                        cSQLStmt += " (select SUM(p_dan) from " + G_DBSTAVBY;
                        cSQLStmt += " where dop_vym='.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBSTAVBY + " where dop_vym='.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }
                    RT.Send(oShellOkno, "Commit");
                    // Flats repeat the same pattern against G_DBBYT.
                    oUtil.info("Byty", "Objekty dane z nehnuteľností");
                    cSQLStmt = "update " + G_VYMERC + " set byty=";
                    cSQLStmt += " (select SUM(p_dan) from " + G_DBBYT;
                    cSQLStmt += " where rodcis=" + G_VYMERC + ".rodcis)";
                    cSQLStmt += " where rodcis in (select rodcis from " + G_DBBYT + ")";
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    if (G_DOVYRUB)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set danpopl=danpopl+";
                        cSQLStmt += " (select SUM(p_dan) from " + G_DBBYT;
                        cSQLStmt += " where dop_vym<>'.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBBYT + " where dop_vym<>'.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                        cSQLStmt = "update " + G_VYMERC + " set dodvymer=dodvymer+";
                        cSQLStmt += " (select SUM(p_dan) from " + G_DBBYT;
                        cSQLStmt += " where dop_vym='.T.' and rodcis=" + G_VYMERC + ".rodcis)";
                        cSQLStmt += " where rodcis in (select rodcis from " + G_DBBYT + " where dop_vym='.T.')";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }
                    RT.Send(oShellOkno, "Commit");
                    oUtil.info("Zaokrúhlenie dane", "Objekty dane z nehnuteľností");

                    // Rounding step. SQLEuroOdsekni returns an SQL expression that is spliced into
                    // the statement. With G_DOVYRUB the accumulated dodvymer is rounded. Otherwise
                    // dan becomes the rounded sum of stavby, byty and pozemky.
                    if (G_DOVYRUB)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set dodvymer= " + (string)SQLEuroOdsekni("dodvymer");
                    }
                    else
                    {
                        cSQLStmt = "update " + G_VYMERC + " set dan= " + (string)SQLEuroOdsekni("stavby+byty+pozemky");
                    }
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    RT.Send(oShellOkno, "Commit");

                    // With G_DOVYRUB, dan is first set from the rounded danpopl only. The extra
                    // assessment in dodvymer is added back after the minimum-tax check.
                    if (G_DOVYRUB)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set dan=" + (string)SQLEuroOdsekni("danpopl");
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }
                    RT.Send(oShellOkno, "Commit");

                    // Minimum tax: when G_DANLIMIT[0] is positive, any dan below it is set to 0.
                    // The limit is formatted with Str, trimmed, and any comma is replaced by a dot
                    // so the literal has a dot decimal separator. Example: a limit printed as
                    // "3,50" becomes "dan<3.50".
                    if (G_DANLIMIT[0] > 0)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set dan = 0" +
                            " where dan<" + RT.StrTran(Core.AllTrim(RT.Str(G_DANLIMIT[0])), ",", ".");
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }

                    RT.Send(oShellOkno, "Commit");
                    // dodvymer is added after the limit check, so only the regular part is tested
                    // against the minimum. Example: danpopl 2, limit 3 and dodvymer 5 give dan 0
                    // and then dan 5.
                    if (G_DOVYRUB)
                    {
                        cSQLStmt = "update " + G_VYMERC + " set dan=dan+dodvymer";
                        if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                        {
                            RT.Send(oShellOkno, "Rollback");
                            oUtil.EndWindow();
                            return false;
                        }
                    }
                    RT.Send(oShellOkno, "Commit");
                }
            }

            // Tax-only mode zeroes penale, nedopl and pokuta on every row. Only the arrears step
            // is then recomputed, and dovpredpis is left untouched.
            if (piba_dan)
            {
                cSQLStmt = "update " + G_VYMERC + " set ";
                cSQLStmt += "penale=0,nedopl=0,pokuta=0";
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");

                oUtil.info("Celkový výmer", "Nedoplatok");
                // The arrears total is built only for original amounts. It sums preplatok from
                // nedopl under G_RokPodmienkaNedopl instead of G_RokPodmienka.
                if (!pAktualny)
                {
                    cSQLStmt = "update " + G_VYMERC + " set ";
                    cSQLStmt += "nedopl=(select SUM(preplatok) from nedopl where rodcis=" + G_VYMERC + ".rodcis" +
                        " and " + G_RokPodmienkaNedopl + " and " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from nedopl where " + G_RokPodmienkaNedopl +
                        " and preplatok<>0 and " + G_KSPodmienka + ")";
                }
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }
            else
            {
                // GPenale1 chooses the penale1 table over penale. Both are summed and filtered on
                // the same pattern as interest.
                oUtil.info("Celkový výmer", "Sankčný úrok");
                cSQLStmt = "update " + G_VYMERC + " set ";
                cSQLStmt += "penale=(select SUM(" + (!pAktualny ? "sumapen" : "zvysok") + ") from " + (!GPenale1 ? "penale" : "penale1") +
                    " where rodcis=" + G_VYMERC + ".rodcis and " + G_RokPodmienka + " and " + G_KSPodmienka + ") ";
                cSQLStmt += " where rodcis in (select rodcis from " + (!GPenale1 ? "penale" : "penale1") + " where " + G_RokPodmienka + " and ";
                cSQLStmt += (!pAktualny ? "sumapen" : "zvysok") + "<>0  and ";
                cSQLStmt += G_KSPodmienka + ")";

                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");

                oUtil.info("Celkový výmer", "Nedoplatok");
                // Arrears are summed from nedopl, or from zvysok for remaining balances. A pIba
                // value adds a druh filter both inside this SUM and in the row filter below, so
                // the two select the same rows.
                cSQLStmt = "update " + G_VYMERC + " set ";
                cSQLStmt += "nedopl=(select SUM(" + (!pAktualny ? "nedopl" : "zvysok") + ")" +
                    " from nedopl where rodcis=" + G_VYMERC + ".rodcis and " + G_RokPodmienka +
                    " and " + G_KSPodmienka;
                // Each keyword found in pIba adds an "  or druh ..." term. The StrTran after the
                // list removes the "  or " that directly follows the opening parenthesis. Example:
                // "ibaUrok,ibaPokuty" gives " and (druh ='4'   or druh ='8' )".
                if (!RT.Empty(pIba))
                {
                    cSQLStmt += " and (";
                    // Core.At returns 0 when the keyword is absent. None of the five keywords
                    // contains another one, so each is detected independently.
                    if (Core.At("ibaUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='4' ";
                    }
                    if (Core.At("ibaSankcnyUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='7' ";
                    }
                    if (Core.At("ibaPokuty", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='8' ";
                    }
                    if (Core.At("ibaPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or druh in (' ','6')";
                    }
                    if (Core.At("ibaDovPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='3' ";
                    }
                    cSQLStmt += ")";
                    cSQLStmt = RT.StrTran(cSQLStmt, "(  or ", "(");
                }
                // Closes the correlated SUM subquery, whether or not the druh list was added.
                cSQLStmt += ")";

                // The row filter repeats the year, nonzero and KS conditions and the same druh
                // list, so only taxpayers with matching arrears are updated.
                cSQLStmt += " where rodcis in (select rodcis from nedopl where " + G_RokPodmienka + " and ";
                cSQLStmt += (!pAktualny ? "nedopl" : "zvysok");
                cSQLStmt += "<>0 and " + G_KSPodmienka;
                if (!RT.Empty(pIba))
                {
                    cSQLStmt += " and (";
                    if (Core.At("ibaUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='4' ";
                    }
                    if (Core.At("ibaSankcnyUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='7' ";
                    }
                    if (Core.At("ibaPokuty", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='8' ";
                    }
                    if (Core.At("ibaPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or druh in (' ','6')";
                    }
                    if (Core.At("ibaDovPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or druh ='3' ";
                    }
                    cSQLStmt += ")";
                    cSQLStmt = RT.StrTran(cSQLStmt, "(  or ", "(");
                }
                cSQLStmt += ")";

                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
                // For original amounts only, nedopl_ID_MCASTI receives the SUM of id_mcasti over
                // the same year and KS scope. The update is limited to taxpayers having a nonzero
                // ID_MCASTI.
                if (!pAktualny)
                {
                    cSQLStmt = "update " + G_VYMERC + " set ";
                    cSQLStmt += "nedopl_ID_MCASTI=(select SUM(id_mcasti) from nedopl where rodcis=" + G_VYMERC + ".rodcis" +
                        " and " + G_RokPodmienka + " and " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from nedopl where " + G_RokPodmienka +
                        " and ID_MCASTI<>0 and " + G_KSPodmienka + ")";
                    if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                    {
                        RT.Send(oShellOkno, "Rollback");
                        oUtil.EndWindow();
                        return false;
                    }
                    RT.Send(oShellOkno, "Commit");
                }

                oUtil.info("Celkový výmer", "Dov.predpis");
                // With G_VERSION "Dralatix", extra assessments whose popis contains "zábezpeka" are
                // left out of both the sum and the row filter.
                if (RT.__StringEquals(G_VERSION, "Dralatix"))
                {
                    cSQLStmt = "update " + G_VYMERC + " set ";
                    cSQLStmt += "dovpredpis=(select SUM(" + (!pAktualny ? "dovpredpis" : "zvysok") + ") from dovpredpis where rodcis=" + G_VYMERC + ".rodcis" +
                        " and popis not like '%zábezpeka%' and " + G_RokPodmienka + " and " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from dovpredpis where " + G_RokPodmienka + " and " +
                        (!pAktualny ? "dovpredpis" : "zvysok");
                    cSQLStmt += "<>0  and popis not like '%zábezpeka%' and ";
                    cSQLStmt += G_KSPodmienka + ")";
                    cSQLStmt += " ";
                }
                else
                {
                    cSQLStmt = "update " + G_VYMERC + " set ";
                    cSQLStmt += "dovpredpis=(select SUM(" + (!pAktualny ? "dovpredpis" : "zvysok") + ") from dovpredpis where rodcis=" + G_VYMERC + ".rodcis" +
                        " and " + G_RokPodmienka + " and " + G_KSPodmienka + ")";
                    cSQLStmt += " where rodcis in (select rodcis from dovpredpis where " + G_RokPodmienka + " and " +
                        (!pAktualny ? "dovpredpis" : "zvysok");
                    cSQLStmt += "<>0 and ";
                    cSQLStmt += G_KSPodmienka + ")";
                }
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");

                // Fines come from the pokuty table, with pokuta or zvysok chosen by pAktualny as
                // in the other components.
                oUtil.info("Celkový výmer", "Pokuty");
                cSQLStmt = "update " + G_VYMERC + " set ";
                cSQLStmt += "pokuta=(select SUM(" + (!pAktualny ? "pokuta" : "zvysok") + ") from pokuty where rodcis=" + G_VYMERC + ".rodcis" +
                    " and " + G_RokPodmienka + " and " + G_KSPodmienka + ")";
                cSQLStmt += " where rodcis in (select rodcis from pokuty where " + G_RokPodmienka + " and ";
                cSQLStmt += (!pAktualny ? "pokuta" : "zvysok");
                cSQLStmt += "<>0 and " + G_KSPodmienka + ")";

                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }
            // Payments step. For remaining balances uhradene is set to 0. Otherwise it is summed
            // either from the ViewSumaUhradZaRodcis view or from G_DBUHRADY.
            oUtil.info("Celkový výmer", "Úhrady");

            cSQLStmt = "update " + G_VYMERC + " set ";

            if (pAktualny)
            {
                cSQLStmt += " uhradene = 0";
            }
            else
            {
                // The view branch correlates only on rodcis. The G_DBUHRADY branch adds
                // G_KSPodmienkaUhrady and G_Okruh, and excludes druh '5' when G_ZALOHA is set.
                if (G_SumyCezVIEW)
                {
                    cSQLStmt += "uhradene=(select SUM(suma) from ViewSumaUhradZaRodcis where rodcis=" + G_VYMERC + ".rodcis";
                }
                else
                {
                    cSQLStmt += "uhradene=(select SUM(suma) from " + G_DBUHRADY + " where rodcis=" + G_VYMERC + ".rodcis and " + G_KSPodmienkaUhrady + " and " + (string)G_Okruh;
                    if (G_ZALOHA)
                    {
                        cSQLStmt += "  and druh <>'5' ";
                    }
                    // Payments are matched to categories by druh, or by druh '9' together with
                    // popis text patterns. Example: ibaPokuty counts druh '8' and druh '9' rows
                    // whose popis contains "pokut". The leading "  or " is stripped as in the
                    // arrears filter.
                    if (!RT.Empty(pIba))
                    {
                        cSQLStmt += " and (";
                        if (Core.At("ibaUrok", pIba) != 0)
                        {
                            cSQLStmt += "  or (druh ='4'  or (druh='9' and (popis like '%úrok%' and popis not like '%san%')))";
                        }
                        if (Core.At("ibaSankcnyUrok", pIba) != 0)
                        {
                            cSQLStmt += "  or (druh ='7'  or (druh='9' and popis like '%san%'))";
                        }
                        if (Core.At("ibaPokuty", pIba) != 0)
                        {
                            cSQLStmt += "  or (druh ='8'  or (druh='9' and popis like '%pokut%'))";
                        }
                        if (Core.At("ibaPredpis", pIba) != 0)
                        {
                            cSQLStmt += "  or (druh in (' ','6') or (druh='9' and (popis not like '%úrok%' and popis not like '%san%' and popis not like '%pok%' and popis not like '%dov%')))";
                        }
                        if (Core.At("ibaDovPredpis", pIba) != 0)
                        {
                            cSQLStmt += "  or (druh ='3'  or (druh='9' and popis like '%dov%'))";
                        }
                        cSQLStmt += ")";
                        cSQLStmt = RT.StrTran(cSQLStmt, "(  or ", "(");
                    }
                }
                // In tax-only mode G_StmtUhrDan is appended inside the SUM. The row filter below
                // receives the same condition.
                if (piba_dan)
                {
                    cSQLStmt += " and " + G_StmtUhrDan;
                }
                // Closes the uhradene subquery. The remaining-balance branch opened none, so this
                // parenthesis is added only for original amounts.
                cSQLStmt += ")";
            }

            // The row filter is built for both pAktualny values. With pAktualny only taxpayers
            // that have matching payment rows get uhradene set to 0.
            if (G_SumyCezVIEW)
            {
                cSQLStmt += " where rodcis IN (select rodcis from ViewSumaUhradZaRodcis where suma<>0";
            }
            else
            {
                cSQLStmt += " where rodcis in (select rodcis from " + G_DBUHRADY + " where suma<>0  and " + G_KSPodmienkaUhrady + " and " + (string)G_Okruh;
                if (G_ZALOHA)
                {
                    cSQLStmt += "  and druh <>'5' ";
                }

                if (!RT.Empty(pIba))
                {
                    cSQLStmt += " and (";
                    if (Core.At("ibaUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or (druh ='4'  or (druh='9' and (popis like '%úrok%' and popis not like '%san%')))";
                    }
                    if (Core.At("ibaSankcnyUrok", pIba) != 0)
                    {
                        cSQLStmt += "  or (druh ='7'  or (druh='9' and popis like '%san%'))";
                    }
                    if (Core.At("ibaPokuty", pIba) != 0)
                    {
                        cSQLStmt += "  or (druh ='8'  or (druh='9' and popis like '%pokut%'))";
                    }
                    if (Core.At("ibaPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or (druh in (' ','6') or (druh='9' and (popis not like '%úrok%' and popis not like '%san%' and popis not like '%pok%' and popis not like '%dov%')))";
                    }
                    if (Core.At("ibaDovPredpis", pIba) != 0)
                    {
                        cSQLStmt += "  or (druh ='3'  or (druh='9' and popis like '%dov%'))";
                    }
                    cSQLStmt += ")";
                    cSQLStmt = RT.StrTran(cSQLStmt, "(  or ", "(");
                }
            }
            if (piba_dan)
            {
                cSQLStmt += " and " + G_StmtUhrDan;
            }
            cSQLStmt += ")";

            if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
            {
                RT.Send(oShellOkno, "Rollback");
                oUtil.EndWindow();
                return false;
            }
            RT.Send(oShellOkno, "Commit");

            // With G_UHRADA_BEZ_UHRADY, uhrada_bez_uhrady from G_FORMAT[0] is added onto uhradene,
            // so this must run after the payment sum above. For remaining balances uhradene is set
            // to 0 again. The KS condition is applied only when G_KSPodsubor is set.
            if (G_UHRADA_BEZ_UHRADY)
            {
                oUtil.info("Celkový výmer", "Úhrady");
                cSQLStmt = "update " + G_VYMERC + " set ";
                if (pAktualny)
                {
                    cSQLStmt += " uhradene = 0";
                }
                else
                {
                    cSQLStmt += "uhradene=uhradene+(select SUM(uhrada_bez_uhrady) from " + (string)G_FORMAT[0] + " where rodcis=" + G_VYMERC + ".rodcis";
                    if (G_KSPodsubor)
                    {
                        cSQLStmt += " and " + G_KSPodmienka;
                    }
                    cSQLStmt += ")";
                }
                cSQLStmt += " where rodcis in (select rodcis from " + (string)G_FORMAT[0] + " where uhrada_bez_uhrady<>0";
                if (G_KSPodsubor)
                {
                    cSQLStmt += " and " + G_KSPodmienka;
                }
                cSQLStmt += ")";
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }

            oUtil.info("Celkový výmer", "Prevod na Sk");
            // nedopl_sk is set on every row to nedopl times 30.126, rounded to whole units.
            // Example: nedopl 10 gives 301.26, stored as 301.
            cSQLStmt = "update " + G_VYMERC + " set nedopl_sk=round(nedopl*30.126,0)";
            if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
            {
                RT.Send(oShellOkno, "Rollback");
                oUtil.EndWindow();
                return false;
            }
            RT.Send(oShellOkno, "Commit");

            // With pIba set, each category not named in it is zeroed so saldo counts only the
            // chosen ones. nedopl is never zeroed here. Example: "ibaUrok" alone yields "set
            // penale=0,pokuta=0,dan=0,dovpredpis=0" once the leading comma is removed.
            if (!RT.Empty(pIba))
            {
                cSQLStmt = "update " + G_VYMERC + " set ";
                if (Core.At("ibaUrok", pIba) == 0)
                {
                    cSQLStmt += ",urok=0";
                }
                if (Core.At("ibaSankcnyUrok", pIba) == 0)
                {
                    cSQLStmt += ",penale=0";
                }
                if (Core.At("ibaPokuty", pIba) == 0)
                {
                    cSQLStmt += ",pokuta=0";
                }
                if (Core.At("ibaPredpis", pIba) == 0)
                {
                    cSQLStmt += ",dan=0";
                }
                if (Core.At("ibaDovPredpis", pIba) == 0)
                {
                    cSQLStmt += ",dovpredpis=0";
                }
                cSQLStmt = RT.StrTran(cSQLStmt, "set ,", "set ");
                // When all five keywords are present nothing is appended, the statement still ends
                // with "set ", and execution is skipped. Commit is sent in either case.
                if (!cSQLStmt.EndsWith("set ") && !(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }

            // Tax-only mode counts only dan, nedopl and uhradene. Otherwise every component is
            // added. Example: dan 100, penale 5, pokuta 0, nedopl 20, dovpredpis 0, urok 3 and
            // uhradene 50 give saldo 78.
            oUtil.info("Celkový výmer", "K úhrade");
            if (piba_dan)
            {
                cSQLStmt = "update " + G_VYMERC + " set saldo=dan+nedopl-uhradene";
            }
            else
            {
                cSQLStmt = "update " + G_VYMERC + " set saldo=dan+penale+pokuta+nedopl+dovpredpis+urok-uhradene";
            }
            if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
            {
                RT.Send(oShellOkno, "Rollback");
                oUtil.EndWindow();
                return false;
            }
            RT.Send(oShellOkno, "Commit");

            // With pIbaNenuloveSaldo, rows whose saldo is exactly 0 are removed after saldo has
            // been computed.
            if (pIbaNenuloveSaldo)
            {
                cSQLStmt = "delete from " + G_VYMERC + " where saldo=0";
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }

            // With pIba, rows are removed only when every component and saldo are all zero. A row
            // with a zero saldo but some nonzero component is kept.
            if (!RT.Empty(pIba))
            {
                cSQLStmt = "delete from " + G_VYMERC + " where dan=0 and penale=0 and pokuta=0 and nedopl=0 and dovpredpis=0 and urok=0 and saldo=0";
                if (!(bool)RT.Send(oShellOkno, "StmtExec", cSQLStmt))
                {
                    RT.Send(oShellOkno, "Rollback");
                    oUtil.EndWindow();
                    return false;
                }
                RT.Send(oShellOkno, "Commit");
            }

            // The progress window is closed before the successful return.
            oUtil.EndWindow();
            return true;
        }
    }
}
