/*
 * Handles a double-click on this data window: unless the caption contains "oprava", it calls
 * Rôzne_Obraz in browse view and Rôzne_Riadok otherwise.
 */
using System.Runtime.CompilerServices;
using VO;
using XSharp;
using XSharp.Core;
using XSharp.Internal;

public partial class UrokOkno : DataWindow
{
    [ClipperCallingConventionAttribute(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick([CompilerGenerated] params __Usual[] x)
    {
        int argCount;
        // A null or empty argument array is accepted and leaves the mouse event as NIL.
        if (x == null)
        {
            argCount = 0;
        }
        else
        {
            argCount = x.Length;
        }
        __Usual mouseEventArg;
        if (argCount < 1)
        {
            mouseEventArg = __Usual._NIL;
        }
        else
        {
            mouseEventArg = x[0];
        }
        __Usual oMouseEvent = mouseEventArg;
        int isBrowse;
        if (!(CurrentView == new __Symbol("BROWSEVIEW")))
        {
            isBrowse = 0;
        }
        else
        {
            isBrowse = 1;
        }
        __Usual lBrowse = isBrowse != 0;
        // At gives a 1-based position or 0 when absent, so "< 1" means the caption lacks "oprava".
        if (XSharp.Core.Functions.At("oprava", (string)Caption) < 1u)
        {
            if (!lBrowse)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return this;
    }
}
