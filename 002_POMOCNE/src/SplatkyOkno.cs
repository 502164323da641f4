/*
 * Stores the name of the edit control that last gained focus in a shared global string; a nested
 * accumulator keeps a running sum.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class SplatkyOkno : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        // Falls back to NIL when no event argument is passed.
        __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
        // Losing focus leaves the stored name unchanged.
        if ((bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            Global.Functions.pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    private sealed class Accumulator
    {
        public __Usual sumaspl;

        /// <summary>
        /// Returns the updated sum; AddTotal computes the same thing.
        /// </summary>
        internal __Usual AddAmount(__Usual amount) => sumaspl = sumaspl + amount;

        internal __Usual AddTotal(__Usual amount) => sumaspl = sumaspl + amount;
    }
}
