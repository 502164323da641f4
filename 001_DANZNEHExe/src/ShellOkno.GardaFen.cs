using VO;
using XSharp;
using XSharp.Internal;
using static Utilities.Functions;

/// <summary>
/// The 005 jobs on the shell's menu: the overall contract reports and the NextForm import are
/// methods of ShellOkno_external_class (the shell), the version and info hooks are shown here.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenu005(Menu oMenu)
	{
		oMenu.AddPopup("Zmluvy");
		oMenu.AddItem("Celková zostava", "ZmluvyZostava005");
		oMenu.AddItem("Celková zostava za obdobie", "BuildContractStatement005");
		oMenu.AddItem("Celková zostava (pôvodná)", "pov_ZmluvyZostava005");
		oMenu.AddItem("Dátumy doručenia z dávky NextForm", "NastavDatumDoruceniaNextForm");
		oMenu.AddItem("Povolené verzie", "KontrolaVerzieGardaFen");
		oMenu.AddItem("Informácia", "NaplnInfoGardaFen");
	}

	/// <summary>The contract report cMetoda of the shell on the contracts' agenda.</summary>
	__Usual Zmluvy005(string cMetoda)
	{
		Agenda006("zmluvy", "ZMLUVY");
		return XSharp.RT.Functions.Send(this, cMetoda);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZmluvyZostava005(params __Usual[] x) => Zmluvy005("ZmluvyZostava");

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildContractStatement005(params __Usual[] x) => Zmluvy005("BuildContractStatement");

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual pov_ZmluvyZostava005(params __Usual[] x) => Zmluvy005("pov_ZmluvyZostava");

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual KontrolaVerzieGardaFen(params __Usual[] x)
	{
		__Usual cVerzie = GardaFen.Functions._KontrolaVerzie();
		OZT("Povolené verzie", cVerzie);
		return cVerzie;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnInfoGardaFen(params __Usual[] x)
	{
		__Usual cInfo = GardaFen.Functions.NaplnInfo();
		OZT("Informácia", cInfo);
		return cInfo;
	}
}
