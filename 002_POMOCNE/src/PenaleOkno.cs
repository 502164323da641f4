/*
 * Exposes the fields of the record behind a VO DataWindow as named, late-bound __Usual properties,
 * and opens a second panel from a button method. Each property is a thin pass-through: its getter
 * reads the field by a symbol built from a fixed uppercase name, and its setter writes the given
 * value back under the same name, so the class caches no values. The fields come in numbered
 * families of up to twelve (I_SPL, PEN, UHR, VSADZBA, ZO_SUMY) plus single fields. btnSadzbaECB
 * builds a PnlSadzbaECB from this window, stores it in a shared global, sets its position and
 * frame options, then shows it.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

public partial class PenaleOkno : VO.DataWindow
{
    /// <summary>
    /// Reads and writes field I_SPL12. Here the property name and the field name differ, so search
    /// by the string inside the symbol, not by the property name. The field is found by name at run
    /// time, so a typo in that string gets no compile-time check.
    /// </summary>
    public virtual __Usual SplitAmount12
    {
        // A new __Symbol is built on every access. The result is an untyped __Usual, so callers
        // must convert it to whatever type the field actually holds.
        get { return FIELDGET(new __Symbol("I_SPL12")); }
        set { FIELDPUT(new __Symbol("I_SPL12"), value); }
    }

    /// <summary>
    /// SplitAmount2 through SplitAmount9 follow the same pattern, each tied to the I_SPL field with
    /// the same number.
    /// </summary>
    public virtual __Usual SplitAmount2
    {
        get { return FIELDGET(new __Symbol("I_SPL2")); }
        set { FIELDPUT(new __Symbol("I_SPL2"), value); }
    }

    public virtual __Usual SplitAmount3
    {
        get { return FIELDGET(new __Symbol("I_SPL3")); }
        set { FIELDPUT(new __Symbol("I_SPL3"), value); }
    }

    public virtual __Usual SplitAmount4
    {
        get { return FIELDGET(new __Symbol("I_SPL4")); }
        set { FIELDPUT(new __Symbol("I_SPL4"), value); }
    }

    public virtual __Usual SplitAmount5
    {
        get { return FIELDGET(new __Symbol("I_SPL5")); }
        set { FIELDPUT(new __Symbol("I_SPL5"), value); }
    }

    public virtual __Usual SplitAmount6
    {
        get { return FIELDGET(new __Symbol("I_SPL6")); }
        set { FIELDPUT(new __Symbol("I_SPL6"), value); }
    }

    public virtual __Usual SplitAmount7
    {
        get { return FIELDGET(new __Symbol("I_SPL7")); }
        set { FIELDPUT(new __Symbol("I_SPL7"), value); }
    }

    public virtual __Usual SplitAmount8
    {
        get { return FIELDGET(new __Symbol("I_SPL8")); }
        set { FIELDPUT(new __Symbol("I_SPL8"), value); }
    }

    public virtual __Usual SplitAmount9
    {
        get { return FIELDGET(new __Symbol("I_SPL9")); }
        set { FIELDPUT(new __Symbol("I_SPL9"), value); }
    }

    /// <summary>
    /// From here the single fields map one to one onto names that match the property apart from
    /// letter case, e.g. IbaUhradene reads and writes IBAUHRADENE.
    /// </summary>
    public virtual __Usual IbaUhradene
    {
        get { return FIELDGET(new __Symbol("IBAUHRADENE")); }
        // The setter writes the value as given through FIELDPUT, with no range or type check in
        // this class.
        set { FIELDPUT(new __Symbol("IBAUHRADENE"), value); }
    }

    public virtual __Usual KS
    {
        get { return FIELDGET(new __Symbol("KS")); }
        set { FIELDPUT(new __Symbol("KS"), value); }
    }

    public virtual __Usual manprepocet
    {
        get { return FIELDGET(new __Symbol("MANPREPOCET")); }
        set { FIELDPUT(new __Symbol("MANPREPOCET"), value); }
    }

    /// <summary>
    /// nulujpenale and manprepocet are ordinary field pass-throughs like the rest; nothing in this
    /// class reacts to their values.
    /// </summary>
    public virtual __Usual nulujpenale
    {
        get { return FIELDGET(new __Symbol("NULUJPENALE")); }
        set { FIELDPUT(new __Symbol("NULUJPENALE"), value); }
    }

    /// <summary>
    /// Penalty1 to Penalty12 map to PEN1 to PEN12. They are declared in text order (1, 10, 11, 12,
    /// 2, …), so the number in the property name, not its place in the class, tells which field it
    /// reaches.
    /// </summary>
    public virtual __Usual Penalty1
    {
        get { return FIELDGET(new __Symbol("PEN1")); }
        set { FIELDPUT(new __Symbol("PEN1"), value); }
    }

    public virtual __Usual Penalty10
    {
        get { return FIELDGET(new __Symbol("PEN10")); }
        set { FIELDPUT(new __Symbol("PEN10"), value); }
    }

    public virtual __Usual Penalty11
    {
        get { return FIELDGET(new __Symbol("PEN11")); }
        set { FIELDPUT(new __Symbol("PEN11"), value); }
    }

    public virtual __Usual Penalty12
    {
        get { return FIELDGET(new __Symbol("PEN12")); }
        set { FIELDPUT(new __Symbol("PEN12"), value); }
    }

    public virtual __Usual Penalty2
    {
        get { return FIELDGET(new __Symbol("PEN2")); }
        set { FIELDPUT(new __Symbol("PEN2"), value); }
    }

    public virtual __Usual Penalty3
    {
        get { return FIELDGET(new __Symbol("PEN3")); }
        set { FIELDPUT(new __Symbol("PEN3"), value); }
    }

    public virtual __Usual Penalty4
    {
        get { return FIELDGET(new __Symbol("PEN4")); }
        set { FIELDPUT(new __Symbol("PEN4"), value); }
    }

    public virtual __Usual Penalty5
    {
        get { return FIELDGET(new __Symbol("PEN5")); }
        set { FIELDPUT(new __Symbol("PEN5"), value); }
    }

    public virtual __Usual Penalty6
    {
        get { return FIELDGET(new __Symbol("PEN6")); }
        set { FIELDPUT(new __Symbol("PEN6"), value); }
    }

    public virtual __Usual Penalty7
    {
        get { return FIELDGET(new __Symbol("PEN7")); }
        set { FIELDPUT(new __Symbol("PEN7"), value); }
    }

    public virtual __Usual Penalty8
    {
        get { return FIELDGET(new __Symbol("PEN8")); }
        set { FIELDPUT(new __Symbol("PEN8"), value); }
    }

    public virtual __Usual Penalty9
    {
        get { return FIELDGET(new __Symbol("PEN9")); }
        set { FIELDPUT(new __Symbol("PEN9"), value); }
    }

    /// <summary>
    /// pol_sadzba, pov_rodcis and povpenale keep the underscores and spelling of their fields, only
    /// upper-cased in the symbol.
    /// </summary>
    public virtual __Usual pol_sadzba
    {
        get { return FIELDGET(new __Symbol("POL_SADZBA")); }
        set { FIELDPUT(new __Symbol("POL_SADZBA"), value); }
    }

    public virtual __Usual pov_rodcis
    {
        get { return FIELDGET(new __Symbol("POV_RODCIS")); }
        set { FIELDPUT(new __Symbol("POV_RODCIS"), value); }
    }

    public virtual __Usual povpenale
    {
        get { return FIELDGET(new __Symbol("POVPENALE")); }
        set { FIELDPUT(new __Symbol("POVPENALE"), value); }
    }

    public virtual __Usual pozn
    {
        get { return FIELDGET(new __Symbol("POZN")); }
        set { FIELDPUT(new __Symbol("POZN"), value); }
    }

    public virtual __Usual PRAV
    {
        get { return FIELDGET(new __Symbol("PRAV")); }
        set { FIELDPUT(new __Symbol("PRAV"), value); }
    }

    public virtual __Usual PRIEZVISKO
    {
        get { return FIELDGET(new __Symbol("PRIEZVISKO")); }
        set { FIELDPUT(new __Symbol("PRIEZVISKO"), value); }
    }

    /// <summary>
    /// RODCIS and rodcis1 are two separate fields, RODCIS and RODCIS1, so writing one leaves the
    /// other unchanged.
    /// </summary>
    public virtual __Usual RODCIS
    {
        get { return FIELDGET(new __Symbol("RODCIS")); }
        set { FIELDPUT(new __Symbol("RODCIS"), value); }
    }

    public virtual __Usual rodcis1
    {
        get { return FIELDGET(new __Symbol("RODCIS1")); }
        set { FIELDPUT(new __Symbol("RODCIS1"), value); }
    }

    /// <summary>
    /// sumapen is stored as its own field SUMAPEN. This class does not compute it from the PEN
    /// fields, so any total must be written explicitly.
    /// </summary>
    public virtual __Usual sumapen
    {
        get { return FIELDGET(new __Symbol("SUMAPEN")); }
        set { FIELDPUT(new __Symbol("SUMAPEN"), value); }
    }

    /// <summary>
    /// Payment1 to Payment12 map to UHR1 to UHR12, declared in the same text order as the Penalty
    /// family.
    /// </summary>
    public virtual __Usual Payment1
    {
        get { return FIELDGET(new __Symbol("UHR1")); }
        set { FIELDPUT(new __Symbol("UHR1"), value); }
    }

    public virtual __Usual Payment10
    {
        get { return FIELDGET(new __Symbol("UHR10")); }
        set { FIELDPUT(new __Symbol("UHR10"), value); }
    }

    public virtual __Usual Payment11
    {
        get { return FIELDGET(new __Symbol("UHR11")); }
        set { FIELDPUT(new __Symbol("UHR11"), value); }
    }

    public virtual __Usual Payment12
    {
        get { return FIELDGET(new __Symbol("UHR12")); }
        set { FIELDPUT(new __Symbol("UHR12"), value); }
    }

    public virtual __Usual Payment2
    {
        get { return FIELDGET(new __Symbol("UHR2")); }
        set { FIELDPUT(new __Symbol("UHR2"), value); }
    }

    public virtual __Usual Payment3
    {
        get { return FIELDGET(new __Symbol("UHR3")); }
        set { FIELDPUT(new __Symbol("UHR3"), value); }
    }

    public virtual __Usual Payment4
    {
        get { return FIELDGET(new __Symbol("UHR4")); }
        set { FIELDPUT(new __Symbol("UHR4"), value); }
    }

    public virtual __Usual Payment5
    {
        get { return FIELDGET(new __Symbol("UHR5")); }
        set { FIELDPUT(new __Symbol("UHR5"), value); }
    }

    public virtual __Usual Payment6
    {
        get { return FIELDGET(new __Symbol("UHR6")); }
        set { FIELDPUT(new __Symbol("UHR6"), value); }
    }

    public virtual __Usual Payment7
    {
        get { return FIELDGET(new __Symbol("UHR7")); }
        set { FIELDPUT(new __Symbol("UHR7"), value); }
    }

    public virtual __Usual Payment8
    {
        get { return FIELDGET(new __Symbol("UHR8")); }
        set { FIELDPUT(new __Symbol("UHR8"), value); }
    }

    public virtual __Usual Payment9
    {
        get { return FIELDGET(new __Symbol("UHR9")); }
        set { FIELDPUT(new __Symbol("UHR9"), value); }
    }

    /// <summary>
    /// uhrady (UHRADY) and zuhrady (ZUHRADY) are distinct fields, as are the numbered UHR fields
    /// behind the Payment properties.
    /// </summary>
    public virtual __Usual uhrady
    {
        get { return FIELDGET(new __Symbol("UHRADY")); }
        set { FIELDPUT(new __Symbol("UHRADY"), value); }
    }

    public virtual __Usual ulava
    {
        get { return FIELDGET(new __Symbol("ULAVA")); }
        set { FIELDPUT(new __Symbol("ULAVA"), value); }
    }

    /// <summary>
    /// VatRate1 to VatRate12 map to VSADZBA1 to VSADZBA12, again in text order, so VatRate10 sits
    /// right after VatRate1.
    /// </summary>
    public virtual __Usual VatRate1
    {
        get { return FIELDGET(new __Symbol("VSADZBA1")); }
        set { FIELDPUT(new __Symbol("VSADZBA1"), value); }
    }

    public virtual __Usual VatRate10
    {
        get { return FIELDGET(new __Symbol("VSADZBA10")); }
        set { FIELDPUT(new __Symbol("VSADZBA10"), value); }
    }

    public virtual __Usual VatRate11
    {
        get { return FIELDGET(new __Symbol("VSADZBA11")); }
        set { FIELDPUT(new __Symbol("VSADZBA11"), value); }
    }

    public virtual __Usual VatRate12
    {
        get { return FIELDGET(new __Symbol("VSADZBA12")); }
        set { FIELDPUT(new __Symbol("VSADZBA12"), value); }
    }

    public virtual __Usual VatRate2
    {
        get { return FIELDGET(new __Symbol("VSADZBA2")); }
        set { FIELDPUT(new __Symbol("VSADZBA2"), value); }
    }

    public virtual __Usual VatRate3
    {
        get { return FIELDGET(new __Symbol("VSADZBA3")); }
        set { FIELDPUT(new __Symbol("VSADZBA3"), value); }
    }

    public virtual __Usual VatRate4
    {
        get { return FIELDGET(new __Symbol("VSADZBA4")); }
        set { FIELDPUT(new __Symbol("VSADZBA4"), value); }
    }

    public virtual __Usual VatRate5
    {
        get { return FIELDGET(new __Symbol("VSADZBA5")); }
        set { FIELDPUT(new __Symbol("VSADZBA5"), value); }
    }

    public virtual __Usual VatRate6
    {
        get { return FIELDGET(new __Symbol("VSADZBA6")); }
        set { FIELDPUT(new __Symbol("VSADZBA6"), value); }
    }

    public virtual __Usual VatRate7
    {
        get { return FIELDGET(new __Symbol("VSADZBA7")); }
        set { FIELDPUT(new __Symbol("VSADZBA7"), value); }
    }

    public virtual __Usual VatRate8
    {
        get { return FIELDGET(new __Symbol("VSADZBA8")); }
        set { FIELDPUT(new __Symbol("VSADZBA8"), value); }
    }

    public virtual __Usual VatRate9
    {
        get { return FIELDGET(new __Symbol("VSADZBA9")); }
        set { FIELDPUT(new __Symbol("VSADZBA9"), value); }
    }

    /// <summary>
    /// zo_sumy1 to zo_sumy12 keep the field name itself as the property name, e.g. zo_sumy7 reads
    /// ZO_SUMY7.
    /// </summary>
    public virtual __Usual zo_sumy1
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY1")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY1"), value); }
    }

    public virtual __Usual zo_sumy10
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY10")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY10"), value); }
    }

    public virtual __Usual zo_sumy11
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY11")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY11"), value); }
    }

    public virtual __Usual zo_sumy12
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY12")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY12"), value); }
    }

    public virtual __Usual zo_sumy2
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY2")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY2"), value); }
    }

    public virtual __Usual zo_sumy3
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY3")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY3"), value); }
    }

    public virtual __Usual zo_sumy4
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY4")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY4"), value); }
    }

    public virtual __Usual zo_sumy5
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY5")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY5"), value); }
    }

    public virtual __Usual zo_sumy6
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY6")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY6"), value); }
    }

    public virtual __Usual zo_sumy7
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY7")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY7"), value); }
    }

    public virtual __Usual zo_sumy8
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY8")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY8"), value); }
    }

    public virtual __Usual zo_sumy9
    {
        get { return FIELDGET(new __Symbol("ZO_SUMY9")); }
        set { FIELDPUT(new __Symbol("ZO_SUMY9"), value); }
    }

    public virtual __Usual zuhrady
    {
        get { return FIELDGET(new __Symbol("ZUHRADY")); }
        set { FIELDPUT(new __Symbol("ZUHRADY"), value); }
    }

    /// <summary>
    /// zvysok reads and writes ZVYSOK like any other single field. This class does not derive it
    /// from payments or penalties.
    /// </summary>
    public virtual __Usual zvysok
    {
        get { return FIELDGET(new __Symbol("ZVYSOK")); }
        set { FIELDPUT(new __Symbol("ZVYSOK"), value); }
    }

    /// <summary>
    /// The attribute with an empty name list gives the method the Clipper calling convention, so
    /// late-bound callers may pass any number of arguments. They arrive in x and are ignored.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnSadzbaECB(params __Usual[] x)
    {
        // The panel's constructor receives this window as its argument. The new panel replaces
        // whatever Global.Functions.oMainWindow held before, so any other code that reads that
        // global sees this panel from now on.
        Global.Functions.oMainWindow = new PnlSadzbaECB(new __Usual(this));
        // Origin is assigned late-bound, by property name at run time, to the point (50, 50)
        // before the panel is shown, so it opens at that position.
        IVarPut(Global.Functions.oMainWindow, "Origin", new __Usual(new Point(50, 50)));
        // Send invokes methods by name at run time. The system menu and the minimize box are
        // turned off before Show, so the panel first appears already without them.
        Send(new __Usual(Global.Functions.oMainWindow), "EnableSystemMenu", false);
        Send(new __Usual(Global.Functions.oMainWindow), "EnableMinBox", false);
        // Show comes last, so all the settings above are in place before the panel becomes
        // visible.
        Send(new __Usual(Global.Functions.oMainWindow), "Show");
        // Always returns NIL, so callers get no success or failure result from opening the panel.
        return __Usual._NIL;
    }
}
