using VO;
using XSharp;
using XSharp.Internal;

/// <summary>The sign-in dialog: user and password, OK and cancel.</summary>
public class PrihlasenieOkno : PotvrdOkno
{
	public SingleLineEdit oDCUzivatel;
	public SingleLineEdit oDCHeslo;
	public string cUzivatel = "";
	public string cHeslo = "";

	public PrihlasenieOkno(params __Usual[] x) : base(x)
	{
		Caption = "Prihlásenie do programu";
		new FixedText(this, 100, "Užívateľ");
		oDCUzivatel = new SingleLineEdit(this, 101, "Uzivatel");
		new FixedText(this, 102, "Heslo");
		oDCHeslo = new SingleLineEdit(this, 103, "Heslo");
		oDCHeslo.SetStyle(0x20);	// ES_PASSWORD
		Tlacidla(104, 105);
		PostInit(x);
	}

	protected override void Prevezmi()
	{
		cUzivatel = Text(oDCUzivatel);
		cHeslo = Text(oDCHeslo);
	}
}
