/*
 * Audits and repairs how taxpayer rows in evidpopl are split into four alphabetical groups, kept
 * in the pom_ind column, and adds three helpers: one rebuilds a per-login report table, one moves
 * a date past weekends and holidays, and one checks whether a table has a named column. The audit
 * counts rows per group and lists rows whose pom_ind is outside 1 to 4. It also lists rows whose
 * surname prefix falls in one group's ranges but carry another pom_ind, then asks the user before
 * rewriting pom_ind. Reads go through ExecuteSelectStatement, and each returned server is closed
 * after use. Writes go through the shared oShellOkno object as StmtExec, then Commit on success or
 * Rollback on failure.
 */
using XSharp;
using XSharp.Internal;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// The single argument pOznam turns on the informational messages: counts, and "nothing
        /// found" lines. Without it, output appears only when something is wrong.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pOznam" })]
        public static __Usual btnRozdelenieABC_2022(params __Usual[] x)
        {
            __Usual pOznam = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

            // The check runs only when the global filter G_PODMIENKA mentions pom_ind, matched
            // case-insensitively through Lower. Otherwise it returns at once with no message.
            if (XSharp.Core.Functions.At("pom_ind", XSharp.Core.Functions.Lower(Global.Functions.G_PODMIENKA)) == 0u)
            {
                return __Usual._NIL;
            }

            string ks;
            string condition;
            // Picks the code ks and the row filter used by every later query. The first case also
            // requires rozdel=2 in e_skratka. If neither case applies, an error is logged and
            // nothing else runs.
            if (Global.Functions.G_DANZNEHN && Global.Functions.G_ROZDEL == 2)
            {
                ks = "02";
                condition = " rodcis in (select rodcis from e_skratka" + Global.Functions.G_ROK + " where ks='" + ks + "' and rozdel=2)";
            }
            else if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ROZVOJ"))
            {
                ks = "43";
                condition = " rodcis in (select rodcis from e_skratka" + Global.Functions.G_ROK + " where ks='" + ks + "')";
            }
            else
            {
                LogMessage("Chyba", "Nie je G_DANZNEHN  .and. G_ROZDEL=2 alebo G_FORMAT_BEZ_ROK[1]=ROZVOJ");
                return __Usual._NIL;
            }

            // Each group holds two surname ranges: [from1, to1, from2, to2]
            string[][] ranges = new string[4][];
            // Copies the first four entries of aRozdelenieABC into plain strings. Each entry must
            // be indexable with at least four string values laid out as from1, to1, from2, to2.
            for (int group = 0; group < 4; group++)
            {
                ranges[group] = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    ranges[group][i] = (string)((IIndexer)Global.Functions.aRozdelenieABC[group])[i];
                }
            }

            string[] referentNames = { "Kováčová", "Tichá", "Benková", "Urbanová" };

            // The counts agree only when every filtered row has pom_ind 1 to 4. For example, a
            // total of 120 with groups 30+30+30+28=118 means two rows belong to no group.
            int total = (int)SelectPocet("evidpopl", condition);
            int[] groupCounts = new int[4];
            for (int group = 0; group < 4; group++)
            {
                groupCounts[group] = (int)SelectPocet("evidpopl", "pom_ind=" + (group + 1) + " and " + condition);
            }
            int groupSum = checked(groupCounts[0] + groupCounts[1] + groupCounts[2] + groupCounts[3]);

            // Compares the first three characters of the surname against both ranges, with both
            // ends inclusive, using the database's string ordering. For example, with ranges
            // AAA–DZZ and XAA–ZZZ, a surname starting "Bak" matches the first range.
            string RangeClause(string[] range)
            {
                return "((left(priezvisko,3)>='" + range[0] + "' and left(priezvisko,3)<='" + range[1] +
                       "') or (left(priezvisko,3)>='" + range[2] + "' and left(priezvisko,3)<='" + range[3] + "'))";
            }

            // Formats the current row with rodcis and pom_ind each five wide and the trimmed
            // surname padded by leftJustify, ending in CRLF. The "Rodcis:" marker is what the
            // later At checks look for to tell whether any row was listed.
            string FormatRow(VO.DataServer server)
            {
                int rodcis = (int)server.FIELDGET(DbColumnNames._rodcis);
                int pomInd = (int)server.FIELDGET(DbColumnNames._pom_ind);
                string surname = XSharp.Core.Functions.AllTrim((string)server.FIELDGET(DbColumnNames._priezvisko));
                __Usual prefix = "Rodcis:" + XSharp.RT.Functions.Str(rodcis, 5) + " POM_IND:" + XSharp.RT.Functions.Str(pomInd, 5) + " Priezvisko:";
                return (string)(prefix + leftJustify(surname, DEF_POSUN_PRAVOPLATNOSTI_2018_N) + (__Usual)"\r\n");
            }

            string summary = "";
            if ((bool)pOznam)
            {
                summary = "Celkový počet daňovníkov:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(total));
                for (int group = 0; group < 4; group++)
                {
                    summary += (group == 0 ? "\r\n\r\n" : "\r\n") + "Počet daňovníkov " + referentNames[group] + ":" +
                               XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(groupCounts[group]));
                }
                summary += "\r\n---------------------------------------------------";
                summary += "\r\nPočet daňovníkov spolu:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(groupSum));
                LogMessage("KOntrola pom_ind", summary);
            }

            VO.SQLSelect select;
            VO.DataServer server;
            string query;

            // On a count mismatch, summary is overwritten, so the count report built above is
            // dropped. It is replaced by the mismatch text and the list of rows outside groups 1
            // to 4.
            if (total != groupSum)
            {
                summary = "\r\n\r\nCelkový počet daňovníkov " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(total)) +
                          " sa nerovná súčtu daňovníkov s rozdelením podľa abecedy " +
                          XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(groupSum));
                summary += "\r\n\r\n1. Nerozdelení daňovníci - daňovníci s pom_ind iným ako 1,2,3,4:\r\n";

                query = "select priezvisko,pom_ind,rodcis from evidpopl ";
                query = query + " where " + condition + " and pom_ind not in (1,2,3,4)";
                select = (VO.SQLSelect)__Usual.ToObject(ExecuteSelectStatement(query));
                if (select == null)
                {
                    return __Usual._NIL;
                }
                server = select;
                // An empty result lists nothing here; the range check below still runs.
                if (!((bool)server.EoF && (bool)server.BoF))
                {
                    summary += "\r\n";
                    while (!(bool)server.EoF)
                    {
                        summary += FormatRow(server);
                        server.Skip();
                    }
                }
                server.Close();
            }

            // If no row was listed, summary becomes a "none found" line when pOznam is set, and
            // empty otherwise.
            if (XSharp.Core.Functions.At("Rodcis", summary) == 0u)
            {
                summary = (bool)pOznam ? "1. Žiaden daňovník s pom_ind iným ako 1,2,3,4\r\n" : "";
            }

            string wrongList = "2. Nesprávne rozdelení daňovníci - s POM_IND nezodpovedajúcom podmienke rozdelenia ABC\r\n";
            // For each group N, fetches rows whose surname fits group N's ranges but whose pom_ind
            // is not N.
            for (int group = 1; group <= 4; group++)
            {
                query = "select * from evidpopl where pom_ind<>" + group + " and " + condition + " and " + RangeClause(ranges[group - 1]);
                select = (VO.SQLSelect)__Usual.ToObject(ExecuteSelectStatement(query));
                if (select == null)
                {
                    return __Usual._NIL;
                }
                server = select;
                if (!((bool)server.EoF && (bool)server.BoF))
                {
                    wrongList += "\r\n";
                    // The counter reaches 101 before that row is appended, so each group lists at
                    // most 100 rows and any further rows are not shown.
                    int rowCount = 0;
                    while (!(bool)server.EoF)
                    {
                        rowCount = checked(rowCount + 1);
                        if (rowCount > 100)
                        {
                            break;
                        }
                        wrongList += FormatRow(server);
                        server.Skip();
                    }
                }
                server.Close();
            }

            if (XSharp.Core.Functions.At("Rodcis", wrongList) == 0u)
            {
                wrongList = (bool)pOznam ? "2. Žiaden zle rozdelený daňovník - s POM_IND nezodpovedajúcom podmienke rozdelenia ABC \r\n" : "";
            }
            else
            {
                // Both sections are shown together in the question. Declining logs a notice and
                // leaves the data unchanged.
                if (!(bool)OznamOtazka("Chceš opraviť rozdelenie daňovníkov ?", summary + "\r\n\r\n" + wrongList))
                {
                    LogMessage("Oznam", "Oprava rozdelenia nebola vykonaná");
                    return __Usual._NIL;
                }

                // All four updates are joined with CRLF into one batch sent by a single StmtExec.
                // Group 1 uses only the filter, while groups 2 to 4 repeat the e_skratka ks check.
                // If ranges overlap, the later statement wins, so such a row ends with the highest
                // matching group number.
                string update = "update evidpopl set pom_ind=1 where " + condition + " and " + RangeClause(ranges[0]);
                for (int group = 2; group <= 4; group++)
                {
                    update += "\r\nupdate evidpopl set pom_ind=" + group + " where " + condition +
                              " and rodcis in (select rodcis from e_skratka" + Global.Functions.G_ROK + " where ks='" + ks + "') and " +
                              RangeClause(ranges[group - 1]);
                }

                __Usual shell = new __Usual(Global.Functions.oShellOkno);
                // On failure the batch is rolled back and the function returns with no message.
                if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", new __Usual[] { update }))
                {
                    XSharp.RT.Functions.__InternalSend(shell, "Rollback", new __Usual[0]);
                    return __Usual._NIL;
                }
                XSharp.RT.Functions.__InternalSend(shell, "Commit", new __Usual[0]);
                LogMessage("Oznam", "Oprava rozdelenie t.j. priradenie správneho POM_IND na základe podmienky ABC bolo úspešne vykonané");
                return __Usual._NIL;
            }

            // Reached only when no misassigned rows were found. Anything collected above is logged
            // once.
            if (!XSharp.RT.Functions.Empty(summary) || !XSharp.RT.Functions.Empty(wrongList))
            {
                LogMessage("Konec", summary + "\r\n\r\n" + wrongList);
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Drops and recreates Genrpt_&lt;login&gt; in SQL_DATABAZA as a single varchar(250) column
        /// with Slovak collation. Returns true after Commit, or false after Rollback if the create
        /// fails.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public static __Usual CreateGENRPT(params __Usual[] x)
        {
            __Usual shell = new __Usual(Global.Functions.oShellOkno);

            string statement = "drop table " + Global.Functions.SQL_DATABAZA + ".dbo.Genrpt_" + Global.Functions.SQL_KOD_LOGIN;
            // The drop's result is ignored, so the create is attempted whether or not the old
            // table existed.
            XSharp.RT.Functions.__InternalSend(shell, "StmtExec", new __Usual[] { statement, false });

            statement = "create table " + Global.Functions.SQL_DATABAZA + ".dbo.Genrpt_" + Global.Functions.SQL_KOD_LOGIN +
                        " (aaa varchar(250) COLLATE SQL_Slovak_CP1250_CI_AS)";
            if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", new __Usual[] { statement }))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback", new __Usual[0]);
                return false;
            }
            XSharp.RT.Functions.__InternalSend(shell, "Commit", new __Usual[0]);
            return true;
        }

        /// <summary>
        /// Moves a date forward to a working day: Sunday adds 1, Saturday adds 2, and if a sviatky
        /// table exists, each holiday adds 1 before the loop checks again. For example, a Saturday
        /// before a Monday holiday becomes Monday, then Tuesday. The weekday test compares CDoW
        /// with Slovak day names, so it matches only when the runtime returns those names.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pDatprav1" })]
        public static __Usual DatumPravoplatnostiPosuv(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual date = count >= 1 ? x[0] : __Usual._NIL;
            try
            {
                while (true)
                {
                    if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.CDoW((__Date)date), "nedeľa"))
                    {
                        date += 1;
                    }
                    if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.CDoW((__Date)date), "sobota"))
                    {
                        date += 2;
                    }
                    // Without a sviatky table only the weekend shift applies. This existence query
                    // is repeated on every pass of the loop.
                    if (__Usual.__InexactEquals(SelectPocet("sysobjects", "name='sviatky'"), 0))
                    {
                        break;
                    }
                    if ((bool)JeSviatok(XSharp.RT.Functions.DToC((__Date)date)))
                    {
                        date += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                return date;
            }
            finally
            {
                // Writes the shifted date back into the first argument, so a caller passing it by
                // reference sees the new value even if the loop throws.
                if (count >= 1)
                {
                    x[0] = date;
                }
            }
        }

        /// <summary>
        /// Reads one row from the named table and reports whether the row's field info knows the
        /// given field name. When the select fails or the table has no rows, it logs a "nonexistent
        /// table" message and returns false, so an empty existing table is reported the same way.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pTabulka", "pMeno" })]
        public static __Usual ExistujePolozka(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual table = count >= 1 ? x[0] : __Usual._NIL;
            __Usual fieldName = count >= 2 ? x[1] : __Usual._NIL;

            string query = (string)((__Usual)"select top 1 * from " + table);
            VO.SQLSelect select = (VO.SQLSelect)__Usual.ToObject(ExecuteSelectStatement(query));
            if (select == null || (bool)((VO.DataServer)select).EoF)
            {
                LogMessage((__Usual)"Existenia položky " + fieldName, (__Usual)"Neexistujúca tabulka " + table);
                if (select != null)
                {
                    ((VO.DataServer)select).Close();
                }
                return false;
            }

            bool exists = !__Usual.__InexactEquals(select.FieldInfo(1, fieldName), __Usual._NIL);
            ((VO.DataServer)select).Close();
            return exists;
        }
    }
}
