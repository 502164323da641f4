/*
 * Helpers that turn arrays and query rows into text for the user, plus a record search over a data
 * server. ZobrazMultiPoleCelkom and ZobrazPole build space-separated text from arrays;
 * ZobrazOztWrite filters rows of dbo.oztwrite by protocol kind, writes them to a text file and
 * opens it with the "write" command. FindRecord passes state to and from the HladajOkno dialog
 * through fields of Global.Functions (HladajBUTTON, PodmHladaj, PodmMeno, SG_TYPE, SG_LEN), then
 * scans the server with that condition. All arguments arrive in Clipper style, so any missing
 * trailing argument becomes NIL.
 */
using XSharp;
using XSharp.Core;
using XSharp.Internal;
using XSharp.RT;
using XSharp.VO;
using VO;
using global::Global;
using System;
using System.Linq;
using static Global.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using Alias = XSharp.__Usual;
using Litera = System.String;
using Liter = System.String;
using Int32 = System.Int32;
using Object = System.Object;
using System.Data.Common;
namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// x[0] is an array of rows, x[1] the column count, x[2] text put before each row, x[3] a
        /// header whose first element holds the column names, and x[4] per-column flags. Example:
        /// header {{"A","B"}}, count 2, prefix "&gt;", rows {{"x","y"}} gives " A B\r\n - -\r\n&gt;
        /// x y\r\n".
        /// </summary>
        [ClipperCallingConvention(new string[] { "aPole", "pRozmer", "pPOpisPOla", "aHlavicka", "aPoleNumeric" })]
        public static __Usual ZobrazMultiPoleCelkom(params __Usual[] x)
        {
            int n = x != null ? x.Length : 0;
            __Usual aIndex = n >= 1 ? x[0] : __Usual._NIL;
            __Usual aHlavickaIndex = n >= 2 ? x[1] : __Usual._NIL;
            __Usual aBodIndex = n >= 3 ? x[2] : __Usual._NIL;
            __Usual aHlavicka = n >= 4 ? x[3] : __Usual._NIL;
            __Usual aHlavickaNumeric = n >= 5 ? x[4] : __Usual._NIL;
            uint i, j;
            string cRetazec = "";
            // With an empty header no title or underline lines are produced, and the text starts
            // directly with the rows.
            if (Empty(aHlavicka))
            {
                cRetazec = "";
            }
            else
            {
                cRetazec = "";
                // Only aHlavicka[0] is read; the 1-based j is turned into a 0-based index, and the
                // loop bound is the column count, not the header length.
                for (j = 1; (__Usual)j <= aHlavickaIndex; j++)
                {
                    cRetazec = (string)((__Usual)(cRetazec + " ") + ((IIndexer)((IIndexer)aHlavicka)[0])[(int)j - 1]);
                }

                cRetazec += "\r\n";
                for (j = 1; (__Usual)j <= aHlavickaIndex; j++)
                {
                    // Each underline is as long as its header name, so the dashes sit under the
                    // names separated by the same single spaces.
                    cRetazec = cRetazec + " " + Replicate("-", Len(((IIndexer)((IIndexer)aHlavicka)[0])[(int)j - 1]));
                }

                cRetazec += "\r\n";
            }

            // Every row is indexed up to the column count, so each row must have at least that
            // many elements.
            for (i = 1; i <= Len(aIndex); i++)
            {
                cRetazec = (string)((__Usual)cRetazec + aBodIndex);
                for (j = 1; (__Usual)j <= aHlavickaIndex; j++)
                {
                    // Checking Empty first means a missing flag array never gets indexed; a column
                    // counts as numeric only when its flag compares equal to the string "true".
                    if (!Empty(aHlavickaNumeric) && __Usual.__InexactEquals(((IIndexer)aHlavickaNumeric)[(int)j - 1], "true"))
                    {
                        // Str pads numbers with leading spaces; AllTrim removes them so numeric
                        // columns keep the single-space separator.
                        cRetazec = cRetazec + " " + AllTrim(Str(((IIndexer)((IIndexer)aIndex)[(int)i - 1])[(int)j - 1]));
                    }
                    else
                    {
                        cRetazec = (string)((__Usual)(cRetazec + " ") + ((IIndexer)((IIndexer)aIndex)[(int)i - 1])[(int)j - 1]);
                    }
                }

                cRetazec += "\r\n";
            }

            return cRetazec;
        }

        /// <summary>
        /// x[0] picks the protocol kind; only rows whose pocc column equals it are printed. Kinds 2
        /// and 3 get a title line, any other kind gets none. The function always returns NIL.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pDruhProtokolu" })]
        public static __Usual ZobrazOztWrite(params __Usual[] x)
        {
            int nPocet = x != null ? x.Length : 0;
            __Usual nDruhProtokolu = nPocet < 1 ? __Usual._NIL : x[0];
            string cSpojeniaAll = "";
            string cSpojenia = "";
            string cSpojenia1 = "";
            string cSpojenia2 = "";
            string cRetazec = "";
            int nRun, j;
            VO.SQLSelect oSqlSel;
            // When G_OZTWRITE is empty the user is warned and nothing is read.
            if (Empty(Global.Functions.G_OZTWRITE))
            {
                OZT("Upozornenie", "G_OZTWRITE je prázdne");
                return __Usual._NIL;
            }

            // A zero count of sysobjects entries named oztwrite means the table is absent, so the
            // user gets the "empty protocol" notice and the select below is never run.
            if (__Usual.__InexactEquals(SelectPocet("sysobjects", "name='oztwrite'"), 0))
            {
                OZT("Oznam", "Protokol o hromadnej tlači je prázdny");
                return __Usual._NIL;
            }
            cSpojeniaAll = "select * from dbo.oztwrite order by idoztwrite";
            // The select runs on oSpojenie1, and ordering by idoztwrite fixes the order of the
            // lines in the file.
            oSqlSel = new VO.SQLSelect(cSpojeniaAll, Global.Functions.oSpojenie1);
            oSqlSel.Execute();
            // A false result from ShowSelError_xide ends the function without writing a file.
            if (!(bool)ShowSelError_xide(false, false, oSqlSel))
            {
                return __Usual._NIL;
            }
            // EoF straight after Execute means the table has no rows.
            if ((bool)((VO.DataServer)oSqlSel).EoF)
            {
                OZT("Oznam", "Protokol o hromadnej tlači je prázdny");
                return __Usual._NIL;
            }
            if (__Usual.__InexactEquals(nDruhProtokolu, 2))
            {
                cRetazec = "              Protokol o hromadnej tlači" + "\r\n" + "\r\n";
            }
            else
            {
                if (__Usual.__InexactEquals(nDruhProtokolu, 3))
                {
                    cRetazec = "              Protokol o chybách pri hromadnej tlači" + "\r\n" + "\r\n";
                }
            }

            while (!(bool)((VO.DataServer)oSqlSel).EoF)
            {
                // Rows of another kind are skipped, but Skip still runs for them, so the loop
                // always advances.
                j = (int)((VO.DataServer)oSqlSel).FIELDGET(DbColumnNames._pocc);
                if (__Usual.__InexactEquals(j, nDruhProtokolu))
                {
                    // txt1 is trimmed and then padded by leftJustify to a fixed width, so the txt2
                    // and txt3 parts start in the same column; line breaks in txt2 and txt3 become
                    // spaces so each row stays on one line.
                    cSpojenia = (string)leftJustify(AllTrim((string)((VO.DataServer)oSqlSel).FIELDGET(DbColumnNames._txt1)), DEF_POSUN_PRAVOPLATNOSTI_2018_N);
                    cSpojenia1 = (string)StrTran(AllTrim((string)((VO.DataServer)oSqlSel).FIELDGET(DbColumnNames._txt2)), "\r\n", " ");
                    cSpojenia2 = (string)StrTran(AllTrim((string)((VO.DataServer)oSqlSel).FIELDGET(DbColumnNames._txt3)), "\r\n", " ");
                    cRetazec = cRetazec + cSpojenia + " " + cSpojenia1 + "  " + cSpojenia2 + "\r\n";
                }

                ((VO.DataServer)oSqlSel).Skip();
            }
            // The file is rewritten on each call.
            MemoWrit(Global.Functions.G_TEMP_TXT + "\\oztwrite.txt", cRetazec);
            // The "write" command with the file path is run through the Owner of oShellOkno; its
            // numeric result is kept in nRun.
            nRun = (int)__InternalSend(IVarGet(Global.Functions.oShellOkno, "Owner"), "run", new __Usual[] { "write " + Global.Functions.G_TEMP_TXT + "\\oztwrite.txt" });
            // Results from 1 to 32 are reported as an error together with the code; 0 and values
            // above 32 pass silently.
            if (nRun > 0 && nRun <= 32)
            {
                OZT("write " + Global.Functions.G_TEMP_TXT + "\\oztwrite.txt", "Chyba:" + AllTrim(Str(nRun)));
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// Joins the elements of x[0], each preceded by a space, and shows them with OZT under the
        /// title x[1] plus the array length. When x[2] is true, each element goes through Str and
        /// AllTrim, so the elements must then be numbers.
        /// </summary>
        [ClipperCallingConvention(new string[] { "aPole", "pPOpisPOla", "pNum" })]
        public static __Usual ZobrazPole(params __Usual[] x)
        {
            int n = x != null ? x.Length : 0;
            __Usual aIndex = n >= 1 ? x[0] : __Usual._NIL;
            __Usual cMesto = n >= 2 ? x[1] : __Usual._NIL;
            __Usual lNum = n >= 3 ? x[2] : __Usual._NIL;
            try
            {
                uint i;
                string cRetazec = "";
                // A NIL third argument defaults to false.
                if (__Usual.__InexactEquals(lNum, __Usual._NIL))
                {
                    lNum = false;
                }

                cRetazec = "";
                for (i = 1; i <= Len(aIndex); i++)
                {
                    cRetazec = (string)((__Usual)(cRetazec + " ") + ((bool)lNum ? (__Usual)AllTrim(Str(((IIndexer)aIndex)[(int)i - 1])) : ((IIndexer)aIndex)[(int)i - 1]));
                }

                // Example: array {1,22}, title "A", lNum true gives the title "A dĺžka:2" and the
                // text " 1 22".
                OZT(cMesto + " " + "dĺžka:" + AllTrim(Str(Len(aIndex))), cRetazec);
                return __Usual._NIL;
            }
            finally
            {
                // The final lNum is written back into the caller's argument array, so a passed NIL
                // comes back as false.
                if (n >= 3)
                {
                    x[2] = lNum;
                }
            }
        }

        /// <summary>
        /// x[0] is the window and x[1] its data server. The search field is the current browser
        /// column in browse view, or pFokusMenoDBFPrem in form view. The record number is saved
        /// first so that a failed search can return to it.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oOKno", "pServer" })]
        public static __Usual FindRecord(params __Usual[] x)
        {
            int n = x != null ? x.Length : 0;
            __Usual oOKno = n >= 1 ? x[0] : __Usual._NIL;
            __Usual oServer = n >= 2 ? x[1] : __Usual._NIL;
            bool lOk = true;
            __Usual nRecNo = IVarGet(__Usual.ToObject(oServer), "RecNo");
            __Usual uValue;
            // HladajBUTTON is preset to END, so if it still holds END after the dialog, the
            // function returns without searching.
            Global.Functions.HladajBUTTON = "END";
            if ((__Symbol)IVarGet(__Usual.ToObject(oOKno), "CurrentView") == DbColumnNames._browseview)
            {
                Global.Functions.PodmHladaj = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oOKno), "Browser")), "CurrentColumn")), "Name");
            }
            else if ((__Symbol)IVarGet(__Usual.ToObject(oOKno), "CurrentView") == DbColumnNames._formview)
            {
                Global.Functions.PodmHladaj = Global.Functions.pFokusMenoDBFPrem;
            }
            // PodmMeno keeps the plain field name, while PodmHladaj is treated below as the
            // condition expression.
            Global.Functions.PodmMeno = Global.Functions.PodmHladaj;
            __Usual oOkno1_ = new HladajOkno(new __Usual[] { oOKno });
            // FIELDInfo 3 and 2 give the length and type stored in SG_LEN and SG_TYPE; if either
            // is NIL the field is unknown and false is returned, the only false result.
            if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDInfo", new __Usual[] { 3, Global.Functions.PodmHladaj }), __Usual._NIL)
                || __Usual.__InexactEquals(__InternalSend(oServer, "FIELDInfo", new __Usual[] { 2, Global.Functions.PodmHladaj }), __Usual._NIL))
            {
                OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return false;
            }
            Global.Functions.SG_TYPE = (string)__InternalSend(oServer, "FIELDInfo", new __Usual[] { 2, Global.Functions.PodmHladaj });
            Global.Functions.SG_LEN = (uint)__InternalSend(oServer, "FIELDInfo", new __Usual[] { 3, Global.Functions.PodmHladaj });
            uValue = __InternalSend(oServer, "FIELDGET", new __Usual[] { Global.Functions.PodmHladaj });
            // The dialog is seeded with the current value as text. For a logical field the
            // condition is wrapped in LTOC so it yields text like the seed; other types, such as
            // dates, are refused with a warning.
            if (Global.Functions.SG_TYPE == "C")
            {
                __InternalSend(oOkno1_, "SetText", new __Usual[] { uValue });
            }
            else if (Global.Functions.SG_TYPE == "N")
            {
                __InternalSend(oOkno1_, "SetText", new __Usual[] { Str(uValue) });
            }
            else if (Global.Functions.SG_TYPE == "L")
            {
                Global.Functions.PodmHladaj = "LTOC(" + Global.Functions.PodmHladaj + ")";
                __InternalSend(oOkno1_, "SetText", new __Usual[] { LTOC((bool)uValue) });
            }
            else
            {
                __InternalSend(oOKno, "WarningMessage", new __Usual[] { Global.Functions.SG_TYPE, "Neplatný typ poľa" });
                return __Usual._NIL;
            }
            __InternalSend(oOkno1_, "show", new __Usual[0]);
            if (Global.Functions.HladajBUTTON == "BAD")
            {
                __InternalSend(oOKno, "WarningMessage", new __Usual[] { Global.Functions.PodmHladaj, "Chybná podmienka" });
                return __Usual._NIL;
            }
            if (Global.Functions.HladajBUTTON == "END")
            {
                return __Usual._NIL;
            }
            // The condition is first tried on the current record. The field value is put into a
            // memvar named after the field so the expression can refer to it, and both an
            // exception and a non-logical result reject the condition.
            lOk = true;
            try
            {
                MAssign(Global.Functions.PodmMeno, __InternalSend(oServer, "FIELDGET", new __Usual[] { Global.Functions.PodmMeno }));
                uValue = Evaluate(Global.Functions.PodmHladaj);
            }
            catch (Exception)
            {
                lOk = false;
                OZT("Hľadaj", "Podmienka hľadania je chybne nastavená");
            }
            if (!lOk)
            {
                return __Usual._NIL;
            }
            if (ValType(uValue) != "L")
            {
                OZT("Hľadaj", "Podmienka hľadania je chybne nastavená");
                return __Usual._NIL;
            }
            // With a single record that record is tested directly, without a scan.
            if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oServer), "RecCount"), 1))
            {
                MAssign(Global.Functions.PodmMeno, __InternalSend(oServer, "FIELDGET", new __Usual[] { Global.Functions.PodmMeno }));
                if ((bool)Evaluate(Global.Functions.PodmHladaj))
                {
                    return __Usual._NIL;
                }
                else
                {
                    __InternalSend(oOKno, "WarningMessage", new __Usual[] { Global.Functions.PodmHladaj, "Veta sa nenašla" });
                    return __Usual._NIL;
                }
            }
            Global.Functions.oInfoOkno.info("Hľadaj", Global.Functions.PodmHladaj);
            // The scan starts at the top with notifications suspended, so views are not refreshed
            // on each skip; it stops at the first record where the condition is true.
            __InternalSend(oServer, "GoTop", new __Usual[0]); __InternalSend(oServer, "SuspendNotification", new __Usual[0]);
            while (!(bool)IVarGet(__Usual.ToObject(oServer), "EOF"))
            {
                MAssign(Global.Functions.PodmMeno, __InternalSend(oServer, "FIELDGET", new __Usual[] { Global.Functions.PodmMeno }));
                if ((bool)Evaluate(Global.Functions.PodmHladaj))
                {
                    break;
                }
                __InternalSend(oServer, "skip", new __Usual[0]);
            }
            __InternalSend(oServer, "ResetNotification", new __Usual[0]);
            ((VO.Window)Global.Functions.oInfoOkno).Hide();
            // With no match the user is warned and the server goes back to the saved record.
            if ((bool)IVarGet(__Usual.ToObject(oServer), "EOF"))
            {
                __InternalSend(oOKno, "WarningMessage", new __Usual[] { Global.Functions.PodmHladaj, "Veta sa nenašla" });
                __InternalSend(oServer, "GoTo", new __Usual[] { nRecNo });
            }
            // Both branches end on the same record: from record k, skip -1 then skip returns to k;
            // if the step back hits BOF, skip then skip -1 lands back on the first record.
            __InternalSend(oServer, "skip", new __Usual[] { -1 });
            if (!(bool)IVarGet(__Usual.ToObject(oServer), "BOF"))
            {
                __InternalSend(oServer, "skip", new __Usual[0]);
            }
            else
            {
                __InternalSend(oServer, "skip", new __Usual[0]); __InternalSend(oServer, "skip", new __Usual[] { -1 });
            }
            // The status line is refreshed on the window tied to the server: oEvidOkno for
            // EVIDPOPL, oVymerOkno for the upper-cased G_VYMERC name, and the passed window
            // otherwise.
            if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oServer), "Name"), "EVIDPOPL"))
            {
                __InternalSend(Global.Functions.oEvidOkno, "StavRiadok", new __Usual[0]);
            }
            else if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oServer), "Name"), Upper(Global.Functions.G_VYMERC)))
            {
                __InternalSend(Global.Functions.oVymerOkno, "StavRiadok", new __Usual[0]);
            }
            else
            {
                __InternalSend(oOKno, "StavRiadok", new __Usual[0]);
            }
            return __Usual._NIL;
        }
    }
}
