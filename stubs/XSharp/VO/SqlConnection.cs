// Stand-in for the VO SQL classes SQLConnection, SQLStatement and SQLErrorInfo, over Npgsql.
// The ODBC data source names a database on the PostgreSQL server of this machine: host PGHOST
// (else localhost), port PGPORT (else 5432), database = the DSN in lower case. Every statement
// goes through SqlTranslator (T-SQL -> PostgreSQL). Transactions: the first write statement
// begins one, Commit()/Rollback() end it; each statement inside runs under a savepoint, so a
// failed statement undoes only itself.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using XSharp;

namespace VO
{
	/// <summary>The error of the last failed SQL call (VO SQLErrorInfo).</summary>
	public class SQLErrorInfo : VObject
	{
		public string ErrorMessage { get; set; } = "";
		public string Description { get => ErrorMessage; set => ErrorMessage = value; }
		public string SQLState { get; set; } = "";
		public string ErrorCode { get => SQLState; set => SQLState = value; }
		public int NativeError { get; set; }
		public string SubSystem { get; set; } = "SQL";
		public string Subsystem => SubSystem;
		public __Usual MethodSelf { get; set; }
		public string FuncSym { get; set; } = "";
		public string CallFuncSym { get; set; } = "";
		/// <summary>The statement as sent to PostgreSQL (after translation).</summary>
		public string Statement { get; set; } = "";

		public SQLErrorInfo() { }
		public SQLErrorInfo(string message, string state = "HY000", string func = "") { ErrorMessage = message; SQLState = state; FuncSym = func; NativeError = -1; }

		internal static SQLErrorInfo From(Exception e, string func, string statement)
		{
			var r = new SQLErrorInfo(e.Message, "HY000", func) { Statement = statement ?? "" };
			if (e is PostgresException pe)
			{
				r.SQLState = pe.SqlState;
				r.ErrorMessage = pe.SqlState + ": " + pe.MessageText + (string.IsNullOrEmpty(pe.Detail) ? "" : " (" + pe.Detail + ")");
			}
			else if (e is NpgsqlException) { r.SQLState = "08S01"; if (e.InnerException != null) r.ErrorMessage += ": " + e.InnerException.Message; }
			return r;
		}

		public override string ToString() => ErrorMessage;
	}

	/// <summary>The result of one statement run by SQLConnection.Run.</summary>
	internal sealed class SqlResult
	{
		public List<string> Names = new List<string>();
		public List<string> Types = new List<string>();
		public List<object[]> Rows = new List<object[]>();
		public int Affected;
		public SQLErrorInfo Error;
		public string Sql;
	}

	public class SQLConnection : VObject
	{
		NpgsqlConnection _db;
		NpgsqlTransaction _tx;
		SQLErrorInfo _status;
		readonly Dictionary<string, string> _insertColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The first connection made: the one an SQLSelect without a connection uses.</summary>
		public static SQLConnection Default { get; private set; }

		public string DataSource { get; private set; } = "";
		public string UserID { get; private set; } = "";
		string _password = "";

		/// <summary>new SQLConnection(dsn, user, password) connects at once; without arguments only the object is made.</summary>
		public SQLConnection(params __Usual[] x)
		{
			if (x != null && x.Length > 0 && !x[0].IsNil) Connect(x);
		}

		static string Arg(__Usual[] x, int i, string dflt) => x != null && x.Length > i && !x[i].IsNil ? ((string)x[i] ?? "").Trim() : dflt;

		/// <summary>The Npgsql connection string for a DSN: PGHOST/PGPORT or localhost:5432, the DSN in lower case as the database.</summary>
		public static string ConnectionString(string dsn, string user, string password)
		{
			var b = new NpgsqlConnectionStringBuilder
			{
				Host = Environment.GetEnvironmentVariable("PGHOST") is string h && h.Trim() != "" ? h.Trim() : "localhost",
				Port = int.TryParse(Environment.GetEnvironmentVariable("PGPORT"), out int p) ? p : 5432,
				Database = (dsn ?? "").Trim().ToLowerInvariant(),
				Enlist = false,
				CommandTimeout = 600,
			};
			if (!string.IsNullOrEmpty(user)) b.Username = user;
			if (!string.IsNullOrEmpty(password)) b.Password = password;
			return b.ConnectionString;
		}

		public bool Connect(params __Usual[] x)
		{
			DataSource = Arg(x, 0, DataSource); UserID = Arg(x, 1, UserID); _password = Arg(x, 2, _password);
			Disconnect();
			try
			{
				_db = new NpgsqlConnection(ConnectionString(DataSource, UserID, _password));
				_db.Open();
				_status = null;
				if (Default == null || !Default.Connected) Default = this;
				return true;
			}
			catch (Exception e)
			{
				_status = SQLErrorInfo.From(e, "Connect", "");
				_db?.Dispose(); _db = null;
				return false;
			}
		}

		public bool Connected => _db != null && _db.State == ConnectionState.Open;

		public bool Disconnect()
		{
			if (_db == null) return true;
			try { _tx?.Rollback(); } catch { }
			_tx = null;
			try { _db.Close(); } catch { }
			_db.Dispose(); _db = null;
			return true;
		}

		public SQLErrorInfo ErrInfo => _status ?? new SQLErrorInfo();
		public __Usual Status => _status == null ? __Usual._NIL : (__Usual)_status;
		public bool InTransaction => _tx != null;
		public NpgsqlConnection Connection => _db;

		public bool BeginTransaction()
		{
			if (!Connected) return Fail("BeginTransaction");
			try { if (_tx == null) _tx = _db.BeginTransaction(); return true; }
			catch (Exception e) { _status = SQLErrorInfo.From(e, "BeginTransaction", ""); return false; }
		}

		public bool Commit() => End(true);
		public bool Rollback() => End(false);

		bool End(bool commit)
		{
			_status = null;
			if (_tx == null) return true;
			try { if (commit) _tx.Commit(); else _tx.Rollback(); return true; }
			catch (Exception e) { _status = SQLErrorInfo.From(e, commit ? "Commit" : "Rollback", ""); return false; }
			finally { _tx.Dispose(); _tx = null; }
		}

		bool Fail(string func) { _status = new SQLErrorInfo("Not connected to the data source " + DataSource, "08003", func); return false; }

		static string FirstWord(string sql)
		{
			int i = 0;
			while (i < sql.Length && (char.IsWhiteSpace(sql[i]) || sql[i] == '(')) i++;
			int j = i;
			while (j < sql.Length && char.IsLetter(sql[j])) j++;
			return sql.Substring(i, j - i).ToLowerInvariant();
		}

		/// <summary>The statement's parameter markers (? outside string literals) as @p1, @p2, ...</summary>
		static string Markers(string sql)
		{
			var sb = new System.Text.StringBuilder();
			bool quoted = false; int n = 0;
			foreach (char ch in sql)
			{
				if (ch == '\'') quoted = !quoted;
				if (ch == '?' && !quoted) sb.Append("@p").Append(++n); else sb.Append(ch);
			}
			return sb.ToString();
		}

		/// <summary>A parameter from a usual: NIL is NULL, a date a date, a float a decimal.</summary>
		static NpgsqlParameter Parameter(string name, __Usual v)
		{
			object o = __Usual.ToObject(v);
			if (o is __Date d) o = d.IsEmpty ? (object)DBNull.Value : d.Value;
			else if (o is __Float f) o = (decimal)(double)f;
			else if (o is double dbl) o = (decimal)dbl;
			return new NpgsqlParameter(name, o ?? DBNull.Value);
		}

		/// <summary>Translates and runs one T-SQL text (a batch counts as one statement). A query reads all rows.</summary>
		internal SqlResult Run(string tsql, bool query, string func, IEnumerable<NpgsqlParameter> pars = null, bool translate = true, __Usual[] values = null)
		{
			var r = new SqlResult { Sql = tsql ?? "" };
			if (!Connected) { Fail(func); r.Error = _status; return r; }
			try { if (translate) r.Sql = SqlTranslator.Translate(tsql ?? "", InsertColumns, _db.Database); }
			catch (Exception e) { r.Error = _status = SQLErrorInfo.From(e, func, tsql); return r; }
			if (values != null && values.Length > 0) { r.Sql = Markers(r.Sql); pars = values.Select((v, i) => Parameter("p" + (i + 1), v)).ToList(); }
			string w = FirstWord(r.Sql);
			bool write = !new[] { "select", "with", "values", "show", "explain", "table" }.Contains(w);
			bool sp = false;
			try
			{
				if (write && _tx == null) _tx = _db.BeginTransaction();
				if (_tx != null) { _tx.Save("vo_stmt"); sp = true; }
				using (var cmd = new NpgsqlCommand(r.Sql, _db, _tx))
				{
					if (pars != null) foreach (var p in pars) cmd.Parameters.Add(p);
					if (query)
						using (var rd = cmd.ExecuteReader())
						{
							for (int i = 0; i < rd.FieldCount; i++) { r.Names.Add(rd.GetName(i)); r.Types.Add(rd.GetDataTypeName(i)); }
							while (rd.Read())
							{
								var row = new object[rd.FieldCount];
								for (int i = 0; i < row.Length; i++)
								{
									try { row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i); }
									catch (Exception) { row[i] = rd.GetFieldValue<string>(i); }   // values .NET can't hold (numeric overflow, infinity)
								}
								r.Rows.Add(row);
							}
							r.Affected = Math.Max(rd.RecordsAffected, 0);
						}
					else r.Affected = Math.Max(cmd.ExecuteNonQuery(), 0);
				}
				if (sp) _tx.Release("vo_stmt");
				if (w == "create" || w == "drop" || w == "alter") _insertColumns.Clear();
				_status = null;
			}
			catch (Exception e)
			{
				if (sp) try { _tx.Rollback("vo_stmt"); } catch { }
				r.Error = _status = SQLErrorInfo.From(e, func, r.Sql);
				r.Rows.Clear();
			}
			return r;
		}

		/// <summary>For a positional INSERT: the table's columns without its identity (or serial) columns, or null when it has none
		/// or doesn't exist (not kept, so a table made later is asked again).</summary>
		string InsertColumns(string table)
		{
			if (_insertColumns.TryGetValue(table, out string cols)) return cols;
			var r = Run("select a.attname::text, (a.attidentity <> '' or coalesce(pg_get_expr(d.adbin, d.adrelid), '') like 'nextval(%') " +
				"from pg_attribute a left join pg_attrdef d on d.adrelid = a.attrelid and d.adnum = a.attnum " +
				"where a.attrelid = to_regclass(@t) and a.attnum > 0 and not a.attisdropped order by a.attnum",
				true, "Execute", new[] { new NpgsqlParameter("t", table) }, false);
			if (r.Error != null || r.Rows.Count == 0) return null;
			cols = r.Rows.Any(x => (bool)x[1]) ? string.Join(",", r.Rows.Where(x => !(bool)x[1]).Select(x => "\"" + ((string)x[0]).Replace("\"", "\"\"") + "\"")) : null;
			_insertColumns[table] = cols;
			return cols;
		}
	}

	/// <summary>A statement run once on a connection: new SQLStatement(sql, conn), Execute().</summary>
	public class SQLStatement : VObject
	{
		SQLErrorInfo _status;

		public SQLStatement(params __Usual[] x)
		{
			SQLString = x != null && x.Length > 0 && !x[0].IsNil ? (string)x[0] : "";
			Connection = (x != null && x.Length > 1 ? __Usual.ToObject(x[1]) as SQLConnection : null) ?? SQLConnection.Default;
		}

		public string SQLString { get; set; }
		public SQLConnection Connection { get; set; }
		public int NumSuccessfulRows { get; private set; }
		public int RecCount => NumSuccessfulRows;
		public SQLErrorInfo ErrInfo => _status ?? new SQLErrorInfo();
		public __Usual Status => _status == null ? __Usual._NIL : (__Usual)_status;

		/// <summary>Runs the statement with the values given for its ? markers; false (and ErrInfo/Status set) on error.</summary>
		public bool Execute(params __Usual[] x)
		{
			NumSuccessfulRows = 0;
			if (Connection == null) { _status = new SQLErrorInfo("No connection", "08003", "Execute"); return false; }
			var r = Connection.Run(SQLString, false, "Execute", values: x);
			_status = r.Error;
			NumSuccessfulRows = r.Affected;
			return r.Error == null;
		}

		public bool Close() => true;
	}
}
