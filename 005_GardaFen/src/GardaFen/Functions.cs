using System;
using System.Runtime.CompilerServices;
using XSharp;

namespace GardaFen
{
    public static class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual _KontrolaVerzie ([CompilerGenerated] params __Usual[] x) 
            {
            __Usual cKT  = ">>>verzia";
            // The comma-separated district list is fixed at build time; the local above it is
            // never read.
            return (__Usual)("Severná,Južná,Východná,Západná,Horná,Dolná");
        }
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnInfo ([CompilerGenerated] params __Usual[] x)
        {
            String info = "";

            info = "Dolná------------------------------------------------\n";
            return (__Usual)(info);
        }
                
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnUhrady ([CompilerGenerated] params __Usual[] x)
        {
            // Inexact equality compares only as far as the literal, so any format string beginning
            // with "VEREJ" matches. Either that or an active property-tax flag moves the shell
            // window on.
            if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ") || Global.Functions.G_DANZNEHN) {
                // The call is late-bound by name, so a misspelt or renamed method is caught only
                // at runtime.
                XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "NastavDatumDoruceniaNextForm", new __Usual[0]);
            }
            return __Usual._NIL;
        }

    }
}
