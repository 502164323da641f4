/*
 * Builds address and comparison data for the rest of the program and wraps two small
 * user-interface helpers. The street lookup first reads EO_ULICA in the database named by
 * G_EVIDOBYV. If that read fails or gives an empty street name, it reads CISULIC instead, and both
 * paths fill the same eight-slot layout. The comparison routine walks two parallel arrays of rows,
 * collects the differences into text and records each compared row through
 * ZapisDoTelverelKontrola. Several functions copy changed parameters back into the argument array
 * in a finally block, so callers that pass by reference see the new values.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static XSharp.VO.Functions;

namespace Utilities
{
    
	/// <summary>
	/// The Functions class.
	/// </summary>
	public static partial class Functions
	{
		/// <summary>
		/// These three values match the Win32 MessageBox constants MB_YESNO, MB_ICONQUESTION and
		/// IDYES, which OznamOtazka uses to build and read a Yes/No question box.
		/// </summary>
		private const int MbYesNo = 4;
		private const int MbIconQuestion = 0x20;
		private const int IdYes = 6;

		/// <summary>
		/// The Napln_EO_ULICA function.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pid_ulica" })]
		public static __Usual Napln_EO_ULICA([CompilerGenerated] params __Usual[] x)
		{
			// A missing argument becomes NIL, and Str of NIL then goes straight into the SQL text
			// below.
			int nArgs = x != null ? x.Length : 0;
			var pid_ulica = (nArgs < 1 ? __Usual._NIL : x[0]);
			String cCommand = "";
			String cMeno = "";
			String cMenoRod = "";
			SQLSelect oServerE;
			var aArray = new __Array(new __Usual[0]);
			__Array aUlica;
    
			// AllTrim removes the padding that Str adds. For example, id 42 ends the query with
			// "where id_ulica=42".
			cCommand = "select * from " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA where id_ulica=" + AllTrim(Str(pid_ulica));
			oServerE = new SQLSelect(cCommand, new __Usual((object)Global.Functions.oSpojenie1));
			oServerE.Execute();
			// The select is read only when ShowSelError_xide returns true. Otherwise aArray stays
			// empty, which forces the CISULIC query below.
			if ((bool)ShowSelError_xide(false, false, new __Usual((object)oServerE)))
			{
				// EoF and BoF both being true means no row matched. The placeholder then keeps the
				// eight-slot shape that callers index into, with "0" in slot 2 and numeric 0 in
				// slot 3.
				if ((bool)oServerE.EoF && (bool)oServerE.BoF)
				{
					AAdd(aArray, "");
					AAdd(aArray, "0");
					AAdd(aArray, 0);		//	nSupOd
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
				}
				else
				{
					// More than one street for the same id is logged and answered with the same
					// eight-slot placeholder, without reading any row. Because the loop below runs
					// only when there is at most one record, the result has exactly eight
					// elements.
					if (oServerE.RecCount > (__Usual)1)
					{
						LogMessage(new __Usual[] { "Chyba - pre id_ulica existuje viac položiek", cCommand });
						return new __Array(new __Usual[] { "", "0", 0, "", "", "", "", "" });
					}
					while (!(bool)oServerE.EoF)
					{
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("ulica"))));
						AAdd(aArray, AllTrim(Str(oServerE.FIELDGET(new __Symbol("or_cislo")))));
						AAdd(aArray, oServerE.FIELDGET(new __Symbol("sup_cislo")));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("obec"))));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("psc"))));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("cast_obce"))));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("budova_charakter"))));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("or_cislo1"))));
						oServerE.Skip();
					}
				}
				oServerE.Close();
			}
			// An empty street name in slot 1, including the placeholder for an empty EO_ULICA
			// result, also sends the lookup to CISULIC.
			if (Len(aArray) == 0 || Empty(aArray[0]))
			{
				aArray = new __Array(new __Usual[0]);
				cCommand = "select * from CISULIC where id_ulica=" + AllTrim(Str(pid_ulica));
				oServerE = new SQLSelect(cCommand, new __Usual((object)Global.Functions.oSpojenie1));
				oServerE.Execute();
				// When the CISULIC select is not confirmed by ShowSelError_xide, the function
				// returns an empty array rather than the placeholder.
				if (!(bool)ShowSelError_xide(false, false, new __Usual((object)oServerE)))
				{
					return aArray;
				}
				if ((bool)oServerE.EoF && (bool)oServerE.BoF)
				{
					AAdd(aArray, "");
					AAdd(aArray, "0");
					AAdd(aArray, 0);		//	nSupOd
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
					AAdd(aArray, "");
				}
				else
				{
					// The street name is split once, using the first row only. Its first two parts
					// fill slots 1 and 2, where the EO_ULICA path puts the street and or_cislo.
					// Slots 6 to 8 stay empty.
					aUlica = (__Array)RozdelUlicu(AllTrim((string)oServerE.FIELDGET(new __Symbol("ulica"))));
					cMeno = (string)aUlica[0];
					cMenoRod = (string)aUlica[1];
					// This loop checks no row count. Each extra row appends another eight
					// elements, and each of those blocks repeats the name parts taken from the
					// first row.
					while (!(bool)oServerE.EoF)
					{
						AAdd(aArray, cMeno);
						AAdd(aArray, cMenoRod);
						AAdd(aArray, 0);			//	nSupOd
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("posta"))));
						AAdd(aArray, AllTrim((string)oServerE.FIELDGET(new __Symbol("psc"))));
						AAdd(aArray, "");
						AAdd(aArray, "");
						AAdd(aArray, "");
						oServerE.Skip();
					}
				}
				oServerE.Close();
			}
			return aArray;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "aTELVEREL_Subjekt", "aISSAMO_Subjekt", "pRozmerPola", "pRodcis", "pPorovnaj", "lPocetRozdielovCelkom", "aBlokuj", "lBolRozdiel", "pClass" })]
		public static __Usual NaplnTxt([CompilerGenerated] params __Usual[] x)
		{
			int nArgs = x != null ? x.Length : 0;
			__Usual aTELVEREL_Subjekt = nArgs >= 1 ? x[0] : __Usual._NIL;
			__Usual aISSAMO_Subjekt = nArgs >= 2 ? x[1] : __Usual._NIL;
			__Usual pRozmerPola = nArgs >= 3 ? x[2] : __Usual._NIL;
			__Usual pRodcis = nArgs >= 4 ? x[3] : __Usual._NIL;
			__Usual pPorovnaj = nArgs >= 5 ? x[4] : __Usual._NIL;
			__Usual lPocetRozdielovCelkom = nArgs >= 6 ? x[5] : __Usual._NIL;
			__Usual aBlokuj = nArgs >= 7 ? x[6] : __Usual._NIL;
			__Usual lBolRozdiel = nArgs >= 8 ? x[7] : __Usual._NIL;
			__Usual pClass = nArgs >= 9 ? x[8] : __Usual._NIL;
			try
			{
				string cMsg = "";
				string cMsgCelkom = "";
				string cVysledok = "";
				string cEskoPor = "";
				int nKol, j;
				uint i;
				// The flag starts false on every call. The finally block copies it back to the
				// caller, even in the listing mode that never sets it.
				lBolRozdiel = false;
				__Array aPrazdne = new __Array(new __Usual[0]);
				if ((bool)pPorovnaj)
				{
					// Rows are paired by position, so row i of TELVEREL is compared only with row
					// i of IS SAMO.
					for (i = 1; i <= Len(aTELVEREL_Subjekt); i++)
					{
						__Array aRiadokE = (__Array)((__Array)aTELVEREL_Subjekt)[(int)i - 1];
						if (i > Len(aISSAMO_Subjekt))
						{
							cMsg = (string)(aRiadokE[0] + (__Usual)"existuje v TELVEREL ale  neexistuje v IS SAMO");
							// 99 marks an TELVEREL row with no IS SAMO counterpart. The loop logs it
							// with port "(0)" and then stops, so later TELVEREL rows and any extra IS
							// SAMO rows are never compared.
							nKol = 99;
						}
						else
						{
							__Array aRiadokI = (__Array)((__Array)aISSAMO_Subjekt)[(int)i - 1];
							cMsg = "";
							nKol = 0;
							// Columns 1 to pRozmerPola are compared. A column number listed in
							// aBlokuj is skipped entirely.
							for (j = 1; (__Usual)j <= pRozmerPola; j++)
							{
								if (__Usual.__InexactNotEquals(aRiadokI[j - 1], aRiadokE[j - 1]))
								{
									if (AScan((__Array)aBlokuj, j) != 0)
									{
										continue;
									}
									// Each of the following skips ignores one known harmless
									// difference for one class. For example, a "subjekt" row whose
									// column 7 is "(31.12.9999)" in TELVEREL and "()" in IS SAMO
									// is not counted.
									if (__Usual.__InexactEquals(pClass, "subjekt") && j == 7 && __Usual.__InexactEquals(aRiadokE[6], "(31.12.9999)") && __Usual.__InexactEquals(aRiadokI[6], "()"))
									{
										continue;
									}
									if (__Usual.__InexactEquals(pClass, "nadoba") && j == 3 && __Usual.__InexactEquals(aRiadokE[7], "(vlastná)"))
									{
										continue;
									}
									if (__Usual.__InexactEquals(pClass, "nadoba") && __Usual.__InexactEquals(aRiadokE[9], "(31.12.9999)") && __Usual.__InexactEquals(aRiadokI[9], "()") && __Usual.__InexactEquals(pRozmerPola, 10) && j == 10)
									{
										continue;
									}
									if (__Usual.__InexactEquals(pClass, "nehnutelnost") && __Usual.__InexactEquals(aRiadokE[8], "(31.12.9999)") && __Usual.__InexactEquals(pRozmerPola, 9) && j == 9)
									{
										continue;
									}
									// The swap writes into the TELVEREL row itself, so the caller's
									// array keeps the square brackets after the call.
									aRiadokE[j - 1] = StrTran(aRiadokE[j - 1], "(", "[");
									aRiadokE[j - 1] = StrTran(aRiadokE[j - 1], ")", "]");
									// The text is built as IS SAMO value, then TELVEREL value. For
									// example, "(A)" against "(B)" adds " / (A) <>  [B]" and
									// raises nKol to 1.
									cMsg += (string)((__Usual)" / " + aRiadokI[j - 1] + (__Usual)" <>  " + aRiadokE[j - 1]);
									// A TELVEREL value of "[neex]" ends the column scan and sets
									// nKol to exactly 1, no matter how many differences were
									// counted before it.
									if (__Usual.__InexactEquals(aRiadokE[j - 1], "[neex]"))
									{
										nKol = 1;
										break;
									}
									nKol++;
								}
							}
						}
						// cEskoPor comes from column 1 of the IS SAMO row, or from column 4 for
						// "rozhodnutie". For an unknown class it keeps the value from the previous
						// row, which is "" on the first row.
						if (nKol == 99)
						{
							cEskoPor = "(0)";
						}
						else if (__Usual.__InexactEquals(pClass, "subjekt"))
						{
							cEskoPor = (string)((__Array)((__Array)aISSAMO_Subjekt)[(int)i - 1])[0];
						}
						else if (__Usual.__InexactEquals(pClass, "nadoba"))
						{
							cEskoPor = (string)((__Array)((__Array)aISSAMO_Subjekt)[(int)i - 1])[0];
						}
						else if (__Usual.__InexactEquals(pClass, "nehnutelnost"))
						{
							cEskoPor = (string)((__Array)((__Array)aISSAMO_Subjekt)[(int)i - 1])[0];
						}
						else if (__Usual.__InexactEquals(pClass, "rozhodnutie"))
						{
							cEskoPor = (string)((__Array)((__Array)aISSAMO_Subjekt)[(int)i - 1])[3];
						}
						else
						{
							LogMessage(new __Usual[] { "NaplnTxt", (__Usual)"Neznámy class=" + pClass });
						}

						// Either way ZapisDoTelverelKontrola runs for every compared row. The overall
						// view only decides whether rows without differences appear in the
						// returned text.
						if (!Global.Functions.G_CelkovyPohlad)
						{
							cMsgCelkom = (string)((__Usual)cMsgCelkom + ((__Usual)"\r\n" + ZobrazMultiPole(new __Usual[] { false, aISSAMO_Subjekt, (__Usual)i, pRozmerPola, "ISSAMO_Subjekt" })));
							cMsgCelkom = (string)((__Usual)cMsgCelkom + ((__Usual)"\r\n" + ZobrazMultiPole(new __Usual[] { false, aTELVEREL_Subjekt, (__Usual)i, pRozmerPola, " TELVEREL_Subjekt" })));
							cMsgCelkom += "\r\n------------------------------------------------------------------------------";
							if (nKol > 0)
							{
								lBolRozdiel = true;
								cMsgCelkom = cMsgCelkom + "\r\nPočet rozdielov=" + AllTrim(Str(nKol));
								cMsgCelkom = cMsgCelkom + " " + cMsg + "\r\n";
								ZapisDoTelverelKontrola(new __Usual[] { pRodcis, pClass, cEskoPor, "Počet:" + AllTrim(Str(nKol)) + " " + cMsg });
							}
							else
							{
								ZapisDoTelverelKontrola(new __Usual[] { pRodcis, pClass, cEskoPor, "" });
							}
						}
						else
						{
							// In the overall view, a row without differences adds nothing to the
							// text. Its check record is still written, with an empty message.
							if (nKol > 0)
							{
								cMsgCelkom = (string)((__Usual)cMsgCelkom + ((__Usual)"\r\n" + ZobrazMultiPole(new __Usual[] { false, aISSAMO_Subjekt, (__Usual)i, pRozmerPola, "ISSAMO_Subjekt" })));
								cMsgCelkom = (string)((__Usual)cMsgCelkom + ((__Usual)"\r\n" + ZobrazMultiPole(new __Usual[] { false, aTELVEREL_Subjekt, (__Usual)i, pRozmerPola, " TELVEREL_Subjekt" })));
								cMsgCelkom += "\r\n------------------------------------------------------------------------------";
								if (nKol > 0)
								{
									lBolRozdiel = true;
									cMsgCelkom = cMsgCelkom + "\r\nPočet rozdielov=" + AllTrim(Str(nKol));
									cMsgCelkom = cMsgCelkom + " " + cMsg + "\r\n";
									ZapisDoTelverelKontrola(new __Usual[] { pRodcis, pClass, cEskoPor, "Počet:" + AllTrim(Str(nKol)) + " " + cMsg });
								}
							}
							else
							{
								ZapisDoTelverelKontrola(new __Usual[] { pRodcis, pClass, cEskoPor, "" });
							}
						}
						if (nKol == 99)
						{
							break;
						}
					}
					cVysledok = cMsgCelkom;
					// The caller's total grows by at most 1 per call, however many rows differ.
					// For example, 3 becomes 4.
					if ((bool)lBolRozdiel)
					{
						lPocetRozdielovCelkom = lPocetRozdielovCelkom + (__Usual)1;
					}
					return cVysledok;
				}
				// When pPorovnaj is false, nothing is compared. Both arrays are listed in full,
				// with an empty array as the last argument to ZobrazMultiPoleCelkom.
				cVysledok = (string)((__Usual)cVysledok + ((__Usual)"\r\n" + ZobrazMultiPoleCelkom(new __Usual[] { aISSAMO_Subjekt, pRozmerPola, "ISSAMO", aPrazdne })));
				cVysledok = (string)((__Usual)cVysledok + ((__Usual)"\r\n" + ZobrazMultiPoleCelkom(new __Usual[] { aTELVEREL_Subjekt, pRozmerPola, "TELVEREL ", aPrazdne })));
				cVysledok += "\r\n------------------------------------------------------";
				return cVysledok;
			}
			finally
			{
				// Copying x[5] and x[7] back lets by-reference arguments receive the running total
				// and the difference flag. The copy happens only when the caller passed those
				// positions.
				if (nArgs >= 6)
				{
					x[5] = lPocetRozdielovCelkom;
					if (nArgs >= 8)
					{
						x[7] = lBolRozdiel;
					}
				}
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pBuf" })]
		public static __Usual Notepad([CompilerGenerated] params __Usual[] x)
		{
			int nArgs = x != null ? x.Length : 0;
			var pBuf = (nArgs < 1 ? __Usual._NIL : x[0]);
			String cPrikaz = "";
			// The text is written to a fixed file name in G_TEMP_TXT, so each call overwrites the
			// previous one. The quotes let the path contain spaces.
			MemoWrit(Global.Functions.G_TEMP_TXT + "\\notepad.txt", (string)pBuf);
			cPrikaz = "notepad \"" + Global.Functions.G_TEMP_TXT + "\\notepad.txt\"";
			int nRun = (int)Send(IVarGet(Global.Functions.oShellOkno, "Owner"), "Run", cPrikaz);
			// A Run result from 1 through 32 is logged as an error. 0 and any value above 32 are
			// not.
			if (nRun > 0 && nRun <= 32)
			{
				LogMessage(new __Usual[] { cPrikaz, "Chyba" });
			}
			return __Usual._NIL;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "lheslo" })]
		public static __Usual Odkryptuj([CompilerGenerated] params __Usual[] x)
		{
			int nArgs = x != null ? x.Length : 0;
			var lheslo = (nArgs < 1 ? __Usual._NIL : x[0]);
			try
			{
				// An empty value is returned unchanged. Otherwise the three two-character markers
				// are turned back into an apostrophe, a space and a NUL character before Crypt
				// runs, so the order of these steps matters.
				if (Len(lheslo) != 0)
				{
					lheslo = StrTran(lheslo, "»»", "'");
					lheslo = StrTran(lheslo, "««", " ");
					lheslo = StrTran(lheslo, "[[", "\0");
					lheslo = XSharp.VO.Functions.Crypt((string)lheslo, "CRYPT_KEY_PLACEHOLDER");
				}
				return lheslo;
			}
			finally
			{
				if (nArgs >= 1)
				{
					// The decoded value is also written back to the first argument, so a
					// by-reference caller sees it.
					x[0] = lheslo;
				}
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "txt1", "txt2" })]
		public static __Usual OznamOtazka([CompilerGenerated] params __Usual[] x)
		{
			int nArgs = x != null ? x.Length : 0;
			var txt1 = (nArgs < 1 ? __Usual._NIL : x[0]);
			var txt2 = (nArgs < 2 ? __Usual._NIL : x[1]);
			TextBox oWnd;
			try
			{
				// NIL arguments get a default title and question text, and these defaults are also
				// copied back to by-reference callers.
				if (IsNil(txt1))
				{
					txt1 = "Upozornenie";
				}
				if (IsNil(txt2))
				{
					txt2 = "Chceš pokračovať ?";
				}
				oWnd = new TextBox(new __Usual((object)Global.Functions.oShellOkno), txt1, txt2);
				// 4 + 0x20 = 36 asks for Yes and No buttons with a question icon. The function
				// returns true only when Show returns 6, the Yes answer.
				oWnd.Type = MbYesNo + MbIconQuestion;
				if (oWnd.Show() == (__Usual)IdYes)
				{
					return true;
				}
				return false;
			}
			finally
			{
				if (nArgs >= 1)
				{
					x[0] = txt1;
					if (nArgs >= 2)
					{
						x[1] = txt2;
					}
				}
			}
		}
	}
}
