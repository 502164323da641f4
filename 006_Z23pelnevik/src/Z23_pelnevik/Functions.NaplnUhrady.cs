/*
 * Copies payment transactions into the payments table G_DBUHRADY and reports what was copied. It
 * loops over every year from 2012 to G_ROK, every format year up to that year, and four
 * invoice-number columns. For each combination it selects transaction rows that match a
 * prescription, whose variable symbol appears in that format year's table, and whose ID is not
 * already in any yearly payments table. Each row found is enriched with RODCIS, PRAV and RODCIS1
 * lookups, inserted, journaled and committed one at a time through oShellOkno. The collected
 * report lines are then shown in an InfoPanel.
 */
using System;
using XSharp;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;

namespace Z23_pelnevik
{
    public static partial class Functions
    {
        /// <summary>
        /// Clipper convention: pStart is optional and positional, and a null args array counts as
        /// zero arguments.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pStart" })]
        public static __Usual NaplnUhrady(params __Usual[] args)
        {
            int argCount;
            if (args == null)
            {
                argCount = 0;
            }
            else
            {
                argCount = args.Length;
            }

            __Usual pStart;
            // When pStart is missing it becomes NIL, and only then does the "no new payments"
            // message appear.
            if (argCount < 1)
            {
                pStart = __Usual._NIL;
            }
            else
            {
                pStart = args[0];
            }

            string sql = "";
            string prav = "";
            string report = "";
            string cfakturySuffix = "";
            string uhradyBase = "";
            string rozpocet = "";
            int rodcis, rodcis1;
            object infoPanel;

            // Under this version the run goes ahead only if the first format name, uppercased, is
            // STOCNE, G_ROK is at least 2012, and G_ROK equals the last four characters of today's
            // date string; otherwise nothing happens.
            if (Rt.__StringEquals(Global.Functions.G_VERSION, "Veldetia"))
            {
                bool currentStocne = Rt.__StringEquals(Core.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]), "STOCNE")
                    && Rt.Val(Global.Functions.G_ROK) >= 2012
                    && Rt.__StringEquals(Global.Functions.G_ROK, Core.Right(Rt.DToC(Rt.Today()), 4u));
                if (!currentStocne)
                {
                    return __Usual._NIL;
                }
            }

            report = "";
            // Drops the last four characters of G_DBUHRADY, so "UHRADY2015" gives "UHRADY", and
            // yearly table names are rebuilt by appending a year. A name shorter than four
            // characters makes the unsigned subtraction overflow, and checked then throws.
            uhradyBase = Rt.SubStr(Global.Functions.G_DBUHRADY, 1, checked(Rt.Len(Global.Functions.G_DBUHRADY) - 4u));

            int firstYear = 2012;
            // If G_ROK is below 2012 no loop runs and the function returns NIL silently, without
            // the message.
            int lastYear = (int)Rt.Val(Global.Functions.G_ROK);
            // With G_ROK 2014 there are 1+2+3 = 6 year/formatYear pairs, each with 4 columns, so
            // 24 queries.
            for (int year = firstYear; year <= lastYear; year++)
            {
                for (int formatYear = firstYear; formatYear <= year; formatYear++)
                {
                    for (int column = 1; column <= 4; column++)
                    {
                        // Column 1 matches CFAKTURY, and columns 2 to 4 match CFAKTURY1 to
                        // CFAKTURY3; AllTrim removes the padding Str adds.
                        if (column == 1)
                        {
                            cfakturySuffix = "";
                        }
                        else
                        {
                            cfakturySuffix = Core.AllTrim(Rt.Str(column - 1));
                        }

                        sql = "select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_dc" + Core.AllTrim(Rt.Str(year));
                        sql += " where idpar in (select IDVL from " + Global.Functions.SQL_UCTZDROJ + ".dbo.predpisy ";
                        // Characters 7 to 10 of DAT_VYS, a dd/mm/yyyy string as style 103 implies,
                        // hold the year, compared as text with formatYear; issue dates must also
                        // be on or after the fixed date.
                        sql += " where substring(DAT_VYS,7,4)<='" + Core.AllTrim(Rt.Str(formatYear)) + "' and convert(datetime,DAT_VYS,103)>=convert(datetime,'10.04.2014',103)";
                        sql += " and typ='F' and left(DD,2)='FO'";
                        sql = (string)((__Usual)sql + ((__Usual)" and left(ltrim(objed),1)='6' and substring(ltrim(objed),2,2)='" + Global.Functions.G_INDKS[0] + (__Usual)"'"));
                        sql = (string)((__Usual)sql + ((__Usual)(" and ltrim(rtrim(VARSYM)) in (select rtrim(ltrim(CFAKTURY" + cfakturySuffix + ")) from ") + Global.Functions.G_FORMAT_BEZ_ROK[0]
                            + (__Usual)Core.AllTrim(Rt.Str(formatYear)) + (__Usual)"))"));
                        // Adds one NOT IN clause per yearly payments table from 2012 to lastYear,
                        // so an ID already copied into any year is skipped.
                        for (int excludedYear = firstYear; excludedYear <= lastYear; excludedYear++)
                        {
                            sql += " and IDDC not in (select ID from " + uhradyBase + Core.AllTrim(Rt.Str(excludedYear)) + ")";
                        }

                        VO.SQLSelect select = new VO.SQLSelect(sql, Global.Functions.oSpojenie1);
                        select.Execute();
                        // On a query error the whole run stops; rows committed earlier stay in
                        // place.
                        if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, select))
                        {
                            return __Usual._NIL;
                        }

                        VO.DataServer server = select;
                        if ((bool)server.BoF && (bool)server.EoF)
                        {
                            server.Close();
                            // An empty result just moves on, except on the final combination with
                            // nothing reported, where the run ends, showing the message only for
                            // an interactive start.
                            if (year == lastYear && formatYear == year && column == 4 && Rt.Empty(report))
                            {
                                if (__Usual.__InexactEquals(pStart, __Usual._NIL))
                                {
                                    Utilities.Functions.OZT("Stočné", "Žiadne nové úhrady");
                                }
                                return __Usual._NIL;
                            }
                        }
                        else
                        {
                            // All rows are read into parallel arrays and the server is closed
                            // before any lookup or insert, so no cursor is open while the inserts
                            // run.
                            __Array varSyms = new __Array(new __Usual[0]);
                            __Array ids = new __Array(new __Usual[0]);
                            __Array dates = new __Array(new __Usual[0]);
                            __Array evcs = new __Array(new __Usual[0]);
                            __Array sums = new __Array(new __Usual[0]);
                            __Array icos = new __Array(new __Usual[0]);
                            __Array names = new __Array(new __Usual[0]);
                            __Array descriptions = new __Array(new __Usual[0]);
                            while (!(bool)server.EoF)
                            {
                                Rt.AAdd(varSyms, server.FIELDGET(PocetVietRecord._varsymdc));
                                Rt.AAdd(ids, server.FIELDGET(PocetVietRecord._iddc));
                                Rt.AAdd(dates, server.FIELDGET(PocetVietRecord._datum));
                                Rt.AAdd(evcs, server.FIELDGET(PocetVietRecord._evcdc));
                                Rt.AAdd(sums, server.FIELDGET(PocetVietRecord._suma));
                                Rt.AAdd(icos, server.FIELDGET(PocetVietRecord._icodc));
                                Rt.AAdd(names, server.FIELDGET(PocetVietRecord._menodc));
                                Rt.AAdd(descriptions, server.FIELDGET(PocetVietRecord._popisdc));
                                server.Skip();
                            }
                            server.Close();

                            // Rt.Len counts from 1, while the array indexers here are zero-based,
                            // hence row - 1.
                            for (int row = 1; row <= Rt.Len(varSyms); row++)
                            {
                                // RODCIS and PRAV come from the format table of formatYear,
                                // matched on the same CFAKTURY column as the query.
                                rodcis = (int)Utilities.Functions.SelectValueNumeric(
                                    Global.Functions.G_FORMAT_BEZ_ROK[0] + (__Usual)Core.AllTrim(Rt.Str(formatYear)),
                                    "RODCIS",
                                    "rtrim(ltrim(cfaktury" + cfakturySuffix + "))='" + EscapeSql(Core.AllTrim((string)varSyms[row - 1])) + "'");
                                prav = (string)Utilities.Functions.SelectValueString(
                                    Global.Functions.G_FORMAT_BEZ_ROK[0] + (__Usual)Core.AllTrim(Rt.Str(formatYear)),
                                    "PRAV",
                                    "rtrim(ltrim(cfaktury" + cfakturySuffix + "))='" + EscapeSql(Core.AllTrim((string)varSyms[row - 1])) + "'");
                                // For the latest format year, RODCIS1 comes from that format table
                                // and rozpocet is "6". For older years it comes from NEDOPL, keyed
                                // by G_ROK, G_KSYMBOL, RODCIS and formatYear, and rozpocet is "9".
                                if (formatYear == lastYear)
                                {
                                    rodcis1 = (int)Utilities.Functions.SelectValueNumeric(
                                        Global.Functions.G_FORMAT_BEZ_ROK[0] + (__Usual)Core.AllTrim(Rt.Str(formatYear)),
                                        "RODCIS1",
                                        "rtrim(ltrim(cfaktury" + cfakturySuffix + "))='" + EscapeSql(Core.AllTrim((string)varSyms[row - 1])) + "'");
                                    rozpocet = "6";
                                }
                                else
                                {
                                    rodcis1 = (int)Utilities.Functions.SelectValueNumeric("NEDOPL", "RODCIS1",
                                        "A_ROK='" + Global.Functions.G_ROK + "' and KS='" + Global.Functions.G_KSYMBOL + "' and RODCIS=" + Core.AllTrim(Rt.Str(rodcis))
                                        + " and ROK='" + Core.AllTrim(Rt.Str(formatYear)) + "'");
                                    rozpocet = "9";
                                }

                                // VALUES is positional, so this order must match the columns of
                                // G_DBUHRADY; the date fills two columns.
                                sql = "insert into " + Global.Functions.G_DBUHRADY + " Values (";
                                sql = (string)((__Usual)sql + ((__Usual)"'" + EscapeSql(ids[row - 1]) + (__Usual)"',"));
                                sql = (string)((__Usual)sql + ((__Usual)"'" + EscapeSql(dates[row - 1]) + (__Usual)"','" + EscapeSql(dates[row - 1]) + (__Usual)"','" + EscapeSql(evcs[row - 1]) + (__Usual)"',"));
                                sql = (string)((__Usual)sql + ((__Usual)"'" + EscapeSql(varSyms[row - 1]) + (__Usual)"','"));
                                // The sum is formatted to 2 decimals and any comma turned into a
                                // dot, so "1234,50" becomes "1234.50".
                                sql = (string)((__Usual)sql + ((__Usual)(Global.Functions.G_KSYMBOL + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(sums[row - 1], 14, 2)), ",", ".") + ",'")
                                    + EscapeSql(icos[row - 1]) + (__Usual)"','"));
                                sql = sql + EscapeSql(Core.AllTrim((string)names[row - 1])) + "','" + EscapeSql(Core.AllTrim((string)descriptions[row - 1])) + " " + EscapeSql(Core.AllTrim((string)evcs[row - 1])) + "','";
                                sql = sql + EscapeSql(prav) + "','','N','DA','DaP','" + rozpocet + "',";
                                sql = sql + Core.AllTrim(Rt.Str(rodcis, 5)) + ",' '," + Core.AllTrim(Rt.Str(rodcis1)) + ",0,0,0,'" + Global.Functions.G_KSYMBOL + "'";
                                sql += ",''";
                                // From 2013 on, three more zero values are appended.
                                if (Rt.Val(Global.Functions.G_ROK) >= 2013)
                                {
                                    sql += ",0,0,0";
                                }

                                // The SQL is passed by reference; Dopln_InsertIntoUhrady may
                                // extend it, and the result is read back before the closing
                                // parenthesis is added.
                                __Usual[] doplnArgs = new __Usual[] { new __Usual((__Usual)sql, true) };
                                Utilities.Functions.Dopln_InsertIntoUhrady(doplnArgs);
                                sql = (string)doplnArgs[0];
                                sql += ")";

                                // A failed insert rolls back and ends the run. Each successful row
                                // is journaled and committed on its own, so earlier rows persist.
                                if (!(bool)Rt.__InternalSend(Global.Functions.oShellOkno, "StmtExec", sql))
                                {
                                    Rt.__InternalSend(Global.Functions.oShellOkno, "Rollback");
                                    return __Usual._NIL;
                                }
                                Rt.__InternalSend(Global.Functions.oShellOkno, "P_Zurnal", ids[row - 1], Global.Functions.CCODE, rodcis, "N", "P", "uhrady", 0);

                                // Each report line holds the variable symbol, the name padded to
                                // 40, the sum and the date twice, matching the header added later.
                                report = (string)((__Usual)report + (varSyms[row - 1] + (__Usual)" " + Utilities.Functions.leftJustify(names[row - 1], 40) + (__Usual)" "
                                    + (__Usual)Rt.Str(sums[row - 1], 14, 2) + (__Usual)" " + dates[row - 1] + (__Usual)" " + dates[row - 1] + (__Usual)"\r\n"));

                                Rt.__InternalSend(Global.Functions.oShellOkno, "Commit");
                            }
                        }
                    }
                }
            }

            if (!Rt.Empty(report))
            {
                // The column header and an 82-dash rule are placed before the collected lines.
                report = "Číslo fak. Názov                                    Suma           Dát.úhrady Dát.prevodu\r\n" + Core.Replicate("-", 82u) + "\r\n" + report;
                infoPanel = new InfoPanel(Global.Functions.oShellOkno);
                Rt.__InternalSend(infoPanel, "napln", "Prenos úhrad faktúr", report);
                Rt.__InternalSend(infoPanel, "show");
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Doubles single quotes only in string values; dates and numbers pass through unchanged
        /// and are concatenated as they are.
        /// </summary>
        private static __Usual EscapeSql(__Usual value)
        {
            if (Rt.IsString(value))
            {
                return ((string)value).Replace("'", "''");
            }
            return value;
        }

        /// <summary>
        /// A null string is returned as null rather than escaped.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }
    }
}
