// Stand-in for the X# runtime: __Usual, the VO variant (NIL, string, long, float, logic, date, array, symbol, object, code block).
using System;
using System.Globalization;

namespace XSharp
{
	/// <summary>
	/// The VO USUAL. Casting NIL gives the type's empty value: (string)NIL is "", (bool)NIL false, numbers 0,
	/// (__Date)NIL the null date, (__Array)NIL null. "==" is exact; __InexactEquals is VO "=" (string prefix compare).
	/// </summary>
	public struct __Usual : IIndexer, IEquatable<__Usual>
	{
		readonly __UsualType _type;
		readonly object _value;   // long, __Float, bool, __Date, string, __Array, __Symbol, ICodeblock, IntPtr or an object
		readonly bool _byRef;

		public static readonly __Usual _NIL = default(__Usual);

		public __Usual(object o)
		{
			_byRef = false;
			switch (o)
			{
				case null: case DBNull _: _type = __UsualType.Void; _value = null; break;
				case __Usual u: _type = u._type; _value = u._value; break;
				case string s: _type = __UsualType.String; _value = s; break;
				// In this stub, int and the other small integral types, and long too, all become
				// Long holding a long. The X# runtime keeps a long as its own Int64 usual type, so
				// Type differs there for long input.
				case int i: _type = __UsualType.Long; _value = (long)i; break;
				case long l: _type = __UsualType.Long; _value = l; break;
				case uint ui: _type = __UsualType.Long; _value = (long)ui; break;
				case short sh: _type = __UsualType.Long; _value = (long)sh; break;
				case ushort us: _type = __UsualType.Long; _value = (long)us; break;
				case byte b: _type = __UsualType.Long; _value = (long)b; break;
				case sbyte sb: _type = __UsualType.Long; _value = (long)sb; break;
				case ulong ul: _type = __UsualType.Float; _value = new __Float(ul); break;
				case double d: _type = __UsualType.Float; _value = new __Float(d); break;
				case float f: _type = __UsualType.Float; _value = new __Float(f); break;
				// In this stub, a decimal becomes a Float whose decimal count is the decimal's
				// scale (1.50m gives 2). The X# runtime keeps it as a Decimal usual.
				case decimal m: _type = __UsualType.Float; _value = new __Float((double)m, 0, (decimal.GetBits(m)[3] >> 16) & 0xFF); break;
				case __Float fl: _type = __UsualType.Float; _value = fl; break;
				case bool bo: _type = __UsualType.Logic; _value = bo; break;
				case __Date dt: _type = __UsualType.Date; _value = dt; break;
				// In this stub, a DateTime is turned into a __Date and stored as Date. The X#
				// runtime keeps it as a DateTime usual.
				case DateTime dtm: _type = __UsualType.Date; _value = new __Date(dtm); break;
				case __Array a: _type = __UsualType.Array; _value = a; break;
				case __Symbol sy: _type = __UsualType.Symbol; _value = sy; break;
				case ICodeblock cb: _type = __UsualType.Codeblock; _value = cb; break;
				case IntPtr p: _type = __UsualType.Ptr; _value = p; break;
				case __Psz pz: _type = __UsualType.Ptr; _value = pz.Address; break;
				default: _type = __UsualType.Object; _value = o; break;
			}
		}

		/// <summary>A usual passed by reference: only marked, the value is a copy.</summary>
		public __Usual(__Usual u, bool isByRef) { _type = u._type; _value = u._value; _byRef = isByRef; }

		__Usual(__UsualType t, object v) { _type = t; _value = v; _byRef = false; }

		// ---- state
		public bool IsNil => _type == __UsualType.Void;
		public bool IsByRef => _byRef;
		public __UsualType Type => _type;
		public bool IsString => _type == __UsualType.String;
		public bool IsLong => _type == __UsualType.Long;
		public bool IsFloat => _type == __UsualType.Float;
		public bool IsNumeric => _type == __UsualType.Long || _type == __UsualType.Float;
		public bool IsLogic => _type == __UsualType.Logic;
		public bool IsDate => _type == __UsualType.Date;
		public bool IsArray => _type == __UsualType.Array;
		public bool IsSymbol => _type == __UsualType.Symbol;
		public bool IsObject => _type == __UsualType.Object;
		public bool IsCodeblock => _type == __UsualType.Codeblock;
		/// <summary>The stored value (long for numbers, __Float for floats; null for NIL).</summary>
		public object Value => _value;

		/// <summary>The contained value as a plain object: int (or long) for numbers, double for floats, null for NIL.</summary>
		public static object ToObject(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return null;
				case __UsualType.Long: long l = (long)u._value; return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
				case __UsualType.Float: return ((__Float)u._value).Value;
				default: return u._value;
			}
		}

		// ---- conversions into a usual
		public static implicit operator __Usual(string v) => new __Usual(__UsualType.String, v);
		public static implicit operator __Usual(int v) => new __Usual(__UsualType.Long, (long)v);
		public static implicit operator __Usual(uint v) => new __Usual(__UsualType.Long, (long)v);
		public static implicit operator __Usual(long v) => new __Usual(__UsualType.Long, v);
		public static implicit operator __Usual(double v) => new __Usual(__UsualType.Float, new __Float(v));
		public static implicit operator __Usual(bool v) => new __Usual(__UsualType.Logic, v);
		public static implicit operator __Usual(__Float v) => new __Usual(__UsualType.Float, v);
		public static implicit operator __Usual(__Symbol v) => new __Usual(__UsualType.Symbol, v);
		public static implicit operator __Usual(__Array v) => v == null ? _NIL : new __Usual(__UsualType.Array, v);
		public static implicit operator __Usual(__Date v) => new __Usual(__UsualType.Date, v);
		public static implicit operator __Usual(VObject v) => v == null ? _NIL : new __Usual(__UsualType.Object, v);
		public static implicit operator __Usual(CodeBlock v) => v == null ? _NIL : new __Usual(__UsualType.Codeblock, v);

		// ---- conversions out of a usual
		InvalidCastException Bad(string target) => new InvalidCastException("Cannot convert a USUAL of type " + _type + " (" + this + ") to " + target);

		public static implicit operator string(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return "";
				case __UsualType.String: return (string)u._value ?? "";
				case __UsualType.Symbol: return ((__Symbol)u._value).Name;
				default: return u.ToString();
			}
		}
		public static implicit operator bool(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return false;
				case __UsualType.Logic: return (bool)u._value;
				case __UsualType.Long: return (long)u._value != 0;
				case __UsualType.Float: return ((__Float)u._value).Value != 0;
				default: throw u.Bad("LOGIC");
			}
		}
		public static implicit operator long(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return 0;
				case __UsualType.Long: return (long)u._value;
				case __UsualType.Float: return (long)((__Float)u._value).Value;
				case __UsualType.Logic: return (bool)u._value ? 1 : 0;
				case __UsualType.Ptr: return ((IntPtr)u._value).ToInt64();
				case __UsualType.Object when u._value is IConvertible c: return Convert.ToInt64(c, CultureInfo.InvariantCulture);
				default: throw u.Bad("LONG");
			}
		}
		public static explicit operator int(__Usual u) => unchecked((int)(long)u);
		public static explicit operator uint(__Usual u) => unchecked((uint)(long)u);
		public static explicit operator short(__Usual u) => unchecked((short)(long)u);
		public static explicit operator double(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Float: return ((__Float)u._value).Value;
				case __UsualType.Object when u._value is IConvertible c: return Convert.ToDouble(c, CultureInfo.InvariantCulture);
				default: return (long)u;
			}
		}
		public static explicit operator decimal(__Usual u) => (decimal)(double)u;
		public static explicit operator __Float(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Float: return (__Float)u._value;
				case __UsualType.Long: return new __Float((long)u._value, 0, 0);
				default: return new __Float((double)u);
			}
		}
		public static explicit operator __Date(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return default(__Date);
				case __UsualType.Date: return (__Date)u._value;
				// A control's text read as a date, as the date FieldSpec of the missing designer code would give it.
				case __UsualType.String: return XSharp.RT.Functions.CToD((string)u._value);
				default: throw u.Bad("DATE");
			}
		}
		public static explicit operator DateTime(__Usual u) => ((__Date)u).Value;
		public static explicit operator __Array(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return null;
				case __UsualType.Array: return (__Array)u._value;
				default: throw u.Bad("ARRAY");
			}
		}
		public static explicit operator __Symbol(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Void: return default(__Symbol);
				case __UsualType.Symbol: return (__Symbol)u._value;
				case __UsualType.String: return new __Symbol((string)u._value);
				default: throw u.Bad("SYMBOL");
			}
		}
		public static explicit operator CodeBlock(__Usual u) => u.IsNil ? null : u._value as CodeBlock ?? throw u.Bad("CODEBLOCK");
		public static explicit operator IntPtr(__Usual u) => u._value is IntPtr p ? p : u.IsNil ? IntPtr.Zero : new IntPtr((long)u);

		// ---- helpers for the operators
		double Num => _type == __UsualType.Float ? ((__Float)_value).Value : _type == __UsualType.Long ? (long)_value : _type == __UsualType.Void ? 0 : throw Bad("NUMERIC");
		int Dec => _type != __UsualType.Float ? 0 : ((__Float)_value).Decimals < 0 ? 2 : ((__Float)_value).Decimals;
		string Str => (string)_value ?? "";
		static bool BothNum(__Usual a, __Usual b) => (a.IsNumeric || a.IsNil) && (b.IsNumeric || b.IsNil) && !(a.IsNil && b.IsNil);
		static __Usual Number(double v, int dec) => new __Usual(__UsualType.Float, new __Float(v, 0, dec));
		static InvalidOperationException BadOp(string op, __Usual a, __Usual b) =>
			new InvalidOperationException("Operator " + op + " is not defined for USUALs of type " + a._type + " and " + b._type);

		public static __Usual operator +(__Usual a, __Usual b)
		{
			if (a.IsString || b.IsString)
			{
				if ((a.IsString || a.IsNil) && (b.IsString || b.IsNil)) return a.Str0() + b.Str0();
				throw BadOp("+", a, b);
			}
			if (a.IsDate && b.IsNumeric) return (__Date)a._value + (int)b.Num;
			if (a.IsNumeric && b.IsDate) return (__Date)b._value + (int)a.Num;
			if (a.IsLong && b.IsLong) return (long)a._value + (long)b._value;
			if (BothNum(a, b)) return a.IsLong && b.IsNil || a.IsNil && b.IsLong ? (__Usual)(long)(a.Num + b.Num) : Number(a.Num + b.Num, Math.Max(a.Dec, b.Dec));
			if (a.IsNil) return b;
			if (b.IsNil) return a;
			throw BadOp("+", a, b);
		}
		string Str0() => IsNil ? "" : Str;
		public static __Usual operator -(__Usual a, __Usual b)
		{
			if (a.IsString && (b.IsString || b.IsNil))
			{   // VO string subtraction: trailing spaces of the left operand move to the end
				string l = a.Str, t = l.TrimEnd(' ');
				return t + b.Str0() + new string(' ', l.Length - t.Length);
			}
			if (a.IsDate && b.IsDate) return (__Date)a._value - (__Date)b._value;
			if (a.IsDate && b.IsNumeric) return (__Date)a._value - (int)b.Num;
			if (a.IsLong && b.IsLong) return (long)a._value - (long)b._value;
			if (BothNum(a, b)) return a.IsLong && b.IsNil || a.IsNil && b.IsLong ? (__Usual)(long)(a.Num - b.Num) : Number(a.Num - b.Num, Math.Max(a.Dec, b.Dec));
			if (b.IsNil) return a;
			throw BadOp("-", a, b);
		}
		public static __Usual operator *(__Usual a, __Usual b)
		{
			if (a.IsLong && b.IsLong) return (long)a._value * (long)b._value;
			if (BothNum(a, b)) return Number(a.Num * b.Num, a.Dec + b.Dec);
			throw BadOp("*", a, b);
		}
		public static __Usual operator /(__Usual a, __Usual b)
		{
			if (!BothNum(a, b)) throw BadOp("/", a, b);
			if (a.IsLong && b.IsLong && (long)b._value != 0 && (long)a._value % (long)b._value == 0) return (long)a._value / (long)b._value;
			return Number(a.Num / b.Num, -1);
		}
		public static __Usual operator %(__Usual a, __Usual b)
		{
			if (a.IsLong && b.IsLong) return (long)a._value % (long)b._value;
			if (BothNum(a, b)) return Number(a.Num % b.Num, Math.Max(a.Dec, b.Dec));
			throw BadOp("%", a, b);
		}
		public static bool operator !(__Usual u) => !(bool)u;

		/// <summary>X# "==": exact equality (strings compared exactly, numbers by value).</summary>
		internal static bool ExactEquals(__Usual a, __Usual b)
		{
			if (a.IsNil || b.IsNil) return a.IsNil && b.IsNil;
			if (a.IsNumeric && b.IsNumeric) return a.IsLong && b.IsLong ? (long)a._value == (long)b._value : __Float.Eq(a.Num, b.Num);
			if ((a.IsString || a.IsSymbol) && (b.IsString || b.IsSymbol))
				return a.IsSymbol || b.IsSymbol ? string.Equals((string)a, (string)b, StringComparison.OrdinalIgnoreCase) : a.Str == b.Str;
			if (a._type != b._type) return false;
			switch (a._type)
			{
				case __UsualType.Logic: return (bool)a._value == (bool)b._value;
				case __UsualType.Date: return (__Date)a._value == (__Date)b._value;
				case __UsualType.Ptr: return (IntPtr)a._value == (IntPtr)b._value;
				case __UsualType.Object: return ReferenceEquals(a._value, b._value) || a._value.GetType().IsValueType && a._value.Equals(b._value);
				default: return ReferenceEquals(a._value, b._value);
			}
		}
		/// <summary>VO "=": a string equals when it starts with the right-hand string (an empty right side always matches).</summary>
		public static bool __InexactEquals(__Usual a, __Usual b)
		{
			if (a.IsString && b.IsString)
			{
				string l = a.Str, r = b.Str;
				return r.Length == 0 || l.StartsWith(r, StringComparison.Ordinal);
			}
			return ExactEquals(a, b);
		}
		public static bool __InexactNotEquals(__Usual a, __Usual b) => !__InexactEquals(a, b);

		public static bool operator ==(__Usual a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Usual b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, string b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, string b) => !ExactEquals(a, b);
		public static bool operator ==(string a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(string a, __Usual b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, __Symbol b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Symbol b) => !ExactEquals(a, b);
		public static bool operator ==(__Symbol a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(__Symbol a, __Usual b) => !ExactEquals(a, b);

		static int Compare(__Usual a, __Usual b, string op)
		{
			if (BothNum(a, b)) { double x = a.Num, y = b.Num; return __Float.Eq(x, y) ? 0 : x < y ? -1 : 1; }
			if ((a.IsString || a.IsSymbol) && (b.IsString || b.IsSymbol)) return Math.Sign(string.CompareOrdinal((string)a, (string)b));
			if (a.IsDate && b.IsDate) return ((__Date)a._value).CompareTo((__Date)b._value);
			if (a.IsDate && b.IsNil) return ((__Date)a._value).CompareTo(default(__Date));
			if (a.IsNil && b.IsDate) return default(__Date).CompareTo((__Date)b._value);
			if (a.IsLogic && b.IsLogic) return ((bool)a._value).CompareTo((bool)b._value);
			if (a.IsNil && b.IsNil) return 0;
			throw BadOp(op, a, b);
		}
		public static bool operator <(__Usual a, __Usual b) => Compare(a, b, "<") < 0;
		public static bool operator >(__Usual a, __Usual b) => Compare(a, b, ">") > 0;
		public static bool operator <=(__Usual a, __Usual b) => Compare(a, b, "<=") <= 0;
		public static bool operator >=(__Usual a, __Usual b) => Compare(a, b, ">=") >= 0;

		/// <summary>Element of the contained array (0-based).</summary>
		public __Usual this[int index]
		{
			get
			{
				if (_value is __Array a) return a[index];
				if (_value is IIndexer ix) return ix[index];
				throw new InvalidOperationException("Cannot index a USUAL of type " + _type);
			}
			set
			{
				if (_value is __Array a) a[index] = value;
				else throw new InvalidOperationException("Cannot index a USUAL of type " + _type);
			}
		}

		public bool Equals(__Usual other) => ExactEquals(this, other);
		public override bool Equals(object obj) => obj is __Usual u ? ExactEquals(this, u) : ExactEquals(this, new __Usual(obj));
		public override int GetHashCode() => _value == null ? 0 : _type == __UsualType.Long ? ((double)(long)_value).GetHashCode() : _type == __UsualType.Float ? ((__Float)_value).Value.GetHashCode() : _value.GetHashCode();
		public override string ToString()
		{
			switch (_type)
			{
				case __UsualType.Void: return "NIL";
				case __UsualType.String: return Str;
				case __UsualType.Long: return ((long)_value).ToString(CultureInfo.InvariantCulture);
				case __UsualType.Float: return ((__Float)_value).Value.ToString(CultureInfo.InvariantCulture);
				case __UsualType.Logic: return (bool)_value ? ".T." : ".F.";
				default: return _value.ToString();
			}
		}
	}
}
