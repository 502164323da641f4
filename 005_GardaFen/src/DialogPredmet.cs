using VO;
using XSharp;
using XSharp.Internal;
using Ids = Utilities.SubjectDialogIds;

/// <summary>
/// Asks for the place of rent of the overall contract report: "všetky" or a contract type from
/// G_ZMLUVY. OK leaves the choice in G_PRE_PRENOS1, Návrat leaves it empty (no filter).
/// </summary>
public class DialogPredmet : DialogWindow
{
	protected FixedText oDCtxtNajom;
	protected ComboBox oDCcmbTypZmluvy;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;

	public DialogPredmet(params __Usual[] x) : base(x)
	{
		Caption = "Predmet";
		oDCtxtNajom = new FixedText(this, Ids.DIALOGPREDMET_TXTNAJOM, "txtNajom", "Miesto nájmu");
		oDCcmbTypZmluvy = new ComboBox(this, Ids.DIALOGPREDMET_CMBTYPZMLUVY, "cmbTypZmluvy");
		oCCbtnOK = new PushButton(this, Ids.DIALOGPREDMET_BTNOK, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, Ids.DIALOGPREDMET_BTNNAVRAT, "btnNavrat", "Návrat");
		PostInit(x);
	}

	/// <summary>"všetky" and the contract types that NaplnG_Zmluvy reads into G_ZMLUVY.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnBox(params __Usual[] x)
	{
		oDCcmbTypZmluvy.Clear();
		oDCcmbTypZmluvy.AddItem("všetky");
		XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "NaplnG_Zmluvy");
		for (int i = 0; i < (int)XSharp.RT.Functions.ALen(Global.Functions.G_ZMLUVY); i++)
		{
			oDCcmbTypZmluvy.AddItem(Global.Functions.G_ZMLUVY[i]);
		}
		oDCcmbTypZmluvy.Value = "všetky";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		Global.Functions.G_PRE_PRENOS1 = XSharp.Core.Functions.AllTrim((string)oDCcmbTypZmluvy.CurrentText);
		EndDialog(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		Global.Functions.G_PRE_PRENOS1 = "";
		EndDialog(0);
		return __Usual._NIL;
	}
}
