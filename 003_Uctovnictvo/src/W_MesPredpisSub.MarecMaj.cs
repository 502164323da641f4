public partial class W_MesPredpisSub : VO.DataWindow {
// Methods
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual btnMaj(params XSharp.__Usual[] g) {
    XSharp.__Float UCT_SUMA;
    string UCT_UCET = "";
    string uct_popis = "";
    VO.ListViewItem lvi;
    // When the May list is empty, nothing can be transferred, so the user is warned and NIL is
    // returned before any totals are read.
    if (this.oDCListViewDan5.ItemCount == 0) {
        Utilities.Functions.OZT(new XSharp.__Usual[] {
            "Upozornenie",
            "Žiadny predpis pre máj"
        });
        return XSharp.__Usual._NIL;
    }
    // GetSelectedItem yields a usual, and ToObject unwraps it, so a missing selection shows up as
    // null in the check below.
    lvi = (VO.ListViewItem)XSharp.__Usual.ToObject(this.oDCListViewDan5.GetSelectedItem());
    if (lvi == null) {
        Utilities.Functions.OZT(new XSharp.__Usual[] {
            "Upozornenie",
            "Vyber konkrétnu položku pre prenos"
        });
        return XSharp.__Usual._NIL;
    }
    // The three values read here feed both the category match and the export call; UCT_UCET is
    // filled from the constant-symbol column, not from an account column.
    UCT_SUMA = (XSharp.__Float)lvi.GetValue(ListColumns.Amount);
    UCT_UCET = (string)lvi.GetValue(ListColumns.ConstantSymbol);
    uct_popis = (string)lvi.GetValue(ListColumns._popis);
    // At returns 0 when the text is absent, so this branch runs whenever the lowercased constant
    // symbol contains "pokuta". That test comes first, so a symbol holding both "pokuta" and
    // "penále" takes this branch.
    if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(UCT_UCET)) != 0) {
        // A zero booked total for the category skips every comparison, so the full row amount goes
        // to export without any prompt.
        if (this.UCT_POKUTA5 != 0) {
            if (UCT_SUMA != this.UCT_POKUTA5) {
                // Only the difference is exported from here on. For example, a row amount of 150
                // with UCT_POKUTA5 at 100 leaves UCT_SUMA at 50, and the prompt shows 150, 100 and
                // 50.
                UCT_SUMA = UCT_SUMA - this.UCT_POKUTA5;
                // The message re-reads the Amount column because UCT_SUMA already holds the
                // difference. A false answer returns this with nothing exported and no rollback
                // sent.
                if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                    "Chceš pokračovať ?",
                    "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                })) {
                    return this;
                }
            }
            else {
                // Equal amounts mean the row matches the booked total exactly, so the transfer is
                // refused outright rather than offered as a zero difference.
                Utilities.Functions.OZT(new XSharp.__Usual[] {
                    "Upozornenie",
                    "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_POKUTA5)) + ", zaúčtovanie je blokované."
                });
                return this;
            }
        }
    }
    else {
        // This has the same structure as the pokuta branch and compares against UCT_PENALE5. It is
        // reached only when "pokuta" is absent from the symbol.
        if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(UCT_UCET)) != 0) {
            if (this.UCT_PENALE5 != 0) {
                if (UCT_SUMA != this.UCT_PENALE5) {
                    // For example, a row amount of 40 against UCT_PENALE5 of 10 would export 30
                    // after confirmation.
                    UCT_SUMA = UCT_SUMA - this.UCT_PENALE5;
                    if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_PENALE5)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                    })) {
                        return this;
                    }
                }
                else {
                    Utilities.Functions.OZT(new XSharp.__Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_PENALE5)) + ", zaúčtovanie je blokované."
                    });
                    return this;
                }
            }
        }
        else {
            // Any constant symbol matching neither word falls through to the month's general total
            // UCT_SUMA5, with the same zero, equal and different cases.
            if (this.UCT_SUMA5 != 0) {
                if (UCT_SUMA != this.UCT_SUMA5) {
                    UCT_SUMA = UCT_SUMA - this.UCT_SUMA5;
                    if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_SUMA5)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                    })) {
                        return this;
                    }
                }
                else {
                    Utilities.Functions.OZT(new XSharp.__Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_SUMA5)) + ", zaúčtovanie je blokované."
                    });
                    return this;
                }
            }
        }
    }
    // The first argument, 5, is passed as the month number. On a false result, Rollback is sent to
    // the shell window and NIL is returned, so the booked list is not refreshed.
    if (!(bool)this.ExportPredpisuMes(5, UCT_SUMA, UCT_UCET, uct_popis)) {
        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
        return XSharp.__Usual._NIL;
    }
    //ok - predpis je fajn tak sa zapíše
    this.NaplnListViewUct();

    // This is reached after a successful export and refresh. The decline and blocked exits also
    // return this, while NIL marks the empty-list, no-selection and failed-export exits.
    return this;
}
/// <summary>
/// This handler mirrors btnMaj step for step for March, using oDCListViewDan3, the totals ending in
/// 3 and month number 3. Keeping the two in step means editing both.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual btnMarec(params XSharp.__Usual[] g) {
    XSharp.__Float UCT_SUMA;
    string UCT_UCET = "";
    string uct_popis = "";
    VO.ListViewItem lvi;
    // An empty March list warns and returns NIL, just like the May handler.
    if (this.oDCListViewDan3.ItemCount == 0) {
        Utilities.Functions.OZT(new XSharp.__Usual[] {
            "Upozornenie",
            "Žiadny predpis pre marec"
        });
        return XSharp.__Usual._NIL;
    }
    // A null item after unwrapping means no row is selected, so the user is asked to pick one.
    lvi = (VO.ListViewItem)XSharp.__Usual.ToObject(this.oDCListViewDan3.GetSelectedItem());
    if (lvi == null) {
        Utilities.Functions.OZT(new XSharp.__Usual[] {
            "Upozornenie",
            "Vyber konkrétnu položku pre prenos"
        });
        return XSharp.__Usual._NIL;
    }
    // The amount, constant symbol and description are read from the same columns as in May.
    UCT_SUMA = (XSharp.__Float)lvi.GetValue(ListColumns.Amount);
    UCT_UCET = (string)lvi.GetValue(ListColumns.ConstantSymbol);
    uct_popis = (string)lvi.GetValue(ListColumns._popis);
    // The category order is again pokuta, then penále, then the general total, so a symbol holding
    // both words takes the pokuta branch.
    if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(UCT_UCET)) != 0) {
        if (this.UCT_POKUTA3 != 0) {
            if (UCT_SUMA != this.UCT_POKUTA3) {
                // For example, an amount of 80 against UCT_POKUTA3 of 30 exports 50 after
                // confirmation, while against 80 the else branch blocks the transfer.
                UCT_SUMA = UCT_SUMA - this.UCT_POKUTA3;
                if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                    "Chceš pokračovať ?",
                    "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_POKUTA3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                })) {
                    // Declining the prompt leaves everything unchanged and returns this, not NIL.
                    return this;
                }
            }
            else {
                Utilities.Functions.OZT(new XSharp.__Usual[] {
                    "Upozornenie",
                    "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_POKUTA3)) + ", zaúčtovanie je blokované."
                });
                return this;
            }
        }
    }
    else {
        if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(UCT_UCET)) != 0) {
            // A zero UCT_PENALE3 sends the full amount to export without any prompt.
            if (this.UCT_PENALE3 != 0) {
                if (UCT_SUMA != this.UCT_PENALE3) {
                    UCT_SUMA = UCT_SUMA - this.UCT_PENALE3;
                    if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_PENALE3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                    })) {
                        return this;
                    }
                }
                else {
                    Utilities.Functions.OZT(new XSharp.__Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_PENALE3)) + ", zaúčtovanie je blokované."
                    });
                    return this;
                }
            }
        }
        else {
            if (this.UCT_SUMA3 != 0) {
                if (UCT_SUMA != this.UCT_SUMA3) {
                    // The general-total case subtracts UCT_SUMA3 before the prompt, so the
                    // prompt's last figure is what gets exported.
                    UCT_SUMA = UCT_SUMA - this.UCT_SUMA3;
                    if (!(bool)Utilities.Functions.OznamOtazka(new XSharp.__Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_SUMA3)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA)) + " ?"
                    })) {
                        return this;
                    }
                }
                else {
                    Utilities.Functions.OZT(new XSharp.__Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvi.GetValue(ListColumns.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.UCT_SUMA3)) + ", zaúčtovanie je blokované."
                    });
                    return this;
                }
            }
        }
    }
    // Month 3 goes to ExportPredpisuMes here; failure sends Rollback and skips the list refresh,
    // just as in btnMaj.
    if (!(bool)this.ExportPredpisuMes(3, UCT_SUMA, UCT_UCET, uct_popis)) {
        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
        return XSharp.__Usual._NIL;
    }
    //ok - predpis je fajn tak sa zapíše
    this.NaplnListViewUct();

    // This is returned only on the success path at this point; the earlier returns of this cover a
    // declined prompt or a blocked transfer.
    return this;
}
}
