/*
 * Lets the user choose an SQL sort order for a data window from the column under the cursor, then
 * applies it. F_Index reads the column name from the browser's current column or from a global
 * focus name, and checks that the window's server knows that field. It then shows an IndexOkno
 * dialog, which reports the choice through the shared globals IndexBUTTON and PodmTried. The
 * choice either clears the order, replaces it or appends to the previous one, and the result is
 * stored in SQL_BYORDER or, for two captions, in SQL_EVIDORDER or SQL_VYMERORDER. Depending on the
 * caption, the window is then closed and reopened through another global window object.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace Utilities
{
    /// <summary>
    /// Index podla vybraneho stlpca.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>
        /// Takes the caption to act on and the window. Returns false when nothing is applied (no
        /// usable column, or the dialog was left with END) and true otherwise.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "p_caption", "oOKno" })]
        public static __Usual F_Index(params __Usual[] args)
        {
            unchecked
            {
                // Missing arguments become NIL. The window must come second, so a one-argument
                // call leaves oOKno NIL.
                __Usual p_caption = ((args?.Length ?? 0)) < 1 ? __Usual._NIL : args[0];
                __Usual oOKno = ((args?.Length ?? 0)) < 2 ? __Usual._NIL : args[1];
                object okno = __Usual.ToObject(oOKno);

                bool isbrowse = ((__Symbol)IVarGet(okno, "CurrentView") == DbColumnNames._browseview);
                // A NIL caption argument falls back to the window's own caption, which then
                // selects the branch taken after the dialog.
                __Usual caption = !__Usual.__InexactEquals(p_caption, __Usual._NIL) ? p_caption : IVarGet(okno, "caption");
                __Usual stype;
                __Usual TDATA;
                // The previous sort expression and the two per-caption orders are saved here, so a
                // cancelled dialog can restore PodmTried and an add request can append to the
                // prior order.
                __Usual povodnaTried = (__Usual)Global.Functions.PodmTried;
                __Usual evidOrder = (__Usual)Global.Functions.SQL_EVIDORDER;
                __Usual vymerOrder = (__Usual)Global.Functions.SQL_VYMERORDER;

                // Preset to END before the dialog opens, so the check after show treats any exit
                // that leaves it unchanged as a cancel.
                Global.Functions.IndexBUTTON = "END";

                // In browse view the sort column is the browser's current column; in other views
                // it comes from the global focused field name.
                if (isbrowse)
                    Global.Functions.PodmTried = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(okno, "Browser")), "CurrentColumn")), "Name");
                else
                    Global.Functions.PodmTried = Global.Functions.pFokusMenoDBFPrem;

                __Usual server = IVarGet(okno, "server");
                // The server must return both a type (kind 2) and a kind 3 value for the name; if
                // either is NIL, the user is told to place the cursor on a column and the call
                // returns false.
                if (__Usual.__InexactEquals(Send(server, "FIELDInfo", 3, Global.Functions.PodmTried), __Usual._NIL)
                    || __Usual.__InexactEquals(Send(server, "FIELDInfo", 2, Global.Functions.PodmTried), __Usual._NIL))
                {
                    OZT((__Usual)"Nenastavená triediaca položka", (__Usual)"Nastav kurzor na položku, podľa ktorej chceš  triediť!");
                    return (__Usual)false;
                }

                Global.Functions.SG_TYPE = (string)Send(server, "FIELDInfo", 2, Global.Functions.PodmTried);
                stype = Send(server, "FIELDInfo", 3, Global.Functions.PodmTried);
                TDATA = Send(server, "FIELDGET", Global.Functions.PodmTried);
                // A character column whose kind 3 value is 10 and whose current record value
                // parses with CToD is treated as a date. The expression becomes SQL Server convert
                // with style 103 (dd/mm/yyyy), so rows sort by date rather than as text. Only the
                // current record's value is tested.
                if (Global.Functions.SG_TYPE == "C" && __Usual.__InexactEquals(stype, (__Usual)10)
                    && XSharp.RT.Functions.CToD((string)TDATA) != __Date.NullDate())
                {
                    Global.Functions.PodmTried = "convert(datetime," + Global.Functions.PodmTried + ",103)";
                    Global.Functions.SG_TYPE = "D";
                }

                // IndexBUTTON and PodmTried are read right after show, so the dialog's choice must
                // be in them by then.
                object oIndexOkno = new IndexOkno(new __Usual[] { oOKno });
                Send(oIndexOkno, "SetText");
                Send(oIndexOkno, "show");

                if (Global.Functions.IndexBUTTON == "END")
                {
                    // Cancel: restores the column expression saved at entry. The per-caption
                    // orders and SQL_BYORDER stay untouched.
                    Global.Functions.PodmTried = (string)povodnaTried;
                    return (__Usual)false;
                }
                else if (Global.Functions.PodmTried == "_Zrus_index")
                {
                    // The clear-index choice arrives as the marker _Zrus_index in PodmTried. The
                    // general order and PodmTried are both emptied before the caption-specific
                    // handling.
                    Global.Functions.SQL_BYORDER = "";
                    Global.Functions.PodmTried = "";
                    // Captions are compared inexactly (Clipper =), so under the runtime's
                    // non-exact setting a longer caption that begins with the same text also
                    // matches. Branch order therefore decides the outcome; for example, a caption
                    // starting with "[[" reaches that branch only if no earlier test matched.
                    if (__Usual.__InexactEquals(caption, "[Žurnál adries]"))
                    {
                        // PodmTried is already empty here, so the status window shows an empty
                        // index name before the journal window is closed and reopened through
                        // oEvidOkno.
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_adries");
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[Žurnál práce]"))
                    {
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce");
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;

                    }
                    else if (__Usual.__InexactEquals(caption, "[Evid. poplatníkov]"))
                    {
                        // For this caption only its own stored order is cleared; the window stays
                        // open and no status message is shown.
                        Global.Functions.SQL_EVIDORDER = "";
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[Celkový výmer]"))
                    {
                        Global.Functions.SQL_VYMERORDER = "";
                        return (__Usual)true;
                    }
                    else if (!XSharp.RT.Functions.Empty(JePomocna(caption)))
                    {
                        // For a caption where JePomocna gives a non-empty result, the owner
                        // reopens this window, passing the server's RODCIS value.
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)"Zruš index");
                        Send(IVarGet(okno, "owner"), "ReopenOkno", oOKno, IVarGet(__Usual.ToObject(IVarGet(okno, "server")), "RODCIS"));
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[["))
                    {
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else
                    {
                        // Fallback: after the window closes, the shell is sent JeObjekt with the
                        // first entry of G_FORMAT in lower case.
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)"Zruš index");
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oShellOkno, "JeObjekt", (__Usual)Lower((string)Global.Functions.G_FORMAT[0]));
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                }
                else
                {
                    // Street sorting uses two keys instead of the bare column. For "Hlavna 5", the
                    // first key is "Hlavna " (up to the first space) and the second is 24 dots
                    // plus the 8 trimmed characters, 32 in all. Within one leading word, names
                    // therefore compare right-aligned. A name without a space gets an empty first
                    // key.
                    if (XSharp.RT.Functions.__StringEquals(Upper(Global.Functions.PodmTried), "ULICA"))                //  19.2.2007 - kvoli sortovaniu ulic btw. zalezi na pocte bodiek
                        Global.Functions.PodmTried = "substring(ulica,1,charindex(' ',rtrim(ulica))),Replicate('.',32-Len(RTrim(ulica)))+RTrim(ulica)";

                    // An add request appends the new key after the previous order with a comma,
                    // unless that order is empty or equal to the new key; previous "meno" and new
                    // "obec" give "meno,obec". The two captions that have their own stored orders
                    // append to those instead.
                    if (Global.Functions.IndexBUTTON == "_Pridaj_index")
                    {
                        if (__Usual.__InexactEquals(caption, "[Evid. poplatníkov]"))
                        {
                            // The whole previous string is compared, so a key already inside a
                            // longer list, such as "meno,obec" with new "obec", is appended again.
                            if (!XSharp.RT.Functions.Empty(evidOrder) && __Usual.__InexactNotEquals(evidOrder, (__Usual)Global.Functions.PodmTried))
                                Global.Functions.PodmTried = (string)(evidOrder + (__Usual)"," + (__Usual)Global.Functions.PodmTried);
                        }
                        else if (__Usual.__InexactEquals(caption, "[Celkový výmer]"))
                        {
                            if (!XSharp.RT.Functions.Empty(vymerOrder) && __Usual.__InexactNotEquals(vymerOrder, (__Usual)Global.Functions.PodmTried))
                                Global.Functions.PodmTried = (string)(vymerOrder + (__Usual)"," + (__Usual)Global.Functions.PodmTried);
                        }
                        else if (!XSharp.RT.Functions.Empty(povodnaTried) && __Usual.__InexactNotEquals(povodnaTried, (__Usual)Global.Functions.PodmTried))
                            Global.Functions.PodmTried = (string)(povodnaTried + (__Usual)"," + (__Usual)Global.Functions.PodmTried);
                    }

                    // SQL_BYORDER is set for every caption; the two captions with their own order
                    // variables clear it again below.
                    Global.Functions.SQL_BYORDER = Global.Functions.PodmTried;
                    if (__Usual.__InexactEquals(caption, "[Žurnál adries]"))
                    {
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_adries");
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[Žurnál práce]"))
                    {
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce");
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[Evid. poplatníkov]"))
                    {
                        // The order moves to SQL_EVIDORDER, and both the general order and
                        // PodmTried are emptied. The window stays open and nothing is sent to the
                        // status window.
                        Global.Functions.SQL_EVIDORDER = Global.Functions.PodmTried;
                        Global.Functions.SQL_BYORDER = "";
                        Global.Functions.PodmTried = "";
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[Celkový výmer]"))
                    {
                        Global.Functions.SQL_VYMERORDER = Global.Functions.PodmTried;
                        Global.Functions.SQL_BYORDER = "";
                        Global.Functions.PodmTried = "";
                        return (__Usual)true;
                    }
                    else if (__Usual.__InexactEquals(caption, "[["))
                    {
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                    else
                    {
                        // The status caption here is "Index otherwise", while the clear branch's
                        // fallback shows "Zruš index".
                        Send(Global.Functions.oHodinyOkno, "Info", (__Usual)"Index otherwise", (__Usual)Global.Functions.PodmTried);
                        Send(oOKno, "EndWindow", (__Usual)true);
                        Send(Global.Functions.oShellOkno, "JeObjekt", (__Usual)Lower((string)Global.Functions.G_FORMAT[0]));
                        Send(Global.Functions.oHodinyOkno, "hide");
                        return (__Usual)true;
                    }
                }
            }
        }

    }

}
