/*
 * Looks up the electronic delivery box (eDesk) for a person or organisation through a late-bound
 * automation object. It returns a 2×2 array that pairs the label "URI" with the URI found and the
 * label "EdeskDeliveryLimited" with "Ano", "Nie", "XXX" or an empty string. VratIdentitu_RB_TEAM
 * is the entry point: when Global.Functions.G_IRSP2 is set, it passes all its arguments to
 * VratIdentitu_IRSP2 and returns that result unchanged. Both methods create their automation
 * object, reject a query in which every identifying value is empty, set the client and the login
 * values, and call VratZoznamEDesk with an argument layout chosen by GDatumVS2012lib. They then
 * fill the result from the returned list, and a ZoznameDesk window lets the user pick one box when
 * several come back.
 */
using XSharp;
using static XSharp.RT.Functions;


namespace Utilities
{
    /// <summary>
    /// The Functions class.
    /// </summary>
    public static partial class Functions {

        //92515 - Ramec DZN- Zlepšenie vyhľadávania klienta v aplikácii DZnET. Funkcia za RČ/IČO naplní hodnotu prostredníctvom webovej služby (WS - https://schemas.gov.sk/form/Identity/1.0/)
        // ak je nastavene G_IRSP2, pouzije sa IRSP2, inak TEAM (TUCS)

        /// <summary>
        /// The VratIdentitu_RB_TEAM function.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "eDeskID", "givenName", "familyName", "personalID", "corporateBodyID", "prodcis", "pOpakTlac" })]
        public static __Usual VratIdentitu_RB_TEAM(params __Usual[] x) {

            // Clipper-style arguments arrive as one array, and each named argument takes its
            // position in x. A null array, or one shorter than that position, leaves the argument
            // NIL, so callers may omit trailing arguments.
            __Usual eDeskID;

            if (x == null) {
                eDeskID = __Usual._NIL;
            } else if (x.Length < 1) {
                eDeskID = __Usual._NIL;
            } else {
                eDeskID = x[0];
            }

            __Usual givenName;

            if (x == null) {
                givenName = __Usual._NIL;
            } else if (x.Length < 2) {
                givenName = __Usual._NIL;
            } else {
                givenName = x[1];
            }


            __Usual familyName;

            if (x == null) {
                familyName = __Usual._NIL;
            } else if (x.Length < 3) {
                familyName = __Usual._NIL;
            } else {
                familyName = x[2];
            }

            __Usual personalID;

            if (x == null) {
                personalID = __Usual._NIL;
            } else if (x.Length < 4) {
                personalID = __Usual._NIL;
            } else {
                personalID = x[3];
            }


            __Usual corporateBodyID;

            if (x == null) {
                corporateBodyID = __Usual._NIL;
            } else if (x.Length < 5) {
                corporateBodyID = __Usual._NIL;
            } else {
                corporateBodyID = x[4];
            }

            __Usual prodcis;

            if (x == null) {
                prodcis = __Usual._NIL;
            } else if (x.Length < 6) {
                prodcis = __Usual._NIL;
            } else {
                prodcis = x[5];
            }


            __Usual pOpakTlac;

            if (x == null) {
                pOpakTlac = __Usual._NIL;
            } else if (x.Length < 7) {
                pOpakTlac = __Usual._NIL;
            } else {
                pOpakTlac = x[6];
            }


            object rUMClass;
            object rObj;
            object zoznameDesk;

            __Array zoznamEDesk, aRiadok;
            int nZoznamVratene, nJ;
            object zoznamEDesktmp;
            // prekurzor_kod is never changed, so every VratZoznamEDesk call below ends with an
            // empty string.
            string prekurzor_kod = "";

            // With G_IRSP2 set, nothing else in this method runs; the IRSP2 variant's array is
            // cast and returned as is.
            if (Global.Functions.G_IRSP2) {
                zoznamEDesk = (__Array)VratIdentitu_IRSP2(eDeskID, givenName, familyName, personalID, corporateBodyID, prodcis, pOpakTlac);
                return zoznamEDesk;
            }

            // Row 0 carries the URI and row 1 the delivery status, both starting empty. Every
            // failure path below clears [0,1] and writes "XXX" into [1,1], so "XXX" in the second
            // cell marks "no usable box".
            zoznamEDesk = ArrayNew(2, 2);
            zoznamEDesk[0, 0] = "URI";
            zoznamEDesk[0, 1] = "";
            zoznamEDesk[1, 0] = "EdeskDeliveryLimited";
            zoznamEDesk[1, 1] = "";
            // aRiadok gets one three-element row per returned box: name, URI and status. It is
            // used only to fill the selection window when more than one box is found.
            aRiadok = new __Array();

            bool lIco;

            // ak je prazdne RČ=>PO, ak nie=>FO
            lIco = Empty(personalID);

            // rUMClass is late-bound, so every later call on it goes through __InternalSend by
            // method name and its arguments are matched only at run time.
            rUMClass = __Usual.ToObject(__InternalSend(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", new __Usual[] { "vs2012lib.Fenrevia.TUCS.TUCS" }));


            // With all five identifying values empty there is nothing to search by. The user is
            // warned through OZT, and [1,1] becomes "XXX" while [0,1] keeps its empty default.
            if (Empty(eDeskID) && Empty(givenName) && Empty(familyName) && Empty(personalID) && Empty(corporateBodyID)) {
                OZT("Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ");
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // The client is created with GHttp_OPBK first, then the login pair is set, and only
            // after that is the lookup made.
            __InternalSend(new __Usual(rUMClass), "VytvorKlienta", new __Usual[] { Global.Functions.GHttp_OPBK });
            // The login pair comes from the paramsam table in the SQL_UCTZDROJ database, from the
            // rows keyed IRSP_DAP_MENO and IRSP_DAP_HESLO, with surrounding spaces trimmed.
            __InternalSend(new __Usual(rUMClass), "NastavPrihlasovacieudaje", new __Usual[] {
                XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")) });


            // The first argument is "PO" when lIco is true and "FO" otherwise; all remaining
            // arguments match between the two branches.
            if (lIco) {
                // GDatumVS2012lib selects the argument layout. Before the cutoff, VratZoznamEDesk
                // gets eight arguments; from the cutoff on it gets nine, with an extra empty
                // string after personalID, so givenName moves from the fifth to the sixth
                // position.
                if (Global.Functions.GDatumVS2012lib < CToD("14.09.2022")) {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "PO", eDeskID, "", personalID, givenName, familyName, corporateBodyID, prekurzor_kod }));
                } else {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "PO", eDeskID, "", personalID, "", givenName, familyName, corporateBodyID, prekurzor_kod }));
                }
            } else {
                if (Global.Functions.GDatumVS2012lib < CToD("14.09.2022")) {
                    // Like every other call here, this pre-2022 FO call has an empty string
                    // between eDeskID and personalID, so personalID goes in the fourth position.
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "FO", eDeskID, "", personalID, givenName, familyName, corporateBodyID, prekurzor_kod }));
                } else {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "FO", eDeskID, "", personalID, "", givenName, familyName, corporateBodyID, prekurzor_kod }));
                }
            }

            // A non-zero ErrorCode on the returned object ends the lookup with an empty URI and
            // "XXX". In this variant the user gets no message.
            if (__Usual.__InexactNotEquals(IVarGet(rObj, "ErrorCode"), 0)) {
                zoznamEDesk[0, 1] = "";
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // result is a collection read by name through Count and Get. An empty collection gives
            // the same result as an error.
            nZoznamVratene = (int)__InternalSend(IVarGet(rObj, "result"), "Count", new __Usual[0]);
            if (nZoznamVratene == 0) {
                zoznamEDesk[0, 1] = "";
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // nZoznamVratene is at least 1 here, so the checked subtraction stays non-negative.
            // Each pass adds a list row whose status is "Áno" when EdeskStatusField equals 3 and
            // "Nie" for any other value.
            for (nJ = 0; nJ <= checked(nZoznamVratene - 1); nJ = checked(nJ + 1)) {
                zoznamEDesktmp = __Usual.ToObject(__InternalSend(IVarGet(rObj, "result"), "Get", new __Usual[] { nJ }));
                AAdd(aRiadok, new __Array(new __Usual[] {
                    IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "FormattedNameField"),
                    IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "URIFIELD"),
                    !__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Nie" : "Áno" }));
                // Each pass overwrites the result cells, so with one box that box's URI and status
                // are returned. The status written here is the unaccented "Ano", unlike the "Áno"
                // shown in the list rows.
                zoznamEDesk[0, 1] = IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "URIFIELD");
                zoznamEDesk[1, 1] = !__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Nie" : "Ano";
            }

            // vyber viac eDesk
            if (nZoznamVratene > 1) {
                // For several boxes, a ZoznameDesk window owned by oShellOkno shows the rows at
                // origin (5, 20). After show returns, E_eDesk and E_Status are read as the chosen
                // URI and status.
                zoznameDesk = new ZoznameDesk(new __Usual(Global.Functions.oShellOkno), "eDesk");
                __InternalSend(new __Usual(zoznameDesk), "PridajListBoxyZoznamOkno", new __Usual[] { aRiadok });
                IVarPut(zoznameDesk, "Origin", new __Usual(new VO.Point(5, 20)));
                __InternalSend(new __Usual(zoznameDesk), "show", new __Usual[0]);
                // An empty E_eDesk replaces the values left by the loop (those of the last box)
                // with the failure result.
                if (Empty(IVarGet(zoznameDesk, "E_eDesk"))) {
                    zoznamEDesk[0, 1] = "";
                    zoznamEDesk[1, 1] = "XXX";
                } else {
                    zoznamEDesk[0, 1] = IVarGet(zoznameDesk, "E_eDesk");
                    zoznamEDesk[1, 1] = IVarGet(zoznameDesk, "E_Status");
                    // The chosen status comes from the list rows spelled "Áno". Lowering it and
                    // comparing turns it into "Ano", the same spelling as the single-box path,
                    // while "Nie" passes through unchanged.
                    if (__StringEquals(XSharp.Core.Functions.Lower((string)zoznamEDesk[1, 1]), "áno")) {
                        zoznamEDesk[1, 1] = "Ano";
                    }
                }
            }


            // Reached with exactly one box found, or after the selection window; in both cases the
            // caller gets the array allocated at the start.
            return zoznamEDesk;

        }


        /// <summary>
        /// The VratIdentitu_IRSP2 function.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "eDeskID", "givenName", "familyName", "personalID", "corporateBodyID", "prodcis", "pOpakTlac" })]
        public static __Usual VratIdentitu_IRSP2(params __Usual[] x) {

            // Unpacks positions 1 to 5 of x the same way as VratIdentitu_RB_TEAM; any missing
            // position becomes NIL.
            __Usual eDeskID;

            if (x == null) {
                eDeskID = __Usual._NIL;
            } else if (x.Length < 1) {
                eDeskID = __Usual._NIL;
            } else {
                eDeskID = x[0];
            }

            __Usual givenName;

            if (x == null) {
                givenName = __Usual._NIL;
            } else if (x.Length < 2) {
                givenName = __Usual._NIL;
            } else {
                givenName = x[1];
            }


            __Usual familyName;

            if (x == null) {
                familyName = __Usual._NIL;
            } else if (x.Length < 3) {
                familyName = __Usual._NIL;
            } else {
                familyName = x[2];
            }

            __Usual personalID;

            if (x == null) {
                personalID = __Usual._NIL;
            } else if (x.Length < 4) {
                personalID = __Usual._NIL;
            } else {
                personalID = x[3];
            }


            __Usual corporateBodyID;

            if (x == null) {
                corporateBodyID = __Usual._NIL;
            } else if (x.Length < 5) {
                corporateBodyID = __Usual._NIL;
            } else {
                corporateBodyID = x[4];
            }


            object rUMClass;
            object rObj;
            object zoznameDesk;

            __Array zoznamEDesk, aRiadok;
            int nZoznamVratene, nJ;
            object zoznamEDesktmp;
            string prekurzor_kod = "";

            // The result layout and defaults match VratIdentitu_RB_TEAM, so callers of either
            // method read the URI from [0,1] and the status from [1,1].
            zoznamEDesk = ArrayNew(2, 2);
            zoznamEDesk[0, 0] = "URI";
            zoznamEDesk[0, 1] = "";
            zoznamEDesk[1, 0] = "EdeskDeliveryLimited";
            zoznamEDesk[1, 1] = "";
            aRiadok = new __Array();

            bool lIco;

            // ak je prazdne RČ=>PO, ak nie=>FO
            lIco = Empty(personalID);

            // Creates a different automation type from VratIdentitu_RB_TEAM. The remaining flow
            // follows the same steps, with extra error reporting.
            rUMClass = __Usual.ToObject(__InternalSend(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", new __Usual[] { "vs2012lib.Fenrevia.IRSP.IRSP2" }));


            // An all-empty query is warned about and returned with "XXX" before any client is
            // created or any login is set.
            if (Empty(eDeskID) && Empty(givenName) && Empty(familyName) && Empty(personalID) && Empty(corporateBodyID)) {
                OZT("Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ");
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // The VytvorKlienta result is checked here: a non-zero ErrorCode shows its
            // ErrorMessage through OZT, but execution still goes on to the login and the lookup.
            rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VytvorKlienta", new __Usual[] { Global.Functions.GHttp_OPBK }));
            if (__Usual.__InexactNotEquals(IVarGet(rObj, "ErrorCode"), 0)) {
                OZT("VytvorKlienta", IVarGet(rObj, "ErrorMessage"));
            }

            // The login pair is read from the same two paramsam rows as in the TEAM variant,
            // trimmed.
            __InternalSend(new __Usual(rUMClass), "NastavPrihlasovacieudaje", new __Usual[] {
                XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")) });


            // Same "PO"/"FO" choice and the same eight- or nine-argument layout chosen by
            // GDatumVS2012lib as in VratIdentitu_RB_TEAM.
            if (lIco) {
                if (Global.Functions.GDatumVS2012lib < CToD("14.09.2022")) {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "PO", eDeskID, "", personalID, givenName, familyName, corporateBodyID, prekurzor_kod }));
                } else {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "PO", eDeskID, "", personalID, "", givenName, familyName, corporateBodyID, prekurzor_kod }));
                }
            } else {
                if (Global.Functions.GDatumVS2012lib < CToD("14.09.2022")) {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "FO", eDeskID, "", personalID, givenName, familyName, corporateBodyID, prekurzor_kod }));
                } else {
                    rObj = __Usual.ToObject(__InternalSend(new __Usual(rUMClass), "VratZoznamEDesk", new __Usual[] { "FO", eDeskID, "", personalID, "", givenName, familyName, corporateBodyID, prekurzor_kod }));
                }
            }

            // On a lookup error the message is also recorded through OztWrite. It gets the value
            // 3, DEF_OZT_GETIDENTITY, the CheckBox2 value of oEvidOkno, personalID and
            // corporateBodyID joined by "/", and the service's ErrorMessage. After that the "XXX"
            // result is returned.
            if (__Usual.__InexactNotEquals(IVarGet(rObj, "ErrorCode"), 0)) {
                OztWrite(3, DEF_OZT_GETIDENTITY, IVarGet(Global.Functions.oEvidOkno, "CheckBox2"), personalID + "/" + corporateBodyID, IVarGet(rObj, "ErrorMessage"));
                zoznamEDesk[0, 1] = "";
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // Zero returned boxes is treated like an error, but unlike the ErrorCode path nothing
            // is logged.
            nZoznamVratene = (int)__InternalSend(IVarGet(rObj, "result"), "Count", new __Usual[0]);
            if (nZoznamVratene == 0) {
                zoznamEDesk[0, 1] = "";
                zoznamEDesk[1, 1] = "XXX";
                return zoznamEDesk;
            }

            // The loop runs at least once here; each row shows "Áno" when EdeskStatusField equals
            // 3 and "Nie" for any other value.
            for (nJ = 0; nJ <= checked(nZoznamVratene - 1); nJ = checked(nJ + 1)) {
                zoznamEDesktmp = __Usual.ToObject(__InternalSend(IVarGet(rObj, "result"), "Get", new __Usual[] { nJ }));
                AAdd(aRiadok, new __Array(new __Usual[] {
                    IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "FormattedNameField"),
                    IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "URIFIELD"),
                    !__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Nie" : "Áno" }));
                // With a single box, these overwritten cells are the final result; with several,
                // the selection below decides.
                zoznamEDesk[0, 1] = IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "GeneralDataField")), "URIFIELD");
                zoznamEDesk[1, 1] = !__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(zoznamEDesktmp, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Nie" : "Ano";
            }

            // vyber viac eDesk
            if (nZoznamVratene > 1) {
                // The selection window behaves as in VratIdentitu_RB_TEAM: rows are added, the
                // window is shown at (5, 20), and the chosen values are read back afterwards.
                zoznameDesk = new ZoznameDesk(new __Usual(Global.Functions.oShellOkno), "eDesk");
                __InternalSend(new __Usual(zoznameDesk), "PridajListBoxyZoznamOkno", new __Usual[] { aRiadok });
                IVarPut(zoznameDesk, "Origin", new __Usual(new VO.Point(5, 20)));
                __InternalSend(new __Usual(zoznameDesk), "show", new __Usual[0]);
                if (Empty(IVarGet(zoznameDesk, "E_eDesk"))) {
                    zoznamEDesk[0, 1] = "";
                    zoznamEDesk[1, 1] = "XXX";
                } else {
                    zoznamEDesk[0, 1] = IVarGet(zoznameDesk, "E_eDesk");
                    zoznamEDesk[1, 1] = IVarGet(zoznameDesk, "E_Status");
                    // Normalises the accented "áno" from the list rows to "Ano", matching the
                    // single-box result.
                    if (__StringEquals(XSharp.Core.Functions.Lower((string)zoznamEDesk[1, 1]), "áno")) {
                        zoznamEDesk[1, 1] = "Ano";
                    }
                }
            }


            // The same array allocated at the start is returned, holding either the single box,
            // the user's choice, or "XXX".
            return zoznamEDesk;

        }

    }
}
