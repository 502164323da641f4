using System.Linq;
using XSharp;
using XSharp.RDD;

using Global;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {

        [XSharp.Internal.ClipperCallingConvention(new string[] { "meno" })]
        static public __Usual StmtSelectEuro(params __Usual[] x)
        {
            int matP = x?.Length ?? 0;

            __Usual meno = matP>=1 ? x[0] : __Usual._NIL ;

            string strsql = "";
            // When no name below matches, strsql stays empty and only the trailing ",* from" part
            // is returned.
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "splatky"))
            {
                // Each amount column becomes a rounded product with GEuroKurzS under the same name
                // with an "e" prefix, so suma is returned as esuma. The rate is spliced into the
                // SQL as text.
                strsql = "select round(suma*" + GEuroKurzS + ",0) as esuma";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(splzvysok*" + GEuroKurzS + ",0) as esplzvysok";
            }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "nedopl"))
            {
                strsql = "select round(nedopl*" + GEuroKurzS + ",0) as enedopl";
                strsql = strsql + ",round(preplatok*" + GEuroKurzS + ",0) as epreplatok";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(zvysok*" + GEuroKurzS + ",0) as ezvysok";
            }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "dovpredpis"))
            {
                strsql = "select round(dovpredpis*" + GEuroKurzS + ",0) as edovpredpis";
                strsql = strsql + ",round(preplatok*" + GEuroKurzS + ",0) as epreplatok";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(zvysok*" + GEuroKurzS + ",0) as ezvysok";
            }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "pokuty"))
            {
                strsql = "select round(pokuta*" + GEuroKurzS + ",0) as epokuta";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(zvysok*" + GEuroKurzS + ",0) as ezvysok";
            }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "urok1"))
            {
                strsql = "select round(sumapen*" + GEuroKurzS + ",0) as esumapen";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(zvysok*" + GEuroKurzS + ",0) as ezvysok";
            }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "urok"))
            {
                strsql = "select round(urokcelkom*" + GEuroKurzS + ",0) as eurokcelkom";
                strsql = strsql + ",round(urokuhrady*" + GEuroKurzS + ",0) as eurokuhrady";
                strsql = strsql + ",round(urokzvysok*" + GEuroKurzS + ",0) as eurokzvysok";
             }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "penale") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "penale1"))
            {
                strsql = "select round(sumapen*" + GEuroKurzS + ",0) as esumapen";
                strsql = strsql + ",round(uhrady*" + GEuroKurzS + ",0) as euhrady";
                strsql = strsql + ",round(zvysok*" + GEuroKurzS + ",0) as ezvysok";
             }
            else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)meno), "doklady"))
            {
                strsql = "select round(sumadokl*" + GEuroKurzS + ",0) as esumadokl";
            }

            // meno is both the branch key and the table name. The appended ",*" keeps every
            // original column next to the converted ones.
            strsql = (string)(strsql + (",* from " + meno));

            return strsql;
        }



        [XSharp.Internal.ClipperCallingConvention(new string[] { "oSel" })]
        static public __Usual MySkip(params __Usual[] x)
        {
            int matP = x?.Length ?? 0;
            __Usual oSel = matP>=1 ? x[0] : __Usual._NIL ;
            G_MySkipEof = false;
            // The skip is refused at the last record (RECNO equal to RECCOUNT) as well as at EOF,
            // so the cursor stays on the last row. Callers must test G_MySkipEof, since the return
            // value is always NIL.
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSel), "RECCOUNT"), XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSel), "RECNO")) || (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSel), "EOF"))
            {
                G_MySkipEof = true;
                return __Usual._NIL;
            }
            else
            {
                XSharp.RT.Functions.__InternalSend(oSel, "skip", new __Usual[0]);
            }

            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "pnedpopis", "prok", "pformat", "pdzn" })]
        static public __Usual NaplnPopisNedopl(params __Usual[] x)
        {
            int matP = x?.Length ?? 0;
            __Usual pnedpopis = matP>=1 ? x[0] : __Usual._NIL ;
            __Usual prok = matP>=2 ? x[1] : __Usual._NIL ;
            __Usual pformat = matP>=3 ? x[2] : __Usual._NIL ;
            __Usual pdzn = matP>=4 ? x[3] : __Usual._NIL ;

            string retval = "";
            // The order of the checks decides the wording. A description containing both "pokut"
            // and "úrok" is worded as a fine. At returns a 1-based position and 0 when the text is
            // absent, so "> 0" and "!= 0" mean the same here.
            if (XSharp.Core.Functions.At("pokut", XSharp.Core.Functions.Lower((string)pnedpopis)) != 0)
            {
                retval = (string)(__Usual)("Nedoplatok pokuty za rok " + prok);
            }
            else if (XSharp.Core.Functions.At("úrok", XSharp.Core.Functions.Lower((string)pnedpopis)) > 0 || XSharp.Core.Functions.At("penál", XSharp.Core.Functions.Lower((string)pnedpopis)) != 0)
            {
                retval = (string)(__Usual)("Nedoplatok úroku za rok " + prok);
            }
            else if (XSharp.Core.Functions.At("dov", XSharp.Core.Functions.Lower((string)pnedpopis)) > 0 && XSharp.Core.Functions.At("predpis", XSharp.Core.Functions.Lower((string)pnedpopis)) != 0)
            {
                retval = (string)(__Usual)("Nedoplatok dov.predpisu za rok " + prok);
            }
            else
            {
                // This is the fallback for any other description. pdzn selects the fixed word
                // "dane", otherwise pformat is inserted as given.
                if ((bool)pdzn)
                {
                    retval = (string)(__Usual)("Nedoplatok dane za rok " + prok);
                }
                else
                {
                    retval = (string)(__Usual)("Nedoplatok " + pformat + " za rok " + prok);
                }
            }

            return retval;
        }





        [XSharp.Internal.ClipperCallingConvention(new string[] { "par1", "pocet" })]
        static public __Usual xxxDoplnMedzery(params __Usual[] x)
        {
            int matP = x?.Length ?? 0;
            __Usual par1 = matP>=1 ? x[0] : __Usual._NIL ;
            __Usual pocet = matP>=2 ? x[1] : __Usual._NIL ;

            // The result always has exactly pocet characters. ("ab", 5) gives "ab   ", and
            // ("abcdef", 3) gives "abc".
            if ((__Usual)XSharp.RT.Functions.Len(par1) >= pocet)
            {
                return XSharp.RT.Functions.SubStr(par1, 1, pocet);
            }
            else
            {
                return par1 + (__Usual)XSharp.Core.Functions.Space((uint)(pocet - (__Usual)XSharp.RT.Functions.Len(par1)));
            }
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        static public __Usual SpracujIni(params __Usual[] x)
        {

            string mDAP_INI = "";
            string mINI_OZTT = "";
            string m_ok = "";
            string mAktualnyDatum = "";
            mDAP_INI = (string)(__Usual) (Vrat_Dap_ini("SpracujIni"));
            // Without a configuration path no global is touched and false is returned.
            if (XSharp.RT.Functions.Empty(mDAP_INI))
            {
                return false;
            }
            else
            {
                G_TlacVzor = (string)(__Usual) (VYB_PARAM("TlacVzor", mDAP_INI));
                SQL_KOD = (string)(__Usual) (VYB_PARAM("SQL_KOD", mDAP_INI));
                // The value read from the file is kept here separately from SQL_KOD.
                SQL_KOD_Z_INI = SQL_KOD;

                SQL_HESLO = (string)(__Usual) (VYB_PARAM("SQL_HESLO", mDAP_INI));

                SQL_ODBC_ZDROJ = (string)(__Usual) (VYB_PARAM("SQL_ODBC_ZDROJ", mDAP_INI));

                SQL_DATABAZA = (string)(__Usual) (VYB_PARAM("SQL_DATABAZA", mDAP_INI));

                m_ok = (string)(__Usual) (VYB_PARAM("KontrolaHesla", mDAP_INI));
                if (!XSharp.RT.Functions.Empty(m_ok))
                {
                    G_KontrolaHesla = m_ok;
                    // An unknown value is still stored in G_KontrolaHesla. It is only logged.
                    if (!(XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(G_KontrolaHesla), "iba_kody") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(G_KontrolaHesla), "iba_sql") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(G_KontrolaHesla), "kody_aj_sql") ))
                    {
                        LogMessage((string)(__Usual) ("Upozornenie - nepovolený paramater " + G_KontrolaHesla), "Hodnota pre kód KontrolaHesla môže byť iba_kody,iba_sql alebo kody_aj_sql");
                    }
                }

                G_OZT_KILL = (string)(__Usual) (VYB_PARAM("G_OZT_KILL", mDAP_INI));

                G_IDMENO = (string)(__Usual) (VYB_PARAM("MENO", mDAP_INI));

                G_TELEFON = (string)(__Usual) (VYB_PARAM("TELEFON", mDAP_INI));

                G_ID1 = (string)(__Usual) (VYB_PARAM("ID1", mDAP_INI));

                G_ID2 = (string)(__Usual) (VYB_PARAM("ID2", mDAP_INI));

                G_VEDUCI = (string)(__Usual) (VYB_PARAM("VEDUCI", mDAP_INI));

                G_BANKA = (string)(__Usual) (VYB_PARAM("Banka", mDAP_INI));

                G_VERSION = (string)(__Usual) (VYB_PARAM("VERSION", mDAP_INI));

                // These flags are true only for "ano" in any letter case. A missing key or any
                // other value gives false.
                G_InfoDoklady = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("InfoDoklady", mDAP_INI))), "ano");

                GRZaznamCezDoklad = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("RZaznamCezDoklad", mDAP_INI))), "ano");

                G_InfoTelverel = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("InfoTelverel", mDAP_INI))), "ano");

                G_ExportDoExcel = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("ExportDoExcel", mDAP_INI))), "ano");

                G_UhradyIba6 = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("UhradyIba6", mDAP_INI))), "ano");

                GEvidobyvTest = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)(__Usual) (VYB_PARAM("EvidobyvTest", mDAP_INI))), "ano");

                m_ok = (string)(__Usual) (VYB_PARAM("StartRok", mDAP_INI));
                if (!XSharp.RT.Functions.Empty(m_ok))
                {
                    NastavRok(m_ok);
                }

                if (!XSharp.RT.Functions.Empty(VYB_PARAM("NovaVerzia", mDAP_INI)))
                {
                    GNovaVerzia = XSharp.Core.Functions.AllTrim((string)(__Usual) (VYB_PARAM("NovaVerzia", mDAP_INI)));
                }

                // The xsharp-specific version replaces NovaVerzia only when the running G_VERSION
                // contains ".xsharp" and the key is not empty.
                if (XSharp.Core.Functions.At(".xsharp", XSharp.Core.Functions.Lower(G_VERSION)) != 0)
                {
                    mINI_OZTT = XSharp.Core.Functions.AllTrim((string)(__Usual) (VYB_PARAM("NovaVerzia_xsharp", mDAP_INI)));
                    if (!XSharp.RT.Functions.Empty(mINI_OZTT))
                    {
                        GNovaVerzia = mINI_OZTT;
                    }
                }

                // This is reset first, so a key missing from the file clears a value left from an
                // earlier call.
                G_OPBK = "";
                if (!XSharp.RT.Functions.Empty(VYB_PARAM("OPBK", mDAP_INI)))
                {
                    G_OPBK = (string)(__Usual) (VYB_PARAM("OPBK", mDAP_INI));
                }

                GVjazdZrusenie = "";
                if (!XSharp.RT.Functions.Empty(VYB_PARAM("VjazdZrusenie", mDAP_INI)))
                {
                    GVjazdZrusenie = (string)(__Usual) (VYB_PARAM("VjazdZrusenie", mDAP_INI));
                }

                // Unlike the flags above, this comparison does not lower-case the value.
                // G_INI_OZTT is only ever set to true here and is never cleared.
                if (__Usual.__InexactEquals(VYB_PARAM("INI_OZTT", mDAP_INI), "ano"))
                {
                    G_INI_OZTT = true;
                }

                // This runs after StartRok, so the year taken from AktualnyDatum is what G_ROK
                // holds when it returns. A date in year N gives G_ROK "N" and G_ROK_OLD "N-1".
                mAktualnyDatum = (string)(__Usual) (VYB_PARAM("AktualnyDatum", mDAP_INI));
                if (!XSharp.RT.Functions.Empty(mAktualnyDatum))
                {
                    GToDay = XSharp.RT.Functions.CToD(mAktualnyDatum);
                    G_ROK = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Year(GToDay)));
                    A_ROK = G_ROK;
                    G_ROK_OLD = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(G_ROK) - 1));
                }

                G_OPBK_NEZOBRAZOVAT = false;
                if (!XSharp.RT.Functions.Empty(VYB_PARAM("OPBK_NEZOBRAZOVAT", mDAP_INI)))
                {
                    if (__Usual.__InexactEquals(VYB_PARAM("OPBK_NEZOBRAZOVAT", mDAP_INI), "ano"))
                    {
                        G_OPBK_NEZOBRAZOVAT = true;
                    }
                }

                return true;
            }
        }



        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        static public __Usual SpracujCmd(params __Usual[] x)
        {

            string mPar = "";
            string pSb = "";
            string pKnizn = "";

            // This depends on G_TlacVzor, which SpracujIni fills, so SpracujIni must run first.
            pSb = G_TlacVzor + "\\cmd\\Dap.cmd";
            if (XSharp.Core.Functions.File(pSb))
            {
                mPar = XSharp.Core.Functions.MemoRead(pSb);
                // "rem" found after position 10 means "cavo". Text at the very start, or not found
                // at all (At returns 0), means "xsharp".
                if (XSharp.Core.Functions.At("rem", XSharp.Core.Functions.Lower(mPar)) > 10)
                {
                    pKnizn = "cavo";
                }
                else
                {
                    pKnizn = "xsharp";
                }
            }
            else
            {
                // A missing command file gives an empty string, not one of the two runtime names.
                return "";
            }

            return pKnizn;
        }

    }
}
