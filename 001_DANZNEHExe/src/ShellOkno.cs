using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// The shell window: the statements the code sends it (StmtExec, Commit, Rollback) and the menu
/// that reaches each job.
/// </summary>
public partial class ShellOkno : ShellWindow
{
	public ShellOkno(params __Usual[] x) : base(x)
	{
		Caption = "DANZNEH " + G_ROK + " - " + SQL_KOD_LOGIN;
		Menu = VytvorMenu();
		PostInit(x);
	}

	/// <summary>The shell's menu: an item per job, each calling the shell method of its name.</summary>
	protected virtual Menu VytvorMenu()
	{
		Menu oMenu = new Menu();
		oMenu.AddPopup("Evidencia");
		oMenu.AddItem("Súlad ulice odpadov s evidenciou poplatníkov", "AktualizujUlicuZEvidpopl");
		oMenu.AddItem("Nájom bytov do podnájmu", "BytNajomDoSubNajom");
		oMenu.AddItem("Číslo bytu do evidencie poplatníkov", "CisloBytuDoFaxp");
		oMenu.AddItem("Dátum narodenia z rodného čísla", "DatumNarodenia");
		oMenu.AddItem("Server podľa ODBC zdroja", "IbaPreThink");
		PridajMenu002(oMenu);
		PridajMenu003(oMenu);
		PridajMenu004(oMenu);
		PridajMenuOkna(oMenu);
		PridajMenuVs(oMenu);
		PridajMenu005(oMenu);
		PridajMenu005Okna(oMenu);
		PridajMenu006(oMenu);
		oMenu.AddPopup("Program");
		oMenu.AddItem("Koniec", "Koniec");
		return oMenu;
	}

	// Each part adds the items of its jobs in a ShellOkno.<part>.cs of its own.
	partial void PridajMenu002(Menu oMenu);
	partial void PridajMenu003(Menu oMenu);
	partial void PridajMenu004(Menu oMenu);
	partial void PridajMenuOkna(Menu oMenu);
	partial void PridajMenuVs(Menu oMenu);
	partial void PridajMenu005(Menu oMenu);
	partial void PridajMenu005Okna(Menu oMenu);
	partial void PridajMenu006(Menu oMenu);

	/// <summary>Runs an SQL command on oSpojenie1; false on error, shown unless lShowErr is false.</summary>
	[ClipperCallingConvention(new string[] { "cSql", "lShowErr" })]
	public virtual __Usual StmtExec(params __Usual[] x)
	{
		__Usual lShowErr = x.Length >= 2 ? x[1] : __Usual._NIL;
		return Vykonaj(x.Length >= 1 ? x[0] : __Usual._NIL, lShowErr.IsNil || (bool)lShowErr);
	}

	/// <summary>StmtExec of an SQL command with ? markers and their values; false on error, shown.</summary>
	public bool StmtExecPar(string cSql, params __Usual[] aHodnoty)
	{
		return Vykonaj(cSql, true, aHodnoty);
	}

	bool Vykonaj(__Usual cSql, bool lShowErr, params __Usual[] aHodnoty)
	{
		SQLStatement oStmt = new SQLStatement(cSql, oSpojenie1);
		if (!oStmt.Execute(aHodnoty))
		{
			if (lShowErr)
			{
				OZT("Chyba SQL", RT.IVarGet(__Usual.ToObject(oStmt.ErrInfo), "ErrorMessage") + "\r\n" + "\r\n" + cSql);
			}
			return false;
		}
		return true;
	}

	/// <summary>SelectValueNumeric of a select with ? markers and their values: field cPole of its first row, 0 when none, NULL or on error (shown).</summary>
	public __Usual SelectValuePar(string cSql, string cPole, params __Usual[] aHodnoty)
	{
		SQLSelect oSel = new SQLSelect(cSql, oSpojenie1);
		if (!oSel.Execute(aHodnoty))
		{
			OZT("Chyba SelectValueNumeric", cSql);
			return 0;
		}
		__Usual uHodnota = oSel.EoF || oSel.FIELDGET(cPole).IsNil ? (__Usual)0 : oSel.FIELDGET(cPole);
		oSel.Close();
		return uHodnota;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Commit(params __Usual[] x)
	{
		return oSpojenie1.Commit();
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rollback(params __Usual[] x)
	{
		return oSpojenie1.Rollback();
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual AktualizujUlicuZEvidpopl(params __Usual[] x)
	{
		return DANZNEH.Exe.Functions.AktualizujUlicuZEvidpopl();
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual BytNajomDoSubNajom(params __Usual[] x)
	{
		return DANZNEH.Exe.Functions.BytNajomDoSubNajom();
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual CisloBytuDoFaxp(params __Usual[] x)
	{
		return DANZNEH.Exe.Functions.CisloBytuDoFaxp();
	}

	/// <summary>Asks for a birth number and tells the birth date it gives.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual DatumNarodenia(params __Usual[] x)
	{
		VstupOkno oDlg = new VstupOkno(this, "Dátum narodenia", "Rodné číslo");
		oDlg.Show();
		if (!oDlg.lPotvrdene)
		{
			return __Usual._NIL;
		}
		__Usual cDatum = DANZNEH.Exe.Functions.DatumNarodeniazRC(oDlg.cHodnota);
		OZT("Dátum narodenia", DANZNEH.Exe.Functions.DoplnMedzery(oDlg.cHodnota, 12) + cDatum);
		return cDatum;
	}

	/// <summary>Sets the server name for a developer machine and tells it.</summary>
	[ClipperCallingConvention(new string[] { })]
	public __Usual IbaPreThink(params __Usual[] x)
	{
		DANZNEH.Exe.Functions.IbaPreThink();
		OZT("Server", GServerName);
		return GServerName;
	}

	[ClipperCallingConvention(new string[] { })]
	public __Usual Koniec(params __Usual[] x)
	{
		EndWindow();
		return __Usual._NIL;
	}
}
