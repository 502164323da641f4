/*
 * Cuts and rounds numbers to fixed decimals, mostly for euro amounts. Most functions format the
 * number with RT.Str at a fixed width, find the decimal separator (comma or point) with Core.At,
 * cut or raise the text, and read it back with RT.Val, so a plain cut goes toward zero.
 * EuroOdsekni picks its mode from the global G_EuroDHM. When G_zaokr_5centov is set, it passes
 * positive results through Zaokr_5centov, and G_MONITOR turns on logging through OZT. The other
 * functions keep one to five decimals, raise to the next step, work on whole numbers, or build an
 * SQL expression.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Cuts the first argument toward zero to two decimals. For example, 12.34567 becomes the
        /// padded text 12.34567, is cut to 12.34 and read back as 12.34, and -7.019 gives -7.01.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual DanOdsekni(params __Usual[] x)
        {
            // Arguments arrive as an array under the Clipper convention, and a missing first
            // argument becomes NIL.
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            // Width 18 with five decimals leaves 12 characters for the sign and integer digits,
            // and the cut below works only on this text.
            cislo = RT.Str(hodnota, 18, 5);

            // At gives the 1-based position, or 0 when the character is absent, so both separators
            // are searched and the cut works with either one.
            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                // Keeps the text before the separator plus at most two digits after it. With the
                // separator at 13, that is characters 1 to 12, the comma, then characters 14 and
                // 15.
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 2);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 2);
            }

            // Val turns the cut text back into a number.
            return RT.Val(cislo);
        }

        /// <summary>
        /// Brings the first argument to cents in the way named by G_EuroDHM. D cuts toward zero, H
        /// raises to the next cent, and M rounds with Round. Any other value is reported, and
        /// positive results may then be snapped to five cents.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekni(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";
            string cislo2 = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Mode D uses the same two-decimal cut as DanOdsekni.
            if (RT.__StringEquals(Global.Functions.G_EuroDHM, "D"))
            {
                // Odsekne desiatinne miesta
                if (ciarka != 0)
                {
                    cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 2);
                }
                else if (bodka != 0)
                {
                    cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 2);
                }
            }
            else if (RT.__StringEquals(Global.Functions.G_EuroDHM, "H"))
            {
                // cislo2 holds the decimals after the comma or point. Only the third decimal decides
                // whether to round up, so 12.34000 gives 12.34, while 12.34500 goes up.
                cislo2 = Core.AllTrim(RT.SubStr(cislo, ciarka + bodka + 1));

                if (RT.__StringEquals(RT.SubStr(cislo2, 3, 1), "0"))
                {
                    //Zaokruhli sa na cely cent
                    cislo = RT.SubStr(cislo, 1, ciarka + bodka + 2);
                }
                else
                {
                    // The amount cut to cents gets one cent more (away from zero), carried into the
                    // euros: 12.34500 gives 12.35, 12.05100 gives 12.06 and 99.99100 gives 100.00.
                    cislo = RT.Str(RT.Val(RT.SubStr(cislo, 1, ciarka + bodka + 2)) + (RT.Val(cislo) < 0 ? -0.01 : 0.01), 18, 2);
                }
            }
            else if (RT.__StringEquals(Global.Functions.G_EuroDHM, "M"))
            {
                // Str without width or decimals formats the rounded value with the runtime
                // defaults, and the later Right checks and Val read that text.
                cislo = RT.Str(RT.Round(hodnota, 2));
            }
            else
            {
                // An unknown mode is only reported, and cislo keeps its five-decimal text, so the
                // input comes back at that precision.
                OZT("EuroDHM=" + Global.Functions.G_EuroDHM, "Neeexistujúce zaokrúhlenie (D,H,M)");
            }

            // Snapping applies only to positive results; zero and negative amounts leave with the
            // value the mode produced.
            if (Global.Functions.G_zaokr_5centov)
            {
                if (RT.Val(cislo) > 0)
                {
                    if (Global.Functions.G_MONITOR)
                    {
                        OZT("EuroOdsekni", cislo);
                    }
                    // Text ending in 0 or 5 already sits on a five-cent step, so only the other
                    // last digits are passed on. After modes D and H, that last character is the
                    // second decimal.
                    if (RT.__StringEquals(Core.Right(cislo, 1), "1") || RT.__StringEquals(Core.Right(cislo, 1), "2") || RT.__StringEquals(Core.Right(cislo, 1), "3") || RT.__StringEquals(Core.Right(cislo, 1), "4") || RT.__StringEquals(Core.Right(cislo, 1), "6") || RT.__StringEquals(Core.Right(cislo, 1), "7") || RT.__StringEquals(Core.Right(cislo, 1), "8") || RT.__StringEquals(Core.Right(cislo, 1), "9"))
                    {
                        // Zaokr_5centov takes and returns text, which the final Val converts.
                        cislo = (string)Zaokr_5centov(cislo);
                    }
                }
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Moves the last digit of an amount given as text onto a five-cent step. 1 and 2 become 0,
        /// 3 and 4 become 5, and 6 and 7 become 5, while 8 and 9 round the whole value to one
        /// decimal. For example, 12.32 gives 12.30, 12.33 and 12.37 give 12.35, and 12.38 gives
        /// 12.4. Any other last character leaves the text unchanged.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cis_str" })]
        public static __Usual Zaokr_5centov(params __Usual[] x)
        {
            __Usual cis_str = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            // Neco holds the incoming text so the log can show it beside the result.
            string Neco = "";
            uint nDlzka;

            Neco = (string)cis_str;
            // The length includes any padding, so Left keeps every character but the last.
            nDlzka = RT.Len(cis_str);
            if (RT.__StringEquals(Core.Right((string)cis_str, 1), "1") || RT.__StringEquals(Core.Right((string)cis_str, 1), "2"))
            {
                cis_str = Core.Left((string)cis_str, nDlzka - 1) + "0";
            }
            else if (RT.__StringEquals(Core.Right((string)cis_str, 1), "3") || RT.__StringEquals(Core.Right((string)cis_str, 1), "4"))
            {
                cis_str = Core.Left((string)cis_str, nDlzka - 1) + "5";
            }
            else if (RT.__StringEquals(Core.Right((string)cis_str, 1), "6") || RT.__StringEquals(Core.Right((string)cis_str, 1), "7"))
            {
                cis_str = Core.Left((string)cis_str, nDlzka - 1) + "5";
            }
            else if (RT.__StringEquals(Core.Right((string)cis_str, 1), "8") || RT.__StringEquals(Core.Right((string)cis_str, 1), "9"))
            {
                // Rounding to one decimal carries into the euros, so 12.98 becomes 13.0. AllTrim
                // removes the spaces around Str's output.
                cis_str = Core.AllTrim(RT.Str(RT.Round(RT.Val((string)cis_str), 1)));
            }
            if (Global.Functions.G_MONITOR)
            {
                // With monitoring on, logs the old and new text side by side.
                OZT("Zaokr_5centov", Neco + " / " + cis_str);
            }

            return cis_str;
        }

        /// <summary>
        /// Cuts toward zero like DanOdsekni but keeps four decimals, so 3.14159 gives 3.1415.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekni4(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 4);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 4);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Cuts toward zero to three decimals, so 2.71828 gives 2.718 and -2.71828 gives -2.718.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekni3(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 3);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 3);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Cuts toward zero to one decimal, so 9.99 gives 9.9.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekni1(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 1);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 1);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Works like the H mode of EuroOdsekni on its own, without reading G_EuroDHM and without
        /// five-cent snapping.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekniHore(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";
            string cislo2 = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Adding both positions gives the separator's position when only one was found, and
            // the text after it holds the five decimals.
            cislo2 = Core.AllTrim(RT.SubStr(cislo, ciarka + bodka + 1));

            if (RT.__StringEquals(RT.SubStr(cislo2, 3, 1), "0"))
            {
                //Zaokruhli sa na cely cent
                cislo = RT.SubStr(cislo, 1, ciarka + bodka + 2);
            }
            else
            {
                // One cent more than the amount cut to cents, away from zero and carried into the euros:
                // 12.05100 gives 12.06 and 99.99100 gives 100.00.
                cislo = RT.Str(RT.Val(RT.SubStr(cislo, 1, ciarka + bodka + 2)) + (RT.Val(cislo) < 0 ? -0.01 : 0.01), 18, 2);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Raises to the next tenth, but decides whether to raise by the third decimal, read the
        /// same way as in EuroOdsekniHore.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekniHore1(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";
            string cislo2 = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            cislo2 = Core.AllTrim(RT.SubStr(cislo, ciarka + bodka + 1));

            if (RT.__StringEquals(RT.SubStr(cislo2, 3, 1), "0"))
            {
                //Zaokruhli sa na cely cent
            }
            else
            {
                // One tenth more than the amount cut to tenths, away from zero: 12.95100 gives 13.0.
                cislo = RT.Str(RT.Val(RT.SubStr(cislo, 1, ciarka + bodka + 1)) + (RT.Val(cislo) < 0 ? -0.1 : 0.1), 18, 1);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Raises to the next thousandth, again deciding by the third decimal, read as in
        /// EuroOdsekniHore.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual EuroOdsekniHore3(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";
            string cislo2 = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            cislo2 = Core.AllTrim(RT.SubStr(cislo, ciarka + bodka + 1));

            if (RT.__StringEquals(RT.SubStr(cislo2, 3, 1), "0"))
            {
                //Zaokruhli sa na cely cent
            }
            else
            {
                // One more in the third decimal than the amount cut to three, away from zero: 12.05100
                // gives 12.052 and 12.99910 gives 13.000.
                cislo = RT.Str(RT.Val(RT.SubStr(cislo, 1, ciarka + bodka + 3)) + (RT.Val(cislo) < 0 ? -0.001 : 0.001), 18, 3);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Cuts toward zero to two decimals with the same steps as DanOdsekni, so 0.999 gives 0.99.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual Odsekni(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            cislo = RT.Str(hodnota, 18, 5);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 2);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 2);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Keeps five decimals from a text made with nine decimals in width 16, which leaves six
        /// characters for the sign and integer digits. For example, 1.2345678 gives 1.23456.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual Odsekni5(params __Usual[] x)
        {
            __Usual hodnota = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            string cislo = "";

            cislo = RT.Str(hodnota, 16, 9);

            uint ciarka = Core.At(",", cislo);
            uint bodka = Core.At(".", cislo);

            // Odsekne desiatinne miesta
            if (ciarka != 0)
            {
                cislo = RT.SubStr(cislo, 1, ciarka - 1) + "," + RT.SubStr(cislo, ciarka + 1, 5);
            }
            else if (bodka != 0)
            {
                cislo = RT.SubStr(cislo, 1, bodka - 1) + "." + RT.SubStr(cislo, bodka + 1, 5);
            }

            return RT.Val(cislo);
        }

        /// <summary>
        /// Lowers a positive number to the multiple of ten at or below it: 57.9 / 10 is 5.79,
        /// Integer makes 5, and times 10 gives 50. Zero and negative values come back unchanged.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual IntDole10(params __Usual[] x)
        {
            __Usual cislo = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

            if (cislo > 0)
            {
                cislo = RT.Integer(cislo / 10) * 10;
            }
            return cislo;
        }

        /// <summary>
        /// Raises a positive value with a fraction to the next whole number, so 12.3 gives 13 and
        /// 12 stays 12. Zero and negatives come back unchanged.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual IntHore(params __Usual[] x)
        {
            __Usual cislo = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

            if (cislo > 0)
            {
                // A fraction is found by comparing both values as text with four decimals, so a
                // fraction that does not show at four decimals leaves the value as given.
                if (RT.Str(RT.Integer(cislo), 15, 4) != RT.Str(cislo, 15, 4))
                {
                    cislo = RT.Integer(cislo) + 1;
                }
            }
            return cislo;
        }

        /// <summary>
        /// Rounds to a whole number with Round at zero decimals, so 2.4 gives 2 and 2.6 gives 3.
        /// </summary>
        [ClipperCallingConvention(new string[] { "cislo" })]
        public static __Usual ZaokrDualSk(params __Usual[] x)
        {
            __Usual cislo = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

            return RT.Round(cislo, 0);
        }

        /// <summary>
        /// Returns SQL text, not a number, with the argument pasted in as text. For the column suma
        /// the result is convert(int,(suma)*100)/100.00, which keeps the whole number of cents and
        /// divides back by 100.00.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pValue" })]
        public static __Usual SQLEuroOdsekni(params __Usual[] x)
        {
            __Usual pValue = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

            return (__Usual)"convert(int,(" + pValue + (__Usual)")*100)/100.00";
        }
    }
}
