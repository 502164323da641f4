/*
 * Maintains flags and records in the shared SQL database through the shell window object, whose
 * StmtExec, Commit and Rollback are reached by late-bound Send calls. Sub_Pes_NastavAktualny
 * recomputes the aktualny flag on sub_ rows for one rodcis or the whole table. WriteParamMem saves
 * one boolean setting into the kody row of the current code. ZapisDatdorDoRegistratury copies a
 * delivery date from doklady into the mail registry and logs a workflow row. Each write is
 * committed on its own, so a failure rolls back only the statement that failed.
 */
#pragma warning disable 1591
#pragma warning disable 162
#pragma warning disable 618

using System.Globalization;
using XSharp;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Resets aktualny to 'A' first, then clears it on later duplicate rows and on finished or
        /// retired rows. Returns false when a statement fails or nothing is selected, and NIL when
        /// it succeeds.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis" })]
        public static __Usual Sub_Pes_NastavAktualny(params __Usual[] args)
        {
            // A missing argument becomes NIL and is turned into 0 below, which makes every step
            // run over the whole table.
            __Usual lnRodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Array aPole;
            string cSqlPrik, cPostupSubjekt, cDatumDo, cTypMajitela, cDatumOdHl, cDatumOd, cZnamka;
            VO.SQLSelect oSql;
            int lnId, lnRodCis, lnPorCis;
            int lnPorCisAkt, lnRodCisAkt;
            string cZnamkaAkt;
            __Usual oOkno = new __Usual((object)Global.Functions.oShellOkno);

            cZnamkaAkt          = "";
            if (__Usual.__InexactEquals(lnRodcis, __Usual._NIL))
            {
                lnRodcis        = 0;
            }
            aPole               = new __Array(new __Usual[0]);

            // The reset to 'A' is committed before the select, so later steps only ever clear
            // flags set here.
            cSqlPrik            = "update sub_" + Global.Functions.G_DBPES + " set aktualny='A'";
            if (lnRodcis > 0)
            {
                cSqlPrik        += " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnRodcis));
            }
            // StmtExec returns false when the statement fails; the rollback then undoes only this
            // statement.
            if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cSqlPrik))
            {
                XSharp.RT.Functions.Send(oOkno, "Rollback");
                return false;
            }
            XSharp.RT.Functions.Send(oOkno, "Commit");

            cPostupSubjekt      = "select id,rodcis,porcis,typ_majit,datumodhl,datumod,datumdo,znamka from sub_" + Global.Functions.G_DBPES;
            if (lnRodcis > 0)
            {
                cPostupSubjekt  += " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnRodcis));
            }
            // Only id is sorted descending, so within one rodcis and porcis the newest id comes
            // first and is the row that keeps its flag.
            cPostupSubjekt      += " order by rodcis,porcis,id";
            cPostupSubjekt      += " desc";
            oSql      = new VO.SQLSelect(cPostupSubjekt, new __Usual((object)Global.Functions.oSpojenie1));

            oSql.Execute();

            // A failed select is reported and the method stops, leaving the 'A' reset already
            // committed.
            if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oSql)))
            {
                OZT("Sub_Pes_NastavAktualny-Show SelError", cPostupSubjekt);
                return false;
            }

            // EoF and BoF together mean an empty result, for example a rodcis with no rows, and
            // this returns false even though the reset succeeded.
            if ((bool)oSql.EoF && (bool)oSql.BoF)
            {
                OZT("Sub_Pes_NastavAktualny-žiaden záznam", cPostupSubjekt);
                oSql.Close();
                return false;
            }

            // The sentinels -1 match no real key, so the first row always goes to the else branch
            // and is kept.
            lnPorCisAkt         = -1;
            lnRodCisAkt         = -1;

            while (!(bool)oSql.EoF)
            {
                lnId          = (int)oSql.FIELDGET(DbColumnNames._id);
                lnRodCis      = (int)oSql.FIELDGET(DbColumnNames._rodcis);
                lnPorCis      = (int)oSql.FIELDGET(DbColumnNames._porcis);
                cZnamka       = XSharp.Core.Functions.AllTrim((string)oSql.FIELDGET(DbColumnNames._znamka));
                cTypMajitela  = XSharp.Core.Functions.AllTrim((string)oSql.FIELDGET(DbColumnNames._typ_majit));
                cDatumOdHl    = XSharp.Core.Functions.AllTrim((string)oSql.FIELDGET(DbColumnNames._datumodhl));
                cDatumOd      = XSharp.Core.Functions.AllTrim((string)oSql.FIELDGET(DbColumnNames._datumod));
                cDatumDo      = XSharp.Core.Functions.AllTrim((string)oSql.FIELDGET(DbColumnNames._datumdo));

                // In the current year a row counts as finished when its end date is before today;
                // in any other year it counts as finished when its end date is not the last day of
                // G_ROK.
                if (__Usual.__InexactEquals(XSharp.RT.Functions.Val(Global.Functions.G_ROK), XSharp.RT.Functions.Year(XSharp.RT.Functions.Today())))
                {
                    // A row is collected when its owner type is the retired value, when datumodhl
                    // is filled, or when it has both dates and the end date is already past.
                    if (XSharp.RT.Functions.__StringEquals(cTypMajitela, "Vyradený") || !XSharp.RT.Functions.Empty(cDatumOdHl)
                        || (XSharp.RT.Functions.CToD(cDatumDo) < XSharp.RT.Functions.Today() && !XSharp.RT.Functions.Empty(cDatumOd) && !XSharp.RT.Functions.Empty(cDatumDo)))
                    {
                        XSharp.RT.Functions.AAdd(aPole, lnId);
                    }
                }
                else
                {
                    // Past years compare datumdo as text, so a row stays current only if its end
                    // date reads exactly "31.12." plus G_ROK.
                    if (XSharp.RT.Functions.__StringEquals(cTypMajitela, "Vyradený") || !XSharp.RT.Functions.Empty(cDatumOdHl)
                        || (cDatumDo != "31.12." + Global.Functions.G_ROK && !XSharp.RT.Functions.Empty(cDatumOd) && !XSharp.RT.Functions.Empty(cDatumDo)))
                    {
                        XSharp.RT.Functions.AAdd(aPole, lnId);
                    }
                }
                // Only the previous row is compared, so a row is a duplicate when rodcis, porcis
                // and znamka all match the row just before it; rows with equal keys but a
                // different znamka in between are not treated as duplicates.
                if (lnRodCis == lnRodCisAkt && lnPorCis == lnPorCisAkt && XSharp.RT.Functions.__StringEquals(cZnamka, cZnamkaAkt))
                {
                    // The older duplicate is cleared at once and committed, and Skip moves on
                    // without changing the remembered key.
                    cSqlPrik      = "update sub_" + Global.Functions.G_DBPES + " set aktualny='' where id=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnId));
                    if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cSqlPrik))
                    {
                        XSharp.RT.Functions.Send(oOkno, "Rollback");
                        return false;
                    }
                    XSharp.RT.Functions.Send(oOkno, "Commit");
                    oSql.Skip();
                }
                else
                {
                    // A new key becomes the one that later rows are compared with.
                    lnPorCisAkt   = lnPorCis;
                    lnRodCisAkt   = lnRodCis;
                    cZnamkaAkt    = cZnamka;
                    oSql.Skip();
                }
            }
            // Collected ids are updated only after the cursor is closed, so the select is not read
            // while its table changes.
            oSql.Close();

            // aPole is 1-based in Len but indexed from 0 here, so i - 1 reaches each collected id
            // once.
            for (int i = 1; i <= XSharp.RT.Functions.Len(aPole); i++)
            {
                // A row can be both a duplicate and finished; it is then written twice and ends
                // with the single space set here.
                cSqlPrik      = "update sub_" + Global.Functions.G_DBPES + " set aktualny=' ' where id=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(aPole[i - 1]));
                if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cSqlPrik))
                {
                    XSharp.RT.Functions.Send(oOkno, "Rollback");
                    return false;
                }
                XSharp.RT.Functions.Send(oOkno, "Commit");
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// Writes par2 as '.T.' or '.F.' into the kody column picked by par1, for the row whose kod
        /// equals CCODE, and returns true in every case.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "par1", "par2" })]
        public static __Usual WriteParamMem(params __Usual[] args)
        {
            __Usual par1 = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual par2 = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            string cStlpec = null;

            // docasna podmienka
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "pnovak")
                && !__Usual.__InexactEquals(par1, Global.Functions.PAR_TYPVYMER))
            {
                // For the login compared above, every setting except PAR_TYPVYMER is skipped
                // without writing, and the call still reports true.
                return true;
            }

            // Each PAR_ constant selects one kody column; a par1 that matches none leaves cStlpec
            // null.
            if (__Usual.__InexactEquals(par1, Global.Functions.PAR_GENRPT))
                cStlpec = "genrpt";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_ORDER))
                cStlpec = "triedenie";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_PRIAMY))
                cStlpec = "priamy_zapis";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_EURODUAL))
                cStlpec = "euro";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_TYPVYMER))
                cStlpec = "typvymeru";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_BEZ_DIAKRITIKY))
                cStlpec = "diakritika";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_KONTROLA_PRENOSU))
                cStlpec = "prenosnedopl";
            else if (__Usual.__InexactEquals(par1, Global.Functions.PAR_IBAJEDEN))
                cStlpec = "ibajeden";

            // With an unknown par1 nothing is written, but true is still returned.
            if (cStlpec != null)
            {
                // CCODE has its single quotes doubled so it stays inside the SQL string literal.
                UpdateTable("kody", cStlpec + "=" + ((bool)par2 ? "'.T.'" : "'.F.'"), "kod='" + XSharp.RT.Functions.AsString(Global.Functions.CCODE).Replace("'", "''") + "'", true);
            }

            return true;
        }

        // Zapíše dátum doručenia do Registratúry
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pdatdor", "ptmst" })]
        public static __Usual ZapisDatdorDoRegistratury(params __Usual[] args)
        {
            __Usual pdatdor = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual ptmst = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            string cQry = "";
            string cQry1 = "";
            string cID_File = "";
            string cCisPosta = "";
            string cDatum;
            int nRec;
            __Usual oOkno;

            // Does nothing unless G_VERSION equals the value compared here.
            if (!XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
            {
                return __Usual._NIL;
            }

            // The registry number is read from the doklady row with the given timestamp; an empty
            // value means there is nothing to link and the method stops.
            cCisPosta = XSharp.Core.Functions.AllTrim((string)SelectValueNumeric("doklady", "CisPosta", "tmst='" + XSharp.RT.Functions.AsString(ptmst).Replace("'", "''") + "'"));
            if (XSharp.RT.Functions.Empty(cCisPosta))
            {
                return __Usual._NIL;
            }
            decimal nCisPosta;
            // The number is added to the query without quotes, so anything that does not parse as
            // a plain decimal stops the method here.
            if (!decimal.TryParse(cCisPosta, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out nCisPosta))
            {
                return __Usual._NIL;
            }

            // Selects outgoing registry records of year G_ROK with this record number that have no
            // delivery date and an empty STAV_PODATELNA yet.
            cQry1 = " rok_dennik=" + Global.Functions.G_ROK;
            cQry1 += " and Evc_zaznam_rok=" + cCisPosta;
            cQry1 += " and smer_posty='O'";
            cQry1 += " and len(dorucene_dna)=0";
            cQry1 += " and STAV_PODATELNA = ''";

            // nRec is used only to see whether any record matches; the id is read before the
            // update, because the update sets STAV_PODATELNA to 'O' and the record then no longer
            // matches cQry1.
            nRec = (int)SelectPocet(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_zaznam", cQry1);
            if (nRec > 0)
            {
                cID_File = (string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_zaznam", "id_zaznam", cQry1);

                // An empty date, or one that DToC shows as blank, is written as an empty string,
                // so dorucene_dna stays empty while the status fields are still set.
                if (pdatdor != (__Usual)default(__Date) && XSharp.RT.Functions.DToC((__Date)pdatdor) != "  .  .    ")
                {
                    cDatum = XSharp.RT.Functions.DToC((__Date)pdatdor);
                }
                else
                {
                    cDatum = "";
                }

                // Updates every record that matches cQry1, not just the one whose id was read.
                cQry = "update " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_zaznam set dorucene_dna='" + cDatum + "'";
                // The new note, with the server time in style 113, is put before the old trimmed
                // note and separated by CR LF.
                cQry += ",ZAZNAM_POZNAMKA =  'DZN - zápis dátumu doručenia: '+convert(varchar(17),current_timestamp,113)+char(13)+char(10) + rtrim(ltrim(ZAZNAM_POZNAMKA))";
                cQry += ",DOKUMENT_TYP = 'Osobne', DRUH_MEDIA = 'Osobne', STAV_PODATELNA = 'O'";
                cQry += ",SKUPINA_PH = 1";
                cQry += " where " + cQry1;
                oOkno = new __Usual((object)Global.Functions.oShellOkno);
                if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cQry))
                {
                    XSharp.RT.Functions.Send(oOkno, "Rollback");
                    return __Usual._NIL;
                }
                XSharp.RT.Functions.Send(oOkno, "commit");

                // Runs after the update is committed, so the copied row already has the new
                // delivery date, media type and status.
                cQry = "INSERT INTO ";
                cQry += Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM_WORKFLOW select ID_ZAZNAM,KOD_DENNIK,ROK_DENNIK,EVC_ZAZNAM,EVC_ZAZNAM_ROK,ID_SPIS,PORADIE_SPIS,SMER_POSTY,DRUH_POSTY1,DRUH_POSTY2,DRUH_MEDIA,VEC,EVIDOVANE_DNA,";
                cQry += " EVIDOVANE_DNA_CAS,EVIDOVANE_ORGSTR1, EVIDOVANE_ORGSTR2,EVIDOVANE_KTO,EVIDOVANE_POPIS,ODOSLANE_ZNACKA,ODOSLANE_DNA,ODOSLANE_ORGSTR1,ODOSLANE_ORGSTR2,ODOSLANE_KTO,ODOSLANE_POPIS,";
                cQry += " PRIDELENE_ORGSTR1,PRIDELENE_ORGSTR2,PRIDELENE_KOMU,PRIDELENE_POPIS,PRIDELENE_DNA,PRIDELENE_POZNAMKA,ODOVZDANE_DNA,PREVZATE_DNA,VYBAVUJE_ORGSTR1,VYBAVUJE_ORGSTR2,VYBAVUJE_KTO,";
                cQry += " VYBAVUJE_POPIS,VYBAVENIE_SPOSOB,VYBAVENIE_DO_KEDY,VYBAVENIE_DO_KEDY_P, VYBAVENE_KEDY,VYBAVENE_KEDY_CAS,VYBAVENE_AKO,VYBAVENE_POZNAMKA,DOKUMENT_UMIESTNENIE,DOKUMENT_POCET_STRAN,";
                cQry += " DOKUMENT_POCET_PRILOH,DOKUMENT_TYP,REKOMANDO,POSTOVNE,";
                // The text in quotes fills the workflow column that follows POSTOVNE, and
                // G_KOD_POSTA and the current time in styles 113 and 104 fill the columns after
                // it.
                cQry += "'DZN - zápis dátumu doručenia'";
                cQry += ",INTERNA,STAV_ZAZNAMU,STAV_PODATELNA,SubString(convert(varchar,current_timestamp,113),13,8),";
                cQry += "'" + XSharp.RT.Functions.AsString(Global.Functions.G_KOD_POSTA).Replace("'", "''") + "',";
                cQry += " convert(varchar(24),current_timestamp,104),VYBAVUJE_POZNAMKA,ID_EX_POSTA,EVC_ZAZNAM_DORUCENA,EX_APP_KOD,CISLO_KONANIA,ulica_bc,cislo_or,cislo_orz,cislo_su,psc,mesto,nazov,";
                cQry += "barcode,EX_APP_EID,DORUCENE_DNA,POSTA_DNA,ID1";
                cQry += " from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM";
                // Copies only the record whose id was read earlier, even when more records matched
                // the update.
                cQry += " WHERE ID_ZAZNAM='" + (cID_File ?? "").Replace("'", "''") + "'";
                oOkno = new __Usual((object)Global.Functions.oShellOkno);
                if (!(bool)XSharp.RT.Functions.Send(oOkno, "StmtExec", cQry))
                {
                    XSharp.RT.Functions.Send(oOkno, "Rollback");
                    return __Usual._NIL;
                }
                XSharp.RT.Functions.Send(oOkno, "commit");
            }

            // Returns NIL on every path, so callers cannot tell whether anything was written.
            return __Usual._NIL;
        }
    }
}
