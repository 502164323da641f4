/*
 * Writes a validity date into the first-installment date column (datspl1) of "splatky" rows for
 * one person. If ptmst is given, the two ids come from "doklady", and the function stops unless
 * druhpredpisu is "6". It counts the matching rows, updates only when there is at least one, and
 * asks the user for confirmation unless G_VERSION is "Velrifen" or psplatka is true. On each path
 * it returns NIL.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Utilities
{
	public static partial class Functions
	{

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis", "pRodcis2", "pdatdor", "pdatprav1", "ptmst", "psplatka" })]
		public static __Usual ZapisDatdorDoSplatky(params __Usual[] args)
		{
			// Missing arguments default to NIL, and the finally block copies changed ids and
			// psplatka back into args so that by-reference callers see them.
			int nArgs = args == null ? 0 : args.Length;
			__Usual pRodcis = nArgs < 1 ? __Usual._NIL : args[0];
			__Usual pRodcis2 = nArgs < 2 ? __Usual._NIL : args[1];
			__Usual pdatdor = nArgs < 3 ? __Usual._NIL : args[2];
			__Usual pdatprav1 = nArgs < 4 ? __Usual._NIL : args[3];
			__Usual ptmst = nArgs < 5 ? __Usual._NIL : args[4];
			__Usual psplatka = nArgs < 6 ? __Usual._NIL : args[5];

			string cSQL = "";
			string cPodmienka = "";
			string cDruhPredpisu = "";
			int nPocet;
			bool nretvalue;

			try
			{
				// A NIL default of false lets the bool cast on psplatka succeed later.
				if (psplatka.IsNil) { psplatka = false; }

				if (!ptmst.IsNil)
				{
					// Doubling single quotes keeps the tmst value inside the SQL string literal.
					string cTmstPodmienka = "tmst='" + RT.AsString(ptmst).Replace("'", "''") + "'";
					pRodcis = SelectValueNumeric("doklady", "rodcis", cTmstPodmienka);
					pRodcis2 = SelectValueNumeric("doklady", "rodcis2", cTmstPodmienka);
					cDruhPredpisu = (string)SelectValueString("doklady", "druhpredpisu", cTmstPodmienka);

					// Uprava vyberu pre Rodinu podla parametra pocas zapracovavania ID 29185
					if (!RT.__StringEquals(cDruhPredpisu, "6"))
					{
						return __Usual._NIL;
					}
				}
				// The same condition feeds both the count and the update, so both touch the same
				// rows.
				cPodmienka = "rodcis=" + Core.AllTrim(RT.Str(pRodcis)) + " and " + Global.Functions.G_KSPodmienka + " and " + Global.Functions.G_RokPodmienka;
				if (Global.Functions.G_DANZNEHN)
				{
					// With G_DANZNEHN, a pRodcis2 of 0 matches any pov_rodcis from 1 to 4.
					if (pRodcis2 == (__Usual)0)
					{
						nPocet = (int)SelectPocet("splatky", cPodmienka + " and pov_rodcis in (1,2,3,4)");
					}
					else
					{
						nPocet = (int)SelectPocet("splatky", cPodmienka + " and pov_rodcis=" + Core.AllTrim(RT.Str(pRodcis2)));
					}
				}
				else
				{
					nPocet = (int)SelectPocet("splatky", cPodmienka + " and pov_rodcis=" + Core.AllTrim(RT.Str(pRodcis2)));
				}
				if (nPocet > 0)
				{
					nretvalue = false;

					if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen") || (bool)psplatka)
					{
						nretvalue = true;
					}
					else
					{
						if ((bool)OznamOtazka("Zadaný dátum doručenia:" + RT.DToC((__Date)pdatdor), "Chceš zápis dátumu pravoplatnosti " + RT.DToC((__Date)pdatprav1) + " do 1. splátky ?"))
						{
							nretvalue = true;
						}
					}

					if (nretvalue)
					{
						// A null date or a blank DToC result writes an empty string, which clears
						// datspl1.
						cSQL = "update splatky set datspl1='" + (pdatprav1 != (__Usual)__Date.NullDate() && !RT.__StringEquals(RT.DToC((__Date)pdatprav1), "  .  .    ") ? RT.DToC((__Date)pdatprav1) : "") + "'";
						cSQL = cSQL + " where " + cPodmienka;
						if (Global.Functions.G_DANZNEHN)
						{
							if (pRodcis2 == (__Usual)0)
							{
								cSQL = cSQL + " and pov_rodcis in (1,2,3,4)";
							}
							else
							{
								cSQL = cSQL + " and pov_rodcis=" + Core.AllTrim(RT.Str(pRodcis2));
							}
						}
						else
						{
							cSQL = cSQL + " and pov_rodcis=" + Core.AllTrim(RT.Str(pRodcis2));
						}

						// A failed statement is rolled back before returning; a successful one is
						// committed.
						if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cSQL))
						{
							RT.Send(Global.Functions.oShellOkno, "Rollback");
							return __Usual._NIL;
						}
						else
						{
							RT.Send(Global.Functions.oShellOkno, "commit");
						}
					}
				}
				return __Usual._NIL;
			}
			finally
			{
				if (nArgs >= 1) { args[0] = pRodcis; }
				if (nArgs >= 2) { args[1] = pRodcis2; }
				if (nArgs >= 6) { args[5] = psplatka; }
			}
		}
	}
}
