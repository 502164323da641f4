using VO;
using XSharp;
using XSharp.Internal;
using static Utilities.Functions;

/// <summary>
/// The shell's items for 003_Uctovnictvo: the monthly transfer of prescriptions to accounting, the
/// old window and the one from 2013 on, both owned by the shell, which keeps the totals they read.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenu003(Menu oMenu)
	{
		oMenu.AddPopup("Účtovníctvo");
		oMenu.AddItem("Mesačný prenos predpisov", "MesPredpisSub");
		oMenu.AddItem("Mesačný prenos predpisov od roku 2013", "MesPredpisSub2013");
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual MesPredpisSub(params __Usual[] x)
	{
		W_MesPredpisSub oOkno = new W_MesPredpisSub(this, __Usual._NIL, __Usual._NIL, __Usual._NIL);
		oOkno.Show();
		return oOkno;
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual MesPredpisSub2013(params __Usual[] x)
	{
		W_MesPredpisSub2013 oOkno = new W_MesPredpisSub2013(this, __Usual._NIL, __Usual._NIL, __Usual._NIL);
		oOkno.Show();
		return oOkno;
	}

	/// <summary>The assessed total of the transfer to accounting (dbo.PrenosDoUctovnictva).</summary>
	public __Usual sumadan => SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan");

	/// <summary>The total posted to accounting by the transfer (dbo.PrenosDoUctovnictva).</summary>
	public __Usual sumauct => SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct");

	/// <summary>The assessed total less the posted one, as the transfer windows set it.</summary>
	public __Usual SumaRozdiel { get; set; }
}
