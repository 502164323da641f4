using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// The documents panel oInfoDoklady (made with the shell when DAP.INI has InfoDoklady=ano): the
/// documents (doklady) of one payer in a list, beside the windows. InfoDokladyListview fills it for
/// the payer the register's fee windows, VyrubOkno and the 006 hooks hand it.
/// </summary>
public class InfoDokladyOkno : DialogWindow
{
	protected ListView oDCDoklady;
	static readonly string[] aStlpce = { "DATUM", "DRUHDOKL", "CISDOKL", "POPIS", "SUMADOKL" };

	public InfoDokladyOkno(params __Usual[] x) : base(x != null && x.Length > 0 ? x[0] : __Usual._NIL, "InfoDoklady", false)
	{
		Caption = "Doklady";
		Size = new Dimension(730, 260);
		Origin = new Point(700, 764);
		oDCDoklady = new ListView(this, 100, "Doklady");
		oDCDoklady.AddColumn("DATUM", 10, "Dátum");
		oDCDoklady.AddColumn("DRUHDOKL", 6, "Druh");
		oDCDoklady.AddColumn("CISDOKL", 10, "Číslo");
		oDCDoklady.AddColumn("POPIS", 24, "Popis");
		oDCDoklady.AddColumn("SUMADOKL", 10, "Suma", true);
		PostInit(x);
	}

	/// <summary>The documents of payer pRodcis, in the order they were made; the panel is shown.</summary>
	[ClipperCallingConvention(new string[] { "pRodcis" })]
	public virtual __Usual InfoDokladyListview(params __Usual[] x)
	{
		__Usual nRodcis = RT.Val(RT.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL));
		oDCDoklady.DeleteAll();
		SQLSelect oSel = new SQLSelect("select * from doklady where rodcis=? order by tmst", oSpojenie1);
		if (oSel.Execute(nRodcis))
		{
			while (!oSel.EoF)
			{
				ListViewItem oItem = new ListViewItem();
				foreach (string cStlpec in aStlpce)
				{
					oItem.SetValue(oSel.FIELDGET(cStlpec), cStlpec);
					oItem.SetText(XSharp.Core.Functions.AllTrim(RT.AsString(oSel.FIELDGET(cStlpec))), cStlpec);
				}
				oDCDoklady.AddItem(oItem);
				oSel.Skip();
			}
			oSel.Close();
		}
		Caption = "Doklady poplatníka " + RT.AsString(nRodcis);
		Show();
		return this;
	}
}
