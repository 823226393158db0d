// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms, because no package registry serves DevExpress.
// This file: DevExpress.XtraBars. BarManager turns its bars into a MenuStrip (main menu) and a StatusStrip
// (status bar) and runs the items' shortcut keys from the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Declares the bar item types and the BarManager that turns bars into strips. Build runs once,
    /// and each item keeps the strip items it created so later Caption or Visibility changes reach
    /// them. Shortcut keys are looked up in Items on the form's KeyDown.
    /// </summary>
    public enum BarCanDockStyle { Top, Bottom, All }
    public enum BarDockStyle { None, Top, Bottom }
    public enum BarItemVisibility { Always, Never }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public abstract class BarItem : Component
    {
        string caption;
        BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Links = new List<ToolStripItem>();

        /// <summary>
        /// In this stub only Caption and Visibility are pushed to existing links. Glyph, SuperTip
        /// and ItemShortcut are read once when the link is made, unlike DevExpress, which redraws
        /// the item after any of these change.
        /// </summary>
        public string Caption { get => caption; set { caption = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public Image Glyph { get; set; }
        /// <summary>
        /// LargeGlyph is stored but never shown here, since only Glyph is copied to the links.
        /// DevExpress uses it when large images are turned on.
        /// </summary>
        public Image LargeGlyph { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarManager Manager { get; internal set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(Manager, new ItemClickEventArgs());

        internal abstract ToolStripItem CreateLink(bool inStatusBar);

        internal ToolStripItem Link(bool inStatusBar)
        {
            ToolStripItem t = CreateLink(inStatusBar);
            t.Image = Glyph;
            if (SuperTip != null) t.ToolTipText = SuperTip.Text;
            if (ItemShortcut != null && t is ToolStripMenuItem m)
                m.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ItemShortcut.Key);
            Links.Add(t);
            UpdateLink(t);
            return t;
        }

        void Update() { foreach (ToolStripItem t in Links) UpdateLink(t); }

        protected virtual void UpdateLink(ToolStripItem t)
        {
            t.Text = caption;
            t.Visible = visibility != BarItemVisibility.Never;
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateLink(bool inStatusBar)
        {
            ToolStripItem t = inStatusBar ? new ToolStripButton() : (ToolStripItem)new ToolStripMenuItem();
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }

    public class BarCheckItem : BarItem
    {
        internal override ToolStripItem CreateLink(bool inStatusBar)
        {
            var m = new ToolStripMenuItem { CheckOnClick = true };
            m.Click += (s, e) =>
            {
                PerformClick();
            };
            return m;
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BorderStyles Border { get; set; }

        internal override ToolStripItem CreateLink(bool inStatusBar)
        {
            ToolStripItem t = inStatusBar ? new ToolStripStatusLabel() : new ToolStripLabel();
            t.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
            return t;
        }
    }

    public class BarSubItem : BarItem
    {
        public DXCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DXCollection<LinkPersistInfo>();

        internal override ToolStripItem CreateLink(bool inStatusBar)
        {
            var m = new ToolStripMenuItem();
            BarManager.AddLinks(m.DropDownItems, LinksPersistInfo, false);
            return m;
        }
    }

    /// <summary>
    /// This stub stores these options but never reads them. In DevExpress they change how the bar
    /// behaves, for example UseWholeRow stretches the bar across its whole row.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public DXCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DXCollection<LinkPersistInfo>();
    }

    // The designer's dock areas; the strips are placed inside them.
    public class BarDockControl : Control { }

    public class BarManager : Component, ISupportInitialize
    {
        Form form;
        bool built;

        public BarManager() { Items.Changed += () => { foreach (BarItem i in Items) i.Manager = this; }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public DXCollection<Bar> Bars { get; } = new DXCollection<Bar>();
        public DXCollection<BarItem> Items { get; } = new DXCollection<BarItem>();
        public DXCollection<BarDockControl> DockControls { get; } = new DXCollection<BarDockControl>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public Control Form { get; set; }

        public void BeginInit() { }
        public void EndInit() => Build();

        internal static void AddLinks(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool inStatusBar)
        {
            foreach (LinkPersistInfo l in links)
            {
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.Link(inStatusBar));
            }
        }

        void Build()
        {
            form = Form as Form ?? Form?.FindForm();
            // The built flag makes bars or links added after the first build never appear, unlike
            // DevExpress, which updates its bars when they change.
            if (built || form == null) return;
            built = true;
            foreach (Bar bar in Bars)
            {
                bool status = bar == StatusBar || (bar != MainMenu && bar.DockStyle == BarDockStyle.Bottom);
                ToolStrip strip = status ? new StatusStrip { SizingGrip = false, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow }
                    : (ToolStrip)new MenuStrip();
                strip.Text = bar.Text;
                AddLinks(strip.Items, bar.LinksPersistInfo, status);
                DockStyle side = status ? DockStyle.Bottom : DockStyle.Top;
                Control host = DockControls.FirstOrDefault(d => d.Dock == side);
                strip.Dock = side;
                if (host != null)
                {
                    host.Controls.Add(strip);
                    host.Height = host.Controls.Cast<Control>().Sum(c => c.PreferredSize.Height);
                }
                else form.Controls.Add(strip);
                if (bar == MainMenu && strip is MenuStrip ms) form.MainMenuStrip = ms;
            }
            form.KeyPreview = true;
            form.KeyDown += OnKeyDown;
        }

        // Item shortcuts work wherever the item sits, hidden submenus included; plain keys (not F1-F24) stay with a text being edited.
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            BarItem item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData
                && i.Visibility != BarItemVisibility.Never && !(i is BarSubItem));
            if (item == null) return;
            Control f = form.ActiveControl;
            while (f is ContainerControl cc && cc.ActiveControl != null) f = cc.ActiveControl;
            if (f is TextBoxBase && (e.KeyData & (Keys.Control | Keys.Alt)) == 0 && !(e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24)) return;
            e.Handled = e.SuppressKeyPress = true;
            item.PerformClick();
        }
    }
}
