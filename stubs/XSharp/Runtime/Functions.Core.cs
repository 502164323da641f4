// Stand-in for the X# runtime: XSharp.Core.Functions (strings, time, files), with the VO meaning of each function.
using System;
using System.IO;
using System.Linq;
using System.Text;
using XSharp;

namespace XSharp.Core
{
	public static class Functions
	{
		static readonly char[] Blanks = { ' ', '\t', '\r', '\n' };
		internal static string N(string s) => s ?? "";

		// ---- strings (a null string counts as "")
		/// <summary>Removes leading and trailing blanks (spaces, tabs, CR, LF).</summary>
		public static string AllTrim(string s) => N(s).Trim(Blanks);
		public static string LTrim(string s) => N(s).TrimStart(Blanks);
		public static string RTrim(string s) => N(s).TrimEnd(Blanks);
		public static string Lower(string s) => N(s).ToLowerInvariant();
		public static string Upper(string s) => N(s).ToUpperInvariant();
		public static string Left(string s, long n) { s = N(s); return n <= 0 ? "" : n >= s.Length ? s : s.Substring(0, (int)n); }
		public static string Right(string s, long n) { s = N(s); return n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - (int)n); }
		public static string Space(long n) => n <= 0 ? "" : new string(' ', (int)n);
		public static string Replicate(string s, long n) => n <= 0 ? "" : new StringBuilder().Insert(0, N(s), (int)n).ToString();
		public static uint SLen(string s) => (uint)N(s).Length;
		/// <summary>1-based position of search in target, 0 when absent (or search is empty).</summary>
		public static uint At(string search, string target)
		{
			search = N(search); target = N(target);
			return search.Length == 0 ? 0u : (uint)(target.IndexOf(search, StringComparison.Ordinal) + 1);
		}
		/// <summary>True when search occurs in target.</summary>
		public static bool Instr(string search, string target) => At(search, target) != 0;
		public static uint Asc(string s) => string.IsNullOrEmpty(s) ? 0u : s[0];
		public static string Chr(uint code) => ((char)code).ToString();

		// ---- time
		/// <summary>The time of day as "hh:mm:ss".</summary>
		public static string Time() => DateTime.Now.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Seconds since midnight.</summary>
		public static double Seconds() => Math.Round(DateTime.Now.TimeOfDay.TotalSeconds, 2);
		internal static uint Epoch = 1900;
		/// <summary>Sets the first year of the 100-year window used for 2-digit years; returns the previous one.</summary>
		public static uint SetEpoch(uint year) { uint old = Epoch; Epoch = year; return old; }

		// ---- files (backslashes become '/' on Unix)
		internal static string FixPath(string path)
		{
			path = N(path);
			return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
		}
		/// <summary>True when a file (or, with wildcards, any file) matches the name.</summary>
		public static bool File(string name)
		{
			string p = FixPath(name).Trim();
			if (p.Length == 0) return false;
			if (p.IndexOfAny(new[] { '*', '?' }) < 0) return System.IO.File.Exists(p) || Directory.Exists(p);
			string dir = Path.GetDirectoryName(p);
			if (string.IsNullOrEmpty(dir)) dir = ".";
			return Directory.Exists(dir) && Directory.EnumerateFiles(dir, Path.GetFileName(p)).Any();
		}
		/// <summary>The text of a file ("" when it can't be read); UTF-8 when the bytes are valid UTF-8, else Windows-1250.</summary>
		public static string MemoRead(string name)
		{
			try { return Decode(System.IO.File.ReadAllBytes(FixPath(name))); }
			catch (IOException) { return ""; }
			catch (UnauthorizedAccessException) { return ""; }
		}
		internal static string Decode(byte[] b)
		{
			try { return new UTF8Encoding(false, true).GetString(b).TrimStart('\uFEFF'); }
			catch (DecoderFallbackException) { return Ansi.GetString(b); }
		}
		internal static Encoding Ansi
		{
			get
			{
				try { return Encoding.GetEncoding(1250); }
				catch (Exception) { return Encoding.GetEncoding(28591); }
			}
		}
		/// <summary>Writes the text (UTF-8, no BOM); true on success.</summary>
		public static bool MemoWrit(string name, string text)
		{
			try { System.IO.File.WriteAllText(FixPath(name), N(text), new UTF8Encoding(false)); return true; }
			catch (IOException) { return false; }
			catch (UnauthorizedAccessException) { return false; }
		}
		/// <summary>Deletes a file; true on success.</summary>
		public static bool FErase(string name)
		{
			string p = FixPath(name);
			try { if (!System.IO.File.Exists(p)) return false; System.IO.File.Delete(p); return true; }
			catch (IOException) { return false; }
			catch (UnauthorizedAccessException) { return false; }
		}
		/// <summary>Copies a file, overwriting the target; true on success, false onto the same file.</summary>
		public static bool FCopy(string source, string target)
		{
			try
			{
				if (Path.GetFullPath(FixPath(source)) == Path.GetFullPath(FixPath(target))) return false;
				System.IO.File.Copy(FixPath(source), FixPath(target), true); return true;
			}
			catch (IOException) { return false; }
			catch (UnauthorizedAccessException) { return false; }
		}
		/// <summary>The program's directory, with a trailing separator.</summary>
		public static string WorkDir()
		{
			string d = AppDomain.CurrentDomain.BaseDirectory;
			return d.EndsWith(Path.DirectorySeparatorChar.ToString()) ? d : d + Path.DirectorySeparatorChar;
		}
	}
}

namespace XSharp.VO
{
	public static class Functions
	{
		/// <summary>Symmetric XOR of each character with the key (applying it twice gives the input back).</summary>
		public static string Crypt(string source, string key)
		{
			source = source ?? "";
			if (string.IsNullOrEmpty(key)) return source;
			var sb = new StringBuilder(source.Length);
			for (int i = 0; i < source.Length; i++) sb.Append((char)(source[i] ^ (key[i % key.Length] & 0xFF)));
			return sb.ToString();
		}
	}
}

namespace VOWin32APILibrary
{
	/// <summary>Managed stand-ins for the Win32 calls: nothing is shown or started; each reports success.</summary>
	public static unsafe class Functions
	{
		public const int IDOK = 1;
		/// <summary>Does not start anything; returns a value above 32 (success).</summary>
		public static IntPtr ShellExecute(void* hwnd, __Psz operation, __Psz file, IntPtr parameters, IntPtr directory, int showCmd)
		{
			Console.Error.WriteLine("ShellExecute(" + operation + ", " + file + ") ignored by the stand-in");
			return new IntPtr(42);
		}
		/// <summary>Writes the text to standard error and answers IDOK.</summary>
		public static int MessageBox(int hwnd, __Psz text, __Psz caption, uint type)
		{
			Console.Error.WriteLine("MessageBox: " + caption + ": " + text);
			return IDOK;
		}
		public static IntPtr FindWindow(__Psz className, __Psz windowName) => new IntPtr(1);
		public static bool SetForegroundWindow(IntPtr hwnd) => true;
	}
}
