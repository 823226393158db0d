// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms, because no package registry serves DevExpress.
// This file: DevExpress.XtraNavBar, a panel of group headers (click to expand/collapse) and link buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarImage { Default, Small, Large }
    public enum NavBarGroupStyle { Default, SmallIconsText, SmallIconsList, LargeIconsText, LargeIconsList }

    /// <summary>
    /// This stub's event arguments carry nothing, unlike DevExpress, where NavBarLinkEventArgs
    /// gives the clicked link.
    /// </summary>
    public class NavBarLinkEventArgs : EventArgs
    {
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItem
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public Image LargeImage { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        internal void OnClick(object sender) => LinkClicked?.Invoke(sender, new NavBarLinkEventArgs());
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
    }

    public class NavBarGroup
    {
        internal Action Changed;
        bool expanded;
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Expanded { get => expanded; set { expanded = value; Changed?.Invoke(); } }
        public NavBarImage GroupCaptionUseImage { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public DXCollection<NavBarItemLink> ItemLinks { get; } = new DXCollection<NavBarItemLink>();
    }

    /// <summary>
    /// ExpandedWidth is only stored and never read by this stub's control, while DevExpress uses it
    /// as the pane's width in the navigation-pane view.
    /// </summary>
    public class NavPaneOptions { public int ExpandedWidth { get; set; } }

    public class NavBarControl : Panel, ISupportInitialize
    {
        bool init;

        public NavBarControl()
        {
            AutoScroll = true;
            BorderStyle = BorderStyle.FixedSingle;
            Groups.Changed += Rebuild;
        }

        public DXCollection<NavBarGroup> Groups { get; } = new DXCollection<NavBarGroup>();
        public DXCollection<NavBarItem> Items { get; } = new DXCollection<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        public void BeginInit() => init = true;
        public void EndInit() { init = false; Rebuild(); }

        void Rebuild()
        {
            if (init) return;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            int y = 0, w = ClientSize.Width;
            foreach (NavBarGroup g in Groups)
            {
                g.Changed = Rebuild;
                NavBarGroup group = g;
                var head = new Button { Text = g.Caption, Font = new Font(Font, FontStyle.Bold), FlatStyle = FlatStyle.Flat, Bounds = new Rectangle(0, y, w, 24), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
                head.Click += (s, e) => BeginInvoke((Action)(() => { ActiveGroup = group; group.Expanded = !group.Expanded; }));
                Controls.Add(head);
                y += head.Height;
                if (!g.Expanded) continue;
                foreach (NavBarItemLink l in g.ItemLinks)
                {
                    NavBarItemLink link = l;
                    // Every link is drawn with its large image above the caption whatever the
                    // group's GroupStyle, unlike DevExpress, which chooses small or large icons
                    // and their layout from GroupStyle.
                    Image img = l.Item.LargeImage;
                    var b = new Button
                    {
                        Text = l.Item.Caption, Image = img, TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat,
                        Bounds = new Rectangle(0, y, w, (img?.Height ?? 0) + 28), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top
                    };
                    b.FlatAppearance.BorderSize = 0;
                    b.Click += (s, e) => link.Item.OnClick(this);
                    Controls.Add(b);
                    y += b.Height;
                }
            }
            ResumeLayout();
        }
    }
}
