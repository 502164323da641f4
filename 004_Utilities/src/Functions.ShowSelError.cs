/*
 * Helper routines for SQL selects, error display and a Code 128C string builder. They share global
 * state: the connections oSpojenie and oSpojenie1, the shell window that runs statements, and the
 * G_MONITOR/G_MONITOR1 flags, which copy statements to the clipboard or a buffer.
 * ExecuteSelectStatement runs a select, and ShowSelError_xide then checks its status and whether
 * it returned rows. Code128C builds the barcode string in three steps: a mod-11 check digit, a
 * mapping of digit pairs through Code128C_NajdiAscii, and a checksum from Code128C_CheckSum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static XSharp.Internal.CompilerServices;
using static Global.Functions;
using static VOWin32APILibrary.Functions;

namespace Utilities {
public static partial class Functions {
    /// <summary>
    /// Logs a fixed two-part message and always returns -1, whatever arguments are passed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public static __Usual IknIsRun(params __Usual[] x) {
        LogMessage("Aplikácia IKN nie je pripojená", "Je nutné pripojiť IKN a medzi DLL zaradiť cgsiknco.dll");
		return (-1);
	}

	/// <summary>
	/// Ignores all four arguments and returns NIL.
	/// </summary>
	public static __Usual IknShowDlgPar(__Psz strReg, __Psz strCku, __Psz strCpa, __Psz strCpu) {
		return __Usual._NIL;
	}

	/// <summary>
	/// Ignores its arguments and returns NIL, like IknShowDlgPar.
	/// </summary>
	public static __Usual IknShowGraPar(__Psz strReg, __Psz strCku, __Psz strCpa, __Psz strCpu) {
		return __Usual._NIL;
	}
	
	[ClipperCallingConvention(new string[] { })]
    public static __Usual NastavObecp1(params __Usual[] x) {
		string cSql = "";
		cSql = "update evidpopl set obecp=0 where rodcis in (select rodcis from " + G_DBESKRATKA + " where " + G_KSPodmienka + ")";
		// Each update is committed on its own. On failure the info window is hidden, the SQL is
		// logged and the transaction is rolled back, and the method returns false. Success returns
		// NIL, not true.
		if (!Send(oShellOkno, "StmtExec", cSql)) {
			((Window) oInfoOkno).Hide();
			LogMessage("Chyba pri update", cSql);
			Send(oShellOkno, "Rollback");
			return false;
		} else
			Send(oShellOkno, "Commit");
		// Sets obecp to 1 only for the selected rows whose rodcis appears in the
		// G_IKNtext-prefixed "vl" or "uz" tables. The reset to 0 above is already committed, so a
		// rollback here leaves those rows at 0.
		cSql = "update evidpopl set obecp=1 where rodcis in (select rodcis from " + G_DBESKRATKA + " where " + G_KSPodmienka + ") and ";
		cSql += " ( rodcis IN (select crc from " + G_IKNtext + "vl) or rodcis IN (select crc1 from " + G_IKNtext + "vl)";
		cSql += " or rodcis IN (select crc from " + G_IKNtext + "uz) )";
		if (!Send(oShellOkno, "StmtExec", cSql)) {
			((Window) oInfoOkno).Hide();
			LogMessage("Chyba pri update", cSql);
			Send(oShellOkno, "Rollback");
			return false;
		} else
			Send(oShellOkno, "Commit");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
    public static __Usual SelectIdentity(params __Usual[] x) {
        object selSISec;
		selSISec = new SQLSelect("SELECT @@IDENTITY AS 'Identity'", oSpojenie);
		Send(selSISec, "execute");
		// Passing false for both flags means an empty result is neither logged nor treated as
		// failure. Only a non-NIL Status makes this return 0.
		if (!ShowSelError_xide(false, false, new __Usual(selSISec))) {
			return 0;
		}
		int identity = (int) IVarGet(selSISec, "Identity");
		Send(selSISec, "close");
		return identity;
	}

	[ClipperCallingConvention(new string[] { "oSQLErrorInfo" })]
	public static __Usual ShowError(params __Usual[] x) {
		__Usual oSQLErrorInfo = x.Length >= 1 ? x[0] : __Usual._NIL;
		List<IntPtr> IDs = new List<IntPtr>();
		try {
			string cSQL = "";
			// A NIL argument shows nothing. Both branches use flag 0x40, the Win32
			// information-icon style.
			if (oSQLErrorInfo != __Usual._NIL) {
				// An object of the SQL error-info class shows ErrorMessage with SQLState as the
				// caption. Any other object is read for Subsystem, MethodSelf, FuncSym and
				// CallFuncSym, with Description as the caption.
				if (IsInstanceOf(__Usual.ToObject(oSQLErrorInfo), (string) DbColumnNames._sqlerrorinfo)) {
					MessageBox(0, new __Psz(String2Psz((string) IVarGet(__Usual.ToObject(oSQLErrorInfo), "ErrorMessage"), IDs)), new __Psz(String2Psz((string) IVarGet(__Usual.ToObject(oSQLErrorInfo), "SQLState"), IDs)), (uint)0x00000040L);
				}
				else {
					cSQL = "Subsys: " + AsString(IVarGet(__Usual.ToObject(oSQLErrorInfo), "Subsystem")) + " MethodSelf: " + AsString(IVarGet(__Usual.ToObject(oSQLErrorInfo), "MethodSelf")) + " FuncSym: " + AsString(IVarGet(__Usual.ToObject(oSQLErrorInfo), "FuncSym")) + " CallFuncSym: " + AsString(IVarGet(__Usual.ToObject(oSQLErrorInfo), "CallFuncSym"));
					MessageBox(0, new __Psz(String2Psz(cSQL, IDs)), new __Psz(String2Psz((string) IVarGet(__Usual.ToObject(oSQLErrorInfo), "Description"), IDs)), (uint)0x00000040L);
				}
			}
			return __Usual._NIL;
		} finally {
			// Every string converted with String2Psz is recorded in IDs and freed here, even if
			// MessageBox throws.
			String2PszRelease(IDs);
		}
	}

	[ClipperCallingConvention(new string[] { "zobraz", "PrazdnyVyber", "pSel" })]
	public static __Usual ShowSelError_xide(params __Usual[] x) {
		__Usual zobraz = x.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual PrazdnyVyber = x.Length >= 2 ? x[1] : __Usual._NIL ;
		__Usual pSel = x.Length >= 3 ? x[2] : __Usual._NIL ;
		try {
			object oClipboard = new Clipboard();
			// zobraz decides whether an empty result is logged. PrazdnyVyber decides whether an
			// empty result returns false. Both default to true when omitted or NIL.
			if (zobraz == __Usual._NIL) {
				// default hodnota true:
				zobraz = true;
			}
			if (PrazdnyVyber == __Usual._NIL) {
				// default hodnota true:
				PrazdnyVyber = true;
			}
			if (G_MONITOR) {
				Send(oClipboard, "Clear");
				Send(oClipboard, "Insert", IVarGet(__Usual.ToObject(pSel), "SQLString"));
				MONITOR("ShowSelError_xide", IVarGet(__Usual.ToObject(pSel), "SQLString"));
			}
			// A non-NIL Status means the select failed. Its description is logged and false is
			// returned before any row check.
			if (IVarGet(__Usual.ToObject(pSel), "Status") != __Usual._NIL) {
				LogMessage("SQLSelect", IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(pSel), "Status")), "description"));
				return false;
			}
			Send(pSel, "GoTop");
			// After GoTop, a result that is at both BOF and EOF has no rows.
			if ((bool) IVarGet(__Usual.ToObject(pSel), "BOF") && (bool) IVarGet(__Usual.ToObject(pSel), "EOF")) {
				// Prazdny vyber: najprv zistujem zobraz, potom prazdnyvyber
				if (zobraz) {
					LogMessage(IVarGet(__Usual.ToObject(pSel), "NAME") + ":Prázdny výber", IVarGet(__Usual.ToObject(pSel), "SQLString"));
				}
				if (PrazdnyVyber) {
					return false;
				}
			}
			return true;
		} finally {
			// The finally block writes the resolved defaults back into the argument array, so a
			// caller that passed these by reference sees true instead of NIL.
			if (x.Length >= 1) {
				x[0] = zobraz;
			}
			if (x.Length >= 2) {
				x[1] = PrazdnyVyber;
			}
		}
	}

	[ClipperCallingConvention(new string[] { "stmt" })]
	public static __Usual SQLO(params __Usual[] x) {
		__Usual stmt = x.Length >= 1 ? x[0] : __Usual._NIL;
		// The statement is returned unchanged. The prompt only runs while monitoring is on, and
		// declining it switches G_MONITOR off for later calls.
		if (G_MONITOR && (bool) !OznamOtazka("Kontrolné oznamy", stmt)) {
			G_MONITOR = false;
		}
		return stmt;
	}

	[ClipperCallingConvention(new string[] { "pStmtSelect" })]
	public static __Usual ExecuteSelectStatement(params __Usual[] x) {
		__Usual pStmtSelect = x.Length >= 1 ? x[0] : __Usual._NIL;
		SQLSelect pSel;
		object oClipboard = new Clipboard();
		if (G_MONITOR) {
			// Declining the prompt turns off both monitor flags, but the statement is still copied
			// to the clipboard on this call.
			if (!OznamOtazka("Monitor", pStmtSelect)) {
				G_MONITOR = false;
				G_MONITOR1 = false;
			}
			Send(oClipboard, "Clear");
			Send(oClipboard, "Insert", pStmtSelect);
		}
		if (G_MONITOR1) {
			G_TEST_BUF = (string) ((__Usual) G_TEST_BUF + (pStmtSelect + "\r\n"));
			InsertWriteRecord(pStmtSelect);
		}
		// This runs on oSpojenie1, while SelectIdentity uses oSpojenie. Callers get either an
		// executed SQLSelect or NIL, and a failure has already been logged.
		pSel = new SQLSelect(pStmtSelect, oSpojenie1);
		pSel.Execute();
		if (pSel.Status != __Usual._NIL) {
			LogMessage("Chyba SQLSelect", IVarGet(__Usual.ToObject(pSel.Status), "description") + "\r\n" + "\r\n" + pSel.SQLString);
			return __Usual._NIL;
		} else {
			return pSel;
		}
	}	

	[ClipperCallingConvention(new string[] { "pBarCode", "pIbaCislo" })]
	public static __Usual Code128C(params __Usual[] x) {
		__Usual cSifra1;
		int cSifra6 = 0;
		__Usual pBarCode = x.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual pIbaCislo = x.Length >= 2 ? x[1] : __Usual._NIL;
		string cCislo = "", cStred = "", cKontrolnaCislica = "", cBarCode = "";
		uint tunk;
		cBarCode = "}";
		cCislo = "7864235978642359786423597864235978642359786423597";
		for (tunk = 1; tunk <= Len(cCislo); tunk++) {
			// Multiplies each weight digit by the digit at the same position in pBarCode and sums
			// the products into cSifra6.
			cSifra1 = Val(SubStr(cCislo, tunk, 1)) * Val(SubStr(pBarCode, tunk, 1));
			cSifra6 += (int) cSifra1;
		}
		// The check digit is 11 minus the sum mod 11, with 10 written as "0" and 11 as "5". For
		// example, a sum of 24 gives 11-2=9 and "9", a sum of 21 gives 10 and "0", and a sum of 22
		// gives 11 and "5".
		if ((11 - (cSifra6 % 11)) <= 9) {
			cStred = AllTrim(Str(11 - (cSifra6 % 11)));
		}
		else if ((11 - (cSifra6 % 11)) == 10) {
			cStred = "0";
		}
		else if ((11 - (cSifra6 % 11)) == 11) {
			cStred = "5";
		}
		cSifra1 = pBarCode + cStred;
		// With pIbaCislo true, only the digits plus the check digit are returned, with no barcode
		// encoding.
		if ((pIbaCislo != __Usual._NIL) && ((bool) pIbaCislo))
			return cSifra1;
		for (tunk = 1; tunk <= 25; tunk++) {
			// Reads 25 consecutive two-character pairs (positions 1-2, 3-4, … 49-50) and maps each
			// pair to its symbol.
			cStred = (string) Code128C_NajdiAscii(SubStr(cSifra1, (2 * tunk) - 1, 2));
			cBarCode += cStred;
		}
		// The checksum skips the leading "}" start character, and "~" closes the string.
		cKontrolnaCislica = (string) Code128C_CheckSum(SubStr(cBarCode, 2));
		cBarCode = cBarCode + cKontrolnaCislica + "~";
		return cBarCode;
	}

	[ClipperCallingConvention(new string[] { "pString" })]
	public static __Usual Code128C_CheckSum(params __Usual[] x) {
		__Array B;
		__Usual pString = x.Length >= 1 ? x[0] : __Usual._NIL;
		uint tunk, hodnota;
		uint ostatok;
		string cRezult, cFifra;
		cFifra = (string) pString;
		// These replacements collapse each multi-character token from the Code128C_NajdiAscii
		// table into the single character at the same position in B, so each symbol is one
		// character and AScan finds its position.
		cFifra = StrTran(cFifra, "ËËËË#", "á");
		cFifra = StrTran(cFifra, "ËËËË$", "ň");
		cFifra = StrTran(cFifra, "ËËËË%", "ž");
		cFifra = StrTran(cFifra, "ËËËË&", "š");
		cFifra = StrTran(cFifra, "ËËËË*", "č");
		B = new __Array(
			"!", "\"", "#", "$", "%", "&", "'", "(", ")", "*", "+", ",", "-", ".", "/", "0", "1", "2", "3",
			"4", "5", "6", "7", "8", "9", ":", ";", "<", "=", ">", "?", "@", "A", "B", "C", "D",
			"E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T",
			"U", "V", "W", "X", "Y", "Z", "[", "\\", "]", "^", "_", "`", "a", "b", "c", "d",
			"e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t",
			"u", "v", "w", "x", "y", "z", "Â", "á", "Ä", "ň", "ž", "Ç", "š", "É", "č", "Ë"
		);
		hodnota = 105;
		// Each symbol value (its 1-based AScan position minus 1) is weighted by its position and
		// added to a start of 105. For example, a first symbol of value 12 gives 105+12=117.
		// Characters not in B add nothing.
		for (tunk = 1; tunk <= Len(cFifra); tunk++) {
			ostatok = (uint) AScan(B, SubStr(cFifra, tunk, 1));
			if (ostatok != 0) {
				// odcitavam 1, pretoze AScan nepocita od 0
				ostatok -= 1;
				hodnota +=  tunk * ostatok;
			}
		}
		// The sum mod 103 is converted back to a symbol through the same table that encoded the
		// data.
		cRezult = (string) Code128C_NajdiAscii(AllTrim(Str(hodnota % 103)));
		return cRezult;
	}

	[ClipperCallingConvention(new string[] { "pString" })]
	public static __Usual Code128C_NajdiAscii(params __Usual[] x) {
		__Array B;
		__Usual pString = x.Length >= 1 ? x[0] : __Usual._NIL;
		B = new __Array(
			"!", "\"", "#", "$", "%", "&", "'", "(", ")", "*", "+", ",", "-", ".", "/", "0", "1", "2", "3",
			"4", "5", "6", "7", "8", "9", ":", ";", "<", "=", ">", "?", "@", "A", "B", "C", "D",
			"E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T",
			"U", "V", "W", "X", "Y", "Z", "[", "\\", "]", "^", "_", "`", "a", "b", "c", "d",
			"e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t",
			"u", "v", "w", "x", "y", "z", "Â", "ËËËË#", "Ä", "ËËËË$", "ËËËË%", "Ç", "ËËËË&", "É", "ËËËË*", "Ë",
			"I", "Í", "Î", "â", "{", "|", "}", "~"
		);
		// The string's numeric value picks the table entry, so "05" and "5" select the same
		// symbol.
		return B[(int) (Val((string) pString) + 1) - 1];
	}
}
}
