/*
 * Checks that payment sums in the splatky table agree with the sums of the p_dan column in four
 * related tables, and converts a numeric identifier string into a day.month.year text.
 * Splatky_KontrolaSumBSP shows a TestOznam progress window and runs SQL queries on oSpojenie1,
 * each limited by G_RokPodmienka and the caller's where fragment. It closes that window before
 * every return. It returns false on a query error or any mismatch, true otherwise.
 * UDatumNarodeniazRC reads only its argument and the G_ROK and G_VERSION globals, and returns an
 * empty string for input that fails its digit checks.
 */
using System.Linq;

using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using System.Security;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// x[0] is a SQL condition appended after " and ", so it must be a non-empty condition
        /// valid for every table queried. x[1] and x[2] only choose the branch: the quick row check
        /// runs only when x[1] is NIL and x[2] is NIL or false. Otherwise the detailed total
        /// comparison runs.
        /// </summary>
        public static __Usual Splatky_KontrolaSumBSP(params __Usual[] x)
        {
            double rbsp = 0;

            string pwhere = (string)(x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
            __Usual pRodcis = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
            __Usual pDokladnaKontrola = x != null && x.Length >= 3 ? x[2] : __Usual._NIL;

            SQLSelect oSel = null;
            string cSql = "";

            var oOk = new TestOznam(Global.Functions.oShellOkno);
            oOk.Show();
            oOk.info("Kontrola BSP","Splatky");

            // The quick check looks for rows whose sumabsp is at least 100 but disagrees with
            // suma. The allowed gap is 0.99 when spl13 is 0 and 1.99 otherwise. Example: suma
            // 150.00 and sumabsp 148.50 give a gap of 1.50, which is flagged by the first query
            // but not by the second.
            if (IsNil(pRodcis) && (IsNil(pDokladnaKontrola) || pDokladnaKontrola == false))
            {
                cSql = @"SELECT rodcis from splatky where " + Global.Functions.G_RokPodmienka + @" and spl13=0 and sumabsp>=100 and ((suma-sumabsp)>0.99 or suma<sumabsp)";

                cSql = cSql + " and " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                // Not being at both EoF and BoF is taken as a non-empty result, so one matching
                // row is enough to fail the check.
                if (oSel.EoF == false || oSel.BoF == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                cSql = @"SELECT rodcis from splatky where " + Global.Functions.G_RokPodmienka + @" and spl13<>0 and sumabsp>=100 and ((suma-sumabsp)>1.99 or suma<sumabsp)";

                cSql = cSql + " and " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                if (oSel.EoF == false || oSel.BoF == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                oOk.EndWindow(true);
                return true;
            }
            else
            {
                // The detailed check sums the component columns of splatky once, then sums p_dan
                // separately in each related table, and compares the totals pair by pair.
                oOk.info("Kontrola BSP", "Splatky");
                cSql = @"select sum(sumabyty) as sumabyty,sum(sumastavby) as sumastavby,sum(sumapozemky) as sumapozemky";
                // The suma_aup column is only queried when G_ROK is 2013 or later. For earlier
                // years rbsp stays 0 and the comparison of that pair is skipped.
                if (Val(Global.Functions.G_ROK) >= 2013)
                {
                    cSql = cSql + ",sum(suma_aup) as suma_aup";
                }
                cSql = cSql + " from splatky ";
                cSql = cSql + " where " + Global.Functions.G_RokPodmienka + " and " + pwhere;

                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                double rsumabyty = (double)oSel.FIELDGET(DbColumnNames._sumabyty);
                double rsumastaby = (double)oSel.FIELDGET(DbColumnNames._sumastavby);
                double rsumpozemky = (double)oSel.FIELDGET(DbColumnNames._sumapozemky);
                if (Val(Global.Functions.G_ROK) >= 2013)
                {
                    rbsp = (double)oSel.FIELDGET(DbColumnNames._suma_aup);
                }

                oSel.Close();

                oOk.info("Kontrola BSP", "Byt");

                // isnull around SUM makes a table with no matching rows yield 0, so the cast to
                // double receives a number.
                cSql = @"select isnull(SUM(p_dan),0) AS p_dan from " + Global.Functions.G_DBBYT + @" where " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }

                double rp_dan = (double)oSel.FIELDGET(DbColumnNames._p_dan);
                oSel.Close();

                oOk.info("Kontrola BSP", "Stavby");

                cSql = @"select isnull(SUM(p_dan),0) AS p_dan from " + Global.Functions.G_DBSTAVBY + @" where " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                double rp_dan1 = (double)oSel.FIELDGET(DbColumnNames._p_dan);
                oSel.Close();

                oOk.info("Kontrola BSP", "Pozemky");
                cSql = @"select isnull(SUM(p_dan),0) AS p_dan from " + Global.Functions.G_DBPOZEMKY + @" where " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                double rp_dan2 = (double)oSel.FIELDGET(DbColumnNames._p_dan);
                oSel.Close();

                oOk.info("Kontrola BSP", "Aut.predajné");
                cSql = @"select isnull(SUM(p_dan),0) AS p_dan from " + Global.Functions.G_DBAUTPRED + @" where " + pwhere;
                oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
                oSel.Execute();
                if (ShowSelError_xide(false, false, oSel) == false)
                {
                    oOk.EndWindow(true);
                    return false;
                }
                double rp_dan3 = (double)oSel.FIELDGET(DbColumnNames._p_dan);
                oSel.Close();

                // The window is closed here, before the comparisons, so the returns below need no
                // cleanup of their own.
                oOk.EndWindow(true);

                // Totals are compared as Str(value, 16, 2) text, so only the two-decimal formatted
                // values must match. The order is byty, stavby, pozemky, then autpred. The first
                // differing pair is passed to OZT with the splatky total first, and the check
                // stops with false.
                if (Str(rsumabyty, 16, 2) != Str(rp_dan, 16, 2))
                {
                    OZT((Str(rsumabyty, 16, 2)), (Str(rp_dan, 16, 2)));
                    return false;
                }
                else
                {
                    if (Str(rsumastaby, 16, 2) != Str(rp_dan1, 16, 2))
                    {
                        OZT(Str(rsumastaby, 16, 2), Str(rp_dan1, 16, 2));
                        return false;
                    }
                    else
                    {
                        if (Str(rsumpozemky, 16, 2) != Str(rp_dan2, 16, 2))
                        {
                            OZT(Str(rsumpozemky, 16, 2), Str(rp_dan2, 16, 2));
                            return false;
                        }
                        else
                        {
                            if (Val(Global.Functions.G_ROK) >= 2013)
                            {
                                if (Str(rbsp, 16, 2) != Str(rp_dan3, 16, 2))
                                {
                                    OZT(Str(rbsp, 16, 2), Str(rp_dan3, 16, 2));
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Expects text of the form YYMMDD, optionally followed by "/", then a suffix of digits
        /// only, which may be empty.
        /// </summary>
        public static __Usual UDatumNarodeniazRC(params __Usual[] x)
        {
            string pRC = (string)(x != null && x.Length >= 1 ? x[0] : __Usual._NIL);

            string rs1 = "",
                   rs2 = "",
                   cVys = "",
                   cDen = "";

            rs1 = AllTrim(pRC);
            if (Empty(SubStr3(rs1, 1, 6)))
            {
                return "";
            }
            // Besides an empty date part, the prefix "010101" is rejected, but only when G_VERSION
            // has this specific value.
            if (SubStr3(rs1, 1, 6) == "010101" && Global.Functions.G_VERSION == "EvdeLia")
            {
                return "";
            }
            for (uint ai = 1; ai <= 6; ai++)
            {
                if (string.CompareOrdinal(SubStr3(rs1, ai, 1), "0") < 0 || string.CompareOrdinal(SubStr3(rs1, ai, 1), "9") > 0)
                {
                    return "";
                }
            }

            rs2 = "";
            // The suffix starts after the slash when one is at position 7, otherwise directly
            // after the six digits. For example, "8552151234" gives the suffix "1234".
            if (SubStr3(rs1, 7, 1) == "/")
            {
                rs2 = AllTrim(SubStr2(rs1, 8));
            }
            else
            {
                rs2 = AllTrim(SubStr2(rs1, 7));
            }
            for (uint bi = 1; bi <= rs2.Length; bi++)
            {
                if (string.CompareOrdinal(SubStr3(rs2, bi, 1), "0") < 0 || string.CompareOrdinal(SubStr3(rs2, bi, 1), "9") > 0)
                {
                    return "";
                }
            }

            // The result is built as day, then month, then four-digit year, joined by dots.
            cDen = SubStr3(rs1, 5, 2);
            if (Val(SubStr3(rs1, 3, 2)) < 50)
            {
                cDen = cDen + "." + SubStr3(rs1, 3, 2);
            }

            // A month field above 50 has 50 subtracted and is padded back to two digits. Example:
            // "855215/1234" gives day "15" and month 52 - 50 = 2, padded to "02".
            if (Val(SubStr3(rs1, 3, 2)) > 50)
            {
                var rmesiac = (int)Val(SubStr3(rs1, 3, 2)) - 50;
                var rMesSt = (string)rightJustify(AllTrim(Str(rmesiac)), 2, "0");
                cDen = cDen + "." + rMesSt;
            }
            var rrok = checked((int)Val(SubStr3(rs1, 1, 2)));
            // The century is chosen against G_ROK. With G_ROK 2024, "85..." gives 2024 - 1985 =
            // 39, which is below 100, so the year is 1985. For "05..." the gap is 2024 - 1905 =
            // 119, so a three-digit suffix keeps 1905 and any other suffix length gives 2005.
            if (Val(Global.Functions.G_ROK) - checked(1900 + rrok) >= 100)
            {
                if (!Empty(rs2) && rs2.Length == 3u)
                {
                    cDen = cDen + ".19" + SubStr3(rs1, 1, 2);
                }
                else
                {
                    cDen = cDen + ".20" + SubStr3(rs1, 1, 2);
                }
            }
            else
            {
                cDen = cDen + ".19" + SubStr3(rs1, 1, 2);
            }

            return cDen;
        }
    }
}
