/*
 * Builds or rebuilds one numbered extra-assessment instalment row in splatky for the taxpayer
 * whose rodcis is passed. It picks the instalment number from existing splatky rows and doklady
 * documents. It then sums amounts through SumaDovyrubDzn2013 and three SumaPesAutomaty calls,
 * inserts a row with the totals, and stamps each contributing record with that number. The list
 * alSplatky is passed through all four summing calls and drives the final updates. oShellOkno runs
 * every statement and the Commit or Rollback, and the method returns false on any failure.
 */
using XSharp;
using static Global.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

#pragma warning disable 162

namespace Utilities
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "RODCIS" })]
		public static __Usual AktPocetSplatokDovyrub2013(params __Usual[] x)
		{
			//par: rodcis
			__Usual lpole = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
			string cSql = "", cRC = "", cPriez = "", cKodPocitadla = "", cPovRokKod = "", cPodmienka = "";
			int nPovRod01, nPocet, nKsz;
			__Float nZaok, nSuma, nSumaV, nPes, nPesAut, nAutPred, nAutNevyh;
			bool lOk;
			string cTimeStamp = "";
			__Array alSplatky;
			__Usual[] aArgs;

			// mam timestamp
			cTimeStamp = (string)ZistiTimeStamp();
			// The timestamp is the first value of the inserted row, so an empty one stops the
			// method before any table is touched.
			if (Core.SLen(cTimeStamp) == 0)
			{
				OZT("AktPocetSplatokDovyrub2013", "Chyba pridelenia Timestamp");
				return false;
			}
			cKodPocitadla = "";

			MONITOR("*****************************AktPocetSplatokDovyrub2013", lpole);

			// The surname is cut to at most 100 characters, and a NIL field gives an empty string,
			// as a NIL _prav does below.
			cPriez = !RT.IsNil(RT.Send(new __Usual((object)dbevidpopl), "FIELDGET", DbColumnNames._priezvisko))
				? RT.SubStr(RT.Send(new __Usual((object)dbevidpopl), "FIELDGET", DbColumnNames._priezvisko), 1, 100)
				: "";
			cRC = !RT.IsNil(RT.Send(new __Usual((object)dbevidpopl), "FIELDGET", DbColumnNames._prav))
				? (string)RT.Send(new __Usual((object)dbevidpopl), "FIELDGET", DbColumnNames._prav)
				: "";

			nZaok = (__Float)0;
			nKsz = 1;

			// This selects the taxpayer's 'DODP' instalment rows for the current year and KS, and
			// the max of pov_rodcis gives the latest number used.
			cPodmienka = (string)((__Usual)"rodcis=" + lpole + " and " + G_RokPodmienka + " and " + G_KSPodmienka + " and id_mcasti='DODP'");
			nPovRod01 = (int)SelectValueNumeric("splatky", "max(pov_rodcis) as maxpovrodcis", cPodmienka);
			// Numbers start at 5. For example, max 0 gives 5. Max 7 with a live druhpredpisu '6'
			// document for rodcis2 7 gives 8. Max 7 without one deletes row 7 and reuses 7.
			if (nPovRod01 >= 5)
			{
				//kontrola ze sa nevytvoril druhy dovyrub
				nPocet = (int)SelectPocet("doklady", (__Usual)"rodcis=" + lpole + " and " + G_RokPodmienka + " and " + G_KSPodmienka + " and rodcis2=" + Core.AllTrim(RT.Str(nPovRod01)) + " and len(datstorno)=0 and druhpredpisu='6'");
				if (nPocet == 0)
				{
					cSql = "delete from splatky  where " + cPodmienka + " and pov_rodcis=" + Core.AllTrim(RT.Str(nPovRod01));

					lOk = RT.Send(new __Usual((object)oShellOkno), "StmtExec", cSql);
					if (!lOk)
					{
						RT.Send(new __Usual((object)oShellOkno), "Rollback");
						return false;
					}
				}
				else
				{
					nPovRod01 = nPovRod01 + 1;
				}
			}
			else
			{
				nPovRod01 = 5;
			}
			// Only records not yet numbered (id_mcasti 0) or already tied to this number are
			// summed, so a rerun for a reused number picks up its earlier records again.
			cPovRokKod = (string)((__Usual)" rodcis=" + lpole + " and dop_vym='.T.' and (id_mcasti=0");
			if (nPovRod01 >= 5)
			{
				cPovRokKod += " or id_mcasti=" + Core.AllTrim(RT.Str(nPovRod01));
			}
			cPovRokKod += ")"; //overi ci je realne este co doplnat bez ohladu na mcast

			nSuma = (__Float)0;
			nSumaV = (__Float)0;
			nPes = (__Float)0;
			alSplatky = new __Array();

			// The results come back through by-reference slots, so they are read back from aArgs
			// after the call.
			aArgs = new __Usual[] { cPovRokKod, new __Usual((__Usual)nSuma, true), new __Usual((__Usual)nSumaV, true), new __Usual((__Usual)nPes, true), new __Usual((__Usual)alSplatky, true) };
			SumaDovyrubDzn2013(aArgs);
			nSuma = (__Float)aArgs[1];
			nSumaV = (__Float)aArgs[2];
			nPes = (__Float)aArgs[3];
			alSplatky = (__Array)aArgs[4];

			// EuroOdsekni applies only to these three sums. The three totals below are added as
			// they are returned.
			nZaok = (__Float)EuroOdsekni(nZaok + nSuma + nSumaV + nPes);

			nPesAut = (__Float)0;
			nAutPred = (__Float)0;
			nAutNevyh = (__Float)0;
			cPovRokKod = (string)((__Usual)"rodcis=" + lpole + " and chkdodvymer='.T.'");
			cPovRokKod += " and (splatka=0";
			if (nPovRod01 >= 5)
			{
				cPovRokKod += " or splatka=" + Core.AllTrim(RT.Str(nPovRod01));
			}
			cPovRokKod += ")";

			// The running alSplatky is passed to each call, so all three tables add to the same
			// list.
			aArgs = new __Usual[] { "sub_" + G_DBPES, cPovRokKod, new __Usual((__Usual)nPesAut, true), new __Usual((__Usual)alSplatky, true) };
			SumaPesAutomaty(aArgs);
			nPesAut = (__Float)aArgs[2];
			alSplatky = (__Array)aArgs[3];

			aArgs = new __Usual[] { "sub_" + G_DBAUTPRED, cPovRokKod, new __Usual((__Usual)nAutPred, true), new __Usual((__Usual)alSplatky, true) };
			SumaPesAutomaty(aArgs);
			nAutPred = (__Float)aArgs[2];
			alSplatky = (__Array)aArgs[3];

			aArgs = new __Usual[] { "sub_" + G_DBAUTNEVYH, cPovRokKod, new __Usual((__Usual)nAutNevyh, true), new __Usual((__Usual)alSplatky, true) };
			SumaPesAutomaty(aArgs);
			nAutNevyh = (__Float)aArgs[2];
			alSplatky = (__Array)aArgs[3];

			nZaok = nZaok + nPesAut + nAutPred + nAutNevyh;

			//NASTALO VYRUSENIE SPLATOK
			if (RT.ALen(alSplatky) == 0)
			{
				RT.Send(new __Usual((object)oShellOkno), "Commit");
				return true;
			}

			cSql = "insert into splatky Values (";
			cSql += "'" + cTimeStamp + "',";
			cSql = (string)((__Usual)cSql + (lpole + ","));
			cSql += "' ',";
			cSql = (string)((__Usual)cSql + ("'" + G_INDKS[0] + "',"));
			cSql += "'" + cRC.Replace("'", "''") + "','" + cPriez.Replace("'", "''") + "',";
			// Str can give a decimal comma, which is replaced with a dot so that SQL reads the
			// amount as a number.
			cSql += Core.AllTrim(RT.Str(nZaok, 14, 2)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nZaok, 14, 2)).Replace(",", ".");
			cSql += ",'" + Core.AllTrim(RT.Str(nKsz)) + "'";
			cSql += "," + Core.AllTrim(RT.Str(nZaok, 14, 2)).Replace(",", ".");
			cSql += ",0,0,0";
			cSql += ",0,0,0,0,0,0,0,0";
			cSql += ",0";
			cSql += "," + Core.AllTrim(RT.Str(nZaok, 14, 2)).Replace(",", ".");
			cSql += ",0";
			cSql += ",0";
			cSql += ",0";
			cSql += ",0,0,0,0,0,0,0,0";
			cSql += ",0";
			cSql += ",'" + cKodPocitadla + "'";
			cSql += ",' '";
			cSql += ",' '";
			cSql += ",' '";
			cSql += ",' ',' ',' ',' ',' ',' ',' ',' ',' ',";
			cSql += "'" + A_ROK + "'";
			cSql += ",0,0,0,0,' ','.F.'";
			cSql += "," + Core.AllTrim(RT.Str(nPovRod01));
			cSql += ",'DODP'";
			cSql += "," + Core.AllTrim(RT.Str(nSuma, 14, 3)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nSumaV, 14, 3)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nPes, 14, 3)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nZaok, 14, 2)).Replace(",", ".");
			cSql += ",0";
			cSql += "," + Core.AllTrim(RT.Str(nAutPred, 14, 2)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nAutNevyh, 14, 2)).Replace(",", ".");
			cSql += "," + Core.AllTrim(RT.Str(nPesAut, 14, 2)).Replace(",", ".");
			cSql += ",''";
			cSql += ")";

			lOk = RT.Send(new __Usual((object)oShellOkno), "StmtExec", cSql);
			if (!lOk)
			{
				RT.Send(new __Usual((object)oShellOkno), "Rollback");
				return false;
			}
			// Each collected record is tagged with the instalment number, so the conditions of the
			// next run find it again. Entries whose table name contains "sub" are matched by id
			// and set splatka. All others are matched by tmst and set id_mcasti.
			for (int nPom = 1; nPom <= RT.ALen(alSplatky); nPom++)
			{
				__Array aSplatka = (__Array)alSplatky[nPom - 1];
				if (Core.At("sub", (string)aSplatka[0]) != 0)
				{
					cSql = (string)("update " + aSplatka[0] + " set splatka=" + Core.AllTrim(RT.Str(nPovRod01)) + " where id=" + Core.AllTrim(RT.Str(aSplatka[1])));
				}
				else
				{
					cSql = (string)("update " + aSplatka[0] + " set id_mcasti=" + Core.AllTrim(RT.Str(nPovRod01)) + " where tmst='" + aSplatka[1] + "'");
				}
				lOk = RT.Send(new __Usual((object)oShellOkno), "StmtExec", cSql);
				if (!lOk)
				{
					RT.Send(new __Usual((object)oShellOkno), "Rollback");
					return false;
				}
			}
			// Potvrdime transakciu
			RT.Send(new __Usual((object)oShellOkno), "Commit");
			MONITOR("############## koniec AktPocetSplatokDovyrub2013", lpole);
			return true;
		}
	}
}
