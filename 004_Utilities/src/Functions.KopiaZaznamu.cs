/*
 * Provides two helpers for records kept in SQL tables and reached through the shell window's
 * connection. F_KopiaZaznamu duplicates a record: it picks the table and counter column from
 * global settings or the window caption, and copies the source row, found by its tmst, into a
 * temporary dbo.<table>_KOPIA table. It then rewrites the copy's tmst, counter and notes, inserts
 * the copy back, drops the temporary table, commits and reopens the window on the new tmst.
 * AutomatickeVytvorenieDokladu compares a charge amount with the sum of matching type '6'
 * documents and, after confirmation, inserts a correcting document. A failed statement is handled
 * only by rolling back and returning NIL.
 */
using System;
using XSharp;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Kópia aktuálneho záznamu do novej vety s rovnakým VS a znovu otvorenie okna
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pSelf", "pServer" })]
        public static __Usual F_KopiaZaznamu(params __Usual[] args)
        {
            // With the Clipper calling convention, missing trailing arguments become NIL, so pSelf
            // and pServer are NIL when fewer than two values are passed.
            int pocet_arg = args == null ? 0 : args.Length;
            __Usual pSelf = pocet_arg < 1 ? __Usual._NIL : args[0];
            __Usual pServer = pocet_arg < 2 ? __Usual._NIL : args[1];

            int rodcis = 0;
            int rodcis_krok, max_rodcis, pocet;
            string tfilter = "";
            string novy_tmst = "";
            string ttmstmp = "";
            string priezvisko = "";
            string tvs1 = "";
            string rok_predch = "";
            string rok_last = "";
            string naz_db = "";
            string c_m = "";

            //VERZIA PRE DZN
            if (Global.Functions.G_DANZNEHN)
            {
                // A table is chosen here only when G_ROZDEL is 2. The window caption, compared
                // inexactly, picks the table prefix, which gets the G_ROK suffix, and pov_rodcis
                // becomes the counter column.
                if (Global.Functions.G_ROZDEL == 2)
                {
                    object zdroj = __Usual.ToObject(pSelf);
                    if (__Usual.__InexactEquals(RtFunc.IVarGet(zdroj, "caption"), "[Byt]"))
                    {
                        naz_db = "BYT" + Global.Functions.G_ROK;
                    }
                    else if (__Usual.__InexactEquals(RtFunc.IVarGet(zdroj, "caption"), "[Stavby]"))
                    {
                        naz_db = "Stavby" + Global.Functions.G_ROK;
                    }
                    else if (__Usual.__InexactEquals(RtFunc.IVarGet(zdroj, "caption"), "[Pozemky]"))
                    {
                        naz_db = "Pozemky" + Global.Functions.G_ROK;
                    }
                    c_m = "pov_rodcis";
                    rodcis = (int)RtFunc.IVarGet(__Usual.ToObject(pServer), "pov_rodcis");
                }
            }
            else
            {
                // Outside the DZN mode, the first entry of G_FORMAT names the table and rodcis1 is
                // the counter column.
                naz_db = (string)Global.Functions.G_FORMAT[0];
                c_m = "rodcis1";
                rodcis = (int)RtFunc.IVarGet(__Usual.ToObject(pServer), "rodcis1");
            }

            rok_predch = Global.Functions.G_ROK_PREDCH;
            rok_last = Global.Functions.G_ROK_LAST;
            // When the working year equals the previous year, both years shift back by one. For
            // example, if G_ROK and G_ROK_PREDCH are both N, rok_last becomes N and rok_predch
            // becomes N-1.
            if (Global.Functions.G_ROK == rok_predch)
            {
                rok_last = rok_predch;
                rok_predch = CoreFunc.AllTrim(RtFunc.Str(RtFunc.Val(rok_predch) - 1));
            }

            // RODCIS may hold a negative value, so its absolute value is used as the VS in every
            // filter. rodcis (VS1) is the counter value of the current row.
            rodcis_krok = (int)RtFunc.Abs(RtFunc.IVarGet(__Usual.ToObject(pServer), "RODCIS"));

            ttmstmp = (string)RtFunc.IVarGet(__Usual.ToObject(pServer), "tmst");

            priezvisko = CoreFunc.AllTrim((string)RtFunc.IVarGet(__Usual.ToObject(pServer), "priezvisko"));
            // For surname X, RODCIS -15 and counter 2, tvs1 becomes "X,VS=15,VS1=2"; it is used
            // only in the confirmation text.
            tvs1 = priezvisko + ",VS=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)) + ",VS1=" + CoreFunc.AllTrim(RtFunc.Str(rodcis));

            __Usual shell = new __Usual((object)Global.Functions.oShellOkno);

            // In this mode the source row comes from the previous year's VEREJDK table, not from
            // the current row. Its tmst and surname replace the ones read from pServer, and an
            // empty tmst stops the method with a warning.
            if (Global.Functions.G_VERSION == "Ixtevik" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                ttmstmp = (string)SelectValueString("VEREJDK" + rok_predch, "tmst", "rodcis=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)));
                if (RtFunc.Empty(ttmstmp))
                {
                    OZT("Upozornenie", "Daňovník " + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)) + " nemá záznam v roku " + rok_predch);
                    return __Usual._NIL;
                }
                priezvisko = (string)SelectValueString("VEREJDK" + rok_predch, "priezvisko", "rodcis=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)));
                tvs1 = priezvisko + ",VS=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok));
                if ((bool)!OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + rok_predch + " - " + tvs1))
                {
                    return __Usual._NIL;
                }

                // Before copying, rows of the target table with this VS, counter 0 and zero p_dan,
                // spolu and vymera are deleted. This delete is committed on its own, so it stays
                // even if the later copy fails.
                tfilter = "delete from " + naz_db + " where rodcis=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)) + " and " + c_m + "=0" +
                    " and  p_dan=0 and spolu=0 and vymera=0";
                if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
                {
                    RtFunc.Send(shell, "Rollback");
                    return __Usual._NIL;
                }
                RtFunc.Send(shell, "commit");
            }
            else
            {
                if ((bool)!OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + tvs1))
                {
                    return __Usual._NIL;
                }
            }

            // novy_tmst becomes the tmst of the copy and is later passed to the reopen call.
            // max_rodcis is the highest counter among rows whose absolute rodcis equals the VS.
            novy_tmst = (string)ZistiTimeStamp();
            max_rodcis = (int)SelectValueNumeric(naz_db, "max(" + c_m + ") as rodcis1", "abs(rodcis)=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)));
            if (Global.Functions.G_VERSION == "Ixtevik" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // SELECT INTO creates dbo.<table>_KOPIA holding the source row. Single quotes in
                // tmst are doubled so the value stays one SQL string literal.
                tfilter = "select * into dbo." + naz_db + "_KOPIA from VEREJDK" + rok_predch + " where tmst='" + (ttmstmp ?? "").Replace("'", "''") + "'";
                if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
                {
                    RtFunc.Send(shell, "Rollback");
                    return __Usual._NIL;
                }
            }
            else
            {
                tfilter = "select * into dbo." + naz_db + "_KOPIA from " + naz_db + " where tmst='" + (ttmstmp ?? "").Replace("'", "''") + "'";
                if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
                {
                    RtFunc.Send(shell, "Rollback");
                    return __Usual._NIL;
                }
            }

            // The copy gets the new tmst and a non-negative rodcis, so a negative VS on the source
            // row is not carried into the copy.
            tfilter = "update dbo." + naz_db + "_KOPIA set tmst='" + (novy_tmst ?? "").Replace("'", "''") + "'";
            tfilter = tfilter + ", rodcis=abs(rodcis)";

            if (Global.Functions.G_VERSION == "Ixtevik" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // If the target table has no row yet for this VS, the copy starts at counter 0;
                // otherwise it takes the next counter, for example max 3 gives 4.
                pocet = (int)SelectPocet(naz_db, "abs(rodcis)=" + CoreFunc.AllTrim(RtFunc.Str(rodcis_krok)));
                if (pocet == 0)
                {
                    tfilter = tfilter + ", " + c_m + "=0";
                }
                else
                {
                    tfilter = tfilter + ", " + c_m + "=" + CoreFunc.AllTrim(RtFunc.Str(max_rodcis + 1));
                }
            }
            else
            {
                // Outside VEREJDK mode the counter is always max_rodcis + 1, for example 2 becomes
                // 3.
                tfilter = tfilter + ", " + c_m + "=" + CoreFunc.AllTrim(RtFunc.Str(max_rodcis + 1));
            }

            // FIELDInfo on pServer checks whether each optional column exists. Only columns that
            // are present get updated: rodcis_dodv takes the source counter, and each note column
            // gets a trimmed suffix naming the source VS1.
            if (__Usual.__InexactNotEquals(RtFunc.Send(pServer, "FIELDInfo", 1, "RODCIS_DODV"), __Usual._NIL))
            {
                tfilter = tfilter + ", rodcis_dodv=" + CoreFunc.AllTrim(RtFunc.Str(rodcis));
            }
            if (__Usual.__InexactNotEquals(RtFunc.Send(pServer, "FIELDInfo", 1, "POZN"), __Usual._NIL))
            {
                tfilter = tfilter + ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + CoreFunc.AllTrim(RtFunc.Str(rodcis)) + "'";
            }
            if (__Usual.__InexactNotEquals(RtFunc.Send(pServer, "FIELDInfo", 1, "POZNAMKA"), __Usual._NIL))
            {
                tfilter = tfilter + ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + CoreFunc.AllTrim(RtFunc.Str(rodcis)) + "'";
            }
            if (Global.Functions.G_VERSION == "Ixtevik" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // The copy's validity covers the whole of rok_last, written as day.month.year
                // text.
                tfilter = tfilter + ",datumod='01.01." + rok_last + "',datumdo='31.12." + rok_last + "'";
            }
            // The update, the insert and the drop are not committed until the single commit after
            // the drop. Any failure rolls back and returns NIL without reopening the window.
            if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
            {
                RtFunc.Send(shell, "Rollback");
                return __Usual._NIL;
            }

            // insert ... select * needs the _KOPIA columns in the same order as the target table.
            // In VEREJDK mode that copy came from the previous year's table.
            tfilter = "insert into " + naz_db + " select * from dbo." + naz_db + "_KOPIA";
            if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
            {
                RtFunc.Send(shell, "Rollback");
                return __Usual._NIL;
            }
            tfilter = "drop table dbo." + naz_db + "_KOPIA";
            if ((bool)!RtFunc.Send(shell, "StmtExec", tfilter))
            {
                RtFunc.Send(shell, "Rollback");
                return __Usual._NIL;
            }
            RtFunc.Send(shell, "commit");

            // The reopen routine depends on the mode. Both routines receive the new tmst and the
            // calling window pSelf.
            if (Global.Functions.G_DANZNEHN)
            {
                SP4_ReOpenDzNOkno(__Usual._NIL, novy_tmst, pSelf);
            }
            else
            {
                SP4_ReOpenPoplatokOkno(__Usual._NIL, novy_tmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, pSelf);
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// Ak sa suma predpisu nerovná sume dokladov, ponúkne vytvorenie opravného dokladu
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "prodcis", "prodcis1", "pdan" })]
        public static __Usual AutomatickeVytvorenieDokladu(params __Usual[] args)
        {
            // prodcis and prodcis1 are the VS and VS1 filter values, and pdan is the expected
            // total. Any argument that is not passed becomes NIL.
            int pocet_arg = args == null ? 0 : args.Length;
            __Usual prodcis = pocet_arg < 1 ? __Usual._NIL : args[0];
            __Usual prodcis1 = pocet_arg < 2 ? __Usual._NIL : args[1];
            __Usual pdan = pocet_arg < 3 ? __Usual._NIL : args[2];

            string tfilter = "";
            string tmsg = "";
            string ttmstmp = "";
            __Float nsuma, nroz;
            int n;

            // Does nothing unless the global switch is on.
            if (!Global.Functions.GAutomatickeVytvorenieDokladu)
            {
                return __Usual._NIL;
            }
            // Documents are matched by VS in rodcis, VS1 in rodcis2, the global KS and year
            // conditions, and DruhPredpisu '6'.
            tfilter = "rodcis=" + CoreFunc.AllTrim(RtFunc.Str(prodcis));
            tfilter = tfilter + " and rodcis2=" + CoreFunc.AllTrim(RtFunc.Str(prodcis1));
            tfilter = tfilter + " and " + Global.Functions.G_KSPodmienka + " and " + Global.Functions.G_RokPodmienka;
            tfilter = tfilter + " and DruhPredpisu='6'";
            nsuma = (__Float)SelectValueNumeric("doklady", "sum(sumadokl) as sumadokl", tfilter);
            n = (int)SelectPocet("doklady", tfilter);
            // With no matching documents nothing is offered, even when pdan is non-zero.
            if (n == 0)
            {
                return __Usual._NIL;
            }
            if (__Usual.__InexactNotEquals((__Usual)nsuma, pdan))
            {
                // The correction is pdan minus the document sum. For example, pdan 100.00 and
                // documents totalling 80.00 give 20.00; the result is negative when the documents
                // exceed the charge.
                nroz = (__Float)(pdan - (__Usual)nsuma);
                tmsg += "VS:" + CoreFunc.AllTrim(RtFunc.Str(prodcis)) + "/" + CoreFunc.AllTrim(RtFunc.Str(prodcis1)) + "\r\n\r\n";
                tmsg += "Suma predpisu " + CoreFunc.AllTrim(RtFunc.Str(pdan, 12, 2)) + " sa nerovná suma dokladov " + CoreFunc.AllTrim(RtFunc.Str(nsuma, 12, 2)) + "\r\n\r\n";
                // nroz is shown without trimming, so the padding from Str to width 12 stays in the
                // message.
                tmsg += "Chceš vytvoriť doklad pre účtovníctvo v sume " + RtFunc.Str(nroz, 12, 2);
                if ((bool)!OznamOtazka("Upozornenie", tmsg))
                {
                    return __Usual._NIL;
                }

                // The correction is inserted as type '6' with today's date as text, so a repeated
                // call for the same VS counts it and sees equal sums. The commit happens only when
                // InsertIntoDoklady returns a non-empty tmst.
                ttmstmp = (string)InsertIntoDoklady(prodcis, prodcis1, __Usual._NIL, __Usual._NIL, __Usual._NIL, Global.Functions.G_ROK, nroz, "6",
                    RtFunc.DToC(RtFunc.Today()), (__Usual)"Oprava " + Global.Functions.G_FORMAT_BEZ_ROK[0], "Oprava predpisu");
                if (!RtFunc.Empty(ttmstmp))
                {
                    RtFunc.Send(new __Usual((object)Global.Functions.oShellOkno), "commit");
                }
            }

            return __Usual._NIL;
        }
    }
}
