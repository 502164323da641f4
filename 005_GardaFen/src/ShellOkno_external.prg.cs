/*
 * Builds the report table "zmluvyzost" plus the first G_INDKS entry, with one or more rows per
 * contract. The table is first emptied, or created if the delete fails. The user is asked for a
 * subject, and two data checks run, each of which the user may override. The code then walks the
 * contracts and, for each, queries payments, overdue amounts, penalties and penalty payments. The
 * first row of each query goes into the contract's main row. Later rows are held in arrays and
 * written as continuation rows. Commit and Rollback are sent to the shell window once per
 * contract, so a failure undoes only the current contract.
 */
using System;
using XSharp;
using UTILDZN = Utilities;

public partial class ShellOkno_external_class : ShellOkno {
    private const int YesNoQuestion = 36;
    private const int YesReply = 6;

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "tlac" })]
    public virtual __Usual ZmluvyZostavaQualario([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x) {
        // The AScan code block calls state.IsSingleMatch, which reads state.lrodcis, so lrodcis
        // must be set for each contract before the scan.
        ContractState state = new ContractState();
        string companyCode = (string)Global.Functions.G_INDKS[0];
        // For example, a company code of 12 gives the table name zmluvyzost12.
        string reportTable = "zmluvyzost" + companyCode;

        string statement = "delete from " + reportTable;
        // A failed delete is taken to mean the table does not exist, so the transaction is rolled
        // back and the table is created with the columns the inserts below fill in order.
        if (!ExecuteStatement(statement, false)) {
            ShellSend("Rollback");
            statement = "create table dbo." + reportTable + " (";
            statement += "[por_cis] [int] NOT NULL,";
            statement += "[rodcis] [int] NOT NULL,";
            statement += "[varsym] [char](10) NOT NULL,";
            statement += "[poplatnik] [char](100) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[rozhod] [char](20) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[spos_uhrady] [char](50) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[dan] [numeric](14, 2) NOT NULL,";
            statement += "[uhrady] [numeric](14, 2) NOT NULL,";
            statement += "[datuhr] [char](10) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[roknedopl] [char](4) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[nedopl] [numeric](14, 2) NOT NULL,";
            statement += "[roknedoplp] [char](4) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[nedoplp] [numeric](14, 2) NOT NULL,";
            statement += "[uhr_nedopl] [numeric](14, 2) NOT NULL,";
            statement += "[datuhr_nedopl] [char](10) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[saldo] [char](14) COLLATE SQL_Slovak_CP1250_CI_AS NOT NULL,";
            statement += "[saldo1] [numeric](14, 2) NOT NULL";
            statement += ")";
            // If creation also fails, the method ends with NIL before any dialog is shown.
            if (!ExecuteStatement(statement)) {
                ShellSend("Rollback");
                return __Usual._NIL;
            }
        }
        // Commits the delete or create before the interactive steps, so the emptied table stays
        // empty even if the user later cancels.
        ShellSend("Commit");

        object dialog = new DialogPredmet(ShellWindow());
        XSharp.RT.Functions.IVarPut(dialog, "Caption", "Zadaj miesto nájmu");
        XSharp.RT.Functions.Send(new __Usual(dialog), "NaplnBox");
        XSharp.RT.Functions.Send(new __Usual(dialog), "Show");
        // The chosen subject is read from G_PRE_PRENOS1, and "všetky" is turned into an empty
        // string, which later means no predmet filter.
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_PRE_PRENOS1, "všetky")) {
            Global.Functions.G_PRE_PRENOS1 = "";
        }
        Global.Functions.G_TLAC_RP2HLAV = Global.Functions.G_PRE_PRENOS1;
        string contractTable = (string)Global.Functions.G_FORMAT[0];

        // Finds nedopl rows for the current year condition and company whose rodcis2 is null or
        // does not match any rodcis1 of the same rodcis in the contract table, limited to the
        // EvidStmt set.
        string query = "select rodcis,priezvisko,rodcis2 from nedopl where " + Global.Functions.G_RokPodmienka + " and ks='" + SqlText(companyCode) + "'";
        query += " and (rodcis2 is null ";
        query += " or rodcis2 not IN (select rodcis1 from " + contractTable + " where rodcis=nedopl.rodcis))";
        query = string.Concat(query, " and rodcis IN (", Global.Functions.EvidStmt, ")");
        VO.SQLSelect unassigned = OpenSelect(query);
        if (unassigned == null) {
            return false;
        }
        VO.DataServer unassignedRows = unassigned;
        // A result with both BoF and EoF true is empty, so the listing and question appear only
        // when such rows exist.
        if (!((bool)unassignedRows.BoF && (bool)unassignedRows.EoF)) {
            string listing = "";
            while (!(bool)unassignedRows.EoF) {
                // Each listing line holds rodcis right-aligned in width 5 and the trimmed rodcis2.
                listing += "Rodcis:" + XSharp.RT.Functions.Str(unassignedRows.FIELDGET(ControlSymbols._rodcis), 5);
                listing += "  Rodcis2:" + NumberText(unassignedRows.FIELDGET(ControlSymbols._rodcis2)) + "\n";
                unassignedRows.Skip();
            }
            unassignedRows.Close();
            XSharp.Core.Functions.MemoWrit(string.Concat(Global.Functions.G_TEMP_TXT, "\\nedopl2.txt"), listing);
            string command = string.Concat("write ", Global.Functions.G_TEMP_TXT, "\\nedopl2.txt");
            // The file is opened by running "write" on it through the shell window's Owner, and a
            // return value from 1 to 32 is reported through OZT as an error.
            int result = (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet((object)Global.Functions.oShellOkno, "Owner"), "run", command);
            if (result > 0 && result <= 32) {
                UTILDZN.Functions.OZT(command, "Chyba");
            }
            // Declining here ends the method with false, and nothing has been inserted yet.
            if (!AskToContinue("Tabuľka nedoplatkov obsahuje nepriradené nedoplatky, chceš pokračovať?")) {
                return false;
            }
        }

        // A false result from the pairing check also lets the user continue or stop.
        bool pairingOk = (bool)XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oEvidOkno), "Rôzne_Kontrola_párovania", true);
        if (!pairingOk) {
            if (!AskToContinue("Kontrola párovania zistila chyby párovania, chceš pokračovať?")) {
                return false;
            }
        }

        InfOznam infoWindow = Global.Functions.oInfoOkno;
        infoWindow.info("Celková zostava", "Čakaj - pracujem");

        // Only payers that appear in the contract table are loaded.
        VO.SQLSelect payers = OpenSelect("select rodcis,meno,titul,prav from evidpopl where rodcis in (select rodcis from  " + contractTable + " )");
        if (payers == null) {
            return false;
        }
        VO.DataServer payerRows = payers;
        // Builds names as pairs of rodcis and meno, and titles as pairs of prav and titul. GoTop
        // rewinds before the second table is built. Both tables come from the same rows in the
        // same order, so an index found in names also selects the matching entry in titles.
        __Array names = (__Array)payers.GetLookupTable(payerRows.RecCount, ControlSymbols._rodcis, ControlSymbols._meno);
        payerRows.GoTop();
        __Array titles = (__Array)payers.GetLookupTable(payerRows.RecCount, ControlSymbols._prav, ControlSymbols._titul);
        payerRows.Close();

        // Contracts are limited to the EvidStmt payers and, if a subject was chosen, to that
        // predmet, and are sorted by priezvisko then tmst so each payer's rows come together.
        query = string.Concat("select * from ", contractTable, " where rodcis IN (", Global.Functions.EvidStmt) + ")";
        if (!XSharp.RT.Functions.Empty(Global.Functions.G_PRE_PRENOS1)) {
            query += " and  predmet='" + SqlText(Global.Functions.G_PRE_PRENOS1) + "'";
        }
        query += " order by priezvisko,tmst";
        VO.SQLSelect contracts = OpenSelect(query);
        if (contracts == null) {
            return false;
        }
        VO.DataServer contractRows = contracts;

        int rowNumber = 0;
        int progress = 0;
        while (!(bool)contractRows.EoF) {
            progress++;
            infoWindow.info(XSharp.RT.Functions.Str(progress, 5), "Celková zostava");
            // The balance starts from the contract's spolu field, and OverdueColumns later adds
            // the zvysok of every overdue and penalty row to it.
            __Usual balance = contractRows.FIELDGET(ControlSymbols._spolu);
            state.lrodcis = (int)contractRows.FIELDGET(ControlSymbols._rodcis);
            int contractNumber = (int)contractRows.FIELDGET(ControlSymbols._rodcis1);
            string payerName = XSharp.Core.Functions.AllTrim((string)contractRows.FIELDGET(ControlSymbols._priezvisko));
            // AScan returns a 1-based position or 0, hence the zero check and the position - 1
            // indexing below.
            int position = (int)XSharp.RT.Functions.AScan(names, new __Usual((object)new CodeBlock(new ValueTransform<__Usual, __Usual>(state.IsSingleMatch), "{|x|x[1]=lrodcis}")));
            // A contract whose rodcis has no evidpopl row stops the whole run. Earlier contracts
            // stay committed.
            if (position == 0) {
                UTILDZN.Functions.OZT(state.lrodcis, "Neexistuje v EvidPopl");
                return false;
            }
            __Array titleRow = (__Array)titles[position - 1];
            // When prav compares inexactly equal to ".F.", meno and then titul are appended to the
            // surname, each after a space.
            if (__Usual.__InexactEquals(titleRow[0], ".F.")) {
                payerName = (string)((__Usual)payerName + ((__Usual)" " + ((__Array)names[position - 1])[1]));
                payerName = (string)((__Usual)payerName + ((__Usual)" " + titleRow[1]));
            }

            // These eight arrays receive the second and later rows of the four queries. Amounts
            // and dates or years are kept in parallel pairs.
            __Array paymentAmounts = new __Array();
            __Array paymentDates = new __Array();
            __Array penaltyPaymentAmounts = new __Array();
            __Array penaltyPaymentDates = new __Array();
            __Array overdueAmounts = new __Array();
            __Array overdueYears = new __Array();
            __Array penaltyAmounts = new __Array();
            __Array penaltyYears = new __Array();

            rowNumber++;
            // Values are appended in table column order: por_cis, rodcis, varsym, poplatnik,
            // rozhod, spos_uhrady and dan. The four helper calls then add two columns each, and
            // the balance adds the last two. Reordering those calls would shift values into the
            // wrong columns.
            statement = "insert into  " + reportTable + " values(" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rowNumber, 5));
            statement += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(state.lrodcis, 5));
            // varsym is "6", the company code, the contract number padded to 2 with "0" and
            // lrodcis padded to 5. With company 12, contract 3 and lrodcis 45 this gives
            // 6120300045.
            __Usual variableSymbol = (__Usual)(",'6" + companyCode)
                + UTILDZN.Functions.rightJustify(NumberText(contractNumber), 2, "0")
                + UTILDZN.Functions.rightJustify(NumberText(state.lrodcis), 5, "0")
                + "'";
            statement += (string)variableSymbol;
            statement += ",'" + SqlText(payerName) + "'";
            statement += ",'" + SqlText(XSharp.Core.Functions.AllTrim((string)contractRows.FIELDGET(ControlSymbols._evc))) + "'";
            // spos_uhrady is left empty.
            statement += ",''";
            // Commas are replaced with dots so the decimal separator in the SQL literal is always
            // a dot.
            statement += "," + XSharp.RT.Functions.StrTran(NumberText(contractRows.FIELDGET(ControlSymbols._p_dan)), ",", ".");

            query = PaymentQuery(companyCode);
            // Only druh '6' or blank payments of this payer and contract are taken, in date order.
            // Style 103 parses datuhr as dd/mm/yyyy.
            query += " and (druh='6' or druh=' ') ";
            query += " and rodcis=" + NumberText(state.lrodcis);
            query += " and rodcis1=" + NumberText(contractNumber);
            query += " order by convert(datetime,datuhr,103)";
            VO.SQLSelect payments = OpenSelect(query);
            if (payments == null) {
                ((VO.Window)infoWindow).Hide();
                return false;
            }
            statement += PaymentColumns(payments, paymentAmounts, paymentDates);

            // Overdue rows exclude descriptions containing "penále", and the penalty query below
            // selects exactly those rows. Both queries add to the same balance.
            VO.SQLSelect overdue = OpenSelect(OverdueQuery(companyCode, " and popis not like '%penále%'", state.lrodcis, contractNumber));
            if (overdue == null) {
                ((VO.Window)infoWindow).Hide();
                return false;
            }
            statement += OverdueColumns(overdue, overdueAmounts, overdueYears, ref balance);

            VO.SQLSelect penalties = OpenSelect(OverdueQuery(companyCode, " and popis like '%penále%'", state.lrodcis, contractNumber));
            if (penalties == null) {
                ((VO.Window)infoWindow).Hide();
                return false;
            }
            statement += OverdueColumns(penalties, penaltyAmounts, penaltyYears, ref balance);

            // Penalty payments are druh '9' payments whose rodcis1 matches a nedopl row of this
            // payer that is paired to this contract through rodcis2.
            query = PaymentQuery(companyCode);
            query += " and druh='9'";
            query += " and rodcis=" + NumberText(state.lrodcis);
            query += " and rodcis1 IN (select rodcis1 from nedopl where " + Global.Functions.G_RokPodmienka + " and rodcis=" + NumberText(state.lrodcis);
            query += " and rodcis2=" + NumberText(contractNumber) + ")";
            query += " order by convert(datetime,datuhr,103)";
            VO.SQLSelect penaltyPayments = OpenSelect(query);
            if (penaltyPayments == null) {
                ((VO.Window)infoWindow).Hide();
                return false;
            }
            statement += PaymentColumns(penaltyPayments, penaltyPaymentAmounts, penaltyPaymentDates);

            // The number of continuation rows is the largest of the four overflow counts. For
            // example, 3 payments and 1 overdue row leave 2 extra payments and 0 extra overdue
            // rows, so extraRows is 2.
            int extraRows = (int)Math.Max(
                Math.Max(XSharp.RT.Functions.ALen(paymentAmounts), XSharp.RT.Functions.ALen(penaltyPaymentAmounts)),
                Math.Max(XSharp.RT.Functions.ALen(overdueAmounts), XSharp.RT.Functions.ALen(penaltyAmounts)));
            // The balance goes on the main row only when no continuation rows follow. Otherwise a
            // blank and zero are used here, and the balance goes on the last continuation row.
            if (extraRows == 0) {
                statement += BalanceColumns(balance);
            } else {
                statement += ",' ',0)";
            }
            // A failed insert rolls back only this contract's rows, because each earlier contract
            // was committed at the end of its pass.
            if (!ExecuteStatement(statement)) {
                ((VO.Window)infoWindow).Hide();
                ShellSend("Rollback");
                return false;
            }

            if (extraRows > 0) {
                __Array[] columns = { paymentAmounts, paymentDates, penaltyPaymentAmounts, penaltyPaymentDates, overdueAmounts, overdueYears, penaltyAmounts, penaltyYears };
                foreach (__Array column in columns) {
                    // ASize pads the shorter arrays with NIL up to extraRows, and FillEmpty then
                    // turns those gaps into 0 and a blank.
                    XSharp.RT.Functions.ASize(column, (uint)extraRows);
                }
                for (int i = 0; i < extraRows; i++) {
                    FillEmpty(paymentAmounts, paymentDates, i);
                    FillEmpty(penaltyPaymentAmounts, penaltyPaymentDates, i);
                    FillEmpty(overdueAmounts, overdueYears, i);
                    FillEmpty(penaltyAmounts, penaltyYears, i);
                }
                for (int i = 1; i <= extraRows; i++) {
                    rowNumber++;
                    // Continuation rows keep the running por_cis but have rodcis 0 and blank
                    // identity columns, so only the contract's main row carries the payer data.
                    statement = "insert into  " + reportTable + " values(" + NumberText(rowNumber) + ",";
                    statement += "0,'',' ',' ',' ',0,";
                    statement += FormatAmount(paymentAmounts[i - 1]);
                    statement += ",'" + XSharp.Core.Functions.AllTrim((string)paymentDates[i - 1]) + "'";
                    statement += ",'" + XSharp.Core.Functions.AllTrim((string)overdueYears[i - 1]) + "'";
                    statement += "," + FormatAmount(overdueAmounts[i - 1]);
                    statement += ",'" + XSharp.Core.Functions.AllTrim((string)penaltyYears[i - 1]) + "'";
                    statement += "," + FormatAmount(penaltyAmounts[i - 1]);
                    statement += "," + FormatAmount(penaltyPaymentAmounts[i - 1]);
                    statement += ",'" + XSharp.Core.Functions.AllTrim((string)penaltyPaymentDates[i - 1]) + "'";
                    if (i == extraRows) {
                        statement += BalanceColumns(balance);
                    } else {
                        statement += ",' ',0)";
                    }
                    if (!ExecuteStatement(statement)) {
                        ((VO.Window)infoWindow).Hide();
                        ShellSend("Rollback");
                        return false;
                    }
                }
            }
            // Each contract's rows are committed before moving to the next contract.
            ShellSend("Commit");
            contractRows.Skip();
        }
        contractRows.Close();
        ((VO.Window)infoWindow).Hide();
        return true;
    }

    /// <summary>
    /// Returns true only when the yes/no box returns YesReply. Any other result, including a closed
    /// box, counts as no.
    /// </summary>
    private bool AskToContinue(string question) {
        VO.TextBox box = new VO.TextBox(new __Usual((object)this), "Upozornenie", question);
        box.Type = YesNoQuestion;
        return !__Usual.__InexactNotEquals(box.Show(), YesReply);
    }

    private static __Usual ShellWindow() {
        return new __Usual((object)Global.Functions.oShellOkno);
    }

    private static void ShellSend(string method) {
        XSharp.RT.Functions.Send(ShellWindow(), method);
    }

    private static bool ExecuteStatement(params __Usual[] args) {
        return (bool)XSharp.RT.Functions.Send(ShellWindow(), "StmtExec", args);
    }

    /// <summary>
    /// Returns null when ShowSelError_xide reports an error on the executed select, and every
    /// caller treats null as a reason to stop.
    /// </summary>
    private static VO.SQLSelect OpenSelect(string query) {
        VO.SQLSelect select = new VO.SQLSelect(query, new __Usual((object)Global.Functions.oSpojenie1));
        select.Execute();
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual((object)select))) {
            return null;
        }
        return select;
    }

    private static string SqlText(string value) {
        // Doubles single quotes so the text can sit inside a quoted SQL literal. Null becomes an
        // empty string.
        return value == null ? "" : value.Replace("'", "''");
    }

    private static string NumberText(__Usual value) {
        return XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(value));
    }

    /// <summary>
    /// Formats with width 14 and 2 decimals, trims the result and turns commas into dots, so 1234.5
    /// becomes 1234.50.
    /// </summary>
    private static string FormatAmount(__Usual value) {
        return XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(value, 14, 2)), ",", ".");
    }

    private static string BalanceColumns(__Usual balance) {
        // The same balance fills both saldo, as quoted text, and saldo1, as a number, and closes
        // the values list.
        return ",'" + FormatAmount(balance) + "'," + FormatAmount(balance) + ")";
    }

    private static string PaymentQuery(string companyCode) {
        // G_Okruh is appended after "and ", so it must supply a complete condition. Callers then
        // add further " and ..." clauses.
        string prefix = "select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + SqlText(companyCode) + "' and ";
        return (string)((__Usual)prefix + Global.Functions.G_Okruh);
    }

    private static string OverdueQuery(string companyCode, string descriptionFilter, int payerId, int contractNumber) {
        string query = "select rodcis,nedopl,rok,popis,zvysok from nedopl where " + Global.Functions.G_RokPodmienka + " and ks='" + SqlText(companyCode) + "'";
        query += descriptionFilter;
        query += " and rodcis=" + NumberText(payerId);
        query += " and rodcis2=" + NumberText(contractNumber);
        return query;
    }

    /// <summary>
    /// The first row goes straight into the main insert, and rows 2 through RecCount are appended
    /// to the arrays. With no rows the result is a zero amount and a blank date. The rows are
    /// closed in both cases.
    /// </summary>
    private static string PaymentColumns(VO.DataServer rows, __Array extraAmounts, __Array extraDates) {
        string columns;
        if (rows.RecCount > 0) {
            columns = "," + FormatAmount(rows.FIELDGET(ControlSymbols._suma));
            columns += ",'" + XSharp.Core.Functions.AllTrim((string)rows.FIELDGET(ControlSymbols._datuhr)) + "'";
            for (int i = 2; i <= rows.RecCount; i++) {
                rows.Skip();
                XSharp.RT.Functions.AAdd(extraAmounts, rows.FIELDGET(ControlSymbols._suma));
                XSharp.RT.Functions.AAdd(extraDates, rows.FIELDGET(ControlSymbols._datuhr));
            }
        } else {
            columns = ",0,' '";
        }
        rows.Close();
        return columns;
    }

    /// <summary>
    /// Works like PaymentColumns, writing the year and amount, but adds zvysok from every row,
    /// including the first, to the caller's balance.
    /// </summary>
    private static string OverdueColumns(VO.DataServer rows, __Array extraAmounts, __Array extraYears, ref __Usual balance) {
        string columns;
        if (rows.RecCount > 0) {
            columns = (string)((__Usual)",'" + rows.FIELDGET(ControlSymbols._rok));
            columns += "'," + FormatAmount(rows.FIELDGET(ControlSymbols._nedopl));
            balance = balance + rows.FIELDGET(ControlSymbols._zvysok);
            for (int i = 2; i <= rows.RecCount; i++) {
                rows.Skip();
                XSharp.RT.Functions.AAdd(extraAmounts, rows.FIELDGET(ControlSymbols._nedopl));
                XSharp.RT.Functions.AAdd(extraYears, rows.FIELDGET(ControlSymbols._rok));
                balance = balance + rows.FIELDGET(ControlSymbols._zvysok);
            }
        } else {
            columns = ",' ',0";
        }
        rows.Close();
        return columns;
    }

    /// <summary>
    /// Index is 0-based. Only NIL gaps left by ASize are replaced, so real values stay untouched.
    /// </summary>
    private static void FillEmpty(__Array amounts, __Array texts, int index) {
        if (__Usual.__InexactEquals(amounts[index], __Usual._NIL)) {
            amounts[index] = 0;
            texts[index] = " ";
        }
    }
}
