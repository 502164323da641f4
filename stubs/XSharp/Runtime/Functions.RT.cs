// Stand-in for the X# runtime: XSharp.RT.Functions (usual-based functions, arrays, dates, late binding, macros), VO meaning.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using XSharp;
using CF = XSharp.Core.Functions;

namespace XSharp.RT
{
	public static class Functions
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		// ======== strings
		/// <summary>1-based substring; a negative start counts from the end; "" when out of range.</summary>
		public static string SubStr(string s, long start) => SubStr(s, start, long.MaxValue);
		public static string SubStr(string s, long start, long len)
		{
			s = CF.N(s);
			if (start < 0) start = s.Length + start + 1;
			if (start < 1) start = 1;
			if (start > s.Length || len <= 0) return "";
			long max = s.Length - start + 1;
			return s.Substring((int)start - 1, (int)Math.Min(len, max));
		}
		public static string SubStr2(string s, long start) => SubStr(s, Math.Max(1, start));
		public static string SubStr3(string s, long start, long len) => SubStr(s, Math.Max(1, start), len);
		/// <summary>Replaces every occurrence of search by replace.</summary>
		public static string StrTran(string s, string search, string replace)
		{
			s = CF.N(s);
			return string.IsNullOrEmpty(search) ? s : s.Replace(search, replace ?? "");
		}
		/// <summary>VO "=" on strings: true when left starts with right (an empty right always matches).</summary>
		public static bool __StringEquals(string left, string right)
		{
			left = CF.N(left); right = CF.N(right);
			return right.Length == 0 || left.StartsWith(right, StringComparison.Ordinal);
		}
		/// <summary>-1, 0 or 1 (ordinal comparison).</summary>
		public static int __StringCompare(string left, string right) => Math.Sign(string.CompareOrdinal(CF.N(left), CF.N(right)));

		// ======== conversion
		/// <summary>
		/// VO Str(n [, len [, dec]]): right-aligned; without len an integer is 10 wide and a float 10 + its decimals
		/// (2 when unknown) + 1; len without dec gives no decimals; a number too wide for len gives '*' x len.
		/// </summary>
		public static string Str(params __Usual[] args)
		{
			if (args == null || args.Length == 0) throw new ArgumentException("Str: no argument");
			__Usual n = args[0];
			// A control's text taken as a number, as the numeric FieldSpec of the missing designer code would give it.
			if (n.IsString) n = Val((string)n);
			if (!n.IsNumeric) throw new ArgumentException("Str: the argument is not numeric but " + n.Type);
			int len = args.Length > 1 && !args[1].IsNil ? (int)args[1] : -1;
			int dec = args.Length > 2 && !args[2].IsNil ? (int)args[2] : -1;
			if (dec < 0) dec = len >= 0 || n.IsLong ? 0 : Math.Max(0, ((__Float)n).Decimals < 0 ? 2 : ((__Float)n).Decimals);
			string s = FormatNumber((double)n, dec);
			if (len < 0) return s.PadLeft(n.IsLong ? 10 : 10 + (dec > 0 ? dec + 1 : 0));
			return s.Length > len ? new string('*', len) : s.PadLeft(len);
		}
		internal static double RoundHalfUp(double v, int dec)
		{
			if (dec < 0) dec = 0;
			if (Math.Abs(v) < 7.9e27 && dec <= 28)
				return (double)Math.Round((decimal)v, dec, MidpointRounding.AwayFromZero);
			return Math.Round(v, Math.Min(dec, 15), MidpointRounding.AwayFromZero);
		}
		internal static string FormatNumber(double v, int dec)
		{
			v = RoundHalfUp(v, dec);
			if (v == 0) v = 0; // no "-0"
			return v.ToString("F" + dec, Inv);
		}

		/// <summary>The leading number of a string: a long without a decimal point, else a float; "" gives 0.</summary>
		public static __Usual Val(string s)
		{
			s = CF.N(s).Trim();
			int i = 0;
			if (i < s.Length && (s[i] == '-' || s[i] == '+')) i++;
			int digitsStart = i;
			while (i < s.Length && char.IsDigit(s[i])) i++;
			int decimals = -1;
			if (i < s.Length && s[i] == '.')
			{
				int p = ++i;
				while (i < s.Length && char.IsDigit(s[i])) i++;
				decimals = i - p;
			}
			string num = s.Substring(0, i);
			if (i == digitsStart && decimals <= 0) return 0;
			if (decimals < 0 && long.TryParse(num, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
			double.TryParse(num.TrimEnd('.'), NumberStyles.Float, Inv, out double d);
			return new __Float(d, 0, Math.Max(decimals, 0));
		}

		/// <summary>Any value as text: numbers without padding, dates dd.mm.yyyy, logics .T./.F., NIL "NIL".</summary>
		public static string AsString(__Usual u)
		{
			if (u.IsString) return (string)u;
			if (u.IsLong) return ((long)u).ToString(Inv);
			if (u.IsFloat) { var f = (__Float)u; return FormatNumber(f.Value, f.Decimals < 0 ? 2 : f.Decimals); }
			if (u.IsArray) return "{[" + ((__Array)u).Count + "]}";
			return u.ToString();
		}
		public static __Symbol String2Symbol(string s) => new __Symbol(s);
		public static string LTOC(bool b) => b ? ".T." : ".F.";

		/// <summary>
		/// Transform with a VO picture: numbers by a template of 9/# digits, ',' groups and '.' decimals (functions @E, @Z, @B);
		/// strings with @! (upper case) and '!' template positions; dates as DToC; logics T/F.
		/// </summary>
		public static string Transform(__Usual value, string picture)
		{
			picture = CF.N(picture);
			string func = "", tmpl = picture;
			if (picture.StartsWith("@"))
			{
				int sp = picture.IndexOf(' ');
				func = (sp < 0 ? picture : picture.Substring(0, sp)).ToUpperInvariant();
				tmpl = sp < 0 ? "" : picture.Substring(sp + 1);
			}
			if (value.IsNumeric) return TransformNumber((double)value, func, tmpl);
			if (value.IsDate) return DToC((__Date)value);
			if (value.IsLogic) return (bool)value ? "T" : "F";
			string s = AsString(value);
			if (func.Contains("!")) s = s.ToUpperInvariant();
			if (tmpl.Length == 0) return s;
			var sb = new StringBuilder();
			for (int i = 0, j = 0; i < tmpl.Length; i++)
			{
				char t = tmpl[i];
				if ("X9#!ANL".IndexOf(char.ToUpperInvariant(t)) >= 0) { if (j < s.Length) sb.Append(t == '!' ? char.ToUpperInvariant(s[j]) : s[j]); j++; }
				else if (func.Contains("R")) sb.Append(t);
				else if (j < s.Length) { sb.Append(s[j]); j++; }
			}
			return sb.ToString();
		}
		static string TransformNumber(double v, string func, string tmpl)
		{
			if (func.Contains("Z") && v == 0) return new string(' ', tmpl.Length);
			if (tmpl.Length == 0) { string r = Str(v).Trim(); return func.Contains("E") ? r.Replace('.', ',') : r; }
			int dot = tmpl.IndexOf('.');
			int dec = dot < 0 ? 0 : tmpl.Skip(dot + 1).Count(c => c == '9' || c == '#');
			string digits = FormatNumber(Math.Abs(v), dec);
			string ip = dec > 0 ? digits.Substring(0, digits.Length - dec - 1) : digits, fp = dec > 0 ? digits.Substring(digits.Length - dec) : "";
			if (ip == "0" && dec > 0) ip = "";
			bool neg = v < 0 && RoundHalfUp(v, dec) != 0;
			string intT = dot < 0 ? tmpl : tmpl.Substring(0, dot), fracT = dot < 0 ? "" : tmpl.Substring(dot + 1);
			var left = new char[intT.Length];
			int k = ip.Length - 1;
			for (int i = intT.Length - 1; i >= 0; i--)
			{
				char t = intT[i];
				if (t == '9' || t == '#')
				{
					if (k >= 0) left[i] = ip[k--];
					else if (neg) { left[i] = '-'; neg = false; }
					else left[i] = ' ';
				}
				else if (t == ',') left[i] = k >= 0 ? ',' : ' ';
				else left[i] = t;
			}
			if (k >= 0 || neg) return new string('*', tmpl.Length);
			string res = new string(left);
			if (dot >= 0)
			{
				var sb = new StringBuilder(".");
				int j = 0;
				foreach (char t in fracT) sb.Append(t == '9' || t == '#' ? (j < fp.Length ? fp[j++] : '0') : t);
				res += sb.ToString();
				if (dec > 0 && ip.Length == 0) res = res.Replace(" .", "0.").Replace("-.", "-0.");
			}
			if (func.Contains("E")) res = new string(res.Select(c => c == '.' ? ',' : c == ',' ? '.' : c).ToArray());
			if (func.Contains("B")) res = res.TrimStart().PadRight(res.Length);
			return res;
		}

		// ======== dates
		/// <summary>dd.mm.yyyy; the null date gives "  .  .    ".</summary>
		public static string DToC(__Date d) => d.ToString();
		public static string DToC(__Usual d) => ((__Date)d).ToString();
		/// <summary>Reads d.m.y (any separators); 2-digit years use SetEpoch; an invalid or empty text gives the null date.</summary>
		public static __Date CToD(string s)
		{
			var parts = CF.N(s).Split(new[] { '.', '/', '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 3) return default(__Date);
			if (!int.TryParse(parts[0], out int d) || !int.TryParse(parts[1], out int m) || !int.TryParse(parts[2], out int y)) return default(__Date);
			if (parts[2].Length <= 2)
			{
				int epoch = (int)CF.Epoch;
				y += epoch / 100 * 100;
				if (y < epoch) y += 100;
			}
			if (y < 1 || y > 9999 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(y, m)) return default(__Date);
			return new __Date(y, m, d);
		}
		public static __Date Today() => new __Date(DateTime.Today);
		public static uint Year(__Date d) => (uint)d.Year;
		public static uint Year(__Usual d) => (uint)((__Date)d).Year;
		static readonly string[] DayNames = { "nedeľa", "pondelok", "utorok", "streda", "štvrtok", "piatok", "sobota" };
		/// <summary>The Slovak name of the weekday ("" for the null date).</summary>
		public static string CDoW(__Date d) => d.IsEmpty ? "" : DayNames[(int)d.Value.DayOfWeek];

		// ======== numbers
		public static __Usual Abs(__Usual n)
		{
			if (n.IsLong) return Math.Abs((long)n);
			var f = (__Float)n;
			return new __Float(Math.Abs(f.Value), f.Digits, f.Decimals);
		}
		/// <summary>Rounds half away from zero to dec decimals (a long when dec &lt;= 0).</summary>
		public static __Usual Round(__Usual n, int dec)
		{
			double r = RoundHalfUp((double)n, dec);
			if (dec <= 0 && Math.Abs(r) < 9e18) return (long)r;
			return new __Float(r, 0, dec);
		}
		/// <summary>The integer part (truncated toward zero).</summary>
		public static __Usual Integer(__Usual n) => n.IsLong ? n : ToLongOrFloat(Math.Truncate((double)n));
		public static __Usual Ceil(__Usual n) => n.IsLong ? n : ToLongOrFloat(Math.Ceiling((double)n));
		static __Usual ToLongOrFloat(double d) => Math.Abs(d) < 9e18 ? (__Usual)(long)d : new __Float(d, 0, 0);

		// ======== arrays (positions are 1-based)
		/// <summary>Appends the value; returns it.</summary>
		public static __Usual AAdd(__Array a, __Usual value) { a.Add(value); return value; }
		public static uint ALen(__Array a) => a == null ? 0u : (uint)a.Count;
		public static __Array ASize(__Array a, uint length) { a.Resize((int)length); return a; }
		/// <summary>Position of the first element equal to value (VO "="), or for which a code block returns true; 0 if none.</summary>
		public static uint AScan(__Usual array, __Usual value)
		{
			var a = (__Array)array;
			if (a == null) return 0;
			var cb = value.IsCodeblock ? (ICodeblock)__Usual.ToObject(value) : null;
			for (int i = 0; i < a.Count; i++)
				if (cb != null ? (bool)cb.EvalBlock(a[i]) : SameType(a[i], value) && __Usual.__InexactEquals(a[i], value)) return (uint)(i + 1);
			return 0;
		}
		static bool SameType(__Usual a, __Usual b) => a.Type == b.Type || a.IsNumeric && b.IsNumeric;
		/// <summary>Position of the first element exactly equal (==) to value; 0 if none.</summary>
		public static uint AScanExact(__Usual array, __Usual value)
		{
			var a = (__Array)array;
			if (a == null) return 0;
			for (int i = 0; i < a.Count; i++) if (SameType(a[i], value) && a[i] == value) return (uint)(i + 1);
			return 0;
		}
		/// <summary>A (nested) array of NIL elements with the given dimensions.</summary>
		public static __Array ArrayNew(params int[] dims)
		{
			var a = new __Array();
			if (dims == null || dims.Length == 0) return a;
			for (int i = 0; i < dims[0]; i++) a.Add(dims.Length > 1 ? (__Usual)ArrayNew(dims.Skip(1).ToArray()) : __Usual._NIL);
			return a;
		}
		public static __Array ArrayCreate(uint length) => ArrayNew((int)length);
		/// <summary>Evaluates the block for each element with (element, position).</summary>
		public static __Array AEval(__Array a, ICodeblock block)
		{
			for (int i = 0; i < a.Count; i++) block.EvalBlock(a[i], i + 1);
			return a;
		}
		public static uint Len(string s) => (uint)CF.N(s).Length;
		public static uint Len(__Array a) => ALen(a);
		/// <summary>Length of a string or array; 0 for NIL.</summary>
		public static uint Len(__Usual u)
		{
			if (u.IsNil) return 0;
			if (u.IsString || u.IsSymbol) return (uint)((string)u).Length;
			if (u.IsArray) return (uint)((__Array)u).Count;
			throw new ArgumentException("Len: a USUAL of type " + u.Type + " has no length");
		}

		// ======== type tests
		/// <summary>NIL, "" or blanks, 0, .F., the null date, an empty array or a null object.</summary>
		public static bool Empty(__Usual u)
		{
			switch (u.Type)
			{
				case __UsualType.Void: return true;
				case __UsualType.String: return Empty((string)u);
				case __UsualType.Long: case __UsualType.Float: return (double)u == 0;
				case __UsualType.Logic: return !(bool)u;
				case __UsualType.Date: return ((__Date)u).IsEmpty;
				case __UsualType.Array: return ((__Array)u).Count == 0;
				case __UsualType.Symbol: return ((string)u).Length == 0;
				case __UsualType.Ptr: return (IntPtr)u == IntPtr.Zero;
				default: return __Usual.ToObject(u) == null;
			}
		}
		public static bool Empty(string s) => s == null || s.Trim(' ', '\t', '\r', '\n') .Length == 0;
		public static bool IsNil(__Usual u) => u.IsNil;
		public static bool IsString(__Usual u) => u.IsString;
		public static bool IsNumeric(__Usual u) => u.IsNumeric;
		public static uint UsualType(__Usual u) => (uint)u.Type;
		/// <summary>C, N, L, D, A, O, S, B (code block), P (pointer) or U (NIL).</summary>
		public static string ValType(__Usual u)
		{
			switch (u.Type)
			{
				case __UsualType.String: return "C";
				case __UsualType.Long: case __UsualType.Float: return "N";
				case __UsualType.Logic: return "L";
				case __UsualType.Date: return "D";
				case __UsualType.Array: return "A";
				case __UsualType.Object: return "O";
				case __UsualType.Symbol: return "S";
				case __UsualType.Codeblock: return "B";
				case __UsualType.Ptr: case __UsualType.Psz: return "P";
				default: return "U";
			}
		}
		/// <summary>True when the object's class or one of its base classes has the given name.</summary>
		public static bool IsInstanceOf(object o, string className)
		{
			o = LateBinding.Unwrap(o);
			for (Type t = o?.GetType(); t != null; t = t.BaseType)
				if (string.Equals(t.Name, className, StringComparison.OrdinalIgnoreCase)) return true;
			return false;
		}

		// ======== late binding (see LateBinding: case-insensitive, methods, then properties, then fields)
		public static __Usual Send(__Usual receiver, string method, params __Usual[] args) => LateBinding.Send(__Usual.ToObject(receiver), method, args);
		public static __Usual Send(object receiver, string method, params __Usual[] args) => LateBinding.Send(receiver, method, args);
		public static __Usual __InternalSend(__Usual receiver, string method, params __Usual[] args) => LateBinding.Send(__Usual.ToObject(receiver), method, args);
		public static __Usual __InternalSend(object receiver, string method, params __Usual[] args) => LateBinding.Send(receiver, method, args);
		public static __Usual IVarGet(object receiver, string name) => LateBinding.IVarGet(receiver, name);
		public static __Usual IVarGet(__Usual receiver, string name) => LateBinding.IVarGet(__Usual.ToObject(receiver), name);
		public static __Usual IVarPut(object receiver, string name, __Usual value) => LateBinding.IVarPut(receiver, name, value);
		public static __Usual IVarPut(__Usual receiver, string name, __Usual value) => LateBinding.IVarPut(__Usual.ToObject(receiver), name, value);

		// ======== memory variables and macros
		static readonly Dictionary<string, __Usual> Memvars = new Dictionary<string, __Usual>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Sets a memory variable (visible to Evaluate); returns the value.</summary>
		public static __Usual MAssign(string name, __Usual value) { Memvars[CF.AllTrim(name)] = value; return value; }
		/// <summary>
		/// A macro: a literal (number, 'string', "string", .T./.F., NIL), a memory variable, a public static field or
		/// property of a loaded class named Functions (a global), LTOC(expr) or !expr.
		/// </summary>
		public static __Usual Evaluate(string expr)
		{
			string s = CF.AllTrim(expr);
			if (s.Length == 0) return __Usual._NIL;
			if (TryComparison(s, out __Usual result)) return result;
			if (s.StartsWith("(") && s.EndsWith(")")) return Evaluate(s.Substring(1, s.Length - 2));
			if (s.StartsWith("LTOC(", StringComparison.OrdinalIgnoreCase) && s.EndsWith(")")) return LTOC((bool)Evaluate(s.Substring(5, s.Length - 6)));
			if (s.StartsWith("!")) return !(bool)Evaluate(s.Substring(1));
			if (s.StartsWith(".NOT.", StringComparison.OrdinalIgnoreCase)) return !(bool)Evaluate(s.Substring(5));
			switch (s.ToUpperInvariant())
			{
				case ".T.": case ".Y.": case "TRUE": return true;
				case ".F.": case ".N.": case "FALSE": return false;
				case "NIL": return __Usual._NIL;
			}
			if (s.Length >= 2 && (s[0] == '"' || s[0] == '\'') && s[s.Length - 1] == s[0]) return s.Substring(1, s.Length - 2);
			if (s.Length >= 2 && s[0] == '[' && s[s.Length - 1] == ']') return s.Substring(1, s.Length - 2);
			if (char.IsDigit(s[0]) || s.Length > 1 && (s[0] == '-' || s[0] == '.') && char.IsDigit(s[1])) return Val(s);
			if (Memvars.TryGetValue(s, out var v)) return v;
			if (TryGlobal(s, out v)) return v;
			throw new InvalidOperationException("Evaluate: the variable '" + s + "' does not exist (expression \"" + expr + "\")");
		}
		/// <summary>a op b with a comparison operator outside quotes and parentheses (=, ==, !=, &lt;&gt;, #, &lt;, &lt;=, &gt;, &gt;=, $).</summary>
		static bool TryComparison(string s, out __Usual result)
		{
			result = __Usual._NIL;
			int depth = 0; char quote = '\0';
			for (int i = 0; i < s.Length; i++)
			{
				char ch = s[i];
				if (quote != '\0') { if (ch == quote) quote = '\0'; continue; }
				if (ch == '"' || ch == '\'') { quote = ch; continue; }
				if (ch == '(') depth++;
				else if (ch == ')') depth--;
				if (depth != 0 || "=!<>#$".IndexOf(ch) < 0 || (ch == '!' && (i + 1 >= s.Length || s[i + 1] != '='))) continue;
				if (i == 0) return false;
				string op = i + 1 < s.Length && (s[i + 1] == '=' || ch == '<' && s[i + 1] == '>') ? s.Substring(i, 2) : ch.ToString();
				__Usual a = Evaluate(s.Substring(0, i)), b = Evaluate(s.Substring(i + op.Length));
				switch (op)
				{
					case "=": result = __Usual.__InexactEquals(a, b); break;
					case "==": result = a == b; break;
					case "!=": case "<>": case "#": result = __Usual.__InexactNotEquals(a, b); break;
					case "<": result = a < b; break;
					case "<=": result = a <= b; break;
					case ">": result = a > b; break;
					case ">=": result = a >= b; break;
					default: result = CF.At((string)a, (string)b) > 0; break;
				}
				return true;
			}
			return false;
		}
		static bool TryGlobal(string name, out __Usual value)
		{
			const BindingFlags F = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.IgnoreCase;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (asm.IsDynamic || asm == typeof(Functions).Assembly) continue;
				Type[] types;
				try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); } catch (Exception) { continue; }
				foreach (var t in types.Where(x => x.Name == "Functions"))
				{
					var f = t.GetField(name, F);
					if (f != null) { value = new __Usual(f.GetValue(null)); return true; }
					var p = t.GetProperty(name, F);
					if (p != null && p.GetIndexParameters().Length == 0 && p.CanRead) { value = new __Usual(p.GetValue(null)); return true; }
				}
			}
			value = __Usual._NIL;
			return false;
		}

		// ======== files and misc
		/// <summary>Files matching a mask: rows {name, size, date, time, attributes}. An extension method only so that
		/// "using static" does not import the name, which would hide System.IO.Directory; call it as RT.Directory(...).</summary>
		public static __Array Directory(this string mask, __Usual attributes)
		{
			string p = CF.FixPath(mask).Trim();
			string dir = Path.GetDirectoryName(p), pat = Path.GetFileName(p);
			if (string.IsNullOrEmpty(dir)) dir = ".";
			if (string.IsNullOrEmpty(pat)) pat = "*";
			var res = new __Array();
			if (!System.IO.Directory.Exists(dir)) return res;
			foreach (var f in new DirectoryInfo(dir).GetFiles(pat == "*.*" ? "*" : pat).OrderBy(x => x.Name, StringComparer.Ordinal))
				res.Add(new __Array(f.Name, f.Length, new __Date(f.LastWriteTime), f.LastWriteTime.ToString("HH:mm:ss", Inv), f.IsReadOnly ? "R" : "A"));
			return res;
		}
		/// <summary>A sound: nothing here.</summary>
		public static void Tone(uint frequency, uint duration) { }
	}
}
