/*
 * Handles the September transfer button: it takes the item selected in the September list view and
 * reads its amount, constant symbol and description. It then checks that amount against the
 * matching posted total, chosen by whether the constant symbol contains "pokuta", "penále" or
 * neither. An equal amount is blocked, and a different one may be posted as a difference if the
 * user confirms. It then exports the amount for month 9 and refreshes the list, or sends Rollback
 * to the shell window if the export fails.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

	public partial class W_MesPredpisSub : DataWindow{

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual btnSep(params __Usual[] g)
		{   __Float nSuma8 ;
			string cKs8 = "";
			string cPopis8 = "";
			ListViewItem	ItemListaSelected8 ;

			// An empty list ends the handler with NIL before any item is read.
			if (__Usual.__InexactEquals(oDCListViewDan9.ItemCount, (__Usual) 0)) {
				Utilities.Functions.OZT((__Usual) "Upozornenie", (__Usual) "Žiadny predpis pre september");
				return __Usual._NIL;
			}
			ItemListaSelected8 = (ListViewItem) __Usual.ToObject(oDCListViewDan9.GetSelectedItem());
			if (ItemListaSelected8 == null) {
				Utilities.Functions.OZT((__Usual) "Upozornenie", (__Usual) "Vyber konkrétnu položku pre prenos");
				return __Usual._NIL;
			}
			nSuma8 = (__Float) ItemListaSelected8.GetValue((__Usual) ListColumns.Amount);
			cKs8 = (string) ItemListaSelected8.GetValue((__Usual) ListColumns.ConstantSymbol);
			cPopis8 = (string) ItemListaSelected8.GetValue((__Usual) ListColumns._popis);

			// At returns a 1-based position and 0 when absent, and Lower makes the match
			// case-insensitive; only the constant symbol is searched, not the description.
			if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs8)) != 0u) {
				// A zero posted total skips every check, so the full item amount is exported.
				if (UCT_POKUTA9 != 0) {
					if (nSuma8 != UCT_POKUTA9) {
						// Only the difference is exported, e.g. item 50 with 30 posted sends 20
						// once the user confirms; declining returns this without exporting.
						nSuma8 -= UCT_POKUTA9;
						if (!(Utilities.Functions.OznamOtazka((__Usual) "Chceš pokračovať ?", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa nerovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_POKUTA9)).Trim() + ", chceš zaúčtovať rozdiel " + XSharp.RT.Functions.Str(((__Usual) nSuma8)).Trim() +" ?")
						)) {
							return new __Usual(this);
						}
					} else {
						// Equal amounts mean nothing is left to post, so the export is refused.
						Utilities.Functions.OZT((__Usual) "Upozornenie", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa rovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_POKUTA9)).Trim() + ", zaúčtovanie je blokované.");
						return new __Usual(this);
					}
				}
			} else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs8)) != 0u) {
				if (UCT_PENALE9 != 0) {
					if (nSuma8 != UCT_PENALE9) {
						nSuma8 -= UCT_PENALE9;
						if (!(Utilities.Functions.OznamOtazka((__Usual) "Chceš pokračovať ?", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa nerovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_PENALE9)).Trim() + ", chceš zaúčtovať rozdiel " + XSharp.RT.Functions.Str(((__Usual) nSuma8)).Trim() +" ?")
						)) {
							return new __Usual(this);
						}
					} else {
						Utilities.Functions.OZT((__Usual) "Upozornenie", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa rovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_PENALE9)).Trim() + ", zaúčtovanie je blokované.");
						return new __Usual(this);
					}
				}
			} else if (UCT_SUMA9 != 0) {
				if (nSuma8 != UCT_SUMA9) {
					nSuma8 -= UCT_SUMA9;
					if (!(Utilities.Functions.OznamOtazka((__Usual) "Chceš pokračovať ?", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa nerovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_SUMA9)).Trim() + ", chceš zaúčtovať rozdiel " + XSharp.RT.Functions.Str(((__Usual) nSuma8)).Trim() +" ?")
					)) {
						return new __Usual(this);
					}
				} else	{
					Utilities.Functions.OZT((__Usual) "Upozornenie", (__Usual)"Suma dokladov dane/poplatku " + XSharp.RT.Functions.Str(ItemListaSelected8.GetValue((__Usual) ListColumns.Amount)).Trim() + " sa rovná zaúčtovanej sume " + XSharp.RT.Functions.Str(((__Usual) UCT_SUMA9)).Trim() + ", zaúčtovanie je blokované.");
					return new __Usual(this);
				}
			}

			// Month 9 selects September; a false result rolls back through the shell window and
			// returns NIL, skipping the refresh.
			if (!(bool)ExportPredpisuMes(9,(__Usual)nSuma8,(__Usual)cKs8,(__Usual)cPopis8))
			{
			     XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			     return __Usual._NIL;
			}

			// Reloads the posted data so the totals above reflect this export on the next press.
			NaplnListViewUct();

            return new __Usual(this);
		}

	}
