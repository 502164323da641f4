/*
 * Holds the W_VEREJ_ integer constants, a flat table of identifiers that other code reads by name;
 * there is no logic, only values. The 90 entries fill 100 through 189, each number used exactly
 * once, but they are declared in name order, so the numbers appear scattered. Many suffixes also
 * occur in the W_VSTUPNE_ set with different numbers, for example PRIEZVISKO is 102 here and 113
 * there. A value only means something together with its own prefix.
 */
using XSharp;
using VO;

namespace GardaFen {
	#pragma warning disable 162, 219, 414
	/// <summary>
	/// These are C# consts, so callers compile the number in directly. Changing one here without
	/// rebuilding those callers leaves them holding the old value.
	/// </summary>
	internal static class PublicFormControls { 
		internal const int W_VEREJ_BTNZOBRAZPRILOHY = 187;

		internal const int W_VEREJ_CASPODANIA = 176;

		internal const int W_VEREJ_CELKOM1 = 161;

		internal const int W_VEREJ_CISKON = 103;

		internal const int W_VEREJ_DAT_ROZ = 108;

		internal const int W_VEREJ_DATUMDO = 117;

		internal const int W_VEREJ_DATUMNOTIFIKACIE = 183;

		internal const int W_VEREJ_DATUMOD = 116;

		internal const int W_VEREJ_DATUMPODANIA = 178;

		internal const int W_VEREJ_DATUMPREVZATIA = 185;

		internal const int W_VEREJ_DNI = 118;

		internal const int W_VEREJ_DRUH = 114;

		internal const int W_VEREJ_FIXEDTEXT17 = 144;

		internal const int W_VEREJ_FIXEDTEXT18 = 145;

		internal const int W_VEREJ_FIXEDTEXT20 = 146;

		internal const int W_VEREJ_FIXEDTEXT21 = 147;

		internal const int W_VEREJ_FIXEDTEXT22 = 148;

		internal const int W_VEREJ_FIXEDTEXT24 = 155;

		internal const int W_VEREJ_FIXEDTEXT25 = 156;

		internal const int W_VEREJ_FIXEDTEXT26 = 152;

		internal const int W_VEREJ_FIXEDTEXT27 = 163;

		internal const int W_VEREJ_FORMAVYSTUPU = 174;

		internal const int W_VEREJ_FYZ_DO = 123;

		internal const int W_VEREJ_FYZ_MA_DAT = 126;

		internal const int W_VEREJ_FYZ_OD = 122;

		internal const int W_VEREJ_FYZ_SADZBA = 125;

		internal const int W_VEREJ_FYZPOCBOX = 124;

		internal const int W_VEREJ_GROUPBOX1 = 143;

		internal const int W_VEREJ_GROUPBOX2 = 149;

		internal const int W_VEREJ_GROUPBOX4 = 150;

		internal const int W_VEREJ_GROUPBOX5 = 151;

		internal const int W_VEREJ_GROUPBOX6 = 153;

		internal const int W_VEREJ_GROUPBOX7 = 169;

		internal const int W_VEREJ_GROUPUPVS = 180;

		internal const int W_VEREJ_ID_UPVS = 171;

		internal const int W_VEREJ_KOREKCIA = 127;

		internal const int W_VEREJ_KS = 168;

		internal const int W_VEREJ_MA_DAT = 121;

		internal const int W_VEREJ_P_DAN = 162;

		internal const int W_VEREJ_PERC = 128;

		internal const int W_VEREJ_POCETPRILOH = 181;

		internal const int W_VEREJ_POKUTY = 157;

		internal const int W_VEREJ_POPIS = 115;

		internal const int W_VEREJ_POPIS_WS = 170;

		internal const int W_VEREJ_POZN = 189;

		internal const int W_VEREJ_PRAV = 154;

		internal const int W_VEREJ_PRIEZVISKO = 102;

		internal const int W_VEREJ_R_Z = 107;

		internal const int W_VEREJ_RODCIS = 101;

		/// <summary>
		/// RODCIS1 takes the lowest value, 100, and RODCIS follows at 101, the reverse of their
		/// name order.
		/// </summary>
		internal const int W_VEREJ_RODCIS1 = 100;

		internal const int W_VEREJ_ROZHODNUTIE = 106;

		internal const int W_VEREJ_SADZBA = 120;

		/// <summary>
		/// Thirteen SC_ entries fill 130 to 142 in one run, from SC_R_Z at 130 to SC_RODCIS at 142,
		/// while SC_SALDO1 at 165 and SC_KS at 167 stand apart from it.
		/// </summary>
		internal const int W_VEREJ_SC_DAT_ROZ = 131;

		internal const int W_VEREJ_SC_DNI = 140;

		internal const int W_VEREJ_SC_DO1 = 137;

		internal const int W_VEREJ_SC_KS = 167;

		internal const int W_VEREJ_SC_KTO = 133;

		internal const int W_VEREJ_SC_MA_DAT = 139;

		internal const int W_VEREJ_SC_NAZOV = 132;

		internal const int W_VEREJ_SC_OD = 136;

		internal const int W_VEREJ_SC_POZN = 141;

		internal const int W_VEREJ_SC_R_Z = 130;

		internal const int W_VEREJ_SC_RODCIS = 142;

		internal const int W_VEREJ_SC_SADZBA = 138;

		internal const int W_VEREJ_SC_SALDO1 = 165;

		internal const int W_VEREJ_SC_UMISTNENIE = 134;

		internal const int W_VEREJ_SC_VYMERA = 135;

		internal const int W_VEREJ_SPLATNOST = 110;

		internal const int W_VEREJ_SPOLU = 166;

		internal const int W_VEREJ_SPZ = 113;

		/// <summary>
		/// Most TXT-prefixed entries sit one above their partner, for example CASPODANIA 176 with
		/// TXTCASPODANIA 177 and ID_UPVS 171 with TXTID_UPVS 172. This is the reverse of the
		/// W_VSTUPNE_ set, where TXT sits one below. TXTTYP_WS at 188 is the exception, fifteen
		/// above TYP_WS at 173.
		/// </summary>
		internal const int W_VEREJ_TXTCASPODANIA = 177;

		internal const int W_VEREJ_TXTDATUMNOTIFIKACIE = 184;

		internal const int W_VEREJ_TXTDATUMPODANIA = 179;

		internal const int W_VEREJ_TXTDATUMPREVZATIA = 186;

		internal const int W_VEREJ_TXTFORMAVYSTUPU = 175;

		internal const int W_VEREJ_TXTID_UPVS = 172;

		internal const int W_VEREJ_TXTPOCETPRILOH = 182;

		internal const int W_VEREJ_TXTTYP_WS = 188;

		internal const int W_VEREJ_TYP_WS = 173;

		internal const int W_VEREJ_UHRP_DAN = 164;

		internal const int W_VEREJ_UHRPOK = 158;

		internal const int W_VEREJ_ULAVA = 129;

		internal const int W_VEREJ_UMIESTNENIE = 112;

		internal const int W_VEREJ_VYMERA = 119;

		internal const int W_VEREJ_VYUZITIE = 111;

		internal const int W_VEREJ_ZIADOST = 109;

		internal const int W_VEREJ_ZRUSENIE = 105;

		internal const int W_VEREJ_ZTP = 104;

		internal const int W_VEREJ_ZVYSP_DAN = 160;

		/// <summary>
		/// ZVYSPOK 159 and ZVYSP_DAN 160 sit next to each other, as their W_VSTUPNE_ namesakes do
		/// at 151 and 152. All of 100 to 189 is used, so 190 is the first free number in this
		/// class.
		/// </summary>
		internal const int W_VEREJ_ZVYSPOK = 159;
	}
	#pragma warning restore 162, 219, 414
}
