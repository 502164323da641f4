/*
 * Builds SQL INSERT statements and runs them: one function writes a row into PREDPISY and the
 * other writes a row into POLOZKY, both in the database named by SQL_UCTZDROJ. Each function takes
 * positional Clipper-style arguments and sets any missing trailing ones to NIL. It then formats
 * every value as a literal inside a single VALUES list and passes the finished text to oShellOkno
 * as a StmtExec message. If execution fails, a Rollback message is sent to the same object and
 * false is returned; on success the result is true. The two functions share only SQL_UCTZDROJ and
 * oShellOkno, and neither needs the other to run first.
 */
using System;

using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static System.Diagnostics.Debug;


namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// The 38 names give the positional order that maps onto x[0] through x[37] below, so
        /// adding or reordering a parameter means editing this list, the unpacking and the VALUES
        /// text together.
        /// </summary>
        [ClipperCallingConvention(new string[] { "IDp", "TYPp", "DDp", "STAVUHRp", "EVCp", "OBJEDp", "AKCIAp", "VARSYMp", "KONSYMp", "DAT_VYSp", "DAT_SPLp", "DAT_PLNp", "TEXTFAp", "POZNFAp", "PODNIKp", "ICOp", "FUp", "SK_TOTp", "UHRADENEp", "KUHRADEp", "BKODp", "BANKAp", "BUCETp", "SPESYMp", "TEFAp", "HSp", "DOKUHRp", "DATUHRp", "ZAL_TOTALp", "AUTOMATp", "DAT_PRIJp", "VALUTAp", "MENAp", "ATEXTp", "NEUCTp", "DAT_HKp", "TYP_FPZp", "bezkomit" })]
        public static __Usual zapisFAK(params __Usual[] x)
        {
            // A null argument array counts as zero arguments, so every parameter becomes NIL
            // instead of the indexing throwing.
            int count = x == null ? 0 : x.Length;
            // Each slot reads x[i] only when at least i+1 arguments were passed; for example, with
            // 20 arguments BKOD (x[20]) and everything after it stay NIL.
            __Usual ID = count < 1 ? __Usual._NIL : x[0]
                  , TYP = count < 2 ? __Usual._NIL : x[1]
                  , DD = count < 3 ? __Usual._NIL : x[2]
                  , STAVUHR = count < 4 ? __Usual._NIL : x[3]
                  , EVC = count < 5 ? __Usual._NIL : x[4]
                  , OBJED = count < 6 ? __Usual._NIL : x[5]
                  , AKCIA = count < 7 ? __Usual._NIL : x[6]
                  , VARSYM = count < 8 ? __Usual._NIL : x[7]
                  , KONSYM = count < 9 ? __Usual._NIL : x[8]
                  , DAT_VYS = count < 10 ? __Usual._NIL : x[9]
                  , DAT_SPL = count < 11 ? __Usual._NIL : x[10]
                  , DAT_PLN = count < 12 ? __Usual._NIL : x[11]
                  , TEXTFA = count < 13 ? __Usual._NIL : x[12]
                  , POZNFA = count < 14 ? __Usual._NIL : x[13]
                  , PODNIK = count < 15 ? __Usual._NIL : x[14]
                  , ICO = count < 16 ? __Usual._NIL : x[15]
                  , FU = count < 17 ? __Usual._NIL : x[16]
                  , SK_TOTAL = count < 18 ? __Usual._NIL : x[17]
                  , UHRADENE = count < 19 ? __Usual._NIL : x[18]
                  , KUHRADE = count < 20 ? __Usual._NIL : x[19]
                  , BKOD = count < 21 ? __Usual._NIL : x[20]
                  , BANKA = count < 22 ? __Usual._NIL : x[21]
                  , BUCET = count < 23 ? __Usual._NIL : x[22]
                  , SPESYM = count < 24 ? __Usual._NIL : x[23]
                  , TEFA = count < 25 ? __Usual._NIL : x[24]
                  , HS = count < 26 ? __Usual._NIL : x[25]
                  , DOKUHR = count < 27 ? __Usual._NIL : x[26]
                  , DATUHR = count < 28 ? __Usual._NIL : x[27]
                  , ZAL_TOTAL = count < 29 ? __Usual._NIL : x[28]
                  , AUTOMAT = count < 30 ? __Usual._NIL : x[29]
                  , DAT_PRIJ = count < 31 ? __Usual._NIL : x[30]
                  , VALUTA = count < 32 ? __Usual._NIL : x[31]
                  , MENA = count < 33 ? __Usual._NIL : x[32]
                  , ATEXT = count < 34 ? __Usual._NIL : x[33]
                  , NEUCT = count < 35 ? __Usual._NIL : x[34]
                  , DAT_HK = count < 36 ? __Usual._NIL : x[35]
                  , TYP_FPZ = count < 37 ? __Usual._NIL : x[36]
                  , bezkomit = count < 38 ? __Usual._NIL : x[37]
                  ;
            // The statement gives no column list, so the order of the values appended below must
            // match the PREDPISY column order exactly; a value that shifts by one position lands
            // in the wrong column.
            string cSQL = "INSERT INTO " + SQL_UCTZDROJ + ".dbo.PREDPISY VALUES ('";
            // Text goes through SqlText inside single quotes, and DAT_VYS, DAT_SPL and DAT_PLN are
            // cast to dates and rendered by DToC. Amounts use Str with a fixed width and decimals,
            // then StrTran swaps a comma for a dot, so Str(1234.5,14,2) printed as 1234,50 becomes
            // 1234.50. PODNIK is cut to 30 characters and BKOD to 4. The literal 0.00 fills the
            // column between AUTOMAT and TYP_FPZ, while DATUHR, DAT_PRIJ and DAT_HK are sent as
            // quoted text, not through DToC.
            cSQL = (string)(cSQL
                + SqlText(ID) + "','"
                + SqlText(TYP) + "','"
                + SqlText(DD) + "','"
                + SqlText(STAVUHR) + "','"
                + SqlText(EVC) + "','"
                + SqlText(OBJED) + "','"
                + SqlText(AKCIA) + "','"
                + SqlText(VARSYM) + "','"
                + SqlText(KONSYM) + "','"
                + DToC((__Date)DAT_VYS) + "','"
                + DToC((__Date)DAT_SPL) + "','"
                + DToC((__Date)DAT_PLN) + "','"
                + SqlText(TEXTFA) + "','"
                + SqlText(POZNFA) + "','"
                + SqlText(Left((string)PODNIK, 30)) + "','"
                + SqlText(ICO) + "','"
                + SqlText(FU) + "',"
                + StrTran(Str(SK_TOTAL, 14, 2), ",", ".") + ","
                + StrTran(Str(UHRADENE, 14, 2), ",", ".") + ","
                + StrTran(Str(KUHRADE, 14, 2), ",", ".") + ",'"
                + SqlText(Left((string)BKOD, 4)) + "','"
                + SqlText(BANKA) + "','"
                + SqlText(BUCET) + "','"
                + SqlText(SPESYM) + "','"
                + SqlText(TEFA) + "','"
                + SqlText(HS) + "','"
                + SqlText(DOKUHR) + "','"
                + SqlText(DATUHR) + "',"
                + StrTran(Str(ZAL_TOTAL, 14, 2), ",", ".") + ",'"
                + SqlText(AUTOMAT) + "',"
                + "0.00,'"
                + SqlText(TYP_FPZ) + "','"
                + SqlText(DAT_PRIJ) + "',"
                + StrTran(Str(VALUTA, 12, 2), ",", ".") + ",'"
                + SqlText(MENA) + "','"
                + SqlText(ATEXT) + "','"
                + SqlText(NEUCT) + "','"
                + SqlText(DAT_HK) + "'");
            // The columns after DAT_HK take constants, not arguments: six single-space strings
            // across these three lines, then four empty strings.
            cSQL = cSQL + ",' ',' ',' '";
            cSQL = cSQL + ",' ',' '";
            cSQL = cSQL + ",' '";
            cSQL = cSQL + ",'','','',''";
            cSQL = cSQL + ")";
            // A false result from StmtExec is the only failure path handled here.
            if (!__InternalSend(oShellOkno, "StmtExec", cSQL)) // vykonni prikaz v SQL
            {
                // The rollback goes to the same oShellOkno that ran the statement, before false is
                // returned.
                __InternalSend(oShellOkno, "Rollback");
                return false;
            }
            return true;
        }


        /*********************************************************************************************************/
        /********************** ZAPIS POLOZKY FAKTURY MS SQL *****************************************************/
        [ClipperCallingConvention(new string[] { "TYPp", "IDVLp", "IDPREDPp", "KODp", "POLOZKAp", "DPHp", "MNOZSTVOp", "MJp", "JED_CENAp", "CELKOMp", "UMDp", "UDALp", "PORADIEp", "POZNp", "SUMA_ZRETp", "IDPARp", "PARco", "HS_MDp", "HS_DALp", "POCSp", "KONSp", "VALUTAp", "MENAp", "AKCIAp", "DPHUPLp", "bezkomit", "pIcop", "pCISPOL" })]
        public static __Usual zapPOLFAK(params __Usual[] x) 
        {
            // As in zapisFAK, a null array gives a count of zero and every parameter defaults to
            // NIL.
            int count = x == null ? 0 : x.Length;
            // The 28 slots follow the order of the attribute's name list; pIco and pCISPOL sit
            // last and map to the two final values of the INSERT.
            __Usual TYP = count < 1 ? __Usual._NIL : x[0]
                  , IDVL = count < 2 ? __Usual._NIL : x[1]
                  , IDPREDP = count < 3 ? __Usual._NIL : x[2]
                  , KOD = count < 4 ? __Usual._NIL : x[3]
                  , POLOZKA = count < 5 ? __Usual._NIL : x[4]
                  , DPH = count < 6 ? __Usual._NIL : x[5]
                  , MNOZSTVO = count < 7 ? __Usual._NIL : x[6]
                  , MJ = count < 8 ? __Usual._NIL : x[7]
                  , JED_CENA = count < 9 ? __Usual._NIL : x[8]
                  , CELKOM = count < 10 ? __Usual._NIL : x[9]
                  , UMD = count < 11 ? __Usual._NIL : x[10]
                  , UDAL = count < 12 ? __Usual._NIL : x[11]
                  , PORADIE = count < 13 ? __Usual._NIL : x[12]
                  , POZN = count < 14 ? __Usual._NIL : x[13]
                  , SUMA_ZRET = count < 15 ? __Usual._NIL : x[14]
                  , IDPAR = count < 16 ? __Usual._NIL : x[15]
                  , PAR = count < 17 ? __Usual._NIL : x[16]
                  , HS_MD = count < 18 ? __Usual._NIL : x[17]
                  , HS_DAL = count < 19 ? __Usual._NIL : x[18]
                  , POCS = count < 20 ? __Usual._NIL : x[19]
                  , KONS = count < 21 ? __Usual._NIL : x[20]
                  , VALUTA = count < 22 ? __Usual._NIL : x[21]
                  , MENA = count < 23 ? __Usual._NIL : x[22]
                  , AKCIA = count < 24 ? __Usual._NIL : x[23]
                  , DPHUPL = count < 25 ? __Usual._NIL : x[24]
                  , bezkomit = count < 26 ? __Usual._NIL : x[25]
                  , pIco = count < 27 ? __Usual._NIL : x[26]
                  , pCISPOL = count < 28 ? __Usual._NIL : x[27]
                  ;
            string cSQL;
            try
            {
                // UMD, UDAL and SUMA_ZRET are the only parameters given defaults. The two text
                // columns get a single blank, and the amount gets 0 with two decimals, so Str
                // renders it as 0.00.
                if (IsNil(UMD))
                {
                    UMD = " ";
                }
                if (IsNil(UDAL))
                {
                    UDAL = " ";
                }
                if (IsNil(SUMA_ZRET))
                {
                    SUMA_ZRET = new __Float(0d, 0, 2);
                }
                // The values follow the POLOZKY column order by position. POLOZKA is cut to 40
                // characters, and PORADIE is formatted with width 3 and no decimals, so 7 becomes
                // "  7". POCS and KONS use width 8 with no decimals, and the other amounts use two
                // decimals with commas replaced by dots.
                cSQL = (string)("INSERT INTO " + SQL_UCTZDROJ + ".dbo.POLOZKY VALUES ('"
                    + SqlText(TYP) + "','"
                    + SqlText(IDVL) + "','"
                    + SqlText(IDPREDP) + "','"
                    + SqlText(KOD) + "','"
                    + SqlText(Left((string)POLOZKA, 40)) + "','"
                    + SqlText(DPH) + "',"
                    + StrTran(Str(MNOZSTVO, 8, 2), ",", ".") + ",'"
                    + SqlText(MJ) + "',"
                    + StrTran(Str(JED_CENA, 12, 2), ",", ".") + ","
                    + StrTran(Str(CELKOM, 12, 2), ",", ".") + ",'"
                    + SqlText(UMD) + "','"
                    + SqlText(UDAL) + "',"
                    + StrTran(Str(PORADIE, 3, 0), ",", ".") + ",'"
                    + SqlText(POZN) + "',"
                    + StrTran(Str(SUMA_ZRET, 12, 2), ",", ".") + ",'"
                    + SqlText(IDPAR) + "','"
                    + SqlText(PAR) + "','"
                    + SqlText(HS_MD) + "','"
                    + SqlText(HS_DAL) + "',"
                    + StrTran(Str(POCS, 8, 0), ",", ".") + ","
                    + StrTran(Str(KONS, 8, 0), ",", ".") + ","
                    + StrTran(Str(VALUTA, 12, 2), ",", ".") + ",'"
                    + SqlText(MENA) + "','"
                    + SqlText(AKCIA) + "','"
                    + SqlText(DPHUPL) + "','"
                    + SqlText(pIco) + "','"
                    + SqlText(pCISPOL) + "')");
                // On failure, Rollback is sent to oShellOkno and false is returned; the finally
                // block below still runs.
                if (!__InternalSend(oShellOkno, "StmtExec", cSQL)) // vykonni prikaz v SQL
                {
                    __InternalSend(oShellOkno, "Rollback");
                    return false;
                }
                return true;
            }
            finally
            {
                // This runs after either return and copies the defaulted values back into the
                // caller's argument array. It is guarded by count so it never writes past the
                // array's end. With 13 arguments only x[10] and x[11] are written, because
                // SUMA_ZRET needs a count of at least 15, and a null array gives a count of 0, so
                // nothing is touched.
                if (count >= 11)
                {
                    x[10] = UMD;
                    if (count >= 12)
                    {
                        x[11] = UDAL;
                        if (count >= 15)
                        {
                            x[14] = SUMA_ZRET;
                        }
                    }
                }
            }
	    }
    }
}
