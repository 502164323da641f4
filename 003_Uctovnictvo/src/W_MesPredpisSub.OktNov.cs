/*
 * Two button handlers post one fee-assessment row from a month list view: btnNov uses the November
 * list and the *11 totals, and btnOkt uses the October list and the *10 totals. Each takes the
 * selected row's amount, constant symbol and description. It picks the matching already-booked
 * total (pokuta, penále or general) and works out how much is still to post. It then calls
 * ExportPredpisuMes with the month number. On failure it sends Rollback to oShellOkno; on success
 * it refreshes the booked list with NaplnListViewUct.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class W_MesPredpisSub : DataWindow {
		/// <summary>
		/// The handler returns this once the user has been asked or an export has succeeded, and
		/// NIL when the list is empty, nothing is selected or the export fails.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual btnNov(params __Usual[] g) {
			__Float lnSuma;
			string lcKS = "";
			string lcPopis = "";
			ListViewItem loItem;
			// An empty month list ends the handler at once with a warning through OZT, so the row
			// lookup below never runs on an empty list.
			if (__Usual.__InexactEquals(oDCListViewDan11.ItemCount, 0))
				Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "\u017Diadny predpis pre november"});
			else {
				// The list may have rows with none selected. GetSelectedItem then yields null, and
				// that case is caught next.
				loItem = (ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
				if (loItem == null)
					Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Vyber konkr\u00E9tnu polo\u017Eku pre prenos"});
				else {
					// The three column values are read before any branching, so every later path
					// uses the same snapshot of the row.
					lnSuma = (__Float)loItem.GetValue(ListColumns.Amount);
					lcKS = (string)loItem.GetValue(ListColumns.ConstantSymbol);
					lcPopis = (string)loItem.GetValue(ListColumns._popis);
					// At returns 0 when the text is not found. The constant symbol is lower-cased
					// first, so the match ignores case. "pokuta" is tested first, so a symbol that
					// contains both words takes this branch.
					if (At("pokuta", Lower(lcKS)) != 0U) {
						// A booked total of zero skips the check, and the full row amount is
						// exported.
						if (UCT_POKUTA11 != 0) {
							if (lnSuma != UCT_POKUTA11) {
								// Only the difference is posted. For example, an amount of 120
								// with 100 already booked gives lnSuma 20, and the prompt offers
								// to post 20.
								lnSuma -= UCT_POKUTA11;
								// The message takes the original amount from the row again because
								// lnSuma already holds the difference. Declining returns this
								// without exporting.
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_POKUTA11)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								// When the amount equals the booked total there is nothing left to
								// post, so posting is blocked and nothing is exported.
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_POKUTA11)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					} else if (At("pen\u00E1le", Lower(lcKS)) != 0U) {
						if (UCT_PENALE11 != 0) {
							if (lnSuma != UCT_PENALE11) {
								lnSuma -= UCT_PENALE11;
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_PENALE11)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_PENALE11)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					} else {
						// Any symbol with neither word is compared against the general total
						// UCT_SUMA11.
						if (UCT_SUMA11 != 0) {
							if (lnSuma != UCT_SUMA11) {
								lnSuma -= UCT_SUMA11;
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_SUMA11)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_SUMA11)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					}
					// The first argument picks the month, so this handler always posts into month
					// 11.
					if (!ExportPredpisuMes(11, lnSuma, lcKS, lcPopis)) {
						// A failed export sends Rollback to the shell window object so that the
						// work of this attempt is not kept.
						__InternalSend(Global.Functions.oShellOkno, "Rollback");
						return __Usual._NIL;
					} else {
						// After a successful export, the booked-entries list is reloaded so that
						// it shows the new posting.
						NaplnListViewUct();
						return this;
					}
				}
			}

			return __Usual._NIL;
		}

		/// <summary>
		/// This is the same flow as btnNov, but for October: it reads oDCListViewDan10, checks the
		/// *10 totals and exports with month 10.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual btnOkt(params __Usual[] g) {
			__Float lnSuma;
			string lcKS = "";
			string lcPopis = "";
			ListViewItem loItem;
			if (__Usual.__InexactEquals(oDCListViewDan10.ItemCount, 0))
				Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "\u017Diadny predpis pre okt\u00F3ber"});
			else {
				loItem = (ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
				if (loItem == null)
					Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Vyber konkr\u00E9tnu polo\u017Eku pre prenos"});
				else {
					lnSuma = (__Float)loItem.GetValue(ListColumns.Amount);
					lcKS = (string)loItem.GetValue(ListColumns.ConstantSymbol);
					lcPopis = (string)loItem.GetValue(ListColumns._popis);
					// The category order matches btnNov: pokuta first, then penále, then the
					// general total.
					if (At("pokuta", Lower(lcKS)) != 0U) {
						if (UCT_POKUTA10 != 0) {
							if (lnSuma != UCT_POKUTA10) {
								lnSuma -= UCT_POKUTA10;
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_POKUTA10)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_POKUTA10)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					} else if (At("pen\u00E1le", Lower(lcKS)) != 0U) {
						if (UCT_PENALE10 != 0) {
							if (lnSuma != UCT_PENALE10) {
								lnSuma -= UCT_PENALE10;
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_PENALE10)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_PENALE10)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					} else {
						if (UCT_SUMA10 != 0) {
							if (lnSuma != UCT_SUMA10) {
								lnSuma -= UCT_SUMA10;
								if (!Utilities.Functions.OznamOtazka(new __Usual[] {"Chce\u0161 pokra\u010Dova\u0165 ?", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa nerovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_SUMA10)) + ", chce\u0161 zau\u010Dtova\u0165 rozdiel " + AllTrim(Str(lnSuma)) + " ?"}))
									return this;
							} else {
								Utilities.Functions.OZT(new __Usual[] {"Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(loItem.GetValue(ListColumns.Amount))) + " sa rovn\u00E1 zau\u010Dtovanej sume " + AllTrim(Str(UCT_SUMA10)) + ", zau\u010Dtovanie je blokovan\u00E9."});
								return this;
							}
						}
					}
					// Month 10 goes to ExportPredpisuMes here, so a change to the export rules
					// must keep both handlers in step.
					if (!ExportPredpisuMes(10, lnSuma, lcKS, lcPopis)) {
						__InternalSend(Global.Functions.oShellOkno, "Rollback");
						return __Usual._NIL;
					} else {
						NaplnListViewUct();
						return this;
					}
				}
			}

			// This point is reached only after a warning for an empty list or a missing selection.
			return __Usual._NIL;
		}
}
