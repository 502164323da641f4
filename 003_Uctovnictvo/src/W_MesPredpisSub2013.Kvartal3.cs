/*
 * Sums the amounts in the three monthly list views for the third quarter and posts that total, or
 * its difference from an amount already booked, as one quarterly prescription. The rows are
 * filtered by a constant symbol taken from the first selected row, looking in months 7, 8 and 9 in
 * that order. With no selection, all rows are summed, but only when the quarter clearly holds a
 * single kind. The total is checked against the booked penalty or ordinary sum and then passed to
 * ExportPredpisuMes, and a failed export sends Rollback to the shell window.
 */
using XSharp;

using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnKvartal3(params __Usual[] g)
	{
		__Float sum_ks, sum_pom;
		string first, sDan, cKs, cPopis;
		first = "";
		sDan = "";
		cKs = "";
		cPopis = "";
		// The quarter counts as empty only when none of the three views has any item.
		if (Empty(this.oDCListViewDan7.ItemCount) && Empty(this.oDCListViewDan8.ItemCount) && Empty(this.oDCListViewDan9.ItemCount))
		{
			OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
			return __Usual._NIL;
		}
		else
		{
			var ar1 = (__Array)this.oDCListViewDan7.GetAllItems();
			var ar2 = (__Array)this.oDCListViewDan8.GetAllItems();
			var ar3 = (__Array)this.oDCListViewDan9.GetAllItems();
			var oSel = (VO.ListViewItem)__Usual.ToObject(this.oDCListViewDan7.GetSelectedItem());
			if (oSel == null)
			{
				cKs = "";
			}
			else
			{
				cKs = (string)oSel.GetValue((__Usual)ListColumns.ConstantSymbol);
				cPopis = (string)oSel.GetValue((__Usual)ListColumns._popis);
			}
			// Month 8 is consulted only if month 7 gave no symbol, and month 9 only if both gave
			// none; a selected row with an empty symbol still sets cPopis but lets the search
			// continue.
			if (Empty(cKs))
			{
				oSel = (VO.ListViewItem)__Usual.ToObject(this.oDCListViewDan8.GetSelectedItem());
				if (oSel == null)
				{
					cKs = "";
				}
				else
				{
					cKs = (string)oSel.GetValue((__Usual)ListColumns.ConstantSymbol);
					cPopis = (string)oSel.GetValue((__Usual)ListColumns._popis);
				}
			}
			if (Empty(cKs))
			{
				oSel = (VO.ListViewItem)__Usual.ToObject(this.oDCListViewDan9.GetSelectedItem());
				if (oSel == null)
				{
					cKs = "";
				}
				else
				{
					cKs = (string)oSel.GetValue((__Usual)ListColumns.ConstantSymbol);
					cPopis = (string)oSel.GetValue((__Usual)ListColumns._popis);
				}
			}
			// Without a selection, any view with two or more rows is rejected, even if all its
			// rows share one symbol.
			if (Empty(cKs) && (this.oDCListViewDan7.ItemCount > 1 || this.oDCListViewDan8.ItemCount > 1 || this.oDCListViewDan9.ItemCount > 1))
			{
				OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
			// With exactly one row in each of two views, their symbols must match under inexact
			// comparison; a view with no rows skips the pairwise checks that involve it.
			if (Empty(cKs) && Len(ar1) == 1 && Len(ar2) == 1 && __Usual.__InexactNotEquals(((VO.ListViewItem)__Usual.ToObject(ar1[0])).GetValue((__Usual)ListColumns.ConstantSymbol), ((VO.ListViewItem)__Usual.ToObject(ar2[0])).GetValue((__Usual)ListColumns.ConstantSymbol)))
			{
				OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
			if (Empty(cKs) && Len(ar1) == 1 && Len(ar3) == 1 && __Usual.__InexactNotEquals(((VO.ListViewItem)__Usual.ToObject(ar1[0])).GetValue((__Usual)ListColumns.ConstantSymbol), ((VO.ListViewItem)__Usual.ToObject(ar3[0])).GetValue((__Usual)ListColumns.ConstantSymbol)))
			{
				OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
			if (Empty(cKs) && Len(ar2) == 1 && Len(ar3) == 1 && __Usual.__InexactNotEquals(((VO.ListViewItem)__Usual.ToObject(ar2[0])).GetValue((__Usual)ListColumns.ConstantSymbol), ((VO.ListViewItem)__Usual.ToObject(ar3[0])).GetValue((__Usual)ListColumns.ConstantSymbol)))
			{
				OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
			// Each loop indexes from 1 and reads element i - 1; with no symbol every amount is
			// added, otherwise only rows whose symbol matches cKs.
			sum_ks = (__Float)0;
			for (int i = 1; i <= Len(ar1); i++)
			{
				if (Empty(cKs))
				{
					sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar1[i - 1])).GetValue((__Usual)ListColumns.Amount);
				}
				else
				{
					if (__Usual.__InexactEquals(cKs, ((VO.ListViewItem)__Usual.ToObject(ar1[i - 1])).GetValue((__Usual)ListColumns.ConstantSymbol)))
					{
						sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar1[i - 1])).GetValue((__Usual)ListColumns.Amount);
					}
				}
			}
			for (int i = 1; i <= Len(ar2); i++)
			{
				if (Empty(cKs))
				{
					sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar2[i - 1])).GetValue((__Usual)ListColumns.Amount);
				}
				else
				{
					if (__Usual.__InexactEquals(cKs, ((VO.ListViewItem)__Usual.ToObject(ar2[i - 1])).GetValue((__Usual)ListColumns.ConstantSymbol)))
					{
						sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar2[i - 1])).GetValue((__Usual)ListColumns.Amount);
					}
				}
			}
			for (int i = 1; i <= Len(ar3); i++)
			{
				if (Empty(cKs))
				{
					sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar3[i - 1])).GetValue((__Usual)ListColumns.Amount);
				}
				else
				{
					if (__Usual.__InexactEquals(cKs, ((VO.ListViewItem)__Usual.ToObject(ar3[i - 1])).GetValue((__Usual)ListColumns.ConstantSymbol)))
					{
						sum_ks += (__Float)((VO.ListViewItem)__Usual.ToObject(ar3[i - 1])).GetValue((__Usual)ListColumns.Amount);
					}
				}
			}
			// A zero total, including one where the amounts cancel out, is reported the same way
			// as an empty quarter.
			if (sum_ks == (__Float)0)
			{
				OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
				return __Usual._NIL;
			}
			// With no selection, the symbol and description come from the window's P_KS and
			// P_POPIS, not from the listed rows.
			if (Empty(cKs))
			{
				first = this.P_KS;
				sDan = this.P_POPIS;
			}
			else
			{
				first = cKs;
				sDan = cPopis;
			}
			// A case-insensitive search for "pokuta" in the symbol decides whether UCT_POKUTA_KV3
			// or UCT_SUMA_KV3 is the booked total to compare against; a booked total of zero skips
			// the check and posts the full sum.
			if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(first)) > 0)
			{
				if (this.UCT_POKUTA_KV3 != (__Float)0)
				{
					sum_pom = sum_ks;
					// For example, documents totalling 120 against 100 already booked leave sum_ks
					// at 20, and the user is asked whether to post that 20.
					if (sum_ks != this.UCT_POKUTA_KV3)
					{
						sum_ks = sum_ks - this.UCT_POKUTA_KV3;
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(Str(sum_pom)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(Str(this.UCT_POKUTA_KV3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(Str(sum_ks)) + " ?"))
						{
							// Declining the question returns without exporting anything.
							return this;
						}
					}
					else
					{
						// Equal totals mean nothing remains to post, so posting stops here.
						OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(Str(sum_pom)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(Str(this.UCT_POKUTA_KV3)) + ", zaúčtovanie je blokované.");
						return this;
					}
				}
			}
			else
			{
				if (this.UCT_SUMA_KV3 != (__Float)0)
				{
					sum_pom = sum_ks;
					if (sum_ks != this.UCT_SUMA_KV3)
					{
						sum_ks = sum_ks - this.UCT_SUMA_KV3;
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(Str(sum_pom)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(Str(this.UCT_SUMA_KV3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(Str(sum_ks)) + " ?"))
						{
							return this;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(Str(sum_pom)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(Str(this.UCT_SUMA_KV3)) + ", zaúčtovanie je blokované.");
						return this;
					}
				}
			}
			if (!this.ExportPredpisuMes(15, sum_ks, first, sDan))
			{
				// On a failed export the shell window is rolled back, and the transfer and
				// difference steps below are skipped.
				__InternalSend((object)Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			// These two calls run only after a successful export, transfer first and then
			// difference.
			this.CreatePrenosDoUctovnictva();
			this.NastavRozdiel();
			return this;
		}
	}
}
