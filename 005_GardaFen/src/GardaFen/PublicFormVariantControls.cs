/*
 * Declares two parallel groups of integer constants, W_VEREJ_DK_ and W_VEREJPB_, each a flat table
 * of identifiers with no logic. Every suffix appears in both groups with the same number, so for
 * any suffix X, W_VEREJ_DK_X equals W_VEREJPB_X. Each group has 97 entries filling 100 through 196
 * with no gap or repeat. Compared with the W_VEREJ_ set, each group adds seven suffixes:
 * BTNVYTVORSPLATKU1, CISPREUKAZ, TOVZNACKA, PARKBOX and their three TXT partners. Many shared
 * suffixes also carry different numbers, so values cannot be carried between the two classes.
 */
using XSharp;
using VO;

namespace GardaFen {
	#pragma warning disable 162, 219, 414
	/// <summary>
	/// Each DK entry equals its PB twin, so one C# switch cannot list both as case labels; the
	/// compiler rejects duplicate case values. Code that handles both groups in one switch must use
	/// one name per number. As consts, all these values are copied into callers at compile time.
	/// </summary>
	internal static class PublicFormVariantControls { 
		/// <summary>
		/// Holds the highest value of the group, 196, and is one of the suffixes with no
		/// counterpart in W_VEREJ_.
		/// </summary>
		internal const int W_VEREJ_DK_BTNVYTVORSPLATKU1 = 196;

		internal const int W_VEREJ_DK_BTNZOBRAZPRILOHY = 193;

		internal const int W_VEREJ_DK_CASPODANIA = 182;

		internal const int W_VEREJ_DK_CELKOM1 = 164;

		internal const int W_VEREJ_DK_CISKON = 103;

		/// <summary>
		/// CISPREUKAZ takes 106, the number W_VEREJ_ gives to ROZHODNUTIE, which here is 107. A
		/// number taken from one class can therefore name a different entry in the other, so
		/// lookups must use the constant of their own class.
		/// </summary>
		internal const int W_VEREJ_DK_CISPREUKAZ = 106;

		internal const int W_VEREJ_DK_DAT_ROZ = 110;

		internal const int W_VEREJ_DK_DATUMDO = 120;

		internal const int W_VEREJ_DK_DATUMNOTIFIKACIE = 189;

		internal const int W_VEREJ_DK_DATUMOD = 119;

		internal const int W_VEREJ_DK_DATUMPODANIA = 184;

		internal const int W_VEREJ_DK_DATUMPREVZATIA = 191;

		internal const int W_VEREJ_DK_DNI = 121;

		internal const int W_VEREJ_DK_DRUH = 117;

		internal const int W_VEREJ_DK_FIXEDTEXT17 = 147;

		internal const int W_VEREJ_DK_FIXEDTEXT18 = 148;

		internal const int W_VEREJ_DK_FIXEDTEXT20 = 149;

		internal const int W_VEREJ_DK_FIXEDTEXT21 = 150;

		internal const int W_VEREJ_DK_FIXEDTEXT22 = 151;

		internal const int W_VEREJ_DK_FIXEDTEXT24 = 158;

		internal const int W_VEREJ_DK_FIXEDTEXT25 = 159;

		internal const int W_VEREJ_DK_FIXEDTEXT26 = 155;

		internal const int W_VEREJ_DK_FIXEDTEXT27 = 166;

		internal const int W_VEREJ_DK_FORMAVYSTUPU = 174;

		internal const int W_VEREJ_DK_FYZ_DO = 126;

		internal const int W_VEREJ_DK_FYZ_MA_DAT = 129;

		internal const int W_VEREJ_DK_FYZ_OD = 125;

		internal const int W_VEREJ_DK_FYZ_SADZBA = 128;

		internal const int W_VEREJ_DK_FYZPOCBOX = 127;

		internal const int W_VEREJ_DK_GROUPBOX1 = 146;

		internal const int W_VEREJ_DK_GROUPBOX2 = 152;

		internal const int W_VEREJ_DK_GROUPBOX4 = 153;

		internal const int W_VEREJ_DK_GROUPBOX5 = 154;

		internal const int W_VEREJ_DK_GROUPBOX6 = 156;

		internal const int W_VEREJ_DK_GROUPBOX7 = 177;

		internal const int W_VEREJ_DK_GROUPUPVS = 186;

		internal const int W_VEREJ_DK_ID_UPVS = 173;

		internal const int W_VEREJ_DK_KOREKCIA = 130;

		internal const int W_VEREJ_DK_KS = 176;

		internal const int W_VEREJ_DK_MA_DAT = 124;

		internal const int W_VEREJ_DK_P_DAN = 165;

		/// <summary>
		/// PARKBOX 116 and TOVZNACKA 115 join CISPREUKAZ 106 as the low-numbered additions. Their
		/// TXT partners sit far higher, at 172, 170 and 171.
		/// </summary>
		internal const int W_VEREJ_DK_PARKBOX = 116;

		internal const int W_VEREJ_DK_PERC = 131;

		internal const int W_VEREJ_DK_POCETPRILOH = 187;

		internal const int W_VEREJ_DK_POKUTY = 160;

		internal const int W_VEREJ_DK_POPIS = 118;

		internal const int W_VEREJ_DK_POPIS_WS = 178;

		internal const int W_VEREJ_DK_POZN = 195;

		internal const int W_VEREJ_DK_PRAV = 157;

		internal const int W_VEREJ_DK_PRIEZVISKO = 102;

		internal const int W_VEREJ_DK_R_Z = 108;

		internal const int W_VEREJ_DK_RODCIS = 101;

		internal const int W_VEREJ_DK_RODCIS1 = 100;

		internal const int W_VEREJ_DK_ROZHODNUTIE = 107;

		internal const int W_VEREJ_DK_SADZBA = 123;

		/// <summary>
		/// The SC_ entries fill 133 to 145 in one run, with SC_SALDO1 at 168 and SC_KS at 175
		/// outside it. The run starts three higher than in W_VEREJ_, where it begins at 130, so the
		/// same SC_ suffix differs by three between the classes.
		/// </summary>
		internal const int W_VEREJ_DK_SC_DAT_ROZ = 134;

		internal const int W_VEREJ_DK_SC_DNI = 143;

		internal const int W_VEREJ_DK_SC_DO1 = 140;

		internal const int W_VEREJ_DK_SC_KS = 175;

		internal const int W_VEREJ_DK_SC_KTO = 136;

		internal const int W_VEREJ_DK_SC_MA_DAT = 142;

		internal const int W_VEREJ_DK_SC_NAZOV = 135;

		internal const int W_VEREJ_DK_SC_OD = 139;

		internal const int W_VEREJ_DK_SC_POZN = 144;

		internal const int W_VEREJ_DK_SC_R_Z = 133;

		internal const int W_VEREJ_DK_SC_RODCIS = 145;

		internal const int W_VEREJ_DK_SC_SADZBA = 141;

		internal const int W_VEREJ_DK_SC_SALDO1 = 168;

		internal const int W_VEREJ_DK_SC_UMISTNENIE = 137;

		internal const int W_VEREJ_DK_SC_VYMERA = 138;

		internal const int W_VEREJ_DK_SPLATNOST = 109;

		internal const int W_VEREJ_DK_SPOLU = 169;

		internal const int W_VEREJ_DK_SPZ = 114;

		internal const int W_VEREJ_DK_TOVZNACKA = 115;

		/// <summary>
		/// Only some TXT entries sit one above their partner, such as CASPODANIA 182 with
		/// TXTCASPODANIA 183. Others do not: FORMAVYSTUPU 174 pairs with TXTFORMAVYSTUPU 181,
		/// ID_UPVS 173 with TXTID_UPVS 179, and TYP_WS 180 with TXTTYP_WS 194. A partner's value
		/// therefore cannot be computed by adding one.
		/// </summary>
		internal const int W_VEREJ_DK_TXTCASPODANIA = 183;

		internal const int W_VEREJ_DK_TXTCISPREUKAZ = 171;

		internal const int W_VEREJ_DK_TXTDATUMNOTIFIKACIE = 190;

		internal const int W_VEREJ_DK_TXTDATUMPODANIA = 185;

		internal const int W_VEREJ_DK_TXTDATUMPREVZATIA = 192;

		internal const int W_VEREJ_DK_TXTFORMAVYSTUPU = 181;

		internal const int W_VEREJ_DK_TXTID_UPVS = 179;

		internal const int W_VEREJ_DK_TXTPARKBOX = 172;

		internal const int W_VEREJ_DK_TXTPOCETPRILOH = 188;

		internal const int W_VEREJ_DK_TXTTOVZNACKA = 170;

		internal const int W_VEREJ_DK_TXTTYP_WS = 194;

		internal const int W_VEREJ_DK_TYP_WS = 180;

		internal const int W_VEREJ_DK_UHRP_DAN = 167;

		internal const int W_VEREJ_DK_UHRPOK = 161;

		internal const int W_VEREJ_DK_ULAVA = 132;

		internal const int W_VEREJ_DK_UMIESTNENIE = 113;

		internal const int W_VEREJ_DK_VYMERA = 122;

		internal const int W_VEREJ_DK_VYUZITIE = 112;

		internal const int W_VEREJ_DK_ZIADOST = 104;

		internal const int W_VEREJ_DK_ZRUSENIE = 111;

		internal const int W_VEREJ_DK_ZTP = 105;

		internal const int W_VEREJ_DK_ZVYSP_DAN = 163;

		/// <summary>
		/// ZVYSPOK at 162 closes the DK group, and the PB group below starts again with the same
		/// numbering.
		/// </summary>
		internal const int W_VEREJ_DK_ZVYSPOK = 162;

		/// <summary>
		/// The PB group repeats the DK suffixes in the same order with the same numbers. Any value
		/// changed in one group must be changed in its twin too, or a DK and PB entry with the same
		/// suffix stop being equal.
		/// </summary>
		internal const int W_VEREJPB_BTNVYTVORSPLATKU1 = 196;

		internal const int W_VEREJPB_BTNZOBRAZPRILOHY = 193;

		internal const int W_VEREJPB_CASPODANIA = 182;

		internal const int W_VEREJPB_CELKOM1 = 164;

		internal const int W_VEREJPB_CISKON = 103;

		internal const int W_VEREJPB_CISPREUKAZ = 106;

		internal const int W_VEREJPB_DAT_ROZ = 110;

		internal const int W_VEREJPB_DATUMDO = 120;

		internal const int W_VEREJPB_DATUMNOTIFIKACIE = 189;

		internal const int W_VEREJPB_DATUMOD = 119;

		internal const int W_VEREJPB_DATUMPODANIA = 184;

		internal const int W_VEREJPB_DATUMPREVZATIA = 191;

		internal const int W_VEREJPB_DNI = 121;

		internal const int W_VEREJPB_DRUH = 117;

		internal const int W_VEREJPB_FIXEDTEXT17 = 147;

		internal const int W_VEREJPB_FIXEDTEXT18 = 148;

		internal const int W_VEREJPB_FIXEDTEXT20 = 149;

		internal const int W_VEREJPB_FIXEDTEXT21 = 150;

		internal const int W_VEREJPB_FIXEDTEXT22 = 151;

		internal const int W_VEREJPB_FIXEDTEXT24 = 158;

		internal const int W_VEREJPB_FIXEDTEXT25 = 159;

		internal const int W_VEREJPB_FIXEDTEXT26 = 155;

		internal const int W_VEREJPB_FIXEDTEXT27 = 166;

		internal const int W_VEREJPB_FORMAVYSTUPU = 174;

		internal const int W_VEREJPB_FYZ_DO = 126;

		internal const int W_VEREJPB_FYZ_MA_DAT = 129;

		internal const int W_VEREJPB_FYZ_OD = 125;

		internal const int W_VEREJPB_FYZ_SADZBA = 128;

		internal const int W_VEREJPB_FYZPOCBOX = 127;

		internal const int W_VEREJPB_GROUPBOX1 = 146;

		internal const int W_VEREJPB_GROUPBOX2 = 152;

		internal const int W_VEREJPB_GROUPBOX4 = 153;

		internal const int W_VEREJPB_GROUPBOX5 = 154;

		internal const int W_VEREJPB_GROUPBOX6 = 156;

		internal const int W_VEREJPB_GROUPBOX7 = 177;

		internal const int W_VEREJPB_GROUPUPVS = 186;

		internal const int W_VEREJPB_ID_UPVS = 173;

		internal const int W_VEREJPB_KOREKCIA = 130;

		internal const int W_VEREJPB_KS = 176;

		internal const int W_VEREJPB_MA_DAT = 124;

		internal const int W_VEREJPB_P_DAN = 165;

		internal const int W_VEREJPB_PARKBOX = 116;

		internal const int W_VEREJPB_PERC = 131;

		internal const int W_VEREJPB_POCETPRILOH = 187;

		internal const int W_VEREJPB_POKUTY = 160;

		internal const int W_VEREJPB_POPIS = 118;

		internal const int W_VEREJPB_POPIS_WS = 178;

		internal const int W_VEREJPB_POZN = 195;

		internal const int W_VEREJPB_PRAV = 157;

		internal const int W_VEREJPB_PRIEZVISKO = 102;

		internal const int W_VEREJPB_R_Z = 108;

		internal const int W_VEREJPB_RODCIS = 101;

		/// <summary>
		/// RODCIS1 100, RODCIS 101, PRIEZVISKO 102 and CISKON 103 keep the same numbers here as in
		/// W_VEREJ_. FORMAVYSTUPU at 174 is another such suffix, while most others shift.
		/// </summary>
		internal const int W_VEREJPB_RODCIS1 = 100;

		internal const int W_VEREJPB_ROZHODNUTIE = 107;

		internal const int W_VEREJPB_SADZBA = 123;

		internal const int W_VEREJPB_SC_DAT_ROZ = 134;

		internal const int W_VEREJPB_SC_DNI = 143;

		internal const int W_VEREJPB_SC_DO1 = 140;

		internal const int W_VEREJPB_SC_KS = 175;

		internal const int W_VEREJPB_SC_KTO = 136;

		internal const int W_VEREJPB_SC_MA_DAT = 142;

		internal const int W_VEREJPB_SC_NAZOV = 135;

		internal const int W_VEREJPB_SC_OD = 139;

		internal const int W_VEREJPB_SC_POZN = 144;

		internal const int W_VEREJPB_SC_R_Z = 133;

		internal const int W_VEREJPB_SC_RODCIS = 145;

		internal const int W_VEREJPB_SC_SADZBA = 141;

		internal const int W_VEREJPB_SC_SALDO1 = 168;

		internal const int W_VEREJPB_SC_UMISTNENIE = 137;

		internal const int W_VEREJPB_SC_VYMERA = 138;

		internal const int W_VEREJPB_SPLATNOST = 109;

		internal const int W_VEREJPB_SPOLU = 169;

		internal const int W_VEREJPB_SPZ = 114;

		internal const int W_VEREJPB_TOVZNACKA = 115;

		internal const int W_VEREJPB_TXTCASPODANIA = 183;

		internal const int W_VEREJPB_TXTCISPREUKAZ = 171;

		internal const int W_VEREJPB_TXTDATUMNOTIFIKACIE = 190;

		internal const int W_VEREJPB_TXTDATUMPODANIA = 185;

		internal const int W_VEREJPB_TXTDATUMPREVZATIA = 192;

		internal const int W_VEREJPB_TXTFORMAVYSTUPU = 181;

		internal const int W_VEREJPB_TXTID_UPVS = 179;

		internal const int W_VEREJPB_TXTPARKBOX = 172;

		internal const int W_VEREJPB_TXTPOCETPRILOH = 188;

		internal const int W_VEREJPB_TXTTOVZNACKA = 170;

		internal const int W_VEREJPB_TXTTYP_WS = 194;

		internal const int W_VEREJPB_TYP_WS = 180;

		internal const int W_VEREJPB_UHRP_DAN = 167;

		internal const int W_VEREJPB_UHRPOK = 161;

		internal const int W_VEREJPB_ULAVA = 132;

		internal const int W_VEREJPB_UMIESTNENIE = 113;

		internal const int W_VEREJPB_VYMERA = 122;

		internal const int W_VEREJPB_VYUZITIE = 112;

		internal const int W_VEREJPB_ZIADOST = 104;

		internal const int W_VEREJPB_ZRUSENIE = 111;

		internal const int W_VEREJPB_ZTP = 105;

		internal const int W_VEREJPB_ZVYSP_DAN = 163;

		/// <summary>
		/// 196 is the top of both groups, so 197 is the first number neither group uses.
		/// </summary>
		internal const int W_VEREJPB_ZVYSPOK = 162;
	}
	#pragma warning restore 162, 219, 414
}
