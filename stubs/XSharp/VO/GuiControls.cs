// Stand-in for the VO GUI classes (on Windows Forms): the controls and list-view items.
// Written from how the program calls them, not from the original library.
// Constructor of every control (CLIPPER): x[0] owner window, x[1] resource id (ignored: there are
// no resources), x[2] the name (string or symbol; on a data window the field it shows), x[3] the
// text shown (labels, buttons, check boxes and group boxes show their name when it is absent).
using System;
using System.Collections.Generic;
using System.Linq;
using WF = System.Windows.Forms;
using XSharp;

namespace VO
{
	public class Control : VObject
	{
		internal WF.Control wc;
		internal Window owner;
		internal bool quiet, modified, userEdited;
		__Usual value = __Usual._NIL, background = __Usual._NIL, textBackground = __Usual._NIL;
		string name;

		public Control(params __Usual[] x)
		{
			owner = Gui.Obj(x, 0) as Window;
			name = Gui.Str(Gui.Arg(x, 2));
			wc = Create();
			wc.Name = name;
			string text = x != null && x.Length > 3 ? Gui.Str(x[3]) : ShowsName ? name : null;
			if (text != null) SetText(text);
			wc.TextChanged += (s, e) => { if (!quiet) modified = userEdited = true; };
			if (IsEdit)
			{
				wc.Enter += (s, e) => Gui.Guard(() => owner?.FocusChanged(this, true));
				wc.Leave += (s, e) => Gui.Guard(() => owner?.FocusChanged(this, false));
			}
			owner?.AddControl(this);
		}

		internal virtual WF.Control Create() => new WF.TextBox { Width = 260 };
		internal virtual bool ShowsName => false;
		internal virtual bool IsEdit => false;

		internal virtual void SetText(string s)
		{
			quiet = true;
			try { wc.Text = s ?? ""; } finally { quiet = false; }
		}

		/// <summary>Sets the value without counting it as the user's edit.</summary>
		internal void SetQuiet(__Usual v) { Value = v; modified = userEdited = false; }

		public string Name
		{
			get => name;
			set { name = value ?? ""; wc.Name = name; owner?.Bind(this); }
		}

		public __Usual Owner => owner == null ? __Usual._NIL : (__Usual)owner;

		/// <summary>
		/// The value: what was assigned, or the user's text read back in the type of the value it replaced;
		/// a control holding a date takes a text as the date it reads as, as a date FieldSpec would.
		/// Text that is no valid date or number there is refused, as a FieldSpec's validation does: the
		/// user is told, the control shows its value again and the edit is dropped.
		/// </summary>
		public virtual __Usual Value
		{
			get
			{
				if (modified)
				{
					modified = false;
					__Usual v = Gui.Parse(wc.Text, value.Value);
					if (!v.IsNil) value = v;
					else
					{
						string typed = wc.Text.Trim();
						userEdited = false;
						SetText(Gui.Str(value));
						Gui.Message("Upozornenie", (value.IsDate ? "Nesprávny dátum: " : "Nesprávne číslo: ") + typed, 0x30);
					}
				}
				return value;
			}
			set { this.value = value.IsString && this.value.IsDate ? (__Usual)XSharp.RT.Functions.CToD((string)value) : value; modified = false; SetText(Gui.Str(this.value)); }
		}

		public __Usual CurrentText
		{
			get => wc.Text;
			set { SetText(Gui.Str(value)); modified = true; }
		}

		public __Usual TextValue
		{
			get => wc.Text;
			set => Value = Gui.Str(value);
		}

		public string Caption
		{
			get => wc.Text;
			set => SetText(value);
		}

		/// <summary>Sets or clears a window style; of the edit styles only ES_PASSWORD (0x20, the text shown as stars) is kept.</summary>
		public __Usual SetStyle(params __Usual[] x)
		{
			bool on = x.Length < 2 || Gui.Logic(x[1], true);
			if (wc is WF.TextBox t && (Gui.Int(Gui.Arg(x, 0)) & 0x20) != 0) t.PasswordChar = on ? '*' : '\0';
			return __Usual._NIL;
		}

		public __Usual ReadOnly
		{
			get => wc is WF.TextBoxBase t ? t.ReadOnly : !wc.Enabled;
			set
			{
				bool on = Gui.Logic(value, true);
				if (wc is WF.TextBoxBase t) t.ReadOnly = on; else wc.Enabled = !on;
			}
		}

		public __Usual BackgroundColor
		{
			get => background;
			set { background = value; var c = Color.From(value); if (c != null) wc.BackColor = c.Value; }
		}

		public __Usual TextBackgroundColor
		{
			get => textBackground;
			set { textBackground = value; var c = Color.From(value); if (c != null) wc.BackColor = c.Value; }
		}

		public void Show(params __Usual[] x) => wc.Visible = true;
		public void Hide(params __Usual[] x) => wc.Visible = false;
		public void Enable(params __Usual[] x) => wc.Enabled = true;
		public void Disable(params __Usual[] x) => wc.Enabled = false;
		public void SetFocus(params __Usual[] x) => wc.Focus();

		public void Destroy(params __Usual[] x)
		{
			owner?.RemoveControl(this);
			wc.Dispose();
		}

		/// <summary>
		/// The value as if the user had entered it, with the events that follow: for an edit, focus,
		/// typing and leaving (PreValidate, write-back on a data window, EditFocusChange).
		/// </summary>
		public virtual void UserInput(__Usual v)
		{
			if (IsEdit) owner?.FocusChanged(this, true);
			SetText(Gui.Str(v));
			modified = userEdited = true;
			if (IsEdit) owner?.FocusChanged(this, false);
		}
	}

	public class TextControl : Control
	{
		public TextControl(params __Usual[] x) : base(x) { }
	}

	public class SingleLineEdit : TextControl
	{
		public SingleLineEdit(params __Usual[] x) : base(x) { }
		internal override bool IsEdit => true;
	}

	public class MultiLineEdit : TextControl
	{
		public MultiLineEdit(params __Usual[] x) : base(x) { }
		internal override WF.Control Create() => new WF.TextBox { Multiline = true, ScrollBars = WF.ScrollBars.Vertical, Width = 460, Height = 90 };
		internal override bool IsEdit => true;
	}

	public class RichEdit : TextControl
	{
		public RichEdit(params __Usual[] x) : base(x) { }

		/// <summary>
		/// Mono lays out a line of rich text and then notes its first run's font in a static table of
		/// kerned fonts with Add; when that run changed meanwhile (a bold word before a longer line) the
		/// font is already there and the layout ends with an ArgumentException. The table takes a font twice.
		/// </summary>
		static RichEdit()
		{
			Type line = typeof(WF.TextBoxBase).Assembly.GetType("System.Windows.Forms.Line");
			var f = line?.GetField("kerning_fonts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			if (f == null) return;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(line.TypeHandle);
			f.SetValue(null, new KerningFonts((System.Collections.Hashtable)f.GetValue(null)));
		}

		sealed class KerningFonts : System.Collections.Hashtable
		{
			public KerningFonts(System.Collections.IDictionary d) : base(d) { }
			public override void Add(object key, object value) => this[key] = value;
		}

		string rtf;

		internal override WF.Control Create()
		{
			var r = new WF.RichTextBox { Width = 460, Height = 110 };
			r.VisibleChanged += (s, e) => { if (rtf != null) SetText(rtf); };
			return r;
		}

		internal override bool IsEdit => true;

		/// <summary>Text in RTF is shown formatted: Mono keeps the formatting only when the box is on the screen, so it is applied once it is.</summary>
		internal override void SetText(string s)
		{
			if (s == null || !s.StartsWith("{\\rtf")) { rtf = null; base.SetText(s); return; }
			rtf = wc.Visible ? null : s;
			if (rtf != null) return;
			quiet = true;
			try { ((WF.RichTextBox)wc).Rtf = s; } catch (ArgumentException) { wc.Text = s; } finally { quiet = false; }
		}
	}

	public class FixedText : TextControl
	{
		public FixedText(params __Usual[] x) : base(x) { }
		internal override WF.Control Create() => new WF.Label { Width = 600, Height = 20, AutoEllipsis = true };
		internal override bool ShowsName => true;
	}

	public class GroupBox : TextControl
	{
		public GroupBox(params __Usual[] x) : base(x) { }
		internal override WF.Control Create() => new WF.GroupBox { Width = 600, Height = 22 };
		internal override bool ShowsName => true;
	}

	/// <summary>A click calls the owner's method named like the button, else its ButtonClick.</summary>
	public class PushButton : TextControl
	{
		public PushButton(params __Usual[] x) : base(x) { wc.Click += (s, e) => Gui.Guard(Click); }
		internal override WF.Control Create() => new WF.Button { Width = 120, Height = 26 };
		internal override bool ShowsName => true;
		/// <summary>Clicks the button (what a user's click does).</summary>
		public void Click() => owner?.Clicked(this);
		public override void UserInput(__Usual v) => Click();
	}

	/// <summary>A check box: Value is a logic; a click dispatches like a push button's.</summary>
	public class CheckBox : TextControl
	{
		public CheckBox(params __Usual[] x) : base(x) { wc.Click += (s, e) => owner?.Clicked(this); }
		internal override WF.Control Create() => new WF.CheckBox { AutoSize = true };
		internal override bool ShowsName => true;
		WF.CheckBox Box => (WF.CheckBox)wc;

		public override __Usual Value
		{
			get => Box.Checked;
			set => Box.Checked = Gui.Logic(value, false);
		}

		public override void UserInput(__Usual v)
		{
			Box.Checked = Gui.Logic(v, false);
			userEdited = true;
			owner?.Commit(this);
			userEdited = false;
			owner?.Clicked(this);
		}
	}

	/// <summary>A radio button group: the radio buttons created after it in its window, until the next group, exclude each other.</summary>
	public class RadioButtonGroup : GroupBox
	{
		internal readonly List<RadioButton> buttons = new List<RadioButton>();
		public RadioButtonGroup(params __Usual[] x) : base(x) { if (owner != null) owner.lastGroup = this; }
	}

	/// <summary>A radio button: Value is a logic; checking it unchecks the others of its group, and a click dispatches like a push button's.</summary>
	public class RadioButton : TextControl
	{
		readonly RadioButtonGroup group;
		public RadioButton(params __Usual[] x) : base(x)
		{
			group = owner?.lastGroup;
			group?.buttons.Add(this);
			wc.Click += (s, e) => { Value = true; owner?.Clicked(this); };
		}
		internal override WF.Control Create() => new WF.RadioButton { AutoSize = true, AutoCheck = false };
		internal override bool ShowsName => true;

		public override __Usual Value
		{
			get => ((WF.RadioButton)wc).Checked;
			set
			{
				bool on = Gui.Logic(value, false);
				if (on && group != null) foreach (var b in group.buttons) if (b != this) ((WF.RadioButton)b.wc).Checked = false;
				((WF.RadioButton)wc).Checked = on;
			}
		}

		public override void UserInput(__Usual v) { Value = true; owner?.Clicked(this); }
	}

	/// <summary>A combo box of (text, value) items; Value is the chosen item's value, else the text typed.</summary>
	public class ComboBox : TextControl
	{
		readonly List<KeyValuePair<string, __Usual>> items = new List<KeyValuePair<string, __Usual>>();

		public ComboBox(params __Usual[] x) : base(x)
		{
			Box.SelectionChangeCommitted += (s, e) => { userEdited = true; owner?.Commit(this); userEdited = false; owner?.Selected(this); };
		}
		internal override WF.Control Create() => new WF.ComboBox { Width = 260, DropDownStyle = WF.ComboBoxStyle.DropDown };
		WF.ComboBox Box => (WF.ComboBox)wc;

		/// <summary>AddItem(text[, position, value]).</summary>
		public int AddItem(params __Usual[] x)
		{
			var text = Gui.Str(Gui.Arg(x, 0));
			items.Add(new KeyValuePair<string, __Usual>(text, x != null && x.Length > 2 ? x[2] : Gui.Arg(x, 0)));
			quiet = true;
			try { Box.Items.Add(text); } finally { quiet = false; }
			return items.Count;
		}

		/// <summary>Fills from an array of texts or of {text, value} pairs.</summary>
		public void FillUsing(params __Usual[] x)
		{
			Clear();
			if (!(Gui.Obj(x, 0) is __Array a)) return;
			foreach (var e in a)
			{
				if (Gui.Obj(e) is __Array p) AddItem(p.Count > 0 ? p[0] : __Usual._NIL, __Usual._NIL, p.Count > 1 ? p[1] : (p.Count > 0 ? p[0] : __Usual._NIL));
				else AddItem(e);
			}
		}

		public void Clear(params __Usual[] x)
		{
			items.Clear();
			quiet = true;
			try { Box.Items.Clear(); Box.Text = ""; } finally { quiet = false; }
		}

		public int ItemCount => items.Count;

		public override __Usual Value
		{
			get
			{
				int i = Box.SelectedIndex;
				if (i >= 0 && i < items.Count && Box.Text == items[i].Key) return items[i].Value;
				return Box.Text;
			}
			set
			{
				string s = Gui.Str(value);
				int i = items.FindIndex(p => Gui.Str(p.Value) == s);
				if (i < 0) i = items.FindIndex(p => Gui.Str(p.Value).TrimEnd() == s.TrimEnd() || p.Key.TrimEnd() == s.TrimEnd());
				quiet = true;
				try { if (i >= 0) Box.SelectedIndex = i; else { Box.SelectedIndex = -1; Box.Text = s; } }
				finally { quiet = false; }
			}
		}

		public override void UserInput(__Usual v)
		{
			Value = v;
			userEdited = true;
			owner?.Commit(this);
			userEdited = false;
			owner?.Selected(this);
		}
	}

	/// <summary>A report list view. Items are copied in when added (an item object may be reused); columns are named.</summary>
	public class ListView : Control
	{
		readonly List<string> columns = new List<string>();
		readonly List<ListViewItem> rows = new List<ListViewItem>();

		public ListView(params __Usual[] x) : base(x)
		{
			View.ItemSelectionChanged += (s, e) => { if (!quiet && e.IsSelected) owner?.Selected(this); };
			View.DoubleClick += (s, e) => owner?.MouseButtonDoubleClick(new MouseEvent());
		}
		internal override WF.Control Create() => new WF.ListView { View = WF.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Width = 700, Height = 170 };
		WF.ListView View => (WF.ListView)wc;

		/// <summary>AddColumn(name, width in characters, caption[, right-aligned]).</summary>
		public void AddColumn(params __Usual[] x)
		{
			string n = Gui.Str(Gui.Arg(x, 0));
			if (columns.Any(c => string.Equals(c, n, StringComparison.OrdinalIgnoreCase))) return;
			columns.Add(n);
			var h = View.Columns.Add(x != null && x.Length > 2 ? Gui.Str(x[2]) : n, Gui.Int(Gui.Arg(x, 1), 12) * 8);
			if (Gui.Logic(Gui.Arg(x, 3), false)) h.TextAlign = WF.HorizontalAlignment.Right;
			for (int i = 0; i < rows.Count; i++) View.Items[i].SubItems.Add(rows[i].Text(n));
		}

		public int AddItem(params __Usual[] x)
		{
			if (!(Gui.Obj(x, 0) is ListViewItem src)) return 0;
			var it = src.Clone();
			foreach (var k in it.cells.Keys.ToList()) AddColumn(k);
			rows.Add(it);
			var wi = new WF.ListViewItem(columns.Count > 0 ? it.Text(columns[0]) : "");
			foreach (var c in columns.Skip(1)) wi.SubItems.Add(it.Text(c));
			quiet = true;
			try { View.Items.Add(wi); } finally { quiet = false; }
			return rows.Count;
		}

		public int ItemCount => rows.Count;

		/// <summary>Deletes the item at a 1-based position.</summary>
		public bool DeleteItem(params __Usual[] x)
		{
			int i = Gui.Int(Gui.Arg(x, 0)) - 1;
			if (i < 0 || i >= rows.Count) return false;
			rows.RemoveAt(i);
			quiet = true;
			try { View.Items.RemoveAt(i); } finally { quiet = false; }
			return true;
		}

		public void Clear(params __Usual[] x) { rows.Clear(); quiet = true; try { View.Items.Clear(); } finally { quiet = false; } }
		public void DeleteAll(params __Usual[] x) => Clear();

		/// <summary>The selected item, or NIL.</summary>
		public __Usual GetSelectedItem(params __Usual[] x)
		{
			int i = View.SelectedIndices.Count > 0 ? View.SelectedIndices[0] : -1;
			return i >= 0 && i < rows.Count ? (__Usual)rows[i] : __Usual._NIL;
		}

		public __Array GetAllItems(params __Usual[] x)
		{
			var a = new __Array();
			foreach (var r in rows) a.Add(r);
			return a;
		}

		/// <summary>Selects the item at a 1-based position.</summary>
		public bool SelectItem(params __Usual[] x) => Select(Gui.Int(Gui.Arg(x, 0)) - 1);

		public bool SelectNextItem(params __Usual[] x) =>
			Select((View.SelectedIndices.Count > 0 ? View.SelectedIndices[0] : -1) + 1);

		bool Select(int i)
		{
			if (i < 0 || i >= rows.Count) return false;
			quiet = true;
			try
			{
				View.SelectedIndices.Clear();
				View.Items[i].Selected = true;
				View.Items[i].Focused = true;
				View.EnsureVisible(i);
			}
			finally { quiet = false; }
			return true;
		}

		public override __Usual Value
		{
			get => GetSelectedItem();
			set { }
		}

		public override void UserInput(__Usual v)
		{
			if (Gui.Obj(v) is ListViewItem li) Select(rows.IndexOf(li)); else Select(Gui.Int(v) - 1);
			owner?.Selected(this);
		}
	}

	/// <summary>A list-view row: per named column a text and a value (GetValue falls back to the text, GetText to the value).</summary>
	public class ListViewItem : VObject
	{
		internal readonly Dictionary<string, KeyValuePair<string, __Usual>> cells =
			new Dictionary<string, KeyValuePair<string, __Usual>>(StringComparer.OrdinalIgnoreCase);

		public ListViewItem(params __Usual[] x) { }

		static string Key(__Usual[] x, int i) => Gui.Str(Gui.Arg(x, i));

		/// <summary>SetText(text, column).</summary>
		public __Usual SetText(params __Usual[] x)
		{
			string k = Key(x, 1);
			cells[k] = new KeyValuePair<string, __Usual>(Gui.Str(Gui.Arg(x, 0)), cells.TryGetValue(k, out var c) ? c.Value : __Usual._NIL);
			return __Usual._NIL;
		}

		/// <summary>SetValue(value, column).</summary>
		public __Usual SetValue(params __Usual[] x)
		{
			string k = Key(x, 1);
			cells[k] = new KeyValuePair<string, __Usual>(cells.TryGetValue(k, out var c) ? c.Key : null, Gui.Arg(x, 0));
			return __Usual._NIL;
		}

		public __Usual GetText(params __Usual[] x) => Text(Key(x, 0));

		public __Usual GetValue(params __Usual[] x)
		{
			if (!cells.TryGetValue(Key(x, 0), out var c)) return __Usual._NIL;
			return Gui.Obj(c.Value) != null ? c.Value : (__Usual)(c.Key ?? "");
		}

		internal string Text(string col) =>
			cells.TryGetValue(col, out var c) ? c.Key ?? Gui.Str(c.Value) : "";

		internal ListViewItem Clone()
		{
			var n = new ListViewItem();
			foreach (var kv in cells) n.cells[kv.Key] = kv.Value;
			return n;
		}
	}
}
