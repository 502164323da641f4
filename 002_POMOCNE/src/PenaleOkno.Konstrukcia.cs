using VO;
using XSharp;
using XSharp.Internal;

/// <summary>The construction of the penalty window: the controls of PenaltyWindowIds.</summary>
public partial class PenaleOkno
{
	/// <summary>(owner, resource id, server, extra).</summary>
	public PenaleOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Sankčný úrok]";
		POMOCNE.Ovladace.Vytvor(this, typeof(POMOCNE.PenaltyWindowIds), "PENALEOKNO_");
		PostInit(x);
	}
}

/// <summary>The panel of the ECB rate that the penalty window opens; it is shown and left open until OK.</summary>
public class PnlSadzbaECB : DialogWindow
{
	/// <summary>(owner).</summary>
	public PnlSadzbaECB(params __Usual[] x) : base(x != null && x.Length > 0 ? x[0] : __Usual._NIL, "PnlSadzbaECB", false)
	{
		Caption = "Sadzba ECB";
		new PushButton(this, 100, "OK");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		return EndDialog();
	}
}
