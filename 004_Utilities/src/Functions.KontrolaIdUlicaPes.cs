/*
 * Checks and fixes street ids in the sub_pes table for year G_ROK against the eo_ulica street
 * register in the G_EVIDOBYV database, and turns typed street text into a street id.
 * KontrolaIdUlicaPes runs four joins to find rows whose chovpr text matches a register street but
 * whose id_chovpr is missing or different. It collects their tmst keys and a text report, then
 * either shows the report or runs two UPDATEs through oShellOkno and commits them.
 * KontrolaUliceCezEvidObyv tries a chain of lookups in eo_ulica and then cisulic, and asks the
 * user whether to continue when none of them match.
 */
using System;
using System.Linq;
using XSharp;
using Global;
namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// Returns false when a select or an update fails, and true otherwise, including when it
		/// only shows the report.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pKontext" })]
		public static XSharp.__Usual KontrolaIdUlicaPes(params XSharp.__Usual[] args)
		{
			XSharp.__Usual pKontext = (args == null || args.Length < 1) ? XSharp.__Usual._NIL : args[0];
			string report = "";
			string tmstList = "";
			string sql = "";

			// A missing pKontext counts as false, which means silent mode: no messages, and
			// mismatches are repaired at once.
			if (XSharp.RT.Functions.IsNil(pKontext))
			{
				pKontext = false;
			}

			report = "Ulice v sub_pes s ID_ULICA=0 existujúce v EO_ULICA \r\n";
			report = report + "Ulice v sub_pes s ID_ULICA rôznym ako v EO_ULICA \r\n\r\n";
			// Holds the SQL IN list of tmst keys; each key is appended as 'key', and the trailing
			// comma is removed after the loop.
			tmstList = "(";

			// The first two queries find rows whose id is zero or null, and the last two find rows
			// whose id differs from the register. Queries one and three match chovpr to ulica, a
			// space, then or_cislo and or_cislo1 trimmed. Queries two and four match ulica, a
			// space, then sup_cislo, but only for entries with or_cislo 0.
			string[] queries = new string[]
			{
				"select a.tmst,a.rodcis as rodcis,a.chovpr as ulica,a.id_chovpr as id_ulica,b.id_ulica from sub_pes" + Global.Functions.G_ROK + " a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where (a.id_chovpr=0 or a.id_chovpr is null) and RTrim(a.chovpr)=RTrim(b.ULICA)+' '+RTrim(b.or_cislo)+RTrim(b.or_cislo1)",
				"select a.tmst,a.rodcis as rodcis,a.chovpr as ulica,a.id_chovpr as id_ulica,b.id_ulica from sub_pes" + Global.Functions.G_ROK + " a," + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  (a.id_chovpr=0 or a.id_chovpr is null) and rtrim(a.chovpr)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo) and b.or_cislo=0",
				"select a.tmst,a.rodcis as rodcis,a.chovpr as ulica,a.id_chovpr as id_ulica,b.id_ulica from sub_pes" + Global.Functions.G_ROK + " a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where a.id_chovpr>0 and rtrim(a.chovpr)=rtrim(b.ulica)+' '+rtrim(b.or_cislo)+rtrim(b.or_cislo1) and a.id_chovpr<>b.id_ulica",
				"select a.tmst,a.rodcis as rodcis,a.chovpr as ulica,a.id_chovpr as id_ulica,b.id_ulica from sub_pes" + Global.Functions.G_ROK + " a, " + Global.Functions.G_EVIDOBYV + ".dbo.EO_ULICA b  where  a.id_chovpr>0 and rtrim(a.chovpr)=rtrim(b.ulica)+' '+rtrim(b.sup_cislo) and b.or_cislo=0 and a.id_chovpr<>b.id_ulica"
			};

			foreach (string query in queries)
			{
				VO.SQLSelect select = new VO.SQLSelect(query, Global.Functions.oSpojenie1);
				select.Execute();
				// A failed select stops the whole check with false before anything is updated.
				if (!(bool)ShowSelError_xide(false, false, select))
				{
					return false;
				}

				VO.DataServer server = select;
				// When EoF and BoF are both true the result is empty, so the loop is skipped.
				if (!((bool)server.EoF && (bool)server.BoF))
				{
					while (!(bool)server.EoF)
					{
						// A row matched by more than one query is added again; duplicates in an IN
						// list do no harm.
						string tmst = (string)server.FIELDGET(DbColumnNames._tmst);
						tmstList = tmstList + "'" + tmst + "',";
						// Each report line is rodcis, three spaces, the street text, a slash and
						// the current id.
						report = (string)(report + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(server.FIELDGET(DbColumnNames._rodcis))) + "   " + server.FIELDGET(DbColumnNames._ulica) + "/" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(server.FIELDGET(DbColumnNames._id_ulica))) + "\r\n"));
						server.Skip();
					}
				}
				server.Close();
			}

			// For example, "('a','b'," becomes "('a','b')". With no rows the result is "()".
			tmstList = tmstList + ")";
			tmstList = XSharp.RT.Functions.StrTran(tmstList, ",)", ")");

			// "()" means nothing was found. The message appears only in interactive mode, and true
			// is returned.
			if (tmstList == "()")
			{
				if ((bool)pKontext)
				{
					OZT("Oznam", "Porovnanie id_ulica bez závad");
				}
			}
			else
			{
				// The report file is overwritten on each run that finds mismatches.
				XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt", report);
				// Interactive mode only opens the report and returns true, so no update is made.
				if ((bool)pKontext)
				{
					string command = "write " + Global.Functions.G_TEMP_TXT + "\\kontrolaulic.txt";
					int result = (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "Owner"), "run", command);
					// A result from 1 to 32 is reported as an error; 0 and values above 32 are
					// not.
					if (result > 0 && result <= 32)
					{
						OZT(command, "Chyba");
					}
					return true;
				}

				// The IN condition on chovpr limits the update to rows that have a matching
				// register entry, so the subquery finds a value.
				sql = "update sub_pes" + Global.Functions.G_ROK + " set id_chovpr=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1)=rtrim(sub_pes" + Global.Functions.G_ROK + ".chovpr))";
				sql = sql + " where tmst in " + tmstList;
				sql = sql + " and chovpr in (select RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica)";
				if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", sql))
				{
					// Both updates are committed together, so a failure in either one rolls back
					// all the work.
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
					return false;
				}

				// The second pass handles only rows without an orientation-number match, so it does
				// not overwrite the ids set by the first pass.
				sql = "update sub_pes" + Global.Functions.G_ROK + " set id_chovpr=(select id_ulica from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(sup_cislo)=rtrim(sub_pes" + Global.Functions.G_ROK + ".chovpr) and or_cislo=0)";
				sql = sql + " where tmst in " + tmstList;
				sql = sql + " and not exists (select 1 from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where RTRIM(ulica)+' '+RTRIM(or_cislo)+RTRIM(or_cislo1)=rtrim(sub_pes" + Global.Functions.G_ROK + ".chovpr))";
				sql = sql + " and chovpr in (select RTRIM(ulica)+' '+RTRIM(sup_cislo) from " + Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica where or_cislo=0)";
				if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", sql))
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
					return false;
				}

				// Reached only after both updates have succeeded.
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
			}

			return true;
		}

		/// <summary>
		/// Returns true when no check applies, the found id_ulica, 0 when nothing matched but the
		/// user chose to continue, or -1 when the user declined.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pulica", "pcis_ul", "pmesto" })]
		public static XSharp.__Usual KontrolaUliceCezEvidObyv(params XSharp.__Usual[] args)
		{
			int argCount = args == null ? 0 : args.Length;
			XSharp.__Usual pulica = argCount < 1 ? XSharp.__Usual._NIL : args[0];
			XSharp.__Usual pcis_ul = argCount < 2 ? XSharp.__Usual._NIL : args[1];
			XSharp.__Usual pmesto = argCount < 3 ? XSharp.__Usual._NIL : args[2];
			int idUlica;
			string message = "";

			// An empty street skips the check and returns logical true, not a number.
			if (XSharp.RT.Functions.Empty(pulica))
			{
				return true;
			}

			// The check runs only in the "Velrifen" version. When a town is given, it must also
			// contain "Velrifen".
			if (!XSharp.RT.Functions.Empty(pmesto))
			{
				// At returns 0 when the text is not found in the town name.
				if (!XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen") || XSharp.Core.Functions.At("Velrifen", (string)pmesto) == 0u)
				{
					return true;
				}
			}
			else if (!XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
			{
				return true;
			}

			string streetTable = Global.Functions.G_EVIDOBYV + ".dbo.eo_ulica";
			// SqlText is applied to the street before it is put into the quoted filters.
			string ulica = SqlText(pulica);

			// With no separate number, pulica holds the whole address. The formats are tried in
			// order, and the first id other than 0 wins. For example, "Main 12A" is matched by
			// or_cislo 12 and or_cislo1 "A", and "Main 7/12" by sup_cislo 7 and or_cislo 12.
			if (XSharp.RT.Functions.IsNil(pcis_ul))
			{
				idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo>0 and sup_cislo=0 and rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='" + ulica + "'");
				if (idUlica == 0)
				{
					idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo=0 and rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(sup_cislo)))='" + ulica + "'");
					if (idUlica == 0)
					{
						idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo>0 and sup_cislo>0 and rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(sup_cislo)))+'/'+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='" + ulica + "'");
						if (idUlica == 0)
						{
							idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo=0 and sup_cislo=0 and len(or_cislo1)=0 and rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='" + ulica + "'");
							if (idUlica == 0)
							{
								idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo>0 and sup_cislo>0  and rtrim(ltrim(ulica))+' '+rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='" + ulica + "'");
								if (idUlica == 0)
								{
									idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo=0 and sup_cislo=0 and len(or_cislo1)=0 and rtrim(ltrim(ulica))='" + ulica + "'");
									if (idUlica == 0)
									{
										// The last fallback looks up the exact text in the cisulic
										// table.
										idUlica = (int)SelectValueNumeric("cisulic", "id_ulica", "ulica='" + ulica + "'");
										if (idUlica == 0)
										{
											message = (string)("Zadaná ulica " + pulica + " neexistuje v číselníku ulíc evidencie obyvateľstva alebo v CISULIC!" + "\r\n" + "\r\n");
											message = message + "Chceš napriek tomu pokracovat v zápise?";
											// oHodinyOkno is hidden so it does not cover the
											// question dialog.
											XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
											if (!(bool)OznamOtazka("Upozornenie", message))
											{
												return -1;
											}
										}
									}
								}
							}
						}
					}
				}
				return idUlica;
			}

			string cisUl = (string)pcis_ul;
			// With a number given, the first lookup compares it with or_cislo joined to or_cislo1
			// on the same street.
			idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo>0 and ulica='" + ulica + "' and rtrim(ltrim(str(or_cislo)))+rtrim(ltrim(or_cislo1))='" + SqlText(pcis_ul) + "'");
			if (idUlica == 0)
			{
				// Next, cisulic is searched for the street, a space and the trimmed number.
				idUlica = (int)SelectValueNumeric("cisulic", "id_ulica", "ulica='" + ulica + " " + SqlText(XSharp.Core.Functions.AllTrim(cisUl)) + "'");
				if (idUlica == 0)
				{
					// The number is tried as sup_cislo only when it ends in a digit, has no slash
					// and is all digits after trimming. "345" is tried this way, while "12A",
					// "7/12" and "345 " (with a trailing space) are not.
					string lastChar = XSharp.Core.Functions.Right(cisUl, 1u);
					bool endsWithDigit = lastChar.Length == 1 && "0123456789".IndexOf(lastChar[0]) >= 0;
					if (endsWithDigit)
					{
						string supCislo = XSharp.Core.Functions.AllTrim(cisUl);
						if (XSharp.Core.Functions.At("/", cisUl) == 0u && supCislo.All(ch => ch >= '0' && ch <= '9'))
						{
							// supCislo has been checked to be all digits, so it is written without
							// quotes as a numeric literal.
							idUlica = (int)SelectValueNumeric(streetTable, "id_ulica", "or_cislo=0 and ulica='" + ulica + "' and sup_cislo=" + supCislo);
						}
					}
					if (idUlica == 0)
					{
						// Unlike the earlier message, this one names the given number and does not
						// mention CISULIC.
						message = (string)("Zadaná ulica " + pulica + " " + pcis_ul + " neexistuje v číselníku ulíc evidencie obyvateľstva!" + "\r\n" + "\r\n");
						message = message + "Chceš napriek tomu pokracovat v zápise?";
						XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
						if (!(bool)OznamOtazka("Upozornenie 1", message))
						{
							return -1;
						}
					}
				}
			}
			return idUlica;
		}
	}
}
