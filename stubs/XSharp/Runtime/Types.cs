// Stand-in for the X# runtime: the value types __Float, __Date, __Symbol, __Psz and the small interfaces and delegates.
using System;
using System.Globalization;

namespace XSharp
{
	public enum __UsualType : byte { Void = 0, Long = 1, Date = 2, Float = 3, Array = 5, Object = 6, String = 7, Logic = 8, Codeblock = 9, Symbol = 10, Psz = 17, Ptr = 18 }

	public interface IIndexer { __Usual this[int index] { get; } }

	public interface ICodeblock { __Usual EvalBlock(params __Usual[] args); int PCount(); }

	public delegate R UsualFunction<T, R>(T arg);

	/// <summary>FLOAT: a double with a display length and decimals (decimals -1: not set, Str uses 2).</summary>
	public struct __Float : IComparable<__Float>
	{
		readonly double _value; readonly int _length; readonly int _decimals;
		/// <summary>
		/// The delta is fixed here. The X# runtime reads the tolerance for FLOAT comparisons from
		/// the SetFloatDelta setting.
		/// </summary>
		const double Delta = 1e-9;
		public __Float(double value, int length, int decimals) { _value = value; _length = length; _decimals = decimals; }
		public __Float(double value) : this(value, 0, -1) { }
		public double Value => _value;
		public int Digits => _length;
		public int Decimals => _decimals;
		public static implicit operator __Float(int v) => new __Float(v, 0, 0);
		public static implicit operator __Float(double v) => new __Float(v, 0, -1);
		public static implicit operator double(__Float f) => f._value;
		static int Dec(__Float f) => f._decimals < 0 ? 2 : f._decimals;   // not set: SetDecimal() = 2
		static int AddDec(__Float a, __Float b) => Math.Max(Dec(a), Dec(b));
		public static __Float operator +(__Float a, __Float b) => new __Float(a._value + b._value, 0, AddDec(a, b));
		public static __Float operator -(__Float a, __Float b) => new __Float(a._value - b._value, 0, AddDec(a, b));
		public static __Float operator *(__Float a, __Float b) => new __Float(a._value * b._value, 0, Dec(a) + Dec(b));
		public static __Float operator /(__Float a, __Float b) => new __Float(a._value / b._value, 0, -1);
		public static __Float operator %(__Float a, __Float b) => new __Float(a._value % b._value, 0, AddDec(a, b));
		public static __Float operator -(__Float a) => new __Float(-a._value, a._length, a._decimals);
		public static __Float operator +(__Float a) => a;
		public static __Float operator ++(__Float a) => new __Float(a._value + 1, a._length, a._decimals);
		public static __Float operator --(__Float a) => new __Float(a._value - 1, a._length, a._decimals);
		internal static bool Eq(double a, double b) => a == b || Math.Abs(a - b) < Delta;
		public static bool operator ==(__Float a, __Float b) => Eq(a._value, b._value);
		public static bool operator !=(__Float a, __Float b) => !Eq(a._value, b._value);
		public static bool operator <(__Float a, __Float b) => a._value < b._value && !Eq(a._value, b._value);
		public static bool operator >(__Float a, __Float b) => a._value > b._value && !Eq(a._value, b._value);
		public static bool operator <=(__Float a, __Float b) => !(a > b);
		public static bool operator >=(__Float a, __Float b) => !(a < b);
		public int CompareTo(__Float other) => this < other ? -1 : this > other ? 1 : 0;
		public override bool Equals(object obj) => obj is __Float f ? this == f : obj is double d ? Eq(_value, d) : false;
		public override int GetHashCode() => _value.GetHashCode();
		public override string ToString() => _value.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>DATE: a day; default(__Date) is the null (empty) date.</summary>
	public struct __Date : IComparable<__Date>
	{
		readonly DateTime _value;
		public __Date(DateTime d) { _value = d.Date; }
		public __Date(int year, int month, int day) { _value = new DateTime(year, month, day); }
		public static __Date NullDate() => default(__Date);
		public bool IsEmpty => _value == DateTime.MinValue;
		public DateTime Value => _value;
		public int Year => IsEmpty ? 0 : _value.Year;
		public int Month => IsEmpty ? 0 : _value.Month;
		public int Day => IsEmpty ? 0 : _value.Day;
		public int DayOfWeek => IsEmpty ? 0 : (int)_value.DayOfWeek + 1;
		public static implicit operator __Date(DateTime d) => new __Date(d);
		public static explicit operator DateTime(__Date d) => d._value;
		public static __Date operator +(__Date d, int days) => d.IsEmpty ? d : new __Date(d._value.AddDays(days));
		public static __Date operator +(__Date d, double days) => d + (int)days;
		public static __Date operator -(__Date d, int days) => d.IsEmpty ? d : new __Date(d._value.AddDays(-days));
		public static __Date operator -(__Date d, double days) => d - (int)days;
		public static int operator -(__Date a, __Date b) => (int)Math.Round((a._value - b._value).TotalDays);
		public static bool operator ==(__Date a, __Date b) => a._value == b._value;
		public static bool operator !=(__Date a, __Date b) => a._value != b._value;
		public static bool operator <(__Date a, __Date b) => a._value < b._value;
		public static bool operator >(__Date a, __Date b) => a._value > b._value;
		public static bool operator <=(__Date a, __Date b) => a._value <= b._value;
		public static bool operator >=(__Date a, __Date b) => a._value >= b._value;
		public int CompareTo(__Date other) => _value.CompareTo(other._value);
		public override bool Equals(object obj) => obj is __Date d && d._value == _value;
		public override int GetHashCode() => _value.GetHashCode();
		/// <summary>dd.mm.yyyy; the null date gives "  .  .    ".</summary>
		public override string ToString() => IsEmpty ? "  .  .    " : _value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
	}

	/// <summary>SYMBOL: an interned upper-case name.</summary>
	public struct __Symbol : IEquatable<__Symbol>
	{
		readonly string _name;
		public __Symbol(string name) { _name = name == null ? null : string.Intern(name.ToUpperInvariant()); }
		/// <summary>
		/// The upper argument is ignored, so the name is always stored in upper case. The X#
		/// runtime keeps the name's case when upper is false.
		/// </summary>
		public __Symbol(string name, bool upper) : this(name) { }
		public string Name => _name ?? "";
		public static implicit operator string(__Symbol s) => s.Name;
		public static explicit operator __Symbol(string s) => new __Symbol(s);
		public static bool operator ==(__Symbol a, __Symbol b) => string.Equals(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
		public static bool operator !=(__Symbol a, __Symbol b) => !(a == b);
		public bool Equals(__Symbol other) => this == other;
		public override bool Equals(object obj) => obj is __Symbol s ? this == s : obj is string str && string.Equals(Name, str, StringComparison.OrdinalIgnoreCase);
		public override int GetHashCode() => Name.GetHashCode();
		public override string ToString() => Name;
	}

	/// <summary>PSZ: a pointer to an ANSI zero-terminated string (made by CompilerServices.String2Psz).</summary>
	public struct __Psz
	{
		readonly IntPtr _p;
		public __Psz(IntPtr p) { _p = p; }
		public IntPtr Address => _p;
		public bool IsNull => _p == IntPtr.Zero;
		public static implicit operator IntPtr(__Psz p) => p._p;
		public override string ToString() => _p == IntPtr.Zero ? null : System.Runtime.InteropServices.Marshal.PtrToStringAnsi(_p);
	}
}
