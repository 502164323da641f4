using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Test data through the program's own statement path, and reading it back.</summary>
	public static class Sql
	{
		/// <summary>Runs SQL and commits: through the shell once signed in (unless lVlastne), else on a connection of its own.</summary>
		public static void Prikaz(string cSql, bool lVlastne = false)
		{
			if (oShellOkno != null && !lVlastne)
			{
				Assert.True((bool)oShellOkno.StmtExec(cSql), cSql);
				oShellOkno.Commit();
				return;
			}
			string cIni = (string)Utilities.Functions.Vrat_Dap_ini("test");
			SQLConnection oConn = new SQLConnection(Utilities.Functions.VYB_PARAM("SQL_ODBC_ZDROJ", cIni), Utilities.Functions.VYB_PARAM("SQL_KOD", cIni), Utilities.Functions.VYB_PARAM("SQL_HESLO", cIni));
			Assert.True((bool)new SQLStatement(cSql, oConn).Execute(), cSql);
			oConn.Commit();
			oConn.Disconnect();
		}

		/// <summary>The first column of the first row, NIL when there is none.</summary>
		public static __Usual Hodnota(string cSql)
		{
			SQLSelect oSel = new SQLSelect(cSql, oSpojenie1);
			Assert.True((bool)oSel.Execute(), cSql);
			__Usual uHodnota = oSel.EoF ? __Usual._NIL : oSel.FIELDGET(1);
			oSel.Close();
			return uHodnota;
		}
	}
}
