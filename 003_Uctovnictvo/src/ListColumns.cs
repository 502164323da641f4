/*
 * Gives the list columns of the monthly transfer windows and the fields they read fixed symbols,
 * which are used both when ListView items are filled and when they are read. Each symbol is
 * created once, when the class is first used; the aliases copy an existing field rather than
 * creating a new symbol.
 */
using XSharp;

/// <summary>
/// The symbols of the monthly transfer windows: the columns of their lists and the fields of cispopl
/// they read. Several names stand for one column: Amount and _suma, ConstantSymbol and _ks,
/// Description and _popis, FeeCode, FeeConstantSymbol and _kspopl.
/// </summary>
internal static class ListColumns
{
	/// <summary>
	/// Amount and _suma hold the same symbol, so a value that NaplnDan or NaplnUct sets with Amount
	/// can be read through _suma; the same holds for the other pairs.
	/// </summary>
	internal static readonly __Symbol Amount = new __Symbol("SUMA");
	internal static readonly __Symbol _suma = Amount;
	internal static readonly __Symbol ConstantSymbol = new __Symbol("KS");
	internal static readonly __Symbol _ks = ConstantSymbol;
	internal static readonly __Symbol Description = new __Symbol("POPIS");
	internal static readonly __Symbol _popis = Description;
	/// <summary>
	/// _kspopl has to be declared before FeeCode and FeeConstantSymbol, because static fields are
	/// initialized in text order and the aliases copy its value.
	/// </summary>
	internal static readonly __Symbol _kspopl = new __Symbol("KSPOPL");
	internal static readonly __Symbol FeeCode = _kspopl;
	internal static readonly __Symbol FeeConstantSymbol = _kspopl;
	internal static readonly __Symbol _evc = new __Symbol("EVC");
	internal static readonly __Symbol _datum = new __Symbol("DATUM");
	internal static readonly __Symbol _stav = new __Symbol("STAV");
	internal static readonly __Symbol _p_udal = new __Symbol("P_UDAL");
	internal static readonly __Symbol _p_umd = new __Symbol("P_UMD");
	internal static readonly __Symbol _pol = new __Symbol("POL");
	internal static readonly __Symbol _zdroj = new __Symbol("ZDROJ");
	internal static readonly __Symbol _prog = new __Symbol("PROG");
	internal static readonly __Symbol _hsro = new __Symbol("HSRO");
	internal static readonly __Symbol _ana = new __Symbol("ANA");
	/// <summary>
	/// The twelve difference symbols match, apart from case, the names VytvorOvladace gives the
	/// difference edits: the first three letters of the month in Mesiace, lower-cased, plus
	/// "_rozdiel". For example, "Januar" gives "jan_rozdiel".
	/// </summary>
	internal static readonly __Symbol _jan_rozdiel = new __Symbol("JAN_ROZDIEL");
	internal static readonly __Symbol _feb_rozdiel = new __Symbol("FEB_ROZDIEL");
	internal static readonly __Symbol _mar_rozdiel = new __Symbol("MAR_ROZDIEL");
	internal static readonly __Symbol _apr_rozdiel = new __Symbol("APR_ROZDIEL");
	internal static readonly __Symbol _maj_rozdiel = new __Symbol("MAJ_ROZDIEL");
	internal static readonly __Symbol _jun_rozdiel = new __Symbol("JUN_ROZDIEL");
	internal static readonly __Symbol _jul_rozdiel = new __Symbol("JUL_ROZDIEL");
	internal static readonly __Symbol _aug_rozdiel = new __Symbol("AUG_ROZDIEL");
	internal static readonly __Symbol _sep_rozdiel = new __Symbol("SEP_ROZDIEL");
	internal static readonly __Symbol _okt_rozdiel = new __Symbol("OKT_ROZDIEL");
	internal static readonly __Symbol _nov_rozdiel = new __Symbol("NOV_ROZDIEL");
	internal static readonly __Symbol _dec_rozdiel = new __Symbol("DEC_ROZDIEL");
}
