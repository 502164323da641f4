/*
 * Rebuilds the zmluvyzost table as a statement of contracts, amounts and payments for every person
 * listed in evidpopl, after a confirmation question and a date-range dialog. For each person it
 * writes one row per contract from the G_FORMAT[0] table, with the linked nedopl and dovpredpis
 * items and extra detail rows when there is more than one payment or item. It then writes separate
 * rows for that person's unlinked nedopl and dovpredpis items and their urok and pokuty records.
 * Payments for each item come from GardaFen.Functions.HladajUhradu1, which is given a query string
 * and returns its result arrays through by-reference slots. Inserts run through StmtExec on
 * oShellOkno, which is committed after each group and rolled back before returning false when an
 * insert fails. When the dialog's e_aktualny flag is set, the table's saldo1 total is finally
 * compared with the saldo total of G_VYMERC.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using UTILDZN = Utilities;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
	/// <summary>
	/// Returns true when the user declines the question or when the whole statement is built.
	/// Returns false when the dialog leaves its sentinel date, when a query reports an error
	/// through ShowSelError_xide, or when an insert fails. The table is truncated and committed
	/// before any row is written, so a failure part way leaves the groups that were already
	/// committed.
	/// </summary>
	[ClipperCallingConvention(new string[] { "tlac" })]
	public virtual __Usual BuildContractStatement(params __Usual[] x)
	{
		// da and db receive the payment lists from each HladajUhradu1 call. They are read as
		// amounts and as date text, and each call overwrites them, so they only ever hold the
		// latest item's payments.
		__Array da = default(__Array); __Array db = default(__Array);
		object oDialog;
		SQLSelect oSQLSelect;
		SQLSelect oSel;
		SQLSelect oSel1;
		SQLSelect oSel2;
		SQLSelect oSel3;
		SQLSelect oSel4;
		string cStmt = "";
		string cZmluvyBP = "";
		string cPom = "";
		string cPom1 = "";
		string cMeno = "";
		string cKS = "";
		string cSprava = "";
		bool lOk;
		bool lOk2;
		bool lOk3;
		bool lNajdena;
		bool l_ibadan = false;
		// ppoc numbers every inserted row across the whole run, starting at 1. opoc counts the
		// contracts processed and is shown in the info window. upoc is the running balance written
		// into the closing columns of the contract rows.
		__Usual ppoc = 0;
		__Usual opoc = 0;
		__Usual upoc = 0;
		__Usual nPoc = 0;
		// These seven arrays collect what does not fit in a contract row. lt and rt hold the
		// second and later contract payments. nedopl1 and rodcis1 hold the extra nedopl or
		// dovpredpis items. uhr1, datuhr1 and pl hold the payments on those items and the balance
		// left after each payment.
		__Usual lt = (__Usual)new __Array(new __Usual[0]);
		__Usual rt = (__Usual)new __Array(new __Usual[0]);
		__Usual uhr1 = (__Usual)new __Array(new __Usual[0]);
		__Usual datuhr1 = (__Usual)new __Array(new __Usual[0]);
		__Usual nedopl1 = (__Usual)new __Array(new __Usual[0]);
		__Usual rodcis1 = (__Usual)new __Array(new __Usual[0]);
		__Usual pl = (__Usual)new __Array(new __Usual[0]);
		int i;
		int i2;
		int nCyklus;
		int nCyklus1;
		int nCislo;
		int lRodcis;
		__Array rnd;
		__Array cch;
		__Array ch;
		__Array pokuta1;
		__Array ol;
		__Array aNedopl;
		__Array aDovpredpis;
		__Usual[] aParam;
		// Both hold the text of an empty date at first, so the dialog is filled with empty dates.
		// Once a range is chosen they are replaced by SQL date expressions.
		__Usual l_dat = (__Usual)Rt.DToC(__Date.NullDate());
		__Usual l_d = (__Usual)Rt.DToC(__Date.NullDate());
		__Date dat;
		__Date d;
		__Date dSpl;
		__Float nSpl;
		__Float nPredpis;
		__Float nZvysok;
		__Float nPolozka;
		__Float nPolZvysok;
		__Float nSuma;
		__Float nUrok;
		__Float nUrokZvysok;
		__Float nPokuta;
		__Float nPokZvysok;
		__Float nSamZvysok;
		__Float nZostava;
		__Float nVymer;
		// Answering no to the confirmation leaves the table untouched and still reports success by
		// returning true.
		if (!(bool)UTILDZN.Functions.OznamOtazka("Celková zostava ", "Chceš vytvorenie novej celkovej zostavy?"))
		{
			return true;
		}
		// The quote-doubled first G_INDKS entry is the ks and kspopl value embedded in every query
		// below.
		cKS = SqlRetazec((string)Global.Functions.G_INDKS[0]);
		oDialog = new DialogOdDo(new __Usual(this));
		// The dialog writes its choice into the global G_DATUMOD and G_DATUMDO and exposes the
		// e_aktualny and e_ibadan flags, which are read later through IVarGet.
		Rt.__InternalSend(new __Usual(oDialog), "NaplnOdDo", Rt.CToD((string)l_dat), Rt.CToD((string)l_d), true);
		Rt.__InternalSend(new __Usual(oDialog), "Show");
		// When the dialog sets G_DATUMOD to this fixed sentinel date, both globals are cleared and
		// the method stops before touching the table.
		if (Global.Functions.G_DATUMOD == Rt.CToD("01.01.2099"))
		{
			Global.Functions.G_DATUMOD = __Date.NullDate(); Global.Functions.G_DATUMDO = __Date.NullDate();
			return false;
		}
		// With both dates empty nothing is filtered by date and the print header is blank.
		// l_ibadan stays false, so the branches that depend on a date range are skipped.
		if (Global.Functions.G_DATUMOD == __Date.NullDate() && Global.Functions.G_DATUMDO == __Date.NullDate())
		{
			Global.Functions.G_TLAC_RP2HLAV = "";
			l_ibadan = false;
		}
		else
		{
			// The header becomes "from - to". For example, a range from 01.02 to 28.02 of a year
			// gives "01.02.yyyy - 28.02.yyyy".
			Global.Functions.G_TLAC_RP2HLAV = Rt.DToC(Global.Functions.G_DATUMOD) + " - " + Rt.DToC(Global.Functions.G_DATUMDO);
			if (Global.Functions.G_DATUMOD == __Date.NullDate())
			{
				// An empty bound is replaced by a fixed early or late limit date, so the payment
				// filters can always use both comparisons. Style 103 makes SQL read the text as
				// day, month, year.
				l_dat = (__Usual)"convert(datetime,'01.01.1900',103)";
			}
			else
			{
				l_dat = (__Usual)("convert(datetime,'" + Rt.DToC(Global.Functions.G_DATUMOD) + "',103)");
			}
			if (Global.Functions.G_DATUMDO == __Date.NullDate())
			{
				l_d = (__Usual)"convert(datetime,'01.01.2099',103)";
			}
			else
			{
				l_d = (__Usual)("convert(datetime,'" + Rt.DToC(Global.Functions.G_DATUMDO) + "',103)");
			}
			l_ibadan = true;
		}
		// When e_aktualny is set, KontrolPriradeniaNedopl must succeed before anything is built,
		// because the final check compares against G_VYMERC.
		if ((bool)Rt.IVarGet(oDialog, "e_aktualny"))
		{
			if (!(bool)GardaFen.Functions.KontrolPriradeniaNedopl())
			{
				return false;
			}
		}
		// The info window stays open during the build. Most error paths below hide it before
		// returning.
		Global.Functions.oInfoOkno.info("Celková zostava", "Čakaj - pracujem");
		// One ordered result feeds three lookup tables. GoTop before each read restarts at the
		// first record, so index n in rnd, cch and ch always refers to the same person.
		cStmt = "select rodcis,meno,titul,prav,priezvisko from evidpopl where rodcis IN (" + Global.Functions.EvidStmt + ") order by priezvisko,meno";
		oSel1 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
		oSel1.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel1)))
		{
			return false;
		}
		// rnd holds pairs of rodcis and meno. Its length drives the main loop over people.
		rnd = (__Array)oSel1.GetLookupTable(((DataServer)oSel1).RecCount, ControlSymbols._rodcis, ControlSymbols._meno);
		((DataServer)oSel1).GoTop();
		// cch holds pairs of prav and titul. It decides whether the meno and titul are added to
		// the name.
		cch = (__Array)oSel1.GetLookupTable(((DataServer)oSel1).RecCount, ControlSymbols._prav, ControlSymbols._titul);
		((DataServer)oSel1).GoTop();
		// ch holds pairs of rodcis and priezvisko. The priezvisko starts each person's display
		// name.
		ch = (__Array)oSel1.GetLookupTable(((DataServer)oSel1).RecCount, ControlSymbols._rodcis, ControlSymbols._priezvisko);
		((DataServer)oSel1).Close();
		// pokuta1 is only used to test whether a person has any pokuty row. An empty result gives
		// an empty array, so the later Len check skips the per-person query.
		cStmt = "select rodcis,pokuta from pokuty where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		oSel4 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
		oSel4.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel4)))
		{
			((Window)Global.Functions.oInfoOkno).Hide();
			return false;
		}
		// BoF and EoF together mean an empty result. An empty array is used in that case instead
		// of calling GetLookupTable.
		if ((bool)((DataServer)oSel4).BoF && (bool)((DataServer)oSel4).EoF)
		{
			pokuta1 = new __Array(new __Usual[0]);
		}
		else
		{
			pokuta1 = (__Array)oSel4.GetLookupTable(((DataServer)oSel4).RecCount, ControlSymbols._rodcis, ControlSymbols._pokuta);
		}
		((DataServer)oSel4).Close();
		// When GUrok1 is set, urok1 is read and sumapen is given the alias urokcelkom. Both
		// branches then expose the same field name to GetLookupTable and to the later per-person
		// read.
		if (Global.Functions.GUrok1)
		{
			cStmt = "select rodcis,sumapen as urokcelkom from urok1 where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		}
		else
		{
			cStmt = "select rodcis,urokcelkom from urok where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		}
		oSel3 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
		oSel3.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel3)))
		{
			((Window)Global.Functions.oInfoOkno).Hide();
			return false;
		}
		if ((bool)((DataServer)oSel3).BoF && (bool)((DataServer)oSel3).EoF)
		{
			ol = new __Array(new __Usual[0]);
		}
		else
		{
			ol = (__Array)oSel3.GetLookupTable(((DataServer)oSel3).RecCount, ControlSymbols._rodcis, ControlSymbols._urokcelkom);
		}
		((DataServer)oSel3).Close();
		// The second condition keeps only the nedopl rows whose rodcis2 is not a contract number
		// (rodcis1) in the G_FORMAT[0] table.
		cStmt = "select rodcis,nedopl from nedopl where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		cStmt = (string)((__Usual)cStmt + (__Usual)" and rodcis2 not in (select rodcis1 from " + (__Usual)Global.Functions.G_FORMAT[0] + (__Usual)")");
		oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
		{
			((Window)Global.Functions.oInfoOkno).Hide();
			return false;
		}
		if ((bool)((DataServer)oSel).BoF && (bool)((DataServer)oSel).EoF)
		{
			aNedopl = new __Array(new __Usual[0]);
		}
		else
		{
			aNedopl = (__Array)oSel.GetLookupTable(((DataServer)oSel).RecCount, ControlSymbols._rodcis, ControlSymbols._nedopl);
		}
		((DataServer)oSel).Close();
		// This uses the same rodcis2 exclusion as the nedopl lookup, here applied to dovpredpis.
		cStmt = "select rodcis,dovpredpis from dovpredpis where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		cStmt = (string)((__Usual)cStmt + (__Usual)" and rodcis2 not in (select rodcis1 from " + (__Usual)Global.Functions.G_FORMAT[0] + (__Usual)")");
		oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
		{
			((Window)Global.Functions.oInfoOkno).Hide();
			return false;
		}
		if ((bool)((DataServer)oSel).BoF && (bool)((DataServer)oSel).EoF)
		{
			aDovpredpis = new __Array(new __Usual[0]);
		}
		else
		{
			aDovpredpis = (__Array)oSel.GetLookupTable(((DataServer)oSel).RecCount, ControlSymbols._rodcis, ControlSymbols._dovpredpis);
		}
		((DataServer)oSel).Close();
		// The table is emptied and committed first, so every run starts from an empty table.
		cZmluvyBP = "truncate table zmluvyzost";
		lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
		if (!lOk)
		{
			((Window)Global.Functions.oInfoOkno).Hide();
			Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
			return false;
		}
		Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");

		// The loop is 1-based over rnd. The same index is used in ch and cch, which relies on the
		// shared ordering set up above.
		for (nCyklus = 1; nCyklus <= Rt.Len((__Usual)rnd); nCyklus++)
		{
			lRodcis = (int)((__Array)rnd[nCyklus - 1])[0];
			cMeno = Core.AllTrim((string)((__Array)ch[nCyklus - 1])[1]);
			// When prav equals ".F.", the meno and titul are appended to the priezvisko with
			// single spaces. For any other value the name is the priezvisko alone.
			if (__Usual.__InexactEquals(((__Array)cch[nCyklus - 1])[0], ".F."))
			{
				cMeno = (string)((__Usual)cMeno + ((__Usual)" " + ((__Array)rnd[nCyklus - 1])[1]));
				cMeno = (string)((__Usual)cMeno + ((__Usual)" " + ((__Array)cch[nCyklus - 1])[1]));
			}
			// Selects all of this person's contracts ordered by rodcis1. Each contract record
			// produces one contract row, plus detail rows when needed.
			cStmt = (string)((__Usual)"select * from " + (__Usual)Global.Functions.G_FORMAT[0] + (__Usual)" where rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)) + (__Usual)" order by rodcis1");
			oSQLSelect = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
			oSQLSelect.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSQLSelect)))
			{
				return false;
			}
			while (!(bool)((DataServer)oSQLSelect).EoF)
			{
				Global.Functions.oInfoOkno.info(Rt.Str(opoc, 5), "Celková zostava");
				// nCislo is the contract number. It links the contract to its installments
				// (pov_rodcis), its payments (rodcis1) and its nedopl and dovpredpis items
				// (rodcis2).
				nCislo = (int)((DataServer)oSQLSelect).FIELDGET(ControlSymbols._rodcis1);
				// With a date range, the contract amount comes either from in-range installments
				// (when e_ibadan is set and a splatky row exists) or from p_dan once the validity
				// window overlaps. Without a range, p_dan is always used.
				if (l_ibadan)
				{
					lOk3 = false;
					if ((bool)Rt.IVarGet(oDialog, "e_ibadan"))
					{
						cStmt = "select * from splatky where " + Global.Functions.G_RokPodmienka + " and rodcis=" + Core.AllTrim(Rt.Str(lRodcis)) + " and ks='" + cKS + "' and pov_rodcis=" + Core.AllTrim(Rt.Str(nCislo));
						oSel2 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
						oSel2.Execute();
						if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel2)))
						{
							return false;
						}
						// lOk3 records that a splatky row exists. This stops the validity-window
						// branch below from overwriting the installment total.
						if (!((bool)((DataServer)oSel2).EoF && (bool)((DataServer)oSel2).BoF))
						{
							lOk3 = true;
							opoc = opoc + (__Usual)1;
							// pocet is stored as text and converted with Val. The installments are
							// then read from the numbered fields datspl1, spl1, datspl2, spl2 and
							// so on, up to that count.
							nCyklus1 = (int)Rt.Val((string)((DataServer)oSel2).FIELDGET(ControlSymbols._pocet));
							upoc = 0;
							nSuma = (__Float)0;
							for (i2 = 1; i2 <= nCyklus1; i2++)
							{
								cPom = Core.AllTrim(Rt.Str(i2));
								dSpl = Rt.CToD((string)((DataServer)oSel2).FIELDGET("datspl" + cPom));
								nSpl = (__Float)((DataServer)oSel2).FIELDGET("spl" + cPom);
								// An installment with an empty date always counts. A dated one
								// counts only if it is on or after G_DATUMOD and, when G_DATUMDO
								// is set, not after it. For example, with the range March to June,
								// installments of 10 in February, 20 in April and 30 with no date
								// give 50.
								if (!Rt.Empty(dSpl) ? (dSpl >= Global.Functions.G_DATUMOD && (Rt.Empty(Global.Functions.G_DATUMDO) || dSpl <= Global.Functions.G_DATUMDO)) : true)
								{
									upoc = (__Usual)((__Float)upoc + nSpl); nSuma = nSuma + nSpl;
								}
							}
							((DataServer)oSel2).Close();
							// A contract whose in-range installments add up to zero is skipped
							// without a row. opoc has already been increased for it.
							if (nSuma == (__Float)0)
							{
								((DataServer)oSQLSelect).Skip();
								continue;
							}
							((DataServer)oSel2).Close();
						}
					}
					if (!lOk3)
					{
						// The contract's validity window comes from platnod and platndo. A
						// contract with both dates empty is always included.
						dat = Rt.CToD((string)((DataServer)oSQLSelect).FIELDGET(ControlSymbols._platnod));
						d = Rt.CToD((string)((DataServer)oSQLSelect).FIELDGET(ControlSymbols._platndo));
						if (!(Rt.Empty(dat) && Rt.Empty(d)))
						{
							// The contract is skipped when the range ends before the contract
							// starts, or starts after it ends. For example, a range ending in May
							// skips a contract that starts in June.
							if ((!Rt.Empty(Global.Functions.G_DATUMDO) && Global.Functions.G_DATUMDO < dat) || (!Rt.Empty(d) && Global.Functions.G_DATUMOD > d))
							{
								((DataServer)oSQLSelect).Skip();
								continue;
							}
						}
						opoc = opoc + (__Usual)1;
						upoc = ((DataServer)oSQLSelect).FIELDGET(ControlSymbols._p_dan);
					}
				}
				else
				{
					opoc = opoc + (__Usual)1;
					upoc = ((DataServer)oSQLSelect).FIELDGET(ControlSymbols._p_dan);
				}
				// nPredpis is the contract amount shown in column 7. It comes from either the
				// installment sum or p_dan.
				nPredpis = (__Float)upoc;
				ppoc = ppoc + (__Usual)1;

				// Every insert into zmluvyzost supplies 17 values by position, with no column
				// list. Contract rows, detail rows and separate item rows all keep that count.
				// Columns 8 to 10 and 13 to 15 are payment, date and remaining balance.
				cZmluvyBP = "insert into zmluvyzost values(";
				cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + ",";
				cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(lRodcis, 5));
				cZmluvyBP = cZmluvyBP + ",''";
				cZmluvyBP = cZmluvyBP + ",'" + SqlRetazec(cMeno) + "'";
				cZmluvyBP = cZmluvyBP + ",'" + SqlRetazec(Core.AllTrim((string)((DataServer)oSQLSelect).FIELDGET(ControlSymbols._evc)));
				cZmluvyBP = cZmluvyBP + "',' '";
				// Str may produce a comma as the decimal sign. StrTran turns it into the dot SQL
				// expects, so "12,50" becomes "12.50".
				cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nPredpis)), ",", ".");
				nZvysok = nPredpis;
				// Contract payments are those with druh '6' or a blank druh for this person and
				// contract. They are also filtered by kspopl and by the G_Okruh condition.
				cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and (druh='6' or druh=' ') ");
				cPom1 = cPom1 + " and rodcis=";
				cPom1 = cPom1 + Core.AllTrim(Rt.Str(lRodcis));
				cPom1 = cPom1 + " and rodcis1=";
				cPom1 = cPom1 + Core.AllTrim(Rt.Str(nCislo));
				// Only with a date range are payments limited to dates from l_dat to l_d. The
				// datuhr value is converted with style 103.
				if (l_ibadan)
				{
					cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
				}
				// da and db are passed by reference inside aParam. The possibly replaced arrays
				// are read back from slots 1 and 2 right after the call.
				aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true) };
				lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
				da = (__Array)aParam[1];
				db = (__Array)aParam[2];
				if (!lNajdena)
				{
					// With no payment found, the payment is 0, the date is empty and the remaining
					// balance equals the contract amount.
					cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPredpis)), ",", ".");
				}
				else
				{
					// Only the first payment goes into the contract row. nZvysok and upoc are
					// reduced by it.
					cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
					cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
					upoc = upoc - da[0];
					nZvysok = nZvysok - (__Float)da[0];
					// When there are several payments, the second and later ones go into lt and rt
					// for detail rows and are also subtracted. Column 10 is then written as 0. For
					// example, an amount of 100 with payments 30 and 20 gives 30 here, 20 in lt
					// and an nZvysok of 50.
					if (Rt.Len((__Usual)da) > 1u)
					{
						for (i = 2; i <= Rt.Len((__Usual)da); i++)
						{
							Rt.AAdd((__Array)lt, da[i - 1]);
							Rt.AAdd((__Array)rt, db[i - 1]);
							upoc = upoc - da[i - 1];
							nZvysok = nZvysok - (__Float)da[i - 1];
						}
						cZmluvyBP = cZmluvyBP + ",0";
					}
					else
					{
						// With exactly one payment the remaining balance goes straight into column
						// 10. For example, 100 minus 30 gives 70.
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nZvysok, 14, 2)), ",", ".");
					}
				}
				lOk2 = false;
				// Finds the nedopl items linked to this contract through rodcis2, ordered by
				// rodcis1. The first one fills columns 11 to 15.
				cStmt = "select rodcis,rodcis1,nedopl,rok,popis,zvysok from nedopl where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "'";
				cStmt = cStmt + " and rodcis=" + Core.AllTrim(Rt.Str(lRodcis));
				cStmt = cStmt + " and rodcis2=" + Core.AllTrim(Rt.Str(nCislo));
				cStmt = cStmt + " order by rodcis1";
				oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
				oSel.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
				{
					((Window)Global.Functions.oInfoOkno).Hide();
					return false;
				}
				if (((DataServer)oSel).RecCount > (__Usual)0)
				{
					// lOk2 marks that the nedopl columns are filled. Any dovpredpis item for the
					// same contract then goes to the detail arrays instead of the contract row.
					lOk2 = true;
					cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
					cZmluvyBP = cZmluvyBP + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._nedopl), 14, 2)), ",", ".");
					upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
					nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
					nPolZvysok = nPolozka;
					cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
					// Payments on a nedopl item are those with druh '9' whose rodcis1 matches the
					// item.
					cPom1 = cPom1 + " and druh='9'  and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
					if (l_ibadan)
					{
						cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
					}
					aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
					lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
					da = (__Array)aParam[1];
					db = (__Array)aParam[2];
					if (!lNajdena)
					{
						cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolozka, 14, 2)), ",", ".");
					}
					else
					{
						// Only the first returned payment is written for the first nedopl item.
						// nPolZvysok is the item amount minus that payment.
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
						upoc = upoc - da[0];
						nPolZvysok = nPolZvysok - (__Float)da[0];
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolZvysok, 14, 2)), ",", ".");
					}
					// The cursor is still on the first record, so each Skip moves to the next
					// item. Each extra item adds its amount to nedopl1 and rodcis1 and its
					// payments to uhr1, datuhr1 and pl.
					if (((DataServer)oSel).RecCount > (__Usual)1)
					{
						for (i = 2; (__Usual)i <= ((DataServer)oSel).RecCount; i++)
						{
							((DataServer)oSel).Skip();
							Rt.AAdd((__Array)nedopl1, ((DataServer)oSel).FIELDGET(ControlSymbols._nedopl));
							Rt.AAdd((__Array)rodcis1, Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1))));
							upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
							nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
							nPolZvysok = nPolozka;
							cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
							cPom1 = cPom1 + " and druh='9'  and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
							if (l_ibadan)
							{
								cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
							}
							aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
							lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
							da = (__Array)aParam[1];
							db = (__Array)aParam[2];
							if (!lNajdena)
							{
								// Every unpaid item also adds one entry to uhr1, datuhr1 and pl,
								// so the payment arrays keep at least one entry per extra item.
								Rt.AAdd((__Array)uhr1, 0);
								Rt.AAdd((__Array)datuhr1, "");
								Rt.AAdd((__Array)pl, nPolozka);
							}
							else
							{
								// pl keeps the balance after each payment. For example, an item of
								// 50 with payments 20 and 10 adds 20 and 10 to uhr1 and 30 and 20
								// to pl.
								for (i2 = 1; i2 <= Rt.Len((__Usual)da); i2++)
								{
									Rt.AAdd((__Array)uhr1, da[i2 - 1]);
									Rt.AAdd((__Array)datuhr1, db[i2 - 1]);
									upoc = upoc - da[i2 - 1];
									nPolZvysok = nPolZvysok - (__Float)da[i2 - 1];
									Rt.AAdd((__Array)pl, nPolZvysok);
								}
							}
						}
					}
				}
				((DataServer)oSel).Close();
				cStmt = "select rodcis,rodcis1,dovpredpis,rok,popis,zvysok from dovpredpis where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "'";
				cStmt = cStmt + " and rodcis=" + Core.AllTrim(Rt.Str(lRodcis));
				// Here rodcis2 is compared as trimmed text with the contract number, while the
				// nedopl query above compares it as a number.
				cStmt = cStmt + " and rtrim(ltrim(rodcis2))='" + Core.AllTrim(Rt.Str(nCislo)) + "'";
				cStmt = cStmt + " order by rodcis1";
				oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
				oSel.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
				{
					((Window)Global.Functions.oInfoOkno).Hide();
					return false;
				}
				if (((DataServer)oSel).RecCount > (__Usual)0)
				{
					// When no nedopl item filled columns 11 to 15, the first dovpredpis item fills
					// them. Otherwise its amount and rodcis1 go to the detail arrays.
					if (!lOk2)
					{
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
						cZmluvyBP = cZmluvyBP + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis), 14, 2)), ",", ".");
					}
					else
					{
						Rt.AAdd((__Array)nedopl1, ((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis));
						Rt.AAdd((__Array)rodcis1, Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1))));
					}
					upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
					nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
					nPolZvysok = nPolozka;
					cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
					// Payments on a dovpredpis item are those with druh '3' whose rodcis1 matches
					// the item.
					cPom1 = cPom1 + " and druh='3'  and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
					if (l_ibadan)
					{
						cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
					}
					aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
					lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
					da = (__Array)aParam[1];
					db = (__Array)aParam[2];
					if (!lNajdena)
					{
						if (!lOk2)
						{
							cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolozka, 14, 2)), ",", ".");
						}
						else
						{
							Rt.AAdd((__Array)uhr1, 0);
							Rt.AAdd((__Array)datuhr1, "");
							Rt.AAdd((__Array)pl, nPolozka);
						}
					}
					else
					{
						// Only the first payment is used for the first dovpredpis item, both when
						// it goes into the row and when it goes into the detail arrays.
						if (!lOk2)
						{
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
							cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
						}
						else
						{
							Rt.AAdd((__Array)uhr1, da[0]);
							Rt.AAdd((__Array)datuhr1, db[0]);
						}
						upoc = upoc - da[0];
						nPolZvysok = nPolZvysok - (__Float)da[0];
						if (!lOk2)
						{
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolZvysok, 14, 2)), ",", ".");
						}
						else
						{
							Rt.AAdd((__Array)pl, nPolZvysok);
						}
					}
					if (((DataServer)oSel).RecCount > (__Usual)1)
					{
						// Extra dovpredpis items are handled like extra nedopl items and are
						// appended to the same detail arrays after any nedopl entries.
						for (i = 2; (__Usual)i <= ((DataServer)oSel).RecCount; i++)
						{
							((DataServer)oSel).Skip();
							Rt.AAdd((__Array)nedopl1, ((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis));
							Rt.AAdd((__Array)rodcis1, Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1))));
							upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
							nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
							nPolZvysok = nPolozka;
							cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
							cPom1 = cPom1 + " and druh='3'  and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
							if (l_ibadan)
							{
								cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
							}
							aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
							lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
							da = (__Array)aParam[1];
							db = (__Array)aParam[2];
							if (!lNajdena)
							{
								Rt.AAdd((__Array)uhr1, 0);
								Rt.AAdd((__Array)datuhr1, "");
								Rt.AAdd((__Array)pl, nPolozka);
							}
							else
							{
								for (i2 = 1; i2 <= Rt.Len((__Usual)da); i2++)
								{
									Rt.AAdd((__Array)uhr1, da[i2 - 1]);
									Rt.AAdd((__Array)datuhr1, db[i2 - 1]);
									upoc = upoc - da[i2 - 1];
									nPolZvysok = nPolZvysok - (__Float)da[i2 - 1];
									Rt.AAdd((__Array)pl, nPolZvysok);
								}
							}
						}
					}
				}
				else
				{
					if (!lOk2)
					{
						// With no nedopl and no dovpredpis item, five placeholder values keep the
						// row at 17 columns.
						cZmluvyBP = cZmluvyBP + ",'',0,0,'',0";
					}
				}
				((DataServer)oSel).Close();
				// nPoc is the largest of the lt, uhr1 and nedopl1 lengths. For example, lengths 2,
				// 3 and 1 give nPoc 3, so three detail rows follow.
				nPoc = Rt.Len(lt);
				if ((__Usual)Rt.Len(uhr1) > nPoc)
				{
					nPoc = Rt.Len(uhr1);
				}
				if ((__Usual)Rt.Len(nedopl1) > nPoc)
				{
					nPoc = Rt.Len(nedopl1);
				}
				// With no detail rows, the contract row carries the running balance in columns 16
				// and 17. Column 16 holds it as text and column 17 as a number.
				if (__Usual.__InexactEquals(nPoc, (__Usual)0))
				{
					cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(upoc, 14, 2)), ",", ".") + "'";
					cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(upoc, 14, 2)), ",", ".") + ")";
				}
				else
				{
					// When detail rows follow, the balance is deferred to the last detail row. The
					// contract row gets a blank and 0 instead.
					cZmluvyBP = cZmluvyBP + ",' ',0)";
				}

				lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
				if (!lOk)
				{
					((Window)Global.Functions.oInfoOkno).Hide();
					Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
					return false;
				}
				// ASize pads every detail array to nPoc with NIL. Row i then combines the i-th
				// entry of each array, even though the arrays were filled independently.
				if (nPoc > (__Usual)0)
				{
					Rt.ASize((__Array)lt, (uint)nPoc);
					Rt.ASize((__Array)rt, (uint)nPoc);
					Rt.ASize((__Array)uhr1, (uint)nPoc);
					Rt.ASize((__Array)datuhr1, (uint)nPoc);
					Rt.ASize((__Array)nedopl1, (uint)nPoc);
					Rt.ASize((__Array)rodcis1, (uint)nPoc);
					Rt.ASize((__Array)pl, (uint)nPoc);
					for (i = 1; (__Usual)i <= nPoc; i++)
					{
						// NIL slots become 0 for amounts and a single space for text, so Str and
						// AllTrim always get a value.
						if (__Usual.__InexactEquals(((__Array)lt)[i - 1], __Usual._NIL))
						{
							((__Array)lt)[i - 1] = 0; ((__Array)rt)[i - 1] = " ";
						}
						if (__Usual.__InexactEquals(((__Array)uhr1)[i - 1], __Usual._NIL))
						{
							((__Array)uhr1)[i - 1] = 0; ((__Array)datuhr1)[i - 1] = " ";
						}
						if (__Usual.__InexactEquals(((__Array)nedopl1)[i - 1], __Usual._NIL))
						{
							((__Array)nedopl1)[i - 1] = 0; ((__Array)rodcis1)[i - 1] = " ";
						}
						if (__Usual.__InexactEquals(((__Array)pl)[i - 1], __Usual._NIL))
						{
							((__Array)pl)[i - 1] = 0;
						}
					}
					for (i = 1; (__Usual)i <= nPoc; i++)
					{
						ppoc = ppoc + (__Usual)1;
						cZmluvyBP = "insert into zmluvyzost values(";
						cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + ",";
						// Detail rows have 0 for rodcis and blanks for the name and contract text.
						// Column 7 (amount) is 0.
						cZmluvyBP = cZmluvyBP + "0,'',' ',' ',' '";
						cZmluvyBP = cZmluvyBP + ",0";
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((__Array)lt)[i - 1], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)((__Array)rt)[i - 1]) + "'";
						// The last detail row shows the contract's remaining balance in column 10
						// only when a payment reduced it. For example, 100 minus 30 and 20 gives
						// 50. Otherwise the column is 0.
						if (__Usual.__InexactEquals((__Usual)i, nPoc) && nPredpis != nZvysok)
						{
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nZvysok, 14, 2)), ",", ".");
						}
						else
						{
							cZmluvyBP = cZmluvyBP + ",0";
						}
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)((__Array)rodcis1)[i - 1]) + "'";
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((__Array)nedopl1)[i - 1], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((__Array)uhr1)[i - 1], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)((__Array)datuhr1)[i - 1]) + "'";
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((__Array)pl)[i - 1], 14, 2)), ",", ".");
						// Only the last detail row closes with the running balance in columns 16
						// and 17, matching the contract row deferred above.
						if (__Usual.__InexactEquals((__Usual)i, nPoc))
						{
							cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(upoc, 14, 2)), ",", ".") + "'";
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(upoc, 14, 2)), ",", ".") + ")";
						}
						else
						{
							cZmluvyBP = cZmluvyBP + ",' ',0)";
						}
						lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
						if (!lOk)
						{
							((Window)Global.Functions.oInfoOkno).Hide();
							Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
							return false;
						}
					}
				}
				// Each contract is committed as one group after its rows are written.
				Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");
				// The detail arrays and nPoc are reset so the next contract does not carry over
				// entries.
				lt = (__Usual)new __Array(new __Usual[0]); rt = (__Usual)new __Array(new __Usual[0]); uhr1 = (__Usual)new __Array(new __Usual[0]); datuhr1 = (__Usual)new __Array(new __Usual[0]); nedopl1 = (__Usual)new __Array(new __Usual[0]); rodcis1 = (__Usual)new __Array(new __Usual[0]); pl = (__Usual)new __Array(new __Usual[0]);
				nPoc = 0;
				((DataServer)oSQLSelect).Skip();
			}
			((DataServer)oSQLSelect).Close();
			// Selects this person's nedopl items whose rodcis2 is not a contract number of this
			// same person. These become separate rows after the contracts.
			cStmt = "select rodcis,rodcis1,nedopl,rok,popis,zvysok from nedopl where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "'";
			cStmt = (string)((__Usual)cStmt + ((__Usual)(" and rodcis=" + Core.AllTrim(Rt.Str(lRodcis)) + " and rodcis2 not in (select rodcis1 from ") + Global.Functions.G_FORMAT[0] + (__Usual)" where rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)) + (__Usual)")"));
			cStmt = cStmt + " order by rodcis1";
			oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
			oSel.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
			{
				((Window)Global.Functions.oInfoOkno).Hide();
				return false;
			}
			if (!((bool)((DataServer)oSel).BoF && (bool)((DataServer)oSel).EoF))
			{
				while (!(bool)((DataServer)oSel).EoF)
				{
					ppoc = ppoc + (__Usual)1;
					cZmluvyBP = "insert into zmluvyzost values(";
					// Separate item rows repeat the person's rodcis and name and carry a fixed
					// label in the contract column. Columns 7 to 10 are 0 or empty.
					cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + "," + Core.AllTrim(Rt.Str(lRodcis, 5)) + ",'','" + SqlRetazec(cMeno) + "'";
					cZmluvyBP = cZmluvyBP + ",'Nedoplatok',' '";
					cZmluvyBP = cZmluvyBP + ",0,0,'',0";
					cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1))) + "'";
					cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._nedopl), 14, 2)), ",", ".");
					upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
					nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._nedopl);
					nSamZvysok = nPolozka;
					cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
					// Payments are found with druh '9' and the item's rodcis1, as for the linked
					// nedopl items.
					cPom1 = cPom1 + " and druh='9' and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
					if (l_ibadan)
					{
						cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
					}
					aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
					lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
					da = (__Array)aParam[1];
					db = (__Array)aParam[2];
					if (!lNajdena)
					{
						cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolozka, 14, 2)), ",", ".");
					}
					else
					{
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
						upoc = upoc - da[0];
						nSamZvysok = nSamZvysok - (__Float)da[0];
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".");
					}
					// The closing columns hold the item's own remaining balance nSamZvysok, not
					// upoc. For example, an item of 40 with a payment of 15 closes with 25.
					cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".") + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".") + ")";
					lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
					if (!lOk)
					{
						((Window)Global.Functions.oInfoOkno).Hide();
						Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
						return false;
					}
					((DataServer)oSel).Skip();
				}
				((DataServer)oSel).Close();
				// All of this person's separate nedopl rows are committed together. The commit
				// happens only when there were any.
				Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");
			}
			// Selects the dovpredpis items that are not linked to a contract of this person and
			// writes them as separate rows, the same way as the nedopl items, using druh '3'.
			cStmt = "select rodcis,rodcis1,dovpredpis,rok,popis,zvysok from dovpredpis where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "'";
			cStmt = (string)((__Usual)cStmt + ((__Usual)(" and rodcis=" + Core.AllTrim(Rt.Str(lRodcis)) + " and rodcis2 not in (select rodcis1 from ") + Global.Functions.G_FORMAT[0] + (__Usual)" where rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)) + (__Usual)")"));
			cStmt = cStmt + " order by rodcis1";
			oSel = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
			oSel.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
			{
				((Window)Global.Functions.oInfoOkno).Hide();
				return false;
			}
			if (!((bool)((DataServer)oSel).BoF && (bool)((DataServer)oSel).EoF))
			{
				while (!(bool)((DataServer)oSel).EoF)
				{
					ppoc = ppoc + (__Usual)1;
					cZmluvyBP = "insert into zmluvyzost values(";
					cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + "," + Core.AllTrim(Rt.Str(lRodcis, 5)) + ",'','" + SqlRetazec(cMeno) + "'";
					cZmluvyBP = cZmluvyBP + ",'Dov.predpis',' '";
					cZmluvyBP = cZmluvyBP + ",0,0,'',0";
					cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1))) + "'";
					cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis), 14, 2)), ",", ".");
					upoc = upoc + ((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
					nPolozka = (__Float)((DataServer)oSel).FIELDGET(ControlSymbols._dovpredpis);
					nSamZvysok = nPolozka;
					cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
					cPom1 = cPom1 + " and druh='3'  and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel).FIELDGET(ControlSymbols._rodcis1)));
					if (l_ibadan)
					{
						cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
					}
					aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
					lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
					da = (__Array)aParam[1];
					db = (__Array)aParam[2];
					if (!lNajdena)
					{
						cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPolozka, 14, 2)), ",", ".");
					}
					else
					{
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
						upoc = upoc - da[0];
						nSamZvysok = nSamZvysok - (__Float)da[0];
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".");
					}
					cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".") + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(nSamZvysok, 14, 2)), ",", ".") + ")";
					lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
					if (!lOk)
					{
						((Window)Global.Functions.oInfoOkno).Hide();
						Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
						return false;
					}
					((DataServer)oSel).Skip();
				}
				((DataServer)oSel).Close();
				Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");
			}
			// The ol lookup avoids a query for people with no urok row. The table and field alias
			// follow GUrok1 in the same way as the lookup above.
			if (Rt.Len((__Usual)ol) > 0u && ObsahujePoplatnika(ol, lRodcis))
			{
				if (Global.Functions.GUrok1)
				{
					cStmt = "select rodcis,sumapen as urokcelkom,datprep,zvysok as urokzvysok from urok1 where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis=" + Core.AllTrim(Rt.Str(lRodcis));
				}
				else
				{
					cStmt = "select rodcis,urokcelkom,datprep,urokzvysok from urok where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis=" + Core.AllTrim(Rt.Str(lRodcis));
				}
				oSel3 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
				oSel3.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel3)))
				{
					((Window)Global.Functions.oInfoOkno).Hide();
					return false;
				}
				if (!((bool)((DataServer)oSel3).BoF && (bool)((DataServer)oSel3).EoF))
				{
					// Only the record under the cursor is written, since there is no loop here. It
					// gets a fixed label and '0' in the rodcis1 column.
					ppoc = ppoc + (__Usual)1;
					cZmluvyBP = "insert into zmluvyzost values(";
					cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + "," + Core.AllTrim(Rt.Str(lRodcis, 5)) + ",'','" + SqlRetazec(cMeno) + "'";
					cZmluvyBP = cZmluvyBP + ",'Penále',' '";
					cZmluvyBP = cZmluvyBP + ",0,0,'',0";
					cZmluvyBP = cZmluvyBP + ",'0'";
					cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel3).FIELDGET(ControlSymbols._urokcelkom), 14, 2)), ",", ".");
					upoc = upoc + ((DataServer)oSel3).FIELDGET(ControlSymbols._urokcelkom);
					nUrok = (__Float)((DataServer)oSel3).FIELDGET(ControlSymbols._urokcelkom);
					nUrokZvysok = nUrok;
					cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
					// Urok payments are matched by druh '4' only, with no rodcis1 condition.
					cPom1 = cPom1 + " and druh='4'";
					if (l_ibadan)
					{
						cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
					}
					aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
					lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
					da = (__Array)aParam[1];
					db = (__Array)aParam[2];
					if (!lNajdena)
					{
						cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nUrok, 14, 2)), ",", ".");
					}
					else
					{
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
						upoc = upoc - da[0];
						nUrokZvysok = nUrokZvysok - (__Float)da[0];
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nUrokZvysok, 14, 2)), ",", ".");
					}
					((DataServer)oSel3).Close();
					// As for the other separate rows, the closing columns carry the urok item's
					// remaining balance.
					cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(nUrokZvysok, 14, 2)), ",", ".") + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(nUrokZvysok, 14, 2)), ",", ".") + ")";
					lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
					if (!lOk)
					{
						((Window)Global.Functions.oInfoOkno).Hide();
						Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
						return false;
					}
					Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");
				}
			}

			// Every pokuty record of this person becomes a row. Payments are matched by druh '8'
			// and the item's rodcis1, and each row is committed on its own.
			if (Rt.Len((__Usual)pokuta1) > 0u && ObsahujePoplatnika(pokuta1, lRodcis))
			{
				cStmt = "select rodcis,rodcis1,pokuta,datpok,zvysok from pokuty where " + Global.Functions.G_RokPodmienka + " and ks='" + cKS + "' and rodcis=" + Core.AllTrim(Rt.Str(lRodcis));
				oSel4 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
				oSel4.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel4)))
				{
					((Window)Global.Functions.oInfoOkno).Hide();
					return false;
				}
				if (!((bool)((DataServer)oSel4).BoF && (bool)((DataServer)oSel4).EoF))
				{
					while (!(bool)((DataServer)oSel4).EoF)
					{
						ppoc = ppoc + (__Usual)1;
						cZmluvyBP = "insert into zmluvyzost values(";
						cZmluvyBP = cZmluvyBP + Core.AllTrim(Rt.Str(ppoc)) + "," + Core.AllTrim(Rt.Str(lRodcis, 5)) + ",'','" + SqlRetazec(cMeno) + "'";
						cZmluvyBP = cZmluvyBP + ",'Pokuta',' '";
						cZmluvyBP = cZmluvyBP + ",0,0,'',0";
						cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim(Rt.Str(((DataServer)oSel4).FIELDGET(ControlSymbols._rodcis1))) + "'";
						cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(((DataServer)oSel4).FIELDGET(ControlSymbols._pokuta), 14, 2)), ",", ".");
						upoc = upoc + ((DataServer)oSel4).FIELDGET(ControlSymbols._pokuta);
						nPokuta = (__Float)((DataServer)oSel4).FIELDGET(ControlSymbols._pokuta);
						nPokZvysok = nPokuta;
						cPom1 = (string)((__Usual)("select rodcis,suma,datuhr from " + Global.Functions.G_DBUHRADY + " where kspopl='" + cKS + "' and ") + Global.Functions.G_Okruh + (__Usual)" and rodcis=" + (__Usual)Core.AllTrim(Rt.Str(lRodcis)));
						cPom1 = cPom1 + " and druh='8' and rodcis1=" + Core.AllTrim(Rt.Str(((DataServer)oSel4).FIELDGET(ControlSymbols._rodcis1)));
						if (l_ibadan)
						{
							cPom1 = (string)((__Usual)cPom1 + (__Usual)((__Usual)" and convert(datetime,datuhr,103) >= " + (__Usual)l_dat + (__Usual)" and convert(datetime,datuhr,103) <= " + (__Usual)l_d));
						}
						aParam = new __Usual[] { cPom1, new __Usual((__Usual)da, true), new __Usual((__Usual)db, true), true };
						lNajdena = (bool)GardaFen.Functions.HladajUhradu1(aParam);
						da = (__Array)aParam[1];
						db = (__Array)aParam[2];
						if (!lNajdena)
						{
							cZmluvyBP = cZmluvyBP + ",0,''," + Rt.StrTran(Core.AllTrim(Rt.Str(nPokuta, 14, 2)), ",", ".");
						}
						else
						{
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(da[0], 14, 2)), ",", ".");
							cZmluvyBP = cZmluvyBP + ",'" + Core.AllTrim((string)db[0]) + "'";
							upoc = upoc - da[0];
							nPokZvysok = nPokZvysok - (__Float)da[0];
							cZmluvyBP = cZmluvyBP + "," + Rt.StrTran(Core.AllTrim(Rt.Str(nPokZvysok, 14, 2)), ",", ".");
						}
						// Columns 16 and 17 carry the fine's remaining balance, the fine minus its
						// first payment when one was found.
						cZmluvyBP = cZmluvyBP + ",'" + Rt.StrTran(Core.AllTrim(Rt.Str(nPokZvysok, 14, 2)), ",", ".") + "'," + Rt.StrTran(Core.AllTrim(Rt.Str(nPokZvysok, 14, 2)), ",", ".") + ")";
						lOk = (bool)Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "StmtExec", cZmluvyBP);
						if (!lOk)
						{
							((Window)Global.Functions.oInfoOkno).Hide();
							Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Rollback");
							return false;
						}
						Rt.__InternalSend(new __Usual(Global.Functions.oShellOkno), "Commit");
						((DataServer)oSel4).Skip();
					}
					((DataServer)oSel4).Close();
				}
			}
		}
		((Window)Global.Functions.oInfoOkno).Hide();
		// With e_aktualny set, the saldo1 total of the new table is compared with the saldo total
		// of G_VYMERC, and the result is shown through OZT.
		if ((bool)Rt.IVarGet(oDialog, "e_aktualny"))
		{
			cStmt = "select sum(saldo1) as saldo1 from zmluvyzost";
			oSel1 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
			oSel1.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel1)))
			{
				return false;
			}
			nZostava = (__Float)((DataServer)oSel1).FIELDGET(ControlSymbols._saldo1); ((DataServer)oSel1).Close();
			cStmt = "select sum(saldo) as saldo from " + Global.Functions.G_VYMERC;
			oSel1 = new SQLSelect(cStmt, new __Usual(Global.Functions.oSpojenie1));
			oSel1.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSel1)))
			{
				return false;
			}
			nVymer = (__Float)((DataServer)oSel1).FIELDGET(ControlSymbols._saldo); ((DataServer)oSel1).Close();
			// The message lists both totals formatted 16.2 and their difference.
			cSprava = "Zostava:" + Rt.Str(nZostava, 16, 2) + "\n";
			cSprava = cSprava + "Výmer   :" + Rt.Str(nVymer, 16, 2) + "\n";
			cSprava = cSprava + "--------------------------------\n";
			cSprava = cSprava + "Rozdiel :" + Rt.Str(nZostava - nVymer);
			// The totals are compared as 16.2 formatted strings, so values that round to the same
			// two decimals count as equal. For example, 1234.567 and 1234.571 both give 1234.57.
			if (Rt.Str(nZostava, 16, 2) != Rt.Str(nVymer, 16, 2))
			{
				UTILDZN.Functions.OZT("BAD - saldo zostavy sa nerovná saldu výmeru", cSprava);
			}
			else
			{
				UTILDZN.Functions.OZT("OK - saldo zostavy sa rovná saldu výmeru", cSprava);
			}
		}
		return true;
	}

	/// <summary>
	/// Scans a lookup table of pairs and returns true as soon as a first element equals nRodcis
	/// using inexact equality. An empty table gives false.
	/// </summary>
	private static bool ObsahujePoplatnika(__Array aZoznam, int nRodcis)
	{
		uint nPrvok;
		// The index is 1-based. One is subtracted when indexing the zero-based array.
		for (nPrvok = 1; nPrvok <= Rt.Len((__Usual)aZoznam); nPrvok++)
		{
			if (__Usual.__InexactEquals(((__Array)aZoznam[(int)nPrvok - 1])[0], (__Usual)nRodcis))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Doubles every single quote so the value can sit inside a quoted SQL literal, turning O'Neil
	/// into O''Neil. A null input is returned unchanged.
	/// </summary>
	private static string SqlRetazec(string cHodnota)
	{
		if (cHodnota == null)
		{
			return cHodnota;
		}
		return cHodnota.Replace("'", "''");
	}

}
