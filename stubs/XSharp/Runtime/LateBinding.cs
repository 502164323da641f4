// Stand-in for the X# runtime: late binding (Send, IVarGet, IVarPut) by reflection, and OleAutoObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace XSharp
{
	/// <summary>
	/// Late-bound calls. Names match without regard to case; methods come before properties before fields.
	/// A missing member falls back to the receiver's VO handlers NoIVarGet(__Symbol) / NoIVarPut(__Symbol, __Usual) /
	/// NoMethod(name, args...) when it has them, else an exception names the member and the type.
	/// </summary>
	internal static class LateBinding
	{
		const BindingFlags Pub = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy | BindingFlags.IgnoreCase;
		const BindingFlags All = Pub | BindingFlags.NonPublic;

		/// <summary>The real receiver: a boxed usual gives its content, an OleAutoObject the wrapped object.</summary>
		internal static object Unwrap(object o)
		{
			if (o is __Usual u) o = __Usual.ToObject(u);
			if (o is OleAutoObject ole) o = ole.Inner;
			return o;
		}

		static object Receiver(object o, string name)
		{
			o = Unwrap(o);
			if (o == null) throw new InvalidOperationException("Late-bound access to '" + name + "' on a NIL (null) receiver");
			return o;
		}

		static bool IsClipper(MethodInfo m)
		{
			var ps = m.GetParameters();
			return ps.Length == 1 && ps[0].ParameterType == typeof(__Usual[]);
		}

		/// <summary>The method to call: a CLIPPER one first, else one taking this many arguments (best matching types), else the widest.</summary>
		static MethodInfo FindMethod(Type t, string name, __Usual[] args)
		{
			var ms = t.GetMethods(Pub).Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && !m.IsGenericMethodDefinition).ToList();
			if (ms.Count == 0)
				ms = t.GetMethods(All).Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && !m.IsGenericMethodDefinition).ToList();
			if (ms.Count <= 1) return ms.FirstOrDefault();
			return ms.Where(IsClipper).OrderBy(m => Depth(t, m.DeclaringType)).FirstOrDefault()
				?? ms.Where(m => Fits(m, args.Length)).OrderByDescending(m => Score(m, args)).ThenBy(m => Depth(t, m.DeclaringType)).FirstOrDefault()
				?? ms.OrderByDescending(m => m.GetParameters().Length).First();
		}

		static int Score(MethodInfo m, __Usual[] args)
		{
			var ps = m.GetParameters();
			int score = ps.Length == args.Length ? 1 : 0;
			for (int i = 0; i < Math.Min(ps.Length, args.Length); i++)
			{
				Type pt = ps[i].ParameterType;
				object o = __Usual.ToObject(args[i]);
				if (pt == typeof(__Usual) || o != null && pt.IsInstanceOfType(o)) score += 2;
				else if (o == null || pt == typeof(object) || o is IConvertible && typeof(IConvertible).IsAssignableFrom(pt)) score += 1;
			}
			return score;
		}

		static bool Fits(MethodInfo m, int argc)
		{
			var ps = m.GetParameters();
			if (ps.Length > 0 && ps[ps.Length - 1].IsDefined(typeof(ParamArrayAttribute), false)) return argc >= ps.Length - 1;
			return argc <= ps.Length && ps.Skip(argc).All(p => p.IsOptional);
		}

		static PropertyInfo FindProperty(Type t, string name)
		{
			var ps = t.GetProperties(Pub).Where(p => p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).ToList();
			if (ps.Count == 0)
				ps = t.GetProperties(All).Where(p => p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).ToList();
			// a property redeclared with 'new' appears twice: take the most derived one
			return ps.OrderBy(p => Depth(t, p.DeclaringType)).FirstOrDefault();
		}

		static FieldInfo FindField(Type t, string name)
		{
			return t.GetFields(Pub).FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
				?? t.GetFields(All).FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		static int Depth(Type t, Type declaring)
		{
			int d = 0;
			for (; t != null && t != declaring; t = t.BaseType) d++;
			return d;
		}

		static object Invoke(MethodBase m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>Arguments for a method: a CLIPPER method gets the array as is, a typed one each value converted.</summary>
		internal static object[] BuildArgs(MethodBase m, __Usual[] args)
		{
			var ps = m.GetParameters();
			if (ps.Length == 1 && ps[0].ParameterType == typeof(__Usual[])) return new object[] { args };
			var res = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				var p = ps[i];
				if (i == ps.Length - 1 && p.IsDefined(typeof(ParamArrayAttribute), false))
				{
					var et = p.ParameterType.GetElementType();
					var rest = Array.CreateInstance(et, Math.Max(0, args.Length - i));
					for (int j = 0; j < rest.Length; j++) rest.SetValue(ConvertArg(args[i + j], et), j);
					res[i] = rest;
				}
				else if (i < args.Length) res[i] = ConvertArg(args[i], p.ParameterType);
				else if (p.IsOptional && p.DefaultValue != DBNull.Value && p.DefaultValue != Missing.Value) res[i] = p.DefaultValue;
				else res[i] = ConvertArg(__Usual._NIL, p.ParameterType);
			}
			return res;
		}

		/// <summary>A usual converted to a .NET parameter type (NIL gives null or the type's default value).</summary>
		internal static object ConvertArg(__Usual u, Type t)
		{
			if (t.IsByRef) t = t.GetElementType();
			if (t == typeof(__Usual)) return u;
			if (t == typeof(object)) return Unwrap(u);   // an OleAutoObject passes its wrapped object
			var nt = Nullable.GetUnderlyingType(t);
			if (nt != null) { if (u.IsNil) return null; t = nt; }
			if (u.IsNil) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t == typeof(string)) return (string)u;
			if (t == typeof(bool)) return (bool)u;
			if (t == typeof(__Float)) return (__Float)u;
			if (t == typeof(__Date)) return (__Date)u;
			if (t == typeof(DateTime)) return ((__Date)u).Value;
			if (t == typeof(__Array)) return (__Array)u;
			if (t == typeof(__Symbol)) return (__Symbol)u;
			if (t == typeof(__Usual[])) return u.IsArray ? ((__Array)u).ToArray() : new[] { u };
			if (t.IsEnum) return Enum.ToObject(t, (long)u);
			object o = __Usual.ToObject(u);
			if (o == null || t.IsInstanceOfType(o)) return o;
			if (o is OleAutoObject ole) return ole.Inner;
			if (o is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
				return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
			return o;
		}

		static __Usual Wrap(object result) => result is __Usual u ? u : new __Usual(result);

		internal static __Usual Send(object receiver, string name, __Usual[] args)
		{
			args = args ?? new __Usual[0];
			object o = Receiver(receiver, name);
			Type t = o.GetType();
			var m = FindMethod(t, name, args);
			if (m != null) return m.ReturnType == typeof(void) ? InvokeVoid(m, o, args) : Wrap(Invoke(m, o, BuildArgs(m, args)));
			var p = FindProperty(t, name);
			if (p != null)
			{
				if (args.Length == 0 && p.CanRead) return Wrap(Invoke(p.GetGetMethod(true), o, null));
				if (args.Length == 1 && p.CanWrite) { Invoke(p.GetSetMethod(true), o, new[] { ConvertArg(args[0], p.PropertyType) }); return args[0]; }
			}
			var f = FindField(t, name);
			if (f != null && args.Length == 0) return Wrap(f.GetValue(o));
			var nm = FindMethod(t, "NoMethod", new __Usual[args.Length + 1]);
			if (nm != null) return Wrap(Invoke(nm, o, BuildArgs(nm, new __Usual[] { name }.Concat(args).ToArray())));
			throw new MissingMethodException("Send: the type " + t.FullName + " has no method '" + name + "'");
		}

		static __Usual InvokeVoid(MethodInfo m, object o, __Usual[] args) { Invoke(m, o, BuildArgs(m, args)); return __Usual._NIL; }

		internal static __Usual IVarGet(object receiver, string name)
		{
			object o = Receiver(receiver, name);
			Type t = o.GetType();
			var p = FindProperty(t, name);
			if (p != null && p.CanRead) return Wrap(Invoke(p.GetGetMethod(true), o, null));
			var f = FindField(t, name);
			if (f != null) return Wrap(f.GetValue(o));
			var m = FindMethod(t, name, new __Usual[0]);
			if (m != null && m.ReturnType != typeof(void) && Fits(m, 0) && !IsClipper(m)) return Wrap(Invoke(m, o, BuildArgs(m, new __Usual[0])));
			var nm = FindMethod(t, "NoIVarGet", new __Usual[1]);
			if (nm != null) return Wrap(Invoke(nm, o, BuildArgs(nm, new __Usual[] { new __Symbol(name) })));
			throw new MissingMemberException("IVarGet: the type " + t.FullName + " has no property or field '" + name + "'");
		}

		internal static __Usual IVarPut(object receiver, string name, __Usual value)
		{
			object o = Receiver(receiver, name);
			Type t = o.GetType();
			var p = FindProperty(t, name);
			if (p != null && p.CanWrite) { Invoke(p.GetSetMethod(true), o, new[] { ConvertArg(value, p.PropertyType) }); return value; }
			var f = FindField(t, name);
			if (f != null && !f.IsInitOnly) { f.SetValue(o, ConvertArg(value, f.FieldType)); return value; }
			var nm = FindMethod(t, "NoIVarPut", new __Usual[2]);
			if (nm != null) { Invoke(nm, o, BuildArgs(nm, new __Usual[] { new __Symbol(name), value })); return value; }
			throw new MissingMemberException("IVarPut: the type " + t.FullName + " has no writable property or field '" + name + "'");
		}
	}

	/// <summary>
	/// An "OLE" object: a .NET class from the loaded assemblies whose [ProgId] or full name equals the ProgID
	/// (no COM). Late-bound calls on it go to the wrapped object (Inner).
	/// </summary>
	public class OleAutoObject : VObject
	{
		public object Inner { get; }
		/// <summary>
		/// The X# runtime creates the COM object registered under this ProgID. This stub instead
		/// creates a .NET class that is already loaded or found beside the program, using its
		/// parameterless constructor.
		/// </summary>
		public OleAutoObject(string progId)
		{
			Type t = FindType(progId);
			if (t == null) throw new InvalidOperationException("OleAutoObject: no class with the ProgID '" + progId + "' is loaded");
			Inner = Activator.CreateInstance(t);
		}
		public OleAutoObject(object inner) { Inner = inner; }

		static Type FindType(string progId)
		{
			Type t = FindLoadedType(progId);
			if (t != null) return t;
			// not loaded yet: the assembly named by the first part of the ProgID, then every DLL beside the program
			try { Assembly.Load(progId.Split('.')[0]); } catch (Exception) { }
			if ((t = FindLoadedType(progId)) != null) return t;
			foreach (var dll in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
				try { Assembly.LoadFrom(dll); } catch (Exception) { }
			return FindLoadedType(progId);
		}

		static Type FindLoadedType(string progId)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (asm.IsDynamic) continue;
				Type[] types;
				try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); } catch (Exception) { continue; }
				foreach (var t in types)
				{
					if (!t.IsClass || t.IsAbstract) continue;
					var pa = t.GetCustomAttribute<System.Runtime.InteropServices.ProgIdAttribute>(false);
					if (pa != null && string.Equals(pa.Value, progId, StringComparison.OrdinalIgnoreCase)) return t;
					if (string.Equals(t.FullName, progId, StringComparison.OrdinalIgnoreCase)) return t;
				}
			}
			return null;
		}
		public override string ToString() => Inner?.ToString() ?? "OleAutoObject";
	}
}
