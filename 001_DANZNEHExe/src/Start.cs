using System;
using VO;
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using static Utilities.Functions;
using RT = XSharp.RT.Functions;

namespace DANZNEH.Exe
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			return (bool)Functions.Start() ? 0 : 1;
		}
	}

	public static partial class Functions
	{
		/// <summary>The program's start: settings, connection, sign-in, then the shell window until it closes.</summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual Start(params __Usual[] args)
		{
			if (!(bool)Prihlasenie())
			{
				return false;
			}
			RT.Send(RT.IVarGet(oShellOkno, "Owner"), "Exec");
			return true;
		}

		/// <summary>
		/// Everything the start does before the shell runs: DAP.INI, the connection oSpojenie1, the
		/// sign-in (three tries), and the shell window oShellOkno. False when any step fails.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual Prihlasenie(params __Usual[] args)
		{
			if (!(bool)SpracujIni())
			{
				OZT("DAP.INI", "Chýba súbor DAP.INI s nastavením programu");
				return false;
			}
			if (RT.Empty(G_ROK))
			{
				NastavRok();
			}
			NastavNazvyRoka();
			SpracujZnovuIni();
			SpracujCmd();

			oSpojenie1 = new SQLConnection(SQL_ODBC_ZDROJ, SQL_KOD, SQL_HESLO);
			if (!oSpojenie1.Connected)
			{
				OZT("Pripojenie k databáze", "Nepodarilo sa pripojiť k zdroju " + SQL_ODBC_ZDROJ);
				return false;
			}

			GOLEAutoObjectTrimel = new OleAutoObject("vs2012lib.Trimel");
			GOLEAutoObjectFenrevia = new OleAutoObject("vs2012lib.Fenrevia");

			for (int nPokus = 1; nPokus <= 3; nPokus++)
			{
				PrihlasenieOkno oDlg = new PrihlasenieOkno(__Usual._NIL);
				oDlg.Show();
				if (!oDlg.lPotvrdene)
				{
					return false;
				}
				if ((bool)kontrola_zakodovaneho_hesla(oDlg.cUzivatel, oDlg.cHeslo))
				{
					SQL_KOD_LOGIN = oDlg.cUzivatel;
					G_KOD_POSTA = oDlg.cUzivatel;
					G_PocetStartov++;
					oShellOkno = new ShellOkno_external_class(new App());
					oShellOkno.Show();
					return true;
				}
			}
			return false;
		}
	}
}
