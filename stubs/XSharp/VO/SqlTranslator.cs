// Stand-in for SQL Server's T-SQL dialect: rewrites each statement the program sends into PostgreSQL,
// only for the forms PostgreSQL can't take as functions (those are in stubs/sqlserver/tsql.sql):
// convert(type, x[, style]), top n, @@identity, char(n), select ... into, [names], identity columns,
// COLLATE, alias = expr, X.dbo.T, AS 'alias', IF ... BEGIN ... END ELSE ..., NULL ordering,
// newline-separated batches and positional inserts into tables with an identity column (N values fill the
// first N other columns).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VO
{
	/// <summary>
	/// Turns T-SQL text into PostgreSQL text. Lex cuts the text into tokens, with bracketed names
	/// becoming lowercase words, or quoted names when not plain or reserved. Split cuts the tokens
	/// into statements at depth-0 semicolons or statement words. Statement then rewrites each token
	/// list in place in a fixed order: Clean, OrderNulls, Aliases, Tops, then either If or
	/// SelectInto and InsertColumns. Emit writes the tokens out, rewriting convert and char calls
	/// as it goes, and IF bodies go back through Translate.
	/// </summary>
	public static class SqlTranslator
	{
		enum K { Ws, Word, Name, Str, Num, Op, Open, Close, Comma, Semi, Raw }

		sealed class T
		{
			public K K; public string S; public bool Br;
			public T(K k, string s, bool br = false) { K = k; S = s; Br = br; }
			public string L => S.ToLowerInvariant();
			public bool Is(string w) => K == K.Word && !Br && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
		}

		// PostgreSQL words that a [bracketed] name must keep quoted
		static readonly HashSet<string> Reserved = new HashSet<string>(("all analyse analyze and any array as asc asymmetric both case cast check collate column " +
			"constraint create current_catalog current_date current_role current_time current_timestamp current_user default deferrable desc distinct " +
			"do else end except exists false fetch for foreign from grant group having in initially intersect into lateral leading limit localtime " +
			"localtimestamp not null offset on only or order placing primary references returning select session_user some symmetric table then to " +
			"trailing true union unique user using variadic when where window with authorization binary collation concurrently cross current_schema " +
			"freeze full ilike inner is isnull join left like natural notnull outer overlaps right similar tablesample verbose").Split(' '));
		static readonly HashSet<string> SelectEnd = new HashSet<string> { "from", "into", "where", "group", "order", "having", "union", "limit", "except", "intersect", "offset" };
		static readonly HashSet<string> StmtStart = new HashSet<string> { "insert", "update", "delete", "create", "drop", "truncate", "alter" };
		static readonly HashSet<string> Keywords = new HashSet<string> { "select", "then", "else", "when", "and", "or", "not", "in", "is", "like", "values",
			"return", "by", "set", "where", "on", "case", "distinct", "exists", "between", "having" };

		/// <summary>T-SQL in, PostgreSQL out.</summary>
		public static string Translate(string tsql) => Translate(tsql, null);

		/// <summary>
		/// insertColumns(table) gives the column list for a positional INSERT when the table has an identity column, else null.
		/// database: the connection's database; X.dbo.T naming it becomes dbo.T, any other X.dbo.T becomes X.T (schema X).
		/// </summary>
		public static string Translate(string tsql, Func<string, string> insertColumns, string database = null)
		{
			if (string.IsNullOrWhiteSpace(tsql)) return tsql ?? "";
			return string.Join(";\n", Split(Lex(tsql)).Select(s => Statement(s, insertColumns, database)).Where(s => s.Trim().Length > 0));
		}

		// ---- lexer
		static bool WordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

		static List<T> Lex(string s)
		{
			var r = new List<T>(); int i = 0, n = s.Length;
			while (i < n)
			{
				char c = s[i]; int j = i + 1; K k;
				if (char.IsWhiteSpace(c)) { while (j < n && char.IsWhiteSpace(s[j])) j++; k = K.Ws; }
				else if (c == '-' && j < n && s[j] == '-') { while (j < n && s[j] != '\n') j++; k = K.Ws; }
				else if (c == '/' && j < n && s[j] == '*') { int e = s.IndexOf("*/", j + 1, StringComparison.Ordinal); j = e < 0 ? n : e + 2; k = K.Ws; }
				else if ((c == 'N' || c == 'n') && j < n && s[j] == '\'' && (i == 0 || !WordChar(s[i - 1]))) { i++; continue; }   // N'...'
				else if (c == '\'')
				{
					while (j < n) { if (s[j] == '\'') { if (j + 1 < n && s[j + 1] == '\'') j += 2; else { j++; break; } } else j++; }
					k = K.Str;
				}
				else if (c == '[')
				{
					var sb = new StringBuilder();
					while (j < n) { if (s[j] == ']') { if (j + 1 < n && s[j + 1] == ']') { sb.Append(']'); j += 2; continue; } j++; break; } sb.Append(s[j++]); }
					r.Add(BracketName(sb.ToString())); i = j; continue;
				}
				else if (c == '"') { while (j < n && s[j] != '"') j++; j = Math.Min(n, j + 1); k = K.Name; }
				else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
				{
					while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
					if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+')) { j += 2; while (j < n && char.IsDigit(s[j])) j++; }
					k = K.Num;
				}
				else if (WordChar(c)) { while (j < n && WordChar(s[j])) j++; k = K.Word; }
				else if (c == '(') k = K.Open;
				else if (c == ')') k = K.Close;
				else if (c == ',') k = K.Comma;
				else if (c == ';') k = K.Semi;
				else
				{
					if (j < n && new[] { "<>", "<=", ">=", "!=", "!<", "!>", "||", "::" }.Contains(s.Substring(i, 2))) j++;
					k = K.Op;
				}
				r.Add(new T(k, s.Substring(i, j - i))); i = j;
			}
			return r;
		}

		static T BracketName(string name)
		{
			string l = name.ToLowerInvariant();
			bool plain = Regex.IsMatch(l, @"^[a-z_][a-z0-9_$]*$") && !Reserved.Contains(l);
			return new T(plain ? K.Word : K.Name, plain ? l : "\"" + l.Replace("\"", "\"\"") + "\"", true);
		}

		// ---- navigation
		static int Next(List<T> t, int i) { for (i++; i < t.Count; i++) if (t[i].K != K.Ws) return i; return t.Count; }
		static int Prev(List<T> t, int i) { for (i--; i >= 0; i--) if (t[i].K != K.Ws) return i; return -1; }
		static T At(List<T> t, int i) => i >= 0 && i < t.Count ? t[i] : null;
		static bool IsW(List<T> t, int i, string w) => At(t, i)?.Is(w) == true;

		static int Match(List<T> t, int open)
		{
			for (int d = 0, i = open; i < t.Count; i++)
			{
				if (t[i].K == K.Open) d++;
				else if (t[i].K == K.Close && --d == 0) return i;
			}
			return t.Count;
		}

		/// <summary>The end (exclusive) of the clause starting at i: a depth-0 ')' or stop word, or the end.</summary>
		static int ScopeEnd(List<T> t, int i, HashSet<string> stop)
		{
			for (int d = 0; i < t.Count; i++)
			{
				var x = t[i];
				if (x.K == K.Open) d++;
				else if (x.K == K.Close) { if (d-- == 0) return i; }
				else if (d == 0 && stop != null && x.K == K.Word && !x.Br && stop.Contains(x.L)) return i;
			}
			return t.Count;
		}

		/// <summary>Depth-0 comma-separated ranges of [a, b).</summary>
		static List<(int a, int b)> Items(List<T> t, int a, int b)
		{
			var r = new List<(int, int)>(); int s = a;
			for (int d = 0, i = a; i < b; i++)
			{
				if (t[i].K == K.Open) d++;
				else if (t[i].K == K.Close) d--;
				else if (t[i].K == K.Comma && d == 0) { r.Add((s, i)); s = i + 1; }
			}
			r.Add((s, b));
			return r;
		}

		static int LastSig(List<T> t, int a, int b) { for (int i = b - 1; i >= a; i--) if (t[i].K != K.Ws) return i; return -1; }

		// ---- batches: a new statement starts at a depth-0 INSERT/UPDATE/... (T-SQL needs no separator)
		static List<List<T>> Split(List<T> t)
		{
			var res = new List<List<T>>(); var cur = new List<T>(); int d = 0; string first = null, prev = null;
			void Flush() { if (cur.Any(x => x.K != K.Ws)) res.Add(cur); cur = new List<T>(); first = null; prev = null; }
			foreach (var x in t)
			{
				if (x.K == K.Semi && d == 0) { Flush(); continue; }
				if (x.K == K.Open) d++; else if (x.K == K.Close) d--;
				if (x.K == K.Word && !x.Br && d == 0)
				{
					string w = x.L;
					if (first == null) first = w;
					else if (first != "if" && first != "alter" && prev != "on" && prev != "for" &&
						(StmtStart.Contains(w) || w == "select" && new[] { "update", "delete", "drop", "truncate", "select" }.Contains(first)
							&& !new[] { "union", "all", "except", "intersect" }.Contains(prev)))
					{ Flush(); first = w; }
				}
				if (x.K != K.Ws) prev = x.L;
				cur.Add(x);
			}
			Flush();
			return res;
		}

		static string Statement(List<T> t, Func<string, string> ic, string db)
		{
			Clean(t, db); OrderNulls(t); Aliases(t); Tops(t);
			int f = Next(t, -1);
			if (IsW(t, f, "if")) return If(t, f, ic, db);
			SelectInto(t); InsertColumns(t, ic);
			return Emit(t, 0, t.Count).Trim();
		}

		// ---- token rewrites
		static void Clean(List<T> t, string db)
		{
			for (int i = 0; i < t.Count; i++)
			{
				var x = t[i];
				if (x.Br && x.L == "primary" && IsW(t, Prev(t, i), "on")) { int on = Prev(t, i); t.RemoveRange(on, i - on + 1); i = on - 1; continue; }   // ON [PRIMARY]
				// COLLATE and the collation name after it are dropped, so comparisons and ordering
				// use the default collation rather than the one SQL Server would apply.
				if (x.Is("collate")) { int n = Next(t, i); t.RemoveRange(i, Math.Min(n + 1, t.Count) - i); i--; continue; }
				if (x.K == K.Word && !x.Br)
				{
					switch (x.L)
					{
						case "@@identity": t[i] = new T(K.Raw, "lastval()"); break;
						// SCOPE_IDENTITY() and IDENT_CURRENT('t') both become lastval() with their
						// argument dropped. SQL Server limits SCOPE_IDENTITY to the current scope
						// and gives IDENT_CURRENT's table value from any session; here both give
						// the last sequence value this session drew.
						case "scope_identity": case "ident_current":
							int o = Next(t, i); if (At(t, o)?.K == K.Open) { t.RemoveRange(i + 1, Match(t, o) - i); t[i] = new T(K.Raw, "lastval()"); } break;
						case "nvarchar": x.S = "varchar"; break;
						case "nchar": x.S = "char"; break;
						case "datetime2": x.S = "timestamp"; break;
						case "uniqueidentifier": x.S = "uuid"; break;
						case "dbo":   // X.dbo.T -> X.T
							if (i >= 2 && t[i - 1].S == "." && (t[i - 2].K == K.Word || t[i - 2].K == K.Name) && At(t, i + 1)?.S == ".")
							{
								if (db != null && string.Equals(t[i - 2].S.Trim('"'), db, StringComparison.OrdinalIgnoreCase)) { t.RemoveRange(i - 2, 2); i -= 2; }
								else { t.RemoveRange(i - 1, 2); i -= 2; }
							}
							break;
						case "identity":
							int p = Prev(t, i);
							if (p >= 0 && (t[p].K == K.Close || new[] { "int", "integer", "bigint", "smallint", "tinyint", "numeric", "decimal" }.Contains(t[p].L)))
							{
								int n2 = Next(t, i);
								if (At(t, n2)?.K == K.Open) t.RemoveRange(i + 1, Match(t, n2) - i);
								t[i] = new T(K.Raw, "generated by default as identity");
							}
							break;
					}
				}
				if (x.S == "." && i >= 1 && At(t, i + 1)?.S == "." && (t[i - 1].K == K.Word || t[i - 1].K == K.Name))   // X..T
				{
					if (db != null && string.Equals(t[i - 1].S.Trim('"'), db, StringComparison.OrdinalIgnoreCase)) t[i - 1] = new T(K.Word, "dbo");
					t.RemoveAt(i); i--; continue;
				}
				if (x.K == K.Str && IsW(t, Prev(t, i), "as")) t[i] = new T(K.Name, "\"" + x.S.Substring(1, x.S.Length - 2).Replace("''", "'").ToLowerInvariant() + "\"");
			}
		}

		static IEnumerable<int> Words(List<T> t, string w) { for (int i = t.Count - 1; i >= 0; i--) if (t[i].Is(w)) yield return i; }

		static int AfterSelect(List<T> t, int sel)
		{
			int j = Next(t, sel);
			return IsW(t, j, "distinct") || IsW(t, j, "all") ? Next(t, j) : j;
		}

		static int AfterTop(List<T> t, int j)
		{
			if (!IsW(t, j, "top")) return j;
			int k = Next(t, j);
			if (At(t, k)?.K == K.Open) k = Match(t, k);
			k = Next(t, k);
			return IsW(t, k, "percent") ? Next(t, k) : k;
		}

		// select [distinct] top n ... -> select [distinct] ... limit n
		static void Tops(List<T> t)
		{
			foreach (int i in Words(t, "select").ToList())
			{
				int j = AfterSelect(t, i);
				if (!IsW(t, j, "top")) continue;
				int k = Next(t, j), e = k;
				string n = At(t, k)?.K == K.Open ? Emit(t, k + 1, e = Match(t, k)) : At(t, k)?.S ?? "1";
				// PERCENT is dropped and n kept as a row count, so TOP 10 PERCENT gives 10 rows
				// here, where SQL Server gives ten percent of the rows.
				if (IsW(t, Next(t, e), "percent")) e = Next(t, e);
				t.RemoveRange(j, Math.Min(e + 1, t.Count) - j);
				int end = ScopeEnd(t, i + 1, null);
				t.Insert(end, new T(K.Raw, " limit " + n + " "));
			}
		}

		// select alias = expr -> select expr as alias
		static void Aliases(List<T> t)
		{
			foreach (int i in Words(t, "select").ToList())
			{
				int a = AfterTop(t, AfterSelect(t, i));
				foreach (var (s, e) in Items(t, a, ScopeEnd(t, a, SelectEnd)).AsEnumerable().Reverse())
				{
					int f = Next(t, s - 1), q = Next(t, f);
					if (f >= e || q >= e || t[q].S != "=" || !(t[f].K == K.Word && !Keywords.Contains(t[f].L) || t[f].K == K.Name || t[f].K == K.Str)) continue;
					var alias = t[f].K == K.Str ? "\"" + t[f].S.Substring(1, t[f].S.Length - 2).ToLowerInvariant() + "\"" : t[f].S;
					int l = LastSig(t, s, e);
					t.Insert(l + 1, new T(K.Raw, " as " + alias));
					t.RemoveRange(f, q - f + 1);
				}
			}
		}

		// ORDER BY: NULLs sort lowest, as in SQL Server
		static void OrderNulls(List<T> t)
		{
			foreach (int i in Words(t, "order").ToList())
			{
				int b = Next(t, i);
				if (!IsW(t, b, "by")) continue;
				foreach (var (s, e) in Items(t, b + 1, ScopeEnd(t, b + 1, new HashSet<string> { "limit", "offset", "for", "union", "except", "intersect" })).AsEnumerable().Reverse())
				{
					int l = LastSig(t, s, e);
					if (l < 0 || Enumerable.Range(s, e - s).Any(k => t[k].Is("nulls"))) continue;
					t.Insert(l + 1, new T(K.Raw, t[l].Is("desc") ? " nulls last" : " nulls first"));
				}
			}
		}

		static int NameEnd(List<T> t, int i)
		{
			while (i < t.Count && (t[i].K == K.Word || t[i].K == K.Name || t[i].S == ".")) i++;
			return i;
		}

		// select ... into T from ... -> create table T as select ... from ...
		static void SelectInto(List<T> t)
		{
			int f = Next(t, -1);
			if (!IsW(t, f, "select")) return;
			int e = ScopeEnd(t, f + 1, new HashSet<string> { "into", "from" });
			if (!IsW(t, e, "into")) return;
			int n = Next(t, e), ne = NameEnd(t, n);
			string name = Emit(t, n, ne);
			t.RemoveRange(e, ne - e);
			t.Insert(f, new T(K.Raw, "create table " + name + " as "));
		}

		// insert [into] T values/select ... : T-SQL skips identity columns, so name the others;
		// N values fill the first N of them, as PostgreSQL fills a table's first N columns
		static void InsertColumns(List<T> t, Func<string, string> ic)
		{
			int f = Next(t, -1);
			if (!IsW(t, f, "insert")) return;
			int n = Next(t, f);
			if (!IsW(t, n, "into")) t.Insert(n++, new T(K.Raw, "into "));
			else n = Next(t, n);
			int ne = NameEnd(t, n), v = Next(t, ne - 1);
			if (ic == null || !(IsW(t, v, "values") || IsW(t, v, "select") || At(t, v)?.K == K.Open && IsW(t, Next(t, v), "select"))) return;
			string cols = ic(Emit(t, n, ne));
			if (cols == null) return;
			int o = IsW(t, v, "values") ? Next(t, v) : -1, c = At(t, o)?.K == K.Open ? Items(t, o + 1, Match(t, o)).Count : 0;
			if (c > 0) cols = string.Join(",", cols.Split(',').Take(c));
			t.Insert(ne, new T(K.Raw, " (" + cols + ")"));
		}

		// IF cond BEGIN ... END [ELSE BEGIN ... END] or IF cond statement: a select of CASE when both sides are one-value
		// selects, else a DO block
		static string If(List<T> t, int f, Func<string, string> ic, string db)
		{
			int b = ScopeEnd(t, f + 1, new HashSet<string> { "begin", "select", "insert", "update", "delete" });
			string cond = Emit(t, f + 1, b).Trim();
			var (b1, r) = Block(t, b);
			string b2 = null;
			int el = Next(t, r - 1);
			if (IsW(t, el, "else")) b2 = Block(t, Next(t, el)).body;
			var one = new Regex(@"^\s*select\s+(?<e>[^,]+?)(\s+as\s+(?<a>[^\s,]+))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			string Body(string s) => Translate(s, ic, db);
			string s1 = Body(b1), s2 = b2 == null ? null : Body(b2);
			Match m1 = one.Match(s1), m2 = s2 == null ? null : one.Match(s2);
			if (m1.Success && !Regex.IsMatch(s1, @"\bfrom\b", RegexOptions.IgnoreCase) && (m2 == null || m2.Success && !Regex.IsMatch(s2, @"\bfrom\b", RegexOptions.IgnoreCase)))
			{
				string a = m1.Groups["a"].Success ? " as " + m1.Groups["a"].Value : "";
				return m2 == null ? "select " + m1.Groups["e"].Value + a + " where " + cond
					: "select case when " + cond + " then " + m1.Groups["e"].Value + " else " + m2.Groups["e"].Value + " end" + a;
			}
			// Inside the DO block each leading select becomes PERFORM and its rows are discarded,
			// unlike SQL Server, where a SELECT in an IF branch returns a result set.
			string Perform(string s) => Regex.Replace(s, @"(^|;\n)\s*select\b", "$1perform", RegexOptions.IgnoreCase);
			return "do $tsql$ begin if " + cond + " then " + Perform(s1) + "; " + (s2 == null ? "" : "else " + Perform(s2) + "; ") + "end if; end $tsql$";
		}

		/// <summary>A BEGIN ... END block (or one statement up to the end) at i: its text and the index after it.</summary>
		static (string body, int next) Block(List<T> t, int i)
		{
			if (!IsW(t, i, "begin")) return (Emit(t, i, t.Count), t.Count);
			for (int d = 0, k = i; k < t.Count; k++)
			{
				if (t[k].Is("begin") || t[k].Is("case")) d++;
				else if (t[k].Is("end") && --d == 0) return (Emit(t, i + 1, k), k + 1);
			}
			return (Emit(t, i + 1, t.Count), t.Count);
		}

		// ---- output, with the function rewrites: convert(...) and char(n)
		static string Emit(List<T> t, int a, int b)
		{
			var sb = new StringBuilder();
			for (int i = a; i < b && i < t.Count; i++)
			{
				var x = t[i];
				int o = Next(t, i);
				if (x.Is("convert") && At(t, o)?.K == K.Open)
				{
					int m = Match(t, o);
					var args = Items(t, o + 1, m);
					sb.Append(Convert(string.Concat(t.Skip(args[0].a).Take(args[0].b - args[0].a).Select(y => y.S)), args.Count > 1 ? Emit(t, args[1].a, args[1].b).Trim() : "null",
						args.Count > 2 ? Emit(t, args[2].a, args[2].b).Trim() : "0"));
					i = m;
					continue;
				}
				if (x.Is("char") && At(t, o)?.K == K.Open)
				{
					var p = At(t, Prev(t, i));
					bool type = p != null && (p.Is("as") || p.K == K.Word && !Keywords.Contains(p.L) || p.K == K.Name);
					sb.Append(type ? x.S : "chr");
					continue;
				}
				sb.Append(x.S);
			}
			return sb.ToString();
		}

		static string Convert(string type, string x, string style)
		{
			type = Regex.Replace(type, @"\s+", "").ToLowerInvariant();
			string bt = type, len = null;
			int p = type.IndexOf('(');
			if (p >= 0) { bt = type.Substring(0, p); len = type.Substring(p + 1).TrimEnd(')'); }
			switch (bt)
			{
				case "datetime": case "smalldatetime": case "timestamp": return "tsql_todatetime(" + x + ", " + style + ")";
				case "date": return "cast(tsql_todatetime(" + x + ", " + style + ") as date)";
				case "char": case "varchar": case "character": case "text":
					string s = "tsql_tochar(" + x + ", " + style + ")";
					if (bt == "text" || len == "max") return s;
					return (bt == "varchar" ? "left(" : "rpad(") + s + ", " + (len ?? "30") + ")";
				case "int": case "integer": case "smallint": case "tinyint": case "bigint":
					// A string such as '2.7' goes through numeric and is truncated to 2, where SQL
					// Server's CONVERT to int fails on that string.
					return "cast(trunc(cast(" + x + " as numeric)) as " + (bt == "bigint" ? "bigint" : "integer") + ")";
				case "float": case "real": return "cast(" + x + " as double precision)";
				case "numeric": case "decimal": return "cast(" + x + " as numeric(" + (len ?? "18,0") + "))";
				case "money": return "cast(" + x + " as numeric(19,4))";
				// A nonzero value keeps its value here (5 gives 5), unlike SQL Server, where
				// converting any nonzero number to bit gives 1.
				case "bit": return "cast(" + x + " as integer)";
				default: return "cast(" + x + " as " + type + ")";
			}
		}
	}
}
