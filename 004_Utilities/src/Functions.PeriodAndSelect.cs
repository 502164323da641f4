/*
 * Helpers that take X# usual-typed argument arrays and do five jobs: count the days of a date
 * period and log odd results, split a document amount into flat, building and land shares and
 * store it as an SQL row, split a street string into name and house number, count the rows of a
 * table, and collect one column into an array. Each function unpacks its params array into locals,
 * and any argument not passed is NIL. PeriodDayCount and SelectPole write changed arguments back
 * into the caller's array in a finally block. Database writes go through Send to
 * Global.Functions.oShellOkno, with a Rollback on failure. Reads use SQLSelect on
 * Global.Functions.oSpojenie1.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using VO;

namespace Utilities
{
  public static partial class Functions
  {
    /// <summary>
    /// Funkcia vypocita pocet dni v obdobi od - do.
    /// </summary>
    /// <param name="pRodcis">Cislo reporezarjadu pre hlasenie VS k funkcii rokdni() a hlaseniu tohto VS.</param>
    /// <param name="DatumOd">Zaciatok obdobia.</param>
    /// <param name="DatumDo">Koniec obdobia.</param>
    /// <param name="pZG_ROK">Je vypocet pre zakladny ZG_ROK TRUE / FALSE.</param>
    /// <param name="pErrOznam">Zobrazit chybove hlasenia TRUE / FALSE</param>
    /// <returns>Vrati pohet dni v obdobi</returns>
    public static __Usual PeriodDayCount(params __Usual[] x)
    {
        // A null array counts as zero arguments, so every local falls back to NIL and callers may
        // pass fewer than five values.
        int argCount = x != null ? x.Length : 0;
        __Usual pRodcis = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual DatumOd = argCount >= 2 ? x[1] : __Usual._NIL;
        __Usual DatumDo = argCount >= 3 ? x[2] : __Usual._NIL;
        __Usual pZG_ROK = argCount >= 4 ? x[3] : __Usual._NIL;
        __Usual pErrOznam = argCount >= 5 ? x[4] : __Usual._NIL;
        try
        {
            // The defaults turn error reporting on and base-year mode off.
            if (__Usual.__InexactEquals(pErrOznam, __Usual._NIL)) { pErrOznam = (__Usual)(true); };
            if (__Usual.__InexactEquals(pZG_ROK, __Usual._NIL)) { pZG_ROK = (__Usual)(false); };
            int result;
            // If exactly one of the two dates is the null date, the result is 0, which is then
            // logged as an unentered period when pErrOznam is true.
            if (__Usual.__InexactEquals(DatumOd, (__Usual)__Date.NullDate()) != __Usual.__InexactEquals(DatumDo, (__Usual)__Date.NullDate()))
            {
                result = 0;
            }
            else
            {
                // If both dates are null, the result stays 0 unless pZG_ROK is set. In that case
                // it is the length of year G_ROK, 365 or 366, which relies on CToD parsing the
                // "dd.mm.yyyy" text under the current date format.
                if (__Usual.__InexactEquals(DatumOd, (__Usual)__Date.NullDate()) && __Usual.__InexactEquals(DatumDo, (__Usual)__Date.NullDate()))
                {
                    result = 0;
                    if ((bool)pZG_ROK)
                    {
                        result = CToD("31.12." + Global.Functions.G_ROK) - CToD("01.01." + Global.Functions.G_ROK) + 1;
                    }
                }
                else
                {
                    // Only the years of the two dates are used, counting from 1 January of
                    // DatumOd's year to 31 December of DatumDo's year. For example, 15.03.2023 to
                    // 10.06.2023 gives 365, and 2022 to 2023 gives 730. The year is taken as the
                    // last four characters of DToC.
                    result = CToD("31.12." + Right(DToC((__Date)DatumDo), 4u)) - CToD("01.01." + Right(DToC((__Date)DatumOd), 4u)) + 1;
                }
            }
            // A negative count comes from DatumDo's year falling before DatumOd's. It is logged
            // with the VS number pRodcis but still returned.
            if (result < 0)
            {
                LogMessage(DToC((__Date)DatumDo) + " - " + DToC((__Date)DatumOd) + " = " + AllTrim(Str(result)), "VS:" + AllTrim(Str(pRodcis)) + " -  nesprávne zadané obdobie od - do");
            }
            // Any span of more than one calendar year exceeds 366 and is logged, but the value is
            // returned unchanged.
            if (result > 366)
            {
                LogMessage(DToC((__Date)DatumDo) + " - " + DToC((__Date)DatumOd) + " = " + AllTrim(Str(result)), "VS:" + AllTrim(Str(pRodcis)) + " -  zadané obdobie od - do presahuje obdobie jedného roka");
            }
            if (result == 0 && (bool)pErrOznam)
            {
                LogMessage("od:" + DToC((__Date)DatumOd) + " - do:" + DToC((__Date)DatumDo), "VS:" + AllTrim(Str(pRodcis)) + " -  nezadané obdobie od - do");
            }
            return (__Usual)result;
        }
        finally
        {
            // The defaulted flags are copied back only into slots the caller actually passed, so
            // the caller sees the TRUE or FALSE that was used.
            if (argCount >= 4) { x[3] = pZG_ROK; };
            if (argCount >= 5) { x[4] = pErrOznam; };
        }
    }

    /// <summary>
    /// Funkcia vytvori predpis k hlaseniu dokladu a ulozi pvekazanu sumu pre stavby, byty a pozemky 
    /// do tab. PredpisDoDokladu
    /// </summary>
    /// <param name="pTyp">Typ dokladu</param>
    /// <param name="pTimeStamp">TimeStamp dokladu</param>
    /// <param name="pSuma">Suma dokladu, ktora sa rozdeli</param>
    /// <param name="pDelete">Urcuje ci sa ma povodny predpis vymazat ( ak sa meni suma ). ( vymaze sa len ak je nastavena na true, ak je NIL alebo false tak sa predpis nemaze)</param>
    /// <returns>Vratf true alebo false</returns>
    public static __Usual RozdelDokladNaBSP(params __Usual[] x)
    {

        int argCount = x != null ? x.Length : 0;
        __Usual pTyp = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual pTimeStamp = argCount >= 2 ? x[1] : __Usual._NIL;
        __Usual pSuma = argCount >= 3 ? x[2] : __Usual._NIL;
        __Usual pDelete = argCount >= 4 ? x[3] : __Usual._NIL;
        __Float vDaneStavby, vDaneBSP, vDanePozemky, vDaneSpolu, vs,vsb,vsp;
        bool vOK;
        string vCommand = "";
        // Only an explicit true deletes the old PredpisDoDokladu row for this timestamp. Single
        // quotes are doubled so the timestamp stays one SQL literal.
        if (__Usual.__InexactNotEquals(pDelete, __Usual._NIL) && (bool)pDelete)
        {
            vCommand = "delete from PredpisDoDokladu where tmst='" + StrTran((string)pTimeStamp, "'", "''") + "'";
            // A failed delete rolls back and returns false before any tax sums are read.
            vOK = (bool)Send(Global.Functions.oShellOkno, "StmtExec", vCommand);
            if (!vOK)
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return (__Usual)(false);
            }

        }

        // The flat, building and land tax sums for G_RODCIS are fetched. The "Výmer D" type passes
        // an extra true argument to SumaDanObjektuPreRodcis.
        if (__Usual.__InexactEquals(pTyp, "Výmer D"))
        {
            vDaneBSP = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "BYT", true);
            vDaneStavby = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "STAVBY", true);
            vDanePozemky = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "POZEMKY", true);
        }
        else
        {
            vDaneBSP = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "BYT");
            vDaneStavby = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "STAVBY");
            vDanePozemky = (__Float)Send(Global.Functions.oShellOkno, "SumaDanObjektuPreRodcis", AllTrim(Str(Global.Functions.G_RODCIS)), "POZEMKY");
        }
        vs = 0;
        vsb = 0;
        vsp = 0;
        
        // The total is rounded by EuroOdsekni. When it is 0 or less, all three shares stay 0 and
        // only the three sums are stored.
        vDaneSpolu = (__Float)EuroOdsekni(vDaneBSP + vDaneStavby + vDanePozemky);
        vs = 0;
        vsb = 0;
        vsp = 0;
        if (vDaneSpolu > 0)
        {
            // When the document amount equals the rounded total and rounding changed nothing, each
            // share is simply its own tax sum.
            if (vDaneSpolu == (__Float)pSuma && vDaneSpolu == vDaneBSP + vDaneStavby + vDanePozemky)
            {
                vs = (__Float)vDaneBSP;
                vsb = (__Float)vDaneStavby;
                vsp = (__Float)vDanePozemky;
            }
            else if (vDaneBSP > 0 && vDaneStavby == 0 && vDanePozemky == 0)
            {
                // When only one object type has tax, that type receives the whole document amount.
                vs = (__Float)pSuma;
            }
            else if (vDaneStavby > 0 && vDaneBSP == 0 && vDanePozemky == 0)
            {
                vsb = (__Float)pSuma;
            }
            else if (vDanePozemky > 0 && vDaneStavby == 0 && vDaneBSP == 0)
            {
                vsp = (__Float)pSuma;
            }
            else if (vDaneBSP > 0 && vDaneStavby > 0 && vDanePozemky == 0)
            {
                // With two types, the first share is proportional and rounded to 2 decimals, and
                // the second takes the remainder so the shares add up to pSuma exactly. For
                // example, pSuma 50 with sums 10 and 20 (total 30) gives 16.67 and 33.33.
                vs = (__Float)(Round((__Float)pSuma / vDaneSpolu * vDaneBSP, 2));
                vsb = (__Float)(pSuma - (__Usual)vs);
            }
            else if (vDaneBSP > 0 && vDaneStavby == 0 && vDanePozemky > 0)
            {
                vs = (__Float)(Round((__Float)pSuma / vDaneSpolu * vDaneBSP, 2));
                vsp = (__Float)(pSuma - (__Usual)vs);
            }
            else if (vDaneBSP == 0 && vDaneStavby > 0 && vDanePozemky > 0)
            {
                vsb = (__Float)(Round((__Float)pSuma / vDaneSpolu * vDaneStavby, 2));
                vsp = (__Float)(pSuma - (__Usual)vsb);
            }
            else
            {
                // ostatne na 3 kolonky
                vsb = (__Float)(Round((__Float)pSuma / vDaneSpolu * vDaneStavby, 2));
                // This fall-through branch covers three nonzero types and any other combination,
                // and land takes the remainder. For example, pSuma 100 with 10, 10 and 10 gives
                // buildings 33.33, flats 33.33 and land 33.34.
                vs = (__Float)(Round((__Float)pSuma / vDaneSpolu * vDaneBSP, 2));
                vsp = (__Float)(pSuma - (__Usual)vsb - (__Usual)vs);
            }
        }

        // The VALUES list has no column names, so its order must match the table: timestamp, the
        // three sums, then the three shares.
        vCommand = "insert into PredpisDoDokladu values('" + StrTran((string)pTimeStamp, "'", "''") + "'";
        // Str with width 16 and 3 decimals, followed by replacing commas with dots, keeps the
        // decimal separator valid in SQL whatever the number setting.
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vDaneBSP, 16, 3)), ",", ".");
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vDaneStavby, 16, 3)), ",", ".");
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vDanePozemky, 16, 3)), ",", ".");
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vs, 16, 3)), ",", ".");
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vsb, 16, 3)), ",", ".");
        vCommand = vCommand + "," + StrTran(AllTrim(Str(vsp, 16, 3)), ",", ".");
        vCommand = vCommand + ")";
        // A failed insert rolls back and returns false. Success only returns true, and nothing
        // here commits.
        vOK = (bool)Send(Global.Functions.oShellOkno, "StmtExec", vCommand);
        if (!vOK)
        {
            Send(Global.Functions.oShellOkno, "Rollback");
            return (__Usual)(false);
        }
        else
        {
            return (__Usual)(true);
        }
    }
    /// <summary>
    /// Funkcia z celej ulice napr.: "K Kamencu 31" urobi pole.
    /// </summary>
    /// <param name="pulica">Ulica.</param>
    /// <returns>Vracia ulicu a cislo.</returns>
    public static __Usual RozdelUlicu(params __Usual[] x)
    {
        int argCount = x != null ? x.Length : 0;
        __Usual pulica = argCount >= 1 ? x[0] : __Usual._NIL;
        string lulica = "";
        
        string lcislo = "";
        
        __Array vreturn = new __Array(new __Usual[] {});
        
        // An empty or blank input returns two empty strings.
        lulica = AllTrim((string)pulica);
        if (Empty(lulica))
        {
            AAdd(vreturn, "");
            AAdd(vreturn, "");
            return (__Usual)vreturn;
        }

 	    lcislo = "";
        // i starts at the last character, and SubStr positions are 1-based.
        uint i = Len(lulica);
        
        bool lcislic = false;
        // lcislic becomes true if any character scanned from the end up to the last space is a
        // digit.
        if (__StringCompare(SubStr(lulica, i, 1), "0") >= 0 && !(__StringCompare(SubStr(lulica, i, 1), "9") > 0))
        {
            lcislic = true;
        }   

	    // The scan walks backward until it finds a space or reaches position 0. For "K Kamencu 31"
	    // (length 12), it stops at i = 10, giving street "K Kamencu" and number "31".
	    while ( true )
		{
            // i is unsigned, so it is decremented before the zero test. A one-character string
            // reaches 0 on the first pass and leaves the loop.
            i -= 1;
            if (__StringCompare(SubStr(lulica, i, 1), "0") >= 0 && !(__StringCompare(SubStr(lulica, i, 1), "9") > 0))
            {
                lcislic = true;
            }   
			if (SubStr(lulica, i, 1) == " ")
				break;
			//end if
			if (i == 0)
				break;
			//end if

		}
		//end while


        if (i == 0 || !lcislic )
        {
            // If there is no space, or no digit after the last space, the whole text stays as the
            // street and the number is empty. For example, "Hlavna" gives ("Hlavna", ""), while
            // "Hlavna 5A" gives number "5A".
            lcislo = "";
        }
        else
        {
            lcislo = SubStr(lulica, i + 1);
            // Ending the street at i - 1 drops the separating space.
            lulica = SubStr(lulica, 1, i - 1);
        }

        AAdd(vreturn, lulica);
        AAdd(vreturn, lcislo);
        return (__Usual)vreturn;
    }

    // overí kolik existuje záznamù v tabulce. Podmínka je volitelná, pokud chybí zjistí hodnotu pro celou tabulku.
    public static __Usual SelectPocet(params __Usual[] x)
    {

        int argCount = x != null ? x.Length : 0;
        __Usual pTabulka = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual pPodmienka = argCount >= 2 ? x[1] : __Usual._NIL;
        string vCommand = "";
        // The table and condition are pasted into the SQL text as given. An Empty condition,
        // either NIL or blank, counts the whole table.
        vCommand = "select * from " + pTabulka;
        if (!Empty(pPodmienka))
        {
            vCommand = vCommand + " where " + pPodmienka;
        }

        SQLSelect vsq = new SQLSelect(vCommand, Global.Functions.oSpojenie1);
        vsq.Execute();
        // If ShowSelError_xide returns false, the count is 0.
        if (!(bool)ShowSelError_xide(false, false, vsq))
        {
            return (__Usual)0;
        }
        else if ((bool)vsq.EoF)
        {
            vsq.Close();
            // A result with no rows counts as 0.
            return (__Usual)0;
        }
        else
        {

            // The count comes from the RecCount of the select result, and the cursor is closed
            // before returning.
            int vPocet = (int)vsq.RecCount;
            vsq.Close();
            return (__Usual)vPocet;
        }

    }
    /// <summary>
    /// Funkcia pre vyber unikatnych hodnot z pola napr. len hodnoty pre rociky z tabulky TOrsu
    /// </summary>
    /// <param name="pTabulka">Tabulka z ktorej vyberame </param>
    /// <param name="pValue">Hodnota ktorú vyberame</param>
    /// <param name="pPodmienka">Údaj ktorý obmedzuje hodnoty napr. ak chceme väèší ako daný rokdane napr.: rokdane > 2000</param>
    /// <returns>Je to Array</returns>

    public static __Usual SelectPole(params __Usual[] x)
    {

        int argCount = x != null ? x.Length : 0;
        __Usual pTabulka = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual pValue = argCount >= 2 ? x[1] : __Usual._NIL;
        __Usual pPodmienka = argCount >= 3 ? x[2] : __Usual._NIL;
        string vCommand = "";
        __Array vReturn = new __Array(new __Usual[] {});
        // Only a NIL condition leaves out the WHERE clause.
        if (__Usual.__InexactEquals(pPodmienka, __Usual._NIL))
        {
            vCommand = "select " + pValue + " from " + pTabulka;
        }
        else
        {
            vCommand = "select " + pValue + " from " + pTabulka + " where " + pPodmienka;
        }

        __Usual result;
        try
        {
            SQLSelect vsq = new SQLSelect(vCommand, Global.Functions.oSpojenie1);
            vsq.Execute();
            if (!(bool)ShowSelError_xide(false, false, vsq))
            {
                // On error, and also when there are no rows, the result is a null array rather
                // than an empty one, so callers must test for it.
                result = (__Array)null;
            }
            else if ((bool)vsq.EoF)
            {
                vsq.Close();
                result = (__Array)null;
            }
            else
            {

                
                // The "distinct " prefix is removed so FIELDGET gets the bare column name. For
                // example, "distinct rokdane" becomes "rokdane". StrTran matches case-sensitively
                // here.
                pValue = StrTran(pValue,"distinct ", "");
                // Values are appended in the order the rows are returned, one per row, so
                // duplicates remain unless the query used distinct.
                while (!(bool)vsq.EoF)
                {
                    __Usual vpole = vsq.FIELDGET(pValue);
                    AAdd(vReturn, vpole);
                    vsq.Skip();
                }

                vsq.Close();




                result = (__Usual)vReturn;
            }


            return result;
        }
        finally
        {
            // The stripped column name is written back into the caller's second argument slot.
            if (argCount >= 2) { x[1] = pValue; };
        }
    }
  }
}
