/*
 * Holds one flat set of integer constants with the W_VSTUPNE_ prefix, which other code reads by
 * name; nothing here runs, so the values themselves are the only rules. The 61 values fill 100
 * through 160, each number used exactly once. The declarations run in name order, not value order,
 * so finding a number means searching the whole list.
 */
using XSharp;
using VO;

namespace GardaFen {
	#pragma warning disable 162, 219, 414
	/// <summary>
	/// Each value is a const, so calling code gets the number copied in when it is compiled, and
	/// renumbering an entry needs a rebuild of everything that reads it. Being internal keeps the
	/// set inside this assembly.
	/// </summary>
	internal static class InputFormControls { 
		internal const int W_VSTUPNE_CENA = 122;

		internal const int W_VSTUPNE_CISKON = 119;

		internal const int W_VSTUPNE_EP_DAN = 160;

		internal const int W_VSTUPNE_ESPOLU = 156;

		internal const int W_VSTUPNE_EUHRP_DAN = 158;

		internal const int W_VSTUPNE_FIXEDTEXT13 = 137;

		internal const int W_VSTUPNE_FIXEDTEXT14 = 138;

		internal const int W_VSTUPNE_FIXEDTEXT15 = 139;

		internal const int W_VSTUPNE_FIXEDTEXT17 = 140;

		internal const int W_VSTUPNE_FIXEDTEXT18 = 136;

		internal const int W_VSTUPNE_FIXEDTEXT19 = 141;

		internal const int W_VSTUPNE_FIXEDTEXT20 = 144;

		internal const int W_VSTUPNE_FIXEDTEXT22 = 149;

		internal const int W_VSTUPNE_FIXEDTEXT23 = 150;

		internal const int W_VSTUPNE_GROUPBOX1 = 133;

		internal const int W_VSTUPNE_GROUPBOX2 = 134;

		internal const int W_VSTUPNE_GROUPBOX3 = 135;

		internal const int W_VSTUPNE_GROUPBOX4 = 142;

		internal const int W_VSTUPNE_GROUPBOX5 = 143;

		internal const int W_VSTUPNE_GROUPBOX6 = 145;

		internal const int W_VSTUPNE_GROUPBOX7 = 154;

		internal const int W_VSTUPNE_KS = 114;

		internal const int W_VSTUPNE_MIESTO = 117;

		internal const int W_VSTUPNE_OBDOBIE = 118;

		internal const int W_VSTUPNE_P_DAN = 131;

		internal const int W_VSTUPNE_POCET = 123;

		internal const int W_VSTUPNE_PODUJATIE = 116;

		internal const int W_VSTUPNE_POKUTY = 148;

		internal const int W_VSTUPNE_POZN = 132;

		internal const int W_VSTUPNE_PRAV = 115;

		internal const int W_VSTUPNE_PREDPIS = 126;

		internal const int W_VSTUPNE_PRIEZVISKO = 113;

		internal const int W_VSTUPNE_RODCIS = 111;

		internal const int W_VSTUPNE_RODCIS1 = 112;

		internal const int W_VSTUPNE_SADZBA = 125;

		internal const int W_VSTUPNE_SALDO = 130;

		/// <summary>
		/// The SC_ entries take the low block 100 to 110 as one unbroken run, and the other names
		/// are spread over 111 to 160.
		/// </summary>
		internal const int W_VSTUPNE_SC_MIESTO = 103;

		internal const int W_VSTUPNE_SC_NAZOV = 101;

		internal const int W_VSTUPNE_SC_OBDOBIE = 104;

		internal const int W_VSTUPNE_SC_PODUJATIE = 102;

		internal const int W_VSTUPNE_SC_POPL5 = 106;

		internal const int W_VSTUPNE_SC_POPLATOK1 = 107;

		internal const int W_VSTUPNE_SC_POPLATOK2 = 108;

		internal const int W_VSTUPNE_SC_POZN = 110;

		internal const int W_VSTUPNE_SC_RODCIS = 100;

		internal const int W_VSTUPNE_SC_SALDO = 109;

		internal const int W_VSTUPNE_SC_STRATA = 105;

		internal const int W_VSTUPNE_SPLATNOST = 120;

		internal const int W_VSTUPNE_SPOLU = 146;

		/// <summary>
		/// Each TXT-prefixed entry here sits one below its partner without the prefix: TXTEP_DAN
		/// 159 and EP_DAN 160, TXTESPOLU 155 and ESPOLU 156, TXTEUHRP_DAN 157 and EUHRP_DAN 158.
		/// </summary>
		internal const int W_VSTUPNE_TXTEP_DAN = 159;

		internal const int W_VSTUPNE_TXTESPOLU = 155;

		internal const int W_VSTUPNE_TXTEUHRP_DAN = 157;

		internal const int W_VSTUPNE_UHRP_DAN = 147;

		internal const int W_VSTUPNE_UHRPOK = 153;

		internal const int W_VSTUPNE_ULAVA = 128;

		internal const int W_VSTUPNE_ULAVAPERC = 127;

		internal const int W_VSTUPNE_VSTUPNE = 124;

		internal const int W_VSTUPNE_ZALOHA = 129;

		internal const int W_VSTUPNE_ZIADZLAV = 121;

		internal const int W_VSTUPNE_ZVYSP_DAN = 152;

		/// <summary>
		/// Every number from 100 to 160 is taken, so 161 is the first value a new entry could use
		/// without clashing in this class.
		/// </summary>
		internal const int W_VSTUPNE_ZVYSPOK = 151;
	}
	#pragma warning restore 162, 219, 414
}
