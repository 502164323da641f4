using VO;
using XSharp;
using XSharp.Internal;
using Utilities;
using static Global.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The sort dialog for the ordering in PodmTried: Index sorts by it, Pridaj index adds it to the
/// ordering (IndexBUTTON "_Pridaj_index"), Zruš index cancels the sort (PodmTried "_Zrus_index");
/// closing it leaves IndexBUTTON as the caller preset it ("END").
/// </summary>
public class IndexOkno : DialogWindow
{
	protected FixedText oDCtheFixedText1;
	protected SingleLineEdit oDCtheSingleLineEdit1;
	protected PushButton oCCbtnIndex;
	protected PushButton oCCbtnPridajIndex;
	protected PushButton oCCbtnZrusIndex;

	public IndexOkno(params __Usual[] x) : base(x)
	{
		Caption = "Triedenie";
		oDCtheFixedText1 = new FixedText(this, FormControlIds.INDEXOKNO_THEFIXEDTEXT1, "theFixedText1", "Triediť podľa");
		oDCtheSingleLineEdit1 = new SingleLineEdit(this, FormControlIds.INDEXOKNO_THESINGLELINEEDIT1, "theSingleLineEdit1");
		oCCbtnIndex = new PushButton(this, FormControlIds.INDEXOKNO_BTNINDEX, "btnIndex", "Index");
		oCCbtnPridajIndex = new PushButton(this, FormControlIds.INDEXOKNO_BTNPRIDAJINDEX, "btnPridajIndex", "Pridaj index");
		oCCbtnZrusIndex = new PushButton(this, FormControlIds.INDEXOKNO_BTNZRUSINDEX, "btnZrusIndex", "Zruš index");
		PostInit(x);
	}

	/// <summary>Shows the ordering PodmTried.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SetText(params __Usual[] x)
	{
		oDCtheSingleLineEdit1.Value = PodmTried;
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnIndex(params __Usual[] x)
	{
		return Triedenie("_Index");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnPridajIndex(params __Usual[] x)
	{
		return Triedenie("_Pridaj_index");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnZrusIndex(params __Usual[] x)
	{
		PodmTried = "_Zrus_index";
		IndexBUTTON = "_Zrus_index";
		EndDialog();
		return this;
	}

	/// <summary>The ordering in PodmTried as the user wrote it, and the button cButton.</summary>
	__Usual Triedenie(string cButton)
	{
		PodmTried = Podmienka004.Text(oDCtheSingleLineEdit1);
		IndexBUTTON = cButton;
		EndDialog();
		return this;
	}
}
