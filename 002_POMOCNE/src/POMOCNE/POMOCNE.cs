#pragma warning disable 1591
namespace POMOCNE
{
	/// <summary>
	/// Declared in alphabetical order, not by value, so the text order says nothing about the
	/// numbers. As const fields, the values are compiled into the code that uses them. A changed
	/// value reaches another assembly only after that assembly is rebuilt.
	/// </summary>
	internal static class PenaltyWindowIds
	{
		internal const int PENALEOKNO_AUTPREPOCET = 251;
		internal const int PENALEOKNO_BOXEUR = 215;
		internal const int PENALEOKNO_BTNSADZBAECB = 260;
		internal const int PENALEOKNO_BTNSTORNO = 201;
		internal const int PENALEOKNO_CISKON = 264;
		internal const int PENALEOKNO_CISROZH = 265;
		internal const int PENALEOKNO_DATPREP = 108;
		internal const int PENALEOKNO_DATROZH = 267;
		/// <summary>
		/// The numbered members come in twelve rows of nine: I_SPL, ZO_SUMY, DATSPL, UHR, DATUHR,
		/// DNI, DSADZBA, VSADZBA and PEN. Row 1 runs from I_SPL1 = 110 to PEN1 = 118. The rows
		/// cannot be derived from a fixed stride. DATSPL1 to DATSPL8 step by 9 from 112 to 175, but
		/// DATSPL9 jumps to 216.
		/// </summary>
		internal const int PENALEOKNO_DATSPL1 = 112;
		internal const int PENALEOKNO_DATSPL10 = 225;
		internal const int PENALEOKNO_DATSPL11 = 235;
		internal const int PENALEOKNO_DATSPL12 = 244;
		internal const int PENALEOKNO_DATSPL2 = 121;
		internal const int PENALEOKNO_DATSPL3 = 130;
		internal const int PENALEOKNO_DATSPL4 = 139;
		internal const int PENALEOKNO_DATSPL5 = 148;
		internal const int PENALEOKNO_DATSPL6 = 157;
		internal const int PENALEOKNO_DATSPL7 = 166;
		internal const int PENALEOKNO_DATSPL8 = 175;
		/// <summary>
		/// Rows 9 to 12 start a second block at 214 (I_SPL9). Within that block the step is not
		/// constant either: DATSPL9 = 216, DATSPL10 = 225, DATSPL11 = 235, DATSPL12 = 244. Look
		/// values up by name rather than computing them from the row number.
		/// </summary>
		internal const int PENALEOKNO_DATSPL9 = 216;
		internal const int PENALEOKNO_DATSTORNO = 257;
		internal const int PENALEOKNO_DATUHR1 = 114;
		internal const int PENALEOKNO_DATUHR10 = 227;
		internal const int PENALEOKNO_DATUHR11 = 237;
		internal const int PENALEOKNO_DATUHR12 = 246;
		internal const int PENALEOKNO_DATUHR2 = 123;
		internal const int PENALEOKNO_DATUHR3 = 132;
		internal const int PENALEOKNO_DATUHR4 = 141;
		internal const int PENALEOKNO_DATUHR5 = 150;
		internal const int PENALEOKNO_DATUHR6 = 159;
		internal const int PENALEOKNO_DATUHR7 = 168;
		internal const int PENALEOKNO_DATUHR8 = 177;
		internal const int PENALEOKNO_DATUHR9 = 218;
		internal const int PENALEOKNO_DNI1 = 115;
		internal const int PENALEOKNO_DNI10 = 228;
		internal const int PENALEOKNO_DNI11 = 238;
		internal const int PENALEOKNO_DNI12 = 247;
		internal const int PENALEOKNO_DNI2 = 124;
		internal const int PENALEOKNO_DNI3 = 133;
		internal const int PENALEOKNO_DNI4 = 142;
		internal const int PENALEOKNO_DNI5 = 151;
		internal const int PENALEOKNO_DNI6 = 160;
		internal const int PENALEOKNO_DNI7 = 169;
		internal const int PENALEOKNO_DNI8 = 178;
		internal const int PENALEOKNO_DNI9 = 219;
		/// <summary>
		/// Within a row, the DSADZBA value is usually six above the I_SPL value: row 1 gives 116 -
		/// 110, and row 10 gives 229 - 223.
		/// </summary>
		internal const int PENALEOKNO_DSADZBA1 = 116;
		internal const int PENALEOKNO_DSADZBA10 = 229;
		internal const int PENALEOKNO_DSADZBA11 = 239;
		internal const int PENALEOKNO_DSADZBA12 = 248;
		internal const int PENALEOKNO_DSADZBA2 = 125;
		internal const int PENALEOKNO_DSADZBA3 = 134;
		internal const int PENALEOKNO_DSADZBA4 = 143;
		internal const int PENALEOKNO_DSADZBA5 = 152;
		internal const int PENALEOKNO_DSADZBA6 = 161;
		internal const int PENALEOKNO_DSADZBA7 = 170;
		internal const int PENALEOKNO_DSADZBA8 = 179;
		internal const int PENALEOKNO_DSADZBA9 = 220;
		/// <summary>
		/// DVOJ_SADZBA, POL_SADZBA, IBAUHRADENE and DATSTORNO take the consecutive values 254 to
		/// 257.
		/// </summary>
		internal const int PENALEOKNO_DVOJ_SADZBA = 254;
		internal const int PENALEOKNO_ESUMAPEN = 214;
		internal const int PENALEOKNO_EUHRADY = 213;
		internal const int PENALEOKNO_EZVYSOK = 212;
		internal const int PENALEOKNO_FIXEDTEXT10 = 190;
		internal const int PENALEOKNO_FIXEDTEXT11 = 199;
		internal const int PENALEOKNO_FIXEDTEXT12 = 200;
		internal const int PENALEOKNO_FIXEDTEXT14 = 204;
		internal const int PENALEOKNO_FIXEDTEXT15 = 205;
		internal const int PENALEOKNO_FIXEDTEXT16 = 206;
		internal const int PENALEOKNO_FIXEDTEXT17 = 207;
		internal const int PENALEOKNO_FIXEDTEXT18 = 208;
		internal const int PENALEOKNO_FIXEDTEXT19 = 209;
		internal const int PENALEOKNO_FIXEDTEXT20 = 210;
		internal const int PENALEOKNO_FIXEDTEXT21 = 211;
		/// <summary>
		/// This has the same value, 212, as PENALEOKNO_EZVYSOK, so the two names cannot be told
		/// apart by value. C# rejects duplicate case labels, so a switch over these constants can
		/// list only one of the two.
		/// </summary>
		internal const int PENALEOKNO_FIXEDTEXT22 = 212;
		internal const int PENALEOKNO_FIXEDTEXT23 = 262;
		internal const int PENALEOKNO_FIXEDTEXT6 = 186;
		internal const int PENALEOKNO_FIXEDTEXT7 = 188;
		internal const int PENALEOKNO_FIXEDTEXT8 = 197;
		internal const int PENALEOKNO_FIXEDTEXT9 = 198;
		internal const int PENALEOKNO_GROUPBOX2 = 182;
		internal const int PENALEOKNO_GROUPBOX3 = 193;
		internal const int PENALEOKNO_GROUPBOX4 = 195;
		internal const int PENALEOKNO_GROUPBOX5 = 196;
		internal const int PENALEOKNO_GROUPBOX6 = 202;
		internal const int PENALEOKNO_GROUPBOX8 = 203;
		internal const int PENALEOKNO_HROMADNY = 259;
		/// <summary>
		/// At 231, this sits inside row 10, between VSADZBA10 = 230 and PEN10 = 232. That is why
		/// row 10 spans ten numbers instead of nine.
		/// </summary>
		internal const int PENALEOKNO_CHKPENALE = 231;
		internal const int PENALEOKNO_I_SPL1 = 110;
		internal const int PENALEOKNO_I_SPL10 = 223;
		internal const int PENALEOKNO_I_SPL11 = 233;
		internal const int PENALEOKNO_I_SPL12 = 242;
		internal const int PENALEOKNO_I_SPL2 = 119;
		internal const int PENALEOKNO_I_SPL3 = 128;
		internal const int PENALEOKNO_I_SPL4 = 137;
		internal const int PENALEOKNO_I_SPL5 = 146;
		internal const int PENALEOKNO_I_SPL6 = 155;
		internal const int PENALEOKNO_I_SPL7 = 164;
		internal const int PENALEOKNO_I_SPL8 = 173;
		/// <summary>
		/// I_SPL9 shares 214 with PENALEOKNO_ESUMAPEN. A lookup from number back to name therefore
		/// finds two matches.
		/// </summary>
		internal const int PENALEOKNO_I_SPL9 = 214;
		internal const int PENALEOKNO_IBAUHRADENE = 256;
		internal const int PENALEOKNO_KS = 106;
		internal const int PENALEOKNO_MANPREPOCET = 252;
		internal const int PENALEOKNO_NULUJPENALE = 253;
		internal const int PENALEOKNO_PEN1 = 118;
		internal const int PENALEOKNO_PEN10 = 232;
		internal const int PENALEOKNO_PEN11 = 241;
		internal const int PENALEOKNO_PEN12 = 250;
		internal const int PENALEOKNO_PEN2 = 127;
		/// <summary>
		/// In row 3, PEN3 = 135 comes before VSADZBA3 = 136. This is the reverse of row 1, where
		/// VSADZBA1 = 117 and PEN1 = 118. The order of the last two members in a row is not the
		/// same from row to row.
		/// </summary>
		internal const int PENALEOKNO_PEN3 = 135;
		internal const int PENALEOKNO_PEN4 = 145;
		internal const int PENALEOKNO_PEN5 = 154;
		internal const int PENALEOKNO_PEN6 = 163;
		internal const int PENALEOKNO_PEN7 = 172;
		internal const int PENALEOKNO_PEN8 = 181;
		internal const int PENALEOKNO_PEN9 = 222;
		internal const int PENALEOKNO_POL_SADZBA = 255;
		internal const int PENALEOKNO_POV_RODCIS = 107;
		internal const int PENALEOKNO_POVPENALE = 183;
		internal const int PENALEOKNO_POZN = 189;
		internal const int PENALEOKNO_PRAV = 109;
		internal const int PENALEOKNO_PREPLVIEW = 194;
		internal const int PENALEOKNO_PRIEZVISKO = 105;
		internal const int PENALEOKNO_RODCIS = 103;
		internal const int PENALEOKNO_RODCIS1 = 104;
		internal const int PENALEOKNO_SC_KS = 102;
		internal const int PENALEOKNO_SC_PRIEZV = 101;
		/// <summary>
		/// SC_RODCIS, SC_PRIEZV and SC_KS hold 100, 101 and 102, the lowest values in this class.
		/// </summary>
		internal const int PENALEOKNO_SC_RODCIS = 100;
		internal const int PENALEOKNO_SPLVIEW = 191;
		internal const int PENALEOKNO_SUMAPEN = 184;
		internal const int PENALEOKNO_TXTCISKON = 268;
		internal const int PENALEOKNO_TXTCISROZH = 263;
		internal const int PENALEOKNO_TXTDATROZH = 266;
		internal const int PENALEOKNO_TXTUPOZORNENIE = 261;
		/// <summary>
		/// This has the same value, 213, as PENALEOKNO_EUHRADY.
		/// </summary>
		internal const int PENALEOKNO_TXTUPOZORNENIE1 = 213;
		internal const int PENALEOKNO_UHR1 = 113;
		internal const int PENALEOKNO_UHR10 = 226;
		internal const int PENALEOKNO_UHR11 = 236;
		internal const int PENALEOKNO_UHR12 = 245;
		internal const int PENALEOKNO_UHR2 = 122;
		internal const int PENALEOKNO_UHR3 = 131;
		internal const int PENALEOKNO_UHR4 = 140;
		internal const int PENALEOKNO_UHR5 = 149;
		internal const int PENALEOKNO_UHR6 = 158;
		internal const int PENALEOKNO_UHR7 = 167;
		internal const int PENALEOKNO_UHR8 = 176;
		internal const int PENALEOKNO_UHR9 = 217;
		internal const int PENALEOKNO_UHRADY = 185;
		internal const int PENALEOKNO_UHRVIEW = 192;
		internal const int PENALEOKNO_ULAVA = 258;
		internal const int PENALEOKNO_VSADZBA1 = 117;
		internal const int PENALEOKNO_VSADZBA10 = 230;
		internal const int PENALEOKNO_VSADZBA11 = 240;
		internal const int PENALEOKNO_VSADZBA12 = 249;
		internal const int PENALEOKNO_VSADZBA2 = 126;
		internal const int PENALEOKNO_VSADZBA3 = 136;
		internal const int PENALEOKNO_VSADZBA4 = 144;
		internal const int PENALEOKNO_VSADZBA5 = 153;
		internal const int PENALEOKNO_VSADZBA6 = 162;
		internal const int PENALEOKNO_VSADZBA7 = 171;
		internal const int PENALEOKNO_VSADZBA8 = 180;
		internal const int PENALEOKNO_VSADZBA9 = 221;
		internal const int PENALEOKNO_ZO_SUMY1 = 111;
		internal const int PENALEOKNO_ZO_SUMY10 = 224;
		internal const int PENALEOKNO_ZO_SUMY11 = 234;
		internal const int PENALEOKNO_ZO_SUMY12 = 243;
		internal const int PENALEOKNO_ZO_SUMY2 = 120;
		internal const int PENALEOKNO_ZO_SUMY3 = 129;
		internal const int PENALEOKNO_ZO_SUMY4 = 138;
		internal const int PENALEOKNO_ZO_SUMY5 = 147;
		internal const int PENALEOKNO_ZO_SUMY6 = 156;
		internal const int PENALEOKNO_ZO_SUMY7 = 165;
		internal const int PENALEOKNO_ZO_SUMY8 = 174;
		/// <summary>
		/// ZO_SUMY9 shares 215 with PENALEOKNO_BOXEUR. Together with 212, 213 and 214, this gives
		/// four consecutive values that each name two members.
		/// </summary>
		internal const int PENALEOKNO_ZO_SUMY9 = 215;
		/// <summary>
		/// At 269, ZUHRADY holds the highest value in this class.
		/// </summary>
		internal const int PENALEOKNO_ZUHRADY = 269;
		internal const int PENALEOKNO_ZVYSOK = 187;
	}
}
namespace POMOCNE
{
	/// <summary>
	/// Seventy-six constants, each with a different value, filling every integer from 100 to 175
	/// once. A new member added without a clash must therefore use a value outside that range.
	/// </summary>
	internal static class InterestWindowIds
	{
		/// <summary>
		/// AUTPREPOCET, MANPREPOCET and NULUJPENALE use 129, 130 and 131 here, against 251, 252 and
		/// 253 in PenaltyWindowIds. Matching names do not mean matching values between the two
		/// classes.
		/// </summary>
		internal const int UROK1OKNO_AUTPREPOCET = 129;
		/// <summary>
		/// The BBROWSER1 and BTNBROWSER members, together with IDBROWSER and TMST, fill the
		/// consecutive values 157 to 165.
		/// </summary>
		internal const int UROK1OKNO_BBROWSER1 = 157;
		internal const int UROK1OKNO_BTNBROWSERNULUJ = 165;
		internal const int UROK1OKNO_BTNBROWSEROK = 162;
		internal const int UROK1OKNO_BTNBROWSEROPUSTIT = 160;
		internal const int UROK1OKNO_BTNBROWSERPRIDAT = 161;
		internal const int UROK1OKNO_BTNBROWSERUPRAVIT = 159;
		internal const int UROK1OKNO_BTNBROWSERVYMAZAT = 158;
		internal const int UROK1OKNO_BTNKOEF = 169;
		internal const int UROK1OKNO_BTNSADZBAECB = 138;
		internal const int UROK1OKNO_BTNSTORNO = 127;
		internal const int UROK1OKNO_CISKON = 141;
		internal const int UROK1OKNO_CISROZH = 142;
		internal const int UROK1OKNO_DATPREP = 108;
		internal const int UROK1OKNO_DATROZH = 144;
		/// <summary>
		/// Here the row exists only once: I_SPLATKA = 148, ZO_SUMY = 149, DATSPL = 150, UHRSPL =
		/// 151, DATUHR = 152, DNI = 153, DSADZBA = 154, VSADZBA = 155 and UROK = 156. It carries no
		/// number suffix.
		/// </summary>
		internal const int UROK1OKNO_DATSPL = 150;
		internal const int UROK1OKNO_DATSTORNO = 135;
		internal const int UROK1OKNO_DATUHR = 152;
		internal const int UROK1OKNO_DATUM_OD = 147;
		internal const int UROK1OKNO_DNI = 153;
		internal const int UROK1OKNO_DSADZBA = 154;
		internal const int UROK1OKNO_DVOJ_SADZBA = 132;
		internal const int UROK1OKNO_FIXEDTEXT10 = 118;
		internal const int UROK1OKNO_FIXEDTEXT11 = 125;
		internal const int UROK1OKNO_FIXEDTEXT12 = 126;
		internal const int UROK1OKNO_FIXEDTEXT6 = 114;
		internal const int UROK1OKNO_FIXEDTEXT7 = 116;
		internal const int UROK1OKNO_FIXEDTEXT8 = 123;
		internal const int UROK1OKNO_FIXEDTEXT9 = 124;
		internal const int UROK1OKNO_GROUPBOX2 = 110;
		internal const int UROK1OKNO_GROUPBOX3 = 121;
		internal const int UROK1OKNO_HROMADNY = 137;
		internal const int UROK1OKNO_I_SPLATKA = 148;
		internal const int UROK1OKNO_IBAUHRADENE = 134;
		internal const int UROK1OKNO_IDBROWSER = 163;
		internal const int UROK1OKNO_INDUROK = 168;
		/// <summary>
		/// KS keeps 106 in both classes, as do RODCIS at 103 and DATPREP at 108. KS1, at 171,
		/// exists only in this class.
		/// </summary>
		internal const int UROK1OKNO_KS = 106;
		internal const int UROK1OKNO_KS1 = 171;
		internal const int UROK1OKNO_MANPREPOCET = 130;
		internal const int UROK1OKNO_NULUJPENALE = 131;
		internal const int UROK1OKNO_POL_SADZBA = 133;
		internal const int UROK1OKNO_POV_RODCIS = 107;
		internal const int UROK1OKNO_POVPENALE = 111;
		internal const int UROK1OKNO_POZN = 117;
		internal const int UROK1OKNO_PRAV = 109;
		internal const int UROK1OKNO_PREPLVIEW = 122;
		internal const int UROK1OKNO_PRIEZVISKO = 105;
		internal const int UROK1OKNO_RODCIS = 103;
		internal const int UROK1OKNO_RODCIS1 = 104;
		internal const int UROK1OKNO_ROKSPL = 146;
		internal const int UROK1OKNO_SC_KS = 102;
		/// <summary>
		/// SC_PRIEZV is 100 and SC_RODCIS is 101 here, the reverse of PenaltyWindowIds.
		/// </summary>
		internal const int UROK1OKNO_SC_PRIEZV = 100;
		internal const int UROK1OKNO_SC_PRIEZV1 = 174;
		internal const int UROK1OKNO_SC_PRIEZV2 = 175;
		internal const int UROK1OKNO_SC_RODCIS = 101;
		internal const int UROK1OKNO_SPLVIEW = 119;
		internal const int UROK1OKNO_SUMAPEN = 112;
		internal const int UROK1OKNO_SUMASPL = 172;
		internal const int UROK1OKNO_SUMAUHR = 173;
		internal const int UROK1OKNO_TMST = 164;
		internal const int UROK1OKNO_TXTCISKON = 145;
		/// <summary>
		/// TXTCISKON1, TXTCISKON2 and TXTCISKON3 are not consecutive (166, 167, 170), because
		/// INDUROK = 168 and BTNKOEF = 169 fall between them.
		/// </summary>
		internal const int UROK1OKNO_TXTCISKON1 = 166;
		internal const int UROK1OKNO_TXTCISKON2 = 167;
		internal const int UROK1OKNO_TXTCISKON3 = 170;
		internal const int UROK1OKNO_TXTCISROZH = 140;
		internal const int UROK1OKNO_TXTDATROZH = 143;
		internal const int UROK1OKNO_TXTUPOZORNENIE = 139;
		internal const int UROK1OKNO_TXTUPOZORNENIE1 = 128;
		internal const int UROK1OKNO_UHRADY = 113;
		internal const int UROK1OKNO_UHRSPL = 151;
		internal const int UROK1OKNO_UHRVIEW = 120;
		internal const int UROK1OKNO_ULAVA = 136;
		internal const int UROK1OKNO_UROK = 156;
		internal const int UROK1OKNO_VSADZBA = 155;
		internal const int UROK1OKNO_ZO_SUMY = 149;
		/// <summary>
		/// ZVYSOK is 115 here and 187 in PenaltyWindowIds. The highest values in this class, 174
		/// and 175, belong to SC_PRIEZV1 and SC_PRIEZV2.
		/// </summary>
		internal const int UROK1OKNO_ZVYSOK = 115;
	}
}
