/*
 * Handles a second-quarter button on this data window by reading three list views and picking one
 * constant symbol from the first list with a selected item, checked in the order Dan4, Dan5, Dan6.
 * It then totals the matching amounts and compares that total with a stored quarter total. If a
 * stored total exists, only the difference is posted. The result goes to ExportPredpisuMes,
 * followed by CreatePrenosDoUctovnictva and NastavRozdiel. The method returns NIL after any
 * warning or a failed export, and returns this after the user cancels, after a block or after a
 * successful post.
 */
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Util = Utilities.Functions;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnKvartal2(params __Usual[] args)
	{
		__Array aPredpisy;
		__Array aPredpisyECO;
		__Array aPredpisyINV;
		__Float hSuma;
		__Float cPokuta;
		VO.ListViewItem oItem;
		string cKS = "";
		string cPopisik = "";
		string cKvartalyEko = "";
		string cKvartalyInv = "";

		// When all three lists are empty, the method only shows the warning and falls through to
		// the final NIL return.
		if (__Usual.__InexactEquals(oDCListViewDan4.ItemCount, 0) && __Usual.__InexactEquals(oDCListViewDan5.ItemCount, 0) && __Usual.__InexactEquals(oDCListViewDan6.ItemCount, 0))
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
		}
		else
		{
			aPredpisy = (__Array)oDCListViewDan4.GetAllItems();

			aPredpisyECO = (__Array)oDCListViewDan5.GetAllItems();

			aPredpisyINV = (__Array)oDCListViewDan6.GetAllItems();

			// Later lists are consulted only while cKS is still empty, so a selected item whose
			// constant symbol is empty also passes the choice on to the next list.
			oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
			if (oItem == null)
			{
				cKS = "";
			}
			else
			{
				cKS = (string)oItem.GetValue(ListColumns.ConstantSymbol);
				cPopisik = (string)oItem.GetValue(ListColumns._popis);
			}

			if (RT.Empty(cKS))
			{
				oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
				if (oItem == null)
				{
					cKS = "";
				}
				else
				{
					cKS = (string)oItem.GetValue(ListColumns.ConstantSymbol);
					cPopisik = (string)oItem.GetValue(ListColumns._popis);
				}
			}

			if (RT.Empty(cKS))
			{
				oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
				if (oItem == null)
				{
					cKS = "";
				}
				else
				{
					cKS = (string)oItem.GetValue(ListColumns.ConstantSymbol);
					cPopisik = (string)oItem.GetValue(ListColumns._popis);
				}
			}

			// With nothing selected, the method refuses if any list holds more than one item. The
			// following branches also refuse when two lists each hold a single item and their
			// constant symbols differ. A single item in only one list passes through.
			if (RT.Empty(cKS) && (oDCListViewDan4.ItemCount > 1 || oDCListViewDan5.ItemCount > 1 || oDCListViewDan6.ItemCount > 1))
			{
				Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			}
			else if (RT.Empty(cKS) && RT.Len(aPredpisy) == 1u && RT.Len(aPredpisyECO) == 1u && __Usual.__InexactNotEquals(RT.Send(aPredpisy[0], "GetValue", ListColumns.ConstantSymbol), RT.Send(aPredpisyECO[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			}
			else if (RT.Empty(cKS) && RT.Len(aPredpisy) == 1u && RT.Len(aPredpisyINV) == 1u && __Usual.__InexactNotEquals(RT.Send(aPredpisy[0], "GetValue", ListColumns.ConstantSymbol), RT.Send(aPredpisyINV[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			}
			else if (RT.Empty(cKS) && RT.Len(aPredpisyECO) == 1u && RT.Len(aPredpisyINV) == 1u && __Usual.__InexactNotEquals(RT.Send(aPredpisyECO[0], "GetValue", ListColumns.ConstantSymbol), RT.Send(aPredpisyINV[0], "GetValue", ListColumns.ConstantSymbol)))
			{
				Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			}
			else
			{
				// With no symbol chosen, every amount in all three lists is added. Otherwise only
				// rows whose constant symbol inexactly equals cKS count: Dan4 holding 100 under
				// "A" and Dan5 holding 50 under "B", with "A" selected, gives 100. The loops count
				// from 1 and index with x - 1.
				hSuma = 0;
				for (int x = 1; x <= (int)RT.Len(aPredpisy); x++)
				{
					if (RT.Empty(cKS))
					{
						hSuma += (__Float)RT.Send(aPredpisy[x - 1], "GetValue", ListColumns.Amount);
					}
					else
					{
						if (__Usual.__InexactEquals(cKS, RT.Send(aPredpisy[x - 1], "GetValue", ListColumns.ConstantSymbol)))
						{
							hSuma += (__Float)RT.Send(aPredpisy[x - 1], "GetValue", ListColumns.Amount);
						}
					}
				}
				for (int x = 1; x <= (int)RT.Len(aPredpisyECO); x++)
				{
					if (RT.Empty(cKS))
					{
						hSuma += (__Float)RT.Send(aPredpisyECO[x - 1], "GetValue", ListColumns.Amount);
					}
					else
					{
						if (__Usual.__InexactEquals(cKS, RT.Send(aPredpisyECO[x - 1], "GetValue", ListColumns.ConstantSymbol)))
						{
							hSuma += (__Float)RT.Send(aPredpisyECO[x - 1], "GetValue", ListColumns.Amount);
						}
					}
				}
				for (int x = 1; x <= (int)RT.Len(aPredpisyINV); x++)
				{
					if (RT.Empty(cKS))
					{
						hSuma += (__Float)RT.Send(aPredpisyINV[x - 1], "GetValue", ListColumns.Amount);
					}
					else
					{
						if (__Usual.__InexactEquals(cKS, RT.Send(aPredpisyINV[x - 1], "GetValue", ListColumns.ConstantSymbol)))
						{
							hSuma += (__Float)RT.Send(aPredpisyINV[x - 1], "GetValue", ListColumns.Amount);
						}
					}
				}

				// Amounts that cancel each other out also produce a zero total and the "no item"
				// warning.
				if (hSuma == 0)
				{
					Util.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
				}
				else
				{
					// Without a selection, the symbol and description come from the P_KS and
					// P_POPIS fields instead of a list row.
					if (RT.Empty(cKS))
					{
						cKvartalyEko = P_KS;
						cKvartalyInv = P_POPIS;
					}
					else
					{
						cKvartalyEko = cKS;
						cKvartalyInv = cPopisik;
					}

					// A case-insensitive search for the substring "pokuta" in the symbol decides
					// whether UCT_POKUTA_KV2 or UCT_SUMA_KV2 is the stored total to compare
					// against. A stored total of zero skips the comparison, and the full sum is
					// posted.
					if (Core.At("pokuta", Core.Lower(cKvartalyEko)) != 0)
					{
						if (UCT_POKUTA_KV2 != 0)
						{
							// cPokuta keeps the full sum for the messages while hSuma becomes the
							// difference. With a sum of 300 and a stored total of 200, the user is
							// asked to post 100. An equal sum blocks posting.
							cPokuta = hSuma;
							if (hSuma != UCT_POKUTA_KV2)
							{
								hSuma = hSuma - UCT_POKUTA_KV2;
								if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(cPokuta)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(hSuma)) + " ?"))
								{
									return (__Usual)this;
								}
							}
							else
							{
								Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(cPokuta)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
								return (__Usual)this;
							}
						}
					}
					else
					{
						if (UCT_SUMA_KV2 != 0)
						{
							cPokuta = hSuma;
							if (hSuma != UCT_SUMA_KV2)
							{
								hSuma = hSuma - UCT_SUMA_KV2;
								if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(cPokuta)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(hSuma)) + " ?"))
								{
									return (__Usual)this;
								}
							}
							else
							{
								Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(cPokuta)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
								return (__Usual)this;
							}
						}
					}

					// If the export reports failure, Rollback is sent to the shell window and NIL
					// is returned, so the two follow-up calls run only after a successful export.
					if (!(bool)this.ExportPredpisuMes(14, hSuma, cKvartalyEko, cKvartalyInv))
					{
						RT.Send(Global.Functions.oShellOkno, "Rollback");
						return __Usual._NIL;
					}

					this.CreatePrenosDoUctovnictva();
					this.NastavRozdiel();
					return (__Usual)this;
				}
			}
		}

		return __Usual._NIL;
	}
}
