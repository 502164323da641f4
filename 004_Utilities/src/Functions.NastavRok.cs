/*
 * Sets the shared year strings from the optional first argument or from the year of GToDay,
 * derives the previous year and fixes the date epoch.
 */
using XSharp;
using USUAL = XSharp.__Usual;

namespace Utilities
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "lrok" })]
        public static USUAL NastavRok(params USUAL[] x)
        {
            int argCount = x != null ? x.Length : 0;
            // A missing argument counts as NIL, so the current-year branch runs.
            USUAL gRok = argCount >= 1 ? x[0] : USUAL._NIL;

            if (USUAL.__InexactNotEquals(gRok, USUAL._NIL))
                Global.Functions.G_ROK = (string)gRok; // iz argumenta
            else
                Global.Functions.G_ROK = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new USUAL[] { (USUAL)XSharp.RT.Functions.Year(Global.Functions.GToDay) })); // aktualna

            Global.Functions.A_ROK = Global.Functions.G_ROK;

            // Parses G_ROK and formats it back trimmed, so "2024" yields "2023".
            Global.Functions.G_ROK_OLD = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new USUAL[] { XSharp.RT.Functions.Val(Global.Functions.G_ROK) - (USUAL)1 }));

            // Two-digit years then resolve to 2000 through 2099.
            XSharp.Core.Functions.SetEpoch(2000u);

            return USUAL._NIL;
        }
    }
}
