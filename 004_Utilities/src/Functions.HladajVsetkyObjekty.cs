/*
 * Counts and gathers a taxpayer's records across yearly SQL tables for display and decision
 * output. Queries run either as SQLSelect on oSpojenie1 or through SelectPocet. DatumAutomaty
 * reads the rows of one table that match a caller's condition and joins each column's values into
 * CRLF-separated strings. It stores six of those strings in one of two global arrays and hands the
 * totals back through the caller's argument slots. HladajVsetkyObjekty builds a text summary of
 * how many records a rodcis has in each table listed in GCISPRISTUP and in each fixed helper
 * table. PocetObjPreRodcis returns one table's count as a string, using "-1" for errors and for
 * zero counts outside a few table families.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {

        /// <summary>
        /// aObjekt is a table name and pPodm a raw WHERE condition. Suma and the three ...PreVymer
        /// parameters are outputs, which the finally block copies back into the caller's slots. The
        /// function returns false after a failed select and true otherwise.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "aObjekt", "pPodm", "Suma", "pPocetPreVymer", "pSadzbaPreVymer", "pSumaPreVymer" })]
        public static __Usual DatumAutomaty(params __Usual[] x)
        {
            int pocetParametrov = x == null ? 0 : x.Length;
            __Usual aObjekt = pocetParametrov < 1 ? __Usual._NIL : x[0];
            __Usual pPodm = pocetParametrov < 2 ? __Usual._NIL : x[1];
            __Usual Suma = pocetParametrov < 3 ? __Usual._NIL : x[2];
            __Usual pPocetPreVymer = pocetParametrov < 4 ? __Usual._NIL : x[3];
            __Usual pSadzbaPreVymer = pocetParametrov < 5 ? __Usual._NIL : x[4];
            __Usual pSumaPreVymer = pocetParametrov < 6 ? __Usual._NIL : x[5];
            //
            string lcSelf = "";
            //
            int lnRiadok;
            int lnPorcis;
            string cIcislo = "";
            string cVIcislo = "";
            string cDatOd = "";
            string cDatDo = "";
            string cAdresa = "";
            string cAdresaPrev = "";
            string cUlava = "";
            string cVyrobCisla = "";

            string lcStatic = "";
            string lcStaticIcis = "";
            __Float lnSadzba, lnPredpis;
            __Float lnSuma;
            string cSQL;

            SQLSelect aData;

            //
            try
            {
                lnSuma = 0.0;
                cSQL = (string)("select porcis,predpis,sadzba,datumod,datumdo,druh,ident_cislo,vyrob_cislo,ulava,adresa_prev from " + aObjekt + " where " + pPodm);
                aData = new SQLSelect(cSQL, new __Usual(oSpojenie1));
                aData.Execute();
                // When the select fails, the shell window's transaction is rolled back before
                // false is returned.
                if (!(bool)ShowSelError_xide(false, false, new __Usual(aData)))
                {
                    Send(new __Usual(oShellOkno), "Rollback");
                    return false;
                }
                // An empty result returns true with the output locals still holding the caller's
                // own values, so Suma and the other outputs come back unchanged.
                if ((bool)aData.EoF && (bool)aData.BoF)
                {
                    aData.Close();
                    return true;
                }
                //
                lnRiadok = 0;
                while (!(bool)aData.EoF)
                {
                    lnRiadok++;
                    lnPorcis = (int)aData.FIELDGET("porcis");
                    lnSadzba = (__Float)aData.FIELDGET("sadzba");
                    lnPredpis = (__Float)aData.FIELDGET("predpis");

                    lcStatic = AllTrim((string)aData.FIELDGET("ident_cislo"));
                    lcStaticIcis = AllTrim((string)aData.FIELDGET("vyrob_cislo"));

                    cIcislo = AllTrim((string)aData.FIELDGET("datumod"));
                    cVIcislo = AllTrim((string)aData.FIELDGET("datumdo"));
                    // The address is cut to 30 characters before it is trimmed.
                    cAdresa = AllTrim(Left((string)aData.FIELDGET("adresa_prev"), 30));
                    // The first row starts each string, and every later row is appended after a
                    // CRLF, so line n of each string belongs to row n. Example: predpis values 10
                    // and 5.5 give pSumaPreVymer as two 12-character lines, "       10.00" and "
                    // 5.50", and Suma 15.50.
                    if (lnRiadok == 1)
                    {
                        lcSelf = lcStatic;
                        cDatOd = cIcislo;   // datum od
                        cDatDo = cVIcislo;  // datum do
                        cVyrobCisla = lcStaticIcis;
                        // Str with width 12 and 2 decimals right-aligns ulava. The sadzba value
                        // below uses width 6.
                        cUlava = Str(aData.FIELDGET("ulava"), 12, 2);
                        cAdresaPrev = cAdresa;

                        pPocetPreVymer = AllTrim(Str(lnPorcis));  // PORCIS
                        pSadzbaPreVymer = Str(lnSadzba, 6, 2); // SADZBA
                        pSumaPreVymer = Str(lnPredpis, 12, 2); // PREDPIS
                    }
                    else
                    {
                        lcSelf = lcSelf + "\r\n" + lcStatic;
                        cDatOd = cDatOd + "\r\n" + cIcislo;
                        cDatDo = cDatDo + "\r\n" + cVIcislo;
                        cVyrobCisla = cVyrobCisla + "\r\n" + lcStaticIcis;
                        cUlava = cUlava + "\r\n" + Str(aData.FIELDGET("ulava"), 12, 2);
                        // adresa na prevzatie
                        cAdresaPrev = cAdresaPrev + "\r\n" + cAdresa;

                        // ak je viac riadkov - viac podielnikov
                        pPocetPreVymer = pPocetPreVymer + ("\r\n" + AllTrim(Str(lnPorcis)));  // PORCIS
                        pSadzbaPreVymer = pSadzbaPreVymer + ("\r\n" + Str(lnSadzba, 6, 2));  // SADZBA
                        pSumaPreVymer = pSumaPreVymer + ("\r\n" + Str(lnPredpis, 12, 2)); // PREDPIS
                    }
                    lnSuma = lnSuma + lnPredpis;
                    aData.Skip();
                }
                aData.Close();
                Suma = lnSuma;
                // A table name containing "autpred" in any case fills G_aAutpredRozhodnutie, and
                // any other name fills G_aAutnevyhRozhodnutie. Slots 0 to 5 receive the joined
                // ident_cislo, datumod, datumdo, vyrob_cislo, ulava and adresa_prev strings.
                if (At("autpred", Lower((string)aObjekt)) != 0)
                {
                    G_aAutpredRozhodnutie[0] = lcSelf;
                    G_aAutpredRozhodnutie[1] = cDatOd;
                    G_aAutpredRozhodnutie[2] = cDatDo;
                    G_aAutpredRozhodnutie[3] = cVyrobCisla;
                    G_aAutpredRozhodnutie[4] = cUlava;
                    G_aAutpredRozhodnutie[5] = cAdresaPrev;
                }
                else
                {
                    G_aAutnevyhRozhodnutie[0] = lcSelf;
                    G_aAutnevyhRozhodnutie[1] = cDatOd;
                    G_aAutnevyhRozhodnutie[2] = cDatDo;
                    G_aAutnevyhRozhodnutie[3] = cVyrobCisla;
                    G_aAutnevyhRozhodnutie[4] = cUlava;
                    G_aAutnevyhRozhodnutie[5] = cAdresaPrev;
                }
                //
                return true;
            }
            finally
            {
                // Output slots are written back only when the caller passed them. Slots 0 and 1
                // are never written.
                if (pocetParametrov >= 3)
                {
                    x[2] = Suma;
                    if (pocetParametrov >= 4)
                    {
                        x[3] = pPocetPreVymer;
                        if (pocetParametrov >= 5)
                        {
                            x[4] = pSadzbaPreVymer;
                            if (pocetParametrov >= 6)
                            {
                                x[5] = pSumaPreVymer;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one line per table that has a nonzero count for pRodcis. It returns an empty
        /// string when the GCISPRISTUP select fails.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis", "bezSplatky" })]
        public static __Usual HladajVsetkyObjekty(params __Usual[] x) // Id objektu
        {
            int pocetParametrov = x == null ? 0 : x.Length;
            __Usual pRodcis = pocetParametrov < 1 ? __Usual._NIL : x[0];
            __Usual bezSplatky = pocetParametrov < 2 ? __Usual._NIL : x[1];
            string c = "";
            string VyhSQL = "";
            string cFormat = "";
            string cFormatRok = "";
            string cPopis = "";
            string cKs = "";


            // GUrok1 and GPenale1 select the urok1 and penale1 tables in place of urok and penale.
            __Array aSubory = new __Array(new __Usual[] { !GUrok1 ? "urok" : "urok1", !GPenale1 ? "penale" : "penale1",
                              "doklady", "uhrady", "pokuty", "nedopl", "dovpredpis" });

            // splatky is counted only when bezSplatky is NIL or false.
            if (__Usual.__InexactEquals(bezSplatky, __Usual._NIL) || __Usual.__InexactEquals(bezSplatky, false)) { AAdd(aSubory, "splatky"); }
            int uiPocetDokladov;
            SQLSelect aData;
            c = "";
            VyhSQL = "select * from " + GCISPRISTUP + " where " + G_RokPodmienka + " and program='POPLATKY'";
            aData = new SQLSelect(VyhSQL, new __Usual(oSpojenie1));
            aData.Execute();
            if (!(bool)ShowSelError_xide(false, false, new __Usual(aData)))
            {
                return "";
            }
            while (!(bool)aData.EoF)
            {
                cFormat = AllTrim((string)aData.FIELDGET("format"));
                // The table name is the format plus G_ROK, except for year 2011, which uses the
                // bare format. For example, format BYT with G_ROK 2015 gives BYT2015.
                cFormatRok = cFormat + (!__StringEquals(G_ROK, "2011") ? G_ROK : "");
                cPopis = AllTrim((string)aData.FIELDGET("popis"));
                cKs = AllTrim((string)aData.FIELDGET("ksymbol"));

                uiPocetDokladov = (int)SelectPocet(cFormatRok, "rodcis=" + AllTrim(Str(pRodcis)));
                if (uiPocetDokladov > 0)
                {
                    // Str with width 3 right-aligns the count, so 5 becomes "  5" and lines up
                    // with the " -1" lines below.
                    c = c + Str(uiPocetDokladov, 3) + " " + cPopis + "\r\n";
                }
                else
                {
                    //Ak je v displajke , tak hladaj v daniach
                    uiPocetDokladov = (int)SelectPocet(G_DBESKRATKA, "rodcis=" + AllTrim(Str(pRodcis)) + " and ks='" + StrTran(cKs, "'", "''") + "'");
                    // A " -1" line marks a format with no rows of its own whose ksymbol does have
                    // rows for pRodcis in G_DBESKRATKA. Formats byt, stavby and pozemky share one
                    // "Daň z nehnuteľností" line, and the At check adds that line only once.
                    if (uiPocetDokladov > 0)
                    {
                        if (__StringEquals(Lower(cFormat), "byt") || __StringEquals(Lower(cFormat), "stavby") || __StringEquals(Lower(cFormat), "pozemky"))
                        {
                            if (At("Daň z nehnuteľností", c) == 0)
                            {
                                c = c + " -1 Daň z nehnuteľností\r\n";
                            }
                        }
                        else
                        {
                            c = c + " -1 " + cPopis + "\r\n";
                        }
                    }
                }
                aData.Skip();
            }
            aData.Close();
            if (Len(c) != 0)
            {
                // A dashed line separates the GCISPRISTUP part from the helper tables. It is added
                // only when the first part produced lines.
                c = c + "-----------------------\r\n";
            }
            //
            for (int uiPoc = 1; uiPoc <= (int)ALen(aSubory); uiPoc++)
            {
                // uhrady is counted in G_DBUHRADY under G_Okruh. Every other entry is used
                // directly as a table name under G_RokPodmienka.
                if (__Usual.__InexactEquals(aSubory[uiPoc - 1], "uhrady"))
                {
                    uiPocetDokladov = (int)SelectPocet(G_DBUHRADY,
                        G_Okruh + " and rodcis=" + AllTrim(Str(pRodcis)));
                }
                else
                {
                    uiPocetDokladov = (int)SelectPocet(aSubory[uiPoc - 1],
                        G_RokPodmienka + " and rodcis=" + AllTrim(Str(pRodcis)));
                }
                if (uiPocetDokladov > 0)
                {
                    c = (string)(c + Str(uiPocetDokladov, 3) + " " + aSubory[uiPoc - 1] + "\r\n");
                }
            }
            return c;
        }

        /// <summary>
        /// Returns the count as a string: "-1" on a failed select and "0" when the count is NIL.
        /// pFormat receives the year suffix, and the suffixed name is written back to the caller's
        /// slot.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "prodcis", "pFormat" })]
        public static __Usual PocetObjPreRodcis(params __Usual[] x) // Id objektu
        {
            int pocetParametrov = x == null ? 0 : x.Length;
            __Usual prodcis = pocetParametrov < 1 ? __Usual._NIL : x[0];
            __Usual pFormat = pocetParametrov < 2 ? __Usual._NIL : x[1];
            string VyhSQL = "", VyhPocetSt = "";
            SQLSelect aData;

            try
            {
                // The year is appended only when the last four characters contain no "20" and
                // G_ROK is after 2011. For example, BYT with 2015 becomes BYT2015, while BYT2015
                // stays unchanged.
                if (At("20", Right((string)pFormat, 4)) == 0 && Val(G_ROK) > 2011)
                {
                    pFormat = pFormat + G_ROK;
                }

                // Tables whose names start with SUB_PES, SUB_AUTPRED or SUB_AUTNEVYH count
                // distinct porcis for the rodcis instead of counting rows.
                if (__StringEquals(Upper(Left((string)pFormat, 7)), "SUB_PES") || __StringEquals(Upper(Left((string)pFormat, 11)), "SUB_AUTPRED") || __StringEquals(Upper(Left((string)pFormat, 12)), "SUB_AUTNEVYH"))
                {
                    VyhSQL = (string)("select count(distinct porcis) as ppocet from " + pFormat + " where rodcis=" + prodcis);
                }
                else
                {
                    VyhSQL = (string)("select count(*) as ppocet from " + pFormat);
                    if (__Usual.__InexactEquals(prodcis, __Usual._NIL))
                    {
                        if (__Usual.__InexactEquals(pFormat, "EVIDPOPL"))
                        {
                            VyhSQL = VyhSQL + " where rodcis IN  (" + EvidStmt + ")";
                        }
                    }
                    else
                    {
                        // A given rodcis also matches its negated value.
                        VyhSQL = (string)(VyhSQL + (" where (rodcis=" + prodcis + " or rodcis=-" + prodcis + ")"));
                    }
                    // EVIDPOPL is excluded here, so " where " is chosen only when no WHERE clause
                    // has been added before.
                    if (G_KSPodsubor && __Usual.__InexactNotEquals(pFormat, "EVIDPOPL"))
                    {
                        VyhSQL = VyhSQL + (__Usual.__InexactEquals(prodcis, __Usual._NIL) ? " where " : " and ") + G_KSPodmienka;
                    }
                }
                aData = new SQLSelect(VyhSQL, new __Usual(oSpojenie1));
                aData.Execute();
                if (!(bool)ShowSelError_xide(false, false, new __Usual(aData)))
                {
                    return "-1";
                }
                if (__Usual.__InexactEquals(aData.FIELDGET("ppocet"), __Usual._NIL))
                {
                    aData.Close();
                    return "0";
                }
                VyhPocetSt = AllTrim(Str(aData.FIELDGET("ppocet")));
                aData.Close();
                // A zero count becomes "-1" for BYTODPRED, which is tested first because it also
                // starts with BYT. It also becomes "-1" for every table outside the BYT, STAVBY,
                // POZEMKY and SUB_ families, which keep "0".
                if (__Usual.__InexactEquals(Val(VyhPocetSt), 0))    // daj to preč,aby pri generovani filtracie v ObjPopl neoznacovalo obdže prázdne ukony priradene v poplobl
                {
                    if (__StringEquals(Upper(Left((string)pFormat, 9)), "BYTODPRED"))
                    {
                        return "-1";
                    }
                    if (!(__StringEquals(Upper(Left((string)pFormat, 3)), "BYT") || __StringEquals(Upper(Left((string)pFormat, 6)), "STAVBY") || __StringEquals(Upper(Left((string)pFormat, 7)), "POZEMKY") || __StringEquals(Upper(Left((string)pFormat, 7)), "SUB_PES") || __StringEquals(Upper(Left((string)pFormat, 11)), "SUB_AUTPRED") || __StringEquals(Upper(Left((string)pFormat, 12)), "SUB_AUTNEVYH")))
                    {
                        return "-1";
                    }
                }
                return VyhPocetSt;
            }
            finally
            {
                if (pocetParametrov >= 2)
                {
                    x[1] = pFormat;
                }
            }
        }

    }
}
