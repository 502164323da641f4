/*
 * Posts a selected January or February list item to the accounting transfer. Each button handler
 * reads the selected row's amount, constant symbol, description and fee code. It then looks up a
 * sum already posted for that month: a fine total when the constant symbol contains "pokuta",
 * otherwise a total for the fee code. If the sums match, posting is blocked; if they differ, the
 * user is asked to post only the difference; if nothing was posted, the full amount goes. A
 * successful ExportPredpisuMes is followed by CreatePrenosDoUctovnictva and then NastavRozdiel,
 * while a failed one sends Rollback to the shell window.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Utilities.Functions;

public partial class W_MesPredpisSub2013
{
	/// <summary>
	/// Handles February through oDCListViewDan2 and the fields ending in 2, and passes month 2 to
	/// ExportPredpisuMes.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnFebruar(params __Usual[] args)
	{
		__Float UCTSUMA;
		// Stays 0 when the fee code matches none of the four literals, so the later check is
		// skipped and the full row amount is exported.
		__Float UCTSUMA2 = 0;
		string coKS = "", coUCT = "";
		string coPOPIS = "";
		ListViewItem oLIVIDAN;

		if (oDCListViewDan2.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre február");
			return __Usual._NIL;
		}

		// A list with items can still have no selected row, so the null check below stops a
		// transfer with nothing chosen.
		oLIVIDAN = (ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
		if (oLIVIDAN == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		UCTSUMA = (__Float)oLIVIDAN.GetValue(ListColumns.Amount);
		coKS    = (string)oLIVIDAN.GetValue(ListColumns.ConstantSymbol);
		coPOPIS = (string)oLIVIDAN.GetValue(ListColumns.Description);
		coUCT   = (string)oLIVIDAN.GetValue(ListColumns.FeeCode);
		// A case-insensitive substring test: any constant symbol containing "pokuta" takes the
		// fine branch, and the fee code is then ignored.
		if (At("pokuta", Lower(coKS)) != 0)
		{
			if (UCT_POKUTA2 != 0)
			{
				// Exact float comparison. For example, a row amount of 150 against UCT_POKUTA2 of
				// 100 offers 50 after confirmation, an amount of 100 blocks posting, and a
				// UCT_POKUTA2 of 0 skips this and exports 150.
				if (UCTSUMA != UCT_POKUTA2)
				{
					// UCTSUMA now holds the difference, while the message rereads the original
					// amount from the row, so both values are shown.
					UCTSUMA = UCTSUMA - UCT_POKUTA2;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " +
										AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
										" sa nerovná zaúčtovanej sume " +
										AllTrim(Str(UCT_POKUTA2)) +
										", chceš zaúčtovať rozdiel " + AllTrim(Str(UCTSUMA)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " +
										AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
										" sa rovná zaúčtovanej sume " +
										AllTrim(Str(UCT_POKUTA2)) +
										", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
			if (!(bool)ExportPredpisuMes(2, UCTSUMA, coKS, coPOPIS))
			{
				// After a failed export, Rollback goes to the shell window and the transfer steps
				// are skipped.
				Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
				return __Usual._NIL;
			}
			else
			{
				// Runs only after a successful export: the transfer is created first, then
				// NastavRozdiel is called.
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return new __Usual(this);
			}
		}
		else
		{
			if (__StringEquals(coUCT, "02"))
			{
				UCTSUMA2 = UCT_SUMA2_02;
			}
			else if (__StringEquals(coUCT, "31"))
			{
				UCTSUMA2 = UCT_SUMA2_31;
			}
			else if (__StringEquals(coUCT, "23"))
			{
				UCTSUMA2 = UCT_SUMA2_23;
			}
			else if (__StringEquals(coUCT, "24"))
			{
				UCTSUMA2 = UCT_SUMA2_24;
			}
			if (UCTSUMA2 != 0)
			{
				if (UCTSUMA != UCTSUMA2)
				{
					// Can go negative; a row amount of 80 against a posted 100 offers -20.
					UCTSUMA = UCTSUMA - UCTSUMA2;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
											" sa nerovná zaúčtovanej sume " + AllTrim(Str(UCTSUMA2)) +
									", chceš zaúčtovať rozdiel " + AllTrim(Str(UCTSUMA)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
								" sa rovná zaúčtovanej sume " + AllTrim(Str(UCTSUMA2)) +
									", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}

			if (!(bool)ExportPredpisuMes(2, UCTSUMA, coKS, coPOPIS))
			{
				Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
				return new __Usual(this);
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return new __Usual(this);
			}
		}
	}

	/// <summary>
	/// January counterpart of btnFebruar: reads oDCListViewDan1, compares against UCT_POKUTA1 and
	/// the UCT_SUMA1_ fields, and exports with month 1.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnJanuar(params __Usual[] args)
	{
		__Float UCTSUMA;
		__Float UCTSUMA1 = 0;
		string coKS = "", coUCT = "";
		string coPOPIS = "";
		ListViewItem oLIVIDAN;

		if (oDCListViewDan1.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre január");
			return __Usual._NIL;
		}

		oLIVIDAN = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
		if (oLIVIDAN == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		UCTSUMA = (__Float)oLIVIDAN.GetValue(ListColumns.Amount);
		coKS    = (string)oLIVIDAN.GetValue(ListColumns.ConstantSymbol);
		coUCT   = (string)oLIVIDAN.GetValue(ListColumns.FeeCode);
		coPOPIS = (string)oLIVIDAN.GetValue(ListColumns.Description);
		if (At("pokuta", Lower(coKS)) != 0)
		{
			if (UCT_POKUTA1 != 0)
			{
				if (UCTSUMA != UCT_POKUTA1)
				{
					UCTSUMA = UCTSUMA - UCT_POKUTA1;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " +
										AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
										" sa nerovná zaúčtovanej sume " +
										AllTrim(Str(UCT_POKUTA1)) +
										", chceš zaúčtovať rozdiel " + AllTrim(Str(UCTSUMA)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " +
										AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
										" sa rovná zaúčtovanej sume " +
										AllTrim(Str(UCT_POKUTA1)) +
										", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
			if (!(bool)ExportPredpisuMes(1, UCTSUMA, coKS, coPOPIS))
			{
				Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return new __Usual(this);
			}
		}
		else
		{
			// Same four-code lookup with the January totals; an unmatched code leaves UCTSUMA1 at
			// 0, so the full amount is posted.
			if (__StringEquals(coUCT, "02"))
			{
				UCTSUMA1 = UCT_SUMA1_02;
			}
			else if (__StringEquals(coUCT, "31"))
			{
				UCTSUMA1 = UCT_SUMA1_31;
			}
			else if (__StringEquals(coUCT, "23"))
			{
				UCTSUMA1 = UCT_SUMA1_23;
			}
			else if (__StringEquals(coUCT, "24"))
			{
				UCTSUMA1 = UCT_SUMA1_24;
			}
			if (UCTSUMA1 != 0)
			{
				if (UCTSUMA != UCTSUMA1)
				{
					UCTSUMA = UCTSUMA - UCTSUMA1;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
									AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
									" sa nerovná zaúčtovanej sume " +
									AllTrim(Str(UCTSUMA1)) +
									", chceš zaúčtovať rozdiel " + AllTrim(Str(UCTSUMA)) + " ?"))
					{
						return new __Usual(this);
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLIVIDAN.GetValue(ListColumns.Amount))) +
								" sa rovná zaúčtovanej sume " + AllTrim(Str(UCTSUMA1)) +
									", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}
			if (!(bool)ExportPredpisuMes(1, UCTSUMA, coKS, coPOPIS))
			{
				Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return new __Usual(this);
			}
		}
	}
}
