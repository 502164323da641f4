/*
 * Helper functions for the application: optional trace logging into a database table, deleting the
 * files in a print folder, probes for a table column or a filtered row, readers for the selected
 * list-view item, a transform that turns commas into periods, a caption-to-key mapping, a holiday
 * lookup and a check that repairs street IDs. Most use the Clipper calling convention, unpacking a
 * params array by position with NIL for absent arguments. Where they default a parameter, they
 * write it back in a finally block so the caller's array sees the new value. Database writes go
 * through G.oShellOkno via late-bound StmtExec followed by Commit or Rollback, while reads build
 * SQLSelect objects on G.oSpojenie1 and close them on their normal paths.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
#pragma warning disable 1591
#pragma warning disable IDE0007
#pragma warning disable IDE1006

namespace Utilities
{
	public static partial class Functions
	{
        /// <summary>
        /// Late-bound call of cMethod on the global shell window object; every statement execution,
        /// commit and rollback in this file passes through it, so transaction handling belongs to
        /// that object.
        /// </summary>
        private static __Usual ShellOknoSend(string cMethod, params __Usual[] args)
        {
            return RT.Send(new __Usual((object)G.oShellOkno), cMethod, args);
        }

        // Pomocné informácie o trasovaní (vytlači info vo forme:  debug 4, "drop table dbo.debugwrite", .f. )
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pocc", "pdebug", "ptxt1", "ptxt2", "ptxt3" })]
        public static __Usual debugwrite(params __Usual[] x)
        {
            // Positional unpacking: a null or short argument array leaves the missing parameters
            // as NIL, and the code below replaces those NILs with defaults.
            int nArgs = x == null ? 0 : x.Length;
            __Usual pocc = nArgs < 1 ? __Usual._NIL : x[0];
            __Usual pDebug = nArgs < 2 ? __Usual._NIL : x[1];
            __Usual ptxt1 = nArgs < 3 ? __Usual._NIL : x[2];
            __Usual ptxt2 = nArgs < 4 ? __Usual._NIL : x[3];
            __Usual ptxt3 = nArgs < 5 ? __Usual._NIL : x[4];
            string cSQL;
            try
            {
                cSQL = "";
                // First gate: nothing is logged unless G_THINK is set or either configured SQL
                // login code, lowercased, matches one fixed name; otherwise NIL is returned at
                // once.
                if (!G.G_THINK && !RT.__StringEquals(Core.Lower(G.SQL_KOD_Z_INI), "jkovac") && !RT.__StringEquals(Core.Lower(G.SQL_KOD_LOGIN), "jkovac"))
                {
                    return __Usual._NIL;
                }
                // Second gate: pDebug must occur as a substring of G_DEBUGWRITE. For example,
                // pDebug "4" with G_DEBUGWRITE "1,4" passes, while "7" returns NIL without
                // touching the database.
                if (Core.At((string)pDebug, G.G_DEBUGWRITE) == 0)
                {
                    return __Usual._NIL;
                }
                if (RT.IsNil(pocc))
                {
                    pocc = 0;
                }
                if (RT.IsNil(ptxt1))
                {
                    ptxt1 = "";
                }
                if (RT.IsNil(ptxt2))
                {
                    ptxt2 = "";
                }
                if (RT.IsNil(ptxt3))
                {
                    ptxt3 = "";
                }
                // pocc 1 recreates the log table. The drop's result is not checked, so a missing
                // table doesn't stop the create. A failed create shows the statement, rolls back
                // and returns false before any insert.
                if (pocc == 1) // inicializacia
                {
                    cSQL = "drop table dbo.debugwrite";
                    ShellOknoSend("StmtExec", cSQL, false);
                    cSQL = "create table dbo.debugwrite (iddebug int identity,pocc int,DruhDebug char(20),txt1 char(150),txt2 char(150),txt3 char(150))";
                    if (!(bool)ShellOknoSend("StmtExec", cSQL))
                    {
                        OZT("Upozornenie", cSQL);
                        ShellOknoSend("Rollback");
                        return false;
                    }
                    ShellOknoSend("Commit");
                }

                // Each text is cut to its column width (20 for the category, 150 for the texts)
                // before single quotes are doubled, so O'Neil is stored as O''Neil in the literal;
                // pocc is written as a trimmed number.
                cSQL = "insert into dbo.debugwrite Values (" + Core.AllTrim(RT.Str(pocc)) + ",'" + Core.Left((string)pDebug, 20u)?.Replace("'", "''") + "','" + Core.Left((string)ptxt1, 150u)?.Replace("'", "''") + "','" + Core.Left((string)ptxt2, 150u)?.Replace("'", "''") + "','" + Core.Left((string)ptxt3, 150u)?.Replace("'", "''") + "')";
                if (!(bool)ShellOknoSend("StmtExec", cSQL))
                {
                    OZT("Upozornenie", cSQL);
                    ShellOknoSend("Rollback");
                    return false;
                }
                ShellOknoSend("Commit");

                cSQL = "";
                return __Usual._NIL;
            }
            finally
            {
                // Copies the defaulted values back into the caller's array in nesting order; index
                // 1 (pDebug) is never changed here, so it is not copied.
                if (nArgs >= 1)
                {
                    x[0] = pocc;
                    if (nArgs >= 3)
                    {
                        x[2] = ptxt1;
                        if (nArgs >= 4)
                        {
                            x[3] = ptxt2;
                            if (nArgs >= 5)
                            {
                                x[4] = ptxt3;
                            }
                        }
                    }
                }
            }
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual DeleteDirTlac(params __Usual[] x)
        {
            // An empty G_TEMP_TLAC is replaced by a fixed default folder and stored back into the
            // global, so later callers use it too.
            if (RT.Empty(G.G_TEMP_TLAC))
            {
                G.G_TEMP_TLAC = "c:\\tlac";
            }
            // Directory yields one sub-array per entry, and element 0 is the name; each entry is
            // erased by joining the folder, a backslash and that name.
            foreach (__Usual aFile in RT.Directory(G.G_TEMP_TLAC + "\\*.*", __Usual._NIL))
            {
                Core.FErase((string)((__Usual)(G.G_TEMP_TLAC + "\\") + ((IIndexer)aFile)[0]));
            }

            return __Usual._NIL;
        }

        // Test existencie daneho pola vo workareas tak, ze nevyvola chybu v pripade, ze tabulka(WA) neexistuje
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pTabulka", "pMeno" })]
        public static __Usual ExistujeVTabulke(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual pTabulka = pocc < 1 ? __Usual._NIL : x[0];
            __Usual pMeno = pocc < 2 ? __Usual._NIL : x[1];
            string cSQL = "";
            // The table name is concatenated as given, and TOP 1 limits the probe to at most one
            // row; only the result's column metadata is used.
            cSQL = (string)((__Usual)"select TOP 1 * from " + pTabulka);
            SQLSelect oSel = (SQLSelect)__Usual.ToObject(SQLSel(cSQL));
            // When SQLSel yields no object, false is returned rather than an error being raised.
            if (oSel == null)
            {
                return false;
            }
            // The column is looked up by its upper-cased name, and NIL field info means there is
            // no such column; both outcomes close the select before returning.
            if (!RT.IsNil(oSel.FieldInfo(1, Core.Upper((string)pMeno))))
            {
                oSel.Close();
                return true;
            }
            oSel.Close();
            return false;
        }

        public static bool SelectExists(string tableName, string filter)
        {
            bool result = false;
            int exists;
            string cSQL = "";
            // Builds an IF EXISTS batch that returns one row with a 0 or 1 column. The table name
            // is bracket-quoted with ] doubled, while filter goes in verbatim as the whole WHERE
            // body, so callers pass a complete predicate such as id=5.
            cSQL = "IF EXISTS (SELECT 1 FROM [" + tableName?.Replace("]", "]]") + "] WHERE " + filter + ") BEGIN SELECT 1 as [EXISTS] END ELSE BEGIN SELECT 0 as [EXISTS] END";
            SQLSelect oSelect = new SQLSelect(cSQL, new __Usual((object)G.oSpojenie1));
            oSelect.Execute();
            // A non-NIL Status means the statement failed; the select is closed first, then the
            // driver's ErrorMessage is thrown as a plain Exception.
            if (!RT.IsNil(oSelect.Status))
            {
                oSelect.Close();
                throw new Exception((string)RT.IVarGet(__Usual.ToObject(oSelect.ErrInfo), "ErrorMessage"));
            }
            // BoF false means a row is positioned; the single value is read from column 1, and
            // only the value 1 yields true.
            if (!(bool)oSelect.BoF)
            {
                exists = (int)oSelect.FIELDGET(1);
                oSelect.Fetch();
                if (exists == 1)
                {
                    result = true;
                }
            }
            oSelect.Close();
            return result;
        }


        // Gets listcontrol item text
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pListWindow", "pvalue" })]
        public static __Usual FGetItemText(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual pListWindow = pocc < 1 ? __Usual._NIL : x[0];
            __Usual pvalue = pocc < 2 ? __Usual._NIL : x[1];
            // Asks the list window for its selected item by late-bound call; pvalue chooses which
            // column's text is trimmed and returned.
            ListViewItem oItem = (ListViewItem)__Usual.ToObject(RT.Send(pListWindow, "GetSelectedItem"));
            if (oItem != null)
            {
                return Core.AllTrim((string)oItem.GetText(pvalue));
            }
            else
            {
                // With nothing selected, the user is told and the string "FALSE" comes back rather
                // than a logical, so callers must compare against that text.
                OZT("Chyba", "Neoznačená položka");
                return "FALSE";
            }
        }


        // Gets listcontrol item value
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pListWindow", "pvalue" })]
        public static __Usual FGetItemValue(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual pListWindow = pocc < 1 ? __Usual._NIL : x[0];
            __Usual pvalue = pocc < 2 ? __Usual._NIL : x[1];
            // Same lookup as FGetItemText, but it returns the item's stored value for pvalue, and
            // 0 after the message when nothing is selected.
            ListViewItem oItem = (ListViewItem)__Usual.ToObject(RT.Send(pListWindow, "GetSelectedItem"));
            if (oItem != null)
            {
                return oItem.GetValue(pvalue);
            }
            else
            {
                OZT("Chyba", "Neoznačená položka");
                return 0;
            }
        }

        // transform pre Drucker, výstupy zostáv, riešenie transform s desatinou čiarkou namiesto bodkou
        [XSharp.Internal.ClipperCallingConvention(new string[] { "psuma", "ppict" })]
        public static __Usual fTransform(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual psuma = pocc < 1 ? __Usual._NIL : x[0];
            __Usual ppict = pocc < 2 ? __Usual._NIL : x[1];

            // Formats with the picture, then turns every comma into a period, so a result of
            // "1,50" becomes "1.50"; a comma used as a thousands separator is changed as well.
            return RT.StrTran(RT.Transform(psuma, (string)ppict), ",", ".");
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "txt1", "txt2" })]
        public static void OZT_INI(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual ptxt1 = pocc < 1 ? __Usual._NIL : x[0];
            __Usual ptxt2 = pocc < 2 ? __Usual._NIL : x[1];
            // Forwards both texts to OZTT only while G_INI_OZTT is set; missing arguments are
            // passed on as NIL.
            if (G.G_INI_OZTT)
            {
                OZTT(ptxt1, ptxt2);
            }
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "p_caption" })]
        public static __Usual JePomocna(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual p_caption = pocc < 1 ? __Usual._NIL : x[0];

            // Maps a bracketed caption to a short key by inexact comparison, tested in the order
            // written; a caption matching none of them returns an empty string.
            if (__Usual.__InexactEquals(p_caption, "[Splátky]"))
            {
                return "splatky";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Sankčný úrok]"))
            {
                return "penale";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Úhrady]"))
            {
                return "uhrady";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Pokuty]"))
            {
                return "pokuty";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Nedoplatok]"))
            {
                return "nedopl";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Dovyrubený predpis]"))
            {
                return "dovpredpis";
            }
            else if (__Usual.__InexactEquals(p_caption, "[Doklady]"))
            {
                return "doklady"; //trieda doklady obsahuje aj projektivnu pomocnu obrazovku posledny doklad VPov
            }
            else if (__Usual.__InexactEquals(p_caption, "[Úrok]"))
            {
                // The [Úrok] caption depends on GPenale1: when it is set the key is "penale1",
                // otherwise "urok".
                if (G.GPenale1) // kvoli novemu spocitaniu
                {
                    return "penale1";
                }
                else
                {
                    return "urok";
                }
            }
            else if (__Usual.__InexactEquals(p_caption, "[Úrok1]"))
            {
                return "urok1";
            }
            return "";
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "pDatum" })]
        public static __Usual JeSviatok(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual pDatum = pocc < 1 ? __Usual._NIL : x[0];
            SQLSelect oSelect;
            string cquery = "";
            // A string date has its single quotes doubled; any other type is concatenated as a
            // usual and depends on its conversion to text.
            cquery = (string)((__Usual)"select * from sviatky where sviatok='" + (RT.IsString(pDatum) ? (__Usual)((string)pDatum)?.Replace("'", "''") : pDatum) + "'");
            oSelect = new SQLSelect(cquery, new __Usual((object)G.oSpojenie1));
            oSelect.Execute();
            // When the error check reports failure, the query text is shown and false is returned.
            if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSelect)))
            {
                OZT("Chyba pri hľadaní sviatku", cquery);
                return false;
            }
            // BoF and EoF both true means no matching row, so the date is not a holiday; any row
            // found returns true.
            if ((bool)oSelect.BoF && (bool)oSelect.EoF)
            {
                oSelect.Close();
                return false;
            }
            else
            {
                oSelect.Close();
                return true;
            }
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "pKontext" })]
        public static __Usual KontrolaIdUlicaCisUlic(params __Usual[] x)
        {
            int pocc = x == null ? 0 : x.Length;
            __Usual pKontext = pocc < 1 ? __Usual._NIL : x[0];
            // pkontext = .t. znamena kedy je kontrola volana z funkcie, ktora budu robit riadok komitext a nahlasi error
            //            .f. znamena kedy je kontrola volana z funkcie, ktora budu robit riadok komitext ale nerobi sa tu ej nahlasenie
            SQLSelect oUC;
            string uc900, uc901, mu, cPodmienka, mkomu, wtmst, lok;
            __Array aDotazy;
            int mens;

            try
            {
                uc900 = "";
                uc901 = "";
                mu = "";
                cPodmienka = "";
                mkomu = "";
                wtmst = "";
                lok = "";

                // NIL pKontext is treated as false, and the finally block writes that value back
                // to the caller.
                if (RT.IsNil(pKontext))
                {
                    pKontext = false;
                }
                // uc900 collects the report: two heading lines followed by one line per row found.
                uc900 = "Ulice v Odpady s ID_ULICA=0 existujúce v CISULIC " + "\r\n";
                uc900 = uc900 + "Ulice v Odpady s ID_ULICA rôznym ako v CISULIC " + "\r\n" + "\r\n";

                mu = "(";
                aDotazy = new __Array(new __Usual[0]);
                // Only one query is queued. It selects rows with id_ulica 0 whose trimmed street
                // name equals a CISULIC street containing a slash, in the table whose name ends
                // with the G_ROK suffix.
                cPodmienka = " a.id_ulica=0 and RTrim(a.ULICA)=RTrim(b.ULICA) and b.ulica like '%/%'";
                RT.AAdd(aDotazy, (__Usual)("select a.tmst,a.rodcis as rodcis,a.ulica,a.id_ulica,b.id_ulica from odpady" + G.G_ROK + " a,CISULIC b  where " + cPodmienka));
                // The loop counts from 1 up to Len, and the array is read with index i - 1.
                for (uint i = 1; i <= RT.Len(aDotazy); i++)
                {
                    uc901 = (string)aDotazy[(int)i - 1];

                    oUC = new SQLSelect(uc901, new __Usual((object)G.oSpojenie1));
                    oUC.Execute();
                    if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oUC)))
                    {
                        OZT("false", aDotazy[(int)i - 1]);
                        return false;
                    }

                    if (!((bool)oUC.EoF && (bool)oUC.BoF))
                    {
                        // Each row found adds its quoted tmst to the IN-list mu and a report line
                        // of rodcis, three spaces, street, a slash and id_ulica.
                        while (!(bool)oUC.EoF)
                        {
                            wtmst = (string)oUC.FIELDGET(DbColumnNames._tmst);
                            mu = mu + "'" + wtmst?.Replace("'", "''") + "',";
                            uc900 = (string)(uc900 + ((__Usual)(Core.AllTrim(RT.Str(oUC.FIELDGET(DbColumnNames._rodcis))) + "   ") + oUC.FIELDGET(DbColumnNames._ulica) + "/" + Core.AllTrim(RT.Str(oUC.FIELDGET(DbColumnNames._id_ulica))) + "\r\n"));
                            oUC.Skip();
                        }
                    }
                    oUC.Close();
                }
                // Closing the list and replacing the trailing ",)" turns "('a','b',)" into
                // "('a','b')"; with no rows found, mu stays "()".
                mu = mu + ")";
                mu = RT.StrTran(mu, ",)", ")");

                // test na urcovaci parameter
                if (RT.__StringEquals(mu, "()"))
                {
                    // Empty list: nothing needs repair, and the all-clear message appears only
                    // when pKontext is true.
                    if ((bool)pKontext)
                    {
                        OZT("Oznam", "Porovnanie id_ulica bez závad");
                    }
                }
                else
                {
                    // Otherwise the report is saved to a text file in G_TEMP_TXT, and lok holds
                    // the command that opens it.
                    Core.MemoWrit(G.G_TEMP_TXT + "\\kontrolaulic.txt", uc900);
                    lok = "write " + G.G_TEMP_TXT + "\\kontrolaulic.txt";
                    if ((bool)pKontext)
                    {
                        // With pKontext true, the report is opened via the owner window's run
                        // method. A result from 1 to 32 shows a message, and true is returned
                        // without running the repair update below.
                        mens = (int)RT.Send(RT.IVarGet(G.oShellOkno, "Owner"), "run", lok);
                        if (mens > 0 && mens <= 32) //hlasi iba vody error
                        {
                            OZT(lok, "Chyba");
                        }

                        return true;
                    }

                    // Without pKontext, the report is opened only for G_THINK or a matching login;
                    // the inner test repeats that same condition.
                    if (G.G_THINK || RT.__StringEquals(Core.Lower(G.SQL_KOD_LOGIN), "jkovac"))
                    {
                        lok = "write " + G.G_TEMP_TXT + "\\kontrolaulic.txt";
                        if ((bool)pKontext || G.G_THINK || RT.__StringEquals(Core.Lower(G.SQL_KOD_LOGIN), "jkovac"))
                        {
                            mens = (int)RT.Send(RT.IVarGet(G.oShellOkno, "Owner"), "run", lok);
                            if (mens > 0 && mens <= 32) //hlasi iba vody error
                            {
                                OZT(lok, "Chyba");
                            }
                        }
                    }

                    // The repair sets id_ulica from CISULIC by trimmed street name. It is limited
                    // to the collected tmst values and to streets present in CISULIC, and a
                    // failure rolls back and returns false.
                    mkomu = "update odpady" + G.G_ROK + " set id_ulica=(select id_ulica from CISULIC where RTRIM(ulica)=rtrim(odpady" + G.G_ROK + ".ulica))";
                    mkomu = mkomu + " where tmst in " + mu;
                    mkomu = mkomu + " and ulica in (select RTRIM(ulica) from CISULIC)";

                    if (!(bool)ShellOknoSend("StmtExec", mkomu))
                    {
                        ShellOknoSend("Rollback");
                        return false;
                    }
                    ShellOknoSend("Commit");
                }
                return true;
            }
            finally
            {
                // Writes the possibly defaulted pKontext back to the caller's array.
                if (pocc >= 1)
                {
                    x[0] = pKontext;
                }
            }
        }
	}
}
