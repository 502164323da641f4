using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The shell's windows: the payer register oEvidOkno, the fee window, the notices oHodinyOkno and
/// oInfoOkno; the browse commands on the window in front, the 004 dialogs and windows.
/// </summary>
public partial class ShellOkno
{
	/// <summary>The notices, the documents panel (InfoDoklady=ano) and the payer register (its server is dbevidpopl), made when the shell is.</summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] x)
	{
		oHodinyOkno = new HodinyOkno(this);
		oInfoOkno = new InfOznam(this);
		oInfoKataster = new InfOznam(this);
		oInfoDoklady = G_InfoDoklady ? new InfoDokladyOkno(this) : null;
		oEvidOkno = oEvidOknoBr = new EvidOkno(this);
		dbevidpopl = oEvidOkno.Server;
		oEvidOkno.Show();
		oEvidOkno.StavRiadok();
		return __Usual._NIL;
	}

	partial void PridajMenuOkna(Menu oMenu)
	{
		oMenu.AddPopup("Prehliadanie");
		oMenu.AddItem("Evidencia poplatníkov", "ReOpenEvidOkno");
		oMenu.AddItem("Poplatok", "OtvorPoplatok");
		oMenu.AddItem("Celkový výmer", "OtvorVymer");
		oMenu.AddItem("Triediť", "_Index");
		oMenu.AddItem("Filter", "_Filter");
		oMenu.AddItem("Hľadaj", "_Hľadaj");
		oMenu.AddItem("Pokračuj v hľadaní", "_Pokračuj");
		oMenu.AddItem("Suma stĺpca", "_Suma");
		oMenu.AddItem("Vyplň stĺpec", "Rôzne_Vyplň");
		oMenu.AddItem("Kópia záznamu", "KopiaZaznamu");
		oMenu.AddItem("Zmena vlastníka", "ZmenaVlastnika");
		oMenu.AddItem("Návrat", "_Návrat");
		oMenu.AddPopup("Dialógy");
		oMenu.AddItem("Hodnota", "ZadajHodnotu");
		oMenu.AddItem("Dve hodnoty", "ZadajDveHodnoty");
		oMenu.AddItem("Dátum od", "ZadajDatumOd");
		oMenu.AddItem("Obdobie od - do", "ZadajObdobie");
		oMenu.AddItem("Suma a mesiac", "ZadajSumu");
		oMenu.AddItem("Dôvod", "ZadajDovod");
		oMenu.AddItem("Pomoc", "Pomoc");
		oMenu.AddPopup("Okná");
		oMenu.AddItem("Pošta", "Posta");
		oMenu.AddItem("Reg. plán a spis", "PredmetDS");
		oMenu.AddItem("Notifikácia podania", "Notifikacia");
		oMenu.AddItem("Úvodné upozornenie", "UvodneUpozornenie");
		oMenu.AddItem("Číselník ulíc", "CisUlic");
		oMenu.AddItem("Hodiny", "Hodiny");
	}

	/// <summary>The window the browse commands work on: the fee window when one is open, else the register.</summary>
	DataWindow Aktualne()
	{
		return oAktualneOkno != null && oAktualneOkno.Form.Visible ? oAktualneOkno : oEvidOkno;
	}

	/// <summary>The register again under the filter (EvidFilter when none is given) and in the order SQL_EVIDORDER.</summary>
	[ClipperCallingConvention(new string[] { "nRecNo", "cTmst", "cFilter" })]
	public virtual __Usual ReOpenEvidOkno(params __Usual[] x)
	{
		__Usual cFilter = x != null && x.Length > 2 ? x[2] : __Usual._NIL;
		oEvidOkno.Use(new SQLSelect(EvidOkno.EvidSelect(cFilter.IsNil ? EvidFilter : (string)cFilter), oSpojenie1));
		dbevidpopl = oEvidOkno.Server;
		oEvidOkno.Show();
		oEvidOkno.StavRiadok();
		return oEvidOkno;
	}

	/// <summary>
	/// The fee window of G_FORMAT[0]: the current payer's rows, or all of them in the overall view
	/// (CheckBox2), under the filter UnicavoFilter in the order SQL_BYORDER; the documents panel
	/// shows the current payer's documents, as the Poplatky items do.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OtvorPoplatok(params __Usual[] x)
	{
		string cSql = "select * from " + G_FORMAT[0];
		string cWhere = oEvidOkno.CheckBox2 ? "" : "rodcis=" + Core.AllTrim(RT.Str(oEvidOkno.FIELDGET("rodcis")));
		if (Core.AllTrim(UnicavoFilter).Length != 0)
		{
			cWhere += (cWhere.Length != 0 ? " and " : "") + UnicavoFilter;
		}
		if (cWhere.Length != 0)
		{
			cSql += " where " + cWhere;
		}
		cSql += " order by " + (Core.AllTrim(SQL_BYORDER).Length != 0 ? SQL_BYORDER : "tmst");
		if (!oEvidOkno.CheckBox2)
		{
			AktualizujDoklady(oEvidOkno.FIELDGET("rodcis"));
		}
		PrehladOkno oOkno = new PrehladOkno(this, "[" + G_FORMAT_BEZ_ROK[0] + "]", cSql);
		oAktualneOkno = oOkno;
		oOkno.Show();
		oOkno.StavRiadok();
		return oOkno;
	}

	/// <summary>The overall assessment G_VYMERC under the filter VymercFilter in the order SQL_VYMERORDER.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OtvorVymer(params __Usual[] x)
	{
		string cSql = "select * from " + G_VYMERC + (Core.AllTrim(VymercFilter).Length != 0 ? " where " + VymercFilter : "");
		cSql += " order by " + (Core.AllTrim(SQL_VYMERORDER).Length != 0 ? SQL_VYMERORDER : "rodcis");
		if (oVymerOkno != null)
		{
			oVymerOkno.EndWindow();
		}
		oAktualneOkno = oVymerOkno = new PrehladOkno(this, "[Celkový výmer]", cSql);
		oVymerOkno.Show();
		oVymerOkno.StavRiadok();
		return oVymerOkno;
	}

	/// <summary>Opens again the window of this fee table after a browse command closed it; false for another table.</summary>
	[ClipperCallingConvention(new string[] { "cFormat" })]
	public virtual __Usual JeObjekt(params __Usual[] x)
	{
		if (!RT.__StringEquals(Core.Lower(RT.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL)), Core.Lower((string)G_FORMAT[0])))
		{
			return false;
		}
		OtvorPoplatok();
		return true;
	}

	/// <summary>The condition of a select: the text after "where", without the ordering.</summary>
	[ClipperCallingConvention(new string[] { "cSelect" })]
	public virtual __Usual ZistiWhere(params __Usual[] x)
	{
		string cSelect = RT.AsString(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		int nWhere = cSelect.ToLower().IndexOf(" where ");
		if (nWhere < 0)
		{
			return "";
		}
		string cWhere = cSelect.Substring(nWhere + 7);
		int nOrder = cWhere.ToLower().IndexOf(" order by ");
		return Core.AllTrim(nOrder < 0 ? cWhere : cWhere.Substring(0, nOrder));
	}

	// ---- the browse commands
	/// <summary>The register and the overall assessment take a new ordering or filter when opened again; the fee window reopened itself.</summary>
	__Usual Obnov(DataWindow oOkno)
	{
		return oOkno == oEvidOkno ? ReOpenEvidOkno() : oOkno == oVymerOkno ? OtvorVymer() : (__Usual)true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Index(params __Usual[] x)
	{
		DataWindow oOkno = Aktualne();
		return (bool)F_Index(__Usual._NIL, oOkno) ? Obnov(oOkno) : (__Usual)false;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Filter(params __Usual[] x)
	{
		DataWindow oOkno = Aktualne();
		return (bool)Utilities.Functions._Filter(__Usual._NIL, __Usual._NIL, __Usual._NIL, oOkno) ? Obnov(oOkno) : (__Usual)false;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Hľadaj(params __Usual[] x)
	{
		DataWindow oOkno = Aktualne();
		return FindRecord(oOkno, oOkno.Server);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Pokračuj(params __Usual[] x)
	{
		return Utilities.Functions._Pokračuj(Aktualne());
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Suma(params __Usual[] x)
	{
		return Utilities.Functions._Suma(Aktualne());
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
	{
		return F_Rôzne_Vyplň(Aktualne());
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual KopiaZaznamu(params __Usual[] x)
	{
		DataWindow oOkno = Aktualne();
		return F_KopiaZaznamu(oOkno, oOkno.Server);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZmenaVlastnika(params __Usual[] x)
	{
		DataWindow oOkno = Aktualne();
		return ChangeDznOwner(G_FORMAT[0], oOkno.FIELDGET("rodcis"), oOkno, oOkno.Server);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		return F_Návrat(__Usual._NIL, Aktualne());
	}

	// ---- the simple dialogs and the help
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajHodnotu(params __Usual[] x)
	{
		return fdialog1("Hodnota", "Zadaj hodnotu");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajDveHodnoty(params __Usual[] x)
	{
		return fdialog2("", "", "Dve hodnoty");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajDatumOd(params __Usual[] x)
	{
		return fdialogod("Dátum od");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajObdobie(params __Usual[] x)
	{
		return fdialogoddo(RT.Today());
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajSumu(params __Usual[] x)
	{
		return fdialogsuma("Suma", "Zadaj sumu a mesiac");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZadajDovod(params __Usual[] x)
	{
		return fdialogdovod("Dôvod");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Pomoc(params __Usual[] x)
	{
		return btnHelp("danzneh.rtf");
	}

	// ---- the 004 windows
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Posta(params __Usual[] x)
	{
		DialogPosta oDlg = new DialogPosta(this);
		oDlg.Show();
		return oDlg;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PredmetDS(params __Usual[] x)
	{
		Utilities.DialogPredmetDS oDlg = new Utilities.DialogPredmetDS(this);
		oDlg.NaplnBoxSpis(G_KOD_POSTA);
		oDlg.Show();
		return oDlg;
	}

	/// <summary>Notifies the submission of the fee window's current row.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Notifikacia(params __Usual[] x)
	{
		Utilities.W_Notifikacia oDlg = new Utilities.W_Notifikacia(this, Aktualne().FIELDGET("id_upvs"));
		oDlg.Show();
		return oDlg;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual UvodneUpozornenie(params __Usual[] x)
	{
		Utilities.W_UvodneUpozornenie oDlg = new Utilities.W_UvodneUpozornenie(this);
		oDlg.Show();
		return oDlg;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CisUlic(params __Usual[] x)
	{
		CisUlicOkno oDlg = new CisUlicOkno(this);
		oDlg.Show();
		return oDlg;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Hodiny(params __Usual[] x)
	{
		return oHodinyOkno.Info();
	}
}
