/*
 * Builds the report table zmluvyzost<cKs> of contracts with their payments, arrears and penalties
 * in one pass. It empties or creates that table, then reads the place chosen in DialogPredmet. It
 * lists unassigned arrears and runs a pairing check, asking the user before going on after either
 * one. Each contract row of G.G_FORMAT[0] becomes one main row plus extra detail rows when there
 * is more than one payment or arrears entry. Rows are committed per contract. Any SQL error or a
 * user refusal ends the method early and returns false.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = Utilities.Functions;
using G = Global.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "tlac" })]
    public virtual __Usual pov_ZmluvyZostava(params __Usual[] x)
    {
        const int nYesNoQuestion = 36;  // MB_YESNO | MB_ICONQUESTION
        // Result of TextBox.Show when the user answers Yes; any other answer stops the report.
        const int nIdYes = 6;

        RecordFilter oFilter = new RecordFilter();
        string cSqlSel = "";
        string cSql = "";
        bool lOk;
        SQLSelect oSelect, oSelect1, oSelectPopl, oSelectNedopl;
        int nzoz = 0;
        int nXx1 = 0;
        int nPos;
        __Usual nSuma = 0;
        TextBox oBox;
        // First entry of G.G_INDKS; it is both the table-name suffix and the ks/kspopl value in
        // every query.
        string cKs = (string)G.G_INDKS[0];
        int nVelkost = 0;
        // Each aSum/aDat pair collects the second and later rows for one report column of the
        // current contract: 1 holds type 6 or blank payments, 2 holds arrears, 3 holds penalties
        // and 4 holds type 9 payments.
        __Array aSum1 = new __Array();     //array - suma
        __Array aDat1 = new __Array();     //array - datum
        __Array aSum4 = new __Array();
        __Array aDat4 = new __Array();
        __Array aSum2 = new __Array();
        __Array aDat2 = new __Array();
        __Array aSum3 = new __Array();
        __Array aDat3 = new __Array();
        int i, lrodcis1;
        string cPriez = "";
        string cWrite;
        __Array aArr, bArr;
        object oDlg;
        string bw = "";

        // A failed delete is handled as if the table were absent: the attempt is rolled back and
        // the table is created with the column order that every insert below depends on.
        cSql = "delete from zmluvyzost" + cKs;
        lOk = (bool)RT.Send(G.oShellOkno, "StmtExec", cSql, false);
        if (!lOk)
        {
            RT.Send(G.oShellOkno, "Rollback");

            // Inserts give values by position, so adding or reordering columns here means changing
            // both insert builders.
            cSql = "create table dbo.zmluvyzost" + cKs + " (";
            cSql += "[por_cis] [int] NOT NULL,";
            cSql += "[rodcis] [int] NOT NULL,";
            cSql += "[varsym] [char](10) NOT NULL,";
            cSql += "[poplatnik] [char](100) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[rozhod] [char](20) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[spos_uhrady] [char](50) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[dan] [numeric](14, 2) NOT NULL,";
            cSql += "[uhrady] [numeric](14, 2) NOT NULL,";
            cSql += "[datuhr] [char](10) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[roknedopl] [char](4) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[nedopl] [numeric](14, 2) NOT NULL,";
            cSql += "[roknedoplp] [char](4) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[nedoplp] [numeric](14, 2) NOT NULL,";
            cSql += "[uhr_nedopl] [numeric](14, 2) NOT NULL,";
            cSql += "[datuhr_nedopl] [char](10) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[saldo] [char](14) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            cSql += "[saldo1] [numeric](14, 2) NOT NULL";
            cSql += ")";
            lOk = (bool)RT.Send(G.oShellOkno, "StmtExec", cSql);
            if (!lOk)
            {
                RT.Send(G.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
        }
        RT.Send(G.oShellOkno, "Commit");

        // After Show returns, the chosen place is read from G.G_PRE_PRENOS1.
        oDlg = new DialogPredmet(G.oShellOkno);
        RT.IVarPut(oDlg, "Caption", "Zadaj miesto nájmu");
        RT.Send(oDlg, "NaplnBox");
        RT.Send(oDlg, "Show");

        /////////zoznam vsetckych pre kazdeho nedoplatku
        if (G.G_PRE_PRENOS1 == "všetky")
        {
            // The value "všetky" is cleared, and an empty value later means no predmet filter is
            // added to the main query.
            G.G_PRE_PRENOS1 = "";
        }

        G.G_TLAC_RP2HLAV = G.G_PRE_PRENOS1;
        // Selects arrears whose rodcis2 is null or matches no rodcis1 of the same person in the
        // G.G_FORMAT[0] table, meaning arrears not tied to any contract.
        cSqlSel = "select rodcis,priezvisko,rodcis2 from nedopl where " + G.G_RokPodmienka + " and ks='" + cKs + "'";
        cSqlSel += " and (rodcis2 is null ";
        cSqlSel = (string)(cSqlSel + " or rodcis2 not IN (select rodcis1 from " + G.G_FORMAT[0] + " where rodcis=nedopl.rodcis))");
        cSqlSel += " and rodcis IN (" + G.EvidStmt + ")";
        oSelectNedopl = new SQLSelect(cSqlSel, G.oSpojenie1);
        oSelectNedopl.Execute();
        if (!(bool)Util.ShowSelError_xide(false, false, oSelectNedopl))
        {
            return false;
        }
        // The listing runs only when the query returned rows. BoF and EoF both true means empty.
        if (!((bool)oSelectNedopl.BoF && (bool)oSelectNedopl.EoF))
        {
            while (!(bool)oSelectNedopl.EoF)
            {
                // Builds one text line per unassigned arrears entry, with rodcis padded to width
                // 5.
                bw += "Rodcis:" + RT.Str(oSelectNedopl.FIELDGET(ControlSymbols._rodcis), 5) + "  Rodcis2:" + Core.AllTrim(RT.Str(oSelectNedopl.FIELDGET(ControlSymbols._rodcis2))) + "\n";
                oSelectNedopl.Skip();
            }
            oSelectNedopl.Close();
            Core.MemoWrit(G.G_TEMP_TXT + "\\nedopl2.txt", bw);
            cWrite = "write " + G.G_TEMP_TXT + "\\nedopl2.txt";
            int nRun = (int)RT.Send(RT.IVarGet(G.oShellOkno, "Owner"), "run", cWrite);
            // A return value from 1 to 32 is treated as a failure to start the viewer, and the
            // command is shown in an error message.
            if (nRun > 0 && nRun <= 32)
            {
                Util.OZT(cWrite, "Chyba");
            }

            oBox = new TextBox(this, "Upozornenie", "Tabuľka nedoplatkov obsahuje nepriradené nedoplatky, chceš pokračovať?");
            oBox.Type = nYesNoQuestion;
            if (oBox.Show() != nIdYes)
            {
                return false;
            }
        }

        // A false result from the pairing check lets the user decide whether to go on.
        if (!(bool)RT.Send(G.oEvidOkno, "Rôzne_Kontrola_párovania", true))
        {
            oBox = new TextBox(this, "Upozornenie", "Kontrola párovania zistila chyby párovania, chceš pokračovať?");
            oBox.Type = nYesNoQuestion;
            if (oBox.Show() != nIdYes)
            {
                return false;
            }
        }
        //KONIEC testu

        G.oInfoOkno.info("Celková zostava", "Čakaj - pracujem");

        /////// celkový zoznam vsetkych osob z formúlaru vyber
        oSelectPopl = new SQLSelect("select rodcis,meno,titul,prav from evidpopl where rodcis in (select rodcis from  " + G.G_FORMAT[0] + " )", G.oSpojenie1);
        oSelectPopl.Execute();
        if (!(bool)Util.ShowSelError_xide(false, false, oSelectPopl))
        {
            return false;
        }
        // aArr pairs rodcis with meno. bArr pairs prav with titul from the same rows, so one index
        // into both belongs to the same person.
        aArr = (__Array)oSelectPopl.GetLookupTable(oSelectPopl.RecCount, ControlSymbols._rodcis, ControlSymbols._meno);

        // Rewinds the cursor so the second lookup table is built from the same rows in the same
        // order as aArr.
        oSelectPopl.GoTop();
        bArr = (__Array)oSelectPopl.GetLookupTable(oSelectPopl.RecCount, ControlSymbols._prav, ControlSymbols._titul);
        oSelectPopl.Close();

        //////////hlavny sql na vsetky nedo
        cSqlSel = (string)("select * from " + G.G_FORMAT[0] + " where rodcis IN (" + G.EvidStmt + ")");
        if (!RT.Empty(G.G_PRE_PRENOS1))
        {
            // Single quotes in the place name are doubled so the literal stays valid SQL.
            cSqlSel += " and  predmet='" + G.G_PRE_PRENOS1.Replace("'", "''") + "'";
        }
        cSqlSel += " order by priezvisko,tmst";
        oSelect = new SQLSelect(cSqlSel, G.oSpojenie1);
        oSelect.Execute();
        if (!(bool)Util.ShowSelError_xide(false, false, oSelect))
        {
            return false;
        }

        // For each contract, everything after the first row of each kind goes into the aSum/aDat
        // arrays. That spillover is written as detail rows after the main row.
        while (!(bool)oSelect.EoF)   //hlavny while
        {
            nXx1 += 1;
            G.oInfoOkno.info(RT.Str(nXx1, 5), "Celková zostava");
            // nSuma starts from the contract's spolu, and the zvysok of each arrears and penalty
            // row is added to it. The final value becomes saldo.
            nSuma = oSelect.FIELDGET(ControlSymbols._spolu);
            oFilter.lrodcis = (int)oSelect.FIELDGET(ControlSymbols._rodcis);
            lrodcis1 = (int)oSelect.FIELDGET(ControlSymbols._rodcis1);
            cPriez = Core.AllTrim((string)oSelect.FIELDGET(ControlSymbols._priezvisko));

            // AScan returns a 1-based position, or 0 when no row matches, so aArr and bArr are
            // indexed with nPos - 1. The search uses oFilter.IsRecordMatch with the lrodcis set
            // just above.
            nPos = (int)RT.AScan(aArr, new CodeBlock(new ValueTransform<__Usual, __Usual>(oFilter.IsRecordMatch), "{|x|x[1]=lrodcis}"));

            if (nPos == 0)
            {
                Util.OZT(oFilter.lrodcis, "Neexistuje v EvidPopl");
                return false;
            }
            // When prav holds ".F.", the name and title are appended. For example, surname
            // "Novák", meno "Ján" and titul "Ing." give "Novák Ján,Ing.".
            if (((__Array)bArr[nPos - 1])[0] == ".F.")
            {
                cPriez += " " + Core.AllTrim((string)((__Array)aArr[nPos - 1])[1]);
                cPriez += "," + Core.AllTrim((string)((__Array)bArr[nPos - 1])[1]);
            }

            // nzoz numbers every inserted row, main rows and detail rows alike, in one sequence
            // across all contracts.
            nzoz++;
            cSql = "insert into  zmluvyzost" + cKs + " values(";
            cSql += Core.AllTrim(RT.Str(nzoz, 5));
            cSql += "," + Core.AllTrim(RT.Str(oFilter.lrodcis, 5));
            // varsym is "6", then cKs, then rodcis1 zero-padded to 2 digits, then rodcis
            // zero-padded to 5. With cKs "1", rodcis1 3 and rodcis 42 this gives "610300042".
            cSql = (string)(cSql + ",'6" + cKs + Util.rightJustify(Core.AllTrim(RT.Str(lrodcis1)), 2, "0") + Util.rightJustify(Core.AllTrim(RT.Str(oFilter.lrodcis)), 5, "0") + "'");
            cSql += ",'" + cPriez?.Replace("'", "''") + "'";
            // evc fills rozhod, an empty string fills spos_uhrady, and p_dan fills dan.
            cSql += ",'" + Core.AllTrim((string)oSelect.FIELDGET(ControlSymbols._evc))?.Replace("'", "''") + "'";
            cSql += ",''";
            // Commas are replaced with dots so the number is written with the decimal point SQL
            // expects.
            cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oSelect.FIELDGET(ControlSymbols._p_dan))), ",", ".");

            // Type 6 or blank payments for this person and contract, sorted by date parsed as
            // dd/mm/yyyy (style 103). The earliest goes into uhrady/datuhr and the rest go into
            // aSum1/aDat1.
            cSqlSel = (string)("select rodcis,suma,datuhr from " + G.G_DBUHRADY + " where kspopl='" + cKs + "' and " + G.G_Okruh);
            cSqlSel += " and (druh='6' or druh=' ') ";
            cSqlSel += " and rodcis=" + Core.AllTrim(RT.Str(oFilter.lrodcis));
            cSqlSel += " and rodcis1=" + Core.AllTrim(RT.Str(lrodcis1));
            cSqlSel += " order by convert(datetime,datuhr,103)";
            oSelect1 = new SQLSelect(cSqlSel, G.oSpojenie1);
            oSelect1.Execute();
            if (!(bool)Util.ShowSelError_xide(false, false, oSelect1))
            {
                G.oInfoOkno.Hide();
                return false;
            }
            if (oSelect1.RecCount > 0)
            {
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oSelect1.FIELDGET(ControlSymbols._suma), 14, 2)), ",", ".");
                cSql += ",'" + Core.AllTrim((string)oSelect1.FIELDGET(ControlSymbols._datuhr)) + "'";
                if (oSelect1.RecCount > 1)
                {
                    // The cursor already sits on the first row, so each Skip moves to records 2
                    // through RecCount.
                    for (i = 2; i <= oSelect1.RecCount; i++)
                    {
                        oSelect1.Skip();
                        RT.AAdd(aSum1, oSelect1.FIELDGET(ControlSymbols._suma));
                        RT.AAdd(aDat1, oSelect1.FIELDGET(ControlSymbols._datuhr));
                    }
                }
            }
            else
            {
                // With no payments, the main row gets 0 and a blank date, so later values stay in
                // their columns.
                cSql += ",0,' '";
            }
            oSelect1.Close();

            // Arrears not marked as penalty (popis without "penále"). The first fills
            // roknedopl/nedopl, the rest go to aSum2/aDat2, and every row's zvysok is added to
            // nSuma.
            cSqlSel = "select rodcis,nedopl,rok,popis,zvysok from nedopl where " + G.G_RokPodmienka + " and ks='" + cKs + "'";
            cSqlSel += " and popis not like '%penále%'";
            cSqlSel += " and rodcis=" + Core.AllTrim(RT.Str(oFilter.lrodcis));
            cSqlSel += " and rodcis2=" + Core.AllTrim(RT.Str(lrodcis1));
            oSelectNedopl = new SQLSelect(cSqlSel, G.oSpojenie1);
            oSelectNedopl.Execute();
            if (!(bool)Util.ShowSelError_xide(false, false, oSelectNedopl))
            {
                G.oInfoOkno.Hide();
                return false;
            }
            if (oSelectNedopl.RecCount > 0)
            {
                cSql = (string)(cSql + ",'" + oSelectNedopl.FIELDGET(ControlSymbols._rok));
                cSql += "'," + RT.StrTran(Core.AllTrim(RT.Str(oSelectNedopl.FIELDGET(ControlSymbols._nedopl), 14, 2)), ",", ".");
                nSuma += oSelectNedopl.FIELDGET(ControlSymbols._zvysok);
                if (oSelectNedopl.RecCount > 1)
                {
                    for (i = 2; i <= oSelectNedopl.RecCount; i++)
                    {
                        oSelectNedopl.Skip();
                        RT.AAdd(aSum2, oSelectNedopl.FIELDGET(ControlSymbols._nedopl));
                        RT.AAdd(aDat2, oSelectNedopl.FIELDGET(ControlSymbols._rok));
                        nSuma += oSelectNedopl.FIELDGET(ControlSymbols._zvysok);
                    }
                }
            }
            else
            {
                cSql += ",' ',0";
            }
            oSelectNedopl.Close();

            // Same as the arrears query but only penalty rows. They fill roknedoplp/nedoplp and
            // aSum3/aDat3, and their zvysok is also added to nSuma.
            cSqlSel = "select rodcis,nedopl,rok,popis,zvysok from nedopl where " + G.G_RokPodmienka + " and ks='" + cKs + "'";
            cSqlSel += " and popis like '%penále%'";
            cSqlSel += " and rodcis=" + Core.AllTrim(RT.Str(oFilter.lrodcis));
            cSqlSel += " and rodcis2=" + Core.AllTrim(RT.Str(lrodcis1));
            oSelectNedopl = new SQLSelect(cSqlSel, G.oSpojenie1);
            oSelectNedopl.Execute();
            if (!(bool)Util.ShowSelError_xide(false, false, oSelectNedopl))
            {
                G.oInfoOkno.Hide();
                return false;
            }
            if (oSelectNedopl.RecCount > 0)
            {
                cSql = (string)(cSql + ",'" + oSelectNedopl.FIELDGET(ControlSymbols._rok));
                cSql += "'," + RT.StrTran(Core.AllTrim(RT.Str(oSelectNedopl.FIELDGET(ControlSymbols._nedopl), 14, 2)), ",", ".");
                nSuma += oSelectNedopl.FIELDGET(ControlSymbols._zvysok);
                if (oSelectNedopl.RecCount > 1)
                {
                    for (i = 2; i <= oSelectNedopl.RecCount; i++)
                    {
                        oSelectNedopl.Skip();
                        RT.AAdd(aSum3, oSelectNedopl.FIELDGET(ControlSymbols._nedopl));
                        RT.AAdd(aDat3, oSelectNedopl.FIELDGET(ControlSymbols._rok));
                        nSuma += oSelectNedopl.FIELDGET(ControlSymbols._zvysok);
                    }
                }
            }
            else
            {
                cSql += ",' ',0";
            }
            oSelectNedopl.Close();

            // Type 9 payments made against this contract's arrears, matched through rodcis1 values
            // in nedopl. They fill uhr_nedopl/datuhr_nedopl and aSum4/aDat4.
            cSqlSel = (string)("select rodcis,suma,datuhr from " + G.G_DBUHRADY + " where kspopl='" + cKs + "' and " + G.G_Okruh);
            cSqlSel += " and druh='9'";
            cSqlSel += " and rodcis=" + Core.AllTrim(RT.Str(oFilter.lrodcis));
            cSqlSel += " and rodcis1 IN (select rodcis1 from nedopl where " + G.G_RokPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(oFilter.lrodcis));
            cSqlSel += " and rodcis2=" + Core.AllTrim(RT.Str(lrodcis1)) + ")";
            cSqlSel += " order by convert(datetime,datuhr,103)";
            oSelect1 = new SQLSelect(cSqlSel, G.oSpojenie1);
            oSelect1.Execute();
            if (!(bool)Util.ShowSelError_xide(false, false, oSelect1))
            {
                G.oInfoOkno.Hide();
                return false;
            }
            if (oSelect1.RecCount > 0)
            {
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oSelect1.FIELDGET(ControlSymbols._suma), 14, 2)), ",", ".");
                cSql += ",'" + Core.AllTrim((string)oSelect1.FIELDGET(ControlSymbols._datuhr)) + "'";
                if (oSelect1.RecCount > 1)
                {
                    for (i = 2; i <= oSelect1.RecCount; i++)
                    {
                        oSelect1.Skip();
                        RT.AAdd(aSum4, oSelect1.FIELDGET(ControlSymbols._suma));
                        RT.AAdd(aDat4, oSelect1.FIELDGET(ControlSymbols._datuhr));
                    }
                }
            }
            else
            {
                cSql += ",0,' '";
            }
            oSelect1.Close();

            // nVelkost becomes the longest overflow list, which is the number of detail rows.
            // Example: three payments (aSum1 length 2) and one arrears entry (aSum2 length 0) give
            // 2.
            nVelkost = (int)RT.ALen(aSum1);
            if ((int)RT.ALen(aSum4) > nVelkost)
            {
                nVelkost = (int)RT.ALen(aSum4);
            }
            if ((int)RT.ALen(aSum2) > nVelkost)
            {
                nVelkost = (int)RT.ALen(aSum2);
            }
            if ((int)RT.ALen(aSum3) > nVelkost)
            {
                nVelkost = (int)RT.ALen(aSum3);
            }
            // saldo and saldo1 carry the total on the contract's last row. That is the main row
            // when there are no detail rows; otherwise the main row gets a blank and 0.
            if (nVelkost == 0)
            {
                cSql += ",'" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 14, 2)), ",", ".") + "'";
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 14, 2)), ",", ".") + ")";
            }
            else
            {
                cSql += ",' ',0)";
            }

            lOk = (bool)RT.Send(G.oShellOkno, "StmtExec", cSql);
            if (!lOk)
            {
                G.oInfoOkno.Hide();
                RT.Send(G.oShellOkno, "Rollback");
                return false;
            }

            // Shorter arrays are padded to nVelkost. The new NIL slots become 0 and " " so every
            // detail row has a value in every column.
            if (nVelkost > 0)
            {
                RT.ASize(aSum1, (uint)nVelkost);
                RT.ASize(aDat1, (uint)nVelkost);
                RT.ASize(aSum4, (uint)nVelkost);
                RT.ASize(aDat4, (uint)nVelkost);
                RT.ASize(aSum2, (uint)nVelkost);
                RT.ASize(aDat2, (uint)nVelkost);
                RT.ASize(aSum3, (uint)nVelkost);
                RT.ASize(aDat3, (uint)nVelkost);
                for (i = 0; i < nVelkost; i++)
                {
                    if (RT.IsNil(aSum1[i]))
                    {
                        aSum1[i] = 0;
                        aDat1[i] = " ";
                    }

                    if (RT.IsNil(aSum4[i]))
                    {
                        aSum4[i] = 0;
                        aDat4[i] = " ";
                    }

                    if (RT.IsNil(aSum2[i]))
                    {
                        aSum2[i] = 0;
                        aDat2[i] = " ";
                    }

                    if (RT.IsNil(aSum3[i]))
                    {
                        aSum3[i] = 0;
                        aDat3[i] = " ";
                    }

                    nzoz++;
                    cSql = "insert into  zmluvyzost" + cKs + " values(";
                    // Detail rows leave rodcis, varsym, poplatnik, rozhod, spos_uhrady and dan
                    // empty or 0. The column order differs from the main row: date comes before
                    // amount for arrears and penalties, and after it for payments.
                    cSql += Core.AllTrim(RT.Str(nzoz)) + ",";
                    cSql += "0,'',' ',' ',' ',0,";
                    cSql += RT.StrTran(Core.AllTrim(RT.Str(aSum1[i], 14, 2)), ",", ".");
                    cSql += ",'" + Core.AllTrim((string)aDat1[i]) + "'";
                    cSql += ",'" + Core.AllTrim((string)aDat2[i]) + "'";
                    cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(aSum2[i], 14, 2)), ",", ".");
                    cSql += ",'" + Core.AllTrim((string)aDat3[i]) + "'";
                    cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(aSum3[i], 14, 2)), ",", ".");
                    cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(aSum4[i], 14, 2)), ",", ".");
                    cSql += ",'" + Core.AllTrim((string)aDat4[i]) + "'";
                    // Only the last detail row gets the nSuma total. In the example with nVelkost
                    // 2, the row for i = 1 carries it.
                    if (i == nVelkost - 1)
                    {
                        cSql += ",'" + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 14, 2)), ",", ".") + "'";
                        cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(nSuma, 14, 2)), ",", ".") + ")";
                    }
                    else
                    {
                        cSql += ",' ',0)";
                    }
                    lOk = (bool)RT.Send(G.oShellOkno, "StmtExec", cSql);
                    if (!lOk)
                    {
                        G.oInfoOkno.Hide();
                        RT.Send(G.oShellOkno, "Rollback");
                        return false;
                    }
                }
            }

            // Commits once the main row and all its detail rows are written.
            RT.Send(G.oShellOkno, "Commit");
            // AAdd appends, so the arrays are replaced here; otherwise this contract's extra rows
            // would be written again with the next contract.
            aSum1 = new __Array();     //array - suma
            aDat1 = new __Array();     //array - datum
            aSum4 = new __Array();     //array - suma
            aDat4 = new __Array();     //array - datum
            aSum2 = new __Array();     //array - suma
            aDat2 = new __Array();     //array - datum
            aSum3 = new __Array();     //array - suma
            aDat3 = new __Array();     //array - datum
            nVelkost = 0;              //velkost arrayov

            oSelect.Skip();
        }
        oSelect.Close();
        G.oInfoOkno.Hide();

        return true;
    }
}
