/*
 * Books the first quarter's charges from three list views. It takes a constant symbol from the
 * first selected item, checking the lists in order, or falls back to P_KS and P_POPIS when nothing
 * is selected and the lists agree. It then sums the matching amounts and compares the sum with the
 * amount already posted for fines, penalties or other charges. Only the difference goes to
 * ExportPredpisuMes. On success it reloads NaplnListViewUct; on failure it sends Rollback to the
 * shell window.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = Utilities.Functions;

public partial class W_MesPredpisSub : DataWindow
{
#region Important GUI methods

	/// <summary>
	/// Returns NIL on every validation stop and on a failed export. Returns this after a successful
	/// export, a declined prompt or a blocked posting.
	/// </summary>
	public virtual __Usual btnKvartal1(params __Usual[] args)
	{
		string cKS = "", cPopis = "";
		ListViewItem oLVI;
		__Array aKS, aDan, aPoplatok;
		uint n;
		__Float nDane = (__Float)0;
		__Float ii = (__Float)0;

		if (oDCListViewDan1.ItemCount == 0 && oDCListViewDan2.ItemCount == 0 && oDCListViewDan3.ItemCount == 0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		aDan      = (__Array)oDCListViewDan1.GetAllItems();
		aPoplatok = (__Array)oDCListViewDan2.GetAllItems();
		aKS       = (__Array)oDCListViewDan3.GetAllItems();

		oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
		if (oLVI == null)
		{
			cKS = "";
		}
		else
		{
			cKS    = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
			cPopis = (string)oLVI.GetValue(ListColumns.Description);
		}

		// The second list is read only when the first has no selected item with a symbol, so a
		// selection in an earlier list wins.
		if (RT.Empty(cKS))
		{
			oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
			if (oLVI == null)
			{
				cKS = "";
			}
			else
			{
				cKS    = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
				cPopis = (string)oLVI.GetValue(ListColumns.Description);
			}
		}

		// The third list is the last place a selection can supply the symbol.
		if (RT.Empty(cKS))
		{
			oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
			if (oLVI == null)
			{
				cKS = "";
			}
			else
			{
				cKS    = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
				cPopis = (string)oLVI.GetValue(ListColumns.Description);
			}
		}

		if (RT.Empty(cKS))
		{
			// With no selection, any list holding two or more items stops the posting, because it
			// cannot tell which kind of charge is meant.
			if (oDCListViewDan1.ItemCount > 1 || oDCListViewDan2.ItemCount > 1 || oDCListViewDan3.ItemCount > 1)
			{
				Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
		}

		// The same holds when two lists each hold exactly one item with different symbols, for
		// example tax "A" and fee "B". This check and the next two cover each pair of lists.
		if (RT.Empty(cKS) && RT.Len(aDan) == 1 && RT.Len(aPoplatok) == 1 && __Usual.__InexactNotEquals(GetItemValue(aDan[0], ListColumns.ConstantSymbol), GetItemValue(aPoplatok[0], ListColumns.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		if (RT.Empty(cKS) && RT.Len(aDan) == 1 && RT.Len(aKS) == 1 && __Usual.__InexactNotEquals(GetItemValue(aDan[0], ListColumns.ConstantSymbol), GetItemValue(aKS[0], ListColumns.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		if (RT.Empty(cKS) && RT.Len(aKS) == 1 && RT.Len(aPoplatok) == 1 && __Usual.__InexactNotEquals(GetItemValue(aKS[0], ListColumns.ConstantSymbol), GetItemValue(aPoplatok[0], ListColumns.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		// An empty cKS counts every item in all three lists. Otherwise only items whose symbol
		// matches inexactly are counted: with cKS "X" and items 10 (X), 5 (Y) and 3 (X), nDane is
		// 13.
		nDane = (__Float)0;
		for (n = 1; n <= RT.Len(aDan); n++)
		{
			if (RT.Empty(cKS) || __Usual.__InexactEquals(cKS, GetItemValue(aDan[(int)n - 1], ListColumns.ConstantSymbol)))
			{
				nDane = nDane + (__Float)GetItemValue(aDan[(int)n - 1], ListColumns.Amount);
			}
		}

		for (n = 1; n <= RT.Len(aPoplatok); n++)
		{
			if (RT.Empty(cKS) || __Usual.__InexactEquals(cKS, GetItemValue(aPoplatok[(int)n - 1], ListColumns.ConstantSymbol)))
			{
				nDane = nDane + (__Float)GetItemValue(aPoplatok[(int)n - 1], ListColumns.Amount);
			}
		}

		for (n = 1; n <= RT.Len(aKS); n++)
		{
			if (RT.Empty(cKS) || __Usual.__InexactEquals(cKS, GetItemValue(aKS[(int)n - 1], ListColumns.ConstantSymbol)))
			{
				nDane = nDane + (__Float)GetItemValue(aKS[(int)n - 1], ListColumns.Amount);
			}
		}

		// A total of zero is treated the same as having no charge for the quarter.
		if (nDane == (__Float)0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		// The default symbol is set before the category test below, so that default decides which
		// posted amount is compared.
		if (RT.Empty(cKS))
		{
			cKS    = P_KS;
			cPopis = P_POPIS;
		}

		//********ZAUCTOVANIE POKUT A PENALE***********

		if (Core.At("pokuta", Core.Lower(cKS)) != 0)
		{
			// This branch is taken when the lowercased symbol contains "pokuta". A posted amount
			// of zero lets the full sum through with no prompt. A sum of 120 against 100 posted
			// asks whether to post 20. Equal sums block the posting.
			if (UCT_POKUTA_KV1 != (__Float)0)
			{
				ii = nDane;
				if (nDane != UCT_POKUTA_KV1)
				{
					nDane = nDane - UCT_POKUTA_KV1;
					if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV1)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nDane)) + " ?"))
					{
						// Declining the prompt ends the method without exporting anything.
						return this;
					}
				}
				else
				{
					Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV1)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
		}
		else if (Core.At("penále", Core.Lower(cKS)) != 0)
		{
			// "penále" is tested only when "pokuta" is absent, and uses the same difference rule
			// against its own posted amount.
			if (UCT_PENALE_KV1 != (__Float)0)
			{
				ii = nDane;
				if (nDane != UCT_PENALE_KV1)
				{
					nDane = nDane - UCT_PENALE_KV1;
					if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV1)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nDane)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV1)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
		}
		else
		{
			// Any other symbol is compared against the general posted sum for the quarter.
			if (UCT_SUMA_KV1 != (__Float)0)
			{
				ii = nDane;
				if (nDane != UCT_SUMA_KV1)
				{
					nDane = nDane - UCT_SUMA_KV1;
					if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV1)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nDane)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(ii)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV1)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
		}

//*******************************************************

		if (!(bool)this.ExportPredpisuMes(13, nDane, cKS, cPopis))
		{
			// Rollback is sent only when the export reports failure, and the list is then left
			// unrefreshed.
			RT.Send(Global.Functions.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		// The posted list is reloaded so it shows the new entry.
		NaplnListViewUct();

		return this;
	}

	/// <summary>
	/// Calls GetValue on the item by late-bound send, so any object that answers GetValue works as
	/// an item.
	/// </summary>
	private static __Usual GetItemValue(__Usual item, __Usual column)
	{
		return RT.Send(item, "GetValue", column);
	}
#endregion
}
