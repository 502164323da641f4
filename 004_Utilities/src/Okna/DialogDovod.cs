/*
 * Dialog for choosing a reason from a code list, a document and a coefficient, built on
 * DialogOKNavrat. The constructor creates the controls and lets Tlacidla add the two buttons
 * before PostInit. The caller then calls NaplnBox to load the reasons. The dialog keeps no result
 * field of its own: only the end value of 1 or 0 tells OK from Návrat.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using RT = XSharp.RT.Functions;

/// <summary>Asks for a reason from the code list, a document and a coefficient.</summary>
public class DialogDovod : DialogOKNavrat
{
	protected FixedText oDCFixedText1;
	protected ComboBox oDCcmbDovod;
	protected FixedText oDCFixedText2;
	protected ComboBox oDCcmbDoklad;
	protected SingleLineEdit oDCKoeficient;

	public DialogDovod(params __Usual[] x) : base(x)
	{
		oDCFixedText1 = new FixedText(this, DovodDialogIds.DIALOGDOVOD_FIXEDTEXT1, "FixedText1", "Dôvod");
		oDCcmbDovod = new ComboBox(this, DovodDialogIds.DIALOGDOVOD_CMBDOVOD, "cmbDovod");
		oDCFixedText2 = new FixedText(this, DovodDialogIds.DIALOGDOVOD_FIXEDTEXT2, "FixedText2", "Doklad");
		oDCcmbDoklad = new ComboBox(this, DovodDialogIds.DIALOGDOVOD_CMBDOKLAD, "cmbDoklad");
		oDCKoeficient = new SingleLineEdit(this, DovodDialogIds.DIALOGDOVOD_KOEFICIENT, "Koeficient");
		// The buttons are created through the base class, so their names match its btnOK and
		// btnNavrat handlers. They are added after the other controls and before PostInit.
		Tlacidla(DovodDialogIds.DIALOGDOVOD_BTNOK, DovodDialogIds.DIALOGDOVOD_BTNNAVRAT);
		PostInit(x);
	}

	/// <summary>Fills the reasons from the code list G_CIS_ROZNE (NaplnCisVerej).</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnBox(params __Usual[] x)
	{
		// NaplnCisVerej runs first because FillUsing reads G_CIS_ROZNE as it stands at that
		// moment.
		Utilities.Functions.NaplnCisVerej();
		oDCcmbDovod.FillUsing(G_CIS_ROZNE);
		// With an empty list no reason is preselected; otherwise the first entry is chosen.
		if (RT.Len(G_CIS_ROZNE) > 0)
		{
			oDCcmbDovod.Value = G_CIS_ROZNE[0];
		}
		return this;
	}
}
