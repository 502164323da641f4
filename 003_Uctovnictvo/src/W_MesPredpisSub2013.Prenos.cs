using VO;
using XSharp;
using XSharp.Internal;
using App = Uctovnictvo.Functions;

/// <summary>The construction of the monthly transfer window from 2013 on and the members its code calls.</summary>
public partial class W_MesPredpisSub2013 : DataWindow
{
	/// <summary>(owner, resource id, server, extra).</summary>
	public W_MesPredpisSub2013(params __Usual[] x) : base(x)
	{
		Caption = "Mesačný prenos predpisov do účtovníctva od roku 2013";
		App.VytvorOvladace(this);
		PostInit(x);
	}

	/// <summary>The columns of the twelve lists of assessed charges and of the twelve lists of postings.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PridajColumnListView(params __Usual[] x)
	{
		for (int i = 1; i <= 12; i++)
		{
			ListView oDan = (ListView)GetControl("ListViewDan" + i), oUct = (ListView)GetControl("ListViewUct" + i);
			oDan.AddColumn(ListColumns.Amount, 10, "Suma", true);
			oDan.AddColumn(ListColumns.ConstantSymbol, 7, "KS");
			oDan.AddColumn(ListColumns._kspopl, 6, "KSPOPL");
			oDan.AddColumn(ListColumns._popis, 15, "Popis");
			oUct.AddColumn(ListColumns.Amount, 10, "Suma", true);
			oUct.AddColumn(ListColumns._popis, 18, "Popis");
			oUct.AddColumn(ListColumns._evc, 6, "EVC");
			oUct.AddColumn(ListColumns._datum, 8, "Dátum");
			oUct.AddColumn(ListColumns._stav, 4, "Stav");
		}
		return this;
	}

	/// <summary>The month lists of the assessed charges of the fee codes, from the year's documents.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnListViewDan(params __Usual[] x)
	{
		App.NaplnDan(this, KsValues, P_A_KSPOPL, P_A_POPIS, null);
		return this;
	}

	/// <summary>The month lists of the postings in accounting, with the posted totals by fee code.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnListViewUct(params __Usual[] x)
	{
		App.NaplnUct(this, KsValues, null, true);
		return this;
	}

	/// <summary>Posts an amount of a month (1-12) or a quarter (13-16) to accounting: (code, amount, KS, description).</summary>
	[ClipperCallingConvention(new string[] { "nMesiac", "nSuma", "cKS", "cPopis" })]
	public virtual __Usual ExportPredpisuMes(params __Usual[] x)
	{
		return App.ExportPredpisu(x, KsValues, P_A_KSPOPL, P_A_UDAL, UmdValues, P_A_HSDAL, EkValues, ZdrojValues, P_A_PROG, HsValues, AnaValues);
	}
}
