// Stand-in for the VO DataServer class (the base of SQLSelect): a result held in memory, with the
// VO record pointer (RecNo, EoF, BoF, Skip, GoTop, GoBottom, GoTo), field access by symbol, name or
// position (FIELDGET, FIELDPUT, FieldInfo, DBStruct), a buffer of changed and appended rows that
// Update/Commit write back, and the Notified and Moving events that a DataWindow listens to.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using XSharp;

namespace VO
{
	public class DataServer : VObject
	{
		/// <summary>A field: its name as PostgreSQL gives it and its VO type C/N/D/L with length and decimals.</summary>
		protected internal sealed class Column
		{
			public string Name, PgType, Type = "C"; public int Len = 10, Dec; public bool Exact;
			public bool IsInt => PgType == "smallint" || PgType == "integer" || PgType == "bigint";
		}

		/// <summary>A row: the values read (Orig) and the buffer (Cur); New for an appended row.</summary>
		protected internal sealed class Row
		{
			public object[] Orig, Cur; public bool New;
			public bool Dirty => New || Cur.Where((v, i) => !Equals(v, Orig[i])).Any();
		}

		protected List<Column> DsColumns = new List<Column>();
		protected List<Row> DsRows = new List<Row>();
		protected int DsPos;                   // 0-based; DsRows.Count is the phantom record after the last
		bool _bof = true, _eof = true;
		protected SQLErrorInfo DsStatus;

		/// <summary>Raised after every move and every change of the data.</summary>
		public event Action Notified;
		/// <summary>Raised before Skip, GoTop, GoBottom, GoTo and Append leave the current record.</summary>
		public event Action Moving;
		int suspended;
		protected void Notify() { if (suspended == 0) Notified?.Invoke(); }
		/// <summary>Moves and changes notify no window until ResetNotification.</summary>
		public __Usual SuspendNotification(params __Usual[] x) { suspended++; return true; }
		public __Usual ResetNotification(params __Usual[] x) { if (suspended > 0 && --suspended == 0) Notify(); return true; }
		/// <summary>The current record's value of a field (by name, symbol or position).</summary>
		public __Usual GetData(params __Usual[] x) => FIELDGET(x);

		/// <summary>Fetches the data when it has not been yet (SQLSelect executes on first access).</summary>
		protected virtual void EnsureData() { }

		// ---- the record pointer
		public int RecCount { get { EnsureData(); return DsRows.Count; } }
		public int LastRec => RecCount;
		public int RecNo { get { EnsureData(); return DsPos + 1; } }
		public bool EoF { get { EnsureData(); return _eof; } }
		public bool BoF { get { EnsureData(); return _bof; } }
		public int FCount { get { EnsureData(); return DsColumns.Count; } }

		/// <summary>Puts the pointer on row i (0-based); past either end gives the phantom record and EoF (or BoF on the first).</summary>
		protected bool MoveTo(int i, bool notify = true)
		{
			int n = DsRows.Count;
			if (n == 0) { DsPos = 0; _bof = _eof = true; }
			else if (i < 0) { DsPos = 0; _bof = true; _eof = false; }
			else if (i >= n) { DsPos = n; _eof = true; _bof = false; }
			else { DsPos = i; _bof = _eof = false; }
			if (notify) Notify();
			return n > 0 && DsPos < n;
		}

		public bool Skip(params __Usual[] x)
		{
			EnsureData();
			int n = x != null && x.Length > 0 && !x[0].IsNil ? (int)x[0] : 1;
			if (n == 0) { Notify(); return true; }
			Moving?.Invoke();
			return MoveTo(DsPos + n);
		}

		public bool GoTop(params __Usual[] x) { EnsureData(); Moving?.Invoke(); return MoveTo(0); }
		public bool GoBottom(params __Usual[] x) { EnsureData(); Moving?.Invoke(); return MoveTo(DsRows.Count - 1); }

		public bool GoTo(params __Usual[] x)
		{
			EnsureData();
			Moving?.Invoke();
			int n = x != null && x.Length > 0 && !x[0].IsNil ? (int)x[0] : 1;
			return MoveTo(n < 1 ? DsRows.Count : n - 1);
		}

		protected Row Current => DsPos >= 0 && DsPos < DsRows.Count ? DsRows[DsPos] : null;

		// ---- fields
		/// <summary>0-based index of a field given as a symbol, a name or a 1-based position; -1 when there is none.</summary>
		protected int ColIndex(__Usual f)
		{
			EnsureData();
			if (f.IsNumeric) { int n = (int)f - 1; return n >= 0 && n < DsColumns.Count ? n : -1; }
			if (!f.IsString && !f.IsSymbol) return -1;
			string s = ((string)f).Trim();
			return DsColumns.FindIndex(c => string.Equals(c.Name, s, StringComparison.OrdinalIgnoreCase));
		}

		public string FieldName(params __Usual[] x) { int i = x != null && x.Length > 0 ? ColIndex(x[0]) : -1; return i < 0 ? "" : DsColumns[i].Name.ToUpperInvariant(); }
		public int FieldPos(params __Usual[] x) => x != null && x.Length > 0 ? ColIndex(x[0]) + 1 : 0;
		public __Symbol FieldSym(params __Usual[] x) => new __Symbol(FieldName(x));

		public virtual __Usual FIELDGET(params __Usual[] x)
		{
			int i = x != null && x.Length > 0 ? ColIndex(x[0]) : -1;
			if (i < 0) return __Usual._NIL;
			var r = Current;
			return r == null ? Blank(DsColumns[i]) : ToUsual(r.Cur[i], DsColumns[i]);
		}

		public virtual __Usual FIELDPUT(params __Usual[] x)
		{
			int i = x != null && x.Length > 0 ? ColIndex(x[0]) : -1;
			var r = Current;
			if (i < 0 || r == null) return __Usual._NIL;
			__Usual v = x.Length > 1 ? x[1] : __Usual._NIL;
			r.Cur[i] = FromUsual(v, DsColumns[i]);
			Notify();
			return v;
		}

		/// <summary>Late-bound server:FIELD reads and writes the field.</summary>
		public __Usual NoIVarGet(__Symbol name) => FIELDGET(name);
		public __Usual NoIVarPut(__Symbol name, __Usual value) => FIELDPUT(name, value);

		/// <summary>FieldInfo(DBS_NAME 1 | DBS_TYPE 2 | DBS_LEN 3 | DBS_DEC 4, field): NIL for an unknown field.</summary>
		public __Usual FieldInfo(params __Usual[] x)
		{
			int i = x != null && x.Length > 1 ? ColIndex(x[1]) : -1;
			if (i < 0) return __Usual._NIL;
			var c = DsColumns[i];
			switch (x[0].IsNumeric ? (int)x[0] : 0)
			{
				case 1: return c.Name.ToUpperInvariant();
				case 2: return c.Type;
				case 3: return c.Len;
				case 4: return c.Dec;
				default: return __Usual._NIL;
			}
		}

		/// <summary>{{NAME, TYPE, LEN, DEC}, ...}</summary>
		public __Array DBStruct
		{
			get
			{
				EnsureData();
				return new __Array(DsColumns.Select(c => (__Usual)new __Array(c.Name.ToUpperInvariant(), c.Type, c.Len, c.Dec)).ToArray());
			}
		}

		public virtual string Name => "";
		public string Alias => Name;

		public __Usual Status => DsStatus == null ? __Usual._NIL : (__Usual)DsStatus;
		public SQLErrorInfo ErrInfo => DsStatus ?? new SQLErrorInfo();

		// ---- changes
		public virtual bool Append(params __Usual[] x)
		{
			EnsureData();
			Moving?.Invoke();
			DsRows.Add(new Row { Orig = new object[DsColumns.Count], Cur = new object[DsColumns.Count], New = true });
			return MoveTo(DsRows.Count - 1);
		}

		public virtual bool Delete(params __Usual[] x)
		{
			EnsureData();
			var r = Current;
			if (r == null) return false;
			if (!r.New && !DeleteRow(r)) return false;
			DsRows.RemoveAt(DsPos);
			MoveTo(DsPos);
			return true;
		}

		/// <summary>Writes the changed and appended rows back.</summary>
		public virtual bool Update(params __Usual[] x)
		{
			foreach (var r in DsRows.Where(r => r.Dirty).ToList())
			{
				if (!WriteRow(r)) return false;
				r.Orig = (object[])r.Cur.Clone(); r.New = false;
			}
			return true;
		}

		public virtual bool Commit(params __Usual[] x) => Update();
		/// <summary>Some row has changes not yet written.</summary>
		internal bool Changed => DsRows.Any(r => r.Dirty);

		/// <summary>Drops the changes not yet written.</summary>
		public virtual bool Rollback(params __Usual[] x)
		{
			DsRows.RemoveAll(r => r.New);
			foreach (var r in DsRows) r.Cur = (object[])r.Orig.Clone();
			MoveTo(Math.Min(DsPos, DsRows.Count));
			return true;
		}

		protected virtual bool WriteRow(Row r) => true;
		protected virtual bool DeleteRow(Row r) => true;

		public virtual bool Close(params __Usual[] x)
		{
			DsRows.Clear(); MoveTo(0, false);
			return true;
		}

		// ---- values
		protected static __Usual Blank(Column c)
		{
			switch (c.Type)
			{
				case "N": return 0;
				case "D": return __Date.NullDate();
				case "L": return false;
				default: return "";
			}
		}

		/// <summary>The empty value of a date or numeric field (a numeric one with its decimals), else NIL.</summary>
		internal __Usual EmptyOf(string f)
		{
			int i = ColIndex(f);
			var c = i < 0 ? null : DsColumns[i];
			if (c == null || (c.Type != "D" && c.Type != "N")) return __Usual._NIL;
			return c.Type == "N" && !c.IsInt ? new __Float(0, c.Exact ? c.Len : 0, c.Dec) : Blank(c);
		}

		static int Scale(decimal m) => (decimal.GetBits(m)[3] >> 16) & 0xFF;

		/// <summary>A PostgreSQL value as a VO value: text as given, integers as LONG, numeric/float as FLOAT, dates as DATE, NULL as NIL.</summary>
		protected static __Usual ToUsual(object v, Column c)
		{
			switch (v)
			{
				case null: case DBNull _: return __Usual._NIL;
				case string s: return s;
				case char ch: return ch.ToString();
				case bool b: return b;
				case short sh: return (int)sh;
				case int n: return n;
				case long l: return l >= int.MinValue && l <= int.MaxValue ? (__Usual)(int)l : new __Float(l, 0, 0);
				case decimal m: return new __Float((double)m, c.Exact ? c.Len : 0, c.Exact ? c.Dec : Scale(m));
				case double d: return new __Float(d, 0, -1);
				case float f: return new __Float(f, 0, -1);
				case DateTime dt: return new __Date(dt);
				case DateTimeOffset dto: return new __Date(dto.LocalDateTime);
				case byte[] bytes: return BitConverter.ToString(bytes).Replace("-", "");
				case Guid g: return g.ToString().ToUpperInvariant();
				default: return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>A VO value as the field's .NET value (a date written to a text field as dd.mm.yyyy, as DToC does).</summary>
		protected static object FromUsual(__Usual u, Column c)
		{
			if (u.IsNil) return null;
			var inv = CultureInfo.InvariantCulture;
			switch (c.Type)
			{
				case "N":
					if (u.IsNumeric) return c.IsInt ? (object)(long)Math.Round((double)u) : (decimal)(double)u;
					return decimal.TryParse(((string)u).Trim().Replace(',', '.'), NumberStyles.Float, inv, out decimal m) ? (c.IsInt ? (object)(long)m : m) : null;
				case "D":
					if (u.IsDate) { var d = (__Date)u; return d.IsEmpty ? null : (object)d.Value; }
					return DateTime.TryParseExact(((string)u).Trim(), new[] { "dd.MM.yyyy", "yyyy-MM-dd", "yyyyMMdd" }, inv, DateTimeStyles.None, out DateTime dt) ? (object)dt : null;
				case "L":
					return (bool)u;
				default:
					if (u.IsDate) { var d = (__Date)u; return d.IsEmpty ? "" : d.Value.ToString("dd.MM.yyyy", inv); }
					if (u.IsLogic) return (bool)u ? ".T." : ".F.";
					if (u.IsNumeric) return Convert.ToString(__Usual.ToObject(u), inv);
					return (string)u;
			}
		}

		/// <summary>The VO type, length and decimals of a PostgreSQL type name such as "character(10)" or "numeric(14,2)".</summary>
		protected internal static Column MakeColumn(string name, string pgType)
		{
			var c = new Column { Name = name, PgType = pgType ?? "" };
			string t = c.PgType; int p = t.IndexOf('(');
			int[] f = p < 0 ? new int[0] : t.Substring(p + 1, t.IndexOf(')') - p - 1).Split(',').Select(s => int.TryParse(s.Trim(), out int n) ? n : 0).ToArray();
			string b = (p < 0 ? t : t.Substring(0, p) + t.Substring(t.IndexOf(')') + 1)).Trim();
			c.PgType = b;
			switch (b)
			{
				case "smallint": c.Type = "N"; c.Len = 6; break;
				case "integer": c.Type = "N"; c.Len = 11; break;
				case "bigint": c.Type = "N"; c.Len = 20; break;
				case "numeric":
					c.Type = "N";
					if (c.Exact = f.Length > 0) { c.Dec = f.Length > 1 ? f[1] : 0; c.Len = f[0] + (c.Dec > 0 ? 2 : 1); } else { c.Len = 20; c.Dec = 2; }
					break;
				case "real": case "double precision": c.Type = "N"; c.Len = 20; c.Dec = 2; break;
				case "money": c.Type = "N"; c.Len = 20; c.Dec = 2; break;
				case "boolean": c.Type = "L"; c.Len = 1; break;
				case "date": case "timestamp without time zone": case "timestamp with time zone": case "timestamp": case "timestamptz":
					c.Type = "D"; c.Len = 8; break;
				default: c.Type = "C"; c.Len = f.Length > 0 && f[0] > 0 ? f[0] : 254; break;
			}
			return c;
		}
	}
}
