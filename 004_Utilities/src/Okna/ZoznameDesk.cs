/*
 * A modal picker. PridajListBoxyZoznamOkno fills the list from an array of rows. btnOK copies the
 * eDesk and Status texts of the selected item into the public fields, and btnNavrat clears
 * E_eDesk. Both buttons close the dialog, so the caller reads the fields after it returns.
 */
using VO;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;

/// <summary>Picks one of several e-desks: E_eDesk and E_Status of the chosen row, E_eDesk empty when cancelled.</summary>
public class ZoznameDesk : DialogWindow
{
	protected ListView oDCZoznam;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;
	public __Usual E_eDesk = "";
	public __Usual E_Status = "";

	public ZoznameDesk(params __Usual[] x) : base(x)
	{
		Caption = RT.AsString(x != null && x.Length > 1 ? x[1] : __Usual._NIL);
		oDCZoznam = new ListView(this, 100, "Zoznam");
		oCCbtnOK = new PushButton(this, 101, "btnOK", "OK");
		oCCbtnNavrat = new PushButton(this, 102, "btnNavrat", "Návrat");
		// SetText and GetText below use the column names "Nazov", "eDesk" and "Status" as keys, so
		// renaming a column means changing those calls too.
		oDCZoznam.AddColumn("Nazov", 40, "Názov");
		oDCZoznam.AddColumn("eDesk", 40, "eDesk");
		oDCZoznam.AddColumn("Status", 8, "Aktívna");
		PostInit(x);
	}

	/// <summary>Lists the rows {name, e-desk, status}.</summary>
	[ClipperCallingConvention(new string[] { "aRiadky" })]
	public virtual __Usual PridajListBoxyZoznamOkno(params __Usual[] x)
	{
		// Each row must be an array with at least three elements, in the order name, e-desk,
		// status.
		__Array aRiadky = (__Array)(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		foreach (__Usual uRiadok in aRiadky)
		{
			__Array aRiadok = (__Array)uRiadok;
			ListViewItem oItem = new ListViewItem();
			oItem.SetText(aRiadok[0], "Nazov");
			oItem.SetText(aRiadok[1], "eDesk");
			oItem.SetText(aRiadok[2], "Status");
			oDCZoznam.AddItem(oItem);
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		__Usual oItem = oDCZoznam.GetSelectedItem();
		// With nothing selected, both fields keep their current values and the dialog still
		// closes.
		if (!oItem.IsNil)
		{
			E_eDesk = RT.Send(oItem, "GetText", "eDesk");
			E_Status = RT.Send(oItem, "GetText", "Status");
		}
		EndDialog();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		E_eDesk = "";
		EndDialog();
		return this;
	}
}
