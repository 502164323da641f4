using VO;
using XSharp;
using XSharp.Internal;

/// <summary>A dialog that asks for one value: a caption, a label, the value, OK and cancel.</summary>
public class VstupOkno : PotvrdOkno
{
	public SingleLineEdit oDCHodnota;
	public string cHodnota = "";

	public VstupOkno(__Usual oOwner, string cCaption, string cPopis) : base(oOwner)
	{
		Caption = cCaption;
		new FixedText(this, 100, cPopis);
		oDCHodnota = new SingleLineEdit(this, 101, "Hodnota");
		Tlacidla(102, 103);
		PostInit(oOwner);
	}

	protected override void Prevezmi()
	{
		cHodnota = Text(oDCHodnota);
	}
}
