using VO;
using XSharp;
using XSharp.Internal;
using App = Uctovnictvo.Functions;

/// <summary>The construction of the monthly transfer window and the members its code calls.</summary>
public partial class W_MesPredpisSub : DataWindow
{
	/// <summary>(owner, resource id, server, extra).</summary>
	public W_MesPredpisSub(params __Usual[] x) : base(x)
	{
		Caption = "Mesačný prenos predpisov do účtovníctva";
		App.VytvorOvladace(this);
		PostInit(x);
	}

	/// <summary>Adds a column to a list: (list, column symbol, width, caption[, right-aligned]).</summary>
	[ClipperCallingConvention(new string[] { "oListView", "symColumn", "nWidth", "cCaption", "lRight" })]
	public virtual __Usual PridajColumn(params __Usual[] x)
	{
		return XSharp.RT.Functions.Send(x[0], "AddColumn", x[1], x[2], x[3], x.Length >= 5 ? x[4] : false);
	}

	/// <summary>The month lists of the fee's assessed charges, from the year's documents.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnListViewDan(params __Usual[] x)
	{
		App.NaplnDan(this, P_A_KS, P_A_KSPOPL, P_A_POPIS, P_KSPOPL);
		return this;
	}

	/// <summary>The month lists of the fee's postings in accounting, with the posted totals.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnListViewUct(params __Usual[] x)
	{
		App.NaplnUct(this, P_A_KS, P_KSPOPL, false);
		return this;
	}

	/// <summary>Posts an amount of a month (1-12) or a quarter (13-16) to accounting: (code, amount, KS, description).</summary>
	[ClipperCallingConvention(new string[] { "nMesiac", "nSuma", "cKS", "cPopis" })]
	public virtual __Usual ExportPredpisuMes(params __Usual[] x)
	{
		return App.ExportPredpisu(x, P_A_KS, P_A_KSPOPL, P_A_UDAL, P_A_UMD, P_A_HSDAL, P_A_EK, P_A_ZDROJ, P_A_PROG, P_A_HS, P_A_ANA);
	}
}
