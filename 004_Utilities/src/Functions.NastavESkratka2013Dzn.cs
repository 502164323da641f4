/*
 * Two helpers live here. Nastav_E_SKRATKA2013_Dzn rewrites the ks '02' rows of the table named by
 * G_DBESKRATKA so that every rodcis found in a set of source tables ends up with rozdel 2. It
 * sends SQL text in steps through oShellOkno's StmtExec, Commit and Rollback while a TestOznam
 * window is shown. It first converts existing rows, then inserts rows that are missing, then
 * deletes rows left at rozdel 0. Podmienka_Pom_ind checks whether a surname falls in the letter
 * ranges of one row of aRozdelenieABC.
 */
using System.Linq;


using XSharp;
using VO;
using static Global.Functions;

namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// Returns true after every step succeeds, or false as soon as one StmtExec call fails.
		/// Each step is committed on its own, so a failure rolls back only that step and leaves the
		/// earlier ones committed.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pParametre" })]
		static public __Usual Nastav_E_SKRATKA2013_Dzn(params __Usual[] x)
		{
			int br = x == null ? 0 : x.Length;
			__Usual pParametre = br >= 1 ? x[0] : __Usual._NIL;

			string pom = "";
			// The window stays open across all steps and is closed on the failure paths of the
			// update and insert steps and at the normal end.
			var oProgress = new TestOznam((__Usual)oShellOkno);
			oProgress.Show();
			var ctyp = "Daň z nehnuteľností";
			oProgress.info("Upozornenie", "Nastavenie E_SKRATKA pre daň z nehnuteľností");
			// Rows with rozdel 31, 23 or 24 keep their value. The final not-in clause skips any
			// rodcis that already has a ks '02' rozdel 2 row, so no rodcis gets a second one. The
			// updates run before the inserts so that existing rows are reused, and the later
			// not-in checks then skip those rodcis.
			pom = "update " + G_DBESKRATKA + "  set rozdel=2 where ks='02' and rozdel not in (31,23,24)";
			pom += " and (rodcis in (select rodcis from " + G_DBBYT + ")";
			pom += " or rodcis in (select rodcis from " + G_DBSTAVBY + ")";
			pom += " or rodcis in (select rodcis from " + G_DBPOZEMKY + "))";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}


			pom = "update " + G_DBESKRATKA + "  set rozdel=2 where ks='02' and rozdel not in (31,23,24)";
			// Only nedopl rows for year G_ROK whose typ equals ctyp count here. Both values are
			// spliced into the SQL inside quotes.
			pom += " and rodcis in (select rodcis from nedopl where a_rok='" + G_ROK + "' and ks='02' and typ='" + ctyp + "')";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}
			XSharp.RT.Functions.Send(oShellOkno, "Commit");


			pom = "update " + G_DBESKRATKA + "  set rozdel=2 where ks='02' and rozdel not in (31,23,24)";
			// Payments count only when kspopl is '02'.
			pom += " and rodcis in (select rodcis from " + G_DBUHRADY + " where kspopl='02')";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}
			XSharp.RT.Functions.Send(oShellOkno, "Commit");


			pom = "update " + G_DBESKRATKA + "  set rozdel=2 where ks='02' and rozdel not in (31,23,24)";
			// A doklady row counts only for year G_ROK and only when at least one of byty, stavby
			// or pozemky is nonzero.
			pom += " and rodcis in (select rodcis from doklady where a_rok='" + G_ROK + "' and ks='02'";
			pom += " and (byty<>0 or stavby<>0 or pozemky<>0)";
			pom += ")";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}




			// Z nehnuteľnosti
			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + G_DBBYT;
			// The three inserts are joined with line breaks and sent as one batch. Each insert's
			// not-in check runs after the one before it, so a rodcis present in more than one of
			// the three tables is added once. Distinct removes repeats within one table. Each
			// selected row is rodcis, '02', 2, matched by position to the table's columns. Only
			// rodcis above 0 are taken here.
			pom += " where rodcis>0 and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			pom += "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + G_DBSTAVBY;
			pom += " where rodcis>0 and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			pom += "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + G_DBPOZEMKY;
			pom += " where rodcis>0 and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}


			// Z nehnuteľnosti  ..........................     ZAPORNE rodicne cislo -- Fyzicka osoba
			pom = "insert into " + G_DBESKRATKA + "  select distinct -rodcis,'02',2 from " + G_DBBYT;
			// Negative rodcis values are stored as their absolute value. For example, -123 in
			// G_DBBYT is inserted as 123 unless 123 already has a ks '02' rozdel 2 row.
			pom += " where rodcis<0 and -rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			pom += "insert into " + G_DBESKRATKA + "  select distinct -rodcis,'02',2 from " + G_DBSTAVBY;
			pom += " where rodcis<0 and -rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			pom += "insert into " + G_DBESKRATKA + "  select distinct -rodcis,'02',2 from " + G_DBPOZEMKY;
			pom += " where rodcis<0 and -rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)" + "\r\n";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}



			// Z NEDOPLATKU
			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from nedopl where a_rok='" + G_ROK + "' and ks='02' and typ='" + ctyp + "'";
			// Uses the same year and ctyp filter as the second update, so it adds only those
			// rodcis that the update could not convert.
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}



			// Z Uhrad
			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + G_DBUHRADY + " where kspopl='02'";
			// Mirrors the third update and inserts payment rodcis that have no ks '02' row to
			// convert.
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}


			// Z Dokladov
			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from doklady where a_rok='" + G_ROK + "' and ks='02'";
			// Uses the same nonzero byty, stavby or pozemky condition as the fourth update.
			pom += " and (byty<>0 or stavby<>0 or pozemky<>0)";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}

			// Z DOKLADOV penale

			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + (!GPenale1 ? "penale" : "penale1");
			pom += " where a_rok='" + G_ROK + "' and ks='02'";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}



			// Z DOKLADOV urok

			pom = "insert into " + G_DBESKRATKA + "  select distinct rodcis,'02',2 from " + (!GUrok1 ? "urok" : "urok1");
			// GUrok1 chooses between urok1 and urok in the same way as GPenale1 does for the
			// penalty tables.
			pom += " where a_rok='" + G_ROK + "' and ks='02'";
			pom += " and rodcis not in (select rodcis from " + G_DBESKRATKA + " where ks='02' and rozdel=2)";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				oProgress.EndWindow();

				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}



			// At this point, ks '02' rows still at rozdel 0 are the ones no step above converted,
			// and they are removed. Rows with any other rozdel value are kept.
			pom = "delete from " + G_DBESKRATKA + "  where rozdel=0 and ks='02' ";
			if ((bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", pom))
			{
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}
			else
			{
				XSharp.RT.Functions.Send(oShellOkno, "Rollback");
				return false;
			}


			// The window is closed and true is returned only after every statement has run and
			// been committed.
			oProgress.EndWindow();

			return true;
		}



		/// <summary>
		/// Returns true when lPRIEZVISKO lies in either of the two inclusive ranges stored in row
		/// pom_ind - 1 of aRozdelenieABC. Otherwise it returns false.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "lPRIEZVISKO", "pom_ind", "pOdkial" })]
		static public __Usual Podmienka_Pom_ind(params __Usual[] x)
		{
			int count = x == null ? 0 : x.Length;
			__Usual lPRIEZVISKO = count >= 1 ? x[0] : __Usual._NIL;
			__Usual pom_ind = count >= 2 ? x[1] : __Usual._NIL;
			__Usual pOdkial = count >= 3 ? x[2] : __Usual._NIL;

			// All sixteen bounds are read before pom_ind is checked. So aRozdelenieABC must have
			// four rows of at least four string entries even when pom_ind selects only one of
			// them.
			string roz1 = (string)((IIndexer)Global.Functions.aRozdelenieABC[0])[0];
			string roz2 = (string)((IIndexer)Global.Functions.aRozdelenieABC[0])[1];
			string roz3 = (string)((IIndexer)Global.Functions.aRozdelenieABC[0])[2];
			string roz4 = (string)((IIndexer)Global.Functions.aRozdelenieABC[0])[3];


			string rozb1 = (string)((IIndexer)Global.Functions.aRozdelenieABC[1])[0];
			string rozb2 = (string)((IIndexer)Global.Functions.aRozdelenieABC[1])[1];
			string rozb3 = (string)((IIndexer)Global.Functions.aRozdelenieABC[1])[2];
			string rozb4 = (string)((IIndexer)Global.Functions.aRozdelenieABC[1])[3];


			string rozc1 = (string)((IIndexer)Global.Functions.aRozdelenieABC[2])[0];
			string rozc2 = (string)((IIndexer)Global.Functions.aRozdelenieABC[2])[1];
			string rozc3 = (string)((IIndexer)Global.Functions.aRozdelenieABC[2])[2];
			string rozc4 = (string)((IIndexer)Global.Functions.aRozdelenieABC[2])[3];


			string rozd1 = (string)((IIndexer)Global.Functions.aRozdelenieABC[3])[0];
			string rozd2 = (string)((IIndexer)Global.Functions.aRozdelenieABC[3])[1];
			string rozd3 = (string)((IIndexer)Global.Functions.aRozdelenieABC[3])[2];
			string rozd4 = (string)((IIndexer)Global.Functions.aRozdelenieABC[3])[3];


			// Each row holds two ranges: the first to the second entry, and the third to the
			// fourth. Both ends are included. For example, if row 0 held "A", "F", "M", "P",
			// pom_ind 1 with "Novak" would match through the second range.
			if (__Usual.__InexactEquals(pom_ind, 1))
			{
				if ((lPRIEZVISKO >= roz1 && lPRIEZVISKO <= roz2) || (lPRIEZVISKO >= roz3 && lPRIEZVISKO <= roz4))
				{
					return true;
				}
			}
			else if (__Usual.__InexactEquals(pom_ind, 2))
			{
				if ((lPRIEZVISKO >= rozb1 && lPRIEZVISKO <= rozb2) || (lPRIEZVISKO >= rozb3 && lPRIEZVISKO <= rozb4))
				{
					return true;
				}
			}
			else if (__Usual.__InexactEquals(pom_ind, 3))
			{
				if ((lPRIEZVISKO >= rozc1 && lPRIEZVISKO <= rozc2) || (lPRIEZVISKO >= rozc3 && lPRIEZVISKO <= rozc4))
				{
					return true;
				}
			}
			else if (__Usual.__InexactEquals(pom_ind, 4))
			{
				if ((lPRIEZVISKO >= rozd1 && lPRIEZVISKO <= rozd2) || (lPRIEZVISKO >= rozd3 && lPRIEZVISKO <= rozd4))
				{
					return true;
				}
			}

			// This is reached when pom_ind equals none of 1 to 4, or when the surname lies outside
			// both ranges of the chosen row.
			return false;
		}
	}


}
