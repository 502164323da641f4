/*
 * Two button handlers, for August (8) and December (12), each post the selected row of a month's
 * list view through ExportPredpisuMes. The row's amount is first checked against an already-booked
 * total, chosen by the row's constant symbol: fine, penalty or general. If a booked total exists,
 * only the difference is posted, and only after the user confirms it. An exact match blocks
 * posting. A failed export sends "Rollback" to the shell window, and a successful one refreshes
 * the list through NaplnListViewUct.
 */
using System.Runtime.CompilerServices;
using System.Data;

using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_MesPredpisSub : DataWindow
{
	/// <summary>
	/// Handles the August list (oDCListViewDan8). It returns NIL when nothing can be posted or the
	/// export fails, and returns the window itself on success or when the user cancels.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnAug(params __Usual[] args)
	{
		__Float nSuma = 0;
		string cKs = "";
		string cPopis = "";
		ListViewItem oItem;

		// An empty list is checked first, so the selection lookup below only runs on a populated
		// list.
		if (oDCListViewDan8.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre august");
			return __Usual._NIL;
		}

		oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());

		if (oItem == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}
		// All three values come from the selected row. The constant symbol also decides which
		// booked total is compared below.
		nSuma = (__Float)oItem.GetValue(ListColumns.Amount);
		cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
		cPopis = (string)oItem.GetValue(ListColumns._popis);

		// At returns 0 when the substring is absent, so nonzero means a match. The check is
		// case-insensitive only because of Lower. "pokuta" is tested before "penále", so a symbol
		// containing both is treated as a fine.
		if (At("pokuta", Lower(cKs)) != 0)
		{
			// A booked total of zero means nothing is posted yet, so the full row amount goes to
			// export without any prompt.
			if (UCT_POKUTA8 != 0)
			{
				if (nSuma != UCT_POKUTA8)
				{
					// Only the unposted remainder is exported. For example, a row of 120 against a
					// booked 100 posts 20. A row of 80 against 100 gives -20, which is still
					// offered for confirmation.
					nSuma = nSuma - UCT_POKUTA8;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA8)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					// Equal amounts mean the month is already fully booked, so the handler stops
					// without exporting.
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA8)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}
		else if (At("penále", Lower(cKs)) != 0)
		{
			if (UCT_PENALE8 != 0)
			{
				if (nSuma != UCT_PENALE8)
				{
					nSuma = nSuma - UCT_PENALE8;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE8)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE8)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}
		else
		{
			// This is the branch for symbols matching neither keyword, and it is checked against
			// UCT_SUMA8.
			if (UCT_SUMA8 != 0)
			{
				if (nSuma != UCT_SUMA8)
				{
					nSuma = nSuma - UCT_SUMA8;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA8)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA8)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}

		// The first argument is the month number. cKs and cPopis pass through unchanged, and nSuma
		// is either the full amount or the difference computed above.
		if (!this.ExportPredpisuMes(8, nSuma, cKs, cPopis))
		{
			// On export failure the rollback is sent by name to the shell window object, and the
			// list is not refreshed.
			__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
			return __Usual._NIL;
		}

		// Reloads the list after a successful export, so the booked totals used in the next
		// comparison can reflect this posting.
		this.NaplnListViewUct();

		return new __Usual(this);
	}


	/// <summary>
	/// Same flow as btnAug, but it reads oDCListViewDan12, compares against the *12 totals and
	/// exports with month 12.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnDec(params __Usual[] args)
	{
		__Float nSuma = 0;
		string cKs = "";
		string cPopis = "";
		ListViewItem oItem;

		if (oDCListViewDan12.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre december");
			return __Usual._NIL;
		}

		oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());

		if (oItem == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}
		nSuma = (__Float)oItem.GetValue(ListColumns.Amount);
		cKs = (string)oItem.GetValue(ListColumns.ConstantSymbol);
		cPopis = (string)oItem.GetValue(ListColumns._popis);

		// The keyword order matches btnAug: a symbol containing "pokuta" is checked against the
		// fine total before the "penále" test.
		if (At("pokuta", Lower(cKs)) != 0)
		{
			if (UCT_POKUTA12 != 0)
			{
				if (nSuma != UCT_POKUTA12)
				{
					nSuma = nSuma - UCT_POKUTA12;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA12)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA12)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}
		else if (At("penále", Lower(cKs)) != 0)
		{
			if (UCT_PENALE12 != 0)
			{
				if (nSuma != UCT_PENALE12)
				{
					nSuma = nSuma - UCT_PENALE12;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE12)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE12)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}
		else
		{
			if (UCT_SUMA12 != 0)
			{
				if (nSuma != UCT_SUMA12)
				{
					nSuma = nSuma - UCT_SUMA12;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA12)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA12)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}

		// The export and rollback handling are identical to btnAug's, differing only in the month
		// number.
		if (!this.ExportPredpisuMes(12, nSuma, cKs, cPopis))
		{
			__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
			return __Usual._NIL;
		}

		this.NaplnListViewUct();
		return new __Usual(this);
	}
}
