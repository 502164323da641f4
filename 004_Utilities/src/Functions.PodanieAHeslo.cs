/*
 * Helpers for filings, attachments, service descriptions and login passwords, each reading the
 * database through SQL text built from global settings such as G_ROK, G_ROZDEL and SQL_UCTZDROJ.
 * Arguments follow the Clipper convention, so any argument left out arrives as NIL, and some
 * functions write a changed value back into x[0] so the caller can read it as a by-reference
 * result. SQLnajdi_heslo is the shared single-value lookup. KOHES uses it to get the minimum
 * password length, and kontrola_zakodovaneho_hesla uses it to get the stored password after
 * running KOHES. NaplnPrilohy also refills the global aUlozil, and PopisSluzby changes
 * G_TLAC_MIESTO while it runs.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Appends ",''" to the statement when G_ROK's numeric value is 2015 or more. For example,
        /// with G_ROK "2016", "...,5" becomes "...,5,''". The function always returns NIL, so the
        /// result reaches the caller only through x[0], and only when an argument was passed.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "stmt" })]
        public static __Usual Dopln_InsertIntoUhrady(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual stmt = count >= 1 ? x[0] : __Usual._NIL;

            if (RT.Val(Global.Functions.G_ROK) >= (__Usual)2015)
            {
                stmt = stmt + ",''";
            }
            if (count >= 1)
            {
                x[0] = stmt;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Two-step lookup. First it collects every iddms stored for the filing id in
        /// DMS_METADATA_ext. Then it reads the DMS_METADATA rows for each iddms. Each output
        /// element is a pair holding the trimmed file name and a second value: the iddms when
        /// GDMSCezSQL is set, otherwise the trimmed cesta_fs. aUlozil receives the file names in
        /// the same order.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pid_upvs" })]
        public static __Usual NaplnPrilohy(params __Usual[] x)
        {
            __Usual pid_upvs = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cSQL = "";
            SQLSelect oSQL;
            __Array aVystup;
            __Array ix;
            int i;

            // This return comes before aUlozil is reset, so aUlozil keeps whatever an earlier call
            // stored in it.
            if (Global.Functions.G_THINK)
            {
                return __Usual._NIL;
            }

            aVystup = new __Array();
            Global.Functions.aUlozil = new __Array();

            ix = new __Array();

            // aUlozil has already been emptied here, so an empty id yields an empty array and an
            // empty aUlozil.
            if (RT.Empty(pid_upvs))
            {
                return aVystup;
            }

            ix = new __Array();
            cSQL = (string)((__Usual)(" select iddms from " + Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA_ext " +
                " where ID_PODANIE='") + SqlText(pid_upvs) + "'");
            oSQL = (SQLSelect)__Usual.ToObject(SQLSel(cSQL));
            oSQL.Execute();
            if (!RT.IsNil(oSQL.Status))
            {
                // VYPIS CHYBU
                OZT("ERROR", RT.IVarGet(__Usual.ToObject(oSQL.Status), "Description"));
                return __Usual._NIL;
            }
            // BoF and EoF both set means no rows. Callers get NIL here, but an empty array when
            // pid_upvs is empty.
            if ((bool)oSQL.BoF && (bool)oSQL.EoF)
            {
                oSQL.Close();
                return __Usual._NIL;
            }
            while (!(bool)oSQL.EoF)
            {
                RT.AAdd(ix, oSQL.FIELDGET(DbColumnNames._iddms));
                oSQL.Skip();
            }
            oSQL.Close();
            // ix is walked with 1-based counting while the array index is 0-based, hence ix[i -
            // 1]. The id goes through Str and AllTrim, so 42 becomes "42" in the where clause.
            for (i = 1; i <= RT.Len(ix); i++)
            {
                cSQL = "select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA" +
                    " where ID=" + Core.AllTrim(RT.Str(ix[i - 1]));
                oSQL = (SQLSelect)__Usual.ToObject(SQLSel(cSQL));
                oSQL.Execute();
                // An error on any single id ends the whole call with NIL, even though aVystup and
                // aUlozil may already hold pairs from earlier ids.
                if (!RT.IsNil(oSQL.Status))
                {
                    // VYPIS CHYBU
                    OZT("ERROR", RT.IVarGet(__Usual.ToObject(oSQL.Status), "Description"));
                    return __Usual._NIL;
                }
                // An iddms with no DMS_METADATA row adds nothing and the loop moves on to the next
                // id.
                if ((bool)oSQL.BoF && (bool)oSQL.EoF)
                {
                }
                else
                {
                    while (!(bool)oSQL.EoF)
                    {
                        if (Global.Functions.GDMSCezSQL)
                        {
                            RT.AAdd(aVystup, new __Array(new __Usual[] { Core.AllTrim((string)oSQL.FIELDGET(DbColumnNames._subor_fs)), Core.AllTrim(RT.Str(ix[i - 1])) }));
                            RT.AAdd(Global.Functions.aUlozil, Core.AllTrim((string)oSQL.FIELDGET(DbColumnNames._subor_fs)));
                        }
                        else
                        {
                            RT.AAdd(aVystup, new __Array(new __Usual[] { Core.AllTrim((string)oSQL.FIELDGET(DbColumnNames._subor_fs)), Core.AllTrim((string)oSQL.FIELDGET(DbColumnNames._cesta_fs)) }));
                            RT.AAdd(Global.Functions.aUlozil, Core.AllTrim((string)oSQL.FIELDGET(DbColumnNames._subor_fs)));
                        }
                        oSQL.Skip();
                    }
                }
                oSQL.Close();
            }

            return aVystup;
        }

        /// <summary>
        /// Finds the filing with the given id_upvs and returns its description fields. The table is
        /// chosen by G_ROZDEL: values 31, 23 and 24 use fixed per-year tables, and any other value
        /// besides 2 uses G_FORMAT[0] as the table name. Per-year names join a prefix and G_ROK, so
        /// "byt" with "2015" gives byt2015.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pid_upvs" })]
        public static __Usual OpisPodania(params __Usual[] x)
        {
            __Usual pid_upvs = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cSQL = "";
            SQLSelect oSQL;
            __Array aVystup = new __Array();

            // For G_ROZDEL 2, the count checks against G_DBBYT, G_DBSTAVBY and G_DBPOZEMKY are
            // tried in that order. The first one that finds the id decides which per-year table is
            // selected.
            if (Global.Functions.G_ROZDEL == 2)
            {
                if (SelectPocet(Global.Functions.G_DBBYT, (__Usual)"id_upvs='" + SqlText(pid_upvs) + "'") > 0)
                {
                    cSQL = (string)((__Usual)(" select * from byt" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
                }
                else
                {
                    if (SelectPocet(Global.Functions.G_DBSTAVBY, (__Usual)"id_upvs='" + SqlText(pid_upvs) + "'") > 0)
                    {
                        cSQL = (string)((__Usual)(" select * from stavby" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
                    }
                    else
                    {
                        if (SelectPocet(Global.Functions.G_DBPOZEMKY, (__Usual)"id_upvs='" + SqlText(pid_upvs) + "'") > 0)
                        {
                            cSQL = (string)((__Usual)(" select * from pozemky" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
                        }
                    }
                }
            }
            else if (Global.Functions.G_ROZDEL == 31)
            {
                cSQL = (string)((__Usual)(" select * from sub_pes" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
            }
            else if (Global.Functions.G_ROZDEL == 23)
            {
                cSQL = (string)((__Usual)(" select * from sub_autpred" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
            }
            else if (Global.Functions.G_ROZDEL == 24)
            {
                cSQL = (string)((__Usual)(" select * from sub_autnevyh" + Global.Functions.G_ROK + " where id_upvs='") + SqlText(pid_upvs) + "'");
            }
            else
            {
                cSQL = (string)((__Usual)" select * from " + Global.Functions.G_FORMAT[0] + " where id_upvs='" + SqlText(pid_upvs) + "'");
            }
            oSQL = (SQLSelect)__Usual.ToObject(SQLSel(cSQL));
            oSQL.Execute();
            if (!RT.IsNil(oSQL.Status))
            {
                OZT("ERROR", RT.IVarGet(__Usual.ToObject(oSQL.Status), "Description"));
                return __Usual._NIL;
            }

            // No matching row shows the text of the query that was run and returns NIL.
            if ((bool)oSQL.BoF && (bool)oSQL.EoF)
            {
                oSQL.Close();
                OZT("Chyba-podanie sa nenašlo", cSQL);
                return __Usual._NIL;
            }
            // Five values are appended per row into one flat array, so two matching rows give ten
            // elements. Callers read them by position in groups of five: typ_ws, popis_ws,
            // datumpodania, caspodania, datumprevzatia.
            while (!(bool)oSQL.EoF)
            {
                RT.AAdd(aVystup, oSQL.FIELDGET(DbColumnNames._typ_ws));
                RT.AAdd(aVystup, oSQL.FIELDGET(DbColumnNames._popis_ws));
                RT.AAdd(aVystup, oSQL.FIELDGET(DbColumnNames._datumpodania));
                RT.AAdd(aVystup, oSQL.FIELDGET(DbColumnNames._caspodania));

                RT.AAdd(aVystup, oSQL.FIELDGET(DbColumnNames._datumprevzatia));

                oSQL.Skip();
            }
            oSQL.Close();

            return aVystup;
        }

        /// <summary>
        /// Returns the popis from PopisSluzieb for a service typ. The typ actually used, after any
        /// lookup or transformation, is written back to x[0] in the finally block, so the caller
        /// sees it on every exit path.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "ptyp", "pks" })]
        public static __Usual PopisSluzby(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual ptyp = count >= 1 ? x[0] : __Usual._NIL;
            __Usual pks = count >= 2 ? x[1] : __Usual._NIL;
            try
            {
                string cVracam = "";
                string cVracam1 = "";
                string ckazy_volal = "";

                // The caller's G_TLAC_MIESTO is saved here and restored only just before the
                // normal return further down.
                ckazy_volal = Global.Functions.G_TLAC_MIESTO;
                Global.Functions.G_TLAC_MIESTO = "PopisSluzby";

                // An empty G_OPBK returns an empty string before any lookup.
                if (RT.Empty(Global.Functions.G_OPBK))
                {
                    return "";
                }

                // When only pks is given, typ_ws is read from GCISPRISTUP for the current G_ROK
                // and that ksymbol.
                if (RT.IsNil(ptyp) && !RT.IsNil(pks))
                {
                    ptyp = Core.AllTrim((string)SelectValueString(Global.Functions.GCISPRISTUP, "typ_ws",
                        (__Usual)("A_ROK='" + Global.Functions.G_ROK + "' AND ksymbol='") + SqlText(pks) + "'"));
                }

                // With G_ZENMENEX on and G_IRSP2 off, a typ whose numeric value is below 10, such
                // as "7", is passed through TransformTypWS with 2. Other typ values are used as
                // they are.
                if (Global.Functions.G_ZENMENEX)
                {
                    if (!Global.Functions.G_IRSP2)
                    {
                        if (RT.Val((string)ptyp) < (__Usual)10)
                        {
                            ptyp = TransformTypWS(ptyp, 2);
                        }
                    }
                }

                cVracam = Core.AllTrim((string)SelectValueString("PopisSluzieb", "popis", (__Usual)"typ='" + SqlText(ptyp) + "'"));
                cVracam1 = cVracam;
                // A missing description is replaced by a message naming the typ, so a non-empty
                // text comes back whenever G_OPBK is set.
                if (RT.Empty(cVracam))
                {
                    cVracam1 = (string)((__Usual)"Služba " + ptyp + " neexistuje v PopisSluzieb");
                }

                Global.Functions.G_TLAC_MIESTO = ckazy_volal;

                return cVracam1;
            }
            finally
            {
                if (count >= 1)
                {
                    x[0] = ptyp;
                }
            }
        }

        /// <summary>
        /// Password rule check. The password must be at least kolko characters long, contain at
        /// least one A–Z and at least one digit, and use only ASCII letters and digits. Any non-NIL
        /// bezoznamu suppresses the message boxes. With kolko 8, "Abcdefg1" passes, "abcdefg1"
        /// fails because it has no capital, and "Abcdefg1!" fails because of the "!".
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "HESLO", "bezoznamu" })]
        public static __Usual KOHES(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual HESLO = count >= 1 ? x[0] : __Usual._NIL;
            __Usual bezoznamu = count >= 2 ? x[1] : __Usual._NIL;
            uint i;
            uint kolko;
            bool odp = true;
            bool LL;

            // kolko comes from PARAMSAM code KOHESDL. A missing row makes SQLnajdi_heslo return "
            // ", which Val turns into 0, leaving no length minimum.
            kolko = (uint)RT.Val((string)SQLnajdi_heslo(
                Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM",
                "hodnota",
                "KOD='KOHESDL'"));

            odp = true;
            // With messages on, a short password gets this box and then the combined box below,
            // because odp stays false.
            if (RT.Len(HESLO) < kolko)
            {
                odp = false;
                if (RT.IsNil(bezoznamu))
                {
                    new ErrorBox(__Usual._NIL,
                        "Heslo nesmie byť kratšie ako " +
                        RT.Str(kolko, 2, 0) +
                        " znakov").Show();
                }
            }

            LL = false;
            // Characters are taken one at a time, 1-based, and Instr is true when the character
            // occurs in the set. An empty password never finds a capital or a digit, so it always
            // fails.
            for (i = 1; i <= RT.Len(HESLO); i++)
            {
                if (Core.Instr(RT.SubStr(HESLO, i, 1), "ABCDEFGHIJKLMNOPQRSTUVWXYZ"))
                {
                    LL = true;
                    break;
                }
            }
            odp = odp && LL;

            LL = false;
            for (i = 1; i <= RT.Len(HESLO); i++)
            {
                if (Core.Instr(RT.SubStr(HESLO, i, 1), "0123456789"))
                {
                    LL = true;
                    break;
                }
            }
            odp = odp && LL;

            // LL starts as true, so this check fails only when a character outside the allowed set
            // is found.
            LL = true;
            for (i = 1; i <= RT.Len(HESLO); i++)
            {
                if (!Core.Instr(RT.SubStr(HESLO, i, 1), "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"))  // nepovoleny znak
                {
                    LL = false;
                    break;
                }
            }
            odp = odp && LL;

            if (!(odp && LL))
            {
                if (RT.IsNil(bezoznamu))
                {
                    new ErrorBox(__Usual._NIL,
                        "Heslo nesplňuje predpísané podmienky : \r\n\r\n" +
                        "- nesmie byť kratšie ako " +
                        RT.Str(kolko, 2, 0) +
                        " znakov\r\n" +
                        "- nesmie obsahovať diakritiku\r\n" +
                        "- musí obsahovať aspoň jedno číslo\r\n" +
                        "- musí obsahovať aspoň jedno veľké písmeno").Show();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Verifies a login. When PARAMSAM has HASH_LOGIN='ANO', the entered password must first
        /// pass KOHES without messages. Next, a user whose exe is non-blank is refused. Finally the
        /// stored HESLO is compared either with an MD5 computed by the server or as plain text.
        /// Each failure shows one box and returns false.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "uziv", "nacitane_HESLO" })]
        public static __Usual kontrola_zakodovaneho_hesla(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual uziv = count >= 1 ? x[0] : __Usual._NIL;
            __Usual nacitane_HESLO = count >= 2 ? x[1] : __Usual._NIL;
            string pom = "";
            string pom1 = "";
            bool nieco = false;

            if ((bool)SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM",
                    "KOD='HASH_LOGIN' and HODNOTA='ANO'") && !(bool)KOHES(nacitane_HESLO, "bez oznamu"))
            {
                new ErrorBox(__Usual._NIL, "Pozor, prihlasovacie heslo nesplňuje stanovené požiadavky").Show();
                return false;
            }

            if ((bool)SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.A_USER",
                    (__Usual)"UZIVATEL='" + SqlText(uziv) + "' and exe>' '"))
            {
                nieco = true;
                new ErrorBox(__Usual._NIL, "Nepovolené prihlasovanie na archívneho užívateľa").Show();

                return false;
            }

            pom = (string)SQLnajdi_heslo(
                Global.Functions.SQL_UCTZDROJ + ".dbo.A_USER",
                "HESLO",
                (__Usual)"Uzivatel='" + SqlText(uziv) + "'");

            if ((bool)SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM",
                    "KOD='HASH_LOGIN' and HODNOTA='ANO'"))
            {
                // HashBytes runs on the server over the trimmed input. CONVERT style 2 gives hex
                // digits without a "0x" prefix, and the stored HESLO is expected in the same form,
                // because both sides are only trimmed before the comparison.
                pom1 = (string)SQLnajdi_master("convert(varchar, HashBytes('MD5', ?), 2)",
                    Core.AllTrim((string)nacitane_HESLO));

                if (Core.AllTrim(pom1) != Core.AllTrim(pom))
                {
                    nieco = true;
                    new ErrorBox(__Usual._NIL,
                        "Chybné meno alebo heslo  v Autorizácii (HASH_LOGIN='ANO') ").Show();
                    return false;
                }
            }
            else
            {
                // A pom of " " is what SQLnajdi_heslo returns when no user row exists, so an
                // unknown user is refused. Otherwise the comparison is trimmed and
                // case-insensitive, so "abc" matches a stored "ABC ".
                if (pom == " " || !(Core.AllTrim(Core.Upper((string)nacitane_HESLO)) == Core.AllTrim(Core.Upper(pom))))
                {
                    nieco = true;
                    new ErrorBox(__Usual._NIL,
                        "Chybné meno alebo heslo  v Autorizácii (HASH_LOGIN='NIE')").Show();
                    return false;
                }
            }

            if (nieco)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds "Select hodn=&lt;stlpec&gt; [from &lt;tab&gt;] [where &lt;podmienka&gt;]" and
        /// runs it on oSpojenie1. For example, "hodnota" with "X.dbo.PARAMSAM" and "KOD='KOHESDL'"
        /// gives "Select hodn=hodnota from X.dbo.PARAMSAM where KOD='KOHESDL'". Only the first row
        /// is read, and no row gives " ".
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "tab", "stlpec", "podmienka" })]
        public static __Usual SQLnajdi_heslo(params __Usual[] x)
        {
            int count = x != null ? x.Length : 0;
            __Usual tab = count >= 1 ? x[0] : __Usual._NIL;
            __Usual stlpec = count >= 2 ? x[1] : __Usual._NIL;
            __Usual podmienka = count >= 3 ? x[2] : __Usual._NIL;
            SQLSelect oSQL;
            string pom = "";
            string vrat = "";

            pom = (string)((__Usual)"Select hodn=" + stlpec);
            if (!RT.IsNil(tab))
            {
                pom = (string)((__Usual)(pom + " from ") + tab);
            }
            if (!RT.IsNil(podmienka) && !RT.Empty(podmienka))
            {
                pom = (string)((__Usual)(pom + " where ") + podmienka);
            }

            oSQL = new SQLSelect(pom, Global.Functions.oSpojenie1);
            oSQL.Execute();
            // An error status only shows a message. Reading the result continues afterwards.
            if (!RT.IsNil(oSQL.Status))
            {
                OZT("ERROR", RT.IVarGet(__Usual.ToObject(oSQL.Status), "Description"));
            }

            if (!(bool)oSQL.BoF)
            {
                // Character values are returned as they are. Any other type goes through Str,
                // which pads numbers, so callers trim the result or pass it to Val.
                if (RT.ValType(oSQL.FIELDGET(DbColumnNames._hodn)) == "C")
                {
                    vrat = (string)oSQL.FIELDGET(DbColumnNames._hodn);
                }
                else
                {
                    vrat = RT.Str(oSQL.FIELDGET(DbColumnNames._hodn));
                }
            }
            else
            {
                vrat = " ";
            }

            oSQL.Close();
            return vrat;
        }
    }
}
