/*
 * Writes one row into the ADRESAR table of the database named by Global.Functions.SQL_UCTZDROJ,
 * and creates a table from an array structure, sending every SQL statement through ShellOknoSend.
 * zapisADRESY fills defaults for missing optional arguments, builds a positional INSERT and writes
 * the adjusted values back into the argument array. CreateTableHRM drops the table, then executes
 * the CREATE TABLE text that ConstructTableDefinitionHRM builds column by column with
 * ConstructColumnDefinitionHRM, and ends with a commit or a rollback.
 */
using System;
using XSharp;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// Takes 25 positional arguments in the order the attribute lists their names, and that
		/// order is also the value order of the INSERT below.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "IDp", "ICOp", "DICOp", "DRUHp", "NAZFIR1p", "NAZFIR2p", "ULICAp", "PSCMESp", "FAXp", "TELp", "PRIEZVISKOp", "T_Zp", "POZNp", "DAT_POp", "B_UCETp", "B_SIDLOp", "B_KODp", "SKUPINAp", "RABATp", "DAT_ODp", "KMp", "TYPp", "DUp", "DANICOp", "VYBERp" })]
		public static __Usual zapisADRESY(params __Usual[] args)
		{
			__Usual ID = Arg(args, 0);
			__Usual ICO = Arg(args, 1);
			__Usual DICO = Arg(args, 2);
			__Usual DRUH = Arg(args, 3);
			__Usual NAZFIR1 = Arg(args, 4);
			__Usual NAZFIR2 = Arg(args, 5);
			__Usual ULICA = Arg(args, 6);
			__Usual PSCMES = Arg(args, 7);
			__Usual FAX = Arg(args, 8);
			__Usual TEL = Arg(args, 9);
			__Usual PRIEZVISKO = Arg(args, 10);
			__Usual T_Z = Arg(args, 11);
			__Usual POZN = Arg(args, 12);
			__Usual DAT_PO = Arg(args, 13);
			__Usual B_UCET = Arg(args, 14);
			__Usual B_SIDLO = Arg(args, 15);
			__Usual B_KOD = Arg(args, 16);
			__Usual SKUPINA = Arg(args, 17);
			__Usual RABAT = Arg(args, 18);
			__Usual DAT_OD = Arg(args, 19);
			__Usual KM = Arg(args, 20);
			__Usual TYP = Arg(args, 21);
			__Usual DU = Arg(args, 22);
			__Usual DANICO = Arg(args, 23);
			__Usual VYBER = Arg(args, 24);
			string sss = "";
			try
			{
				// Optional text fields left NIL or empty are stored as a single space, and a
				// missing DAT_OD becomes today and a missing KM becomes 0.
				if (IsNilOrEmpty(B_UCET))
					B_UCET = " ";
				if (IsNilOrEmpty(B_SIDLO))
					B_SIDLO = " ";
				if (IsNilOrEmpty(B_KOD))
					B_KOD = " ";
				if (IsNilOrEmpty(SKUPINA))
					SKUPINA = " ";
				if (IsNilOrEmpty(RABAT))
					RABAT = " ";
				if (IsNilOrEmpty(DAT_OD))
					DAT_OD = Rt.Today();
				if (IsNilOrEmpty(KM))
					KM = 0;
				// These four are replaced only when they are NIL, so an empty string passed in is
				// kept as it is.
				if (Rt.IsNil(TYP))
					TYP = " ";
				if (Rt.IsNil(DU))
					DU = " ";
				if (Rt.IsNil(DANICO))
					DANICO = " ";
				if (Rt.IsNil(VYBER))
					VYBER = " ";

				// Double quotes are removed before the value is cut to at most 30 characters, so a
				// quote does not use up one of the 30 places.
				PRIEZVISKO = Rt.SubStr(Rt.StrTran(PRIEZVISKO, "\"", ""), 1, 30);

				// VALUES has no column list, so the 25 values must follow the table's column
				// order. POZN is cut to 80 characters before SqlText. KM goes in unquoted: Str
				// pads it with leading spaces and LTrim removes them, so 0 is written as 0.
				sss = (string)("INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.ADRESAR VALUES ('" + SqlText(ID) + "','" + SqlText(ICO) + "','" + SqlText(DICO) + "','" + SqlText(DRUH) + "','" + SqlText(NAZFIR1) + "','" + SqlText(NAZFIR2) + "','" + SqlText(ULICA) + "','" + SqlText(PSCMES) + "','" + SqlText(FAX) + "','" + SqlText(TEL) + "','" + SqlText(PRIEZVISKO) + "','" + SqlText(T_Z) + "','" + SqlText(Core.Left((string)POZN, 80u)) + "','" + Rt.DToC((__Date)DAT_PO) + "','" + SqlText(B_UCET) + "','" + SqlText(B_SIDLO) + "','" + SqlText(B_KOD) + "','" + SqlText(SKUPINA) + "','" + SqlText(RABAT) + "','" + Rt.DToC((__Date)DAT_OD) + "'," + Core.LTrim(Rt.Str(KM)) + ",'" + SqlText(TYP) + "','" + SqlText(DU) + "','" + SqlText(DANICO) + "','" + SqlText(VYBER) + "')");

				// If the statement fails, Rollback is sent and the method returns false; on
				// success it returns NIL, and no Commit is sent here.
				if (!(bool)ShellOknoSend("StmtExec", sss))
				{
					ShellOknoSend("Rollback");
					return false;
				}
				return __Usual._NIL;
			}
			finally
			{
				// Runs on every exit, exceptions included, and copies the defaulted and trimmed
				// values back into the caller's argument array by position.
				SetArg(args, 10, PRIEZVISKO);
				SetArg(args, 14, B_UCET);
				SetArg(args, 15, B_SIDLO);
				SetArg(args, 16, B_KOD);
				SetArg(args, 17, SKUPINA);
				SetArg(args, 18, RABAT);
				SetArg(args, 19, DAT_OD);
				SetArg(args, 20, KM);
				SetArg(args, 21, TYP);
				SetArg(args, 22, DU);
				SetArg(args, 23, DANICO);
				SetArg(args, 24, VYBER);
			}
		}

		/// <summary>
		/// The drop's result is overwritten before it is checked, so a failed drop does not stop
		/// the create. Only a failed CREATE leads to a rollback and an exception.
		/// </summary>
		public static __Usual CreateTableHRM(string tableName, __Array aStructure)
		{
			string x = "";
			x = "drop table " + tableName;
			bool lRes = (bool)ShellOknoSend("StmtExec", x, false);
			x = ConstructTableDefinitionHRM(tableName, aStructure);

			lRes = (bool)ShellOknoSend("StmtExec", x);
			if (!lRes)
			{
				ShellOknoSend("Rollback");
				throw new Exception("Tabuľku údajov zostavy sa nepodarilo vytvoriť.");
			}
			ShellOknoSend("Commit");
			return __Usual._NIL;
		}

		public static string ConstructTableDefinitionHRM(string tableName, __Array aStructure)
		{
			int nPos;
			string cTableDef = "";

			cTableDef = "CREATE TABLE " + tableName + "(";
			// nPos counts from 1 and reads the array at nPos - 1. Example:
			// {{"A","C",5,0},{"B","N",8,2}} gives CREATE TABLE t(A VarChar(5) NOT NULL Default('')
			// COLLATE SQL_Slovak_CP1250_CI_AS,B Numeric(8,2) NOT NULL Default(0)).
			for (nPos = 1; nPos <= Rt.Len(aStructure); nPos++)
			{
				if (nPos > 1)
				{
					cTableDef += ",";
				}
				cTableDef += ConstructColumnDefinitionHRM((__Array)aStructure[nPos - 1]);
			}
			cTableDef += ")";

			return cTableDef;
		}

		public static string ConstructColumnDefinitionHRM(__Array aPar)
		{
			string cRes = "";
			string cFieldName = "";
			string cFieldType = "";

			cFieldName = (string)aPar[0];
			cFieldType = (string)aPar[1];
			int nLength = (int)aPar[2];
			int nDecimals = (int)aPar[3];

			// Only an exact "C" gives a text column. Every other type code, lowercase "c"
			// included, is built as a number.
			if (cFieldType == "C")
			{
				cRes = cFieldName + " VarChar(" + Core.LTrim(Rt.Str(nLength)) + ") NOT NULL Default('') COLLATE SQL_Slovak_CP1250_CI_AS";
			}
			else
			{
				if (nDecimals == 0) //je to cislo a nema dec.miesta
				{
					cRes = cFieldName + " Int NOT NULL Default(0)";
				}
				else
				{
					cRes = cFieldName + " Numeric(" + Core.LTrim(Rt.Str(nLength)) + "," + Core.LTrim(Rt.Str(nDecimals)) + ") NOT NULL Default(0)";
				}
			}

			return cRes;
		}

		/// <summary>
		/// Skips indices past the array's end, so a call with fewer than 25 arguments still
		/// completes its write-back.
		/// </summary>
		private static void SetArg(__Usual[] args, int index, __Usual value)
		{
			if (args != null && index < args.Length)
			{
				args[index] = value;
			}
		}

		/// <summary>
		/// Empty also treats blank strings and zero as empty, so a KM of 0 is simply reset to 0.
		/// </summary>
		private static bool IsNilOrEmpty(__Usual value)
		{
			return Rt.IsNil(value) || Rt.Empty(value);
		}
	}
}
