/*
 * Lets the user pick one address: the constructor makes the list and two buttons, the caller adds
 * the columns and then fills the list from a select, and the OK button copies the chosen row's
 * ID_ADR into P_RET before closing. Any other way out leaves P_RET at "".
 */
using VO;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;

/// <summary>Picks an address of the accounting address book: P_RET is the chosen ID_ADR, "" when cancelled.</summary>
public class AdresyOkno : DialogWindow
{
	protected ListView oDCAdresy;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;
	/// <summary>
	/// Starting at "" means that closing without OK, or pressing OK with nothing selected, reports
	/// a cancel.
	/// </summary>
	public __Usual P_RET = "";
	/// <summary>
	/// These names must match both the select's columns and the column names added in
	/// PridajColumnAdresy.
	/// </summary>
	static readonly string[] aStlpce = { "ID_ADR", "NAZFIR1", "ICO", "ULICA" };

	public AdresyOkno(params __Usual[] x) : base(x)
	{
		Caption = "Adresy";
		oDCAdresy = new ListView(this, 100, "Adresy");
		oCCbtnOK = new PushButton(this, 101, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, 102, "btnNavrat", "Návrat");
		PostInit(x);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PridajColumnAdresy(params __Usual[] x)
	{
		oDCAdresy.AddColumn("ID_ADR", 8, "Id");
		oDCAdresy.AddColumn("NAZFIR1", 40, "Názov");
		oDCAdresy.AddColumn("ICO", 12, "IČO");
		oDCAdresy.AddColumn("ULICA", 30, "Ulica");
		return this;
	}

	/// <summary>Lists the rows of the select.</summary>
	[ClipperCallingConvention(new string[] { "oSel" })]
	public virtual __Usual PridajListBoxy(params __Usual[] x)
	{
		DataServer oSel = (DataServer)__Usual.ToObject(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		// Moving to the top first lists every row even if the server was already moved.
		oSel.GoTop();
		while (!oSel.EoF)
		{
			ListViewItem oItem = new ListViewItem();
			foreach (string cStlpec in aStlpce)
			{
				// The raw value is stored for btnOK, while the trimmed text is only for display.
				oItem.SetValue(oSel.FIELDGET(cStlpec), cStlpec);
				oItem.SetText(XSharp.Core.Functions.AllTrim(RT.AsString(oSel.FIELDGET(cStlpec))), cStlpec);
			}
			oDCAdresy.AddItem(oItem);
			oSel.Skip();
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		__Usual oItem = oDCAdresy.GetSelectedItem();
		if (!oItem.IsNil)
		{
			// This is the stored raw field value, not the displayed text, so P_RET keeps the
			// field's own type.
			P_RET = RT.Send(oItem, "GetValue", "ID_ADR");
		}
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		P_RET = "";
		EndDialog();
		return this;
	}
}
