using VO;
using XSharp;
using XSharp.Internal;

/// <summary>A dialog that asks for one value: a caption, a label, the value, OK and cancel.</summary>
public class VstupOkno : DialogWindow
{
	public SingleLineEdit oDCHodnota;
	public PushButton oCCOK;
	public PushButton oCCZrusit;
	public bool lPotvrdene;
	public string cHodnota = "";

	public VstupOkno(__Usual oOwner, string cCaption, string cPopis) : base(oOwner)
	{
		Caption = cCaption;
		new FixedText(this, 100, cPopis);
		oDCHodnota = new SingleLineEdit(this, 101, "Hodnota");
		oCCOK = new PushButton(this, 102, "OK");
		oCCZrusit = new PushButton(this, 103, "Zrusit");
		PostInit(oOwner);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		cHodnota = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oDCHodnota.Value));
		lPotvrdene = true;
		EndDialog();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual Zrusit(params __Usual[] x)
	{
		lPotvrdene = false;
		EndDialog();
		return __Usual._NIL;
	}
}
