/*
 * Four Clipper-convention helpers either produce a payment code string, save barcode images
 * through automation objects, or export an SQL result to a CSV file. All read their arguments by
 * position, so missing ones become NIL. The payment helper fills an empty IBAN, SWIFT or constant
 * symbol from the first matching CisBanUcet row on the shared connection oSpojenie1, then passes
 * everything to an automation generator. The two image helpers share the same
 * "width,height,margin" parsing and size check before calling the generator. The export runs a
 * query on the same connection, builds the whole file in memory, writes it and opens it.
 */
using System;
using System.Collections.Generic;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        // ============================================================
        // QRCode_PayBySquare — generuje QR kód pre bankový prevod SK
        // ============================================================
        [ClipperCallingConvention(new string[] { "pIBAN", "pSWIFT", "pVS", "pKONSYM", "pSuma" })]
        public static __Usual xxxQRCode_PayBySquare(params __Usual[] x)
        {
            // The finally block copies iban, swift and konSymbol back into the caller's array, so
            // values loaded from CisBanUcet reach the caller. VS and amount are not written back.
            int argCount = x == null ? 0 : x.Length;
            __Usual iban = argCount < 1 ? __Usual._NIL : x[0];
            __Usual swift = argCount < 2 ? __Usual._NIL : x[1];
            __Usual varSymbol = argCount < 3 ? __Usual._NIL : x[2];
            __Usual konSymbol = argCount < 4 ? __Usual._NIL : x[3];
            __Usual amount = argCount < 5 ? __Usual._NIL : x[4];
            try
            {
                string query = "";
                object oGenerator;
                object oResult;

                {
                    // The generator is created anew on each call. Generate is sent only after its
                    // fInit property reads true; otherwise the init failure is logged and "" is
                    // returned.
                    oGenerator = new XSharp.OleAutoObject("vs2012lib.PayBySquare.Generator");
                    if ((bool)IVarGet(oGenerator, "fInit"))
                    {
                        // ak bol vstup prazdny: precitaj z CISBANUCET
                        if ((Empty(iban) || Empty(swift)) || Empty(konSymbol))
                        {
                            // This runs when any one of IBAN, SWIFT or constant symbol is empty,
                            // and then all three are replaced from the row. Quotes in G_KSYMBOL
                            // are doubled for the SQL literal, and a NULL Rozdel matches any
                            // division.
                            query = "select top 1 *  from CisBanUcet where KS='" + (Global.Functions.G_KSYMBOL ?? "").Replace("'", "''")
                                    + "' and (Rozdel is null or Rozdel=" + AllTrim(Str(Global.Functions.G_ROZDEL)) + ")";
                            // The row must be valid for the whole year: for a year Y, DatPlatOd is
                            // at or before '01.01.Y', and DatPlatDo is empty or at or after
                            // '31.12.Y'. Style 103 reads the strings as day.month.year.
                            query += " and convert(datetime,DatPlatOd,103)<=convert(datetime,'01.01." + Global.Functions.G_ROK + "',103)";
                            query += " and (DatPlatDo = '' or convert(datetime,DatPlatDo,103)>=convert(datetime,'31.12." + Global.Functions.G_ROK + "',103))";
                            // TOP 1 with this ordering picks a single row: the lowest DatPlatDo
                            // string first, with an empty end date sorting before any filled one,
                            // then the highest Rozdel.
                            query += " order by DatPlatDo, Rozdel DESC";
                            SQLSelect select = new SQLSelect(query, new __Usual(Global.Functions.oSpojenie1));
                            select.Execute();

                            // A false result from ShowSelError_xide is logged as a missing table,
                            // and "" is returned.
                            if (!(bool)ShowSelError_xide(false, false, new __Usual(select)))
                            {
                                LogMessage("Chyba QRCode_PayBySquare ", "Číselník CisBanUcet neexistuje");
                                return "";
                            }

                            // BoF and EoF both true means no row matched. The cursor is closed and
                            // the failing query is written to the log.
                            if ((bool)select.BoF && (bool)select.EoF)
                            {
                                select.Close();
                                LogMessage("Chyba QRCode_PayBySquare - CISBANUCET", "Hodnota sa nenašla" + "\r\n\r\n" + query);
                                return "";
                            }
                            iban = AllTrim((string)select.FIELDGET(DbColumnNames._iban));
                            swift = AllTrim((string)select.FIELDGET(DbColumnNames._bic));
                            konSymbol = AllTrim((string)select.FIELDGET(DbColumnNames._konsym));
                        }

                        // Spaces are removed from the IBAN only in this trace line; Generate
                        // receives iban unchanged. Str(amount, 12, 2) shows the amount with two
                        // decimals.
                        debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, "QRCode_PayBySquare", "VykonajPro", "IBAN=" + StrTran(iban, " ", "") + " BIC=" + swift + " VS=" + varSymbol + " Suma=" + Str(amount, 12, 2));
                        // Generate takes nine positional arguments, and the empty strings fill the
                        // positions this code does not use.
                        oResult = __Usual.ToObject(Send(new __Usual(oGenerator), "Generate", iban, swift, varSymbol, konSymbol, "", amount, "", "", ""));
                        // A nonzero errorCode other than 101 logs ErrorMessage and returns "".
                        // Code 101 falls through, so Result_String is still returned.
                        if (IVarGet(oResult, "errorCode") != 0)
                        {
                            if (!(IVarGet(oResult, "errorCode") == 101))
                            {
                                LogMessage("Chyba", IVarGet(oResult, "ErrorMessage"));
                                return "";
                            }
                        }

                        return IVarGet(oResult, "Result_String");
                    }
                    else
                    {
                        LogMessage("Chyba init", "QRCode_Privedor");
                        return "";
                    }
                }
            }
            finally
            {
                // This runs on every exit, including the early "" returns and exceptions. It
                // writes only to slots the caller actually passed.
                if (argCount >= 1) x[0] = iban;
                if (argCount >= 2) x[1] = swift;
                if (argCount >= 4) x[3] = konSymbol;
            }
        }

        // ============================================================
        // Save128Code — uloží Code128 pomocou vs2012lib
        // Parameter pRozmery: reťazec "sirka,vyska,okraj"
        // ============================================================
        [ClipperCallingConvention(new string[] { "pRozhodnutie", "pRozmery" })]
        public static __Usual Save128Code(params __Usual[] x)
        {
            // content goes to the generator as is; only dimensions is converted to a string for
            // parsing.
            int argCount = x == null ? 0 : x.Length;
            __Usual content = argCount < 1 ? __Usual._NIL : x[0];
            __Usual dimensions = argCount < 2 ? __Usual._NIL : x[1];

            // Spracuj parametre — dimensions je reťazec "sirka,vyska,okraj"
            // Najprv skonvertuj na string — dimensions je __Usual
            string dimensionsText = (string)dimensions;

            string result = "";
            string rest = "";
            int width = 0, height = 0, margin = 0;
            object generator;

            // Example: "300,100,10" has its first comma at 4, giving width 300. rest is then
            // "100,10", with a comma at 4, giving height 100, and margin Val("10") = 10. "300,100"
            // leaves height 0 and is rejected, and a missing margin stays 0.
            rest = dimensionsText;
            uint commaPos = At(",", rest);
            if (commaPos != 0u)
            {
                // At returns a 1-based position, or 0 when absent. Inside this branch commaPos is
                // at least 1, so commaPos - 1 cannot go below zero.
                width = (int)Val(SubStr(rest, 1, checked(commaPos - 1u)));
                rest = SubStr(rest, checked(commaPos + 1u));
                commaPos = At(",", rest);
                if (commaPos != 0u)
                {
                    height = (int)Val(SubStr(rest, 1, checked(commaPos - 1u)));
                    rest = SubStr(rest, checked(commaPos + 1u));
                    margin = (int)Val(rest);
                }
            }

            // A zero width or height logs the three parsed numbers and returns the string "false",
            // not a logical value.
            if (width == 0 || height == 0)
            {
                LogMessage("Save128Code Nesprávne rozmery",
                     "Šírka:" + AllTrim(Str(width)) +
                     "\r\nVýška:" + AllTrim(Str(height)) +
                     "\r\nOkraj:" + AllTrim(Str(margin)) + "\r\n");
                return "false";
            }

            // The code generator is created through CreateObject on the global automation object
            // GOLEAutoObjectFenrevia. Whatever string its Save128Code returns becomes this
            // function's result.
            generator = __Usual.ToObject(Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.ZXingLib.CodeGenerator"));
            result = (string)Send(new __Usual(generator), "Save128Code", content, width, height, margin);
            return result;
        }

        // ============================================================
        // SaveQRCode — uloží QR Code pomocou vs2012lib
        // Parameter pRozmery: reťazec "sirka,vyska,okraj"
        // ============================================================
        [ClipperCallingConvention(new string[] { "pRozhodnutie", "pRozmery" })]
        public static __Usual SaveQRCode(params __Usual[] x)
        {
            // Parsing, the zero check and the "false" return match Save128Code exactly; only the
            // generator method sent, SaveQRCode, differs.
            int argCount = x == null ? 0 : x.Length;
            __Usual content = argCount < 1 ? __Usual._NIL : x[0];
            __Usual dimensions = argCount < 2 ? __Usual._NIL : x[1];

            // Spracuj parametre — dimensions je reťazec "sirka,vyska,okraj"
            // Najprv skonvertuj na string — dimensions je __Usual
            string dimensionsText = (string)dimensions;
            object generator;
            string result = "";
            string rest = "";
            int width = 0, height = 0, margin = 0;

            rest = dimensionsText;
            uint commaPos = At(",", rest);
            if (commaPos != 0u)
            {
                width = (int)Val(SubStr(rest, 1, checked(commaPos - 1u)));
                rest = SubStr(rest, checked(commaPos + 1u));
                commaPos = At(",", rest);
                if (commaPos != 0u)
                {
                    height = (int)Val(SubStr(rest, 1, checked(commaPos - 1u)));
                    rest = SubStr(rest, checked(commaPos + 1u));
                    margin = (int)Val(rest);
                }
            }

            if (width == 0 || height == 0)
            {
                LogMessage("SaveQRCode Nesprávne rozmery",
                     "Šírka:" + AllTrim(Str(width)) +
                     "\r\nVýška:" + AllTrim(Str(height)) +
                     "\r\nOkraj:" + AllTrim(Str(margin)) + "\r\n");
                return "false";
            }

            generator = __Usual.ToObject(Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.ZXingLib.CodeGenerator"));
            result = (string)Send(new __Usual(generator), "SaveQRCode", content, width, height, margin);
            return result;
        }

        // ============================================================
        // SQLExportDoCSV — exportuje SQLSelect do CSV a otvorí ho
        // ============================================================
        [ClipperCallingConvention(new string[] { "psubor", "pselect", "pZobraz" })]
        public static unsafe __Usual SQLExportDoCSV(params __Usual[] x)
        {
            int argCount = x == null ? 0 : x.Length;
            __Usual fileName = argCount < 1 ? __Usual._NIL : x[0];
            __Usual selectText = argCount < 2 ? __Usual._NIL : x[1];
            // String2Psz allocates native strings for ShellExecute and records them here; the
            // finally block releases them on every exit.
            List<IntPtr> pszList = new List<IntPtr>();

            try
            {
                // ColumnInfo keeps two parallel arrays, column names and type letters, filled from
                // the result structure.
                ColumnInfo columns = new ColumnInfo();
                columns.StructName = new __Array(new __Usual[0]);
                columns.StructTyp = new __Array(new __Usual[0]);
                string csv = "";

                SQLSelect select = new SQLSelect(selectText, new __Usual(Global.Functions.oSpojenie1));
                select.Execute();

                // On a failed select, the SQL text is logged and NIL is returned before any file
                // is written.
                if (!(bool)ShowSelError_xide(false, false, new __Usual(select)))
                {
                    LogMessage("Chyba SQLExportDoCsv", selectText);
                    return __Usual._NIL;
                }

                __Array structure = (__Array)select.DBStruct;

                // Each AEval passes every DBStruct entry to the ColumnInfo method, which appends
                // that entry's name or type. Position i in both arrays therefore describes the
                // same column.
                AEval(structure, (ICodeblock)new CodeBlock(new UsualFunction<__Usual, __Usual>(columns.AddFieldName), "{|aField|AAdd(StructName,aField[DBS_NAME])}"));
                AEval(structure, (ICodeblock)new CodeBlock(new UsualFunction<__Usual, __Usual>(columns.AddFieldType), "{|aField|AAdd(StructTyp,aField[DBS_TYPE])}"));

                // The header line puts ';' after each name, so with columns A and B it reads
                // "A;B;", and each data line also ends with a trailing separator.
                uint fieldCount = Len(columns.StructName);
                csv = "";

                for (uint i = 1u; i <= fieldCount; i = checked(i + 1u))
                {
                    csv = (string)(csv + (((__Array)columns.StructName)[checked((int)i) - 1] + ";"));
                }

                csv += "\r\n";

                // Each row becomes one line; Skip moves to the next row until EoF.
                while (!(bool)select.EoF)
                {
                    for (uint i = 1u; i <= fieldCount; i = checked(i + 1u))
                    {
                        __Usual fieldType = ((__Array)columns.StructTyp)[checked((int)i) - 1];
                        // Only the C, N, D and L types are written. Any other type is logged again
                        // for every row and adds an empty cell to the line.
                        if (fieldType == "C")
                        {
                            // Character values are trimmed, numbers go through Str and are
                            // trimmed, dates use DToC and so follow the runtime's current date
                            // format, and logicals use LTOC.
                            csv += AllTrim((string)select.FIELDGET(i)) + ";";
                        }
                        else if (fieldType == "N")
                        {
                            csv += AllTrim(Str(select.FIELDGET(i))) + ";";
                        }
                        else if (fieldType == "D")
                        {
                            csv += DToC((__Date)select.FIELDGET(i)) + ";";
                        }
                        else if (fieldType == "L")
                        {
                            csv += LTOC((bool)select.FIELDGET(i)) + ";";
                        }
                        else
                        {
                            LogMessage("Chyba", "Neznámy typ StructTyp[pocc]=" + fieldType);
                            csv += ";";
                        }
                    }

                    csv += "\r\n";
                    select.Skip();
                }

                // The whole CSV is held in one string and written in a single MemoWrit to fileName
                // with ".csv" appended.
                select.Close();
                MemoWrit((string)(fileName + ".csv"), csv);
                // ShellExecute with the "open" verb and show command 1 opens the written file in
                // the application registered for it.
                VOWin32APILibrary.Functions.ShellExecute((void*)0u,
                    new __Psz(XSharp.Internal.CompilerServices.String2Psz("open", pszList)),
                    new __Psz(XSharp.Internal.CompilerServices.String2Psz((string)(fileName + ".csv"), pszList)),
                    IntPtr.Zero, IntPtr.Zero, 1);
                // NIL is returned both here and on a select error, so the result does not tell
                // success from failure.
                return __Usual._NIL;
            }
            finally
            {
                XSharp.Internal.CompilerServices.String2PszRelease(pszList);
            }
        }
    }
}
