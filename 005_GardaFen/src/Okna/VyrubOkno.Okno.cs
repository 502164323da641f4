/*
 * Builds the property-tax window. The constructor creates the form's edit controls and the data
 * columns, makes most edits read-only, disables the NAZKU combo and then hands over to PostInit.
 * ReOpenDzNOkno and Užívateľ__1 pass the window itself to the shared helpers SP4_ReOpenDzNOkno and
 * SP4_ReOpenPoplatokOkno, which reopen it on its selection. Užívateľ__1 first runs CelkPrepocet on
 * a second VyrubOkno, built as the edit form of this browse, and reopens the browse only after
 * that call returns.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static GardaFen.ApartmentFieldIds;

/// <summary>The construction of the property-tax (výrub) window and the members its code calls.</summary>
public partial class VyrubOkno
{
	/// <summary>(owner, resource id, server, uExtra): without uExtra the browse, with it the edit form of that browse.</summary>
	public VyrubOkno(params __Usual[] x) : base(x)
	{
		// StavRiadok needs a "[...]" part in the caption; it keeps that part and appends the
		// record position. For example, with record 3 of 120 and no filter or index, the caption
		// becomes "[Vyrub]  Veta:3/120". Without the brackets StavRiadok shows a warning and
		// leaves the caption unchanged.
		Caption = "[Vyrub]";
		oDCtheGroupBox1 = new GroupBox(this, VYRUBOKNO_THEGROUPBOX1, "theGroupBox1", "");
		oDCRodCis = new SingleLineEdit(this, VYRUBOKNO_RODCIS, "RODCIS");
		oDCrodcis1 = new SingleLineEdit(this, VYRUBOKNO_RODCIS1, "RODCIS1");
		oDCPriezvisko = new SingleLineEdit(this, VYRUBOKNO_PRIEZVISKO, "PRIEZVISKO");
		TaxIdEdit = new SingleLineEdit(this, ReductionConstantSymbol, "KS");
		oDCPrav = new CheckBox(this, VYRUBOKNO_PRAV, "PRAV", "Právnická osoba");
		oDCulica = new SingleLineEdit(this, VYRUBOKNO_ULICA, "ULICA");
		oDCulicac = new ComboBox(this, VYRUBOKNO_ULICAC, "ULICAC");
		oDCcisul = new SingleLineEdit(this, VYRUBOKNO_CISUL, "CISUL");
		oDCsupis = new SingleLineEdit(this, VYRUBOKNO_SUPIS, "SUPIS");
		oDCcisku = new SingleLineEdit(this, VYRUBOKNO_CISKU, "CISKU");
		NameKuCombo = new ComboBox(this, ReductionCadastralName, "NAZKU");
		oDCparcela = new SingleLineEdit(this, VYRUBOKNO_PARCELA, "PARCELA");
		oDCparc = new SingleLineEdit(this, VYRUBOKNO_PARC, "PARC");
		oDCparc1 = new SingleLineEdit(this, VYRUBOKNO_PARC1, "PARC1");
		oDCparc2 = new SingleLineEdit(this, VYRUBOKNO_PARC2, "PARC2");
		oDCparcela1 = new SingleLineEdit(this, VYRUBOKNO_PARCELA1, "PARCELA1");
		oDCCisBytu = new SingleLineEdit(this, ReductionApartmentNumber, "CISBYTU");
		oDCdruh = new SingleLineEdit(this, ReductionKind, "DRUH");
		oDCpopis = new SingleLineEdit(this, VYRUBOKNO_POPIS, "POPIS");
		oDCGroupBox3 = new GroupBox(this, VYRUBOKNO_GROUPBOX3, "GroupBox3", "");
		oDCpodielbyt = new SingleLineEdit(this, VYRUBOKNO_PODIELBYT, "PODIELBYT");
		oDCpodielbyt1 = new SingleLineEdit(this, VYRUBOKNO_PODIELBYT1, "PODIELBYT1");
		oDCpodielbytspoluvl = new SingleLineEdit(this, VYRUBOKNO_PODIELBYTSPOLUVL, "PODIELBYTSPOLUVL");
		ShareNonDwellingEdit = new SingleLineEdit(this, VYRUBOKNO_PODIELNEBYT, "PODIELNEBYT");
		ShareNonDwellingEdit1 = new SingleLineEdit(this, VYRUBOKNO_PODIELNEBYT1, "PODIELNEBYT1");
		oDCpodielnebytspoluvl = new SingleLineEdit(this, VYRUBOKNO_PODIELNEBYTSPOLUVL, "PODIELNEBYTSPOLUVL");
		oDCGroupBox8 = new GroupBox(this, VYRUBOKNO_GROUPBOX8, "GroupBox8", "");
		Row15aEdit = new SingleLineEdit(this, ReductionRow15A, "R15A");
		Row15bEdit = new SingleLineEdit(this, ReductionRow15B, "R15B");
		Row16aEdit = new SingleLineEdit(this, ReductionRow16A, "R16A");
		oDCperc_znizenie = new SingleLineEdit(this, VYRUBOKNO_PERC_ZNIZENIE, "PERC_ZNIZENIE");
		oDCpoc_mesiacov = new SingleLineEdit(this, VYRUBOKNO_POC_MESIACOV, "POC_MESIACOV");
		Row23aEdit = new SingleLineEdit(this, ReductionRow23A, "R23A");
		TaxEdit = new SingleLineEdit(this, ReductionTaxReturn, "P_DAN");
		PaidTaxEdit = new SingleLineEdit(this, ReductionSettlementTax, "UHRP_DAN");
		IncreasedTaxEdit = new SingleLineEdit(this, ReductionSurchargeTax, "ZVYSP_DAN");
		oDCspolu = new SingleLineEdit(this, VYRUBOKNO_SPOLU, "SPOLU");
		oDCGroupBox10 = new GroupBox(this, VYRUBOKNO_GROUPBOX10, "GroupBox10", "");
		oDCoslob = new SingleLineEdit(this, VYRUBOKNO_OSLOB, "OSLOB");
		oDCdovulavy = new SingleLineEdit(this, VYRUBOKNO_DOVULAVY, "DOVULAVY");
		oDCdat_osl_od = new SingleLineEdit(this, ReductionExemptionFromDate, "DAT_OSL_OD");
		oDCosl_roky = new SingleLineEdit(this, VYRUBOKNO_OSL_ROKY, "OSL_ROKY");
		oDCdat_oslob = new SingleLineEdit(this, VYRUBOKNO_DAT_OSLOB, "DAT_OSLOB");
		oDCPocosl = new SingleLineEdit(this, VYRUBOKNO_POCOSL, "POCOSL");
		oDCGroupBox11 = new GroupBox(this, VYRUBOKNO_GROUPBOX11, "GroupBox11", "");
		LvEdit = new SingleLineEdit(this, ReductionOwnershipSheet, "LV");
		oDCEL = new SingleLineEdit(this, ReductionElectricity, "EL");
		oDCroknadobud = new SingleLineEdit(this, VYRUBOKNO_ROKNADOBUD, "ROKNADOBUD");
		oDCexp_doba = new SingleLineEdit(this, VYRUBOKNO_EXP_DOBA, "EXP_DOBA");
		NoteEdit = new MultiLineEdit(this, ReductionNote, "POZN");
		oDCtheFixedText1 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT1, "theFixedText1", "");
		oDCtheFixedText3 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT3, "theFixedText3", "");
		oDCtheFixedText4 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT4, "theFixedText4", "");
		oDCtheFixedText27 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT27, "theFixedText27", "");
		oDCtheFixedText29 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT29, "theFixedText29", "");
		oDCtheFixedText30 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT30, "theFixedText30", "");
		oDCtheFixedText31 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT31, "theFixedText31", "");
		oDCtheFixedText32 = new FixedText(this, VYRUBOKNO_THEFIXEDTEXT32, "theFixedText32", "");
		oDCFixedText31 = new FixedText(this, VYRUBOKNO_FIXEDTEXT31, "FixedText31", "");
		oDCFixedText32 = new FixedText(this, VYRUBOKNO_FIXEDTEXT32, "FixedText32", "");
		oDCFixedText33 = new FixedText(this, VYRUBOKNO_FIXEDTEXT33, "FixedText33", "");
		oDCFixedText40 = new FixedText(this, VYRUBOKNO_FIXEDTEXT40, "FixedText40", "");
		oDCFixedText48 = new FixedText(this, VYRUBOKNO_FIXEDTEXT48, "FixedText48", "");
		oDCFixedText49 = new FixedText(this, VYRUBOKNO_FIXEDTEXT49, "FixedText49", "");
		oDCFixedText50 = new FixedText(this, VYRUBOKNO_FIXEDTEXT50, "FixedText50", "");
		oDCFixedText51 = new FixedText(this, VYRUBOKNO_FIXEDTEXT51, "FixedText51", "");
		oDCFixedText53 = new FixedText(this, VYRUBOKNO_FIXEDTEXT53, "FixedText53", "");
		oDCFixedText55 = new FixedText(this, VYRUBOKNO_FIXEDTEXT55, "FixedText55", "");
		oDCFixedText56 = new FixedText(this, VYRUBOKNO_FIXEDTEXT56, "FixedText56", "");
		oDCFixedText57 = new FixedText(this, VYRUBOKNO_FIXEDTEXT57, "FixedText57", "");
		oDCFixedText58 = new FixedText(this, VYRUBOKNO_FIXEDTEXT58, "FixedText58", "");
		oDCFixedText59 = new FixedText(this, VYRUBOKNO_FIXEDTEXT59, "FixedText59", "");
		oDCFixedText61 = new FixedText(this, VYRUBOKNO_FIXEDTEXT61, "FixedText61", "");
		oDCFixedText62 = new FixedText(this, VYRUBOKNO_FIXEDTEXT62, "FixedText62", "");
		oDCFixedText63 = new FixedText(this, VYRUBOKNO_FIXEDTEXT63, "FixedText63", "");
		oDCFixedText64 = new FixedText(this, VYRUBOKNO_FIXEDTEXT64, "FixedText64", "");
		oDCFixedText65 = new FixedText(this, VYRUBOKNO_FIXEDTEXT65, "FixedText65", "");
		// DataColumn takes the field of the select first and the column header second; for
		// example, the field rodcis appears under the header "VS".
		RodCisColumn = new DataColumn(this, "rodcis", "VS");
		oDBPriezvisko = new DataColumn(this, "priezvisko", "Priezvisko");
		KindColumn = new DataColumn(this, "druh", "Druh");
		oDBulica = new DataColumn(this, "ulica", "Ulica");
		oDBsupis = new DataColumn(this, "supis", "Súpis");
		oDBparcela = new DataColumn(this, "parcela", "Parcela");
		TaxColumn = new DataColumn(this, "p_dan", "Daň");
		EpTaxColumn = new DataColumn(this, "ep_dan", "Daň €");
		oDBr15a = new DataColumn(this, "r15a", "r15a");
		oDBr15b = new DataColumn(this, "r15b", "r15b");
		oDBr16a = new DataColumn(this, "r16a", "r16a");
		oDBr16b = new DataColumn(this, "r16b", "r16b");
		oDBr18a = new DataColumn(this, "r18a", "r18a");
		oDBr18b = new DataColumn(this, "r18b", "r18b");
		oDBr23a = new DataColumn(this, "r23a", "r23a");
		oDBdop_vym = new DataColumn(this, "dop_vym", "Dop. výmera");
		// The array lists the edits the user may not change, so adding a control here locks it.
		// Edits left out stay editable, such as RODCIS, PRIEZVISKO, KS, CISUL, CISKU, PARCELA, the
		// P_DAN, UHRP_DAN and ZVYSP_DAN tax edits, and SPOLU.
		foreach (Control oEdit in new Control[] { oDCulica, oDCsupis, oDCparc, oDCparc1, oDCparc2, oDCCisBytu, oDCpopis, oDCparcela1, oDCoslob,
			Row15aEdit, Row15bEdit, Row16aEdit, Row23aEdit, oDCperc_znizenie, oDCpoc_mesiacov, LvEdit, oDCEL, oDCroknadobud, oDCrodcis1,
			oDCdovulavy, oDCdat_osl_od, oDCosl_roky, oDCdat_oslob, oDCPocosl, oDCexp_doba, NoteEdit, oDCpodielbyt1, oDCpodielbyt,
			oDCpodielbytspoluvl, ShareNonDwellingEdit1, ShareNonDwellingEdit, oDCpodielnebytspoluvl, oDCdruh })
		{
			oEdit.ReadOnly = true;
		}
		// The NAZKU combo is not in the array; it is disabled instead of being made read-only.
		NameKuCombo.Disable();
		// The chained assignment gives both date edits the null date, so they start empty instead
		// of showing a date.
		oDCdat_oslob.Value = oDCexp_doba.Value = __Date.NullDate();
		// PostInit runs last, once every control and column exists.
		PostInit(x);
	}

	/// <summary>Opens the browse again on its selection, on record nRecno (or the record of cTmst).</summary>
	[ClipperCallingConvention(new string[] { "nRecno", "cTmst" })]
	public virtual __Usual ReOpenDzNOkno(params __Usual[] x)
	{
		// Missing arguments become NIL. The window passes itself so that the helper reopens this
		// window, on nRecno or on the record of cTmst.
		return Utilities.Functions.SP4_ReOpenDzNOkno(x.Length >= 1 ? x[0] : __Usual._NIL, x.Length >= 2 ? x[1] : __Usual._NIL, this);
	}

	/// <summary>The bulk recalculation of the selection, on an edit copy of this browse as in the other fee windows; then the browse again.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] x)
	{
		// Passing this as the fourth argument makes the new window the edit form of this browse.
		// CelkPrepocet runs on that new window, not on the browse itself, and the new window is
		// not kept after the call.
		new VyrubOkno(Owner, __Usual._NIL, __Usual._NIL, this).CelkPrepocet();
		// The browse is reopened only after the recalculation returns, with every other argument
		// NIL, so it shows the records as the recalculation left them.
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}
}
