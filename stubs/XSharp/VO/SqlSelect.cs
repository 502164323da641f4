// Stand-in for the VO SQLSelect class: new SQLSelect(sql, conn) runs its T-SQL (translated) on the
// connection at Execute, or on the first access to its data, and holds all rows in memory.
// A select of one table can be changed (FIELDPUT, Append, Delete) and written back by
// Update/Commit, keyed by the table's primary key or else by the row's values as read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using XSharp;

namespace VO
{
	public class SQLSelect : DataServer
	{
		string _sql;
		bool _executed;
		string _table;        // the one table of the select, translated; null when it is not updatable
		int[] _key;           // the primary-key columns (indexes into DsColumns), or null to key by all values

		/// <summary>new SQLSelect(sql[, connection]): the connection defaults to the first one made.</summary>
		public SQLSelect(params __Usual[] x)
		{
			_sql = x != null && x.Length > 0 && !x[0].IsNil ? (string)x[0] : "";
			Connection = (x != null && x.Length > 1 ? __Usual.ToObject(x[1]) as SQLConnection : null) ?? SQLConnection.Default;
		}

		public SQLConnection Connection { get; set; }

		public string SQLString
		{
			get => _sql;
			set { _sql = value ?? ""; _executed = false; }
		}

		public override string Name => _table == null ? "" : _table.Split('.').Last().Trim('"').ToUpperInvariant();

		protected override void EnsureData() { if (!_executed) Execute(); }

		/// <summary>Runs the select with the values given for its ? markers and reads its rows; false (Status/ErrInfo set) on error, never throws.</summary>
		public virtual bool Execute(params __Usual[] x)
		{
			_executed = true;
			DsRows.Clear(); DsColumns.Clear(); _key = null; _table = null;
			DsStatus = null;
			try
			{
				if (Connection == null) DsStatus = new SQLErrorInfo("No connection", "08003", "Execute");
				else
				{
					var r = Connection.Run(_sql, true, "Execute", values: x);
					DsStatus = r.Error;
					if (r.Error == null)
					{
						for (int i = 0; i < r.Names.Count; i++) DsColumns.Add(MakeColumn(r.Names[i], r.Types[i]));
						foreach (var v in r.Rows) DsRows.Add(new Row { Orig = v, Cur = (object[])v.Clone() });
						_table = UpdatableTable(_sql);
					}
				}
			}
			catch (Exception e) { DsStatus = SQLErrorInfo.From(e, "Execute", _sql); }
			MoveTo(0);
			return DsStatus == null;
		}

		/// <summary>The current row is the one read; true while there is one.</summary>
		public bool Fetch(params __Usual[] x) { EnsureData(); return Current != null; }

		/// <summary>{{key, value}, ...} from the current row on, at most nMax rows; the pointer ends after the last one read.</summary>
		public __Array GetLookupTable(params __Usual[] x)
		{
			EnsureData();
			int max = x != null && x.Length > 0 && x[0].IsNumeric ? (int)x[0] : int.MaxValue;
			__Usual key = x != null && x.Length > 1 && !x[1].IsNil ? x[1] : (__Usual)1;
			__Usual val = x != null && x.Length > 2 && !x[2].IsNil ? x[2] : (__Usual)2;
			var a = new __Array();
			while (a.Count < max && Current != null)
			{
				a.Add(new __Array(FIELDGET(key), FIELDGET(val)));
				MoveTo(DsPos + 1, false);
			}
			Notify();
			return a;
		}

		public override bool Close(params __Usual[] x)
		{
			base.Close();
			_executed = true;
			return true;
		}

		/// <summary>Update, then the connection's Commit.</summary>
		public override bool Commit(params __Usual[] x) => Update() && (Connection?.Commit() ?? true);

		// ---- writing back
		static readonly Regex OneTable = new Regex(@"^\s*select\s+(top\s+\d+\s+)?.+?\s+from\s+(?<t>[\w\.\[\]""#$]+)(\s+(as\s+)?(?!where\b|order\b|group\b)\w+)?\s*(where\b.*|order\b.*)?$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);

		string UpdatableTable(string sql)
		{
			var m = OneTable.Match(sql ?? "");
			if (!m.Success || Regex.IsMatch(sql, @"\b(join|union|group\s+by|distinct)\b|\bfrom\b[^()]*\bfrom\b", RegexOptions.IgnoreCase)) return null;
			return SqlTranslator.Translate(m.Groups["t"].Value, null, Connection?.Connection?.Database).Trim();
		}

		static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

		int[] Key()
		{
			if (_key != null) return _key;
			var r = Connection.Run("select a.attname::text from pg_index i join pg_attribute a on a.attrelid = i.indrelid and a.attnum = any(i.indkey) " +
				"where i.indrelid = to_regclass(@t) and i.indisprimary", true, "Update", new[] { new NpgsqlParameter("t", _table) }, false);
			var idx = r.Rows.Select(v => DsColumns.FindIndex(c => c.Name == (string)v[0])).ToArray();
			_key = r.Error == null && idx.Length > 0 && idx.All(i => i >= 0) ? idx : Enumerable.Range(0, DsColumns.Count).ToArray();
			return _key;
		}

		string Where(Row r, List<NpgsqlParameter> ps)
		{
			return string.Join(" and ", Key().Select(k =>
			{
				object v = r.Orig[k];
				if (v == null) return Q(DsColumns[k].Name) + " is null";
				string p = "w" + ps.Count;
				if (v is string s) { ps.Add(new NpgsqlParameter(p, s.TrimEnd())); return "rtrim(" + Q(DsColumns[k].Name) + "::text) = @" + p; }
				ps.Add(new NpgsqlParameter(p, v));
				return Q(DsColumns[k].Name) + " = @" + p;
			}));
		}

		bool Write(string sql, List<NpgsqlParameter> ps)
		{
			var r = Connection.Run(sql, false, "Update", ps, false);
			DsStatus = r.Error;
			return r.Error == null;
		}

		bool NotUpdatable()
		{
			DsStatus = new SQLErrorInfo("The select is not updatable (one table only): " + _sql, "HY000", "Update");
			return false;
		}

		protected override bool WriteRow(Row r)
		{
			if (_table == null || Connection == null) return NotUpdatable();
			var ps = new List<NpgsqlParameter>();
			var cols = Enumerable.Range(0, DsColumns.Count).Where(i => r.New ? r.Cur[i] != null : !Equals(r.Cur[i], r.Orig[i])).ToList();
			if (cols.Count == 0 && !r.New) return true;
			string Par(int i) { ps.Add(new NpgsqlParameter("v" + ps.Count, r.Cur[i] ?? DBNull.Value)); return "@v" + (ps.Count - 1); }
			string sql = r.New
				? (cols.Count == 0 ? "insert into " + _table + " default values"
					: "insert into " + _table + " (" + string.Join(",", cols.Select(i => Q(DsColumns[i].Name))) + ") values (" + string.Join(",", cols.Select(Par)) + ")")
				: "update " + _table + " set " + string.Join(",", cols.Select(i => Q(DsColumns[i].Name) + " = " + Par(i)));
			if (!r.New) sql += " where " + Where(r, ps);
			return Write(sql, ps);
		}

		protected override bool DeleteRow(Row r)
		{
			if (_table == null || Connection == null) return NotUpdatable();
			var ps = new List<NpgsqlParameter>();
			return Write("delete from " + _table + " where " + Where(r, ps), ps);
		}
	}
}
