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

	/// <summary>The caption's "[...]" part with the record, the count, the filter and the ordering (the shell's browse commands call it).</summary>
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}
}

/// <summary>The panel of the ECB rate that the penalty window opens: the rates of table sadzbaecb, newest first; it is shown and left open until OK.</summary>
public class PnlSadzbaECB : DialogWindow
{
	/// <summary>(owner).</summary>
	public PnlSadzbaECB(params __Usual[] x) : base(x != null && x.Length > 0 ? x[0] : __Usual._NIL, "PnlSadzbaECB", false)
	{
		Caption = "Sadzba ECB";
		ListView oSadzby = new ListView(this, 101, "Sadzby");
		oSadzby.AddColumn("PLATNAOD", 10, "Platná od");
		oSadzby.AddColumn("SADZBA", 8, "Sadzba %", true);
		if (__Usual.ToObject(Utilities.Functions.SQLSel("select platnaod, sadzba from sadzbaecb order by platnaod desc")) is SQLSelect oSel)
		{
			while (!oSel.EoF)
			{
				ListViewItem oItem = new ListViewItem();
				oItem.SetText(XSharp.RT.Functions.DToC(oSel.FIELDGET("PLATNAOD")), "PLATNAOD");
				oItem.SetText(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSel.FIELDGET("SADZBA"), 8, 2)), "SADZBA");
				oSadzby.AddItem(oItem);
				oSel.Skip();
			}
			oSel.Close();
		}
		new PushButton(this, 100, "OK");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] x)
	{
		return EndDialog();
	}
}
