/*
 * Builds a filter condition for a browse window and stores it in shared globals. The column or
 * table to filter goes into PodmFilter, chosen from pFokusMenoDBFPrem or from the browser's
 * focused column. The column's type, length and current value, read from the window's Server,
 * pre-fill a FilterOkno dialog, which is then shown. Any pending UpdateFilter statement then runs
 * through oShellOkno, followed by a commit or rollback. FilterBUTTON and PodmFilter then decide
 * whether the condition clears the filter, is appended with " and ", or replaces it in
 * UnicavoFilter, EvidFilter or VymercFilter, and the caption decides which window is closed,
 * reopened or rebuilt.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// The attribute gives the Clipper-style names of the arguments in the order they arrive in
        /// x; callers may pass fewer than four.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "p_caption", "p_parcela", "pNenastavenaPolozka", "oOkno" })]
        public static __Usual _Filter(params __Usual[] x)
        {
            int bi = 0;
            // A null array counts as zero arguments, so each missing parameter below falls back to
            // NIL.
            int pocetParametrov = x == null ? 0 : x.Length;
            __Usual p_caption = pocetParametrov < 1 ? __Usual._NIL : x[0];
            __Usual p_parcela = pocetParametrov < 2 ? __Usual._NIL : x[1];
            __Usual pNenastavenaPolozka = pocetParametrov < 3 ? __Usual._NIL : x[2];
            __Usual oOkno = pocetParametrov < 4 ? __Usual._NIL : x[3];
            __Usual Pvolba1 = __Usual._NIL;

            // True only when the window's CurrentView symbol is DbColumnNames._browseview; only
            // then does the final else of the chain below take the column name from the browser's
            // current column.
            bool CurrentView = (__Symbol)IVarGet(__Usual.ToObject(oOkno), "CurrentView") == DbColumnNames._browseview;
            if (p_caption.IsNil)
            {
                // Without an explicit caption the window's own caption is used, and every later
                // caption test ([Žurnál ...], "[EVID", "[CELK", "[[", DOP_PARCELY) reads this
                // value.
                p_caption = IVarGet(__Usual.ToObject(oOkno), "caption");
            }
            // Preset to END, so the function returns false at the end unless FilterBUTTON holds
            // another value by the time show returns.
            FilterBUTTON = "END";

            // PodmFilter first holds the target of the filter. For UNI, PES, AUP, AUN, BYT, STA
            // and POZ it is a table name, with a sub_ prefix for PES, AUP and AUN. For DOP_PARCELY
            // it is the fixed column Parcela. Otherwise it is the focused column name or
            // pFokusMenoDBFPrem itself.
            if (__StringEquals(pFokusMenoDBFPrem, "UNI"))
                PodmFilter = (string)G_FORMAT[0];
            else if (__StringEquals(pFokusMenoDBFPrem, "PES"))
                PodmFilter = "sub_" + G_DBPES;
            else if (__StringEquals(pFokusMenoDBFPrem, "AUP"))
                PodmFilter = "sub_" + G_DBAUTPRED;
            else if (__StringEquals(pFokusMenoDBFPrem, "AUN"))
                PodmFilter = "sub_" + G_DBAUTNEVYH;
            else if (__StringEquals(pFokusMenoDBFPrem, "BYT"))
                PodmFilter = G_DBBYT;
            else if (__StringEquals(pFokusMenoDBFPrem, "STA"))
                PodmFilter = G_DBSTAVBY;
            else if (pFokusMenoDBFPrem == "POZ")
                PodmFilter = G_DBPOZEMKY;
            else if (__Usual.__InexactEquals(p_caption, "DOP_PARCELY"))
                PodmFilter = "Parcela";
            else
                PodmFilter = (string)(CurrentView
                    ? IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oOkno), "Browser")), "CurrentColumn")), "Name")
                    : (__Usual)pFokusMenoDBFPrem);

            // The dialog is created before the type is resolved so that the unset-field branch
            // below can send Hidebtn to it.
            __Usual oFilter = new __Usual(new FilterOkno(IVarGet(__Usual.ToObject(oOkno), "owner"), p_caption));

            // Type X marks the table-level codes; their dialog is pre-filled with "1" and never
            // looks up a field of the server.
            if (__StringEquals(pFokusMenoDBFPrem, "UNI"))
            {
                SG_TYPE = "X";
                Pvolba1 = "1";
            }
            else if (__StringEquals(pFokusMenoDBFPrem, "PES") || __StringEquals(pFokusMenoDBFPrem, "AUP") || __StringEquals(pFokusMenoDBFPrem, "AUN")
                || __StringEquals(pFokusMenoDBFPrem, "BYT") || __StringEquals(pFokusMenoDBFPrem, "STA") || pFokusMenoDBFPrem == "POZ")
            {
                SG_TYPE = "X";
                Pvolba1 = "1";
            }
            else if (__Usual.__InexactEquals(p_caption, "DOP_PARCELY"))
            {
                // DOP_PARCELY shows the passed parcel value through Str at the N case below, so
                // p_parcela is expected to be numeric.
                SG_TYPE = "N";
                Pvolba1 = p_parcela;
            }
            else if ((!pNenastavenaPolozka.IsNil && (bool)pNenastavenaPolozka)
                || __Usual.__InexactEquals(Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDInfo", 3, PodmFilter), __Usual._NIL)
                || __Usual.__InexactEquals(Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDInfo", 2, PodmFilter), __Usual._NIL))
            {
                // The message appears only when the field lookup failed, not when the caller
                // passed the flag.
                if (!(!pNenastavenaPolozka.IsNil && (bool)pNenastavenaPolozka))
                {
                    LogMessage("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                }
                // The condition is emptied and treated as an empty character filter, so the dialog
                // still opens, just without the button sent Hidebtn.
                Send(oFilter, "Hidebtn");
                PodmFilter = "";
                Pvolba1 = "";
                SG_TYPE = "C";
            }
            else
            {
                // FIELDInfo 2 gives the type letter used by the dispatch below, and FIELDInfo 3
                // gives the length; bi keeps that length as an int for the date test.
                SG_TYPE = (string)Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDInfo", 2, PodmFilter);
                SG_LEN = (uint)Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDInfo", 3, PodmFilter);
                bi = (int)Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDInfo", 3, PodmFilter);
                // The current record's value of the column pre-fills the dialog.
                Pvolba1 = Send(IVarGet(__Usual.ToObject(oOkno), "Server"), "FIELDGET", PodmFilter);
                // A NIL value is treated as an empty character field, and bi is set to 0 so the
                // date case below cannot match.
                if (Pvolba1.IsNil)
                {
                    Pvolba1 = "";
                    SG_TYPE = "C";
                    bi = 0;
                }
            }

            if (SG_TYPE == "X")
            {
                Send(oFilter, "SetText", Pvolba1);
            }
            else if (SG_TYPE == "C" && bi == 10 && !CToD((string)Pvolba1).IsEmpty)
            {
                SG_TYPE = "D";
                PodmFilter = " convert(datetime," + PodmFilter + ",103)";
                Send(oFilter, "SetText", Pvolba1);
            }
            else if (SG_TYPE == "C")
            {
                Send(oFilter, "SetText", Pvolba1);
            }
            else if (SG_TYPE == "N")
            {
                // Str turns the numeric value into dialog text.
                Send(oFilter, "SetText", Str(Pvolba1));
            }
            else if (SG_TYPE == "L")
            {
                // Logical columns are wrapped in LTOC(...) in the condition, and their value is
                // shown as LTOC text.
                PodmFilter = "LTOC(" + PodmFilter + ")";
                Send(oFilter, "SetText", LTOC((bool)Pvolba1));
            }
            else
            {
                // Any other type letter gets a warning and returns false before the dialog is
                // shown or any filter changes.
                Send(IVarGet(__Usual.ToObject(oOkno), "owner"), "WarningMessage", SG_TYPE, "Neplatný typ poľa");
                return false;
            }
            // After show returns, the code reads FilterBUTTON, PodmFilter and UpdateFilter as they
            // stand at that point.
            Send(oFilter, "show");

            // A pending UpdateFilter statement runs as one unit through oShellOkno. On failure it
            // is rolled back and NIL is returned before any filter is applied. It is cleared in
            // both cases so that it cannot run again on the next call.
            if (SLen(UpdateFilter) != 0)
            {
                __Usual vysledok = Send(new __Usual(oShellOkno), "StmtExec", UpdateFilter);
                if (!(bool)vysledok)
                {
                    UpdateFilter = "";
                    Send(new __Usual(oShellOkno), "Rollback");
                    return __Usual._NIL;
                }
                Send(new __Usual(oShellOkno), "Commit");
                UpdateFilter = "";
            }

            // END means no filter action was chosen, so nothing changes and false is returned.
            if (FilterBUTTON == "END")
            {
                return false;
            }
            else if (PodmFilter == "_Zrus_filter")
            {
                if (__Usual.__InexactEquals(p_caption, "[Žurnál adries]"))
                {
                    // For the journal captions, the window is closed, the filter is emptied, and
                    // oEvidOkno rebuilds the journal through its own method; these paths return
                    // NIL instead of true.
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    UnicavoFilter = "";
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_adries");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__Usual.__InexactEquals(p_caption, "[Žurnál práce]"))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    UnicavoFilter = "";
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[EVID"))
                {
                    // EvidFilter and VymercFilter are kept exclusive: every [EVID and [CELK branch
                    // clears the other one.
                    EvidFilter = "";
                    VymercFilter = "";
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[CELK"))
                {
                    VymercFilter = "";
                    EvidFilter = "";
                    return true;
                }
                else if (!Empty(JePomocna(p_caption)))
                {
                    UnicavoFilter = "";
                    Send(new __Usual(oHodinyOkno), "Info", "Zruš", "filter");
                    Send(IVarGet(__Usual.ToObject(oOkno), "owner"), "ReopenOkno", oOkno, IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oOkno), "Server")), "RODCIS"));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 2)), "[["))
                {
                    UnicavoFilter = "";
                    Send(new __Usual(oHodinyOkno), "Info", "Zruš", "filter");
                    Send(oOkno, "EndWindow", true);
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else
                {
                    UnicavoFilter = "";
                    Send(new __Usual(oHodinyOkno), "Info", "Zruš", "filter");
                    Send(oOkno, "EndWindow", true);
                    // The default case closes the window and calls JeObjekt on oShellOkno with the
                    // lowercased G_FORMAT[0].
                    Send(new __Usual(oShellOkno), "JeObjekt", Lower((string)G_FORMAT[0]));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
            }
            else if (FilterBUTTON == "_Pridaj_filter")
            {
                if (__Usual.__InexactEquals(p_caption, "[Žurnál adries]"))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    if (SLen(AllTrim(UnicavoFilter)) == 0)
                        UnicavoFilter = PodmFilter;
                    else
                        UnicavoFilter = UnicavoFilter + " and " + PodmFilter;
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_adries");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__Usual.__InexactEquals(p_caption, "[Žurnál práce]"))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    if (SLen(AllTrim(UnicavoFilter)) == 0)
                        UnicavoFilter = PodmFilter;
                    else
                        UnicavoFilter = UnicavoFilter + " and " + PodmFilter;
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[EVID"))
                {
                    // For UNI, PodmFilter is appended directly after count(*), so it must begin
                    // with a comparison. If it were ">2", the result would be "rodcis in (select
                    // rodcis from T group by rodcis having count(*)>2)", where T is G_FORMAT[0].
                    // In this branch the other codes append PodmFilter as it is.
                    if (__StringEquals(pFokusMenoDBFPrem, "UNI"))
                    {
                        if (SLen(AllTrim(EvidFilter)) == 0)
                            EvidFilter = "rodcis in (select rodcis from " + (string)G_FORMAT[0] + " group by rodcis having count(*)" + PodmFilter + ")";
                        else
                            EvidFilter = EvidFilter + " and rodcis in (select rodcis from " + (string)G_FORMAT[0] + " group by rodcis having count(*)" + PodmFilter + ")";
                    }
                    else
                    {
                        if (SLen(AllTrim(EvidFilter)) == 0)
                            EvidFilter = AllTrim(PodmFilter);
                        else
                            EvidFilter = EvidFilter + " and " + AllTrim(PodmFilter);
                    }
                    VymercFilter = "";
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[CELK"))
                {
                    if (SLen(AllTrim(VymercFilter)) == 0)
                        VymercFilter = AllTrim(PodmFilter);
                    else
                        VymercFilter = VymercFilter + " and " + AllTrim(PodmFilter);
                    EvidFilter = "";
                    return true;
                }
                else if (!Empty(JePomocna(p_caption)))
                {
                    // Unlike the clear path, the adding path on a JePomocna window passes the
                    // lowercase "rodcis" member to ReopenOkno.
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    if (SLen(AllTrim(UnicavoFilter)) == 0)
                        UnicavoFilter = PodmFilter;
                    else
                        UnicavoFilter = UnicavoFilter + " and " + PodmFilter;
                    Send(IVarGet(__Usual.ToObject(oOkno), "owner"), "ReopenOkno", oOkno, IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oOkno), "Server")), "rodcis"));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 2)), "[["))
                {
                    if (SLen(AllTrim(UnicavoFilter)) == 0)
                        UnicavoFilter = PodmFilter;
                    else
                        UnicavoFilter = UnicavoFilter + " and " + PodmFilter;
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    Send(oOkno, "EndWindow", true);
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else
                {
                    if (SLen(AllTrim(UnicavoFilter)) == 0)
                    {
                        // DOP_PARCELY wraps the condition in a subquery on dopparcely rows with
                        // skratka='poz'. For example, "Parcela=5" becomes " tmst IN(select tmstobj
                        // from dopparcely  where skratka='poz' and Parcela=5)".
                        if (__Usual.__InexactEquals(p_caption, "DOP_PARCELY"))
                        {
                            UnicavoFilter = " tmst IN(select tmstobj from dopparcely ";
                            UnicavoFilter = UnicavoFilter + " where skratka='poz' and " + PodmFilter + ")";
                        }
                        else
                        {
                            UnicavoFilter = PodmFilter;
                        }
                    }
                    else
                    {
                        if (__Usual.__InexactEquals(p_caption, "DOP_PARCELY"))
                        {
                            UnicavoFilter = UnicavoFilter + " and tmst IN(select tmstobj from dopparcely ";
                            UnicavoFilter = UnicavoFilter + " where skratka='poz' and " + PodmFilter + ")";
                        }
                        else
                        {
                            UnicavoFilter = UnicavoFilter + " and " + PodmFilter;
                        }
                    }
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    Send(oOkno, "EndWindow", true);
                    Send(new __Usual(oShellOkno), "JeObjekt", Lower((string)G_FORMAT[0]));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
            }
            else
            {
                // Any other FilterBUTTON value replaces the existing filter rather than appending
                // to it.
                if (__Usual.__InexactEquals(p_caption, "[Žurnál adries]"))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    UnicavoFilter = PodmFilter;
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_adries");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__Usual.__InexactEquals(p_caption, "[Žurnál práce]"))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Index", PodmFilter);
                    Send(oOkno, "EndWindow", true);
                    UnicavoFilter = PodmFilter;
                    Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce");
                    Send(new __Usual(oHodinyOkno), "hide");
                    return __Usual._NIL;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[EVID"))
                {
                    // For the PSC and FAX columns, under the shown G_VERSION and the ODPADY
                    // format, the user is asked. A yes gives a rodcis subquery in which StrTran
                    // renames every occurrence of the column in the whole string. A no gives the
                    // plain trimmed condition.
                    if (__StringEquals(pFokusMenoDBFPrem, "PSC") && __StringEquals(G_VERSION, "Velrifen") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODPADY"))
                    {
                        EvidFilter = "rodcis in (select rodcis from " + (string)G_FORMAT[0] + " where " + PodmFilter + ")";
                        if ((bool)OznamOtazka("Filter", "Chceš filtrovať ID nádoby ?"))
                            EvidFilter = StrTran(EvidFilter, "PSC", "LOZKOKAP");
                        else
                            EvidFilter = AllTrim(PodmFilter);
                    }
                    else if (__StringEquals(pFokusMenoDBFPrem, "FAX") && __StringEquals(G_VERSION, "Velrifen") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODPADY"))
                    {
                        EvidFilter = "rodcis in (select rodcis from " + (string)G_FORMAT[0] + " where " + PodmFilter + ")";
                        if ((bool)OznamOtazka("Filter", "Chceš filtrovať ČIP nádoby ?"))
                            EvidFilter = StrTran(EvidFilter, "FAX", "CIP");
                        else
                            EvidFilter = AllTrim(PodmFilter);
                    }
                    else if (__StringEquals(pFokusMenoDBFPrem, "UNI"))
                        EvidFilter = "rodcis in (select rodcis from " + (string)G_FORMAT[0] + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (__StringEquals(pFokusMenoDBFPrem, "PES"))
                        EvidFilter = "rodcis in (select rodcis from sub_" + G_DBPES + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (__StringEquals(pFokusMenoDBFPrem, "AUP"))
                        EvidFilter = "rodcis in (select rodcis from sub_" + G_DBAUTPRED + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (__StringEquals(pFokusMenoDBFPrem, "AUN"))
                        EvidFilter = "rodcis in (select rodcis from sub_" + G_DBAUTNEVYH + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (__StringEquals(pFokusMenoDBFPrem, "BYT"))
                        EvidFilter = "rodcis in (select rodcis from " + G_DBBYT + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (__StringEquals(pFokusMenoDBFPrem, "STA"))
                        EvidFilter = "rodcis in (select rodcis from " + G_DBSTAVBY + " group by rodcis having count(*)" + PodmFilter + ")";
                    else if (pFokusMenoDBFPrem == "POZ")
                        EvidFilter = "rodcis in (select rodcis from " + G_DBPOZEMKY + " group by rodcis having count(*)" + PodmFilter + ")";
                    else
                        EvidFilter = AllTrim(PodmFilter);
                    VymercFilter = "";
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 5)), "[CELK"))
                {
                    // [CELK replaces VymercFilter outright and clears EvidFilter.
                    VymercFilter = AllTrim(PodmFilter);
                    EvidFilter = "";
                    return true;
                }
                else if (!Empty(JePomocna(p_caption)))
                {
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    UnicavoFilter = PodmFilter;
                    Send(IVarGet(__Usual.ToObject(oOkno), "owner"), "ReopenOkno", oOkno, IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oOkno), "Server")), "rodcis"));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else if (__StringEquals(Upper(SubStr(p_caption, 1, 2)), "[["))
                {
                    UnicavoFilter = PodmFilter;
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    Send(oOkno, "EndWindow", true);
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
                else
                {
                    // The same DOP_PARCELY subquery as in the append branch, but without the
                    // leading " and ", since the filter is replaced.
                    if (__Usual.__InexactEquals(p_caption, "DOP_PARCELY"))
                    {
                        UnicavoFilter = " tmst IN(select tmstobj from dopparcely ";
                        UnicavoFilter = UnicavoFilter + " where skratka='poz' and " + PodmFilter + ")";
                    }
                    else
                    {
                        UnicavoFilter = PodmFilter;
                    }
                    // The window is closed before JeObjekt is sent, matching the default case of
                    // the other two branches.
                    Send(new __Usual(oHodinyOkno), "Info", "Filter", "");
                    Send(oOkno, "EndWindow", true);
                    Send(new __Usual(oShellOkno), "JeObjekt", Lower((string)G_FORMAT[0]));
                    Send(new __Usual(oHodinyOkno), "hide");
                    return true;
                }
            }
        }
    }
}
