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
		oMenu.AddItem("Celková zostava", "ZmluvyZostava");
		oMenu.AddItem("Celková zostava za obdobie", "BuildContractStatement");
		oMenu.AddItem("Celková zostava (pôvodná)", "pov_ZmluvyZostava");
		oMenu.AddItem("Dátumy doručenia z dávky NextForm", "NastavDatumDoruceniaNextForm");
		oMenu.AddItem("Povolené verzie", "KontrolaVerzieGardaFen");
		oMenu.AddItem("Informácia", "NaplnInfoGardaFen");
	}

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
