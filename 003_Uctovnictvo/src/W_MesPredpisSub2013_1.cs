/*
 * Takes the row selected in a list view, compares its amount with an amount already stored for the
 * same period and kind, and passes either the full amount or only the difference to
 * ExportPredpisuMes. btnMaj reads oDCListViewDan5 and the UCT_...5 fields and passes 5; btnMarec
 * does the same with oDCListViewDan3, the UCT_...3 fields and 3. A row whose constant symbol
 * contains "pokuta" is compared with UCT_POKUTAn, and any other row with the UCT_SUMAn_xx field
 * chosen by its _kspopl code. After a successful export CreatePrenosDoUctovnictva and then
 * NastavRozdiel run; a failed export sends Rollback to oShellOkno instead.
 */
#pragma warning disable 1591

using XSharp;
using VO;

public partial class W_MesPredpisSub2013 : DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnMaj(params XSharp.__Usual[] args)
	{
		// Starts at zero, so a _kspopl code other than 02, 31, 23 or 24 skips the comparison below
		// and the whole row amount is exported.
		XSharp.__Float nSumaMajeN = default;
		XSharp.__Float nSuma;
		ListViewItem oLVI;
		string cUcetKs;
		string cKsPopl;
		string cPopis;
		// The empty-list and no-selection exits return NIL. Every path that reaches the amount
		// comparison returns this, except a failed export.
		if (oDCListViewDan5.ItemCount == 0)
		{
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre máj");
			return XSharp.__Usual._NIL;
		}
		oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
		if (oLVI == null)
		{
			Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return XSharp.__Usual._NIL;
		}
		// The four cells are cast directly, so the Amount cell must hold a number and the other
		// three must hold strings.
		nSuma = (XSharp.__Float)oLVI.GetValue(ListColumns.Amount);
		cUcetKs = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
		cPopis = (string)oLVI.GetValue(ListColumns._popis);
		cKsPopl = (string)oLVI.GetValue(ListColumns._kspopl);
		// At returns a 1-based position, or 0 when there is no match, and Lower makes the test
		// case-insensitive. For example, "Pokuta 2013" takes the fine branch.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cUcetKs)) != 0)
		{
			// A stored amount of zero skips the question, and the full row amount is exported.
			if (UCT_POKUTA5 != 0.0)
			{
				if (nSuma != UCT_POKUTA5)
				{
					// Only the difference is exported. A row of 150 with 100 stored gives nSuma
					// 50, which the question shows. A row of 80 gives -20. Declining returns this
					// without exporting.
					nSuma = nSuma - UCT_POKUTA5;
					if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					// Equal amounts refuse the posting, and nothing is exported.
					Utilities.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA5)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
			// A false result sends Rollback to the shell window and returns NIL, so neither
			// follow-up call runs.
			if (!(bool)ExportPredpisuMes(5, nSuma, cUcetKs, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return XSharp.__Usual._NIL;
			}
			// Runs only after a successful export, and always before NastavRozdiel.
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
			return this;
		}
		else
		{
			// Matching is exact string equality. Code "31" uses UCT_SUMA5_31, but a padded "31 "
			// matches none of the codes.
			if (cKsPopl == "02")
			{
				nSumaMajeN = UCT_SUMA5_02;
			}
			else if (cKsPopl == "31")
			{
				nSumaMajeN = UCT_SUMA5_31;
			}
			else if (cKsPopl == "23")
			{
				nSumaMajeN = UCT_SUMA5_23;
			}
			else if (cKsPopl == "24")
			{
				nSumaMajeN = UCT_SUMA5_24;
			}
			if (nSumaMajeN != 0.0)
			{
				if (nSuma != nSumaMajeN)
				{
					// This follows the same difference rule as for fines: 200 on the row with 120
					// stored exports 80 after confirmation.
					nSuma = nSuma - nSumaMajeN;
					if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaMajeN)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaMajeN)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
			if (!(bool)ExportPredpisuMes(5, nSuma, cUcetKs, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return XSharp.__Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
			return this;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnMarec(params XSharp.__Usual[] args)
	{
		XSharp.__Float nSumaMajeN = default;
		XSharp.__Float nSuma;
		ListViewItem oLVI;
		string cUcetKs;
		string cKsPopl;
		string cPopis;
		// This method mirrors btnMaj, using the March list view, the UCT_...3 fields and period 3.
		// Any change to the checks in one method has to be repeated in the other.
		if (oDCListViewDan3.ItemCount == 0)
		{
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre marec");
			return XSharp.__Usual._NIL;
		}
		oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
		if (oLVI == null)
		{
			Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return XSharp.__Usual._NIL;
		}
		nSuma = (XSharp.__Float)oLVI.GetValue(ListColumns.Amount);
		cUcetKs = (string)oLVI.GetValue(ListColumns.ConstantSymbol);
		cPopis = (string)oLVI.GetValue(ListColumns._popis);
		cKsPopl = (string)oLVI.GetValue(ListColumns._kspopl);
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cUcetKs)) != 0)
		{
			if (UCT_POKUTA3 != 0.0)
			{
				if (nSuma != UCT_POKUTA3)
				{
					nSuma = nSuma - UCT_POKUTA3;
					if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					Utilities.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA3)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
			if (!(bool)ExportPredpisuMes(3, nSuma, cUcetKs, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return XSharp.__Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
			return this;
		}
		else
		{
			// Uses the same code table as btnMaj but reads the UCT_SUMA3_xx fields. An unmatched
			// code leaves nSumaMajeN at zero.
			if (cKsPopl == "02")
			{
				nSumaMajeN = UCT_SUMA3_02;
			}
			else if (cKsPopl == "31")
			{
				nSumaMajeN = UCT_SUMA3_31;
			}
			else if (cKsPopl == "23")
			{
				nSumaMajeN = UCT_SUMA3_23;
			}
			else if (cKsPopl == "24")
			{
				nSumaMajeN = UCT_SUMA3_24;
			}
			if (nSumaMajeN != 0.0)
			{
				if (nSuma != nSumaMajeN)
				{
					nSuma = nSuma - nSumaMajeN;
					if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaMajeN)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return this;
					}
				}
				else
				{
					Utilities.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVI.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaMajeN)) + ", zaúčtovanie je blokované.");
					return this;
				}
			}
			// A false result sends Rollback and returns NIL, as in btnMaj.
			if (!(bool)ExportPredpisuMes(3, nSuma, cUcetKs, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return XSharp.__Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
			return this;
		}
	}
}
