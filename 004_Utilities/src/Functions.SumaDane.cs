/*
 * Computes tax and payment totals for one person code or for a set of them by building SQL text
 * from the arguments and from global settings. SumaDanZObjektov2013 sums per-year tables through
 * SelectValueNumeric. The other three functions run VO.SQLSelect on the shared connection
 * Globals.oSpojenie1. Sumadovpredpis and SumaNedopl read one aggregate row and return it as a
 * three-element array. SumaDovyrubDzn2013 walks three table names taken from globals and hands its
 * totals back through its argument array. On a query error those three send "Rollback" to
 * Globals.oShellOkno before returning.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Globals = Global.Functions;

namespace Utilities
{

	public static partial class Functions
	{

		/// <summary>
		/// Arguments arrive by position in x, and any missing trailing one becomes NIL. pdruh
		/// "DZN", "PES", "AUP" or "AUN" returns only that sum. For example, with "PES" the first
		/// block is skipped and the second block returns. NIL returns the total of all four, and
		/// any other value matches no block, so the result is 0.
		/// </summary>
		[ClipperCallingConvention(new string[] { "p_rodcis", "dovyrub", "pdruh" })]
		public static __Usual SumaDanZObjektov2013(params __Usual[] x)
		{
			int paramCount = x != null ? x.Length : 0;
			__Usual p_rodcis = paramCount >= 1 ? x[0] : __Usual._NIL;
			__Usual dovyrub = paramCount >= 2 ? x[1] : __Usual._NIL;
			__Usual pdruh = paramCount >= 3 ? x[2] : __Usual._NIL;
			string cKde = "";
			string cKde1 = "";
			__Float fByt, fStavby, fPozemky;
			__Float fDan, fPes, fAup, fAun;
			MONITOR("*******SumaDanZObjektov2013(p_rodcis)", p_rodcis);

			fDan = (__Float)0;
			fByt = (__Float)0;
			fStavby = (__Float)0;
			fPozemky = (__Float)0;
			fPes = (__Float)0;
			fAup = (__Float)0;
			fAun = (__Float)0;

			// "IbaSpl" keeps rows whose flag is not '.T.', and "Dovyrub" keeps only flagged rows.
			// NIL or any other text adds no filter. The property tables use column dop_vym and the
			// other three tables use chkDodvymer, which is why there are two suffixes.
			if (!RT.IsNil(dovyrub))
			{
				if (__Usual.__InexactEquals(dovyrub, "IbaSpl"))
				{
					cKde = " and dop_vym<>'.T.'";

					cKde1 = " and chkDodvymer<>'.T.'";

				}
				if (__Usual.__InexactEquals(dovyrub, "Dovyrub"))
				{

					cKde = " and dop_vym='.T.'";

					cKde1 = " and chkDodvymer='.T.'";
				}
			}
			else
			{
				cKde = "";

				cKde1 = "";
			}
			if (RT.IsNil(pdruh) || __Usual.__InexactEquals(pdruh, "DZN"))
			{
				// Each table name is the base name plus the year text, so with G_ROK "2013" this
				// query reads byt2013. The three p_dan sums add up to the property tax.
				fByt = (__Float)SelectValueNumeric("byt" + Globals.G_ROK, "SUM(p_dan) as p_dan", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde);
				fStavby = (__Float)SelectValueNumeric("stavby" + Globals.G_ROK, "SUM(p_dan) as p_dan", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde);
				fPozemky = (__Float)SelectValueNumeric("pozemky" + Globals.G_ROK, "SUM(p_dan) as p_dan", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde);
				fDan = fByt + fStavby + fPozemky;
				if (__Usual.__InexactEquals(pdruh, "DZN"))
				{
					return fDan;
				}
			}

			//PES
			if (RT.IsNil(pdruh) || __Usual.__InexactEquals(pdruh, "PES"))
			{
				fPes = (__Float)SelectValueNumeric("sub_pes" + Globals.G_ROK, "SUM(predpis) as predpis", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde1);
				if (__Usual.__InexactEquals(pdruh, "PES"))
				{
					return fPes;
				}
			}

			//Automaty predajne
			if (RT.IsNil(pdruh) || __Usual.__InexactEquals(pdruh, "AUP"))
			{
				fAup = (__Float)SelectValueNumeric("sub_autpred" + Globals.G_ROK, "SUM(predpis) as predpis", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde1);
				if (__Usual.__InexactEquals(pdruh, "AUP"))
				{
					return fAup;
				}
			}

			//Automaty nevyherne
			if (RT.IsNil(pdruh) || __Usual.__InexactEquals(pdruh, "AUN"))
			{
				fAun = (__Float)SelectValueNumeric("sub_autnevyh" + Globals.G_ROK, "SUM(predpis) as predpis", "rodcis=" + Core.AllTrim(RT.Str(p_rodcis)) + cKde1);
				if (__Usual.__InexactEquals(pdruh, "AUN"))
				{
					return fAun;
				}
			}


			// With pdruh NIL, this is the property tax plus the three predpis sums.
			return fDan + fPes + fAup + fAun;
		}




		/// <summary>
		/// Returns {sum of dovpredpis, sum of zvysok, sum of preplatok}. The first element stays
		/// NIL when its SQL sum is null, while the other two become 0. A failed query returns an
		/// empty array, so its length tells failure from a result.
		/// </summary>
		[ClipperCallingConvention(new string[] { "p_rodcis", "p_rodcis1", "preplatok" })]
		public static __Usual Sumadovpredpis(params __Usual[] x)
		{
			int paramCount = x != null ? x.Length : 0;
			__Usual p_rodcis = paramCount >= 1 ? x[0] : __Usual._NIL;
			__Usual p_rodcis1 = paramCount >= 2 ? x[1] : __Usual._NIL;
			__Usual preplatok = paramCount >= 3 ? x[2] : __Usual._NIL;

			string cKde = "";

			VO.SQLSelect lokSpojenie;

			__Usual RetVal = new __Array(new __Usual[0]);
			MONITOR("****SumaDovpredpis(p_rodcis,p_rodcis1)", p_rodcis);

			cKde = "select Sumadovpredpis=sum(dovpredpis),PoplSuma=sum(zvysok),PresnaSuma=sum(preplatok) from dovpredpis ";
			// The opened parenthesis is closed right after the KSPodmienkaPoc text, so the clauses
			// appended later apply to that whole condition.
			cKde += " where " + Globals.G_RokPodmienka + " and (";
			cKde = (string)((__Usual)cKde + KSPodmienkaPoc() + ")");

			// With preplatok true, only negative balances are summed. For version "Dralatix" with
			// first format entry "ZMLUVYBP", zero balances are kept as well.
			if (!RT.IsNil(preplatok) && (bool)preplatok)
			{
				if (RT.__StringEquals(Globals.G_VERSION, "Dralatix") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "ZMLUVYBP"))
				{
					cKde += " and dovpredpis <= 0 ";
				}
				else
				{
					cKde += " and dovpredpis < 0 ";
				}
			}

			if (!RT.IsNil(p_rodcis1))
			{
				cKde += " and rodcis1=" + Core.AllTrim(RT.Str(p_rodcis1));
			}
			// NIL p_rodcis switches from one person to the set selected by the subquery text in
			// Globals.EvidStmt.
			if (RT.IsNil(p_rodcis))
			{
				cKde += " and rodcis IN  (" + Globals.EvidStmt + ")";
			}
			else
			{
				cKde += " and rodcis=" + Core.AllTrim(RT.Str(p_rodcis));
			}


			// ak je drh sluzba....
			if (RT.Val(Globals.G_ROK) >= 2013 && Globals.G_DANZNEHN && Globals.G_ROZDEL > 0)
			{
				// This filter applies only from year 2013, when G_DANZNEHN is set and G_ROZDEL is
				// positive. G_ROZDEL 2 or 31 always selects both 2 and 31. Otherwise "Velrifen"
				// widens the filter to 2, 31, 23 and 24, and other versions use G_ROZDEL alone;
				// for example, 23 gives id_mcasti=23.
				if (RT.__StringEquals(Globals.G_VERSION, "Velrifen"))
				{
					if (Globals.G_ROZDEL == 2 || Globals.G_ROZDEL == 31)
					{
						cKde += " and id_mcasti in (2,31)";
					}
					else
					{
						cKde += " and id_mcasti in (2,31,23,24)";
					}
				}
				else
				{
					if (Globals.G_ROZDEL == 2 || Globals.G_ROZDEL == 31)
					{
						cKde += " and id_mcasti  in (2,31)";
					}
					else
					{
						cKde += " and id_mcasti=" + Core.AllTrim(RT.Str((__Usual)Globals.G_ROZDEL));
					}
				}

			}

			lokSpojenie = new VO.SQLSelect(cKde, Globals.oSpojenie1);
			lokSpojenie.Execute();
			// ShowSelError_xide decides success. On failure a "Rollback" message goes to
			// Globals.oShellOkno and the empty array is returned.
			if (!(bool)ShowSelError_xide(false, false, lokSpojenie))
			{

				RT.Send(Globals.oShellOkno, "Rollback");

				return RetVal;
			}



			// The aggregate query yields one row, so the fields are read at the current position
			// without moving.
			if (RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._sumadovpredpis)))
			{
				RT.AAdd((__Array)RetVal, __Usual._NIL);
			}
			else
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._sumadovpredpis));
			}
			if (!RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._poplsuma)))
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._poplsuma));
			}
			else
			{
				RT.AAdd((__Array)RetVal, 0);
			}
			if (!RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._presnasuma)))
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._presnasuma));
			}
			else
			{
				RT.AAdd((__Array)RetVal, 0);
			}
			lokSpojenie.Close();
			return RetVal;
		}





		/// <summary>
		/// Reports success as true or false. The per-table totals come back by writing SumaByty,
		/// SumaStavby and SumaPozemky into x[1], x[2] and x[3] in the finally block, so a caller
		/// sees only the slots it passed. pPodm is inserted as raw condition text. If aId is given,
		/// it collects a {table, tmst} pair for each summed row.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pPodm", "SumaByty", "SumaStavby", "SumaPozemky", "aId" })]
		public static __Usual SumaDovyrubDzn2013(params __Usual[] x)
		{
			int paramCount = x != null ? x.Length : 0;
			__Usual pPodm = paramCount >= 1 ? x[0] : __Usual._NIL;
			__Usual SumaByty = paramCount >= 2 ? x[1] : __Usual._NIL;
			__Usual SumaStavby = paramCount >= 3 ? x[2] : __Usual._NIL;
			__Usual SumaPozemky = paramCount >= 4 ? x[3] : __Usual._NIL;
			__Usual aId = paramCount >= 5 ? x[4] : __Usual._NIL;

			string cKde = "";

			VO.SQLSelect lokSpojenie;
			__Float fDan;
			__Array aTab;

			int i;
			try
			{
				MONITOR("****SumaDovyrubDzn2013", pPodm);

				// Position 1, 2 and 3 of aTab map to SumaByty, SumaStavby and SumaPozemky below.
				// Because i counts from 1, aTab[i - 1] reads the matching element.
				aTab = new __Array(new __Usual[] { Globals.G_DBBYT, Globals.G_DBSTAVBY, Globals.G_DBPOZEMKY });

				i = 1;

				while (i <= 3)
				{

					fDan = (__Float)0;

					cKde = (string)((__Usual)"select p_dan,tmst from " + aTab[i - 1] + " where " + pPodm);
					lokSpojenie = new VO.SQLSelect(cKde, Globals.oSpojenie1);
					lokSpojenie.Execute();

					if (!(bool)ShowSelError_xide(false, false, lokSpojenie))
					{

						RT.Send(Globals.oShellOkno, "Rollback");

						return false;

					}


					// An empty result, with both EoF and BoF set, leaves that table's output
					// argument as the caller passed it rather than setting it to 0.
					if ((bool)lokSpojenie.EoF && (bool)lokSpojenie.BoF)
					{
						lokSpojenie.Close();

					}
					else
					{

						while (!(bool)lokSpojenie.EoF)
						{

							// Sums p_dan row by row; for example, rows of 12.50 and 7.50 give fDan
							// 20.
							fDan = (__Float)((__Usual)fDan + lokSpojenie.FIELDGET((__Usual)DbColumnNames._p_dan));

							if (!RT.IsNil(aId))
							{
								RT.AAdd((__Array)aId, new __Array(new __Usual[] { aTab[i - 1], lokSpojenie.FIELDGET((__Usual)DbColumnNames._tmst) }));
							}

							lokSpojenie.Skip();

						}

						lokSpojenie.Close();

						if (i == 1)
						{
							SumaByty = fDan;
						}
						else if (i == 2)
						{
							SumaStavby = fDan;
						}
						else if (i == 3)
						{
							SumaPozemky = fDan;
						}

					}

					i = checked(i + 1);

				}


				return true;
			}
			finally
			{
				// Runs on every exit, including the false return after a query error, so totals
				// from tables already read are still written back. The nested checks never index
				// past the slots the caller supplied.
				if (paramCount >= 2)
				{
					x[1] = SumaByty;
					if (paramCount >= 3)
					{
						x[2] = SumaStavby;
						if (paramCount >= 4)
						{
							x[3] = SumaPozemky;
						}
					}
				}
			}
		}







		/// <summary>
		/// Has the same result shape and failure path as Sumadovpredpis, but over nedopl: {sum of
		/// nedopl (NIL if null), sum of zvysok, sum of preplatok}.
		/// </summary>
		[ClipperCallingConvention(new string[] { "p_rodcis", "p_rodcis1", "preplatok" })]
		public static __Usual SumaNedopl(params __Usual[] x)
		{
			int paramCount = x != null ? x.Length : 0;
			__Usual p_rodcis = paramCount >= 1 ? x[0] : __Usual._NIL;
			__Usual p_rodcis1 = paramCount >= 2 ? x[1] : __Usual._NIL;
			__Usual preplatok = paramCount >= 3 ? x[2] : __Usual._NIL;

			string cKde = "";

			VO.SQLSelect lokSpojenie;

			__Usual RetVal = new __Array(new __Usual[0]);
			MONITOR("****SumaNedopl(p_rodcis,p_rodcis1)", p_rodcis);

			cKde = "select SumaNedopl=sum(nedopl),NedoplZvysok=sum(zvysok),NedoplPreplatok=sum(preplatok) from nedopl ";
			cKde += " where " + Globals.G_RokPodmienka + " and (";
			cKde = (string)((__Usual)cKde + KSPodmienkaPoc() + ")");

			//stare Mesto ak je preplatok daj vsetko ak je NNO ak je len nedoplatok tak aj len nedoplatok
			if (RT.__StringEquals(Globals.G_VERSION, "ElmeTia") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "ODTAH"))
			{
				//preplatok - Daj nedoplatok
			}
			else if (!RT.IsNil(preplatok) && (bool)preplatok)
			{
				// Reached only when the "ElmeTia"/"ODTAH" case above did not match. In that case
				// preplatok is ignored and all balances are summed.
				cKde += " and nedopl < 0 ";
			}

			if (!RT.IsNil(p_rodcis1))
			{
				cKde += " and rodcis1=" + Core.AllTrim(RT.Str(p_rodcis1));
			}
			if (RT.IsNil(p_rodcis))
			{
				cKde += " and rodcis IN  (" + Globals.EvidStmt + ")";
			}
			else
			{
				cKde += " and rodcis=" + Core.AllTrim(RT.Str(p_rodcis));
			}


			// ak je drh sluzba....
			if (RT.Val(Globals.G_ROK) >= 2013 && Globals.G_DANZNEHN && Globals.G_ROZDEL > 0)
			{
				// Under the same year, G_DANZNEHN and positive G_ROZDEL condition as
				// Sumadovpredpis, G_ROZDEL picks typ values instead of id_mcasti. 2 and 31 give
				// the same pair, 23 and 24 give one value each, and any other value adds no typ
				// filter.
				if (Globals.G_ROZDEL == 2)
				{
					cKde += " and (typ='Daň z nehnuteľností' or typ='Pes')";
				}
				else if (Globals.G_ROZDEL == 31)
				{
					cKde += " and (typ='Daň z nehnuteľností' or typ='Pes')";
				}
				else if (Globals.G_ROZDEL == 23)
				{
					cKde += " and typ='Automaty predajné'";
				}
				else if (Globals.G_ROZDEL == 24)
				{
					cKde += " and typ='Automaty nevýherné'";
				}

			}




			lokSpojenie = new VO.SQLSelect(cKde, Globals.oSpojenie1);
			lokSpojenie.Execute();
			if (!(bool)ShowSelError_xide(false, false, lokSpojenie))
			{

				RT.Send(Globals.oShellOkno, "Rollback");

				return RetVal;
			}

			if (RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._sumanedopl)))
			{
				RT.AAdd((__Array)RetVal, __Usual._NIL);
			}
			else
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._sumanedopl));
			}
			if (!RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._nedoplzvysok)))
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._nedoplzvysok));
			}
			else
			{
				RT.AAdd((__Array)RetVal, 0);
			}
			if (!RT.IsNil(lokSpojenie.FIELDGET((__Usual)DbColumnNames._nedoplpreplatok)))
			{
				RT.AAdd((__Array)RetVal, lokSpojenie.FIELDGET((__Usual)DbColumnNames._nedoplpreplatok));
			}
			else
			{
				RT.AAdd((__Array)RetVal, 0);
			}
			// The result fields are copied into RetVal before Close, so the array stays usable
			// after the cursor is gone.
			lokSpojenie.Close();
			return RetVal;
		}
	}
}
