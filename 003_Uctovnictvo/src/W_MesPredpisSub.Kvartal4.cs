public partial class W_MesPredpisSub : VO.DataWindow
{
	public virtual XSharp.__Usual btnKvartal4(params XSharp.__Usual[] args)
	{
		XSharp.__Float i;
		string cKs = "", cPopis = "";
		string cKsZap = "", cPopisZap = "";
		XSharp.__Array aPred, aPred9, aPred12;
		VO.ListViewItem oPom;
		uint dwElement;
		XSharp.__Float nSuma;

		// Stops with a warning only when all three lists are empty; a list with rows but no
		// amounts is caught later by the zero-sum check.
		if (oDCListViewDan10.ItemCount == 0 && oDCListViewDan11.ItemCount == 0 && oDCListViewDan12.ItemCount == 0)
		{
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
			return XSharp.__Usual._NIL;
		}

		// Row snapshots are taken before the selection is read, so the summing below works on
		// these arrays rather than on the live list views.
		aPred   = (XSharp.__Array)oDCListViewDan10.GetAllItems();
		aPred9  = (XSharp.__Array)oDCListViewDan11.GetAllItems();
		aPred12 = (XSharp.__Array)oDCListViewDan12.GetAllItems();

		// The chosen constant symbol comes from the first list that has a selected row, checked in
		// the order 10, 11, 12. If nothing is selected, cKsZap stays empty and the method works in
		// "all rows" mode.
		oPom = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
		if (oPom == null)
		{
			cKsZap    = "";
			cPopisZap = "";
		}
		else
		{
			cKsZap    = (string)oPom.GetValue(ListColumns.ConstantSymbol);
			cPopisZap = (string)oPom.GetValue(ListColumns._popis);
		}

		if (XSharp.RT.Functions.Empty(cKsZap))
		{
			// Reached only when list 10 gave no symbol, either because nothing was selected there
			// or because the selected row's symbol is empty.
			oPom = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
			if (oPom == null)
			{
				cKsZap = "";
			}
			else
			{
				cKsZap    = (string)oPom.GetValue(ListColumns.ConstantSymbol);
				cPopisZap = (string)oPom.GetValue(ListColumns._popis);
			}
		}

		if (XSharp.RT.Functions.Empty(cKsZap))
		{
			oPom = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
			if (oPom == null)
			{
				cKsZap = "";
			}
			else
			{
				cKsZap    = (string)oPom.GetValue(ListColumns.ConstantSymbol);
				cPopisZap = (string)oPom.GetValue(ListColumns._popis);
			}
		}

		// With no selection, all rows would be summed together, so any list holding more than one
		// row is refused.
		if (XSharp.RT.Functions.Empty(cKsZap))
		{
			if (oDCListViewDan10.ItemCount > 1 || oDCListViewDan11.ItemCount > 1 || oDCListViewDan12.ItemCount > 1)
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
		}

		// With at most one row per list, the rows from every two lists must share a constant symbol.
		if (XSharp.RT.Functions.Empty(cKsZap) && XSharp.RT.Functions.Len(aPred) == 1 && XSharp.RT.Functions.Len(aPred9) == 1)
		{
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPred[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aPred9[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
		}
		if (XSharp.RT.Functions.Empty(cKsZap) && XSharp.RT.Functions.Len(aPred) == 1 && XSharp.RT.Functions.Len(aPred12) == 1)
		{
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPred[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aPred12[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
		}
		if (XSharp.RT.Functions.Empty(cKsZap) && XSharp.RT.Functions.Len(aPred9) == 1 && XSharp.RT.Functions.Len(aPred12) == 1)
		{
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPred9[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aPred12[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
		}

		nSuma = 0;
		// The loop counter is 1-based, so each row is read at dwElement - 1. Without a selection,
		// every row's amount is added. With a selection, only rows whose constant symbol matches
		// cKsZap in an inexact comparison are added. For example, rows of 10 and 20 with the
		// selected symbol and a row of 5 with another symbol give 30.
		for (dwElement = 1; dwElement <= XSharp.RT.Functions.Len(aPred); dwElement++)
		{
			if (XSharp.RT.Functions.Empty(cKsZap))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred[(int)dwElement - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsZap, XSharp.RT.Functions.Send(aPred[(int)dwElement - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred[(int)dwElement - 1], "GetValue", ListColumns.Amount);
				}
			}
		}

		// Same rule as the previous loop, applied to the second list and added onto the same
		// running total.
		for (dwElement = 1; dwElement <= XSharp.RT.Functions.Len(aPred9); dwElement++)
		{
			if (XSharp.RT.Functions.Empty(cKsZap))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred9[(int)dwElement - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsZap, XSharp.RT.Functions.Send(aPred9[(int)dwElement - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred9[(int)dwElement - 1], "GetValue", ListColumns.Amount);
				}
			}
		}

		// Same rule again for the third list; nSuma now holds the total across all three lists.
		for (dwElement = 1; dwElement <= XSharp.RT.Functions.Len(aPred12); dwElement++)
		{
			if (XSharp.RT.Functions.Empty(cKsZap))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred12[(int)dwElement - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsZap, XSharp.RT.Functions.Send(aPred12[(int)dwElement - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aPred12[(int)dwElement - 1], "GetValue", ListColumns.Amount);
				}
			}
		}

		// A zero total also covers a selected symbol that matches no row, or rows whose amounts
		// cancel out.
		if (nSuma == 0)
		{
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
			return XSharp.__Usual._NIL;
		}

		// Without a selection, the posting uses the defaults P_KS and P_POPIS instead of a row's
		// values.
		if (XSharp.RT.Functions.Empty(cKsZap))
		{
			cKs    = P_KS;
			cPopis = P_POPIS;
		}
		else
		{
			cKs    = cKsZap;
			cPopis = cPopisZap;
		}

		// Lower makes the substring test case-insensitive. A symbol containing "pokuta" is checked
		// against UCT_POKUTA_KV4, one containing "penále" against UCT_PENALE_KV4, and any other
		// against UCT_SUMA_KV4. A stored value of zero skips the check, and the full sum is
		// exported.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
		{
			if (UCT_POKUTA_KV4 != 0)
			{
				// i keeps the original total for the message text, because nSuma is overwritten
				// with the difference next.
				i = nSuma;
				if (nSuma != UCT_POKUTA_KV4)
				{
					// Only the difference is posted. For example, a total of 150 against a stored
					// 100 posts 50, while a total of 80 against 100 posts -20. Declining the
					// question returns without exporting.
					nSuma -= UCT_POKUTA_KV4;
					if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV4)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					// An equal amount means nothing is left to post, so the export is blocked and
					// the method returns this.
					Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
		}
		else
		{
			if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs)) != 0)
			{
				if (UCT_PENALE_KV4 != 0)
				{
					// Same difference logic as the branch above, using UCT_PENALE_KV4.
					i = nSuma;
					if (nSuma != UCT_PENALE_KV4)
					{
						nSuma -= UCT_PENALE_KV4;
						if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE_KV4)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
						{
							return this;
						}
					}
					else
					{
						Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE_KV4)) + ", zaúčtovanie je blokované.");
						return this;
					}
				}
			}
			else
			{
				if (UCT_SUMA_KV4 != 0)
				{
					// Same difference logic, using UCT_SUMA_KV4 for symbols that match neither
					// keyword.
					i = nSuma;
					if (nSuma != UCT_SUMA_KV4)
					{
						nSuma -= UCT_SUMA_KV4;
						if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV4)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
						{
							return this;
						}
					}
					else
					{
						Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
						return this;
					}
				}
			}
		}

		// The export receives the total or the difference, together with the symbol and
		// description chosen above. On failure, Rollback is sent to oShellOkno and NIL is
		// returned, so the list is not refreshed.
		if (!ExportPredpisuMes(16, nSuma, cKs, cPopis))
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return XSharp.__Usual._NIL;
		}

		// Runs only after a successful export, reloading the view through NaplnListViewUct.
		NaplnListViewUct();

		return this;
	}
}
