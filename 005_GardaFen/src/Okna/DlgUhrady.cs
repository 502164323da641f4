/*
 * Lists the payments of one payer and object. NaplnView runs a parameterised select on oSpojenie1,
 * refills the list with one row per record and puts the total of the amounts into the text below.
 * btnOK only closes the modal dialog. The list stays empty until NaplnView runs, and on a select
 * error NaplnView returns false without touching it.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

/// <summary>The payments (G_DBUHRADY) of one fee object, listed by NaplnView(rodcis, rodcis1).</summary>
public class DlgUhrady : DialogWindow
{
	protected ListView oDCUhrady;
	protected FixedText oDCtxtSuma;
	protected PushButton oCCbtnOK;

	public DlgUhrady(params __Usual[] x) : base(x.Length >= 1 ? x[0] : __Usual._NIL, __Usual._NIL, true)
	{
		Caption = "Úhrady";
		oDCUhrady = new ListView(this, 100, "Uhrady");
		oDCUhrady.AddColumn("datuhr", 12, "Dátum úhrady");
		oDCUhrady.AddColumn("suma", 14, "Suma", true);
		oDCUhrady.AddColumn("druh", 6, "Druh");
		oDCtxtSuma = new FixedText(this, 101, "txtSuma", "");
		oCCbtnOK = new PushButton(this, 102, "btnOK", "OK");
		PostInit(x);
	}

	/// <summary>Lists the payments of payer rodcis for object rodcis1, by date, and their total.</summary>
	[ClipperCallingConvention(new string[] { "prodcis", "prodcis1" })]
	public virtual __Usual NaplnView(params __Usual[] x)
	{
		// Style 103 reads datuhr as day/month/year, so the rows sort by calendar date. Sorting the
		// raw day-first text would put months of different years out of order.
		string cSql = "select datuhr, suma, druh from " + G_DBUHRADY + " where rodcis=? and rodcis1=?"
			+ " order by convert(datetime, datuhr, 103)";
		SQLSelect oSel = new SQLSelect(cSql, oSpojenie1);
		// Both arguments are indexed directly, so every call must pass two of them.
		oSel.Execute(x[0], x[1]);
		if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		__Float nSuma = 0;
		// The list is cleared only after the error check, so a failed select leaves the earlier
		// rows in place.
		oDCUhrady.DeleteAll();
		while (!oSel.EoF)
		{
			ListViewItem oPolozka = new ListViewItem();
			oPolozka.SetText(oSel.FIELDGET("datuhr"), "datuhr");
			oPolozka.SetValue(oSel.FIELDGET("suma"), "suma");
			oPolozka.SetText(Str(oSel.FIELDGET("suma"), 14, 2), "suma");
			oPolozka.SetText(oSel.FIELDGET("druh"), "druh");
			oDCUhrady.AddItem(oPolozka);
			// The total adds the raw amounts, not the two-decimal text: rows of 10.50 and 4.25
			// give "Spolu: 14.75".
			nSuma += (__Float)oSel.FIELDGET("suma");
			oSel.Skip();
		}
		oSel.Close();
		oDCtxtSuma.Caption = "Spolu: " + AllTrim(Str(nSuma, 14, 2));
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		return EndDialog(1);
	}
}
