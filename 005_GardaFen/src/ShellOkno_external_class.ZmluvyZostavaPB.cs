/*
 * Builds the zmluvyzost report table from the contracts in the table named by G_FORMAT[0].
 * ZmluvyZostavaPB first runs yes/no checks on unassigned arrears, badly paired penalty payments
 * and a pairing check, then empties zmluvyzost and walks the contracts by surname. For each
 * contract it inserts a main row holding the first payment, arrear and penalty, then continuation
 * rows for the rest. It then adds optional summary blocks for the person's interest ("penále") and
 * additional assessments ("dov.predp."). The helpers build those inserts column by column and run
 * them through the shell's StmtExec, committing after each contract and rolling back the current
 * one when an insert fails.
 */
using System;
using XSharp;
using VO;
using UTILDZN = Utilities;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
    /// <summary>
    /// Compared with the result of TextBox.Show to detect the Yes button.
    /// </summary>
    private const int ReplyYes = 6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "tlac" })]
    public virtual __Usual ZmluvyZostavaPB(params __Usual[] args)
    {
        // Carries lrodcis, the current contract's rodcis, to the scan callbacks used with RT.AScan
        // below.
        LookupState lookup = new LookupState();
        // The ks value used in every query of this report, passed through SqlText because it is
        // spliced into SQL text.
        string keyword = SqlText((string)G.G_INDKS[0]);

        // Declining the first question returns true with nothing changed; declining any later
        // warning returns false.
        if (!AskReportQuestion("Celková zostava ", "Chceš vytvorenie novej celkovej zostavy?"))
            return true;

        string query = "select rodcis,priezvisko,rodcis2 from nedopl where " + G.G_RokPodmienka + " and ks='" + keyword + "'";
        query = query + " and chkdovyrub<>'.T.' and (rodcis2 is null or rodcis2=0)";
        SQLSelect debts = OpenReportSelect(query);
        if (debts == null)
            return false;
        // BoF and EoF both set means no unassigned arrears were found, so the question is asked
        // only when some exist.
        if (!((bool)debts.BoF && (bool)debts.EoF)
            && !AskReportQuestion("Upozornenie", "Tabuľka nedoplatkov obsahuje nepriradené nedoplatky, chceš pokračovať?"))
            return false;

        query = "select rodcis from " + G.G_DBUHRADY + " where kspopl='" + keyword + "' and druh='7'";
        SQLSelect payments = OpenReportSelect(query);
        if (payments == null)
            return false;
        if ((int)payments.RecCount > 0
            && !AskReportQuestion("Upozornenie", "Tabuľka úhrady obsahuje zle spárované úhrady penále, chceš pokračovať?"))
            return false;

        // A false answer from the pairing check only leads to a question; answering Yes continues
        // despite the errors.
        if (!(bool)RT.Send(G.oEvidOkno, "Rôzne_Kontrola_párovania", true)
            && !AskReportQuestion("Upozornenie", "Kontrola párovania zistila chyby párovania, chceš pokračovať?"))
            return false;

        G.oInfoOkno.info("Celková zostava", "Čakaj - pracujem");

        SQLSelect people = OpenReportSelect((string)("select rodcis,meno,titul,prav from evidpopl where rodcis in (select rodcis from " + G.G_FORMAT[0] + ")"));
        if (people == null)
            return false;
        // Each element pairs rodcis with meno; the second lookup, built after GoTop rewinds the
        // cursor, pairs prav with titul in the same row order, so one position pos addresses the
        // same person in both tables.
        __Array names = (__Array)people.GetLookupTable(people.RecCount, ControlSymbols._rodcis, ControlSymbols._meno);
        people.GoTop();
        __Array rights = (__Array)people.GetLookupTable(people.RecCount, ControlSymbols._prav, ControlSymbols._titul);
        people.Close();

        // GUrok1 picks the interest source: urok1 with sumapen renamed to urokcelkom, or urok with
        // urokcelkom; either way the lookup holds pairs of rodcis and interest total.
        if (G.GUrok1)
            query = "select rodcis,sumapen as urokcelkom from urok1 where " + G.G_RokPodmienka + " and ks='" + keyword + "' and sumapen>0 ";
        else
            query = "select rodcis,urokcelkom from urok where " + G.G_RokPodmienka + " and ks='" + keyword + "' and urokcelkom>0 ";
        SQLSelect totals = OpenReportSelect(query);
        if (totals == null)
            return false;
        __Array interestRows = (__Array)totals.GetLookupTable(totals.RecCount, ControlSymbols._rodcis, ControlSymbols._urokcelkom);
        totals.Close();

        query = "select rodcis,nedopl from nedopl where " + G.G_RokPodmienka + " and ks='" + keyword + "' and chkdovyrub='.T.' ";
        query = query + " and nedopl<>0";
        totals = OpenReportSelect(query);
        if (totals == null)
            return false;
        __Array assessedRows = (__Array)totals.GetLookupTable(totals.RecCount, ControlSymbols._rodcis, ControlSymbols._nedopl);
        totals.Close();

        // The table is emptied and committed before any row is written, so a later rollback can't
        // bring old report rows back.
        if (!ExecReportStatement("truncate table zmluvyzost"))
            return AbortReport();
        RT.Send(G.oShellOkno, "Commit");

        SQLSelect contracts = OpenReportSelect((string)("select * from " + G.G_FORMAT[0] + " order by priezvisko"));
        if (contracts == null)
            return false;

        // rowNo numbers every inserted row across all contracts, including continuation and
        // summary rows; counter only drives the progress text.
        int rowNo = 0;
        int counter = 0;
        int maxLen;
        __Usual remaining;
        // Each amount array is paired with a text array (payment date or year) and collects
        // records after the first of its kind for the current contract.
        __Array payAmounts = NewReportArray();
        __Array payDates = NewReportArray();
        __Array extraAmounts = NewReportArray();
        __Array extraDates = NewReportArray();
        __Array debtAmounts = NewReportArray();
        __Array debtYears = NewReportArray();
        __Array penaltyAmounts = NewReportArray();
        __Array penaltyYears = NewReportArray();

        while (!(bool)contracts.EoF)
        {
            counter++;
            G.oInfoOkno.info(RT.Str(counter, 5), "Celková zostava");
            // remaining starts from the contract's spolu and is increased by the zvysok of every
            // arrear and penalty record below.
            remaining = contracts.FIELDGET(ControlSymbols._spolu);
            lookup.lrodcis = (int)contracts.FIELDGET(ControlSymbols._rodcis);
            int rodcis1 = (int)contracts.FIELDGET(ControlSymbols._rodcis1);
            string name = Core.AllTrim((string)contracts.FIELDGET(ControlSymbols._priezvisko));

            // AScan returns a 1-based position, or 0 when no element matches; the block text
            // states the match as x[1]=lrodcis.
            uint pos = RT.AScan(names, new CodeBlock(new ValueTransform<__Usual, __Usual>(lookup.IsTripleFirst), "{|x|x[1]=lrodcis}"));
            if (pos == 0)
            {
                UTILDZN.Functions.OZT(lookup.lrodcis, "Neexistuje v EvidPopl");
                return false;
            }
            // When the first field of the matching row, prav, equals ".F.", the first name and
            // title are added after the surname.
            if (__Usual.__InexactEquals(((__Array)rights[(int)pos - 1])[0], ".F."))
            {
                name = (string)(name + (" " + ((__Array)names[(int)pos - 1])[1]));
                name = (string)(name + (" " + ((__Array)rights[(int)pos - 1])[1]));
            }

            rowNo++;
            // Main row columns in order: row number, rodcis, name, evc, payment method, p_dan,
            // then payment amount and date, arrear year and amount, penalty year and amount, extra
            // payment amount and date, and the two closing columns.
            string statement = "insert into zmluvyzost values(" + FormatNumber(rowNo) + ",";
            statement = statement + Core.AllTrim(RT.Str(lookup.lrodcis, 5));
            statement = statement + ",'" + SqlText(name) + "'";
            statement = statement + ",'" + SqlText(Core.AllTrim((string)contracts.FIELDGET(ControlSymbols._evc)));
            statement = statement + "','" + SqlText(Core.AllTrim((string)contracts.FIELDGET(ControlSymbols._spos_uhrady))) + "'";
            statement = statement + "," + FormatPlain(contracts.FIELDGET(ControlSymbols._p_dan));

            // Payments of kind 6 or blank that belong to this exact contract, matched on both
            // rodcis and rodcis1.
            query = PaymentsQueryHead(keyword) + " and (druh='6' or druh=' ') ";
            query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
            query = query + " and rodcis1=" + FormatNumber(rodcis1);
            payments = OpenReportSelect(query);
            if (payments == null)
            {
                G.oInfoOkno.Hide();
                return false;
            }
            statement = AppendPayments(statement, payments, payAmounts, payDates);

            // Arrears of this contract (rodcis2 equal to the contract's rodcis1), excluding
            // additional assessments and records whose popis mentions penále, which follow in a
            // separate query.
            query = "select rodcis,nedopl,rok,popis,zvysok from nedopl where " + G.G_RokPodmienka + " and ks='" + keyword + "'";
            query = query + "  and chkdovyrub<>'.T.' and popis not like '%penále%'";
            query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
            query = query + " and rodcis2=" + FormatNumber(rodcis1);
            debts = OpenReportSelect(query);
            if (debts == null)
            {
                G.oInfoOkno.Hide();
                return false;
            }
            statement = AppendDebts(statement, debts, debtAmounts, debtYears, ref remaining);

            query = "select rodcis,nedopl,rok,popis,zvysok from nedopl where " + G.G_RokPodmienka + " and ks='" + keyword + "'";
            query = query + "  and chkdovyrub<>'.T.' and popis like '%penále%'";
            query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
            query = query + " and rodcis2=" + FormatNumber(rodcis1);
            debts = OpenReportSelect(query);
            if (debts == null)
            {
                G.oInfoOkno.Hide();
                return false;
            }
            statement = AppendDebts(statement, debts, penaltyAmounts, penaltyYears, ref remaining);

            // Kind 9 payments attached to any arrear record of this contract, found through the
            // rodcis1 values of the matching nedopl rows.
            query = PaymentsQueryHead(keyword) + " and druh='9'";
            query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
            query = query + " and rodcis1 IN (select rodcis1 from nedopl where " + G.G_RokPodmienka + " and rodcis=" + FormatNumber(lookup.lrodcis);
            query = query + " and rodcis2=" + FormatNumber(rodcis1) + " and chkdovyrub<>'.T.')";
            payments = OpenReportSelect(query);
            if (payments == null)
            {
                G.oInfoOkno.Hide();
                return false;
            }
            statement = AppendPayments(statement, payments, extraAmounts, extraDates);

            // The longest overflow array gives the number of continuation rows; for example 3
            // payments and 5 arrears leave 2 and 4 overflow entries, so maxLen is 4.
            maxLen = (int)RT.Len(payAmounts);
            maxLen = Math.Max(maxLen, (int)RT.Len(extraAmounts));
            maxLen = Math.Max(maxLen, (int)RT.Len(debtAmounts));
            maxLen = Math.Max(maxLen, (int)RT.Len(penaltyAmounts));
            // With no continuation rows the main row carries remaining; otherwise it goes on the
            // last continuation row.
            statement = statement + ClosingColumns(maxLen == 0, remaining);
            if (!ExecReportStatement(statement))
                return AbortReport();

            if (maxLen > 0)
            {
                // ASize pads the shorter arrays with NIL so that every array has maxLen entries
                // for the row loop.
                foreach (__Array list in new[] { payAmounts, payDates, extraAmounts, extraDates, debtAmounts, debtYears, penaltyAmounts, penaltyYears })
                    RT.ASize(list, (uint)maxLen);

                for (int i = 1; i <= maxLen; i++)
                {
                    BlankUnset(payAmounts, payDates, i);
                    BlankUnset(extraAmounts, extraDates, i);
                    BlankUnset(debtAmounts, debtYears, i);
                    BlankUnset(penaltyAmounts, penaltyYears, i);
                }

                // Continuation rows write rodcis 0 and blank contract columns, then the same
                // column order as the main row.
                for (int i = 1; i <= maxLen; i++)
                {
                    rowNo++;
                    statement = "insert into zmluvyzost values(" + FormatNumber(rowNo) + ",";
                    statement = statement + "0,' ',' ',' ',0,";
                    statement = statement + FormatAmount(payAmounts[i - 1]);
                    statement = statement + ",'" + SqlText(Core.AllTrim((string)payDates[i - 1])) + "'";
                    statement = statement + ",'" + SqlText(Core.AllTrim((string)debtYears[i - 1])) + "'";
                    statement = statement + "," + FormatAmount(debtAmounts[i - 1]);
                    statement = statement + ",'" + SqlText(Core.AllTrim((string)penaltyYears[i - 1])) + "'";
                    statement = statement + "," + FormatAmount(penaltyAmounts[i - 1]);
                    statement = statement + "," + FormatAmount(extraAmounts[i - 1]);
                    statement = statement + ",'" + SqlText(Core.AllTrim((string)extraDates[i - 1])) + "'";
                    statement = statement + ClosingColumns(i == maxLen, remaining);
                    if (!ExecReportStatement(statement))
                        return AbortReport();
                }
            }
            // Committing per contract means a later AbortReport rolls back only the contract being
            // written.
            RT.Send(G.oShellOkno, "Commit");

            payAmounts = NewReportArray();
            payDates = NewReportArray();
            extraAmounts = NewReportArray();
            extraDates = NewReportArray();
            debtAmounts = NewReportArray();
            debtYears = NewReportArray();
            penaltyAmounts = NewReportArray();
            penaltyYears = NewReportArray();

            // The interest lookup is scanned for the current rodcis through the lookup's second
            // callback.
            pos = RT.AScan(interestRows, new CodeBlock(new ValueTransform<__Usual, __Usual>(lookup.IsTripleSecond), "{|x|x[1]=lrodcis}"));
            if (pos > 0)
            {
                ((__Array)interestRows[(int)pos - 1])[0] = -1;
                if (G.GUrok1)
                    query = "select zvysok as urokzvysok,sumapen as urokcelkom from urok1 where " + G.G_RokPodmienka + " and ks='" + keyword + "' and rodcis=" + FormatNumber(lookup.lrodcis) + " and sumapen>0 ";
                else
                    query = "select * from urok where " + G.G_RokPodmienka + " and ks='" + keyword + "' and rodcis=" + FormatNumber(lookup.lrodcis) + " and urokcelkom>0 ";
                totals = OpenReportSelect(query);
                if (totals == null)
                    return false;
                // The interest block's remaining is the interest record's zvysok, replacing the
                // contract's running value.
                remaining = totals.FIELDGET(ControlSymbols._urokzvysok);
                rowNo++;
                statement = StartSummaryRow(rowNo, lookup.lrodcis, name, "penále", totals.FIELDGET(ControlSymbols._urokcelkom));

                query = PaymentsQueryHead(keyword) + " and druh='4' ";
                query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
                payments = OpenReportSelect(query);
                if (payments == null)
                {
                    G.oInfoOkno.Hide();
                    return false;
                }
                statement = AppendPayments(statement, payments, payAmounts, payDates);
                // The summary row has no arrear, penalty or extra payment, so those six columns
                // are filled with blanks and zeros.
                statement = statement + ",' ',0" + ",' ',0" + ",0,' '";
                maxLen = (int)RT.Len(payAmounts);
                statement = statement + ClosingColumns(maxLen == 0, remaining);
                if (!ExecReportStatement(statement))
                    return AbortReport();
                // Extra kind 4 payments beyond the first go on rows of their own, the last one
                // carrying remaining.
                if (!InsertPaymentRows(ref rowNo, payAmounts, payDates, maxLen, remaining))
                    return AbortReport();
                RT.Send(G.oShellOkno, "Commit");

                payAmounts = NewReportArray();
                payDates = NewReportArray();
            }
            totals.Close();

            pos = RT.AScan(assessedRows, new CodeBlock(new ValueTransform<__Usual, __Usual>(lookup.IsTripleThird), "{|x|x[1]=lrodcis}"));
            if (pos > 0)
            {
                ((__Array)assessedRows[(int)pos - 1])[0] = -1;
                // Sums all additional assessments of the person into one row; NedoplSuma and
                // Zvysok1 feed the amount and remaining columns.
                query = "select NedoplSuma=sum(nedopl),Zvysok1=sum(zvysok) from nedopl where " + G.G_RokPodmienka + " and ks='" + keyword + "' and rodcis=" + FormatNumber(lookup.lrodcis);
                query = query + " and nedopl<>0 and chkdovyrub='.T.'";
                totals = OpenReportSelect(query);
                if (totals == null)
                    return false;
                remaining = totals.FIELDGET(ControlSymbols._zvysok1);
                rowNo++;
                statement = StartSummaryRow(rowNo, lookup.lrodcis, name, "dov.predp.", totals.FIELDGET(ControlSymbols._nedoplsuma));

                query = PaymentsQueryHead(keyword) + " and druh='9' ";
                query = query + " and rodcis=" + FormatNumber(lookup.lrodcis);
                payments = OpenReportSelect(query);
                if (payments == null)
                {
                    G.oInfoOkno.Hide();
                    return false;
                }
                statement = AppendPayments(statement, payments, payAmounts, payDates);
                statement = statement + ",' ',0" + ",' ',0" + ",0,' '";
                maxLen = (int)RT.Len(payAmounts);
                statement = statement + ClosingColumns(maxLen == 0, remaining);
                if (!ExecReportStatement(statement))
                    return AbortReport();
                if (!InsertPaymentRows(ref rowNo, payAmounts, payDates, maxLen, remaining))
                    return AbortReport();
                RT.Send(G.oShellOkno, "Commit");
            }
            totals.Close();

            // All arrays are emptied so the next contract starts without entries left over from
            // this one.
            payAmounts = NewReportArray();
            payDates = NewReportArray();
            extraAmounts = NewReportArray();
            extraDates = NewReportArray();
            debtAmounts = NewReportArray();
            debtYears = NewReportArray();
            penaltyAmounts = NewReportArray();
            penaltyYears = NewReportArray();
            contracts.Skip();
        }

        contracts.Close();
        G.oInfoOkno.Hide();
        return true;
    }

    /// <summary>
    /// Shows a yes/no message box and returns true only when Yes was pressed.
    /// </summary>
    private bool AskReportQuestion(string caption, string text)
    {
        TextBox box = new TextBox(this, caption, text);
        box.Type = YesNoQuestion;
        return (int)box.Show() == ReplyYes;
    }

    /// <summary>
    /// Returns null when ShowSelError_xide reports a failed select; every caller then returns false
    /// from the report.
    /// </summary>
    private static SQLSelect OpenReportSelect(string query)
    {
        SQLSelect select = new SQLSelect(query, G.oSpojenie1);
        select.Execute();
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, select))
            return null;
        return select;
    }

    /// <summary>
    /// Passes only the SQL, so the shell's StmtExec treats lShowErr as NIL and shows any SQL error
    /// before returning false.
    /// </summary>
    private static bool ExecReportStatement(string statement)
    {
        return (bool)RT.Send(G.oShellOkno, "StmtExec", statement);
    }

    /// <summary>
    /// Hides the progress window, rolls back the uncommitted inserts through the shell and gives
    /// the report's false result.
    /// </summary>
    private static bool AbortReport()
    {
        G.oInfoOkno.Hide();
        RT.Send(G.oShellOkno, "Rollback");
        return false;
    }

    /// <summary>
    /// Common start of the payment queries; callers append further conditions that begin with "
    /// and".
    /// </summary>
    private static string PaymentsQueryHead(string keyword)
    {
        return (string)(string.Concat("select rodcis,suma,datuhr from ", G.G_DBUHRADY, " where kspopl='", keyword, "' and ") + G.G_Okruh);
    }

    /// <summary>
    /// Fills the first six columns of a summary row: the label goes into the evc column, a blank
    /// into the payment method column and the total into the p_dan column.
    /// </summary>
    private static string StartSummaryRow(int rowNo, int rodcis, string name, string label, __Usual amount)
    {
        string statement = "insert into zmluvyzost values(" + FormatNumber(rowNo) + ",";
        statement = statement + Core.AllTrim(RT.Str(rodcis, 5));
        statement = statement + ",'" + SqlText(name) + "'";
        statement = statement + ",'" + label + "'";
        statement = statement + ",' '";
        return statement + "," + FormatPlain(amount);
    }

    /// <summary>
    /// The first payment record goes into the statement and records 2 to RecCount are appended to
    /// the arrays; for example 3 payments give one pair of columns and 2 array entries. Without
    /// records it writes 0 and a blank date. The select is closed in every case.
    /// </summary>
    private static string AppendPayments(string statement, SQLSelect payments, __Array amounts, __Array dates)
    {
        if ((int)payments.RecCount > 0)
        {
            statement = statement + "," + FormatAmount(payments.FIELDGET(ControlSymbols._suma));
            statement = statement + ",'" + SqlText(Core.AllTrim((string)payments.FIELDGET(ControlSymbols._datuhr))) + "'";
            for (int i = 2; i <= (int)payments.RecCount; i++)
            {
                payments.Skip();
                RT.AAdd(amounts, payments.FIELDGET(ControlSymbols._suma));
                RT.AAdd(dates, payments.FIELDGET(ControlSymbols._datuhr));
            }
        }
        else
        {
            statement = statement + ",0,' '";
        }
        payments.Close();
        return statement;
    }

    /// <summary>
    /// Works like AppendPayments for year and amount, but adds the zvysok of every record, the
    /// first included, to remaining.
    /// </summary>
    private static string AppendDebts(string statement, SQLSelect debts, __Array amounts, __Array years, ref __Usual remaining)
    {
        if ((int)debts.RecCount > 0)
        {
            statement = (string)(statement + (",'" + debts.FIELDGET(ControlSymbols._rok)));
            statement = statement + "'," + FormatAmount(debts.FIELDGET(ControlSymbols._nedopl));
            remaining = remaining + debts.FIELDGET(ControlSymbols._zvysok);
            for (int i = 2; i <= (int)debts.RecCount; i++)
            {
                debts.Skip();
                RT.AAdd(amounts, debts.FIELDGET(ControlSymbols._nedopl));
                RT.AAdd(years, debts.FIELDGET(ControlSymbols._rok));
                remaining = remaining + debts.FIELDGET(ControlSymbols._zvysok);
            }
        }
        else
        {
            statement = statement + ",' ',0";
        }
        debts.Close();
        return statement;
    }

    /// <summary>
    /// Inserts count rows that carry only the payment columns; count 0 inserts nothing and returns
    /// true, and the first failed insert stops the loop and returns false.
    /// </summary>
    private static bool InsertPaymentRows(ref int rowNo, __Array amounts, __Array dates, int count, __Usual remaining)
    {
        for (int i = 1; i <= count; i++)
        {
            rowNo++;
            string statement = "insert into zmluvyzost values(" + FormatNumber(rowNo) + ",";
            statement = statement + "0,' ',' ',' ',0,";
            statement = statement + FormatAmount(amounts[i - 1]);
            statement = statement + ",'" + SqlText(Core.AllTrim((string)dates[i - 1])) + "'";
            statement = statement + ",' '" + ",0" + ",' '" + ",0" + ",0" + ",' '";
            statement = statement + ClosingColumns(i == count, remaining);
            if (!ExecReportStatement(statement))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Writes the two final columns: remaining as text and as a number on the last row of a group,
    /// a blank and 0 on the others.
    /// </summary>
    private static string ClosingColumns(bool withRemaining, __Usual remaining)
    {
        if (!withRemaining)
            return ",' ',0)";
        return ",'" + FormatAmount(remaining) + "'" + "," + FormatAmount(remaining) + ")";
    }

    /// <summary>
    /// Turns a NIL left by ASize into 0 and a single blank so the string casts and formatting in
    /// the row loop get values.
    /// </summary>
    private static void BlankUnset(__Array amounts, __Array texts, int index)
    {
        if (RT.IsNil(amounts[index - 1]))
        {
            amounts[index - 1] = 0;
            texts[index - 1] = " ";
        }
    }

    private static __Array NewReportArray()
    {
        return new __Array(new __Usual[0]);
    }

    /// <summary>
    /// Str pads numbers with spaces, so the result is trimmed before being put into SQL.
    /// </summary>
    private static string FormatNumber(__Usual value)
    {
        return Core.AllTrim(RT.Str(value));
    }

    /// <summary>
    /// Replaces any comma with a dot so that a number formatted with a comma decimal separator can
    /// still be read in SQL.
    /// </summary>
    private static string FormatPlain(__Usual value)
    {
        return RT.StrTran(Core.AllTrim(RT.Str(value)), ",", ".");
    }
}
