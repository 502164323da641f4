using VO;
using XSharp;
using XSharp.Internal;

/// <summary>
/// Asks how the bulk recalculation of a fee (owner, name) goes on: eDialogprepocet is "Zmenene"
/// (save the records whose tax changes), "Vsetky" (save every record) or "Navrat" (nothing).
/// </summary>
public class DialogPrepocet : DialogWindow
{
	protected FixedText oDCtxtNazov;
	protected PushButton oCCbtnZmenene, oCCbtnVsetky, oCCbtnNavrat;
	public string eDialogprepocet = "Navrat";

	public DialogPrepocet(params __Usual[] x) : base(x.Length >= 1 ? x[0] : __Usual._NIL, __Usual._NIL, true)
	{
		Caption = "Celkový prepočet " + XSharp.RT.Functions.AsString(x.Length >= 2 ? x[1] : __Usual._NIL);
		oDCtxtNazov = new FixedText(this, 100, "txtNazov", "Prepočítať a uložiť záznamy:");
		oCCbtnZmenene = new PushButton(this, 101, "btnZmenene", "Zmenené");
		oCCbtnVsetky = new PushButton(this, 102, "btnVsetky", "Všetky");
		oCCbtnNavrat = new PushButton(this, 103, "btnNavrat", "Návrat");
		PostInit(x);
	}

	/// <summary>Only the check: the records are compared, none is saved.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual IbaKontrola(params __Usual[] x)
	{
		Caption = "Kontrola prepočtu";
		oDCtxtNazov.Caption = "Porovnať uloženú a prepočítanú daň:";
		oCCbtnZmenene.Caption = "Kontrola";
		oCCbtnVsetky.Hide();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnZmenene(params __Usual[] x)
	{
		eDialogprepocet = "Zmenene";
		return EndDialog(1);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnVsetky(params __Usual[] x)
	{
		eDialogprepocet = "Vsetky";
		return EndDialog(1);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		eDialogprepocet = "Navrat";
		return EndDialog(0);
	}
}
