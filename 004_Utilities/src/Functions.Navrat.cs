/*
 * Closes the window passed as pSELF and returns control to the evidence list windows, working only
 * through late-bound calls on shared global windows and flags. It reads the rodcis field of that
 * window's server and then takes one of three exits: a captioned or "Žurnál" window, a list with
 * CheckBox2 ticked, or the ordinary case. The first two may rebuild EvidFilter as a rodcis
 * subquery over UnicavoFilter and reopen the list through the shell. The ordinary exit may first
 * update the shortcut count and installments, and two of its checks return early with the window
 * left open.
 */
#pragma warning disable 1591
#pragma warning disable RS0169
using XSharp;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
    /// <summary>
    /// The _Navrat function.
    /// </summary>
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pPocet", "pSELF" })]
        public static __Usual F_Návrat(params __Usual[] args)
        {
            // Arguments arrive positionally, as pPocet then pSELF. A null array or a short one
            // leaves the missing values as NIL.
            int nArgs;
            if (args == null)
                nArgs = 0;
            else
                nArgs = args.Length;

            __Usual pPocet;
            if (nArgs < 1)
                pPocet = __Usual._NIL;
            else
                pPocet = args[0];

            __Usual pSELF;
            if (nArgs < 2)
                pSELF = __Usual._NIL;
            else
                pSELF = args[1];

            int iRodCis;
            string cCaption = "";
            string cFilter = "";

            MONITOR("********** _Návrat");
            InfoDokladyShow();

            LateSend(oShellOkno, "EnableMaxBox", true);
            LateSend(oShellOkno, "EnableMinBox", true);
            LateSend(oShellOkno, "EnableSystemMenu", true);

            SQL_BYORDER = "";
            oAktualneOkno = null;

            object self = __Usual.ToObject(pSELF);

            // A NIL field value becomes 0. FIELDGET is sent twice: once for the NIL test and once
            // for the value.
            iRodCis = (int)(!RT.IsNil(LateSend(ServerOf(self), "FIELDGET", DbColumnNames._rodcis))
                ? LateSend(ServerOf(self), "FIELDGET", DbColumnNames._rodcis)
                : (__Usual)0);
            // A negative value is turned positive, so -123 becomes 123.
            if (iRodCis < 0)
            {
                iRodCis = (int)RT.Abs(iRodCis);
            }

            cCaption = (string)JePomocna(LateGet(self, "caption"));
            // Core.At returns a 1-based position, or 0 when the text is absent. This branch is
            // taken when JePomocna gave a non-empty caption or when the window caption contains
            // "Žurnál".
            if (!RT.Empty(cCaption) || Core.At("Žurnál", (string)LateGet(self, "caption")) != 0)
            {
                if (PAR_PRENOS_FILTRA && (bool)LateGet(oEvidOkno, "CheckBox2") && !RT.Empty(UnicavoFilter))
                {
                    if (RT.Empty(cCaption))
                    {
                        // For "Žurnál práce" the table name gets the year appended, except for
                        // 2011. With G_ROK "2015" it is p_zurnal2015, and with "2011" it is plain
                        // p_zurnal. The filter string is closed in place here.
                        if (Core.At("Žurnál práce", (string)LateGet(self, "caption")) != 0)
                            cCaption = "p_zurnal" + (!RT.__StringEquals(G_ROK, "2011") ? G_ROK : "");
                        else
                            cCaption = "e_zurnal";
                        EvidFilter = " rodcis in (select rodcis from " + cCaption + " where " + UnicavoFilter + ")";
                    }
                    else
                    {
                        if (RT.__StringEquals(cCaption, "uhrady"))
                        {
                            EvidFilter = " rodcis in (select rodcis from " + G_DBUHRADY + " where " + UnicavoFilter;
                            EvidFilter = EvidFilter + " and " + G_KSPodmienkaUhrady;
                        }
                        else
                        {
                            EvidFilter = " rodcis in (select rodcis from " + cCaption + " where " + UnicavoFilter;
                            // Adds the first G_INDKS entry as the ks value and G_RokPodmienka. An
                            // example result is " rodcis in (select rodcis from X where F and
                            // ks='K' and R".
                            EvidFilter = (string)((__Usual)EvidFilter + ((__Usual)" and ks='" + G_INDKS[0] + (__Usual)"' and " + (__Usual)G_RokPodmienka));
                        }
                        // Closes the parenthesis left open by both inner branches.
                        EvidFilter = EvidFilter + ")";
                    }

                    // Re_OpenEvidOkno is called after EvidFilter is set, and its result is passed
                    // to the shell as the third argument of ReOpenEvidOkno.
                    cFilter = (string)Re_OpenEvidOkno();
                    LateSend(oShellOkno, "ReOpenEvidOkno", __Usual._NIL, __Usual._NIL, cFilter);
                }
                // Filter state is cleared only after it has been used, so the next window starts
                // unfiltered.
                UnicavoFilter = "";
                PodmTried = "";
                FORMATNAME = "EVIDPOPL";

                // Installments are refreshed only for a "splatky" caption, in any letter case, and
                // only when CheckBox2 is unticked. The rodcis value is sent as trimmed text.
                if (G_ZMLUVY_VIAC_SPLATOK && !(bool)LateGet(oEvidOkno, "CheckBox2"))
                {
                    if (RT.__StringEquals(Core.Lower(cCaption), "splatky"))
                    {
                        LateSend(OwnerOf(self), "AktualizujSplatky", Core.AllTrim(RT.Str(iRodCis)));
                    }
                }

                LateSend(self, "EndWindow", true);

                // The caption is read again after EndWindow to skip NastavPrav for "Žurnál"
                // windows.
                if (!(Core.At("Žurnál", (string)LateGet(self, "caption")) != 0))
                {
                    LateSend(oEvidOknoBr, "NastavPrav");
                }

                LateSend(oEvidOkno, "NastavFocus", G_FOCUS_EVIDPOPL);

                MONITOR("##### koniec _Návrat");
                return __Usual._NIL;
            }

            if (G_DANZNEHN)
            {
                LateSend(oInfoKataster, "hide");
            }

            if ((bool)LateGet(oEvidOkno, "CheckBox2"))
            {
                if (PAR_PRENOS_FILTRA && !RT.Empty(UnicavoFilter))
                {
                    // The FORMATNAME subquery is ANDed onto any existing EvidFilter instead of
                    // replacing it. FORMATNAME must still hold its current value here, because the
                    // reset that follows overwrites it.
                    if (!RT.Empty(EvidFilter))
                        EvidFilter = EvidFilter + " and rodcis in (select rodcis from " + FORMATNAME + " where " + UnicavoFilter + ")";
                    else
                        EvidFilter = " rodcis in (select rodcis from " + FORMATNAME + " where " + UnicavoFilter + ")";
                    cFilter = (string)Re_OpenEvidOkno();
                    LateSend(oShellOkno, "ReOpenEvidOkno", __Usual._NIL, __Usual._NIL, cFilter);
                }
                UnicavoFilter = "";
                PodmTried = "";
                FORMATNAME = "EVIDPOPL";
                G_SKRATKA = "";

                LateSend(self, "EndWindow", true);

                LateSend(oEvidOknoBr, "NastavPrav");
                LateSend(oEvidOkno, "NastavFocus", G_FOCUS_EVIDPOPL);

                MONITOR("##### koniec _Návrat");
                return __Usual._NIL;
            }

            // A missing or zero rodcis falls back to G_RODCIS.
            if (iRodCis == 0)
            {
                iRodCis = G_RODCIS;
            }

            // While UnicavoFilter is non-empty, only a message is shown. The window stays open and
            // no state is cleared.
            if (RT.Len(UnicavoFilter) != 0)
            {
                OZT("Oznam", "Zruš filter");

                MONITOR("##### koniec _Návrat");
                return __Usual._NIL;
            }

            // Shortcut and installment work is skipped in read-only mode, and also when G_ROZDEL
            // is 0, G_DANZNEHN is set and both conditions are empty.
            if (!(G_IbaCitanie || (G_ROZDEL == 0 && G_DANZNEHN && RT.Empty(G_PODMIENKA) && RT.Empty(G_PODMIENKAP))))
            {
                // Either branch passes -1 when pPocet was supplied or the server has no records,
                // and passes the record count otherwise.
                if (!G_DANZNEHN && (!RT.IsNil(pPocet) || ServerRecCount(self) == 0))
                {
                    LateSend(oEvidOknoBr, "NastavSkratka", -1);
                }
                else
                {
                    if (!RT.IsNil(pPocet) || ServerRecCount(self) == 0)
                        LateSend(oEvidOknoBr, "NastavSkratka", -1);
                    else
                        LateSend(oEvidOknoBr, "NastavSkratka", ServerRecCount(self));
                }

                if (G_DANZNEHN)
                {
                    // On a false result, the owner's changes are rolled back and the method
                    // returns without closing the window.
                    if (!(bool)LateSend(OwnerOf(self), "AktPocetSplatok", Core.AllTrim(RT.Str(iRodCis))))
                    {
                        LateSend(self, "WarningMessage", "Chyba pri aktualizácii splátok", "Je nutný prepočet splátok !");
                        LateSend(OwnerOf(self), "Rollback");

                        MONITOR("##### koniec _Návrat");
                        return __Usual._NIL;
                    }
                }
            }
            // This is the common closing sequence. It is reached only after every check above has
            // passed.
            UnicavoFilter = "";
            PodmTried = "";
            FORMATNAME = "EVIDPOPL";
            G_SKRATKA = "";

            LateSend(self, "EndWindow", true);

            LateSend(oEvidOknoBr, "NastavPrav");
            LateSend(oEvidOkno, "NastavFocus", G_FOCUS_EVIDPOPL);

            MONITOR("##### koniec _Návrat");
            return __Usual._NIL;
        }

        /// <summary>
        /// Calls the named method late-bound on target, wrapping target as a usual value.
        /// </summary>
        private static __Usual LateSend(object target, string method, params __Usual[] arguments)
        {
            return RT.__InternalSend(new __Usual(target), method, arguments);
        }

        /// <summary>
        /// Reads an instance variable by name at run time.
        /// </summary>
        private static __Usual LateGet(object target, string member)
        {
            return RT.IVarGet(target, member);
        }

        /// <summary>
        /// Unwraps the window's server value to a plain object so it can be the target of further
        /// late-bound calls.
        /// </summary>
        private static object ServerOf(object window)
        {
            return __Usual.ToObject(LateGet(window, "server"));
        }

        private static object OwnerOf(object window)
        {
            return __Usual.ToObject(LateGet(window, "owner"));
        }

        /// <summary>
        /// Gives the RECCOUNT value of the window's server. Callers compare it with 0 or pass it on
        /// unchanged.
        /// </summary>
        private static __Usual ServerRecCount(object window)
        {
            return LateGet(ServerOf(window), "RECCOUNT");
        }
    }
}
