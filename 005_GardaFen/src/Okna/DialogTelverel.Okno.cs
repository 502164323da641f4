/*
 * Builds the Telverel options dialog and turns its two buttons into results in the E_ fields.
 * E_NAVRAT is set true during construction. btnOK copies the blocking and comparing checkboxes,
 * the contract type and the end date, and only then clears E_NAVRAT; btnNavrat sets it true again.
 * A caller therefore checks E_NAVRAT first and reads the other E_ fields only when it is false.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

/// <summary>The construction of the Telverel options dialog (DIALOGESONA) and its two buttons.</summary>
public partial class DialogTelverel
{
	/// <summary>(owner): a modal dialog; the choices are in the E_ fields once it is closed.</summary>
	public DialogTelverel(params __Usual[] x) : base(x.Length >= 1 ? x[0] : __Usual._NIL, __Usual._NIL, true)
	{
		Caption = "Telverel";
		oDCRodcis = new SingleLineEdit(this, 100, "Rodcis");
		oDCtxtOd = new FixedText(this, 101, "txtOd", "Od");
		oDCDatumDo = new SingleLineEdit(this, 102, "DatumDo");
		oDCcmbTypZmluvy = new ComboBox(this, 103, "cmbTypZmluvy");
		oDCchkSubjekt = new CheckBox(this, 104, "chkSubjekt", "Subjekt");
		oDCchkSubjektNehnutelnost = new CheckBox(this, 105, "chkSubjektNehnutelnost", "Subjekt a nehnuteľnosť");
		oDCchkNehnutelnost = new CheckBox(this, 106, "chkNehnutelnost", "Nehnuteľnosť");
		oDCchkNadoba = new CheckBox(this, 107, "chkNadoba", "Nádoba");
		oDCchkRozhodnutie = new CheckBox(this, 108, "chkRozhodnutie", "Rozhodnutie");
		oDCchkPorovnaj = new CheckBox(this, 109, "chkPorovnaj", "Porovnaj");
		oDCchkBlokujIDNehnutelnost = new CheckBox(this, 110, "chkBlokujIDNehnutelnost", "Blokuj ID nehnuteľnosti");
		oDCchkBlokujIDNadoba = new CheckBox(this, 111, "chkBlokujIDNadoba", "Blokuj ID nádoby");
		oDCchkBlokujPredpis = new CheckBox(this, 112, "chkBlokujPredpis", "Blokuj predpis");
		oDCchkBlokujSplatky = new CheckBox(this, 113, "chkBlokujSplatky", "Blokuj splátky");
		oDCchkBlokujNedopl = new CheckBox(this, 114, "chkBlokujNedopl", "Blokuj nedoplatky");
		oDCchkBlokujDovPredpis = new CheckBox(this, 115, "chkBlokujDovPredpis", "Blokuj dodatočný predpis");
		oDCchkBlokujPokutu = new CheckBox(this, 116, "chkBlokujPokutu", "Blokuj pokutu");
		oCCbtnOK = new PushButton(this, 117, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, 118, "btnNavrat", "Návrat");
		// Set before PostInit, so closing the dialog any way other than through btnOK leaves the
		// cancel flag set.
		E_NAVRAT = true;
		PostInit(x);
	}

	/// <summary>Takes the choices into the E_ fields and closes the dialog.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		E_Porovnaj = (bool)oDCchkPorovnaj.Value;
		E_BlokujIDNehnutelnost = (bool)oDCchkBlokujIDNehnutelnost.Value;
		E_BlokujIDNadoba = (bool)oDCchkBlokujIDNadoba.Value;
		E_BlokujPredpis = (bool)oDCchkBlokujPredpis.Value;
		E_BlokujSplatky = (bool)oDCchkBlokujSplatky.Value;
		E_BlokujNedopl = (bool)oDCchkBlokujNedopl.Value;
		E_BlokujDovPredpis = (bool)oDCchkBlokujDovPredpis.Value;
		E_BlokujPokutu = (bool)oDCchkBlokujPokutu.Value;
		// The contract type is the combo's Value, converted to a string.
		E_TypZmluvy = AsString(oDCcmbTypZmluvy.Value);
		// CToD reads the typed text under the runtime's current date format; text it cannot parse
		// gives an empty date rather than an error.
		E_DATUMDO = CToD(AsString(oDCDatumDo.CurrentText));
		// Cleared last, after every other E_ field holds the dialog's values.
		E_NAVRAT = false;
		return EndDialog(1);
	}

	/// <summary>Closes the dialog without a choice (E_NAVRAT).</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		E_NAVRAT = true;
		return EndDialog(0);
	}
}
