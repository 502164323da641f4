using System;
using System.Collections.Generic;
using System.IO;
using VO;
using Xunit;
using XSharp;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>
	/// Signs in once for all tests, the way the program starts: DAP.INI, the connection, the
	/// sign-in dialog answered through the GUI seam, and the shell window. Each test begins behind it.
	/// </summary>
	public sealed class Program : IDisposable
	{
		public const string Uzivatel = "TESTER";
		public const string Heslo = "Skuska2026";
		/// <summary>The answers the next modal dialogs get, in order: each fills the dialog's controls and ends it.</summary>
		public static readonly Queue<Action<Window>> Dialogy = new Queue<Action<Window>>();
		/// <summary>The button each message box answers with (IDYES unless a test sets otherwise).</summary>
		public static int Odpoved = 6;

		public Program()
		{
			GuiSeam.MessageAnswer = (cCaption, cText, nType) => Odpoved;
			GuiSeam.ModalShown = oOkno =>
			{
				Assert.True(Dialogy.Count > 0, "no answer queued for dialog " + oOkno.GetType().Name);
				Dialogy.Dequeue()(oOkno);
				return true;
			};
			Sql.Prikaz("delete from samo.a_user where uzivatel='" + Uzivatel + "'");
			Sql.Prikaz("insert into samo.a_user (uzivatel, heslo) values ('" + Uzivatel + "', '" + Heslo + "')");
			Prihlas(Uzivatel, Heslo);
			Assert.True((bool)DANZNEH.Exe.Functions.Prihlasenie(), "sign-in failed: " + string.Join(" | ", GuiSeam.Messages));
		}

		/// <summary>Queues the sign-in dialog's answer.</summary>
		public static void Prihlas(string cUzivatel, string cHeslo)
		{
			Dialogy.Enqueue(oOkno =>
			{
				PrihlasenieOkno oDlg = (PrihlasenieOkno)oOkno;
				oDlg.oDCUzivatel.Value = cUzivatel;
				oDlg.oDCHeslo.Value = cHeslo;
				oDlg.OK();
			});
		}

		/// <summary>DAP.INI as the tests found it.</summary>
		static readonly string DapIni = File.ReadAllText("DAP.INI");

		/// <summary>
		/// The start again on DAP.INI with these lines added (none: DAP.INI as it is), its sign-in
		/// cancelled: the settings are read anew, the shell and its connection stay.
		/// </summary>
		public static void Nastavenia(params string[] aRiadky)
		{
			SQLConnection oSpojenie = oSpojenie1;
			File.WriteAllText("DAP.INI", DapIni + "\n" + string.Join("\n", aRiadky) + "\n");
			G_ROK = "";
			GToDay = XSharp.RT.Functions.Today();
			Dialogy.Enqueue(oOkno => ((PrihlasenieOkno)oOkno).Zrusit());
			try
			{
				Assert.False((bool)DANZNEH.Exe.Functions.Prihlasenie());
			}
			finally
			{
				File.WriteAllText("DAP.INI", DapIni);
				if (oSpojenie1 != oSpojenie)
				{
					oSpojenie1.Disconnect();
					oSpojenie1 = oSpojenie;
				}
			}
		}

		/// <summary>Runs the shell's menu item with this method name, as a click on it would.</summary>
		public static __Usual Menu(string cMetoda)
		{
			return oShellOkno.DoMenuCommand(cMetoda);
		}

		public void Dispose()
		{
		}
	}

	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<Program>
	{
	}
}
