using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Z23 = Z23_pelnevik.Functions;

/// <summary>
/// The shell's items for the 006 fee windows (waste, graves, sewage, the public space as the 006
/// part opens it) and the shell methods these windows send their owner.
/// </summary>
public partial class ShellOkno
{
	partial void PridajMenu006(Menu oMenu)
	{
		oMenu.AddPopup("Poplatky");
		oMenu.AddItem("Odpady", "Odpady006");
		oMenu.AddItem("Odpady - Evvaren", "OdpadyEvvaren006");
		oMenu.AddItem("Odpady - Weldator", "OdpadyWeldator006");
		oMenu.AddItem("Stočné", "Stocne006");
		oMenu.AddItem("Hroby", "Hroby006");
		oMenu.AddItem("Verejné priestranstvo", "Verej006");
		oMenu.AddItem("Verejné priestranstvo - Verejne", "Verejne006");
		oMenu.AddItem("Poplatok agendy", "PoplatokAgendy");
		oMenu.AddItem("Nová veta odpadov - Zemné", "OdpadyZemneNovaVeta");
		oMenu.AddItem("Prenos úhrad faktúr stočného", "PrenosUhradStocne");
		oMenu.AddItem("Povolené verzie - Pelnevik", "KontrolaVerziePelnevik");
		oMenu.AddItem("Informácia - Pelnevik", "NaplnInfoPelnevik");
		oMenu.AddItem("Aktualizácia TELVEREL a úhrad", "AktualizaciaPelnevik");
	}

	/// <summary>
	/// The agenda of a fee: its table, its format (F2_CaseFormat), which is its code in kody (CCODE),
	/// the register's current payer, and the fee codes of its format's cispristup rows of the year
	/// (G_INDKS, G_KSYMBOL, G_KSPodmienka, G_KSPodmienkaUhrady), which stay as they are when it has none.
	/// </summary>
	void Agenda006(string cTabulka, string cFormat)
	{
		G_FORMAT[0] = cTabulka;
		G_FORMAT_BEZ_ROK[0] = Core.Lower(cFormat);
		FORMATNAME = CCODE = cFormat;
		G_RODCIS = (int)oEvidOkno.FIELDGET("rodcis");
		SQLSelect oSel = new SQLSelect("select ksymbol from cispristup where a_rok=? and program='POPLATKY' and lower(format)=?", oSpojenie1);
		oSel.Execute(G_ROK, Core.Lower(cFormat));
		__Array aKody = new __Array();
		for (; !oSel.EoF; oSel.Skip())
		{
			aKody.Add(Core.AllTrim(RT.AsString(oSel.FIELDGET("ksymbol"))));
		}
		oSel.Close();
		if (aKody.Length != 0)
		{
			G_INDKS = aKody;
			G_KSYMBOL = (string)aKody[0];
			G_KSPodmienka = "(" + (string)KSPodmienkaPoc() + ")";
			G_KSPodmienkaUhrady = "(" + (string)KSPodmienkaPoc(true) + ")";
		}
	}

	/// <summary>
	/// A fee window of the agenda over its select (F_OpenPoplatokOkno without a window), as
	/// F_OpenPoplatokOkno shows it; the window the shell's browse commands work on.
	/// </summary>
	DataWindow UkazOkno006(DataWindow oOkno)
	{
		oAktualneOkno = oOkno;
		oOkno.Use(Z23.F_OpenPoplatokOkno(__Usual._NIL, __Usual._NIL, false));
		oOkno.Size = G_POPL_SIZE;
		oOkno.Origin = new Point(1, 1);
		oOkno.ViewAs(new __Symbol("BROWSEVIEW"));
		oOkno.Show();
		RT.Send(oOkno, "StavRiadok");
		return oOkno;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Odpady006(params __Usual[] x)
	{
		return OtvorAgendu("odpady" + G_ROK, "ODPADY");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OdpadyEvvaren006(params __Usual[] x)
	{
		Agenda006("odpady" + G_ROK, "ODPADY");
		NaplnKoef("SMK");
		return UkazOkno006(new Z23_pelnevik.W_OdpadyEvvaren(this));
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OdpadyWeldator006(params __Usual[] x)
	{
		Agenda006("odpady" + G_ROK, "ODPADY");
		NaplnKoef("SMK");
		return UkazOkno006(new W_OdpadyWeldator(this));
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Stocne006(params __Usual[] x)
	{
		return OtvorAgendu("stocne" + G_ROK, "STOCNE");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Hroby006(params __Usual[] x)
	{
		return OtvorAgendu("hroby" + G_ROK, "HROBY");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Verej006(params __Usual[] x)
	{
		return OtvorAgendu("verej", "VEREJ");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Verejne006(params __Usual[] x)
	{
		return OtvorAgendu("verej", "VEREJNE");
	}

	/// <summary>The fee window of the agenda in force; with none chosen (the register's EVIDPOPL) a message.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PoplatokAgendy(params __Usual[] x)
	{
		if (FORMATNAME == "EVIDPOPL")
		{
			OZT("Poplatok agendy", "Nie je zvolená agenda");
			return false;
		}
		return Z23.F_OpenPoplatokOkno();
	}

	/// <summary>A new waste record of the register's current payer in the Zemné layout, then the payer's waste records.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OdpadyZemneNovaVeta(params __Usual[] x)
	{
		Agenda006("odpady_zemne" + G_ROK, "ODPADY_ZEMNE");
		ZistiIdentUdaje(G_INDKS[0]);
		__Usual nRodcis1 = SelectValuePar("select max(rodcis1) as rodcis1 from " + G_FORMAT[0] + " where rodcis=?", "rodcis1", G_RODCIS);
		string cTmst = Z23.InsOdpadyZemne(nRodcis1 + 1);
		if (cTmst.Length == 0)
		{
			Rollback();
			return false;
		}
		Commit();
		OtvorPoplatok();
		return cTmst;
	}

	/// <summary>
	/// The sewage invoices paid in accounting become payments (NaplnUhrady) in the year's payment
	/// table G_DBUHRADY, whose last four characters name the year.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PrenosUhradStocne(params __Usual[] x)
	{
		Agenda006("stocne" + G_ROK, "STOCNE");
		return Z23.NaplnUhrady();
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual KontrolaVerziePelnevik(params __Usual[] x)
	{
		__Usual cVerzie = Z23._KontrolaVerzie();
		OZT("Povolené verzie", cVerzie);
		return cVerzie;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnInfoPelnevik(params __Usual[] x)
	{
		__Usual cInfo = Z23.NaplnInfo();
		OZT("Informácia", cInfo);
		return cInfo;
	}

	/// <summary>The edition's hooks of the TELVEREL synchronisation and of the payments; true when all went through.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual AktualizaciaPelnevik(params __Usual[] x)
	{
		Z23.FillPayments();
		bool lOk = (bool)Z23.TELVEREL_Aktualizuj_Evidpopl() && (bool)Z23.TELVEREL_Aktualizuj_Nadoby() &&
			(bool)Z23.TELVEREL_Aktualizuj_Nehnutelnosti() && (bool)Z23.TELVEREL_Aktualizuj_Rozhodnutia();
		OZT("Aktualizácia", lOk ? "Aktualizácia prebehla" : "Aktualizácia neprebehla");
		return lOk;
	}

	/// <summary>
	/// The coefficient list of the fee cSkratka (table ciskoef, in its order): a row each in
	/// G_A_POPIS, G_A_DRUH, G_A_ZAKL, G_A_PARAM1, G_A_PARAM2 and G_A_OBYV. False when it cannot be read.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cSkratka", "uRok", "lZnovu" })]
	public virtual __Usual NaplnKoef(params __Usual[] x)
	{
		string cSkratka = Core.AllTrim(RT.AsString(x.Length >= 1 ? x[0] : __Usual._NIL));
		SQLSelect oSel = (SQLSelect)__Usual.ToObject(SQLSel("select * from ciskoef order by id"));
		if (oSel == null)
		{
			return false;
		}
		G_A_POPIS = new __Array(); G_A_DRUH = new __Array(); G_A_ZAKL = new __Array();
		G_A_PARAM1 = new __Array(); G_A_PARAM2 = new __Array(); G_A_OBYV = new __Array();
		for (; !oSel.EoF; oSel.Skip())
		{
			if (Core.AllTrim(RT.AsString(oSel.FIELDGET("skratka"))) == cSkratka)
			{
				G_A_POPIS.Add(Core.AllTrim(RT.AsString(oSel.FIELDGET("popis"))));
				G_A_DRUH.Add(Core.AllTrim(RT.AsString(oSel.FIELDGET("druh"))));
				G_A_ZAKL.Add(oSel.FIELDGET("pzakl"));
				G_A_PARAM1.Add(oSel.FIELDGET("param1"));
				G_A_PARAM2.Add(oSel.FIELDGET("param2"));
				G_A_OBYV.Add(oSel.FIELDGET("pobyv"));
			}
		}
		oSel.Close();
		return true;
	}

	/// <summary>
	/// The paid part of the fees of G_FORMAT[0] (of payer nRodcis, else of all) from the payments
	/// G_DBUHRADY of the fee code, and the rest to pay. False (rolled back) on error.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nRodcis" })]
	public virtual __Usual AktualizujPoplatok(params __Usual[] x)
	{
		string cTabulka = (string)G_FORMAT[0];
		__Usual[] aRodcis = x.Length >= 1 && !x[0].IsNil ? new __Usual[] { x[0] } : new __Usual[0];
		string cKde = aRodcis.Length != 0 ? " where rodcis=?" : "";
		if (!StmtExecPar("update " + cTabulka + " set uhrp_dan=isnull((select SUM(suma) from " + G_DBUHRADY + " u where u.rodcis=" + cTabulka +
				".rodcis and u.rodcis1=" + cTabulka + ".rodcis1 and " + G_KSPodmienkaUhrady + "),0)" + cKde, aRodcis) ||
			!StmtExecPar("update " + cTabulka + " set zvysp_dan=p_dan-uhrp_dan" + cKde, aRodcis))
		{
			Rollback();
			return false;
		}
		return Commit();
	}

	/// <summary>The documents of payer nRodcis in the document info window.</summary>
	[ClipperCallingConvention(new string[] { "nRodcis" })]
	public virtual __Usual AktualizujDoklady(params __Usual[] x)
	{
		return InfoDokladyListview(x.Length >= 1 ? x[0] : __Usual._NIL);
	}
}
