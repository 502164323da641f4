/*
 * Two static helpers build SQL SELECT text from global settings and the caller's arguments, run it
 * on the shared connection `Global.Functions.oSpojenie1`, and read the results back. `SumaUrok`
 * sums two columns from either `urok1` or `urok`, chosen by `GUrok1`, and returns a two-element
 * array. `CalculateDogTax` walks the rows of a caller-named table and joins each row's values into
 * newline-separated strings. It stores six of those strings in `G_aPESRozhodnutie` and writes the
 * total and three more strings back through its params array. After each `Execute`,
 * `ShowSelError_xide` decides whether to go on; on failure, the `urok1` branch and
 * `CalculateDogTax` also send `Rollback` to `oShellOkno`.
 */
using VO;
using XSharp;

namespace Utilities;

public static partial class Functions
{
	/// <summary>
	/// The first argument is a `rodcis`; when it is NIL, the query covers every `rodcis` returned
	/// by `EvidStmt`. The second argument, `rodcis1`, is used only in the `GUrok1` branch.
	/// </summary>
	public static __Usual SumaUrok(params __Usual[] x)
	{
		int argCount = x == null ? 0 : x.Length;
		__Usual ap_rodcis = argCount < 1 ? __Usual._NIL : x[0];
		__Usual ap_rodcis1 = argCount < 2 ? __Usual._NIL : x[1];
		SQLSelect clx_SQL;
		// Starts as {0,0}, so a failed select or a NULL sum still returns zeros. Index 0 holds the
		// penalty or total sum and index 1 the remaining sum.
		__Array ls_Suma = new __Array(new __Usual[] { 0, 0 });
		string ls_Prik = "";

		MONITOR("****SumaUrok(p_rodcis)", ap_rodcis);

		if (Global.Functions.GUrok1)
		{
			ls_Prik = "select PenaleSuma=sum(sumapen),PoplSuma=sum(zvysok) from urok1";
			ls_Prik = ls_Prik + " where " + Global.Functions.G_RokPodmienka + " and (";
			// The `KSPodmienkaPoc` text sits inside parentheses, so any OR it contains stays bound
			// to this group and cannot escape the surrounding AND conditions.
			ls_Prik = (string)((__Usual)ls_Prik + KSPodmienkaPoc());
			ls_Prik = ls_Prik + ")";

			if (__Usual.__InexactNotEquals(ap_rodcis1, __Usual._NIL))		//Len rodne cislo
			{
				// `AllTrim(Str(...))` drops the padding that `Str` adds, so the number is spliced
				// straight into the SQL text.
				ls_Prik = ls_Prik + " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ap_rodcis1));
			}

			if (__Usual.__InexactEquals(ap_rodcis, __Usual._NIL))
			{
				ls_Prik = ls_Prik + " and rodcis IN  (" + Global.Functions.EvidStmt + ")";
			}
			else
			{
				ls_Prik = ls_Prik + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ap_rodcis));
			}
			// Example: with `G_ROK` "2014", `G_DANZNEHN` true and `G_ROZDEL` 31, the query gets
			// "and ks1 in (2,31)". With `G_ROZDEL` 5 it gets "and ks1=5". When `G_ROZDEL` is 0, or
			// the year is before 2013, there is no `ks1` filter.
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (__Usual)2013 && Global.Functions.G_DANZNEHN && Global.Functions.G_ROZDEL > 0)
			{
				if (Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31)
				{
					ls_Prik = ls_Prik + " and ks1  in (2,31)";
				}
				else
				{
					ls_Prik = ls_Prik + " and ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)Global.Functions.G_ROZDEL));
				}
			}

			clx_SQL = new SQLSelect(ls_Prik, new __Usual((object)Global.Functions.oSpojenie1));
			clx_SQL.Execute();

			if (!(bool)ShowSelError_xide(false, false, new __Usual((object)clx_SQL)))
			{
				XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return ls_Suma;
			}

			// SUM over no matching rows yields NULL, which arrives as NIL; this check keeps the 0
			// default in that case.
			if (__Usual.__InexactNotEquals(clx_SQL.FIELDGET(DbColumnNames._penalesuma), __Usual._NIL))			//moze to byt NIL
			{
				ls_Suma[0] = clx_SQL.FIELDGET(DbColumnNames._penalesuma);
			}

			if (__Usual.__InexactNotEquals(clx_SQL.FIELDGET(DbColumnNames._poplsuma), __Usual._NIL))			//moze to byt NIL
			{
				ls_Suma[1] = clx_SQL.FIELDGET(DbColumnNames._poplsuma);
			}

			clx_SQL.Close();
		}
		else
		{
			ls_Prik = "select sum(urokcelkom) as urokcelkom,sum(urokzvysok) as urokzvysok from urok";
			ls_Prik = ls_Prik + " where " + Global.Functions.G_RokPodmienka + " and (";
			ls_Prik = (string)((__Usual)ls_Prik + KSPodmienkaPoc());
			ls_Prik = ls_Prik + ")";

			if (__Usual.__InexactEquals(ap_rodcis, __Usual._NIL))
			{
				ls_Prik = ls_Prik + " and rodcis IN  (" + Global.Functions.EvidStmt + ")";
			}
			else
			{
				ls_Prik = ls_Prik + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ap_rodcis));
			}

			clx_SQL = new SQLSelect(ls_Prik, new __Usual((object)Global.Functions.oSpojenie1));
			clx_SQL.Execute();

			if (!(bool)ShowSelError_xide(false, false, new __Usual((object)clx_SQL)))
			{
				return ls_Suma;
			}

			// Both columns are copied only when `urokcelkom` is not NIL; otherwise both slots stay
			// 0.
			if (__Usual.__InexactNotEquals(clx_SQL.FIELDGET(DbColumnNames._urokcelkom), __Usual._NIL))				//moze to byt NIL
			{
				ls_Suma[0] = clx_SQL.FIELDGET(DbColumnNames._urokcelkom);
				ls_Suma[1] = clx_SQL.FIELDGET(DbColumnNames._urokzvysok);
			}

			clx_SQL.Close();
		}
		return ls_Suma;
	}

	/// <summary>
	/// `aObjekt` is the table name and `pPodm` the WHERE condition, both spliced into the SQL.
	/// Slots 3 to 6 act as output arguments. Returns false on a select error and true otherwise,
	/// including when no rows match.
	/// </summary>
	public static __Usual CalculateDogTax(params __Usual[] x)
	{
		int argCount = x == null ? 0 : x.Length;
		__Usual aObjekt = argCount < 1 ? __Usual._NIL : x[0];
		__Usual pPodm = argCount < 2 ? __Usual._NIL : x[1];
		__Usual Suma = argCount < 3 ? __Usual._NIL : x[2];
		__Usual pPocetPreVymer = argCount < 4 ? __Usual._NIL : x[3];
		__Usual pSadzbaPreVymer = argCount < 5 ? __Usual._NIL : x[4];
		__Usual pSumaPreVymer = argCount < 6 ? __Usual._NIL : x[5];
		string ls_Prik;
		int liPocet;
		int liPocetPreVymer;
		SQLSelect odSQL;
		__Float ost_Suma;
		__Float odSadzba;
		__Float ofPredpis;
		string lcZnamka, lcDatumOd, lcDatumDo, lcDruh, lcDrzanieOd;
		string slZnamka, slDatumOd, slDatumDo, slDruh, slDrzanieOd, slUlava;

		try
		{
			ls_Prik = "";
			lcZnamka = "";
			lcDatumOd = "";
			lcDatumDo = "";
			lcDruh = "";
			lcDrzanieOd = "";
			slZnamka = "";
			slDatumOd = "";
			slDatumDo = "";
			slDruh = "";
			slDrzanieOd = "";
			slUlava = "";
			ost_Suma = (__Float)0;
			ls_Prik = "select porcis,predpis,sadzba,znamka,datumod,datumdo,druh,drzanie_od";
			ls_Prik += (string)((__Usual)",ulava from " + aObjekt + (__Usual)" where " + pPodm);
			// Style 103 converts `datumod` as dd/mm/yyyy, so rows within the same `znamka` sort by
			// real date rather than by text.
			ls_Prik = ls_Prik + " order by znamka,convert(datetime,datumod,103)";

			odSQL = new SQLSelect(ls_Prik,
									new __Usual((object)Global.Functions.oSpojenie1));
			odSQL.Execute();

			if (!(bool)ShowSelError_xide(false, false, new __Usual((object)odSQL)))
			{
				XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return false;
			}

			// `EoF` and `BoF` both true means an empty result. The method returns before the
			// globals are touched, and the outputs keep the values passed in.
			if ((bool)odSQL.EoF && (bool)odSQL.BoF)
			{
				odSQL.Close();
				return true;
			}

			liPocet = 0;
			while (!(bool)odSQL.EoF)
			{
				++liPocet;
				liPocetPreVymer = (int)odSQL.FIELDGET(DbColumnNames._porcis);
				odSadzba = (__Float)odSQL.FIELDGET(DbColumnNames._sadzba);
				ofPredpis = (__Float)odSQL.FIELDGET(DbColumnNames._predpis);
				lcZnamka = XSharp.Core.Functions.AllTrim((string)odSQL.FIELDGET(DbColumnNames._znamka));
				lcDatumOd = XSharp.Core.Functions.AllTrim((string)odSQL.FIELDGET(DbColumnNames._datumod));
				lcDatumDo = XSharp.Core.Functions.AllTrim((string)odSQL.FIELDGET(DbColumnNames._datumdo));
				lcDrzanieOd = XSharp.Core.Functions.AllTrim((string)odSQL.FIELDGET(DbColumnNames._drzanie_od));
				lcDruh = XSharp.Core.Functions.AllTrim((string)odSQL.FIELDGET(DbColumnNames._druh));

				// The first row sets each string and later rows append with CRLF. Three rows
				// therefore give three lines per string, in query order, with line n of every
				// string belonging to the same row.
				if (liPocet == 1)
				{
					slZnamka = lcZnamka;
					slDatumOd = lcDatumOd;
					slDatumDo = lcDatumDo;
					slDruh = lcDruh;
					slDrzanieOd = lcDrzanieOd;
					slUlava = XSharp.RT.Functions.Str(odSQL.FIELDGET(DbColumnNames._ulava, 12, 2));
					pPocetPreVymer = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(liPocetPreVymer));
					pSadzbaPreVymer = XSharp.RT.Functions.Str(odSadzba, 6, 2);
					pSumaPreVymer = XSharp.RT.Functions.Str(ofPredpis, 12, 2);
				}
				else
				{
					slZnamka += "\r\n" + lcZnamka;
					slDatumOd += "\r\n" + lcDatumOd;
					slDatumDo += "\r\n" + lcDatumDo;
					slDruh += "\r\n" + lcDruh;
					slDrzanieOd += "\r\n" + lcDrzanieOd;
					slUlava += "\r\n" + XSharp.RT.Functions.Str(odSQL.FIELDGET(DbColumnNames._ulava, 12, 2));
					pPocetPreVymer += (__Usual)("\r\n" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(liPocetPreVymer)));
					pSadzbaPreVymer += (__Usual)("\r\n" + XSharp.RT.Functions.Str(odSadzba, 6, 2));
					pSumaPreVymer += (__Usual)("\r\n" + XSharp.RT.Functions.Str(ofPredpis, 12, 2));
				}
				// Running total of `predpis` over all rows; it becomes the third output.
				ost_Suma += ofPredpis;

				odSQL.Skip();
			}
			odSQL.Close();
			Suma = ost_Suma;
			Global.Functions.G_aPESRozhodnutie[0] = slZnamka;
			Global.Functions.G_aPESRozhodnutie[1] = slDatumOd;
			Global.Functions.G_aPESRozhodnutie[2] = slDatumDo;
			Global.Functions.G_aPESRozhodnutie[3] = slDruh;
			Global.Functions.G_aPESRozhodnutie[4] = slDrzanieOd;
			Global.Functions.G_aPESRozhodnutie[5] = slUlava;
			return true;
		}
		finally
		{
			// Copies the outputs back into the caller's params array, but only for as many slots
			// as were passed. This runs on every exit, so on the error path slot 2 gets its own
			// input value back.
			if (argCount >= 3)
			{
				x[2] = Suma;
				if (argCount >= 4)
				{
					x[3] = pPocetPreVymer;
					if (argCount >= 5)
					{
						x[4] = pSadzbaPreVymer;
						if (argCount >= 6)
						{
							x[5] = pSumaPreVymer;
						}
					}
				}
			}
		}
	}
}
