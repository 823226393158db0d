// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms, because no package registry serves DevExpress.
// This file: shared collection and data helpers, DevExpress.Utils (appearance, tooltips, popup menus),
// DevExpress.Data, and the skin / look-and-feel settings (kept, they change nothing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    // Collection that tells its owner about every change (AddRange counts as one).
    public class DXCollection<T> : Collection<T>
    {
        internal event Action Changed;
        public void AddRange(T[] items) { foreach (T i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int i, T item) { base.InsertItem(i, item); Changed?.Invoke(); }
        protected override void SetItem(int i, T item) { base.SetItem(i, item); Changed?.Invoke(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    internal static class DxData
    {
        // Rows of a data source: DataTable / DataSet (first table) give DataRowViews.
        public static IList Rows(object src)
        {
            if (src is DataSet ds) src = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (src is DataTable t) return t.DefaultView;
            return new object[0];
        }

        public static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView v) return v.Row.Table.Columns.Contains(member) ? v[member] : null;
            return null;
        }

        // Value match used by the list editors: equal, or same text (a value read back from a text column).
        public static bool Same(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            return Convert.ToString(a) == Convert.ToString(b);
        }

        public static int Compare(object a, object b)
        {
            if (a is IComparable c && b != null && a.GetType() == b.GetType()) return c.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }

    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment h;
        internal Action Changed;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
    }

    public class AppearanceObject
    {
        Color back, fore;
        Font font;
        internal event Action Changed;
        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => back; set { back = value; Changed?.Invoke(); } }
        public Color ForeColor { get => fore; set { fore = value; Changed?.Invoke(); } }
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }

        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!fore.IsEmpty) c.ForeColor = fore;
            if (!back.IsEmpty) try { c.BackColor = back; } catch (ArgumentException) { }
        }

        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (font != null) s.Font = font;
            if (!fore.IsEmpty) s.ForeColor = s.SelectionForeColor = fore;
            if (!back.IsEmpty) s.BackColor = back;
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Near: s.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                case HorzAlignment.Center: s.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                case HorzAlignment.Far: s.Alignment = DataGridViewContentAlignment.MiddleRight; break;
            }
        }
    }

    public class ToolTipTitleItem { public string Text { get; set; } }

    public class SuperToolTip
    {
        public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();
        internal string Text => string.Join(Environment.NewLine, Items.Select(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // Asks GetActiveObjectInfo what to show while the mouse moves over the tracked controls and shows that text.
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly HashSet<Control> tracked = new HashSet<Control>();
        Control shownOn;
        object shownFor;

        public int AutoPopDelay { get; set; } = 5000;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Track(Control c)
        {
            if (!tracked.Add(c)) return;
            c.MouseMove += OnMove;
            c.MouseLeave += (s, e) => Hide();
            c.ControlAdded += (s, e) => Track(e.Control);
            foreach (Control k in c.Controls) Track(k);
        }

        void Hide()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
            shownFor = null;
        }

        void OnMove(object sender, MouseEventArgs e)
        {
            var c = (Control)sender;
            // The grid reports itself, not its inner parts, as DevExpress does.
            Control sel = c;
            for (Control p = c; p != null; p = p.Parent)
                if (p is XtraGrid.GridControl) { sel = p; break; }
            Point pt = sel == c ? e.Location : sel.PointToClient(c.PointToScreen(e.Location));
            var a = new ToolTipControllerGetActiveObjectInfoEventArgs(sel, pt);
            GetActiveObjectInfo?.Invoke(this, a);
            if (a.Info == null || string.IsNullOrEmpty(a.Info.Text)) { Hide(); return; }
            if (shownOn == c && Equals(shownFor, a.Info.Object)) return;
            Hide();
            shownOn = c;
            shownFor = a.Info.Object;
            tip.Show(a.Info.Text, c, e.X + 12, e.Y + 20, AutoPopDelay);
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController(IContainer container) { container?.Add(this); }
        public ToolTipController DefaultController { get; } = new ToolTipController();

        // Every control named here (the designer names the form itself) and its children get the tooltips.
        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            // The value is ignored and the control is tracked instead, so tooltip text is never
            // read as HTML here; in DevExpress this call only sets whether that control's tooltips
            // may use HTML formatting.
            DefaultController.Track(control);
        }

        protected override void Dispose(bool disposing) { if (disposing) DefaultController.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool BeginGroup { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXPopupMenu : DXMenuItem
    {
        public DXCollection<DXMenuItem> Items { get; } = new DXCollection<DXMenuItem>();

        internal void Show(Control c, Point p)
        {
            var strip = new ContextMenuStrip();
            foreach (DXMenuItem i in Items)
            {
                if (i.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                DXMenuItem item = i;
                strip.Items.Add(new ToolStripMenuItem(i.Caption, i.Image, (s, e) => item.OnClick()));
            }
            strip.Closed += (s, e) => c.BeginInvoke((Action)strip.Dispose);
            strip.Show(c, p);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Skins
{
    public class SkinManager
    {
        /// <summary>
        /// Does nothing here; in DevExpress this lets forms draw their title bars with the current
        /// skin.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public class BonusSkins
    {
        /// <summary>
        /// Registers nothing here, unlike DevExpress, which adds the bonus skins so they can be
        /// chosen by name.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseWindowsXPTheme { get; set; }
    }

    public class LookAndFeelHelper
    {
        // The stand-in draws with the system look; there is no skin to repaint.
        public static void ForceDefaultLookAndFeelChanged() { }
    }
}
