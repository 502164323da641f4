/*
 * Switches the current fee object between the tax-liable and tax-exempt states by changing the
 * sign of its rodcis value and keeping a matching counter-entry in DOKLADY. Both methods read the
 * selected row from Server and ask for confirmation. They then look for exactly one matching
 * assessment document, insert or delete its negated copy, and update the row's sign. If any
 * statement fails they roll back through Owner; otherwise they commit and reopen the window at the
 * same record. SqlText escapes every quoted value built into the SQL.
 */
using System;
using XSharp;
using VO;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_ZmluvyPrivedor : VO.DataWindow
{
	/// <summary>
	/// A negative rodcis marks the object as exempt. Going to exempt inserts a copy of the one
	/// matching type 6 document with sumadokl negated, then stores -G_RODCIS in the row.
	/// </summary>
	public virtual __Usual ZmenaObjektuNaNedanovyPopl(params __Usual[] x)
	{
		string cComm;
		string cTSP;
		int nRodcis1, nRodcis2, nRecordEditable, nRec;
		SQLSelect oSelX;
		__Float nSumadokl;
		bool lJedenZaznam;
		TextBox oBox;
		cComm = "";
		cTSP = "";
		nRodcis1 = (int)RT.Send(Server, "FIELDGET", new __Symbol("rodcis"));
		nRodcis2 = (int)RT.Send(Server, "FIELDGET", new __Symbol("rodcis1"));
		// p_dan keeps its sign, so the lookup matches the stored sumadokl exactly, including
		// negative amounts.
		nSumadokl = (__Float)RT.Send(Server, "FIELDGET", new __Symbol("p_dan"));  // treba zachovavat zar.znamienko ako je v doklade
		nRec = (int)RT.IVarGet(__Usual.ToObject(Server), "RECNO");
		if (nRodcis1 < 0)  // objekt je z nedanoveho poplatku
		{
			OZT(nRodcis1, "Objekt je už nastavený ako nedaňový");
		}
		else   // z danoveho na nedanovy
		{
			oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne nastaviť objekt ako nedaňový ?");
			// 36 is the Win32 Yes/No buttons plus question icon, and 6 is the Yes result; any
			// other answer leaves the data unchanged.
			oBox.Type = 36;
			if (oBox.Show() != 6)  // Yes
			{
				return __Usual._NIL;
			}
			cComm = "Select * from doklady where " + G_RokPodmienka + " and KS='" + SqlText((string)G_INDKS[0]) + "' and rodcis=" + Core.AllTrim(RT.Str(G_RODCIS));
			// Str gives two decimals, and a decimal comma becomes a dot for SQL, so 12,50 becomes
			// 12.50.
			cComm += " and rodcis2=" + Core.AllTrim(RT.Str(nRodcis2)) + " and sumadokl=" + RT.StrTran(RT.Str(nSumadokl, 12, 2), ",", ".");    // museli sme uvazovat zapornu hodnotu sumadokl z dolnej polozky poplatku
			cComm += " and druhpredpisu='6'";       // predpis sa da ulozit dopredu ( akonjak vznikol )
			oSelX = new SQLSelect(cComm, new __Usual(oSpojenie1));
			oSelX.Execute();
			if (!(bool)ShowSelError_xide(false, false, new __Usual(oSelX)))
			{
				return __Usual._NIL;
			}
			// EoF and BoF both true means no document matched, so only the sign update runs. More
			// than one match blocks the change, because the copy would not be unique.
			if ((bool)oSelX.EoF && (bool)oSelX.BoF)
			{
				lJedenZaznam = false;
			}
			else if (oSelX.RecCount > 1)
			{
				oSelX.Close();
				OZT("Upozornenie", "Pre objekt existuje viac dokladov,zmena na nedaňový objekt je blokovaná");
				return __Usual._NIL;
			}
			else  // jeden zaznam
			{
				lJedenZaznam = true;
			}
			oSelX.Close();
			if (lJedenZaznam) // v doklade je jeden zaznam
			{
				//zistime v doklade z ktoreho vznikol nedanovy poplatok
				cComm = "";
				cTSP = (string)ZistiTimeStamp();
				// The new document takes the highest existing rodcis1 for this payer plus one, so
				// 7 gives 8.
				nRecordEditable = (int)SelectValueNumeric("doklady", "max(rodcis1) as rodcis1", G_RokPodmienka + " and KS='" + SqlText((string)G_INDKS[0]) + "' and rodcis=" + Core.AllTrim(RT.Str(G_RODCIS))); // musime zistit maximalnu hodnotu zarpoctoveho listu pre novy nedanovy poplatok
				// The insert maps columns by position, so this select list must follow the DOKLADY
				// column order exactly.
				cComm = "insert into DOKLADY select ";
				cComm += "'" + SqlText(cTSP) + "',";
				cComm += Core.AllTrim(RT.Str(G_RODCIS));  // rodcis1
				cComm += ",PRIEZV,KS,PRAV,DATUM,DATDOR,POPIS,DRUHDOKL,CISDOKL,-sumadokl,A_ROK,priezvisko";
				cComm += ",prijata,cpodania,";
				cComm += Core.AllTrim(RT.Str(nRecordEditable + 1)); // podla maximalnej plus 1
				cComm += ",rodcis2,cisposta,datposta,datpredpis,datstorno";
				cComm += ",TlacTyp";
				cComm += ",DruhPredpisu,POV_RODCIS,ID_MCASTI";
				cComm += ",DatPrav,TypGinis,PidGinis,Obalka,KodObalka,DatPrav1";
				// The pair of 0 and the negated amount sits before byty for Staré Mesto and after
				// autnevyh for other versions, so each version's column layout is matched.
				if (RT.__StringEquals(G_VERSION, "Staré Mesto"))
				{
					cComm += ",0,-sumadokl";
				}
				cComm += ",byty,stavby,pozemky,pes,autpred,autnevyh";
				if (RT.__StringEquals(G_VERSION, "Staré Mesto"))
				{
				}
				else
				{
					cComm += ",0,-sumadokl";
				}
				cComm += ",StavRegZaznamu";
				cComm += " from DOKLADY where " + G_RokPodmienka + " and KS='" + SqlText((string)G_INDKS[0]) + "' and rodcis=" + Core.AllTrim(RT.Str(G_RODCIS));
				cComm += " and rodcis2=" + Core.AllTrim(RT.Str(nRodcis2));
				cComm += " and sumadokl=" + RT.StrTran(RT.Str(nSumadokl, 12, 2), ",", ".");
				cComm += " and druhpredpisu='6'";       // predpis sa da ulozit dopredu ( akonjak vznikol )
				// A failed insert rolls back and stops before the sign change, so the document and
				// the row cannot disagree.
				if (!(bool)RT.Send(Owner, "StmtExec", cComm))  // insert do doklady pre nedanovy poplatok
				{
					RT.Send(Owner, "Rollback");
					return __Usual._NIL;
				}
			}
			// rod cis=-rodcis
			cComm = "update " + FORMATNAME + " set rodcis=-" + Core.AllTrim(RT.Str(G_RODCIS))
				+ " where tmst='" + SqlText((string)RT.Send(Server, "FIELDGET", new __Symbol("tmst"))) + "'";
			if (!(bool)RT.Send(Owner, "StmtExec", cComm))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}

			RT.Send(Owner, "Commit");
			// Commit happens only after every statement succeeds. The window is then reopened at
			// the saved record number so the new sign is visible.
			SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));

		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Reverses ZmenaObjektuNaNedanovyPopl. It deletes the negated copy, if there is one, and
	/// restores the positive rodcis.
	/// </summary>
	public virtual __Usual ZmenaObjektuNaDanovyPopl(params __Usual[] x)
	{
		string cTSP;
		string cComm;
		int nRodcis1, nRodcis2, nRec;
		SQLSelect oSelX;
		__Float nSumadokl;
		bool lJedenZaznam;
		TextBox oBox;
		cTSP = "";
		cComm = "";
		nRodcis2 = (int)RT.Send(Server, "FIELDGET", new __Symbol("rodcis1"));
		nRodcis1 = (int)RT.Send(Server, "FIELDGET", new __Symbol("rodcis"));
		nSumadokl = (__Float)RT.Send(Server, "FIELDGET", new __Symbol("p_dan"));  // treba zachovavat zar.znamienko ako je v doklade
		nRec = (int)RT.IVarGet(__Usual.ToObject(Server), "RECNO");
		if (nRodcis1 > 0)  // objekt je v danovom poplatku
		{
			OZT(nRodcis1, "Objekt je už nastavený ako daňový");
		}
		else//  z NEdanoveho na danovy
		{
			oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne nastaviť nedaňový objekt ako daňový ?");
			oBox.Type = 36;
			if (oBox.Show() != 6)  // Yes
			{
				return __Usual._NIL;
			}
			// rodcis pre danovy je kladne
			cComm = "Select tmst from doklady where " + G_RokPodmienka + " and KS='" + SqlText((string)G_INDKS[0]) + "' and rodcis=" + Core.AllTrim(RT.Str(G_RODCIS))
				+ " and rodcis2=" + Core.AllTrim(RT.Str(nRodcis2)) + " and sumadokl=-" + RT.StrTran(RT.Str(nSumadokl, 12, 2), ",", ".");
			cComm += " and druhpredpisu='6'";       // predpis sa da ulozit dopredu ( akonjak vznikol )
			// The amount is compared with its sign flipped to find the copy inserted earlier:
			// p_dan 12.50 matches sumadokl -12.50.
			oSelX = new SQLSelect(cComm, new __Usual(oSpojenie1));
			oSelX.Execute();
			if (!(bool)ShowSelError_xide(false, false, new __Usual(oSelX)))
			{
				return __Usual._NIL;
			}
			if ((bool)oSelX.EoF && (bool)oSelX.BoF)
			{
				lJedenZaznam = false;
			}
			else if (oSelX.RecCount > 1)
			{
				oSelX.Close();
				OZT("Upozornenie", "Pre objekt existuje viac dokladov,zmena na daňový objekt je blokovaná");
				return __Usual._NIL;
			}
			else  // jeden zaznam
			{
				lJedenZaznam = true;
				// The timestamp of the single match identifies the row that the delete below
				// removes.
				cTSP = (string)oSelX.FIELDGET(new __Symbol("tmst"));
			}
			oSelX.Close();
			if (lJedenZaznam) // v doklade je jeden zaznam
			{
				// With no match, only the sign is restored and nothing is deleted.
				cComm = "delete from DOKLADY where tmst='" + SqlText(cTSP) + "'";
				if (!(bool)RT.Send(Owner, "StmtExec", cComm))
				{
					RT.Send(Owner, "Rollback");
					return __Usual._NIL;
				}
			}
			// rod cis=+rodcis
			cComm = "update " + FORMATNAME + " set rodcis=" + Core.AllTrim(RT.Str(G_RODCIS))
				+ " where tmst='" + SqlText((string)RT.Send(Server, "FIELDGET", new __Symbol("tmst"))) + "'";
			// G_RODCIS is written back without a minus, which marks the object as tax-liable
			// again.
			if (!(bool)RT.Send(Owner, "StmtExec", cComm))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
			RT.Send(Owner, "Commit");
			SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Doubles single quotes so a value cannot end the SQL literal: O'Neil becomes O''Neil. Null
	/// becomes an empty string.
	/// </summary>
	private static string SqlText(string cValue)
	{
		return cValue == null ? "" : cValue.Replace("'", "''");
	}
}
