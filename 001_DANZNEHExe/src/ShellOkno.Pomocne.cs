using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;

/// <summary>The shell's items for 002_POMOCNE: the documents, penalty, instalment and interest windows, each on its table.</summary>
public partial class ShellOkno
{
	partial void PridajMenu002(Menu oMenu)
	{
		oMenu.AddPopup("Pomocné");
		oMenu.AddItem("Doklady", "OtvorDoklady");
		oMenu.AddItem("Sankčný úrok", "OtvorPenale");
		oMenu.AddItem("Splátky", "OtvorSplatky");
		oMenu.AddItem("Úrok", "OtvorUrok");
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual OtvorDoklady(params __Usual[] x)
	{
		return Ukaz002(new DokladOkno(this, __Usual._NIL, Vyber002("doklady")));
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual OtvorPenale(params __Usual[] x)
	{
		return Ukaz002(new PenaleOkno(this, __Usual._NIL, Vyber002("penale")));
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual OtvorSplatky(params __Usual[] x)
	{
		return Ukaz002(new SplatkyOkno(this, __Usual._NIL, Vyber002("splatky")));
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual OtvorUrok(params __Usual[] x)
	{
		return Ukaz002(new UrokOkno(this, __Usual._NIL, Vyber002("urok")));
	}

	/// <summary>The select of all rows of a 002 table.</summary>
	SQLSelect Vyber002(string cTabulka)
	{
		return new SQLSelect("select * from " + cTabulka + " order by tmst", oSpojenie1);
	}

	/// <summary>Shows a 002 window as the window the shell's browse commands work on.</summary>
	static __Usual Ukaz002(DataWindow oOkno)
	{
		oAktualneOkno = oOkno;
		oOkno.Show();
		return oOkno;
	}
}
