/*
 * Integer id constants with no methods or state, in two groups that each form a gap-free,
 * duplicate-free run. The BYTOKNO_ ids, together with the unprefixed names declared among them
 * (CadastralName through CoOwnerIdentification), cover 100 to 225. The VYRUBOKNO_ ids, with the
 * Reduction names among them, cover 100 to 182. The groups reuse the same numbers and give a
 * shared suffix different values, so an id identifies a field only inside its own group. Source
 * order follows value order only in stretches, so the free value for a new id must be found by
 * scanning the whole group.
 */
using System.Windows.Forms;

namespace GardaFen
{
	/// <summary>
	/// VYRUB
	/// </summary>
	internal static class ApartmentFieldIds
	{
	#region Constants

		/// <summary>
		/// The group opens by counting down from 105 to 100, so BYTOKNO_THEGROUPBOX1 holds its
		/// lowest value.
		/// </summary>
		internal const int BYTOKNO_CISKU = 105;
		internal const int BYTOKNO_SUPIS = 104;
		internal const int BYTOKNO_CISUL = 103;
		internal const int BYTOKNO_ULICAC = 102;
		internal const int BYTOKNO_ULICA = 101;
		internal const int BYTOKNO_THEGROUPBOX1 = 100;
		/// <summary>
		/// Unprefixed names like this one take the next value in the BYTOKNO_ run (106 here) and
		/// count toward that group's 100 to 225 range.
		/// </summary>
		internal const int CadastralName = 106;
		internal const int BYTOKNO_PARC = 107;
		internal const int BYTOKNO_PARC1 = 108;
		internal const int BYTOKNO_PARC2 = 109;
		internal const int BYTOKNO_PARCELA = 110;
		/// <summary>
		/// KindAlternate holds 111, while Kind further down holds 202; they are two distinct ids.
		/// </summary>
		internal const int KindAlternate = 111;
		internal const int BYTOKNO_PARCELA1 = 112;
		internal const int ApartmentNumber = 113;
		/// <summary>
		/// Values jump from 113 to 119 here. The gap from 114 to 118 is filled at the end of the
		/// group by Owner 114, BYTOKNO_SPRAVCA 115, BYTOKNO_CHKPODIEL 116, BYTOKNO_SPOLUVL 117 and
		/// CoOwnerIdentification 118.
		/// </summary>
		internal const int BYTOKNO_POPIS = 119;
		internal const int BYTOKNO_OSLOB = 121;
		internal const int BYTOKNO_DOVULAVY = 122;
		internal const int BYTOKNO_POCOBJEKT = 123;
		/// <summary>
		/// BYTOKNO_C_OSLOB takes 120, sitting between 123 above and 124 below. From the next
		/// declaration on, each value is one more than the one before, up to 220.
		/// </summary>
		internal const int BYTOKNO_C_OSLOB = 120;
		internal const int ExemptionFromDate = 124;
		internal const int BYTOKNO_OSL_ROKY = 125;
		internal const int BYTOKNO_DAT_OSLOB = 126;
		internal const int BYTOKNO_POCOSL = 127;
		internal const int OwnershipSheet = 128;
		internal const int Electricity = 129;
		internal const int BYTOKNO_ROKNADOBUD = 130;
		internal const int AdditionalArea = 131;
		internal const int BYTOKNO_EXP_DOBA = 132;
		internal const int BYTOKNO_PODIELBYT1 = 133;
		internal const int BYTOKNO_PODIELBYT = 134;
		internal const int BYTOKNO_PODIELBYTSPOLUVL = 135;
		internal const int BYTOKNO_PODIELNEBYT1 = 136;
		internal const int BYTOKNO_PODIELNEBYT = 137;
		internal const int BYTOKNO_PODIELNEBYTSPOLUVL = 138;
		/// <summary>
		/// Row pairs 15A to 18B take 139 to 146, and Row19 and Row20 take 147 and 148. From Row21
		/// on, other ids are interleaved, for example BYTOKNO_POC_MESIACOV 151 between Row21B 150
		/// and Row22A 152, up to Row25 at 160.
		/// </summary>
		internal const int Row15A = 139;
		internal const int Row15B = 140;
		internal const int Row16A = 141;
		internal const int Row16B = 142;
		internal const int Row17A = 143;
		internal const int Row17B = 144;
		internal const int Row18A = 145;
		internal const int Row18B = 146;
		internal const int Row19 = 147;
		internal const int Row20 = 148;
		internal const int Row21A = 149;
		internal const int Row21B = 150;
		internal const int BYTOKNO_POC_MESIACOV = 151;
		internal const int Row22A = 152;
		internal const int Row22B = 153;
		internal const int BYTOKNO_PERC_ZNIZENIE = 154;
		internal const int Row23A = 155;
		internal const int Row23B = 156;
		internal const int TaxReturn = 157;
		internal const int TaxReturnApartment = 158;
		internal const int BYTOKNO_P_DAN_NEBYT = 159;
		internal const int Row25 = 160;
		internal const int BYTOKNO_RODCIS = 161;
		internal const int BYTOKNO_PRAV = 162;
		internal const int BYTOKNO_PRIEZVISKO = 163;
		internal const int ConstantSymbol = 164;
		internal const int BYTOKNO_BTNKATASTER = 165;
		internal const int ApartmentButton = 166;
		internal const int BYTOKNO_THEFIXEDTEXT1 = 167;
		internal const int BYTOKNO_THEFIXEDTEXT3 = 168;
		internal const int BYTOKNO_THEFIXEDTEXT4 = 169;
		internal const int BYTOKNO_THEFIXEDTEXT26 = 170;
		internal const int BYTOKNO_THEFIXEDTEXT21 = 171;
		internal const int BYTOKNO_FIXEDTEXT32 = 172;
		internal const int BYTOKNO_FIXEDTEXT34 = 173;
		internal const int BYTOKNO_FIXEDTEXT29 = 174;
		internal const int BYTOKNO_FIXEDTEXT30 = 175;
		internal const int BYTOKNO_FIXEDTEXT39 = 176;
		internal const int BYTOKNO_FIXEDTEXT40 = 177;
		internal const int BYTOKNO_GROUPBOX3 = 178;
		internal const int BYTOKNO_GROUPBOX7 = 179;
		internal const int BYTOKNO_FIXEDTEXT44 = 180;
		internal const int BYTOKNO_GROUPBOX9 = 181;
		internal const int BYTOKNO_FIXEDTEXT31 = 182;
		internal const int BYTOKNO_FIXEDTEXT35 = 183;
		internal const int BYTOKNO_FIXEDTEXT45 = 184;
		internal const int BYTOKNO_FIXEDTEXT46 = 185;
		internal const int BYTOKNO_FIXEDTEXT47 = 186;
		internal const int BYTOKNO_FIXEDTEXT41 = 187;
		internal const int CoefficientButton = 188;
		internal const int BYTOKNO_FIXEDTEXT48 = 189;
		internal const int BYTOKNO_FIXEDTEXT49 = 190;
		internal const int BYTOKNO_FIXEDTEXT50 = 191;
		internal const int BYTOKNO_FIXEDTEXT51 = 192;
		internal const int BYTOKNO_FIXEDTEXT52 = 193;
		internal const int BYTOKNO_FIXEDTEXT53 = 194;
		internal const int BYTOKNO_GROUPBOX13 = 195;
		internal const int BYTOKNO_FIXEDTEXT54 = 196;
		internal const int BYTOKNO_FIXEDTEXT55 = 197;
		internal const int BYTOKNO_THEFIXEDTEXT27 = 198;
		internal const int BYTOKNO_THEFIXEDTEXT29 = 199;
		internal const int BYTOKNO_FIXEDTEXT56 = 200;
		internal const int BYTOKNO_FIXEDTEXT33 = 201;
		internal const int Kind = 202;
		internal const int BYTOKNO_THEFIXEDTEXT30 = 203;
		internal const int BYTOKNO_GROUPBOX12 = 204;
		internal const int BYTOKNO_FIXEDTEXT37 = 205;
		internal const int BYTOKNO_GROUPBOX11 = 206;
		internal const int BYTOKNO_FIXEDTEXT28 = 207;
		internal const int BYTOKNO_FIXEDTEXT58 = 208;
		internal const int BYTOKNO_FIXEDTEXT60 = 209;
		internal const int BYTOKNO_THEFIXEDTEXT31 = 210;
		internal const int BYTOKNO_FIXEDTEXT62 = 211;
		internal const int BYTOKNO_GROUPBOX8 = 212;
		internal const int BYTOKNO_GROUPBOX10 = 213;
		internal const int BYTOKNO_GROUPBOX14 = 214;
		internal const int Note = 215;
		internal const int BYTOKNO_FIXEDTEXT63 = 216;
		internal const int PropertyTaxBase = 217;
		internal const int BYTOKNO_TXTEP_DAN = 218;
		internal const int BYTOKNO_TXTEP_DAN1 = 219;
		internal const int BYTOKNO_THEFIXEDTEXT28 = 220;
		/// <summary>
		/// 222 is declared before 221, after which the run reaches 225 and the group returns to
		/// fill 114 to 118.
		/// </summary>
		internal const int BYTOKNO_CHKBEZPODIEL = 222;
		internal const int BYTOKNO_GROUPBOX15 = 221;
		internal const int BYTOKNO_GROUPBOX16 = 223;
		internal const int BYTOKNO_GROUPBOX17 = 224;
		internal const int BYTOKNO_THEFIXEDTEXT32 = 225;
		internal const int BYTOKNO_CHKPODIEL = 116;
		internal const int BYTOKNO_SPRAVCA = 115;
		internal const int Owner = 114;
		internal const int BYTOKNO_SPOLUVL = 117;
		internal const int CoOwnerIdentification = 118;
		/// <summary>
		/// The VYRUBOKNO_ group restarts at 100 and overlaps the whole BYTOKNO_ range below 183. A
		/// shared suffix carries neither a shared value nor a fixed offset: CISKU is 105 above and
		/// 100 here, ULICA 101 above and 103 here, POPIS 119 above and 114 here.
		/// </summary>
		internal const int VYRUBOKNO_CISKU = 100;
		internal const int VYRUBOKNO_SUPIS = 106;
		internal const int VYRUBOKNO_CISUL = 105;
		internal const int VYRUBOKNO_ULICAC = 104;
		internal const int VYRUBOKNO_ULICA = 103;
		internal const int VYRUBOKNO_THEGROUPBOX1 = 102;
		/// <summary>
		/// Reduction names belong to this group's numbering. ReductionCadastralName is 101, while
		/// CadastralName is 106; ReductionKind is 107, while KindAlternate is 111 and Kind is 202.
		/// </summary>
		internal const int ReductionCadastralName = 101;
		internal const int VYRUBOKNO_PARC = 108;
		internal const int VYRUBOKNO_PARC1 = 109;
		internal const int VYRUBOKNO_PARC2 = 110;
		internal const int VYRUBOKNO_PARCELA = 111;
		internal const int ReductionKind = 107;
		internal const int VYRUBOKNO_PARCELA1 = 116;
		internal const int ReductionApartmentNumber = 120;
		internal const int VYRUBOKNO_POPIS = 114;
		internal const int VYRUBOKNO_OSLOB = 118;
		internal const int VYRUBOKNO_DOVULAVY = 121;
		internal const int VYRUBOKNO_RODCIS1 = 122;
		/// <summary>
		/// ReductionRow15B (119) is declared well before ReductionRow15A (115), and the two are not
		/// adjacent in value.
		/// </summary>
		internal const int ReductionRow15B = 119;
		internal const int ReductionExemptionFromDate = 112;
		internal const int VYRUBOKNO_OSL_ROKY = 123;
		internal const int VYRUBOKNO_DAT_OSLOB = 124;
		internal const int VYRUBOKNO_POCOSL = 125;
		internal const int ReductionOwnershipSheet = 126;
		internal const int ReductionElectricity = 127;
		internal const int VYRUBOKNO_ROKNADOBUD = 128;
		internal const int ReductionAdditionalArea = 131;
		internal const int VYRUBOKNO_EXP_DOBA = 129;
		internal const int VYRUBOKNO_PODIELBYT1 = 113;
		internal const int VYRUBOKNO_PODIELBYT = 117;
		internal const int VYRUBOKNO_PODIELBYTSPOLUVL = 130;
		internal const int VYRUBOKNO_PODIELNEBYT1 = 132;
		internal const int VYRUBOKNO_PODIELNEBYT = 133;
		internal const int VYRUBOKNO_PODIELNEBYTSPOLUVL = 134;
		/// <summary>
		/// This group defines only seven Row ids (15A, 15B, 16A, 16B, 18A, 18B and 23A), and their
		/// values are scattered. For example, 16A is 135 but 16B is 144, and 18A is 148 but 18B is
		/// 150.
		/// </summary>
		internal const int ReductionRow15A = 115;
		internal const int ReductionRow16A = 135;
		internal const int ReductionRow16B = 144;
		internal const int ReductionRow18A = 148;
		internal const int ReductionRow18B = 150;
		internal const int VYRUBOKNO_PERC_ZNIZENIE = 137;
		internal const int VYRUBOKNO_POC_MESIACOV = 136;
		internal const int ReductionRow23A = 138;
		internal const int ReductionTaxReturn = 139;
		internal const int VYRUBOKNO_RODCIS = 143;
		internal const int VYRUBOKNO_PRAV = 145;
		internal const int VYRUBOKNO_PRIEZVISKO = 146;
		internal const int ReductionConstantSymbol = 147;
		/// <summary>
		/// From here the ids mostly climb from 149 to 182. The values skipped in this climb (151,
		/// 152, 162, 163, 166 and 168) are declared after 182, so the group's highest value is not
		/// its last declaration.
		/// </summary>
		internal const int VYRUBOKNO_THEFIXEDTEXT1 = 149;
		internal const int VYRUBOKNO_FIXEDTEXT32 = 153;
		internal const int VYRUBOKNO_FIXEDTEXT40 = 154;
		internal const int VYRUBOKNO_FIXEDTEXT31 = 155;
		internal const int VYRUBOKNO_FIXEDTEXT48 = 156;
		internal const int VYRUBOKNO_FIXEDTEXT49 = 157;
		internal const int VYRUBOKNO_FIXEDTEXT50 = 158;
		internal const int VYRUBOKNO_FIXEDTEXT51 = 159;
		internal const int VYRUBOKNO_FIXEDTEXT53 = 160;
		internal const int VYRUBOKNO_FIXEDTEXT55 = 161;
		internal const int VYRUBOKNO_FIXEDTEXT56 = 164;
		internal const int VYRUBOKNO_FIXEDTEXT33 = 165;
		internal const int VYRUBOKNO_FIXEDTEXT62 = 169;
		internal const int ReductionNote = 170;
		internal const int VYRUBOKNO_FIXEDTEXT57 = 172;
		internal const int VYRUBOKNO_FIXEDTEXT63 = 171;
		internal const int VYRUBOKNO_FIXEDTEXT58 = 167;
		internal const int VYRUBOKNO_FIXEDTEXT59 = 174;
		internal const int VYRUBOKNO_FIXEDTEXT61 = 175;
		internal const int VYRUBOKNO_FIXEDTEXT64 = 173;
		internal const int VYRUBOKNO_FIXEDTEXT65 = 176;
		internal const int VYRUBOKNO_THEFIXEDTEXT32 = 177;
		internal const int VYRUBOKNO_GROUPBOX3 = 178;
		internal const int VYRUBOKNO_GROUPBOX8 = 179;
		internal const int VYRUBOKNO_GROUPBOX10 = 180;
		internal const int VYRUBOKNO_GROUPBOX11 = 181;
		internal const int ReductionPropertyTaxBase = 182;
		internal const int VYRUBOKNO_THEFIXEDTEXT27 = 162;
		internal const int VYRUBOKNO_THEFIXEDTEXT29 = 163;
		internal const int VYRUBOKNO_THEFIXEDTEXT30 = 166;
		internal const int VYRUBOKNO_THEFIXEDTEXT3 = 151;
		internal const int VYRUBOKNO_THEFIXEDTEXT4 = 152;
		internal const int VYRUBOKNO_THEFIXEDTEXT31 = 168;
		/// <summary>
		/// The group ends with 141, 140 and 142, which follow on from ReductionTaxReturn 139. With
		/// these, every value from 100 to 182 is used exactly once.
		/// </summary>
		internal const int ReductionSettlementTax = 141;
		internal const int ReductionSurchargeTax = 140;
		internal const int VYRUBOKNO_SPOLU = 142;
	#endregion
	}
}
