/*
 * Adds to the table named in G_DBESKRATKA each rodcis that the source tables hold but that table
 * does not yet list under G_KSPodmienka. Read-only mode returns true at once, and G_DANZNEHN with
 * a year of 2013 or later hands the job to Nastav_E_SKRATKA2013. Otherwise it builds a table list
 * from global switches, selects the missing rodcis values from each table into keys, and inserts
 * every key through oShellOkno. A select error reported by ShowSelError_xide ends the run with
 * false.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

using GlobalGF = Global.Functions;
using System.Linq;

namespace Utilities
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual Nastav_E_SKRATKA(params __Usual[] x)
		{
			string insertSql = "";
			string selectSql = "";
			__Array tables, keys;
			int rodcis;
			SQLSelect select;

			// nastavenie DB E_SKRATKA podla rozpisu
			if (GlobalGF.G_IbaCitanie)
			{
				return true;
			}
			if (Val(GlobalGF.G_ROK) >= 2013 && GlobalGF.G_DANZNEHN)
			{
				bool result = Nastav_E_SKRATKA2013();
				return result;
			}

			// The penale/urok names are picked by GPenale1/GUrok1, and the same expressions are
			// used again below to match these tables by name.
			tables = new __Array(new __Usual[] {
				GlobalGF.G_DBUHRADY,
				"dovpredpis",
				"pokuty",
				!GlobalGF.GPenale1 ? "penale" : "penale1",
				!GlobalGF.GUrok1 ? "urok" : "urok1",
				"nedopl",
				"splatky",
				"doklady" });
			if (GlobalGF.G_DANZNEHN)
			{
				// Years after 2011 get the year as a suffix, so G_ROK "2012" gives "byt2012" while
				// "2011" gives plain "byt".
				AAdd(tables, "byt" + (Val(GlobalGF.G_ROK) > 2011 ? GlobalGF.G_ROK : ""));
				AAdd(tables, "stavby" + (Val(GlobalGF.G_ROK) > 2011 ? GlobalGF.G_ROK : ""));
				AAdd(tables, "pozemky" + (Val(GlobalGF.G_ROK) > 2011 ? GlobalGF.G_ROK : ""));
				if (Val(GlobalGF.G_ROK) >= 2013)
				{
					AAdd(tables, "pes" + GlobalGF.G_ROK);
					AAdd(tables, "autpred" + GlobalGF.G_ROK);
					AAdd(tables, "autnevyh" + GlobalGF.G_ROK);
				}
			}
			else
			{
				// Without G_DANZNEHN only the first element of G_FORMAT is added as the last
				// source table.
				AAdd(tables, GlobalGF.G_FORMAT[0]);
			}

			for (uint tableIndex = 0; tableIndex < Len(tables); tableIndex++)
			{
				__Usual table = tables[(int)tableIndex];
				// Keys start empty for each table, so the duplicate check further down only looks
				// within one table.
				keys = new __Array(new __Usual[0]);
				// The G_DBUHRADY table uses G_KSPodmienkaUhrady and no G_RokPodmienka year filter.
				if (__Usual.__InexactEquals(table, GlobalGF.G_DBUHRADY))
				{
					selectSql = (string)("select distinct rodcis as rodcis from " + table + " where rodcis>0 and rodcis<99990 and " + GlobalGF.G_KSPodmienkaUhrady);
					selectSql += " and rodcis not in (select rodcis from " + GlobalGF.G_DBESKRATKA + " where " + GlobalGF.G_KSPodmienka + ")";
				}
				else
				{
					if (__Usual.__InexactEquals(table, "nedopl")
						|| __Usual.__InexactEquals(table, "dovpredpis")
						|| __Usual.__InexactEquals(table, "pokuty")
						|| __Usual.__InexactEquals(table, !GlobalGF.GPenale1 ? "penale" : "penale1")
						|| __Usual.__InexactEquals(table, !GlobalGF.GUrok1 ? "urok" : "urok1")
						|| __Usual.__InexactEquals(table, "splatky")
						|| __Usual.__InexactEquals(table, "doklady"))
					{
						selectSql = (string)("select distinct rodcis as rodcis from " + table + " where rodcis>0 and " + GlobalGF.G_RokPodmienka + " and rodcis<99990 and " + GlobalGF.G_KSPodmienka);
						selectSql += " and rodcis not in (select rodcis from " + GlobalGF.G_DBESKRATKA + " where " + GlobalGF.G_KSPodmienka + ")";
					}
					else
					{
						// These tables have no rodcis>0 filter, so negative values can arrive, and
						// the descending order puts them after the positive ones.
						selectSql = (string)("select distinct rodcis as rodcis from " + table + " where rodcis<99990 and " + GlobalGF.G_KSPodmienka);
						selectSql += " and rodcis not in (select rodcis from " + GlobalGF.G_DBESKRATKA + " where " + GlobalGF.G_KSPodmienka + ")";
						selectSql += " order by rodcis desc";
					}
				}
				select = new SQLSelect(selectSql, new __Usual(GlobalGF.oSpojenie1));
				select.Execute();
				if (!(bool)ShowSelError_xide(false, false, new __Usual(select)))
				{
					return false;
				}
				if ((bool)select.BoF && (bool)select.EoF)
				{
					select.Close();
				}
				else
				{
					while (!(bool)select.EoF)
					{
						rodcis = (int)select.FIELDGET(DbColumnNames._rodcis);
						// For example, with 5 and -5 in one table, 5 is added first and -5 becomes
						// 5, is found by AScan and is skipped.
						if (rodcis < 0)
						{
							rodcis = (int)Abs(rodcis);
							if (SelectPocet(GlobalGF.G_DBESKRATKA, "rodcis=" + AllTrim(Str(rodcis)) + " and " + GlobalGF.G_KSPodmienka) > 0 || AScan(keys, rodcis) != 0)
							{
								select.Skip();
								continue;
							}
						}
						AAdd(keys, rodcis);
						select.Skip();
					}
				}
				select.Close();
				for (uint keyIndex = 0; keyIndex < Len(keys); keyIndex++)
				{
					rodcis = (int)keys[(int)keyIndex];
					// With rodcis 123 and an empty G_ROZDEL this gives values(123,'<first G_INDKS
					// element>',0).
					insertSql = (string)("insert into " + GlobalGF.G_DBESKRATKA + " values(" + AllTrim(Str(rodcis)) + ",'" + GlobalGF.G_INDKS[0] + "'," + (Empty(GlobalGF.G_ROZDEL) ? "0" : AllTrim(Str(GlobalGF.G_ROZDEL))) + ")");
					if (!(bool)Send(new __Usual(GlobalGF.oShellOkno), "StmtExec", insertSql))
					{
						Send(new __Usual(GlobalGF.oShellOkno), "Rollback");
					}
					Send(new __Usual(GlobalGF.oShellOkno), "Commit");
				}
			}
			return true;
		}
	}
}
