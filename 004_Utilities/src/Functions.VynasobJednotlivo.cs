/*
 * Rounds numbers by a two-character code and sums a rounded amount a set number of times.
 * ZaokrSamo reads the first character of pDruh to pick a rounding family (D, H or M) and the
 * second to pick 0 to 3 decimals, then passes the value to a matching helper or to RT.Round; any
 * unknown code is logged and yields 0. The three VynasobJednotlivo variants round suma once per
 * iteration and add it to an accumulator pocetKrat times, so the result is the rounded amount
 * times the count, not the rounded product. The methods share no state and can be called in any
 * order.
 */
using XSharp;
using XSharp.Internal;
using System.Windows.Forms;
using RT = XSharp.RT.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        // ----------------------------------------------------------------------
        // Zaokruhli cislo pValue podla druhu pDruh. Prvy znak urcuje, ci ide
        // o Dan. (D), Hore (H) alebo Mat. (M) zaokruhlenie, druhy znak pocet
        // miest po odkriku (0 az 3).
        // Priklad pouzitia: ZaokrSamo("M3",1.234567) vrati 1.235
        // ----------------------------------------------------------------------
        [ClipperCallingConvention(new string[] { "pDruh", "pValue" })]
        public static __Usual ZaokrSamo(params __Usual[] x)
        {
            // With the Clipper calling convention the arguments arrive as an array that may be
            // null or shorter than two, so missing positions become NIL rather than causing an
            // index error.
            int pocet = x != null ? x.Length : 0;
            __Usual pDruh = pocet >= 1 ? x[0] : __Usual._NIL;
            __Usual pValue = pocet >= 2 ? x[1] : __Usual._NIL;
            __Float x1cislo;
            // Only the first two characters are ever inspected, so a longer code such as "M2X"
            // behaves like "M2".
            if (RT.SubStr(pDruh, 1, 1) == "D")      // D - dan.zaokruhlenie  (0 - 3 miesta po odkriku)
            {
                if (RT.SubStr(pDruh, 2, 1) == "0")
                {
                    // RT.Integer keeps only the whole part, so 7.9 becomes 7 here.
                    x1cislo = (__Float)RT.Integer(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "1")
                {
                    x1cislo = (__Float)EuroOdsekni1(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "2")
                {
                    x1cislo = (__Float)EuroOdsekni(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "3")
                {
                    x1cislo = (__Float)EuroOdsekni3(pValue);
                }
                else
                {
                    LogMessage((__Usual)"ZaokrSamo:" + pDruh, (__Usual)"Neexistujúci počet miest zaokrúhlenia (0,1,2,3)");
                    // Returning 0 on a bad digit means a caller cannot tell an invalid code from a
                    // genuine zero result; only the log entry shows the difference.
                    return (__Usual)0;
                }
            }
            else if (RT.SubStr(pDruh, 1, 1) == "H")  // H - hore dan.zaokruhlenie
            {
                if (RT.SubStr(pDruh, 2, 1) == "0")
                {
                    x1cislo = (__Float)IntHore(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "1")
                {
                    x1cislo = (__Float)EuroOdsekniHore1(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "2")
                {
                    x1cislo = (__Float)EuroOdsekniHore(pValue);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "3")
                {
                    x1cislo = (__Float)EuroOdsekniHore3(pValue);
                }
                else
                {
                    LogMessage((__Usual)"ZaokrSamo:" + pDruh, (__Usual)"Neexistujúci počet miest zaokrúhlenia (0,1,2,3)");
                    return (__Usual)0;
                }
            }
            else if (RT.SubStr(pDruh, 1, 1) == "M") // M - matemat. zaokruhlenie
            {
                if (RT.SubStr(pDruh, 2, 1) == "0")
                {
                    // Worked example: "M1" with 2.46 reaches the next branch and gives
                    // RT.Round(2.46, 1) = 2.5.
                    x1cislo = (__Float)RT.Round(pValue, 0);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "1")
                {
                    x1cislo = (__Float)RT.Round(pValue, 1);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "2")
                {
                    x1cislo = (__Float)RT.Round(pValue, 2);
                }
                else if (RT.SubStr(pDruh, 2, 1) == "3")
                {
                    x1cislo = (__Float)RT.Round(pValue, 3);
                }
                else
                {
                    LogMessage((__Usual)"ZaokrSamo:" + pDruh, (__Usual)"Neexistujúci počet miest zaokrúhlenia (0,1,2,3)");
                    return (__Usual)0;
                }
            }
            else
            {
                // Reached for any first character other than D, H or M, and this branch also
                // returns 0.
                LogMessage((__Usual)"ZaokrSamo:" + pDruh, (__Usual)"Neexistujúci druh zaokrúhlenia (D,H,M)");
                return (__Usual)0;
            }
            // Reached only after one of the twelve branches has assigned x1cislo, because every
            // failure path has already returned.
            return (__Usual)x1cislo;
        }

        // -------------------------------------------------------------------------
        // Posobi ako funckia, ktora nasobi cislo pocetKrat krat a kazde nasobenie je predtym
        // zaokruhlene. Vysledok operacie sa vrati.
        // -------------------------------------------------------------------------
        public static __Usual VynasobJednotlivo(__Float suma, int pocetKrat)
        {
            // The accumulator starts at zero with two declared decimals, so a pocetKrat of zero or
            // less skips the loop and returns this zero.
            __Float vysledok = new __Float(0d, 0, 2);
            for (int nasobok = 1; nasobok <= pocetKrat; nasobok++)
            {
                // suma is rounded on every pass, but it does not change inside the loop, so each
                // pass adds the same rounded value.
                vysledok += (__Float)EuroOdsekni((__Usual)suma);
            }
            return (__Usual)vysledok;
        }

        // -------------------------------------------------------------------------
        // Posobi ako funckia, ktora nasobi cislo pocetKrat krat a kazde nasobenie je predtym
        // zaokruhlene. Vysledok operacie sa vrati. Zaokruhluje sa matematicky 
        // -------------------------------------------------------------------------
        public static __Usual VynasobJednotlivoMat10(__Float suma, int pocetKrat)
        {
            __Float vysledok = new __Float(0d, 0, 2);
            for (int nasobok = 1; nasobok <= pocetKrat; nasobok++)
            {
                // Example: suma 1.24 with pocetKrat 3 adds 1.2 three times for 3.6, whereas
                // rounding the product 3.72 to one decimal would give 3.7.
                vysledok += (__Float)RT.Round((__Usual)suma, 1);
            }
            return (__Usual)vysledok;
        }

        // -------------------------------------------------------------------------
        // Posobi ako funckia, ktora nasobi cislo pocetKrat krat a kazde nasobenie je predtym
        // zaokruhlene. Vysledok operacie sa vrati. Zaokruhluje sa smerom hore
        // -------------------------------------------------------------------------
        public static __Usual VynasobJednotlivoHore10(__Float suma, int pocetKrat)
        {
            __Float vysledok = new __Float(0d, 0, 2);
            for (int nasobok = 1; nasobok <= pocetKrat; nasobok++)
            {
                // Scaling by 10, taking Ceil and dividing back rounds up to one decimal: 1.21
                // becomes 12.1, then 13, then 1.3. For negative amounts Ceil moves toward zero, so
                // -1.21 becomes -1.2.
                vysledok += (__Float)(RT.Ceil((__Usual)(suma * (__Float)10)) / (__Usual)10);
            }
            return (__Usual)vysledok;
        }
    }
}
