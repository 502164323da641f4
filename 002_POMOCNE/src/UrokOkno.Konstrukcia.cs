using VO;
using XSharp;
using XSharp.Internal;

/// <summary>The construction of the interest window (the controls of InterestWindowIds) and its two views.</summary>
public partial class UrokOkno
{
	/// <summary>(owner, resource id, server, extra).</summary>
	public UrokOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Úrok]";
		POMOCNE.Ovladace.Vytvor(this, typeof(POMOCNE.InterestWindowIds), "UROK1OKNO_");
		PostInit(x);
	}

	/// <summary>The caption's "[...]" part with the record, the count, the filter and the ordering (the shell's browse commands call it).</summary>
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}

	/// <summary>Shows the record as a form.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(new __Symbol("FORMVIEW"));
		return this;
	}

	/// <summary>Shows the records as rows of a browser.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		ViewAs(new __Symbol("BROWSEVIEW"));
		return this;
	}
}
