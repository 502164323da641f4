/*
 * Looks up a combined description for one employee id and opens a dialog. SElectPopis queries the
 * address table and two org-structure tables in the configured postal database, returning the text
 * or an empty string when the query fails or finds no row. fdialogdovod creates a DialogDovod
 * owned by the shell window, captions it, fills it and shows it.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using System.Linq;
namespace Utilities
{
	/// <summary>
	/// The Functions class.
	/// </summary>
	public static partial class Functions
	{
		/// <summary>
		/// The SElectPopis function.
		/// </summary>
		[ClipperCallingConvention(new string[] { "id_zam" })]
		public static __Usual SElectPopis(params __Usual[] args)
		{
			__Usual id_zam = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
			string lcsql;
			string lcanswer;
			lcsql = "";
			lcanswer = "";
			lcsql = ("select idzam"
				+ ("=RTrim(POPIS_ZAM)+', '+RTrim(b.POPIS)+', '+RTrim(c.popis) from "
					+ ((string)(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_adresy A,")
						+ ((string)(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_orgstr1 B,")
							+ (string)(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_orgstr2 C")))));
			// Single quotes in the id are doubled so the value stays inside the SQL string
			// literal.
			lcsql = lcsql + " where a.ORGSTR1=b.id and a.ORGSTR2=c.id and ID_ZAM='" + XSharp.RT.Functions.AsString(id_zam).Replace("'", "''") + "'";
			// Only rows whose second-level unit belongs to the joined first-level unit match.
			lcsql = lcsql + " and C.orgstr1=B.id";
			var SELECT1 = new VO.SQLSelect(lcsql, Global.Functions.oSpojenie1);
			SELECT1.Execute();
			if (! (bool) ShowSelError_xide(false, false, SELECT1))
			{
				{
					return "";
				}
			}
			else
			{
				// EoF and BoF both true means the result set is empty.
				if ((bool) SELECT1.EoF && (bool) SELECT1.BoF)
				{
					SELECT1.Close();
					LogMessage((__Usual)"ID_ZAM:" + id_zam, "Nenašiel sa popis " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_adresy" );
					{
						return "";
					}
				}
				else
				{
					// Reads the concatenated text from the column aliased idzam.
					lcanswer = (string) SELECT1.FIELDGET(DbColumnNames._idzam);
					SELECT1.Close();
					return lcanswer;
				}
			}
		}
		
		/// <summary>
		/// The fdialogdovod function.
		/// </summary>
		[ClipperCallingConvention(new string[] { "lparam1", "lparam2", "lparam3" })]
		public static __Usual fdialogdovod(params __Usual[] args)
		{
			__Usual lparam1 = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
			__Usual lparam2 = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
			__Usual lparam3 = (args != null && args.Length >= 3) ? args[2] : __Usual._NIL;
			object oDlg = new DialogDovod(Global.Functions.oShellOkno);
			XSharp.RT.Functions.IVarPut(oDlg, "Caption", lparam1);
			// NaplnBox is sent before Show, so the dialog is filled before it appears.
			XSharp.RT.Functions.Send(oDlg, "NaplnBox");
			XSharp.RT.Functions.Send(oDlg, "Show");
			return __Usual._NIL;
		}
		
	}
}
