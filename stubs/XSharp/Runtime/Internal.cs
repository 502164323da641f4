// Stand-in for the X# runtime: XSharp.Internal (compiler support) and the namespaces the code imports without using their members.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XSharp.Internal
{
	/// <summary>Marks a CLIPPER-convention method (arguments in a params __Usual[]), with its declared parameter names.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public sealed class ClipperCallingConventionAttribute : Attribute
	{
		public ClipperCallingConventionAttribute(string[] names) { ParameterNames = names ?? new string[0]; }
		public string[] ParameterNames { get; }
	}

	public static class CompilerServices
	{
		/// <summary>An ANSI copy of s in unmanaged memory, remembered in list for String2PszRelease.</summary>
		public static IntPtr String2Psz(string s, List<IntPtr> list)
		{
			if (s == null) return IntPtr.Zero;
			IntPtr p = Marshal.StringToHGlobalAnsi(s);
			list?.Add(p);
			return p;
		}
		public static void String2PszRelease(List<IntPtr> list)
		{
			if (list == null) return;
			foreach (IntPtr p in list) if (p != IntPtr.Zero) Marshal.FreeHGlobal(p);
			list.Clear();
		}
		public static void EnterBeginSequence() { }
		public static void ExitBeginSequence() { }
	}

	/// <summary>An exception carrying a BREAK value.</summary>
	public class WrappedException : Exception
	{
		public WrappedException(object value) : base("BREAK " + (value ?? "NIL")) { Value = value; }
		public object Value { get; }
	}
}

namespace XSharp { public static class UndocumentedFunctions { } }
namespace XSharp.Winforms { public static class UndocumentedFunctions { } }
namespace XSharp.RDD { internal static class NamespaceMarker { } }
namespace XSharp.RDD.Support { internal static class NamespaceMarker { } }
namespace XSharp.RDD.Enums { internal static class NamespaceMarker { } }
namespace Vulcan { internal static class NamespaceMarker { } }
namespace Vulcan.IO { internal static class NamespaceMarker { } }
namespace Vulcan.Data { internal static class NamespaceMarker { } }
namespace Vulcan.Win32 { internal static class NamespaceMarker { } }
namespace Vulcan.XSharp { internal static class NamespaceMarker { } }
namespace Vulcan.Windows.Forms { internal static class NamespaceMarker { } }
namespace VOSQLClasses { internal static class NamespaceMarker { } }
