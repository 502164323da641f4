public partial class W_MesPredpisSub : VO.DataWindow
{
	/// <summary>
	/// Sums the Amount column of the rows in oDCListViewDan4, oDCListViewDan5 and oDCListViewDan6,
	/// either all rows or only those matching one chosen ConstantSymbol. It then checks that total
	/// against the amount already posted for that kind of entry and passes the total, or the
	/// difference, to ExportPredpisuMes with code 14. The method returns NIL after a warning or a
	/// failed export. It returns this after the user declines, after a blocked posting, and after a
	/// successful export.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnKvartal2(params XSharp.__Usual[] args)
	{
		XSharp.__Float nTemp, i;
		uint nIdx;
		string cKs = "", cKsp = "", cAkaPredpis = "", cAkaPredpis2 = "";
		XSharp.__Array aMesacData, aKvartalData, aRocnyData;
		VO.ListViewItem item;

		// With all three lists empty there is nothing to sum, so the method warns and stops before
		// reading any data.
		if (XSharp.__Usual.__InexactEquals(oDCListViewDan4.ItemCount, 0) && XSharp.__Usual.__InexactEquals(oDCListViewDan5.ItemCount, 0) && XSharp.__Usual.__InexactEquals(oDCListViewDan6.ItemCount, 0))
		{
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
			return XSharp.__Usual._NIL;
		}
		else
		{
			aMesacData = (XSharp.__Array)oDCListViewDan4.GetAllItems();
			aKvartalData = (XSharp.__Array)oDCListViewDan5.GetAllItems();
			aRocnyData = (XSharp.__Array)oDCListViewDan6.GetAllItems();

			// The chosen symbol comes from the first selected item, searched in the order Dan4,
			// Dan5, Dan6. cAkaPredpis keeps the description of the same item as the symbol.
			item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
			if (item == null)
			{
				cAkaPredpis2 = "";
			}
			else
			{
				cAkaPredpis2 = (string)item.GetValue(ListColumns.ConstantSymbol);
				cAkaPredpis = (string)item.GetValue(ListColumns._popis);
			}

			// The next list is consulted only while no symbol has been found. A selected row with
			// an empty ConstantSymbol therefore also falls through to the next list.
			if (XSharp.RT.Functions.Empty(cAkaPredpis2))
			{
				item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
				if (item == null)
				{
					cAkaPredpis2 = "";
				}
				else
				{
					cAkaPredpis2 = (string)item.GetValue(ListColumns.ConstantSymbol);
					cAkaPredpis = (string)item.GetValue(ListColumns._popis);
				}
			}

			if (XSharp.RT.Functions.Empty(cAkaPredpis2))
			{
				item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
				if (item == null)
				{
					cAkaPredpis2 = "";
				}
				else
				{
					cAkaPredpis2 = (string)item.GetValue(ListColumns.ConstantSymbol);
					cAkaPredpis = (string)item.GetValue(ListColumns._popis);
				}
			}

			// Without a selection, any list holding more than one row is treated as ambiguous,
			// because the totals could mix different kinds of entries.
			if (XSharp.RT.Functions.Empty(cAkaPredpis2))
			{
				if (oDCListViewDan4.ItemCount > 1 || oDCListViewDan5.ItemCount > 1 || oDCListViewDan6.ItemCount > 1)
				{
					Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
					return XSharp.__Usual._NIL;
				}
			}

			// From here on, without a selection each list holds at most one row. The Len checks
			// guarantee that element 0 exists before it is read. Each pair of one-row lists must
			// share a ConstantSymbol: if Dan4 holds symbol A and Dan5 holds symbol B, posting is
			// refused. A pair in which one list is empty is skipped.
			if (XSharp.RT.Functions.Empty(cAkaPredpis2) && XSharp.RT.Functions.Len(aMesacData) == 1 && XSharp.RT.Functions.Len(aKvartalData) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aMesacData[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aKvartalData[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
			else if (XSharp.RT.Functions.Empty(cAkaPredpis2) && XSharp.RT.Functions.Len(aMesacData) == 1 && XSharp.RT.Functions.Len(aRocnyData) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aMesacData[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aRocnyData[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
			else if (XSharp.RT.Functions.Empty(cAkaPredpis2) && XSharp.RT.Functions.Len(aKvartalData) == 1 && XSharp.RT.Functions.Len(aRocnyData) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aKvartalData[0], "GetValue", ListColumns.ConstantSymbol), XSharp.RT.Functions.Send(aRocnyData[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Utilities.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return XSharp.__Usual._NIL;
			}
			// nTemp accumulates the total across all three arrays. The loops count from 1, so
			// every element access subtracts 1.
			nTemp = (XSharp.__Float)0;
			// With no symbol chosen, every row counts. Otherwise only rows whose ConstantSymbol
			// inexactly equals cAkaPredpis2 are added. For example, with rows (A, 50), (B, 30) and
			// A selected, the total is 50.
			for (nIdx = 1; nIdx <= XSharp.RT.Functions.Len(aMesacData); nIdx++)
			{
				if (XSharp.RT.Functions.Empty(cAkaPredpis2))
				{
					nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aMesacData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
				}
				else
				{
					if (XSharp.__Usual.__InexactEquals(cAkaPredpis2, XSharp.RT.Functions.Send(aMesacData[(int)nIdx - 1], "GetValue", ListColumns.ConstantSymbol)))
					{
						nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aMesacData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
					}
				}
			}
			for (nIdx = 1; nIdx <= XSharp.RT.Functions.Len(aKvartalData); nIdx++)
			{
				if (XSharp.RT.Functions.Empty(cAkaPredpis2))
				{
					nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aKvartalData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
				}
				else
				{
					if (XSharp.__Usual.__InexactEquals(cAkaPredpis2, XSharp.RT.Functions.Send(aKvartalData[(int)nIdx - 1], "GetValue", ListColumns.ConstantSymbol)))
					{
						nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aKvartalData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
					}
				}
			}
			for (nIdx = 1; nIdx <= XSharp.RT.Functions.Len(aRocnyData); nIdx++)
			{
				if (XSharp.RT.Functions.Empty(cAkaPredpis2))
				{
					nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aRocnyData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
				}
				else
				{
					if (XSharp.__Usual.__InexactEquals(cAkaPredpis2, XSharp.RT.Functions.Send(aRocnyData[(int)nIdx - 1], "GetValue", ListColumns.ConstantSymbol)))
					{
						nTemp = nTemp + (XSharp.__Float)XSharp.RT.Functions.Send(aRocnyData[(int)nIdx - 1], "GetValue", ListColumns.Amount);
					}
				}
			}
			// A zero total is reported as having no entry for the quarter. This also covers
			// matching rows that cancel out, such as 40 and -40.
			if (nTemp == (XSharp.__Float)0)
			{
				Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
				return XSharp.__Usual._NIL;
			}
			else
			{
				// With no selection, the symbol and description fall back to P_KS and P_POPIS.
				// Otherwise the selected item's values are used for both the category test and the
				// export.
				if (XSharp.RT.Functions.Empty(cAkaPredpis2))
				{
					cKs = P_KS;
					cKsp = P_POPIS;
				}
				else
				{
					cKs = cAkaPredpis2;
					cKsp = cAkaPredpis;
				}
				// A case-insensitive substring search on the symbol decides which already-posted
				// total is compared. A symbol containing "pokuta" uses UCT_POKUTA_KV2, one
				// containing "penále" uses UCT_PENALE_KV2, and any other uses UCT_SUMA_KV2.
				if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
				{
					// A posted amount of zero skips the comparison, so the full total is exported.
					// i keeps the original total for the messages, because nTemp is overwritten by
					// the difference.
					if (UCT_POKUTA_KV2 != (XSharp.__Float)0)
					{
						i = nTemp;
						// Worked case: total 120 and posted 100 give nTemp 20, and the user is
						// asked whether to post 20. Declining returns without exporting. If both
						// are 100, posting is blocked.
						if (nTemp != UCT_POKUTA_KV2)
						{
							nTemp = nTemp - UCT_POKUTA_KV2;
							if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nTemp)) + " ?"))
							{
								return new XSharp.__Usual((object)this);
							}
						}
						else
						{
							Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
							return new XSharp.__Usual((object)this);
						}
					}
				}
				else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs)) != 0)
				{
					// Same comparison as the "pokuta" branch, against UCT_PENALE_KV2.
					if (UCT_PENALE_KV2 != (XSharp.__Float)0)
					{
						i = nTemp;
						if (nTemp != UCT_PENALE_KV2)
						{
							nTemp = nTemp - UCT_PENALE_KV2;
							if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nTemp)) + " ?"))
							{
								return new XSharp.__Usual((object)this);
							}
						}
						else
						{
							Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE_KV2)) + ", zaúčtovanie je blokované.");
							return new XSharp.__Usual((object)this);
						}
					}
				}
				else
				{
					// Same comparison, against UCT_SUMA_KV2, for symbols matching neither keyword.
					if (UCT_SUMA_KV2 != (XSharp.__Float)0)
					{
						i = nTemp;
						if (nTemp != UCT_SUMA_KV2)
						{
							nTemp = nTemp - UCT_SUMA_KV2;
							if (!Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nTemp)) + " ?"))
							{
								return new XSharp.__Usual((object)this);
							}
						}
						else
						{
							Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
							return new XSharp.__Usual((object)this);
						}
					}
				}
				// nTemp is now either the full total or the difference from the posted amount. On
				// failure, Rollback is sent to oShellOkno and the method returns NIL. On success,
				// NaplnListViewUct refreshes the list.
				if (!ExportPredpisuMes(14, nTemp, cKs, cKsp))
				{
					XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
					return XSharp.__Usual._NIL;
				}
				else
				{
					NaplnListViewUct();
					return new XSharp.__Usual((object)this);
				}
			}
		}
	}
}
