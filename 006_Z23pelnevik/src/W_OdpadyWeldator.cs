/*
 * Recomputes a waste fee on a data window from its controls and from parallel lookup arrays in
 * global state. It then either writes the results back to the controls or only returns the fee.
 * The three recompute methods share one flow: read the controls, find the grouping in G_A_POPIS,
 * take the kind, quantity and rate from the same position in the other arrays, compute a base fee,
 * subtract a relief that may not exceed it, and derive the balance from the amount paid. The 2024
 * and 2025 variants also read the row with the same tmst from the previous year's table and add
 * the difference between last year's recomputed due and what was charged then. Rôzne_Nová_veta
 * inserts a record, sends Commit or Rollback to the owner, and opens the result through
 * Rôzne_Oprava.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Globals = Global.Functions;
using Util = Utilities.Functions;

public partial class W_OdpadyWeldator : DataWindow
{
	/// <summary>
	/// Recomputes the fee with the rate taken from G_A_ZAKL. With no argument the controls are
	/// updated and oDCP_DAN's value is returned. With any non-NIL first argument nothing is written
	/// and the local fee is returned.
	/// </summary>
	public virtual __Usual PrepocetDaneWeldator(params __Usual[] args)
	{
		// A null or empty args array leaves bezZapisu as NIL, which selects the write-back branch
		// at the end.
		__Usual bezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cZoskupenie;
		string cDruh;
		__Float nSadzba;
		__Float nPoplatok;
		__Float nUlavaOsvobodenie;
		__Float nPocOs;
		// Nothing in this method assigns nPredPocet, so oDCsadzba1 receives its default value when
		// that branch runs.
		__Float nPredPocet = default;
		__Float nZvysokPoplatku;
		__Float nUhradaDanRok;
		__Float nPredUhradaDanRok;
		__Float nSadzbaSporna;
		int iPocetNadob;
		int nMnozstvo;
		int nStolicky;
		uint nOcislovanie;

		// The quantity and rate read here are replaced in both branches of the lookup below, so
		// their control values never reach the result.
		nMnozstvo = (int)oDCmnozstvo.Value;
		nStolicky = (int)oDCstolicky.Value;
		cZoskupenie = (string)oDCtyp_odpad.Value;
		nSadzba = (__Float)oDCsadzba.Value;
		nUlavaOsvobodenie = (__Float)oDCulava.Value;
		nZvysokPoplatku = (__Float)oDCzvysp_dan.Value;
		nUhradaDanRok = (__Float)oDCuhrp_dan.Value;
		nPoplatok = 0;
		nPocOs = 0;
		iPocetNadob = (int)oDCPocetNadob.Value;
		nPredUhradaDanRok = (__Float)oDCpoplatok_predch_rok.Value;
		nSadzbaSporna = (__Float)oDCvyuctovanie_predch_rok.Value;
		HideShow();
		// AScan returns a 1-based position, or 0 when there is no match, so every array read below
		// subtracts one. A match on the first entry gives 1 and index 0.
		nOcislovanie = RT.AScan(Globals.G_A_POPIS, cZoskupenie);

		// For an empty or unknown grouping the kind is cleared. The kind test below then fails,
		// the fee stays 0, and the quantity and rate written back are 0.
		if (RT.Empty(cZoskupenie) || nOcislovanie == 0)
		{
			Util.OZT(cZoskupenie, "Nenašiel sa v číselníku");
			cDruh = "";
			nMnozstvo = 0;
			nSadzba = 0;
		}
		else
		{
			cDruh = (string)Globals.G_A_DRUH[(int)nOcislovanie - 1];
			nMnozstvo = (int)Globals.G_A_PARAM1[(int)nOcislovanie - 1];
			nSadzba = (__Float)Globals.G_A_ZAKL[(int)nOcislovanie - 1];
		}
		// Only kinds starting with "a" or "b" get a fee: rate × quantity × stolicky × containers,
		// passed through EuroOdsekni. For example, 2 × 1 × 52 × 2 gives 208 before that call. An
		// empty kind falls to the message branch.
		if (Core.Left(cDruh, 1) == "a" || Core.Left(cDruh, 1) == "b")
		{
			nPocOs = (__Float)Util.EuroOdsekni(nSadzba * (__Float)nMnozstvo * (__Float)nStolicky * (__Float)iPocetNadob);
			nPoplatok = nPocOs;
		}
		else
		{
			Util.OZT(cDruh + "/" + cZoskupenie, "Neexistuje v KOEF");
		}

		// The relief is compared by absolute value. With a base of 208, a relief of 50 gives a fee
		// of 158. A relief of 300 triggers the message and is reset to 0, so the fee stays 208 and
		// 0 is written back to oDCulava.
		if (nUlavaOsvobodenie != 0)
		{
			if (RT.Abs(nUlavaOsvobodenie) > RT.Abs(nPocOs))
			{
				Util.OZT("VS:" + (string)oDCRODCIS.CurrentText + "chyba",
					"Zadaná úľava " + RT.Str(RT.Abs(nUlavaOsvobodenie), 8, 2) +
					" nesmie byť väčšia ako vyrubený poplatok " +
					RT.Str(RT.Abs(nPocOs), 8, 2));
				nUlavaOsvobodenie = 0;
			}
			else
			{
				nPoplatok = nPocOs - nUlavaOsvobodenie;
			}
		}
		// The balance is the fee minus the amount paid this year. It is negative when more was
		// paid than the fee.
		nZvysokPoplatku = nPoplatok - nUhradaDanRok;

		if (RT.IsNil(bezZapisu))
		{
			oDCtyp_odpad.Value = cZoskupenie;
			oDCsadzba.Value = nSadzba;
			if (Core.Left(cDruh, 1) == "c")
			{
				oDCsadzba1.Value = nPredPocet;
			}
			oDCmnozstvo.Value       = nMnozstvo;
			oDCPocetNadob.Value = iPocetNadob;
			oDCstolicky.Value       = nStolicky;
			oDCulava.Value          = nUlavaOsvobodenie;
			// For a kind starting with "c" the balance is stored as computed; any other kind
			// passes it through EuroOdsekni.
			if (Core.Left(cDruh, 1) == "c")
			{
				oDCzvysp_dan.Value      = nZvysokPoplatku;
			}
			else
			{
				oDCzvysp_dan.Value      = Util.EuroOdsekni(nZvysokPoplatku);
			}
			oDCuhrp_dan.Value       = nUhradaDanRok;
			// oDCpoplatok receives the base fee before relief, while oDCP_DAN receives the fee
			// after relief.
			oDCpoplatok.Value       = nPocOs;
			oDCpoplatok_predch_rok.Value = nPredUhradaDanRok;
			oDCvyuctovanie_predch_rok.Value = nSadzbaSporna;
			oDCP_DAN.Value          = nPoplatok;
			oDCdruh.Value           = cDruh;
			// Returns the control's value after assignment, not the local nPoplatok.
			return oDCP_DAN.Value;
		}
		else
		{
			return nPoplatok;
		}
	}

	/// <summary>
	/// Same flow as PrepocetDaneWeldator, but the rate comes from G_A_PARAM2. Last year's
	/// settlement is also added to the fee.
	/// </summary>
	public virtual __Usual PrepocetDaneWeldator2024(params __Usual[] args)
	{
		__Usual bezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cTMST;
		string cZoskupenie;
		string cDruh;
		__Float nSadzba;
		__Float nPoplatok;
		__Float nUlavaOsvobodenie;
		__Float nPocOs;
		__Float nPredPocet;
		__Float nZvysokPoplatku;
		__Float nUhradaDanRok;
		__Float nPredUhradaDanRok;
		int iPocPrRok, iPocetNadob;
		string cRodcis1;
		__Float nSadzbaSporna;
		__Float nPocetOsob;
		int nPoc;
		int nMnozstvo;
		int nStolicky;
		uint nOcislovanie;

		cTMST = (string)oDCtmst.Value;
		nMnozstvo = (int)oDCmnozstvo.Value;
		nStolicky = (int)oDCstolicky.Value;
		// The count read from oDCpocet is used only in the previous-year recomputation below.
		nPoc = (int)oDCpocet.Value;
		cZoskupenie = (string)oDCtyp_odpad.Value;
		nSadzba = (__Float)oDCsadzba.Value;
		nUlavaOsvobodenie = (__Float)oDCulava.Value;
		nZvysokPoplatku = (__Float)oDCzvysp_dan.Value;
		nUhradaDanRok = (__Float)oDCuhrp_dan.Value;
		nPoplatok = 0;
		nPocOs = 0;
		iPocetNadob = (int)oDCPocetNadob.Value;
		nPredUhradaDanRok = (__Float)oDCpoplatok_predch_rok.Value;
		nSadzbaSporna = (__Float)oDCvyuctovanie_predch_rok.Value;
		HideShow();
		nOcislovanie = RT.AScan(Globals.G_A_POPIS, cZoskupenie);
		if (RT.Empty(cZoskupenie) || nOcislovanie == 0)
		{
			Util.OZT(cZoskupenie, "Nenašiel sa v číselníku");
			cDruh = "";
			nMnozstvo = 0;
			nSadzba = 0;
		}
		else
		{
			cDruh = (string)Globals.G_A_DRUH[(int)nOcislovanie - 1];
			nMnozstvo = (int)Globals.G_A_PARAM1[(int)nOcislovanie - 1];
			// Same lookup as the first variant, but the rate comes from G_A_PARAM2.
			nSadzba = (__Float)Globals.G_A_PARAM2[(int)nOcislovanie - 1];
		}
		// Branches on the first four characters of the grouping rather than on the kind. Both
		// recognised prefixes use the same formula, rate × stolicky × containers, without
		// quantity. Any other grouping gets a message and a fee of 0.
		if (Core.Left(cZoskupenie, 4) == "Fyzi")
		{
			nPocOs = (__Float)Util.EuroOdsekni(nSadzba * (__Float)nStolicky * (__Float)iPocetNadob);
			nPoplatok = nPocOs;
		}
		else if (Core.Left(cZoskupenie, 4) == "Práv")
		{
			nPocOs = (__Float)Util.EuroOdsekni(nSadzba * (__Float)nStolicky * (__Float)iPocetNadob);
			nPoplatok = nPocOs;
		}
		else
		{
			Util.OZT(cDruh + "/" + cZoskupenie, "Neexistuje v KOEF");
			nPoplatok = 0;
		}

		if (nUlavaOsvobodenie != 0)
		{
			if (RT.Abs(nUlavaOsvobodenie) > RT.Abs(nPocOs))
			{
				Util.OZT("VS:" + (string)oDCRODCIS.CurrentText + "chyba",
					"Zadaná úľava " + RT.Str(RT.Abs(nUlavaOsvobodenie), 8, 2) +
					" nesmie byť väčšia ako vyrubený poplatok " +
					RT.Str(RT.Abs(nPocOs), 8, 2));
				nUlavaOsvobodenie = 0;
			}
			else
			{
				nPoplatok = nPocOs - nUlavaOsvobodenie;
			}
		}

		// The previous year comes from G_ROK minus one, so "2024" gives the table name
		// "odpady2023". AllTrim removes the padding that Str adds.
		cRodcis1 = Core.AllTrim(RT.Str(RT.Val(Globals.G_ROK) - 1));
		// Single quotes are doubled so the tmst value stays one string literal inside the where
		// clause. A null tmst becomes an empty string.
		string cTmstSql = (cTMST ?? "").Replace("'", "''");
		// The three values below are read only when at least one row with this tmst exists in last
		// year's table.
		iPocPrRok = (int)Util.SelectPocet("odpady" + cRodcis1, "tmst='" + cTmstSql + "'");

		if (iPocPrRok > 0)
		{
			// Last year's rate, charged fee and relief are each read by a separate query with the
			// same condition.
			nPocetOsob = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "sadzba", "tmst='" + cTmstSql + "'");
			nPredUhradaDanRok = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "p_dan", "tmst='" + cTmstSql + "'");
			__Float nUlavaPredch;
			nUlavaPredch = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "ulava", "tmst='" + cTmstSql + "'");
			// Last year's due is recomputed as rate × quantity × count − relief. For example, 2 ×
			// 1 × 100 − 10 = 190. If 180 was charged, the difference of 10 is added to this year's
			// fee.
			nPredPocet = (__Float)Util.EuroOdsekni(nPocetOsob * (__Float)nMnozstvo * (__Float)nPoc - nUlavaPredch);
			// Rozdiel sa incrementuje do dane za biezi rok.
			nSadzbaSporna = nPredPocet - nPredUhradaDanRok;
			nPoplatok = nPoplatok + nSadzbaSporna;
		}
		else
		{
			// With no previous-year row, nSadzbaSporna keeps the value read from
			// oDCvyuctovanie_predch_rok. It is not added to the fee, but it is written back
			// unchanged.
			nPocetOsob = 0;
			nPredUhradaDanRok = 0;
			nPredPocet = 0;
		}

		// Here the balance also includes the previous-year difference.
		nZvysokPoplatku = nPoplatok - nUhradaDanRok;
		if (RT.IsNil(bezZapisu))
		{
			oDCtyp_odpad.Value = cZoskupenie;
			oDCsadzba.Value = nSadzba;
			// oDCsadzba1 receives last year's rate, and oDCPocetOsob receives the recomputed
			// previous-year due.
			oDCsadzba1.Value = nPocetOsob;
			oDCmnozstvo.Value  = nMnozstvo;
			oDCPocetNadob.Value = iPocetNadob;
			oDCstolicky.Value  = nStolicky;
			oDCulava.Value   = nUlavaOsvobodenie;
			if (Core.Left(cDruh, 1) == "c")
			{
				oDCzvysp_dan.Value  = nZvysokPoplatku;
			}
			else
			{
				oDCzvysp_dan.Value  = Util.EuroOdsekni(nZvysokPoplatku);
			}
			oDCuhrp_dan.Value = nUhradaDanRok;
			oDCpoplatok.Value = nPocOs;
			oDCpoplatok_predch_rok.Value = nPredUhradaDanRok;
			oDCvyuctovanie_predch_rok.Value = nSadzbaSporna;
			oDCPocetOsob.Value = nPredPocet;
			oDCP_DAN.Value = nPoplatok;
			oDCdruh.Value = cDruh;
			return oDCP_DAN.Value;
		}
		else
		{
			return nPoplatok;
		}
	}

	/// <summary>
	/// Same as PrepocetDaneWeldator2024 except for how last year's due amount is computed.
	/// </summary>
	public virtual __Usual PrepocetDaneWeldator2025(params __Usual[] args)
	{
		__Usual bezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cTMST;
		string cZoskupenie;
		string cDruh;
		__Float nSadzba;
		__Float nPoplatok;
		__Float nUlavaOsvobodenie;
		__Float nPocOs;
		__Float nPredPocet;
		__Float nZvysokPoplatku;
		__Float nUhradaDanRok;
		__Float nPredUhradaDanRok;
		int iPocPrRok, iPocetNadob;
		string cRodcis1;
		__Float nSadzbaSporna;
		__Float nPocetOsob;
		int nPoc;
		int nMnozstvo;
		int nStolicky;
		uint nOcislovanie;

		cTMST = (string)oDCtmst.Value;
		nMnozstvo = (int)oDCmnozstvo.Value;
		nStolicky = (int)oDCstolicky.Value;
		nPoc = (int)oDCpocet.Value;
		cZoskupenie = (string)oDCtyp_odpad.Value;
		nSadzba = (__Float)oDCsadzba.Value;
		nUlavaOsvobodenie = (__Float)oDCulava.Value;
		nZvysokPoplatku = (__Float)oDCzvysp_dan.Value;
		nUhradaDanRok = (__Float)oDCuhrp_dan.Value;
		nPoplatok = 0;
		nPocOs = 0;
		iPocetNadob = (int)oDCPocetNadob.Value;
		nPredUhradaDanRok = (__Float)oDCpoplatok_predch_rok.Value;
		nSadzbaSporna = (__Float)oDCvyuctovanie_predch_rok.Value;
		HideShow();
		// The lookup, fee formula and relief check match the 2024 variant step for step.
		nOcislovanie = RT.AScan(Globals.G_A_POPIS, cZoskupenie);
		if (RT.Empty(cZoskupenie) || nOcislovanie == 0)
		{
			Util.OZT(cZoskupenie, "Nenašiel sa v číselníku");
			cDruh = "";
			nMnozstvo = 0;
			nSadzba = 0;
		}
		else
		{
			cDruh = (string)Globals.G_A_DRUH[(int)nOcislovanie - 1];
			nMnozstvo = (int)Globals.G_A_PARAM1[(int)nOcislovanie - 1];
			nSadzba = (__Float)Globals.G_A_PARAM2[(int)nOcislovanie - 1];
		}
		if (Core.Left(cZoskupenie, 4) == "Fyzi")
		{
			nPocOs = (__Float)Util.EuroOdsekni(nSadzba * (__Float)nStolicky * (__Float)iPocetNadob);
			nPoplatok = nPocOs;
		}
		else if (Core.Left(cZoskupenie, 4) == "Práv")
		{
			nPocOs = (__Float)Util.EuroOdsekni(nSadzba * (__Float)nStolicky * (__Float)iPocetNadob);
			nPoplatok = nPocOs;
		}
		else
		{
			Util.OZT(cDruh + "/" + cZoskupenie, "Neexistuje v KOEF");
			nPoplatok = 0;
		}

		if (nUlavaOsvobodenie != 0)
		{
			if (RT.Abs(nUlavaOsvobodenie) > RT.Abs(nPocOs))
			{
				Util.OZT("VS:" + (string)oDCRODCIS.CurrentText + "chyba",
					"Zadaná úľava " + RT.Str(RT.Abs(nUlavaOsvobodenie), 8, 2) +
					" nesmie byť väčšia ako vyrubený poplatok " +
					RT.Str(RT.Abs(nPocOs), 8, 2));
				nUlavaOsvobodenie = 0;
			}
			else
			{
				nPoplatok = nPocOs - nUlavaOsvobodenie;
			}
		}

		cRodcis1 = Core.AllTrim(RT.Str(RT.Val(Globals.G_ROK) - 1));
		string cTmstSql = (cTMST ?? "").Replace("'", "''");
		iPocPrRok = (int)Util.SelectPocet("odpady" + cRodcis1, "tmst='" + cTmstSql + "'");

		if (iPocPrRok > 0)
		{
			nPocetOsob = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "sadzba", "tmst='" + cTmstSql + "'");
			nPredUhradaDanRok = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "p_dan", "tmst='" + cTmstSql + "'");
			__Float nUlavaPredch;
			nUlavaPredch = (__Float)Util.SelectValueNumeric("odpady" + cRodcis1, "ulava", "tmst='" + cTmstSql + "'");
			// Unlike the 2024 variant, quantity is not a factor: 2 × 100 − 10 = 190 for a rate of
			// 2, count 100 and relief 10.
			nPredPocet = (__Float)Util.EuroOdsekni(nPocetOsob * (__Float)nPoc - nUlavaPredch);
			// Rozdiel sa incrementuje do dane za biezi rok.
			nSadzbaSporna = nPredPocet - nPredUhradaDanRok;
			nPoplatok = nPoplatok + nSadzbaSporna;
		}
		else
		{
			nPocetOsob = 0;
			nPredUhradaDanRok = 0;
			nPredPocet = 0;
		}

		nZvysokPoplatku = nPoplatok - nUhradaDanRok;
		if (RT.IsNil(bezZapisu))
		{
			oDCtyp_odpad.Value = cZoskupenie;
			oDCsadzba.Value = nSadzba;
			oDCsadzba1.Value = nPocetOsob;
			oDCmnozstvo.Value = nMnozstvo;
			oDCPocetNadob.Value = iPocetNadob;
			oDCstolicky.Value = nStolicky;
			oDCulava.Value = nUlavaOsvobodenie;
			if (Core.Left(cDruh, 1) == "c")
			{
				oDCzvysp_dan.Value = nZvysokPoplatku;
			}
			else
			{
				oDCzvysp_dan.Value = Util.EuroOdsekni(nZvysokPoplatku);
			}
			oDCuhrp_dan.Value = nUhradaDanRok;
			oDCpoplatok.Value = nPocOs;
			oDCpoplatok_predch_rok.Value = nPredUhradaDanRok;
			oDCvyuctovanie_predch_rok.Value = nSadzbaSporna;
			oDCPocetOsob.Value = nPredPocet;
			oDCP_DAN.Value = nPoplatok;
			oDCdruh.Value = cDruh;
			return oDCP_DAN.Value;
		}
		else
		{
			return nPoplatok;
		}
	}

	/// <summary>
	/// Acts only when RODCIS is neither 0 nor NIL and returns NIL in that case. Otherwise it
	/// returns the window itself. The base validation runs first in every case.
	/// </summary>
	public override __Usual PreValidate(params __Usual[] args)
	{
		base.PreValidate();
		if (!__Usual.__InexactEquals(oDCRODCIS.Value, 0) && !RT.IsNil(oDCRODCIS.Value))
		{
			// In the window with this caption, a checked korekcia makes the base fee editable
			// before PrepocetDane runs, and BolaZmena is set. Any other caption refills the list
			// from tmst instead.
			if (__Usual.__InexactEquals(Caption, "[Odpady-oprava]"))
			{
				if ((bool)oDCkorekcia.Value)
				{
					oDCpoplatok.ReadOnly = false;
				}
				PrepocetDane();
				BolaZmena = true;
			}
			else
			{
				NaplnZoznam(oDCtmst.Value);
				HideShow();
			}
			return __Usual._NIL;
		}
		return new __Usual(this);
	}

	/// <summary>
	/// Creates a record whose number is the highest rodcis1 under the owner's current where clause
	/// plus one; for example, a maximum of 41 gives 42.
	/// </summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
	{
		__Usual cWhere;
		int iPocetViet;
		string cAlias;
		// The owner builds the where clause from the server's SQLString, and the table name comes
		// from G_FORMAT[0].
		cWhere = RT.Send(Owner, "ZistiWhere", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
		SQLSelect sel = new SQLSelect((__Usual)"select PocetViet=Max(rodcis1) from " + Globals.G_FORMAT[0] + " where " + cWhere,
			new __Usual(Globals.oSpojenie1));
		sel.Execute();

		// A failed select returns before anything is inserted or committed.
		if (!(bool)Util.ShowSelError_xide(false, false, new __Usual(sel)))
		{
			return __Usual._NIL;
		}
		else
		{
			iPocetViet = (int)(sel.FIELDGET(PocetVietRecord._pocetviet) + 1);
			sel.Close();

			RT.Send(new __Usual(Globals.oHodinyOkno), "Info", "Odpady", "Nová veta");
			RT.Send(Owner, "ZistiIdentUdaje", RT.IVarGet(__Usual.ToObject(Server), "ks"));
			// An empty alias from the insert sends Rollback to the owner. Otherwise Commit is sent
			// and the poplatok window is reopened on the returned alias.
			cAlias = (string)Z23_pelnevik.Functions.InsOdpadyWeldator(iPocetViet);

			if (RT.Len(cAlias) == 0)
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				RT.Send(Owner, "Commit");

				Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, cAlias, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
				// Opens the editor for the reopened data, then hides the info window shown before
				// the insert.
				Rôzne_Oprava();
				RT.Send(new __Usual(Globals.oHodinyOkno), "hide");
				return __Usual._NIL;
			}
		}
	}

	public virtual __Usual Rôzne_Oprava(params __Usual[] args)
	{
		// BOF and EOF both true means the server has no rows, so only the message is shown.
		if ((bool)RT.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
		{
			Util.OZT("Oznam", "Prázdny výber");

			return __Usual._NIL;
		}
		else
		{
			// The new window gets this window as its last constructor argument. Its size comes
			// from G_POPL_SIZE and its origin is (1,1). EnableOdpady runs before show, and
			// StavRiadok receives this window after show.
			W_OdpadyWeldator oDAWorkWindow = new W_OdpadyWeldator(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
			RT.IVarPut(oDAWorkWindow, "Size", new __Usual(Globals.G_POPL_SIZE));
			RT.IVarPut(oDAWorkWindow, "Origin", new __Usual(new Point(1, 1)));
			RT.Send(new __Usual(oDAWorkWindow), "EnableOdpady");
			RT.Send(new __Usual(oDAWorkWindow), "show");
			RT.Send(new __Usual(oDAWorkWindow), "StavRiadok", new __Usual(this));
			return __Usual._NIL;
		}
	}
}
