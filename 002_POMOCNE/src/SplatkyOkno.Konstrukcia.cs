using VO;
using XSharp;
using XSharp.Internal;

/// <summary>The construction of the instalments window: an edit for each field of the instalment.</summary>
public partial class SplatkyOkno
{
	/// <summary>(owner, resource id, server, extra).</summary>
	public SplatkyOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Splátky]";
		new FixedText(this, 100, "SC_RODCIS", "Rodné číslo");
		new SingleLineEdit(this, 101, "RODCIS");
		new FixedText(this, 102, "SC_PRIEZVISKO", "Priezvisko");
		new SingleLineEdit(this, 103, "PRIEZVISKO");
		new FixedText(this, 104, "SC_KS", "KS");
		new SingleLineEdit(this, 105, "KS");
		new FixedText(this, 106, "SC_SUMA", "Suma");
		new SingleLineEdit(this, 107, "SUMA");
		new FixedText(this, 108, "SC_UHRADY", "Úhrady");
		new SingleLineEdit(this, 109, "UHRADY");
		new FixedText(this, 110, "SC_SPLZVYSOK", "Zvyšok");
		new SingleLineEdit(this, 111, "SPLZVYSOK");
		PostInit(x);
	}

	/// <summary>The caption's "[...]" part with the record, the count, the filter and the ordering (the shell's browse commands call it).</summary>
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		return Okno005.StavRiadok(this, x);
	}
}
