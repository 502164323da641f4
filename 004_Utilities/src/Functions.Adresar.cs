/*
 * Creates and looks up address-book rows in the ADRESAR table of the SQL_UCTZDROJ database,
 * reaching it through the shell window's statement methods and the oSpojenie1 connection.
 * InsertAdresar reads its positional arguments through Arg, takes the next id from GetMaxAddressId
 * and first looks for an existing row, returning that row's id instead of inserting a duplicate.
 * In GDPR mode, when G_UCT_GDPR is "ANO", street data goes to a companion KIRT row whose key is
 * the address id times three, and HladajAdresyNazov joins on that same key. HladajAdresy only
 * reports whether an ICO exists, while HladajAdresyNazov shows matching rows in an AdresyOkno
 * dialog.
 */
using System;
using System.Linq;

using System.Runtime;
using XSharp;
using XSharp.RT;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Reads one positional Clipper-style argument, returning NIL when the array is null or
        /// shorter than index + 1, so callers may pass fewer than all parameters.
        /// </summary>
        private static __Usual Arg(__Usual[] args, int index)
        {
            if (args != null && index < args.Length)
            {
                return args[index];
            }
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "pRODCIS", "pDruh", "pNAZFIR1", "pULICA", "pPSC", "pMESTO", "pPRIEZVISKO", "pMENO", "pRC", "pTitul", "pDICO", "pFAX", "pTEL", "pemail", "pPOZN", "pB_UCET", "pDoplnil" })]
        public static __Usual InsertAdresar(params __Usual[] x)
        {
            __Usual pRODCIS = Arg(x, 0);
            __Usual pDruh = Arg(x, 1);
            __Usual pNAZFIR1 = Arg(x, 2);
            __Usual pULICA = Arg(x, 3);
            __Usual pPSC = Arg(x, 4);
            __Usual pMESTO = Arg(x, 5);
            __Usual pPRIEZVISKO = Arg(x, 6);
            __Usual pMENO = Arg(x, 7);
            __Usual pRC = Arg(x, 8);
            __Usual pTitul = Arg(x, 9);
            __Usual pDICO = Arg(x, 10);
            __Usual pFAX = Arg(x, 11);
            __Usual pTEL = Arg(x, 12);
            __Usual pemail = Arg(x, 13);
            __Usual pPOZN = Arg(x, 14);
            __Usual pB_UCET = Arg(x, 15);
            __Usual pDoplnil = Arg(x, 16);

            int wID_ADR;
            int wP_RET;
            string csql = "";
            string wORTEL = "";
            string wPSC = "";
            string wMESTO = "";

            // New rows get max(ID_ADR) + 1. A result of 0, which GetMaxAddressId also returns on a
            // query error, stops the insert, so the very first row of an empty table cannot be
            // written here.
            wID_ADR = (int)GetMaxAddressId();
            if (wID_ADR == 0)
            {
                LogMessage("Chyba pri zápise do ADRESAR", "iID_ADR = 0, zápis bude ukončený.");
                return "";
            }

            // Splits the street at its last space or dot, scanning backwards from the
            // second-to-last character. For "Hlavna 12", the loop stops at n = 7, giving wORTEL =
            // "12" and wMESTO = "Hlavna". If no separator is found, n reaches 0, both parts stay
            // empty, and an empty street skips the loop entirely.
            wPSC = (string)pULICA;
            uint n = Len(wPSC);
            uint i = Len(wPSC);
            while (i >= 1)
            {
                n = n - 1;
                if (SubStr(wPSC, n, 1) == " " || SubStr(wPSC, n, 1) == ".")
                    break;
                if (n == 0)
                    break;
                i = i - 1;
            }
            if (n == 0)
            {
                wORTEL = "";
                wPSC = "";
            }
            else
            {
                wORTEL = SubStr(wPSC, n + 1);
                wMESTO = SubStr(wPSC, 1, n - 1);
            }

            // The duplicate check depends on the kind of record: a truthy pDruh matches ICO_ORG
            // plus the first three characters of name and street, otherwise only rodcis is matched
            // against pRC.
            if (pDruh)
            {
                csql = "rtrim(ICO_ORG)='" + SqlText(pRC) + "' and left(nazfir1,3)='" + SqlText(Left((string)pPRIEZVISKO, 3)) + "' and left(ulica,3)='" + SqlText(Left((string)pULICA, 3)) + "'";
            }
            else
            {
                csql = "rtrim(rodcis)='" + SqlText(pRC) + "'";
            }

            // The extra SQL logging runs only when G_THINK is set or the SQL login is "devuser",
            // case-insensitively.
            if (G_THINK || __StringEquals(Lower(SQL_KOD_LOGIN), "devuser"))
            {
                LogMessage("THINK/devuser-" + pRC + " hľadaj v Adresari", "select * from " + SQL_UCTZDROJ + ".dbo.ADRESAR where " + csql);
            }

            wP_RET = (int)SelectValueNumeric(SQL_UCTZDROJ + ".dbo.ADRESAR", "id_adr", csql);
            // An existing match is not an error, because its id is returned as a trimmed string
            // just like a newly inserted one.
            if (wP_RET > 0)
            {
                if (G_THINK || __StringEquals(Lower(SQL_KOD_LOGIN), "devuser"))
                {
                    LogMessage(pRC + " už existuje v Adresari-" + AllTrim(Str(wP_RET)), "select * from " + SQL_UCTZDROJ + ".dbo.ADRESAR where " + csql);
                }

                return AllTrim(Str(wP_RET));
            }

            // The VALUES list has no column list, so every literal is positional and must stay in
            // the table's column order; adding, removing or reordering any line shifts every
            // following column.
            csql = "INSERT INTO " + SQL_UCTZDROJ + ".dbo.ADRESAR ";
            csql += "Values(";
            csql += AllTrim(Str(wID_ADR + 1)) + ",";
            // A truthy pDruh writes "P", otherwise "F", and the same flag decides below whether
            // pRC and the surname go to their person columns or to a separate column written only
            // when pDruh is truthy.
            csql += "'" + (pDruh ? "P" : "F") + "',";
            csql += "'',";
            csql += "'SK',";
            csql += "'',";
            csql += "'P',";
            csql += "'',";
            csql += "'" + SqlText(pPRIEZVISKO) + "',";
            csql += "'',";
            // In GDPR mode the street and its leading part are blanked here and written to KIRT
            // before the commit.
            if (__StringEquals(G_UCT_GDPR, "ANO"))
                csql += "'',";
            else
                csql += "'" + SqlText(pULICA) + "',";
            // The postal code is reformatted as its first three and last two characters, for
            // example "81101" becomes "811 01", followed here by the city.
            csql += "'" + SqlText(Left((string)pPSC, 3)) + " " + SqlText(Right((string)pPSC, 2)) + " " + SqlText(pMESTO) + "',";
            if (!pDruh)
                csql += "'" + SqlText(pPRIEZVISKO) + "',";
            else
                csql += "'',";
            csql += "'" + SqlText(pMENO) + "',";
            csql += "'',";
            if (!pDruh)
                csql += "'" + SqlText(pRC) + "',";
            else
                csql += "'',";
            csql += "'',";
            csql += "'" + SqlText(pTitul) + "',";
            csql += "'',";
            if (__StringEquals(G_UCT_GDPR, "ANO"))
                csql += "'',";
            else
                csql += "'" + SqlText(wMESTO) + "',";
            csql += "'" + SqlText(wORTEL) + "',";
            csql += "'',";
            csql += "'',";
            csql += "'" + SqlText(Left((string)pPSC, 3)) + " " + SqlText(Right((string)pPSC, 2)) + "',";
            csql += "'" + SqlText(pMESTO) + "',";
            csql += "'',";
            csql += "'', ";
            csql += "'',";
            csql += "'',";
            csql += "'',";
            csql += "'',";
            csql += "'',";
            if (pDruh)
                csql += "'" + SqlText(pRC) + "',";
            else
                csql += "'',";
            csql += "'" + SqlText(pDICO) + "',";
            csql += "'',";
            csql += "'',";
            csql += "'" + SqlText(pFAX) + "',";
            csql += "'" + SqlText(leftJustify(pTEL, 20)) + "',";
            csql += "'" + SqlText(pemail) + "',";
            csql += "'" + SqlText(pPOZN) + "',";
            csql += "'" + SqlText(pB_UCET) + "',";
            csql += "'',";
            csql += "'',";
            csql += "'',";
            csql += "'DaP',";
            csql += "'" + SqlText(pDoplnil) + "',";
            csql += "'',";
            csql += "'',";
            csql += "'',";
            // pRODCIS is written unquoted through Str, so it must be numeric.
            csql += Str(pRODCIS) + ",";
            csql += "0,";
            csql += "'',";
            csql += "'')";
            // In GDPR mode the ADRESAR row is committed together with the KIRT row.
            if (Send(oShellOkno, "StmtExec", csql))
            {
                if (G_THINK || __StringEquals(Lower(SQL_KOD_LOGIN), "devuser"))
                {
                    LogMessage("THINK/devuser-INSERT INTO SAMONEUR.DBO.ADRESAR", csql);
                }
                if (__StringEquals(G_UCT_GDPR, "ANO"))
                {
                    // The KIRT key (id + 1) * 3 must match the join k.kiri = a.id_adr * 3 in
                    // HladajAdresyNazov, for example id 41 gives 123. The row holds the full
                    // street and its leading part.
                    csql = "INSERT INTO " + SQL_UCTZDROJ + ".dbo.KIRT Values(";
                    csql += Str((wID_ADR + 1) * 3) + ",";
                    csql += "'" + SqlText(pULICA) + "',";
                    csql += "'" + SqlText(wMESTO) + "')";
                    if (Send(oShellOkno, "StmtExec", csql))
                    {
                        Send(oShellOkno, "Commit");
                    }
                    else
                    {
                        // If the KIRT insert fails, the ADRESAR insert is rolled back as well and
                        // "" is returned, so no address row exists without its street data.
                        Send(oShellOkno, "Rollback");
                        return "";
                    }
                }
                else
                {
                    Send(oShellOkno, "Commit");
                }
                // Success returns the new id as a trimmed string, and every failure path returns
                // "".
                return AllTrim(Str(wID_ADR + 1));
            }
            else
            {
                Send(oShellOkno, "Rollback");
            }
            return "";
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual GetMaxAddressId(params __Usual[] x)
        {
            SQLSelect oSel;

            int iID = 0;

            string cSQL = "";
            // Returns the largest ID_ADR, or 0 when ShowSelError_xide reports a failed select or
            // the result has no row at all.
            cSQL = "Select hodn=max(ID_ADR) from " + SQL_UCTZDROJ + ".dbo.ADRESAR";

            oSel = new SQLSelect(cSQL, oSpojenie1);
            oSel.Execute();

            if (!ShowSelError_xide(false, false, oSel))
            {
                return 0;
            }
            // EoF together with BoF means an empty result set, which is closed before returning.
            if ((bool)oSel.EoF && (bool)oSel.BoF)
            {
                oSel.Close();
                return 0;
            }
            iID = (int)IVarGet(oSel, "hodn");
            oSel.Close();

            return iID;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "pICO" })]
        public static __Usual HladajAdresy(params __Usual[] x)
        {
            __Usual pICO = Arg(x, 0);
            SQLSelect oSel;
            string cSQL = "";

            // Returns true if any row's ico, after trimming both sides, equals pICO, and false on
            // a select error or when nothing matches, logging "EOF" with the query in that case.
            cSQL = "Select * from " + SQL_UCTZDROJ + ".dbo.adresar where rtrim(ltrim(ico))='" + SqlText(pICO) + "'";
            oSel = new SQLSelect(cSQL, oSpojenie1);
            oSel.Execute();

            if (!ShowSelError_xide(false, false, oSel))
            {
                return false;
            }
            if ((bool)oSel.EoF && (bool)oSel.BoF)
            {
                oSel.Close();
                LogMessage("EOF", cSQL);
                return false;
            }

            oSel.Close();
            return true;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "pNazov" })]
        public static __Usual HladajAdresyNazov(params __Usual[] x)
        {
            __Usual pNazov = Arg(x, 0);
            SQLSelect oSel;
            object oDlg;
            string cSQL = "";

            // Matches any row whose nazfir1 contains pNazov. In GDPR mode it joins KIRT so the
            // dialog also receives the street data stored there.
            if (__StringEquals(G_UCT_GDPR, "ANO"))
            {
                cSQL = "Select * from " + SQL_UCTZDROJ + ".dbo.adresar a," + SQL_UCTZDROJ + ".dbo.KIRT k where nazfir1 like '%" + SqlText(pNazov) + "%'";
                cSQL += " and k.kiri=a.id_adr*3";
            }
            else
            {
                cSQL = "Select * from " + SQL_UCTZDROJ + ".dbo.adresar where nazfir1 like '%" + SqlText(pNazov) + "%'";
            }
            oSel = new SQLSelect(cSQL, oSpojenie1);
            oSel.Execute();
            if (!ShowSelError_xide(false, false, oSel))
            {
                return "";
            }
            if ((bool)oSel.EoF && (bool)oSel.BoF)
            {
                oSel.Close();
                return "";
            }

            // The dialog gets its columns before its list boxes are filled from oSel, and the
            // select is closed only after the dialog has been shown.
            oDlg = new AdresyOkno(oShellOkno);
            Send(oDlg, "PridajColumnAdresy");
            Send(oDlg, "PridajListBoxy", oSel);

            IVarPut(oDlg, "Origin", new Point(5, 20));
            // The query text is appended to the dialog caption, so the filter in use is visible to
            // the user.
            IVarPut(oDlg, "caption", IVarGet(oDlg, "caption") + "  " + cSQL);
            Send(oDlg, "show");

            oSel.Close();

            // The result is whatever the dialog has left in its P_RET variable once show returns.
            return IVarGet(oDlg, "P_RET");
        }
    }
}
