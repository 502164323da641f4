using XSharp;

public partial class ShellOkno_external_class : ShellOkno
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "tlac" })]
    public virtual __Usual ZmluvyZostava(params __Usual[] x)
    {
        // A null argument array counts as no arguments, so the first argument falls back to NIL
        // instead of throwing.
        int an = x != null ? x.Length : 0;
        __Usual ao = an >= 1 ? x[0] : __Usual._NIL;
        bool ap;
        // Only an exact version-string match picks the PB variant; every other version uses the
        // Qualario report.
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Podunajské Fendano"))
        {
            ap = ZmluvyZostavaPB(ao);
        }
        else
        {
            ap = ZmluvyZostavaQualario(ao);
        }
        return ap;
    }
}
