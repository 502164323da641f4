/*
 * Posts the first-quarter total of the entries shown in three list views of this window. The entry
 * kind comes from the selected item in the first, second or third list, in that order. Without a
 * selection, the lists must hold one kind only, and the global P_KS and P_POPIS supply the kind.
 * The summed amount is checked against the amount already posted for that quarter, and only a
 * difference is posted. It is exported with ExportPredpisuMes, followed by
 * CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Utilities.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
	public virtual __Usual btnKvartal1(params __Usual[] args)
	{
		__Array x1;
		__Array x2;
		__Array x3;
		__Float hSuma;
		__Float hSuma1;
		string kluc = "";
		string ploc = "";
		string kluc1 = "";
		string ploc1 = "";
		ListViewItem oPlvw;

		// With all three lists empty there is nothing to sum, so the handler warns and returns NIL
		// before reading any items.
		if (oDCListViewDan1.ItemCount == 0
			&& oDCListViewDan2.ItemCount == 0
			&& oDCListViewDan3.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		x1 = (__Array)oDCListViewDan1.GetAllItems();

		x2 = (__Array)oDCListViewDan2.GetAllItems();

		x3 = (__Array)oDCListViewDan3.GetAllItems();

		// A selected row decides the kind; only when kluc1 is still empty is the next list's
		// selection tried, so a selection in the first list wins over the others.
		oPlvw = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());

		if (oPlvw == null)
		{
			kluc1 = "";
		}
		else
		{
			kluc1 = (string)oPlvw.GetValue(ListColumns.ConstantSymbol);
			ploc1 = (string)oPlvw.GetValue(ListColumns._popis);
		}

		if (Empty(kluc1))
		{
			oPlvw = (ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
			if (oPlvw == null)
			{
				kluc1 = "";
			}
			else
			{
				kluc1 = (string)oPlvw.GetValue(ListColumns.ConstantSymbol);
				ploc1 = (string)oPlvw.GetValue(ListColumns._popis);
			}
		}

		if (Empty(kluc1))
		{
			oPlvw = (ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
			if (oPlvw == null)
			{
				kluc1 = "";
			}
			else
			{
				kluc1 = (string)oPlvw.GetValue(ListColumns.ConstantSymbol);
				ploc1 = (string)oPlvw.GetValue(ListColumns._popis);
			}
		}

		// Without a selection, any list holding two or more rows is refused, even if those rows
		// share one symbol, because the kind cannot be chosen.
		if (Empty(kluc1) && (oDCListViewDan1.ItemCount > 1 || oDCListViewDan2.ItemCount > 1 || oDCListViewDan3.ItemCount > 1))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		// With one row in each of two lists, their symbols are compared inexactly, and differing
		// kinds stop the posting just like multiple rows do.
		if (Empty(kluc1) && Len(x1) == 1 && Len(x2) == 1
			&& __Usual.__InexactNotEquals(Send(x1[0], "GetValue", ListColumns.ConstantSymbol), Send(x2[0], "GetValue", ListColumns.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (Empty(kluc1) && Len(x1) == 1 && Len(x3) == 1
			&& __Usual.__InexactNotEquals(Send(x1[0], "GetValue", ListColumns.ConstantSymbol), Send(x3[0], "GetValue", ListColumns.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (Empty(kluc1) && Len(x2) == 1 && Len(x3) == 1
			&& __Usual.__InexactNotEquals(Send(x2[0], "GetValue", ListColumns.ConstantSymbol), Send(x3[0], "GetValue", ListColumns.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		// The loops count from 1 as in X# arrays, so u - 1 indexes the zero-based array; with no
		// kind chosen every Amount counts, otherwise only rows whose symbol matches kluc1.
		hSuma = 0;
		for (uint u = 1; u <= Len(x1); u++)
		{
			if (Empty(kluc1))
			{
				hSuma = hSuma + (__Float)Send(x1[(int)u - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(kluc1, Send(x1[(int)u - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					hSuma = hSuma + (__Float)Send(x1[(int)u - 1], "GetValue", ListColumns.Amount);
				}
			}
		}
		for (uint u = 1; u <= Len(x2); u++)
		{
			if (Empty(kluc1))
			{
				hSuma = hSuma + (__Float)Send(x2[(int)u - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(kluc1, Send(x2[(int)u - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					hSuma = hSuma + (__Float)Send(x2[(int)u - 1], "GetValue", ListColumns.Amount);
				}
			}
		}
		for (uint u = 1; u <= Len(x3); u++)
		{
			if (Empty(kluc1))
			{
				hSuma = hSuma + (__Float)Send(x3[(int)u - 1], "GetValue", ListColumns.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(kluc1, Send(x3[(int)u - 1], "GetValue", ListColumns.ConstantSymbol)))
				{
					hSuma = hSuma + (__Float)Send(x3[(int)u - 1], "GetValue", ListColumns.Amount);
				}
			}
		}

		// A zero sum, for example where no row matched the selected symbol, is reported as no
		// entry for the quarter.
		if (hSuma == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		if (Empty(kluc1))
		{
			kluc = P_KS;
			ploc = P_POPIS;
		}
		else
		{
			kluc = kluc1;
			ploc = ploc1;
		}

		// Keys containing "pokuta" in any letter case are checked against UCT_POKUTA_KV1, all
		// others against UCT_SUMA_KV1; a zero counter means nothing was posted yet, so the full
		// sum goes on.
		if (At("pokuta", Lower(kluc)) != 0) //pokuta
		{
			if (UCT_POKUTA_KV1 != 0)
			{
				hSuma1 = hSuma;

				if (hSuma != UCT_POKUTA_KV1)
				{
					// Example: rows totalling 150 against 120 already posted leave 30, which is
					// offered for posting; an equal total blocks the posting.
					hSuma = hSuma - UCT_POKUTA_KV1;

					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(hSuma1)) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA_KV1)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(hSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(hSuma1)) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA_KV1)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}
		else
		{
			if (UCT_SUMA_KV1 != 0)
			{
				hSuma1 = hSuma;

				if (hSuma != UCT_SUMA_KV1)
				{
					hSuma = hSuma - UCT_SUMA_KV1;

					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(hSuma1)) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_SUMA_KV1)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(hSuma)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(hSuma1)) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_SUMA_KV1)) + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
		}

		// A failed export rolls back through oShellOkno and returns NIL, so the transfer and
		// NastavRozdiel run only after a successful export.
		if (!(bool)ExportPredpisuMes(13, hSuma, kluc, ploc))
		{
			Send(new __Usual(oShellOkno), "Rollback");
			return __Usual._NIL;
		}

		CreatePrenosDoUctovnictva();

		NastavRozdiel();

		return new __Usual(this);
	}
}
