// Stand-in for the VO GUI classes (on Windows Forms): the test seam, message boxes, the open
// dialog, drawing types, the clipboard, event objects, menus and the application object.
// Written from how the program calls them, not from the original library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using WF = System.Windows.Forms;
using XSharp;

namespace VO
{
	/// <summary>What a test sets so that nothing waits for a person. The program never reads it.</summary>
	public static class GuiSeam
	{
		/// <summary>(caption, text, VO MB_* type) → button id (IDOK 1, IDCANCEL 2, IDYES 6, IDNO 7). Null: a real message box.</summary>
		public static Func<string, string, int, int> MessageAnswer;
		/// <summary>Called when a modal dialog's Show runs; true = handled (the test filled and ended it), no blocking.</summary>
		public static Func<Window, bool> ModalShown;
		/// <summary>(filter) → chosen file name, null = cancelled. Null: a real open-file dialog.</summary>
		public static Func<string, string> FileAnswer;
		/// <summary>The text of every message shown, in order.</summary>
		public static readonly List<string> Messages = new List<string>();
	}

	/// <summary>Small helpers shared by the GUI stand-in.</summary>
	internal static class Gui
	{
		internal static __Usual Arg(__Usual[] x, int i) => x != null && i < x.Length ? x[i] : __Usual._NIL;
		internal static object Obj(__Usual u) => __Usual.ToObject(u);
		internal static object Obj(__Usual[] x, int i) => Obj(Arg(x, i));

		internal static string Str(__Usual u) => Str(u.Value); // the stored value keeps a FLOAT's decimals
		internal static string Str(object o)
		{
			switch (o)
			{
				case null: return "";
				case string s: return s;
				case __Symbol sym: return sym.Name;
				case __Date d: return d.IsEmpty ? "" : d.ToString();
				case bool b: return b ? "T" : "F";
				case __Float f: return f.Decimals >= 0 ? f.Value.ToString("F" + f.Decimals, CultureInfo.InvariantCulture) : f.Value.ToString(CultureInfo.InvariantCulture);
				case IFormattable fo: return fo.ToString(null, CultureInfo.InvariantCulture);
				default: return o.ToString();
			}
		}

		internal static bool Logic(__Usual u, bool dflt)
		{
			object o = Obj(u);
			return o is bool b ? b : o == null ? dflt : Num(o) != 0;
		}

		internal static double Num(object o)
		{
			switch (o)
			{
				case null: return 0;
				case __Float f: return f.Value;
				case string s: double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double d); return d;
				case bool b: return b ? 1 : 0;
				case IConvertible c: try { return c.ToDouble(CultureInfo.InvariantCulture); } catch { return 0; }
				default: return 0;
			}
		}
		internal static int Int(__Usual u, int dflt = 0) => Obj(u) == null ? dflt : (int)Num(Obj(u));

		/// <summary>Text typed by the user, given the type of the value the control held before; NIL when it is no date or number that such a value needs (blank is the empty date, 0).</summary>
		internal static __Usual Parse(string text, object like)
		{
			text = text ?? "";
			double n;
			switch (like)
			{
				case __Date _:
					if (text.Trim().Length == 0) return __Date.NullDate();
					return DateTime.TryParseExact(text.Trim(), new[] { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt)
						? (__Usual)new __Date(dt) : __Usual._NIL;
				case bool _:
					string t = text.Trim().ToUpperInvariant();
					return (__Usual)(t == "T" || t == ".T." || t == "Y" || t == "A" || t == "TRUE");
				case int _: case long _: case uint _: case short _:
					if (!Number(text, out n)) return __Usual._NIL;
					return n == Math.Floor(n) && Math.Abs(n) < int.MaxValue ? (__Usual)(int)n : (__Usual)n;
				case __Float f:
					return Number(text, out n) ? (__Usual)new __Float(n, f.Digits, f.Decimals) : __Usual._NIL;
				case double _: case decimal _: case float _:
					return Number(text, out n) ? (__Usual)n : __Usual._NIL;
				default:
					return (__Usual)text;
			}
		}

		/// <summary>A number as typed, with a decimal comma or point (blank is 0); false for text that is no number.</summary>
		static bool Number(string text, out double n)
		{
			n = 0;
			string s = text.Trim().Replace(',', '.');
			return s.Length == 0 || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n);
		}

		/// <summary>The public method <paramref name="name"/> (without regard to case) of the target, if it can be called with VO arguments.</summary>
		internal static MethodInfo Method(object target, string name)
		{
			if (target == null || string.IsNullOrEmpty(name)) return null;
			return target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && !m.IsSpecialName)
				.Where(m => m.GetParameters().Length == 0 || (m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(__Usual[])))
				.OrderByDescending(m => m.DeclaringType == target.GetType()).FirstOrDefault();
		}

		/// <summary>Calls the method late-bound; exceptions of the callee come out unwrapped.</summary>
		internal static __Usual Call(object target, MethodInfo m, params __Usual[] args)
		{
			try
			{
				object r = m.Invoke(target, m.GetParameters().Length == 0 ? new object[0] : new object[] { args ?? new __Usual[0] });
				return r is __Usual u ? u : r == null ? __Usual._NIL : new __Usual(r);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>
		/// Runs a window's event for Windows Forms; an exception is shown as an error and the program goes
		/// on. Mono raises some events (the focus moved by Tab, a menu item chosen by keys) outside the
		/// handler of Application.ThreadException, so that the exception would end the program.
		/// </summary>
		internal static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { App.ShowError(null, new System.Threading.ThreadExceptionEventArgs(e)); }
		}

		/// <summary>Shows a message through the seam (or a real box) and returns the VO button id.</summary>
		internal static int Message(string caption, string text, int type)
		{
			GuiSeam.Messages.Add(text ?? "");
			if (GuiSeam.MessageAnswer != null) return GuiSeam.MessageAnswer(caption ?? "", text ?? "", type);
			var buttons = (WF.MessageBoxButtons)Math.Min(type & 0xF, 5);
			int ic = type & 0xF0;
			var icon = ic == 0x10 ? WF.MessageBoxIcon.Error : ic == 0x20 ? WF.MessageBoxIcon.Question : ic == 0x30 ? WF.MessageBoxIcon.Warning : ic == 0x40 ? WF.MessageBoxIcon.Information : WF.MessageBoxIcon.None;
			return (int)WF.MessageBox.Show(text ?? "", caption ?? "", buttons, icon); // DialogResult values are the Win32 IDs
		}
	}

	public class Point : VObject
	{
		public int X { get; set; }
		public int Y { get; set; }
		public Point(params __Usual[] x) { X = Gui.Int(Gui.Arg(x, 0)); Y = Gui.Int(Gui.Arg(x, 1)); }
	}

	public class Dimension : VObject
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public Dimension(params __Usual[] x) { Width = Gui.Int(Gui.Arg(x, 0)); Height = Gui.Int(Gui.Arg(x, 1)); }
	}

	public class Color : VObject
	{
		public int Red, Green, Blue;
		public Color(params __Usual[] x) { Red = Gui.Int(Gui.Arg(x, 0)); Green = Gui.Int(Gui.Arg(x, 1)); Blue = Gui.Int(Gui.Arg(x, 2)); }
		internal System.Drawing.Color ToDrawing() => System.Drawing.Color.FromArgb(Red & 255, Green & 255, Blue & 255);
		internal static System.Drawing.Color? From(__Usual u) =>
			Gui.Obj(u) is Color c ? c.ToDrawing() : Gui.Obj(u) is Brush b && b.Color != null ? b.Color.ToDrawing() : (System.Drawing.Color?)null;
	}

	public class Brush : VObject
	{
		public Color Color;
		public Brush(params __Usual[] x) { Color = Gui.Obj(x, 0) as Color; }
	}

	/// <summary>The clipboard; the last text inserted is kept in <see cref="Text"/> as well.</summary>
	public class Clipboard : VObject
	{
		public static string Text = "";
		public Clipboard(params __Usual[] x) { }
		public void Clear() { Text = ""; try { WF.Clipboard.Clear(); } catch (Exception) { } }
		public void Insert(params __Usual[] x)
		{
			Text = Gui.Str(Gui.Arg(x, 0));
			try { if (Text.Length > 0) WF.Clipboard.SetText(Text); } catch (Exception) { }
		}
	}

	/// <summary>The event a push button, check box or list selection hands to ButtonClick/ListBoxSelect.</summary>
	public class ControlEvent : VObject
	{
		public Control Control { get; }
		public string Name => Control?.Name?.ToUpperInvariant() ?? "";
		public ControlEvent(Control c) { Control = c; }
	}

	public class EditFocusChangeEvent : ControlEvent
	{
		public bool GotFocus { get; }
		public EditFocusChangeEvent(Control c, bool got) : base(c) { GotFocus = got; }
	}

	public class MouseEvent : VObject
	{
		public int Button { get; }
		public Point Position { get; }
		public MouseEvent(int button = 1, int x = 0, int y = 0) { Button = button; Position = new Point(x, y); }
	}

	/// <summary>VO's TextBox: a message box with MB_* Type; Show returns the button id.</summary>
	public class TextBox : VObject
	{
		public __Usual Owner;
		public string Caption, Text;
		public int Type;
		public TextBox(params __Usual[] x) { Owner = Gui.Arg(x, 0); Caption = Gui.Str(Gui.Arg(x, 1)); Text = Gui.Str(Gui.Arg(x, 2)); Type = Gui.Int(Gui.Arg(x, 3)); }
		public int Show(params __Usual[] x) => Gui.Message(Caption, Text, Type);
	}

	public class ErrorBox : TextBox
	{
		public ErrorBox(params __Usual[] x) : base(Gui.Arg(x, 0), "Error", Gui.Arg(x, 1), 0x10) { }
	}

	public class InfoBox : TextBox
	{
		public InfoBox(params __Usual[] x) : base(Gui.Arg(x, 0), Gui.Arg(x, 1), Gui.Arg(x, 2), 0x40) { }
	}

	public class WarningBox : TextBox
	{
		public WarningBox(params __Usual[] x) : base(Gui.Arg(x, 0), Gui.Arg(x, 1), Gui.Arg(x, 2), 0x30) { }
	}

	/// <summary>The open-file dialog: Show, then FileName ("" when cancelled) with backslashes, as on Windows.</summary>
	public class OpenDialog : VObject
	{
		public string Filter, FileName = "", Caption = "";
		public OpenDialog(params __Usual[] x) { Filter = Gui.Str(Gui.Arg(x, 1)); }
		public bool Show(params __Usual[] x)
		{
			if (GuiSeam.FileAnswer != null) FileName = GuiSeam.FileAnswer(Filter) ?? "";
			else using (var d = new WF.OpenFileDialog { Filter = Filter.Length > 0 ? Filter + "|" + Filter + "|*.*|*.*" : "*.*|*.*", Title = Caption })
				FileName = d.ShowDialog() == WF.DialogResult.OK ? d.FileName.Replace('/', '\\') : "";
			return FileName.Length > 0;
		}
	}

	/// <summary>One menu item: the method it calls on the window (else on its owners), under an optional popup.</summary>
	public class MenuItem
	{
		public int Id;
		public string Caption, Method, Popup;
		public bool Enabled = true;
		internal readonly List<WF.ToolStripMenuItem> Shown = new List<WF.ToolStripMenuItem>();
	}

	/// <summary>A VO menu; the program's menu classes derive from it and add their items in their constructor.</summary>
	public class Menu : VObject
	{
		public readonly List<MenuItem> Items = new List<MenuItem>();
		string popup;
		public Menu(params __Usual[] x) { }

		/// <summary>The items added after this call go under a popup with this caption ("" = top level).</summary>
		public void AddPopup(string caption) => popup = string.IsNullOrEmpty(caption) ? null : caption;
		public MenuItem AddItem(string caption, string methodName) => AddItem(0, caption, methodName);
		public MenuItem AddItem(int id, string caption, string methodName)
		{
			var it = new MenuItem { Id = id, Caption = caption, Method = methodName, Popup = popup };
			Items.Add(it);
			return it;
		}
		public MenuItem RegisterItem(int id, string caption, string methodName) => AddItem(id, caption, methodName);
		public void DisableItem(params __Usual[] x) => SetEnabled(Gui.Arg(x, 0), false);
		public void EnableItem(params __Usual[] x) => SetEnabled(Gui.Arg(x, 0), true);

		/// <summary>The item with this id (a number), method name or caption.</summary>
		public MenuItem Find(__Usual key)
		{
			object o = Gui.Obj(key);
			if (o is string || o is __Symbol)
			{
				string s = Gui.Str(o);
				return Items.FirstOrDefault(i => string.Equals(i.Method, s, StringComparison.OrdinalIgnoreCase))
					?? Items.FirstOrDefault(i => string.Equals(i.Caption?.Replace("&", ""), s.Replace("&", ""), StringComparison.OrdinalIgnoreCase));
			}
			int id = (int)Gui.Num(o);
			return Items.FirstOrDefault(i => i.Id == id && id != 0);
		}

		void SetEnabled(__Usual key, bool on)
		{
			var it = Find(key);
			if (it == null) return;
			it.Enabled = on;
			foreach (var m in it.Shown) m.Enabled = on;
		}

		/// <summary>Whether window w shows the item (all are shown unless a subclass says otherwise).</summary>
		protected virtual bool Offers(MenuItem it, Window w) => true;

		internal WF.MenuStrip Build(Window w)
		{
			var strip = new WF.MenuStrip();
			var popups = new Dictionary<string, WF.ToolStripMenuItem>();
			foreach (var it in Items)
			{
				if (!Offers(it, w)) continue;
				var mi = new WF.ToolStripMenuItem(it.Caption ?? it.Method) { Enabled = it.Enabled };
				var item = it;
				mi.Click += (s, e) => Gui.Guard(() => w.DoMenuCommand(item.Method ?? item.Caption));
				it.Shown.Add(mi);
				if (item.Popup == null) { strip.Items.Add(mi); continue; }
				if (!popups.TryGetValue(item.Popup, out var p)) { popups[item.Popup] = p = new WF.ToolStripMenuItem(item.Popup); strip.Items.Add(p); }
				p.DropDownItems.Add(mi);
			}
			return strip;
		}
	}

	/// <summary>The application: owner of the shell window. Run starts a command, Exec runs the shell until it closes.</summary>
	public class App : VObject
	{
		public ShellWindow Shell;

		/// <summary>An exception in a window's event (a layout, a handler) is shown as an error; the program goes on.</summary>
		public App(params __Usual[] x)
		{
			WF.Application.ThreadException -= ShowError;
			WF.Application.ThreadException += ShowError;
		}

		internal static void ShowError(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			Console.Error.WriteLine(e.Exception);
			Gui.Message("Error", e.Exception.Message, 0x10);
		}

		/// <summary>Starts a command line; 33 when it started, 2 when it could not be started (Win32 WinExec codes).</summary>
		public int Run(params __Usual[] x)
		{
			string cmd = Gui.Str(Gui.Arg(x, 0)).Trim();
			if (cmd.Length == 0) return 2;
			string file = cmd, args = "";
			if (cmd.StartsWith("\""))
			{
				int q = cmd.IndexOf('"', 1);
				if (q > 0) { file = cmd.Substring(1, q - 1); args = cmd.Substring(q + 1).Trim(); }
			}
			else if (cmd.IndexOf(' ') > 0) { file = cmd.Substring(0, cmd.IndexOf(' ')); args = cmd.Substring(cmd.IndexOf(' ') + 1); }
			string prog = System.IO.Path.GetFileNameWithoutExtension(file.Replace('\\', '/')).ToLowerInvariant();
			if (prog == "write" || prog == "notepad" || prog == "wordpad") return Viewer(args.Trim().Trim('"'));
			if (!System.IO.File.Exists(file.Replace('\\', '/'))) return 2;
			try
			{
				using (System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file.Replace('\\', '/'), args) { UseShellExecute = false })) { }
				return 33;
			}
			catch (Exception) { return 2; }
		}

		/// <summary>The Windows text editors (write, notepad) are not here: a window shows the file's text instead.</summary>
		static int Viewer(string path)
		{
			path = path.Replace('\\', '/');
			if (!System.IO.File.Exists(path)) return 2;
			var f = new WF.Form { Text = path, Width = 700, Height = 500 };
			f.Controls.Add(new WF.TextBox { Multiline = true, ReadOnly = true, ScrollBars = WF.ScrollBars.Both, Dock = WF.DockStyle.Fill, Text = System.IO.File.ReadAllText(path) });
			f.Show();
			return 33;
		}

		public int Exec(params __Usual[] x)
		{
			if (Shell != null && !Shell.Form.IsDisposed) WF.Application.Run(Shell.Form);
			return 0;
		}

		public void Quit(params __Usual[] x) { Shell?.EndWindow(); WF.Application.Exit(); }
	}
}
