using VO;
using XSharp;
using XSharp.Internal;

/// <summary>The sign-in dialog: user and password, OK and cancel.</summary>
public class PrihlasenieOkno : DialogWindow
{
	public SingleLineEdit oDCUzivatel;
	public SingleLineEdit oDCHeslo;
	public PushButton oCCOK;
	public PushButton oCCZrusit;
	public bool lPotvrdene;
	public string cUzivatel = "";
	public string cHeslo = "";

	public PrihlasenieOkno(params __Usual[] x) : base(x)
	{
		Caption = "Prihlásenie do programu";
		new FixedText(this, 100, "Užívateľ");
		oDCUzivatel = new SingleLineEdit(this, 101, "Uzivatel");
		new FixedText(this, 102, "Heslo");
		oDCHeslo = new SingleLineEdit(this, 103, "Heslo");
		oCCOK = new PushButton(this, 104, "OK");
		oCCZrusit = new PushButton(this, 105, "Zrusit");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		cUzivatel = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oDCUzivatel.Value));
		cHeslo = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oDCHeslo.Value));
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
