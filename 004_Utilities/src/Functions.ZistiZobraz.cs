/*
 * Provides helper functions that share the program's global state in Global.Functions: it checks
 * which configured server name is in use, reads the time or timestamp from the SQL connection
 * oSpojenie1, splits a sum into installments in the global array G_SUMASPL, and turns nested
 * arrays into text. The time functions run the same query and differ only in how much of the
 * result they keep. The installment split depends on G_PocetSpl, which it recomputes only in some
 * cases and otherwise takes from the caller's earlier state. The display helpers build strings,
 * and OZT shows messages and errors.
 */
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Support;
using XSharp.RDD.Enums;
using VO;

namespace Utilities
{
	public static partial class Functions
	{

		/// <summary>
		/// Returns true when GServerName matches a fixed set of server names chosen by pDruh. With
		/// no argument the set is all five names. With "think" it is three of them, and with
		/// "server" it is the other two. pDruh is lowercased first, so "Think" and "THINK" are
		/// treated like "think". Any other value shows an error through OZT and returns false.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pDruh" })]
		public static __Usual ZistiServerName(params __Usual[] args)
		{
			// A missing argument becomes NIL, which selects the widest set of names below.
			__Usual pDruh = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

			if (__Usual.__InexactEquals(pDruh, __Usual._NIL))
			{
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "THINKPAD\\SQLEXPRESS") || XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "THINKPAD\\THINK2016") || XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "server\\sql2016") || XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "server\\sql2017") || Global.Functions.GServerName == "THINKPAD")
				{
					return true;
				}
				return false;
			}
			else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)pDruh), "think"))
			{
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "THINKPAD\\SQLEXPRESS") || XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "THINKPAD\\THINK2016") || Global.Functions.GServerName == "THINKPAD")
				{
					return true;
				}
				return false;
			}
			else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)pDruh), "server"))
			{
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "server\\sql2016") || XSharp.RT.Functions.__StringEquals(Global.Functions.GServerName, "server\\sql2017"))
				{
					return true;
				}
				return false;
			}
			else
			{
				// An unknown selector is reported to the user and also counts as "not matched".
				OZT("Chyba ZistiServer", "Neexistujúci paramater " + pDruh);
				return false;
			}
		}

		/// <summary>
		/// Returns the server's current time as "hh:mi:ss", or an empty string after an error
		/// message if the query fails. It shares the query with ZistiTimeStamp and keeps only part
		/// of the result.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual ZistiServerTime(params __Usual[] args)
		{
			string cQri = "";
			string SelectChar = "";

			// SQL Server style 113 formats the value as "dd mon yyyy hh:mi:ss:mmm" in exactly 24
			// characters, which is why char(24) is used.
			cQri = "select SelectChar=convert(char(24),current_timestamp,113)";
			VO.SQLSelect oDom = new VO.SQLSelect(cQri, Global.Functions.oSpojenie1);
			oDom.Execute();
			// A true result from ShowSelError_xide is taken as success, and only then is the
			// column read.
			if ((bool)ShowSelError_xide(false, false, oDom))
			{
				if (__Usual.__InexactNotEquals(oDom.FIELDGET(DbColumnNames._selectchar), __Usual._NIL))
				{
					// "dd mon yyyy " takes 12 characters, so 8 characters starting at position 13
					// give the time. For example, "05 Mar 2020 14:07:33:120" yields "14:07:33".
					SelectChar = XSharp.RT.Functions.SubStr(oDom.FIELDGET(DbColumnNames._selectchar), 13, 8);
				}
				// The select is closed on both paths, so no cursor stays open on the shared
				// connection.
				oDom.Close();
				oDom = null;
			}
			else
			{
				oDom.Close();
				oDom = null;
				OZT("Chyba ZistiServerDatum", cQri);
				return "";
			}

			return SelectChar;
		}

		/// <summary>
		/// Splits suma into G_PocetSpl installments stored in G_SUMASPL[0..n-1], and returns true.
		/// An unsupported count shows a message and returns false. The count is recomputed only
		/// when pocetspl is true and G_DANZNEHN is set. Otherwise the G_PocetSpl value left by
		/// earlier code decides the split.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "suma", "prav", "pocetspl" })]
		public static __Usual ZistiSumy1(params __Usual[] args)
		{
			__Usual suma = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual prav = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			__Usual pocetspl = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
			__Float limit;
			__Float flimit;

			// Only the first element of each limit array is used as the threshold.
			limit = (__Float)Global.Functions.G_PLIMIT[0];
			flimit = (__Float)Global.Functions.G_FLIMIT[0];
			// Without pocetspl set to true, G_PocetSpl is not touched here at all.
			if (__Usual.__InexactNotEquals(pocetspl, __Usual._NIL) && __Usual.__InexactEquals(pocetspl, true))
			{

				if (Global.Functions.G_DANZNEHN)
				{
					// prav equal to the string ".T." selects the G_PLIMIT threshold. Any other
					// value selects G_FLIMIT.
					if (__Usual.__InexactEquals(prav, ".T."))   // PO
					{
						// A limit of zero or below disables splitting. For example, with a limit
						// of 1000, a suma of 1500 uses G_PocetSplatokSamo and a suma of 800 gives
						// a single installment.
						if (limit > (__Float)0 && (__Float)suma > limit)
						{
							// The count is stored as trimmed text, so later comparisons against
							// "1" to "12" match a value such as "3" with no padding.
							Global.Functions.G_PocetSpl = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_PocetSplatokSamo));
						}
						else
						{
							Global.Functions.G_PocetSpl = "1";
						}
					}
					else
					{
						if (flimit > (__Float)0 && (__Float)suma > flimit)
						{
							Global.Functions.G_PocetSpl = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_PocetSplatokSamo));
						}
						else
						{
							Global.Functions.G_PocetSpl = "1";
						}
					}
				}
			}

			// Each branch below fills the first n-1 shares with EuroOdsekni(suma / n, 0). The last
			// share is the remainder, so the shares always add back to suma. For example, if
			// EuroOdsekni returns 33 for 100 / 3, the shares are 33, 33 and 34.
			if (Global.Functions.G_PocetSpl == "1")
			{
				// A single installment takes the whole sum, and slots 1 to 3 are cleared.
				Global.Functions.G_SUMASPL[0] = suma;
				Global.Functions.G_SUMASPL[1] = 0;
				Global.Functions.G_SUMASPL[2] = 0;
				Global.Functions.G_SUMASPL[3] = 0;

			}
			else if (Global.Functions.G_PocetSpl == "2")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 2, 0);
				Global.Functions.G_SUMASPL[1] = suma - Global.Functions.G_SUMASPL[0];
				Global.Functions.G_SUMASPL[2] = 0;
				Global.Functions.G_SUMASPL[3] = 0;

			}
			else if (Global.Functions.G_PocetSpl == "3")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 3, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 3, 0);
				Global.Functions.G_SUMASPL[2] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1];
				Global.Functions.G_SUMASPL[3] = 0;

			}
			else if (Global.Functions.G_PocetSpl == "4")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 4, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 4, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 4, 0);
				Global.Functions.G_SUMASPL[3] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2];

			}
			else if (Global.Functions.G_PocetSpl == "5")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 5, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 5, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 5, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 5, 0);
				Global.Functions.G_SUMASPL[4] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3];
			}
			else if (Global.Functions.G_PocetSpl == "6")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 6, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 6, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 6, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 6, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 6, 0);
				Global.Functions.G_SUMASPL[5] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4];
			}
			else if (Global.Functions.G_PocetSpl == "7")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 7, 0);
				Global.Functions.G_SUMASPL[6] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5];
			}
			else if (Global.Functions.G_PocetSpl == "8")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[6] = EuroOdsekni(suma / 8, 0);
				Global.Functions.G_SUMASPL[7] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5] - Global.Functions.G_SUMASPL[6];
			}
			else if (Global.Functions.G_PocetSpl == "9")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[6] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[7] = EuroOdsekni(suma / 9, 0);
				Global.Functions.G_SUMASPL[8] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5] - Global.Functions.G_SUMASPL[6] - Global.Functions.G_SUMASPL[7];
			}
			else if (Global.Functions.G_PocetSpl == "10")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[6] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[7] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[8] = EuroOdsekni(suma / 10, 0);
				Global.Functions.G_SUMASPL[9] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5] - Global.Functions.G_SUMASPL[6] - Global.Functions.G_SUMASPL[7] - Global.Functions.G_SUMASPL[8];
			}
			else if (Global.Functions.G_PocetSpl == "11")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[6] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[7] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[8] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[9] = EuroOdsekni(suma / 11, 0);
				Global.Functions.G_SUMASPL[10] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5] - Global.Functions.G_SUMASPL[6] - Global.Functions.G_SUMASPL[7] - Global.Functions.G_SUMASPL[8] - Global.Functions.G_SUMASPL[9];
			}
			else if (Global.Functions.G_PocetSpl == "12")
			{
				Global.Functions.G_SUMASPL[0] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[1] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[2] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[3] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[4] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[5] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[6] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[7] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[8] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[9] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[10] = EuroOdsekni(suma / 12, 0);
				Global.Functions.G_SUMASPL[11] = suma - Global.Functions.G_SUMASPL[0] - Global.Functions.G_SUMASPL[1] - Global.Functions.G_SUMASPL[2] - Global.Functions.G_SUMASPL[3] - Global.Functions.G_SUMASPL[4] - Global.Functions.G_SUMASPL[5] - Global.Functions.G_SUMASPL[6] - Global.Functions.G_SUMASPL[7] - Global.Functions.G_SUMASPL[8] - Global.Functions.G_SUMASPL[9] - Global.Functions.G_SUMASPL[10];
			}
			else
			{
				// A count that is empty or outside 1 to 12 leaves G_SUMASPL as it was.
				OZT("Splátky", "Neplatný počet splátok(1-12)");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the full 24-character style-113 timestamp string from the server, or an empty
		/// string after an error message if the query fails.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual ZistiTimeStamp(params __Usual[] args)
		{
			string cQri = "";
			string SelectChar = "";

			cQri = "select SelectChar=convert(char(24),current_timestamp,113)";
			VO.SQLSelect oDom = new VO.SQLSelect(cQri, Global.Functions.oSpojenie1);
			oDom.Execute();
			if ((bool)ShowSelError_xide(false, false, oDom))
			{
				if (__Usual.__InexactNotEquals(oDom.FIELDGET(DbColumnNames._selectchar), __Usual._NIL))
				{
					// Unlike ZistiServerTime, the whole string is kept, date and milliseconds
					// included.
					SelectChar = (string)oDom.FIELDGET(DbColumnNames._selectchar);
				}
				oDom.Close();
				oDom = null;
			}
			else
			{
				oDom.Close();
				oDom = null;

				OZT("Chyba ZistiTimestamp", cQri);
				return "";
			}

			return SelectChar;
		}

		/// <summary>
		/// Builds one string from every row of the two-level array aPole. It starts with pPOpisPOla
		/// and adds the first pRozmer elements of each row, each after a single space. For example,
		/// pPOpisPOla "A", aPole {{1,2},{3,4}} and pRozmer 2 give "A 1 2 3 4". The string is
		/// returned, and it is also shown when pZobraz is set.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pZobraz", "aPole", "pRozmer", "pPOpisPOla" })]
		public static __Usual ZobrazCeleMultiPole(params __Usual[] args)
		{
			__Usual pZobraz = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual aPole = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			__Usual pRozmer = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
			__Usual pPOpisPOla = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
			uint i, j;
			string MV = "";


			MV = (string)pPOpisPOla;
			// The loop counters are 1-based, as in the array language, and are reduced by one for
			// the zero-based indexers.
			for (i = 1; i <= XSharp.RT.Functions.Len(aPole); i++)
			{
				for (j = 1; (__Usual)j <= pRozmer; j++)
				{
					// Each element is added as a usual, so numbers and other values are converted
					// by usual addition with the string.
					MV = (string)((__Usual)(MV + " ") + ((IIndexer)((IIndexer)aPole)[(int)i - 1])[(int)j - 1]);
				}
			}
			// Only NIL and false suppress the display. Any other value, including true or a
			// string, shows it.
			if (__Usual.__InexactNotEquals(pZobraz, __Usual._NIL) && __Usual.__InexactNotEquals(pZobraz, false))
			{
				// The title gives the number of rows in aPole, not the number of elements joined.
				OZT(pPOpisPOla + " dĺžka:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Len(aPole))), MV);
			}

			return MV;
		}

		/// <summary>
		/// Writes pBuf to write.txt in the G_TEMP_TXT folder, replacing the earlier contents, and
		/// opens it with the write command. The command is launched through the run method of the
		/// Owner of oShellOkno. The function always returns NIL.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pBuf" })]
		public static __Usual ZobrazCezWrite(params __Usual[] args)
		{
			__Usual pBuf = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			string cText = "";

			XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\write.txt", (string)pBuf);
			cText = "write " + Global.Functions.G_TEMP_TXT + "\\write.txt";
			int nVysledok = (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "Owner"), "run", cText);
			// Results from 1 to 32 are treated as a failed launch. Zero and larger values show
			// nothing.
			if (nVysledok > 0 && nVysledok <= 32)
			{
				OZT(cText, "Chyba");
			}

			return __Usual._NIL;
		}

		/// <summary>
		/// Builds a string from the first pRozmer elements of row pocc of aPole, each preceded by a
		/// space. For example, pocc 2 and pRozmer 2 on {{1,2},{3,4}} give " 3 4". Unlike
		/// ZobrazCeleMultiPole, no description is put in front.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pZobraz", "aPole", "pocc", "pRozmer", "pPOpisPOla" })]
		public static __Usual ZobrazMultiPole(params __Usual[] args)
		{
			__Usual pZobraz = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual aPole = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
			__Usual pocc = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
			__Usual pRozmer = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
			__Usual pPOpisPOla = args != null && args.Length >= 5 ? args[4] : __Usual._NIL;
			int j;
			string MV = "";

			MV = "";
			// A row number beyond the array length returns a fixed text instead of indexing past
			// the end.
			if (pocc > (__Usual)XSharp.RT.Functions.Len(aPole))
			{
				return "ZobrazMultiPole neexistuje";
			}
			for (j = 1; (__Usual)j <= pRozmer; j++)
			{
				MV = (string)((__Usual)(MV + " ") + ((IIndexer)((IIndexer)aPole)[(int)pocc - 1])[j - 1]);
			}
			// The display rule matches ZobrazCeleMultiPole: the result is shown unless pZobraz is
			// NIL or false.
			if (__Usual.__InexactNotEquals(pZobraz, __Usual._NIL) && __Usual.__InexactNotEquals(pZobraz, false))
			{
				OZT(pPOpisPOla + " dĺžka:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Len(aPole))), MV);
			}

			return MV;
		}
	}
}
