using XSharp;

/// <summary>
/// The fee window that can switch its object between the taxable and the non-taxable fee; it has
/// no controls of its own, the fee windows built on it (W_Alkohol) add theirs.
/// </summary>
public partial class W_ZmluvyPrivedor
{
	/// <summary>(owner, resource id, server, uExtra).</summary>
	public W_ZmluvyPrivedor(params __Usual[] x) : base(x)
	{
	}
}
