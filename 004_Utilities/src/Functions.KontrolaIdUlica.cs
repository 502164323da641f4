/*
 * Both functions compare the street text stored in the year tables byt and stavby
 * (KontrolaIdUlicaDzn) or in evidpopl (KontrolaIdUlicaEvidPopl) with the street register EO_ULICA
 * in the G_EVIDOBYV database, and find rows whose street id is zero, null or different from the
 * register's id_ulica. Each runs four SELECTs over oSpojenie1 and collects a quoted list of tmst
 * keys plus a text report. If no row is found, the key list stays "()" and at most a message is
 * shown. Otherwise the report goes to kontrolaulic.txt under G_TEMP_TXT. A true first argument
 * then opens that file and stops, while a missing or false argument runs two UPDATEs per table
 * through oShellOkno and commits.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using XSharp.RT;
using static XSharp.RT.Functions;

#pragma warning disable 1591
#pragma warning disable 84

using Global;

namespace Utilities
{
    public static partial class Functions
    {
        // Function: KontrolaIdUlicaDzn
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pKontext" })]
        public static __Usual KontrolaIdUlicaDzn(params __Usual[] args)
        {
            // The only argument selects the mode: true means report to the user only, and false or
            // missing means repair the ids without showing anything.
            __Usual okno_ulica = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
            SQLSelect oSQLSelectely;
            string cMemo, cSql, cRodcisPodm, cErr;
            List<string> aSql;
            int j, W, nRun;
            string cDbyt = "byt";
            string cdbstavby = "stavby";
            string[] aDbstavby;

            // NIL becomes false, so a call with no arguments goes straight to the silent repair
            // path whenever mismatches exist.
            if (IsNil(okno_ulica))
            {
                okno_ulica = false;
            }

            cMemo = "";
            cSql = "";
            cErr = "";
            cRodcisPodm = "";
            // The report starts with two header lines and a blank line, and one line per found row
            // is appended below them.
            cMemo = "Ulice v Byt,Stavby s ID_ULICA=0 existujúce v EO_ULICA " + "\r\n";
            cMemo = cMemo + "Ulice v Byt,Stavby s ID_ULICA rôznym ako v EO_ULICA " + "\r\n" + "\r\n";

            // The key list is built as an SQL IN list, and it collects keys from both tables into
            // one shared string.
            cRodcisPodm = "(";
            aDbstavby = new string[] { cDbyt, cdbstavby };
            // W runs 1..2 in Clipper style, so aDbstavby[W - 1] yields "byt" then "stavby", and
            // G_ROK is appended to form the table name.
            for (W = 1; W <= aDbstavby.Length; W++)
            {
                aSql = new List<string>();

                // The first two queries find rows with no street id whose text equals the register
                // street plus a space plus or_cislo and or_cislo1, or plus sup_cislo where
                // or_cislo is 0.
                aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,a.id_ulica,b.id_ulica from " + aDbstavby[W - 1] + Global.Functions.G_ROK + " a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where (a.id_ulica=0 or a.id_ulica is null) and RTrim(a.ULICA)=RTrim(b.ULICA)+' '+RTrim(b.or_cislo)+RTrim(b.or_cislo1)");
                aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,a.id_ulica,b.id_ulica from " + aDbstavby[W - 1] + Global.Functions.G_ROK + " a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  (a.id_ulica=0 or a.id_ulica is null) and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo) and b.or_cislo=0");
                // The last two queries use the same two text matches but pick rows whose positive
                // id_ulica differs from the register's id.
                aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,a.id_ulica,b.id_ulica from " + aDbstavby[W - 1] + Global.Functions.G_ROK + " a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where a.id_ulica>0 and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.or_cislo)+rtrim(b.or_cislo1) and a.id_ulica<>b.id_ulica");
                aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,a.id_ulica,b.id_ulica from " + aDbstavby[W - 1] + Global.Functions.G_ROK + " a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  a.id_ulica>0 and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo) and b.or_cislo=0 and a.id_ulica<>b.id_ulica");

                for (j = 1; j <= aSql.Count; j++)
                {
                    cSql = aSql[j - 1];
                    oSQLSelectely = new SQLSelect(cSql, new __Usual(Global.Functions.oSpojenie1));
                    oSQLSelectely.Execute();
                    // A reported select error aborts the whole check with false before anything is
                    // written or updated.
                    if (!(bool)ShowSelError_xide(false, false, new __Usual(oSQLSelectely)))
                    {
                        return false;
                    }

                    // EoF and BoF are both true only for an empty result, and then the row loop is
                    // skipped.
                    if (!((bool)oSQLSelectely.EoF && (bool)oSQLSelectely.BoF))
                    {
                        while (!(bool)oSQLSelectely.EoF)
                        {
                            // Single quotes inside tmst are doubled, so a key O'x becomes 'O''x',
                            // and a null tmst gives ''.
                            cRodcisPodm += "'" + ((string)oSQLSelectely.FIELDGET(DbColumnNames._tmst) ?? "").Replace("'", "''") + "',";
                            // Each report line holds the table name, rodcis and the stored street
                            // text followed by a slash and the id read from the id_ulica column.
                            cMemo = cMemo + aDbstavby[W - 1] + Global.Functions.G_ROK + "   " + XSharp.Core.Functions.AllTrim(Str(oSQLSelectely.FIELDGET(DbColumnNames._rodcis))) + "   " + (string)oSQLSelectely.FIELDGET(DbColumnNames._ulica) + "/" + XSharp.Core.Functions.AllTrim(Str(oSQLSelectely.FIELDGET(DbColumnNames._id_ulica))) + "\r\n";
                            oSQLSelectely.Skip();
                        }
                    }
                    oSQLSelectely.Close();
                }
            }

            // The trailing comma is removed by replacing ",)" with ")", so two keys A and B give
            // ('A','B'), and no keys give "()".
            cRodcisPodm += ")";
            cRodcisPodm = StrTran(cRodcisPodm, ",)", ")");

            // "()" means none of the eight queries returned a row.
            if (cRodcisPodm == "()")
            {
                if ((bool)okno_ulica)
                {
                    OZT("Oznam", "Porovnanie id_ulica bez závad");
                }
            }
            else
            {
                // The report file is written in both modes, so the repair path also leaves it
                // behind.
                XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt", cMemo);
                if ((bool)okno_ulica)
                {
                    cErr = "write " + Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt";
                    // The command "write <path>" is passed to the run method of oShellOkno's
                    // Owner, and a result from 1 to 32 is reported through OZT with the command
                    // text.
                    nRun = (int)Send(IVarGet(Global.Functions.oShellOkno, "Owner"), "run", cErr);
                    if (nRun > 0 && nRun <= 32)
                    {
                        OZT(cErr, "Chyba");
                    }
                    // Report mode returns here, so no UPDATE runs while a user is only viewing the
                    // results.
                    return true;
                }

                for (W = 1; W <= aDbstavby.Length; W++)
                {
                    cSql = "";
                    // This first UPDATE copies the register id into rows whose key is in the list
                    // and whose street text matches the or_cislo form, which also overwrites
                    // positive but different ids.
                    cSql = "update " + aDbstavby[W - 1] + Global.Functions.G_ROK + " set id_ulica=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1)=rtrim(" + aDbstavby[W - 1] + Global.Functions.G_ROK + ".ulica))";
                    cSql = cSql + " where tmst in " + cRodcisPodm;
                    cSql = cSql + " and ulica in (select RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica)";
                    if (!(bool)Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql))
                    {
                        Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                        return false;
                    }
                    // This second UPDATE runs after the first and fills only rows still at 0 or
                    // null, using the sup_cislo form where or_cislo is 0.
                    cSql = "update " + aDbstavby[W - 1] + Global.Functions.G_ROK + " set id_ulica=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(sup_cislo)=rtrim(" + aDbstavby[W - 1] + Global.Functions.G_ROK + ".ulica) and or_cislo=0)";
                    cSql = cSql + " where tmst in " + cRodcisPodm;
                    cSql = cSql + " and (id_ulica=0 or id_ulica is null)";
                    cSql = cSql + " and ulica in (select RTRIM(ulica)+' '+RTRIM(sup_cislo) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where or_cislo=0)";
                    // If either statement fails, a Rollback is sent to oShellOkno and the function
                    // returns false.
                    if (!(bool)Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql))
                    {
                        Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                        return false;
                    }
                    // Commit is sent inside the loop, once per table after both of its UPDATEs
                    // succeed.
                    Send(new __Usual(Global.Functions.oShellOkno), "Commit");
                }
            }
            return true;
        }

        // Function: KontrolaIdUlicaEvidPopl
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pKontext" })]
        public static __Usual KontrolaIdUlicaEvidPopl(params __Usual[] args)
        {
            // This follows the same mode rule as KontrolaIdUlicaDzn: true means report only, and
            // false or NIL means repair.
            __Usual okno_ulica = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
            SQLSelect oSQLSelectely;
            string cMemo, cSql, cErr;
            string cRodcisPodm;
            List<string> aSql;
            int j, nRun;

            if (IsNil(okno_ulica))
            {
                okno_ulica = false;
            }

            cMemo = "";
            cSql = "";
            cErr = "";
            cRodcisPodm = "";
            cMemo = "Ulice v Evidpopl s ID_ULICA=0 existujúce v EO_ULICA " + "\r\n";
            cMemo = cMemo + "Ulice v Evidpopl s ID_ULICA rôznym ako v EO_ULICA " + "\r\n" + "\r\n";

            cRodcisPodm = "(";
            aSql = new List<string>();
            // Here the street id lives in evidpopl.obecp and is aliased as id_ulica so the shared
            // field names read it.
            aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,obecp as id_ulica,b.id_ulica from evidpopl a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where (obecp=0 or obecp is null) and RTrim(a.ULICA)=RTrim(b.ULICA)+' '+RTrim(b.or_cislo)+RTrim(b.or_cislo1) and a.rodcis in (" + Global.Functions.EvidStmt + ")");
            aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,obecp as id_ulica,b.id_ulica from evidpopl a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  (obecp=0 or obecp is null) and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo)  and b.or_cislo=0 and a.rodcis in (" + Global.Functions.EvidStmt + ")");
            // Queries three and four pick rows whose positive obecp differs from the matched
            // register id.
            aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,obecp as id_ulica,b.id_ulica from evidpopl a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where obecp>0 and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.or_cislo)+rtrim(b.or_cislo1) and obecp<>b.id_ulica  and a.rodcis in (" + Global.Functions.EvidStmt + ")");
            aSql.Add("select a.tmst,a.rodcis as rodcis,a.ulica,obecp as id_ulica,b.id_ulica from evidpopl a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  obecp>0 and rtrim(a.ulica)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo) and b.or_cislo=0 and obecp<>b.id_ulica and a.rodcis in (" + Global.Functions.EvidStmt + ")");

            for (j = 1; j <= aSql.Count; j++)
            {
                cSql = aSql[j - 1];
                oSQLSelectely = new SQLSelect(cSql, new __Usual(Global.Functions.oSpojenie1));
                oSQLSelectely.Execute();
                if (!(bool)ShowSelError_xide(false, false, new __Usual(oSQLSelectely)))
                {
                    return false;
                }

                if (!((bool)oSQLSelectely.EoF && (bool)oSQLSelectely.BoF))
                {
                    while (!(bool)oSQLSelectely.EoF)
                    {
                        cRodcisPodm += "'" + ((string)oSQLSelectely.FIELDGET(DbColumnNames._tmst) ?? "").Replace("'", "''") + "',";
                        // Report lines carry no table name, because only evidpopl is checked.
                        cMemo = cMemo + XSharp.Core.Functions.AllTrim(Str(oSQLSelectely.FIELDGET(DbColumnNames._rodcis))) + "   " + (string)oSQLSelectely.FIELDGET(DbColumnNames._ulica) + "/" + XSharp.Core.Functions.AllTrim(Str(oSQLSelectely.FIELDGET(DbColumnNames._id_ulica))) + "\r\n";
                        oSQLSelectely.Skip();
                    }
                }
                oSQLSelectely.Close();
            }

            cRodcisPodm += ")";
            // The list is closed the same way as in KontrolaIdUlicaDzn: "('A',)" becomes "('A')",
            // and an empty scan leaves "()".
            cRodcisPodm = StrTran(cRodcisPodm, ",)", ")");
            if (cRodcisPodm == "()")
            {
                if ((bool)okno_ulica)
                {
                    OZT("Oznam", "Porovnanie id_ulica bez závad");
                }
            }
            else
            {
                XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt", cMemo);
                // In report mode the file is opened and the function returns true without touching
                // obecp.
                if ((bool)okno_ulica)
                {
                    cErr = "write " + Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt";
                    nRun = (int)Send(IVarGet(Global.Functions.oShellOkno, "Owner"), "run", cErr);
                    if (nRun > 0 && nRun <= 32)
                    {
                        OZT(cErr, "Chyba");
                    }
                    return true;
                }

                // The or_cislo match is applied first to every listed row, and the sup_cislo match
                // then fills only obecp values left at 0 or null.
                cSql = "update evidpopl set obecp=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1)=rtrim(evidpopl.ulica))";
                cSql = cSql + " where tmst in " + cRodcisPodm;
                cSql = cSql + " and ulica in (select RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica)";
                if (!(bool)Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql))
                {
                    Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                    return false;
                }
                cSql = "update evidpopl set obecp=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(sup_cislo)=rtrim(evidpopl.ulica) and or_cislo=0)";
                cSql = cSql + " where tmst in " + cRodcisPodm;
                cSql = cSql + " and (obecp=0 or obecp is null)";
                cSql = cSql + " and ulica in (select RTRIM(ulica)+' '+RTRIM(sup_cislo) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where or_cislo=0)";
                if (!(bool)Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql))
                {
                    Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                    return false;
                }
                // One Commit covers both evidpopl updates, and it is sent only when both succeed.
                Send(new __Usual(Global.Functions.oShellOkno), "Commit");
            }
            return true;
        }
    }
}
