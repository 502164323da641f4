/*
 * Integer id constants with no methods or state, all prefixed W_VEREJPB_ and using every value
 * from 100 to 202 exactly once. Source order departs from value order in many places, and some low
 * values are declared only at the end. A new id's value must therefore be checked against the
 * whole list, not against the last declaration.
 */
using System.Windows.Forms;

namespace GardaFen
{
	/// <summary>
	/// W_VEREJPB
	/// </summary>
	internal static class PublicBenefitFieldIds
	{
	#region Constants

		internal const int W_VEREJPB_RODCIS = 100;
		internal const int W_VEREJPB_PRIEZVISKO = 101;
		internal const int W_VEREJPB_RODCIS1 = 102;
		/// <summary>
		/// 104 is declared before 103, the first of several swapped neighbours.
		/// </summary>
		internal const int W_VEREJPB_ZIADOST = 104;
		internal const int W_VEREJPB_CISKON = 103;
		internal const int W_VEREJPB_CISPREUKAZ = 105;
		internal const int W_VEREJPB_R_Z = 106;
		internal const int W_VEREJPB_DAT_ROZ = 108;
		internal const int W_VEREJPB_VYUZITIE = 109;
		internal const int W_VEREJPB_UMIESTNENIE = 111;
		/// <summary>
		/// SPLATNOST takes 107, the value skipped between R_Z 106 and DAT_ROZ 108. Values 110 and
		/// 112 stay open until the end of the class.
		/// </summary>
		internal const int W_VEREJPB_SPLATNOST = 107;
		internal const int W_VEREJPB_SPZ = 114;
		internal const int W_VEREJPB_TOVZNACKA = 115;
		internal const int W_VEREJPB_PARKBOX = 113;
		internal const int W_VEREJPB_DATUMOD = 116;
		internal const int W_VEREJPB_DATUMDO = 117;
		internal const int W_VEREJPB_DNI = 118;
		internal const int W_VEREJPB_VYMERA = 119;
		internal const int W_VEREJPB_SADZBA = 120;
		/// <summary>
		/// CELKOM1 takes 169, far above its neighbours SADZBA 120 and MA_DAT 121.
		/// </summary>
		internal const int W_VEREJPB_CELKOM1 = 169;
		internal const int W_VEREJPB_MA_DAT = 121;
		internal const int W_VEREJPB_P_DAN = 122;
		internal const int W_VEREJPB_UHRP_DAN = 123;
		internal const int W_VEREJPB_SPOLU = 124;
		internal const int W_VEREJPB_ULAVA = 126;
		internal const int W_VEREJPB_PERC = 125;
		internal const int W_VEREJPB_ZTP = 127;
		internal const int W_VEREJPB_ROZHODNUTIE = 128;
		internal const int W_VEREJPB_ZRUSENIE = 129;
		internal const int W_VEREJPB_DRUH = 130;
		internal const int W_VEREJPB_POPIS = 131;
		internal const int W_VEREJPB_FYZ_OD = 132;
		internal const int W_VEREJPB_FYZ_DO = 133;
		internal const int W_VEREJPB_FYZPOCBOX = 134;
		internal const int W_VEREJPB_FYZ_SADZBA = 135;
		internal const int W_VEREJPB_FYZ_MA_DAT = 136;
		internal const int W_VEREJPB_KOREKCIA = 137;
		/// <summary>
		/// The SC_ ids run without a break from SC_R_Z 138 to SC_RODCIS 150. SC_SALDO1 (171) and
		/// SC_KS (177) are declared apart from them.
		/// </summary>
		internal const int W_VEREJPB_SC_R_Z = 138;
		internal const int W_VEREJPB_SC_DAT_ROZ = 139;
		internal const int W_VEREJPB_SC_NAZOV = 140;
		internal const int W_VEREJPB_SC_KTO = 141;
		internal const int W_VEREJPB_SC_UMISTNENIE = 142;
		internal const int W_VEREJPB_SC_VYMERA = 143;
		internal const int W_VEREJPB_SC_OD = 144;
		internal const int W_VEREJPB_SC_DO1 = 145;
		internal const int W_VEREJPB_SC_SADZBA = 146;
		internal const int W_VEREJPB_SC_MA_DAT = 147;
		internal const int W_VEREJPB_SC_DNI = 148;
		internal const int W_VEREJPB_SC_POZN = 149;
		internal const int W_VEREJPB_SC_RODCIS = 150;
		internal const int W_VEREJPB_FIXEDTEXT17 = 152;
		internal const int W_VEREJPB_FIXEDTEXT18 = 153;
		internal const int W_VEREJPB_FIXEDTEXT20 = 154;
		internal const int W_VEREJPB_FIXEDTEXT21 = 155;
		internal const int W_VEREJPB_FIXEDTEXT22 = 156;
		/// <summary>
		/// GROUPBOX1 takes 151, the value skipped before FIXEDTEXT17 at 152.
		/// </summary>
		internal const int W_VEREJPB_GROUPBOX1 = 151;
		internal const int W_VEREJPB_GROUPBOX2 = 157;
		internal const int W_VEREJPB_GROUPBOX4 = 158;
		internal const int W_VEREJPB_GROUPBOX5 = 159;
		internal const int W_VEREJPB_FIXEDTEXT26 = 160;
		internal const int W_VEREJPB_GROUPBOX6 = 161;
		/// <summary>
		/// 164, 163 and 162 are declared in descending order, and the next four declarations go
		/// 166, 167, 165, 168.
		/// </summary>
		internal const int W_VEREJPB_FIXEDTEXT25 = 164;
		internal const int W_VEREJPB_FIXEDTEXT24 = 163;
		internal const int W_VEREJPB_PRAV = 162;
		internal const int W_VEREJPB_UHRPOK = 166;
		internal const int W_VEREJPB_ZVYSPOK = 167;
		internal const int W_VEREJPB_POKUTY = 165;
		internal const int W_VEREJPB_ZVYSP_DAN = 168;
		internal const int W_VEREJPB_FIXEDTEXT27 = 170;
		/// <summary>
		/// Each TXT id here shares a suffix with a much lower id: TXTPARKBOX 174 with PARKBOX 113,
		/// TXTTOVZNACKA 172 with TOVZNACKA 115, and TXTCISPREUKAZ 173 with CISPREUKAZ 105.
		/// </summary>
		internal const int W_VEREJPB_TXTPARKBOX = 174;
		internal const int W_VEREJPB_TXTTOVZNACKA = 172;
		internal const int W_VEREJPB_TXTCISPREUKAZ = 173;
		/// <summary>
		/// 171 to 202 are the electronic filing, customer and parking-zone ids. Their values
		/// interleave with their source order, so a new id needs a check against the whole list.
		/// </summary>
		internal const int W_VEREJPB_ID_UPVS = 175;
		internal const int W_VEREJPB_SC_SALDO1 = 171;
		internal const int W_VEREJPB_FORMAVYSTUPU = 176;
		internal const int W_VEREJPB_GROUPBOX7 = 179;
		internal const int W_VEREJPB_KS = 178;
		/// <summary>
		/// SC_KS is 177 and KS is 178, but KS is declared first, and GROUPBOX7 at 179 comes before
		/// both.
		/// </summary>
		internal const int W_VEREJPB_SC_KS = 177;
		internal const int W_VEREJPB_POPIS_WS = 180;
		/// <summary>
		/// TXTID_UPVS 181 shares its suffix with ID_UPVS 175, while TYP_WS 182's partner TXTTYP_WS
		/// is 196.
		/// </summary>
		internal const int W_VEREJPB_TXTID_UPVS = 181;
		internal const int W_VEREJPB_TYP_WS = 182;
		internal const int W_VEREJPB_TXTFORMAVYSTUPU = 183;
		/// <summary>
		/// From here ids and their TXT partners are adjacent: CASPODANIA 184 with 185, DATUMPODANIA
		/// 186 with 187, then GROUPUPVS 188, then POCETPRILOH 189 with 190.
		/// </summary>
		internal const int W_VEREJPB_CASPODANIA = 184;
		internal const int W_VEREJPB_TXTCASPODANIA = 185;
		internal const int W_VEREJPB_DATUMPODANIA = 186;
		internal const int W_VEREJPB_TXTDATUMPODANIA = 187;
		internal const int W_VEREJPB_GROUPUPVS = 188;
		internal const int W_VEREJPB_POCETPRILOH = 189;
		internal const int W_VEREJPB_TXTPOCETPRILOH = 190;
		internal const int W_VEREJPB_DATUMNOTIFIKACIE = 191;
		internal const int W_VEREJPB_TXTDATUMNOTIFIKACIE = 192;
		internal const int W_VEREJPB_DATUMPREVZATIA = 193;
		internal const int W_VEREJPB_TXTDATUMPREVZATIA = 194;
		internal const int W_VEREJPB_BTNZOBRAZPRILOHY = 195;
		/// <summary>
		/// 198, 197 and 196 appear in descending order.
		/// </summary>
		internal const int W_VEREJPB_BTNVYTVORSPLATKU1 = 198;
		internal const int W_VEREJPB_POZN = 197;
		internal const int W_VEREJPB_TXTTYP_WS = 196;
		internal const int W_VEREJPB_PARKZONATEXT = 199;
		/// <summary>
		/// PARKZONA 112 fills the value left between UMIESTNENIE 111 and PARKBOX 113.
		/// </summary>
		internal const int W_VEREJPB_PARKZONA = 112;
		internal const int W_VEREJPB_ZAKAZNIK = 201;
		internal const int W_VEREJPB_ZAKAZNIKTEXT = 200;
		/// <summary>
		/// UMIESTNENIE2 110 fills the value between VYUZITIE 109 and UMIESTNENIE 111, which
		/// completes the 100 to 202 run.
		/// </summary>
		internal const int W_VEREJPB_UMIESTNENIE2 = 110;
		internal const int W_VEREJPB_UMIESTNENIE2TEXT = 202;
	#endregion
	}
}
