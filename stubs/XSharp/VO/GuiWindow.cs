// Stand-in for the VO GUI classes (on Windows Forms): Window, DialogWindow, ShellWindow,
// DataWindow with its browse view (DataBrowser, DataColumn). Written from how the program calls
// them, not from the original library. There are no resources: controls are laid out in the order
// they are created.
using System;
using System.Collections.Generic;
using System.Linq;
using WF = System.Windows.Forms;
using XSharp;

namespace VO
{
	/// <summary>
	/// A VO window over a Form created on first use. Constructor (CLIPPER): x[0] owner, x[1] resource
	/// id (ignored). The subclass's constructor creates its controls and then calls PostInit itself.
	/// </summary>
	public class Window : VObject
	{
		WF.Form form;
		internal WF.Panel host;
		internal readonly List<Control> controls = new List<Control>();
		WF.MenuStrip strip;
		string caption = "";
		__Usual menu = __Usual._NIL, background = __Usual._NIL;
		int nextY = 8, rowY = -1;
		Control lastLabel, lastButton;
		internal bool closing;

		public __Usual Owner { get; set; }

		public Window(params __Usual[] x) { Owner = Gui.Arg(x, 0); }

		/// <summary>The Windows Forms form (created on first use).</summary>
		public WF.Form Form { get { if (form == null) CreateForm(); return form; } }
		internal bool Alive => form == null || !form.IsDisposed;
		internal WF.Control Host { get { var f = Form; return (WF.Control)host ?? f; } }

		protected virtual WF.Form NewForm() => new WF.Form { Width = 760, Height = 540, AutoScroll = false, StartPosition = WF.FormStartPosition.WindowsDefaultLocation };

		void CreateForm()
		{
			form = NewForm();
			form.Text = caption;
			if (!form.IsMdiContainer)
			{
				host = new WF.Panel { Dock = WF.DockStyle.Fill, AutoScroll = true };
				host.DoubleClick += (s, e) => MouseButtonDoubleClick(new MouseEvent());
				form.Controls.Add(host);
			}
			if (!(this is DialogWindow) && Gui.Obj(Owner) is Window ow && ow != this && ow.Form.IsMdiContainer) form.MdiParent = ow.Form;
			// A data window owned by a dialog is one of the dialog's controls, placed in turn: shown inside it and gone with it.
			if (this is DataWindow && Gui.Obj(Owner) is DialogWindow dlg)
			{
				form.TopLevel = false;
				form.FormBorderStyle = WF.FormBorderStyle.None;
				form.Size = new System.Drawing.Size(480, 220);
				dlg.Place(form);
				dlg.Form.Shown += (s, e) => form.Enabled = true; // a modal dialog's loop disables every other form, this one too
			}
			form.FormClosing += (s, e) =>
			{
				if (!closing && e.CloseReason == WF.CloseReason.UserClosing && !Gui.Logic(QueryClose(), true)) e.Cancel = true;
				if (!e.Cancel) Release(strip);
			};
			FormCreated(form);
		}

		internal virtual void FormCreated(WF.Form f) { }

		/// <summary>Places a new control: a label starts a row and the next edit goes beside it; buttons run side by side.</summary>
		internal RadioButtonGroup lastGroup;

		internal void AddControl(Control c)
		{
			controls.Add(c);
			var wc = c.wc;
			bool label = c is FixedText, button = c is PushButton;
			if (lastLabel != null && !label && !button && !(c is GroupBox))
			{
				lastLabel.wc.Width = 160;
				wc.Location = new System.Drawing.Point(176, rowY);
				nextY = Math.Max(nextY, rowY + wc.Height + 6);
			}
			else if (button && lastButton != null)
			{
				wc.Location = new System.Drawing.Point(lastButton.wc.Right + 8, lastButton.wc.Top);
			}
			else
			{
				wc.Location = new System.Drawing.Point(8, nextY);
				nextY += wc.Height + 6;
			}
			rowY = wc.Top;
			lastLabel = label ? c : null;
			lastButton = button ? c : null;
			Host.Controls.Add(wc);
			Bind(c);
		}

		/// <summary>Places a window inside this one, on a row of its own.</summary>
		internal void Place(WF.Control wc)
		{
			wc.Location = new System.Drawing.Point(8, nextY);
			nextY += wc.Height + 6;
			lastLabel = lastButton = null;
			Host.Controls.Add(wc);
		}

		internal void RemoveControl(Control c)
		{
			controls.Remove(c);
			if (lastLabel == c) lastLabel = null;
			if (lastButton == c) lastButton = null;
			c.wc.Parent?.Controls.Remove(c.wc);
		}

		/// <summary>The control with this name (without regard to case), or null.</summary>
		public Control GetControl(string name) => controls.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

		// ---- what the data window adds: show a bound control's field, write an edit back ----
		internal virtual void Bind(Control c) { }
		internal virtual void Commit(Control c) { }

		// ---- event dispatch from the controls ----
		/// <summary>A push button or check box was clicked: the window's method named like it, else ButtonClick.</summary>
		internal void Clicked(Control c)
		{
			var m = Gui.Method(this, c.Name);
			if (m != null) Gui.Call(this, m);
			else ButtonClick(new ControlEvent(c));
		}

		internal void Selected(Control c) => ListBoxSelect(new ControlEvent(c));

		internal void FocusChanged(Control c, bool got)
		{
			if (!got && c.userEdited)
			{
				_ = c.Value; // text that is no value of the control's type is refused here, and the edit dropped
				if (c.userEdited) { PreValidate(); Commit(c); }
				c.userEdited = false;
			}
			EditFocusChange(new EditFocusChangeEvent(c, got));
		}

		/// <summary>Runs a menu command (item id, method name or caption): the method on this window, else on its owners.</summary>
		public __Usual DoMenuCommand(__Usual item)
		{
			string name = Gui.Str(item);
			var mi = (Gui.Obj(menu) as Menu)?.Find(item);
			if (mi != null) { if (!mi.Enabled) return __Usual._NIL; name = mi.Method ?? mi.Caption; }
			object t = Answering(name, out var m);
			return t == null ? __Usual._NIL : Gui.Call(t, m);
		}

		/// <summary>Whether this window or one of its owners has the method of a menu command.</summary>
		public bool Answers(string name) => Answering(name, out _) != null;

		/// <summary>This window or the first of its owners with the method of a menu command (null when none has it).</summary>
		internal object Answering(string name, out System.Reflection.MethodInfo m)
		{
			for (object t = this; t != null; t = (t as Window) == null ? null : Gui.Obj(((Window)t).Owner))
			{
				m = Gui.Method(t, name);
				if (m != null) return t;
				if (!(t is Window)) break;
			}
			m = null;
			return null;
		}

		// ---- properties ----
		public string Caption
		{
			get => caption;
			set { caption = value ?? ""; if (form != null && !form.IsDisposed) form.Text = caption; }
		}

		/// <summary>A VO Menu (or a subclass); assigning it shows it on the form.</summary>
		public __Usual Menu
		{
			get => menu;
			set
			{
				menu = value;
				if (!Alive) return;
				if (strip != null) { Release(strip); Form.Controls.Remove(strip); strip.Dispose(); strip = null; }
				if (Gui.Obj(value) is Menu m)
				{
					strip = m.Build(this);
					strip.AllowMerge = false;
					Form.Controls.Add(strip);
					if (host != null) host.BringToFront();
					if (this is DataWindow dw && dw.grid != null) dw.grid.BringToFront();
				}
			}
		}

		/// <summary>
		/// A menu left with Escape stays Mono's active menu (the keyboard capture) with an item selected;
		/// it is dismissed before its form or a new menu disposes it, so that nothing touches it afterwards.
		/// </summary>
		static void Release(WF.MenuStrip s)
		{
			if (s != null && !s.IsDisposed) typeof(WF.ToolStrip).GetMethod("Dismiss", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Type.EmptyTypes, null)?.Invoke(s, null);
		}

		public __Usual Background
		{
			get => background;
			set { background = value; var c = Color.From(value); if (c != null && Alive) Host.BackColor = c.Value; }
		}

		public __Usual Origin
		{
			get => new Point(Form.Left, Form.Top);
			set
			{
				if (!(Gui.Obj(value) is Point p) || !Alive) return;
				Form.StartPosition = WF.FormStartPosition.Manual;
				Form.Location = new System.Drawing.Point(p.X, p.Y);
			}
		}

		public __Usual Size
		{
			get => new Dimension(Form.Width, Form.Height);
			set
			{
				object o = Gui.Obj(value);
				if (!Alive) return;
				if (o is Dimension d && d.Width > 0 && d.Height > 0) Form.Size = new System.Drawing.Size(d.Width, d.Height);
				else if (o is Point p && p.X > 0 && p.Y > 0) Form.Size = new System.Drawing.Size(p.X, p.Y);
			}
		}

		// ---- methods ----
		public virtual __Usual Show(params __Usual[] x)
		{
			if (Alive) Form.Show();
			return __Usual._NIL;
		}

		public void Hide(params __Usual[] x) { if (form != null && !form.IsDisposed) form.Hide(); }

		public virtual __Usual EndWindow(params __Usual[] x)
		{
			CloseForm();
			return __Usual._NIL;
		}

		internal void CloseForm()
		{
			if (form == null || form.IsDisposed) return;
			closing = true;
			try { form.Close(); } finally { closing = false; }
		}

		public void Destroy(params __Usual[] x) { CloseForm(); if (form != null && !form.IsDisposed) form.Dispose(); }

		public void SetFocus(params __Usual[] x) { if (form != null && !form.IsDisposed && form.Visible) form.Activate(); }

		/// <summary>A warning: x[0] its caption, x[1] its text (x[0] alone is the text).</summary>
		public __Usual WarningMessage(params __Usual[] x)
		{
			bool two = x != null && x.Length >= 2;
			Gui.Message(two ? Gui.Str(x[0]) : "Warning", Gui.Str(Gui.Arg(x, two ? 1 : 0)), 0x30);
			return __Usual._NIL;
		}

		public void EnableSystemMenu(params __Usual[] x) { if (Alive) Form.ControlBox = Gui.Logic(Gui.Arg(x, 0), true); }
		public void EnableMinBox(params __Usual[] x) { if (Alive) Form.MinimizeBox = Gui.Logic(Gui.Arg(x, 0), true); }
		public void EnableMaxBox(params __Usual[] x) { if (Alive) Form.MaximizeBox = Gui.Logic(Gui.Arg(x, 0), true); }

		// ---- event handlers the program overrides ----
		public virtual __Usual PostInit(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual PreValidate(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ButtonClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EditFocusChange(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListBoxSelect(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual MouseButtonDoubleClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual OK(params __Usual[] x) => __Usual._NIL;
		/// <summary>Asked when the user closes the window; false keeps it open.</summary>
		public virtual __Usual QueryClose(params __Usual[] x) => true;
	}

	/// <summary>
	/// A dialog: x[0] owner, x[1] resource id (ignored), x[2] modal (default true). Show of a modal
	/// dialog asks GuiSeam.ModalShown first and blocks (ShowDialog) only when that is unset or false.
	/// </summary>
	public class DialogWindow : Window
	{
		public bool Modal = true;
		bool ended;
		public __Usual Result { get; set; } = 0;

		public DialogWindow(params __Usual[] x) : base(x) { if (Gui.Obj(x, 2) is bool b) Modal = b; }

		protected override WF.Form NewForm()
		{
			var f = base.NewForm();
			f.Width = 520; f.Height = 420;
			f.MinimizeBox = f.MaximizeBox = false;
			f.StartPosition = WF.FormStartPosition.CenterParent;
			return f;
		}

		public override __Usual Show(params __Usual[] x)
		{
			if (!Modal) return base.Show(x);
			if (!Alive) return Result;
			ended = false;
			if (GuiSeam.ModalShown != null && GuiSeam.ModalShown(this)) return Result;
			if (!ended && Alive) Form.ShowDialog();
			return Result;
		}

		public __Usual EndDialog(params __Usual[] x)
		{
			Result = x != null && x.Length > 0 ? x[0] : (__Usual)0;
			return EndWindow();
		}

		public override __Usual EndWindow(params __Usual[] x)
		{
			ended = true;
			CloseForm();
			return __Usual._NIL;
		}
	}

	/// <summary>The main window: an MDI parent. Its Owner is the App (x[0]), whose Exec runs it.</summary>
	public class ShellWindow : Window
	{
		public ShellWindow(params __Usual[] x) : base(x) { if (Gui.Obj(Owner) is App a) a.Shell = this; }

		protected override WF.Form NewForm()
		{
			var f = base.NewForm();
			f.IsMdiContainer = true;
			f.Width = 1024; f.Height = 720;
			return f;
		}
	}

	/// <summary>
	/// A window over a DataServer: x[0] owner, x[1] resource id (ignored), x[2] server, x[3] extra.
	/// Each control whose Name is a field of the server shows that field and follows the server's
	/// record; a user's edit is written back with FIELDPUT when the control loses focus. Before the
	/// record pointer moves and when the window closes, a record that the user edited (or the code
	/// changed with FIELDPUT) gets the fields whose controls changed (typed or assigned by the code),
	/// and the server writes the changed row to its table; a record nobody edited is not written,
	/// whatever the code showed in its controls. The form view (the default) shows the controls,
	/// the browse view a grid of the server's rows.
	/// </summary>
	public class DataWindow : Window
	{
		DataServer server;
		Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<Control, string> shown = new Dictionary<Control, string>();   // what each bound control showed of its field
		__Symbol view = new __Symbol("FORMVIEW");
		internal WF.DataGridView grid;
		bool sync, edited;   // edited: the user wrote an edit to the current record

		public DataBrowser Browser { get; }
		public DataServer Server => server;
		public __Symbol CurrentView => view;

		public DataWindow(params __Usual[] x) : base(x)
		{
			Browser = new DataBrowser(this);
			if (Gui.Obj(x, 2) is DataServer s) Use(s);
		}

		public __Usual Use(params __Usual[] x)
		{
			if (server != null) { server.Notified -= OnNotified; server.Moving -= Save; }
			server = Gui.Obj(x, 0) as DataServer;
			fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (server == null) return false;
			int n = (int)server.FCount;
			for (int i = 1; i <= n; i++) { string f = server.FieldName(i); if (f != null) fields[f.Trim()] = f; }
			server.Notified += OnNotified;
			server.Moving += Save;
			Browser.auto = null;
			foreach (var c in controls) Bind(c);
			if (IsBrowse) FillGrid();
			return true;
		}

		bool IsBrowse => view.Name == "BROWSEVIEW";

		internal override void Bind(Control c)
		{
			if (server == null || string.IsNullOrEmpty(c.Name) || !fields.TryGetValue(c.Name, out string f)) return;
			__Usual v = server.FIELDGET(f);
			c.SetQuiet(v.IsNil ? server.EmptyOf(f) : v); // a date or number field's control holds a value of that type, NULL too
			shown[c] = Gui.Str(c.Value);
		}

		/// <summary>Writes a user's edit to its field; the other controls keep what they show (a recalculation may have set them).</summary>
		internal override void Commit(Control c)
		{
			if (server == null || !fields.TryGetValue(c.Name ?? "", out string f)) return;
			bool was = sync;
			sync = true;
			try { server.FIELDPUT(f, c.Value); } finally { sync = was; }
			shown[c] = Gui.Str(c.Value);
			edited = true;
			if (IsBrowse && grid != null) UpdateRow();
		}

		/// <summary>On an edited record, the controls whose value changed since they showed their field write it to the server; the server writes (and commits) the changed row.</summary>
		void Save()
		{
			if (server == null || sync) return;
			sync = true;
			try
			{
				if (edited || server.Changed || controls.Any(c => c.userEdited && shown.ContainsKey(c)))
					foreach (var c in controls)
						if (fields.TryGetValue(c.Name ?? "", out string f) && shown.TryGetValue(c, out string s) && s != Gui.Str(c.Value)) { server.FIELDPUT(f, c.Value); shown[c] = Gui.Str(c.Value); }
				edited = false;
				if (IsBrowse && grid != null) UpdateRow();
				if (server.Changed) server.Commit();
			}
			finally { sync = false; }
		}

		void OnNotified()
		{
			if (sync) return;
			foreach (var c in controls.ToList()) Bind(c);
			if (IsBrowse && grid != null)
			{
				if (grid.Rows.Count != (int)server.RecCount) FillGrid();
				else { UpdateRow(); SelectRow(); }
			}
		}

		// ---- fields ----
		string FieldOf(__Usual key)
		{
			object o = Gui.Obj(key);
			if (o is string || o is __Symbol) return Gui.Str(o);
			return server == null || o == null ? "" : server.FieldName((int)Gui.Num(o));
		}

		/// <summary>The server's field of that name; a field the server lacks is the control of that name.</summary>
		public virtual __Usual FIELDGET(params __Usual[] x)
		{
			string f = FieldOf(Gui.Arg(x, 0));
			var c = server != null && fields.ContainsKey(f) ? null : GetControl(f);
			if (c != null) return c.Value;
			return server == null ? __Usual._NIL : server.FIELDGET(x);
		}

		public virtual __Usual FIELDPUT(params __Usual[] x)
		{
			string f = FieldOf(Gui.Arg(x, 0));
			if (server != null && fields.ContainsKey(f)) server.FIELDPUT(x);
			var c = GetControl(f);
			if (c != null) { c.SetQuiet(Gui.Arg(x, 1)); shown[c] = Gui.Str(c.Value); }
			return Gui.Arg(x, 1);
		}

		public __Usual Skip(params __Usual[] x) { server?.Skip(x); return __Usual._NIL; }
		public __Usual GoTop(params __Usual[] x) { server?.GoTop(); return __Usual._NIL; }
		public __Usual GoBottom(params __Usual[] x) { server?.GoBottom(); return __Usual._NIL; }

		// ---- views ----
		public __Usual ViewAs(params __Usual[] x)
		{
			string v = Gui.Str(Gui.Arg(x, 0)).ToUpperInvariant();
			bool browse = v.Contains("BROWSE") || v.Contains("TABLE");
			view = new __Symbol(browse ? "BROWSEVIEW" : "FORMVIEW");
			if (!Alive) return __Usual._NIL;
			if (Form != null && browse) FillGrid();
			if (grid != null) grid.Visible = browse;
			if (host != null) host.Visible = !browse;
			if (!browse) foreach (var c in controls) Bind(c);
			return __Usual._NIL;
		}
		public __Usual ViewForm(params __Usual[] x) => ViewAs("FORMVIEW");
		public __Usual ViewTable(params __Usual[] x) => ViewAs("BROWSEVIEW");

		internal override void FormCreated(WF.Form f)
		{
			grid = new WF.DataGridView
			{
				Dock = WF.DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				SelectionMode = WF.DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Visible = false,
				RowHeadersVisible = false
			};
			grid.SelectionChanged += (s, e) => Gui.Guard(GridMoved);
			grid.CellDoubleClick += (s, e) => MouseButtonDoubleClick(new MouseEvent());
			f.FormClosing += (s, e) => { if (!e.Cancel) Save(); };
			f.Controls.Add(grid);
			grid.BringToFront();
		}

		internal void FillGrid()
		{
			if (grid == null && Alive && Form == null) return;
			if (server == null || grid == null) return;
			var cols = Browser.Shown;
			sync = true;
			try
			{
				grid.Rows.Clear();
				grid.Columns.Clear();
				foreach (var c in cols) grid.Columns[grid.Columns.Add(c.Name, c.Caption)].Tag = c;
				int rec = (int)server.RecNo;
				server.GoTop();
				while (!Gui.Logic(server.EoF, true))
				{
					grid.Rows.Add(cols.Select(c => (object)Gui.Str(server.FIELDGET(c.Name))).ToArray());
					server.Skip();
				}
				try { server.GoTo(rec); } catch (Exception) { }
				SelectRow();
			}
			finally { sync = false; }
		}

		void UpdateRow()
		{
			int i = (int)server.RecNo - 1;
			if (i < 0 || i >= grid.Rows.Count || Gui.Logic(server.EoF, false)) return;
			foreach (WF.DataGridViewColumn col in grid.Columns)
				grid.Rows[i].Cells[col.Index].Value = Gui.Str(server.FIELDGET(((DataColumn)col.Tag).Name));
		}

		void SelectRow()
		{
			int i = (int)server.RecNo - 1;
			if (i < 0 || i >= grid.Rows.Count || grid.Columns.Count == 0) return;
			bool was = sync;
			sync = true;
			try
			{
				int col = grid.CurrentCell?.ColumnIndex ?? 0;
				grid.CurrentCell = grid.Rows[i].Cells[Math.Max(0, col)];
				grid.Rows[i].Selected = true;
			}
			catch (InvalidOperationException) { }
			finally { sync = was; }
		}

		void GridMoved()
		{
			if (sync || server == null || grid.CurrentRow == null) return;
			Save();
			sync = true;
			try { server.GoTo(grid.CurrentRow.Index + 1); } finally { sync = false; }
			foreach (var c in controls) Bind(c);
		}
	}

	/// <summary>The browse view of a DataWindow: its columns (DataColumns, else every field of the server).</summary>
	public class DataBrowser : VObject
	{
		readonly DataWindow owner;
		internal readonly List<DataColumn> columns = new List<DataColumn>();
		internal List<DataColumn> auto;

		public DataBrowser(DataWindow owner) { this.owner = owner; }

		public DataServer Server => owner.Server;

		internal List<DataColumn> Shown
		{
			get
			{
				if (columns.Count > 0 || owner.Server == null) return columns;
				if (auto == null)
				{
					auto = new List<DataColumn>();
					int n = (int)owner.Server.FCount;
					for (int i = 1; i <= n; i++) auto.Add(new DataColumn(owner.Server.FieldName(i)));
				}
				return auto;
			}
		}

		/// <summary>The column of the grid's current cell (else the first column).</summary>
		public DataColumn CurrentColumn
		{
			get
			{
				var cell = owner.grid?.CurrentCell;
				if (cell != null && owner.grid.Columns[cell.ColumnIndex].Tag is DataColumn c) return c;
				return Shown.FirstOrDefault();
			}
		}

		public void AddColumn(params __Usual[] x)
		{
			if (Gui.Obj(x, 0) is DataColumn c && !columns.Contains(c)) { columns.Add(c); Changed(); }
		}

		public void RemoveColumn(params __Usual[] x)
		{
			object o = Gui.Obj(x, 0);
			string name = o is string || o is __Symbol ? Gui.Str(o) : null;
			if (columns.RemoveAll(c => c == o || (name != null && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))) > 0) Changed();
		}

		public void SetStandardStyle(params __Usual[] x) { }
		public void SetFocus(params __Usual[] x) { owner.grid?.Focus(); }
		public void Refresh(params __Usual[] x) => Changed();

		internal void Changed() { if (owner.CurrentView.Name == "BROWSEVIEW") owner.FillGrid(); }
	}

	/// <summary>
	/// A column of the browse view, bound to the server field of its Name. Arguments in any order:
	/// the DataWindow (adds it to its Browser), the field name (string or symbol), then the caption;
	/// a number is the width.
	/// </summary>
	public class DataColumn : VObject
	{
		string caption;
		DataWindow owner;
		public string Name { get; set; } = "";
		public int Width { get; set; }

		public string Caption
		{
			get => caption ?? Name;
			set
			{
				caption = value;
				var g = owner?.grid;
				if (g != null) foreach (WF.DataGridViewColumn c in g.Columns) if (c.Tag == this) c.HeaderText = Caption;
			}
		}

		public DataColumn(params __Usual[] x)
		{
			foreach (var u in x ?? new __Usual[0])
			{
				object o = Gui.Obj(u);
				if (o is DataWindow w) owner = w;
				else if (o is string || o is __Symbol) { if (Name.Length == 0) Name = Gui.Str(o); else caption = Gui.Str(o); }
				else if (o != null) Width = (int)Gui.Num(o);
			}
			owner?.Browser.AddColumn(this);
		}
	}
}
