/*
 * Integer id constants with no methods or state, in two groups told apart by prefix. The
 * W_ALKOHOL_ ids use every value from 100 to 164 exactly once, and the W_UBYT_ ids use every value
 * from 100 to 127 exactly once. The two groups share numbers, so an id is unique only inside its
 * own prefix. For example, 107 is W_ALKOHOL_RODCIS in one group and W_UBYT_SC_POCDNI in the other.
 */
using System.Windows.Forms;

namespace GardaFen
{
	/// <summary>
	/// W_ALKOHOL
	/// </summary>
	internal static class AlcoholFormFieldIds
	{
	#region Constants

		/// <summary>
		/// The W_ALKOHOL_SC_ ids hold 100 to 106. Where one shares a suffix with a plain W_ALKOHOL_
		/// id there is no fixed offset between them: SC_RODCIS 100 pairs with RODCIS 107, and
		/// SC_POZN 106 pairs with POZN 133.
		/// </summary>
		internal const int W_ALKOHOL_SC_RODCIS = 100;
		internal const int W_ALKOHOL_SC_NAZOV1 = 101;
		internal const int W_ALKOHOL_SC_EKONOM = 102;
		internal const int W_ALKOHOL_SC_TELEFON = 103;
		internal const int W_ALKOHOL_SC_OD = 104;
		internal const int W_ALKOHOL_SC_DO1 = 105;
		internal const int W_ALKOHOL_SC_POZN = 106;
		internal const int W_ALKOHOL_RODCIS = 107;
		internal const int W_ALKOHOL_RODCIS1 = 108;
		internal const int W_ALKOHOL_PRIEZVISKO = 109;
		internal const int W_ALKOHOL_KS = 110;
		internal const int W_ALKOHOL_PRAV = 111;
		internal const int W_ALKOHOL_DATUMOD = 112;
		internal const int W_ALKOHOL_DATUMDO = 113;
		internal const int W_ALKOHOL_PREDCENA = 114;
		/// <summary>
		/// Declared before W_ALKOHOL_TABAK but one higher than it, so source order is not value
		/// order here. A new id has to be checked against all values, not against the previous
		/// declaration.
		/// </summary>
		internal const int W_ALKOHOL_CIS_KON = 116;
		internal const int W_ALKOHOL_TABAK = 115;
		internal const int W_ALKOHOL_SPLATNOST = 117;
		internal const int W_ALKOHOL_DATUHRADY = 118;
		internal const int W_ALKOHOL_REGAL = 119;
		internal const int W_ALKOHOL_TELEFON = 120;
		internal const int W_ALKOHOL_ALK_10 = 121;
		internal const int W_ALKOHOL_TABAK_10 = 122;
		internal const int W_ALKOHOL_POPLATOK = 123;
		internal const int W_ALKOHOL_ULAVA_PERC = 124;
		internal const int W_ALKOHOL_ULAVA = 125;
		internal const int W_ALKOHOL_ZALOHA = 126;
		internal const int W_ALKOHOL_POKUTY = 127;
		internal const int W_ALKOHOL_NAZOV1 = 128;
		internal const int W_ALKOHOL_NAZOV2 = 129;
		internal const int W_ALKOHOL_TYP_LOK = 130;
		internal const int W_ALKOHOL_ULICA = 131;
		internal const int W_ALKOHOL_PSC = 132;
		internal const int W_ALKOHOL_POZN = 133;
		internal const int W_ALKOHOL_GROUPBOX2 = 134;
		internal const int W_ALKOHOL_GROUPBOX3 = 135;
		internal const int W_ALKOHOL_GROUPBOX4 = 136;
		internal const int W_ALKOHOL_GROUPBOX5 = 137;
		internal const int W_ALKOHOL_FIXEDTEXT9 = 138;
		internal const int W_ALKOHOL_FIXEDTEXT10 = 139;
		internal const int W_ALKOHOL_FIXEDTEXT13 = 140;
		internal const int W_ALKOHOL_FIXEDTEXT14 = 141;
		internal const int W_ALKOHOL_FIXEDTEXT15 = 142;
		internal const int W_ALKOHOL_FIXEDTEXT16 = 143;
		internal const int W_ALKOHOL_GROUPBOX6 = 144;
		internal const int W_ALKOHOL_FIXEDTEXT19 = 145;
		internal const int W_ALKOHOL_GROUPBOX7 = 146;
		internal const int W_ALKOHOL_GROUPBOX9 = 147;
		internal const int W_ALKOHOL_GROUPBOX8 = 148;
		internal const int W_ALKOHOL_ZVYSP_DAN = 149;
		internal const int W_ALKOHOL_ZVYSPOK = 150;
		internal const int W_ALKOHOL_UHRPOK = 151;
		/// <summary>
		/// 152 is skipped at this point and taken further down by W_ALKOHOL_DAT_UHR. 155 and 156
		/// come after 157, so this tail fills 152 to 164 only when taken as a whole.
		/// </summary>
		internal const int W_ALKOHOL_FIXEDTEXT17 = 153;
		internal const int W_ALKOHOL_P_DAN = 154;
		internal const int W_ALKOHOL_FIXEDTEXT21 = 157;
		internal const int W_ALKOHOL_TXTEP_DAN = 155;
		internal const int W_ALKOHOL_EP_DAN = 156;
		internal const int W_ALKOHOL_SC_SALDO1 = 161;
		internal const int W_ALKOHOL_SPOLU = 162;
		internal const int W_ALKOHOL_TXTESPOLU = 163;
		internal const int W_ALKOHOL_ESPOLU = 164;
		internal const int W_ALKOHOL_DAT_UHR = 152;
		internal const int W_ALKOHOL_UHRP_DAN = 158;
		internal const int W_ALKOHOL_TXTEUHRP_DAN = 159;
		internal const int W_ALKOHOL_EUHRP_DAN = 160;
		/// <summary>
		/// The W_UBYT_ group restarts inside the W_ALKOHOL_ range, and its 112 to 121 ids are
		/// declared before its 100 to 111 block.
		/// </summary>
		internal const int W_UBYT_RODCIS = 113;
		internal const int W_UBYT_KS = 112;
		internal const int W_UBYT_OD1 = 117;
		internal const int W_UBYT_DO1 = 118;
		internal const int W_UBYT_POCDNI = 119;
		internal const int W_UBYT_POPLATOK = 120;
		internal const int W_UBYT_POKUTA1 = 121;
		internal const int W_UBYT_SADZBA = 116;
		internal const int W_UBYT_UBYTKAP = 115;
		internal const int W_UBYT_NAZOV = 114;
		internal const int W_UBYT_GROUPBOX2 = 126;
		/// <summary>
		/// Each W_UBYT_SC_ id from SC_KS to SC_POKUTA1 has a same-suffix partner 12 higher, for
		/// example SC_KS 100 and KS 112. SC_SALDO 110 and SC_POZN 111 pair at 13 higher (123 and
		/// 124), because W_UBYT_POKUTA takes 122.
		/// </summary>
		internal const int W_UBYT_SC_KS = 100;
		internal const int W_UBYT_SC_RODCIS = 101;
		internal const int W_UBYT_SC_NAZOV = 102;
		internal const int W_UBYT_SC_UBYTKAP = 103;
		internal const int W_UBYT_SC_SADZBA = 104;
		internal const int W_UBYT_SC_OD1 = 105;
		internal const int W_UBYT_SC_DO1 = 106;
		internal const int W_UBYT_SC_POCDNI = 107;
		internal const int W_UBYT_SC_POPLATOK = 108;
		internal const int W_UBYT_SC_POKUTA1 = 109;
		internal const int W_UBYT_SC_SALDO = 110;
		internal const int W_UBYT_SC_POZN = 111;
		internal const int W_UBYT_GROUPBOX3 = 127;
		internal const int W_UBYT_SALDO = 123;
		internal const int W_UBYT_POKUTA = 122;
		internal const int W_UBYT_GROUPBOX1 = 125;
		internal const int W_UBYT_POZN = 124;
	#endregion
	}
}
