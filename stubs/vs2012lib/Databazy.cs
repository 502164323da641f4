// Stand-in for vs2012lib.Trimel.Sql.Databazy and vs2012lib.Fenrevia.Sql.Databazy: the list of
// databases (alias -> database name) that the program hands to NastavPrihlasovacieUdaje before it
// uses the DMS. Only kept; nothing connects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace vs2012lib.Sql
{
	public abstract class DatabazyZoznam : OleObjekt
	{
		/// <summary>Alias (e.g. "Samoneur", "DaP", "Posta") -> database name.</summary>
		public Dictionary<string, string> Zoznam { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>The server name recorded by the root's NastavPrihlasovacieUdaje.</summary>
		public string Server { get; internal set; } = "";

		public void Pridaj(string alias, string databaza) => Zoznam[alias ?? ""] = databaza ?? "";
	}
}

namespace vs2012lib.Trimel.Sql
{
	[ComVisible(true), ProgId("vs2012lib.Trimel.Sql.Databazy")]
	public class Databazy : vs2012lib.Sql.DatabazyZoznam { }
}

namespace vs2012lib.Fenrevia.Sql
{
	[ComVisible(true), ProgId("vs2012lib.Fenrevia.Sql.Databazy")]
	public class Databazy : vs2012lib.Sql.DatabazyZoznam { }
}
