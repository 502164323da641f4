using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The shell's items for 004_Utilities and the shell methods the 004
/// functions send it: the tax of a payer's objects, the work journal, the instalments, and the
/// update of everything before the overall assessment.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenu004(Menu oMenu)
	{
		oMenu.AddPopup("Služby");
		oMenu.AddItem("Protokol o chybách pri hromadnej tlači", "ProtokolChybTlace");
		oMenu.AddItem("Oprava ID ulíc v poplatku za odpady", "OpravaIdUlicOdpady");
		oMenu.AddItem("Poplatník do adresára účtovníctva", "PoplatnikDoAdresara");
		oMenu.AddItem("Zaokrúhlenie sumy", "ZaokruhlenieSumy");
		oMenu.AddItem("Záznamy poplatníka", "ZaznamyPoplatnika");
		oMenu.AddItem("Celkový výmer", "CelkovyVymer");
		oMenu.AddItem("Nový doklad poplatníka", "NovyDoklad");
		oMenu.AddItem("Export poplatníkov do CSV", "ExportPoplatnikov");
		oMenu.AddItem("Sadzby poplatku", "SadzbyPoplatku");
	}

	// ---- the methods the 004 functions send the shell

	/// <summary>
	/// The tax (p_dan) of a payer's flats ("BYT"), buildings ("STAVBY") or land ("POZEMKY"): of the
	/// additional assessment (dop_vym '.T.') when lVymerD is true, else of the regular one.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cRodcis", "cDruh", "lVymerD" })]
	public virtual __Usual SumaDanObjektuPreRodcis(params __Usual[] x)
	{
		string cDruh = Core.Upper(Core.AllTrim(RT.AsString(x[1])));
		string cTabulka = cDruh == "BYT" ? G_DBBYT : cDruh == "STAVBY" ? G_DBSTAVBY : G_DBPOZEMKY;
		bool lVymerD = x.Length > 2 && !x[2].IsNil && (bool)x[2];
		__Usual nSuma = SelectValuePar("select SUM(p_dan) as p_dan from " + cTabulka + " where rodcis=?" +
			(lVymerD ? " and dop_vym='.T.'" : " and dop_vym<>'.T.'"), "p_dan", RT.Val(RT.AsString(x[0])));
		return (__Float)nSuma;
	}

	/// <summary>
	/// A row of the work journal p_zurnal&lt;year&gt; (no year for 2011): the record's tmst, the agenda,
	/// the payer, the action ("N" new, "U" changed), the kind, the table, the amount and, for a
	/// change, the amount before it. False when the row cannot be written.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cTmst", "cKod", "nRodcis", "cAkcia", "cDruh", "cTabulka", "nSuma", "uRezerva", "nSumaPred" })]
	public virtual __Usual P_Zurnal(params __Usual[] x)
	{
		__Usual nSumaPred = x.Length > 8 && !x[8].IsNil ? x[8] : (__Usual)0;
		return PridajRiadok("p_zurnal" + (G_ROK != "2011" ? G_ROK : ""), new __Usual[] {
			"tmst", x[0], "kod", x[1], "rodcis", RT.Val(RT.AsString(x[2])), "akcia", x[3], "druh", x[4], "tabulka", x[5],
			"suma", x[6], "suma_pred", nSumaPred, "uzivatel", SQL_KOD_LOGIN, "datum", new __Usual(System.DateTime.Now) });
	}

	/// <summary>
	/// Brings everything up to date before the overall assessment is summed: what is still
	/// unwritten in the window in front is written to its table, and all is committed.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual AktualizujVsetko(params __Usual[] x)
	{
		if (oAktualneOkno != null && oAktualneOkno.Server != null && !oAktualneOkno.Server.Update())
		{
			Rollback();
			return false;
		}
		return Commit();
	}

	/// <summary>
	/// The payer's regular instalments anew: the tax of the agenda (SumaDanZObjektov2013 for the
	/// real-estate tax, else p_dan of the fee table G_FORMAT[0]) split by ZistiSumy1 into spl1-spl4
	/// of the payer's splatky row of the year (made when missing; the additional-assessment rows
	/// 'DODP' stay). Committed; false (rolled back) on error.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cRodcis" })]
	public virtual __Usual AktPocetSplatok(params __Usual[] x)
	{
		string cRodcis = Core.AllTrim(RT.AsString(x[0]));
		__Float nSuma = G_DANZNEHN
			? (__Float)SumaDanZObjektov2013(RT.Val(cRodcis), "IbaSpl")
			: (__Float)SelectValuePar("select SUM(p_dan) as p_dan from " + G_FORMAT[0] + " where rodcis=?", "p_dan", RT.Val(cRodcis));
		ZistiSumy1(nSuma, G_PRAV, true);
		string cKde = "rodcis=? and " + G_RokPodmienka + " and " + G_KSPodmienka + " and isnull(id_mcasti,'')<>'DODP'";
		SQLSelect oSpl = new SQLSelect("select * from splatky where " + cKde, oSpojenie1);
		if ((!oSpl.Execute(RT.Val(cRodcis)) || oSpl.EoF) &&
			!(bool)PridajRiadok("splatky", new __Usual[] { "tmst", ZistiTimeStamp(), "rodcis", RT.Val(cRodcis), "ks", G_INDKS[0], "a_rok", A_ROK, "id_mcasti", "" }))
		{
			return false;
		}
		string cSql = "update splatky set suma=?";
		for (int i = 0; i < 4; i++)
		{
			cSql += ",spl" + (i + 1).ToString() + "=?";
		}
		if (!StmtExecPar(cSql + " where " + cKde, nSuma, G_SUMASPL[0], G_SUMASPL[1], G_SUMASPL[2], G_SUMASPL[3], RT.Val(cRodcis)))
		{
			Rollback();
			return false;
		}
		return Commit();
	}

	// ---- the menu items of the 004 jobs

	/// <summary>The error protocol of the bulk print (dbo.oztwrite, kind 3) as a text file.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual ProtokolChybTlace(params __Usual[] x)
	{
		return ZobrazOztWrite(3);
	}

	/// <summary>The street ids of the waste fee table repaired from the street register CISULIC.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual OpravaIdUlicOdpady(params __Usual[] x)
	{
		return KontrolaIdUlicaCisUlic(false);
	}

	/// <summary>The payer asked for goes to the accounting address book; its address id is shown.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual PoplatnikDoAdresara(params __Usual[] x)
	{
		SQLSelect oPopl = VyberPoplatnika("Poplatník do adresára");
		if (oPopl == null)
		{
			return __Usual._NIL;
		}
		bool lPravnicka = Core.AllTrim(RT.AsString(oPopl.FIELDGET("prav"))) == ".T.";
		__Usual cIdAdr = InsertAdresar(G_RODCIS, lPravnicka, oPopl.FIELDGET("priezvisko"), oPopl.FIELDGET("ulica"),
			oPopl.FIELDGET("psc"), oPopl.FIELDGET("mesto"), oPopl.FIELDGET("priezvisko"), oPopl.FIELDGET("meno"), oPopl.FIELDGET("rc"));
		oPopl.Close();
		OZT("Adresár účtovníctva", "ID adresy: " + RT.AsString(cIdAdr));
		return cIdAdr;
	}

	/// <summary>An amount asked for, rounded in the ways the fees use.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual ZaokruhlenieSumy(params __Usual[] x)
	{
		string cSuma = VsVstup("Zaokrúhlenie sumy", "Suma");
		if (cSuma == null)
		{
			return __Usual._NIL;
		}
		__Usual nSuma = RT.Val(cSuma.Replace(",", "."));
		string cText = "EuroOdsekni: " + RT.AsString(EuroOdsekni(nSuma)) + "\r\n" +
			"Nahor na centy: " + RT.AsString(ZaokrSamo("H2", nSuma)) + "\r\n" +
			"Matematicky na eurá: " + RT.AsString(ZaokrSamo("M0", nSuma)) + "\r\n" +
			"Na 5 centov: " + RT.AsString(Zaokr_5centov(Core.AllTrim(RT.Str(nSuma, 14, 2))));
		OZT("Zaokrúhlenie " + cSuma, cText);
		return cText;
	}

	/// <summary>How many records the payer asked for has in the fee, tax and payment tables.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual ZaznamyPoplatnika(params __Usual[] x)
	{
		SQLSelect oPopl = VyberPoplatnika("Záznamy poplatníka");
		if (oPopl == null)
		{
			return __Usual._NIL;
		}
		oPopl.Close();
		__Usual cText = HladajVsetkyObjekty(G_RODCIS);
		OZT("Záznamy poplatníka " + G_RODCIS.ToString(), cText);
		return cText;
	}

	/// <summary>The overall assessment table G_VYMERC computed anew for every payer.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual CelkovyVymer(params __Usual[] x)
	{
		return AktualizujVymer();
	}

	/// <summary>A document of the amount asked for, for the payer asked for, with its journal row.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual NovyDoklad(params __Usual[] x)
	{
		SQLSelect oPopl = VyberPoplatnika("Nový doklad");
		if (oPopl == null)
		{
			return __Usual._NIL;
		}
		oPopl.Close();
		string cSuma = VsVstup("Nový doklad", "Suma");
		if (cSuma == null)
		{
			return __Usual._NIL;
		}
		return InsertIntoDoklady(G_RODCIS, 0, G_INDKS[0], G_PRAV, G_PRIEZV, G_ROK, RT.Val(cSuma.Replace(",", ".")), "1",
			RT.DToC(RT.Today()), "Doklad", "", __Usual._NIL);
	}

	/// <summary>The payer register exported to poplatnici.csv in the temporary folder.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual ExportPoplatnikov(params __Usual[] x)
	{
		return SQLExportDoCSV(G_TEMP_TXT + "\\poplatnici", "select rodcis,priezvisko,ulica from evidpopl order by rodcis");
	}

	/// <summary>The fee rates of the agenda's payment code (SpravPop_cisel of the year).</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual SadzbyPoplatku(params __Usual[] x)
	{
		NaplnFillUsing(0);
		string cText = "";
		foreach (__Usual aSadzba in A_FillUsing)
		{
			cText += Core.AllTrim(RT.AsString(((__Array)aSadzba)[0])) + " - " + RT.AsString(((__Array)aSadzba)[1]) + "\r\n";
		}
		OZT("Sadzby poplatku " + G_KSYMBOL, cText);
		return cText;
	}

	/// <summary>
	/// Asks for a payer's number and makes that payer the current one (G_RODCIS, G_PRIEZV, G_PRAV):
	/// its evidpopl row, or null when cancelled or unknown.
	/// </summary>
	SQLSelect VyberPoplatnika(string cCaption)
	{
		string cRodcis = VsVstup(cCaption, "Poplatník (VS)");
		if (cRodcis == null)
		{
			return null;
		}
		int nRodcis = (int)RT.Val(cRodcis);
		SQLSelect oPopl = (SQLSelect)__Usual.ToObject(SQLSel("select * from evidpopl where rodcis=?", nRodcis));
		if (oPopl == null || oPopl.EoF)
		{
			OZT(cCaption, "Poplatník " + nRodcis.ToString() + " nie je v evidencii");
			oPopl?.Close();
			return null;
		}
		G_RODCIS = nRodcis;
		G_PRIEZV = Core.AllTrim(RT.AsString(oPopl.FIELDGET("priezvisko")));
		G_PRAV = Core.AllTrim(RT.AsString(oPopl.FIELDGET("prav")));
		return oPopl;
	}
}
