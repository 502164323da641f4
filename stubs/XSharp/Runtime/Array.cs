// Stand-in for the X# runtime: __Array (a VO ARRAY; the C# indexers are 0-based) and CodeBlock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace XSharp
{
	public class __Array : IIndexer, IEnumerable<__Usual>
	{
		internal readonly List<__Usual> _items;
		public __Array() { _items = new List<__Usual>(); }
		public __Array(params __Usual[] items) { _items = new List<__Usual>(items ?? new __Usual[0]); }
		internal static __Array From(IEnumerable<__Usual> items) { var a = new __Array(); a._items.AddRange(items); return a; }
		public int Count => _items.Count;
		public int Length => _items.Count;
		public __Usual this[int index]
		{
			get => _items[index];
			set => _items[index] = value;
		}
		/// <summary>Element j of the sub-array at i (0-based).</summary>
		public __Usual this[int i, int j]
		{
			get => ((__Array)_items[i])[j];
			set => ((__Array)_items[i])[j] = value;
		}
		public void Add(__Usual u) => _items.Add(u);
		public void Insert(int index, __Usual u) => _items.Insert(index, u);
		public void RemoveAt(int index) => _items.RemoveAt(index);
		public void Resize(int length)
		{
			if (length < 0) length = 0;
			if (length < _items.Count) _items.RemoveRange(length, _items.Count - length);
			while (_items.Count < length) _items.Add(__Usual._NIL);
		}
		public __Usual[] ToArray() => _items.ToArray();
		public __Array Clone() => From(_items.Select(u => u.IsArray ? new __Usual(((__Array)u).Clone()) : u));
		public IEnumerator<__Usual> GetEnumerator() => _items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
		public override string ToString() => "{[" + _items.Count + "]}";
	}

	/// <summary>A code block: a delegate plus its source text; Eval passes the arguments, padding missing ones with NIL.</summary>
	public class CodeBlock : ICodeblock
	{
		readonly Delegate _d; readonly string _source;
		public CodeBlock(Delegate d, string source) { _d = d; _source = source; }
		public CodeBlock(Delegate d) : this(d, null) { }
		public string Source => _source;
		public int PCount() => _d.GetType().GetMethod("Invoke").GetParameters().Length;
		public __Usual Eval(params __Usual[] args) => EvalBlock(args);
		public virtual __Usual EvalBlock(params __Usual[] args)
		{
			var ps = _d.GetType().GetMethod("Invoke").GetParameters();
			args = args ?? new __Usual[0];
			object[] a;
			if (ps.Length == 1 && ps[0].ParameterType == typeof(__Usual[]))
				a = new object[] { args };
			else
			{
				a = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
					a[i] = LateBinding.ConvertArg(i < args.Length ? args[i] : __Usual._NIL, ps[i].ParameterType);
			}
			try { return new __Usual(_d.DynamicInvoke(a)); }
			catch (System.Reflection.TargetInvocationException e) when (e.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
		public override string ToString() => _source ?? "{||}";
	}
}
