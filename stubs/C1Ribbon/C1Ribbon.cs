// Stand-in for the ComponentOne ribbon library (C1.Win.C1Ribbon), which can't be had: the ribbon
// built on ToolStrips. C1Ribbon is a control docked at the top: a header strip (application menu
// button, quick access tool bar) over a TabControl with a page a RibbonTab; each RibbonGroup is a
// panel holding a ToolStrip of its items with its caption under it. C1StatusBar is a ToolStrip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public enum ColoredButton { Default, Blue, Green }

    /// <summary>
    /// C1RibbonForm adds nothing to Form in this stub, so the window keeps the plain system title
    /// bar, unlike the ComponentOne form, which draws the ribbon's application button and quick
    /// access tool bar into its caption area.
    /// </summary>
    public class C1RibbonForm : Form
    {
    }

    public class C1Ribbon : Control, ISupportInitialize
    {
        internal readonly ToolStrip Header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        internal readonly ToolStrip QatBelow = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, Visible = false };
        readonly ToolStripDropDownButton appButton = new ToolStripDropDownButton("File") { ShowDropDownArrow = false, Visible = false };
        readonly ToolStripDropDownButton qatMenu = new ToolStripDropDownButton { Alignment = ToolStripItemAlignment.Right, ToolTipText = "Customize Quick Access Toolbar" };
        readonly ToolStripMenuItem qatPlace = new ToolStripMenuItem("Show Below the Ribbon");
        readonly ToolStripMenuItem minimize = new ToolStripMenuItem("Minimize the Ribbon");
        internal readonly TabControl TabHost = new TabControl { Dock = DockStyle.Fill };
        RibbonApplicationMenu appMenu;
        RibbonQat qat;
        bool minimized, sizing;
        int expandedHeight = 150;

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Tabs = new RibbonTabCollection(this);
            Header.Items.Add(appButton);
            qatMenu.Text = "\u25BE";
            qatMenu.DropDownItems.Add(qatPlace);
            qatMenu.DropDownItems.Add(minimize);
            qatPlace.Click += (s, e) => { if (qat != null) qat.BelowRibbon = !qat.BelowRibbon; };
            minimize.Click += (s, e) => Minimized = !Minimized;
            qatMenu.DropDownOpening += (s, e) =>
            {
                qatPlace.Text = qat != null && qat.BelowRibbon ? "Show Above the Ribbon" : "Show Below the Ribbon";
                qatPlace.Enabled = qat != null;
                minimize.Checked = Minimized;
            };
            Header.Items.Add(qatMenu);
            TabHost.MouseDoubleClick += (s, e) => Minimized = !Minimized;
            Controls.Add(TabHost);
            Controls.Add(QatBelow);
            Controls.Add(Header);
            Height = expandedHeight;
        }

        public RibbonTabCollection Tabs { get; }

        public RibbonApplicationMenu ApplicationMenuHolder
        {
            get { return appMenu; }
            set
            {
                appMenu = value;
                appButton.DropDown = value?.Menu;
                appButton.Visible = value != null;
                if (value != null) value.Button = appButton;
                value?.Update();
            }
        }

        public RibbonConfigToolBar ConfigToolBarHolder { get; set; }

        public RibbonQat QatHolder
        {
            get { return qat; }
            set
            {
                qat = value;
                if (value != null) value.Ribbon = this;
                PlaceQat();
            }
        }

        internal void PlaceQat()
        {
            QatBelow.Visible = qat != null && qat.BelowRibbon;
            qat?.ItemLinks.Rebuild();
            FitHeight();
        }

        /// <summary>A minimized ribbon shows only its tab headers (double-click a tab to switch).</summary>
        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (value == minimized) return;
                minimized = value;
                FitHeight();
                MinimizedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler MinimizedChanged;

        void FitHeight()
        {
            sizing = true;
            try
            {
                int below = QatBelow.Visible ? QatBelow.Height : 0;
                Height = minimized ? Header.Height + TabHost.ItemSize.Height + 6 + below : expandedHeight + below;
            }
            finally { sizing = false; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!sizing && !minimized) expandedHeight = Height - (QatBelow.Visible ? QatBelow.Height : 0);
            base.OnSizeChanged(e);
        }

        /// <summary>Shows the visible tabs, in their order.</summary>
        internal void SyncTabs()
        {
            TabPage selected = TabHost.SelectedTab;
            int i = 0;
            bool same = true;
            foreach (RibbonTab t in Tabs)
                if (t.Visible) same &= i < TabHost.TabPages.Count && TabHost.TabPages[i++] == t.Page;
            if (same && i == TabHost.TabPages.Count) return;
            TabHost.TabPages.Clear();
            foreach (RibbonTab t in Tabs)
                if (t.Visible) TabHost.TabPages.Add(t.Page);
            if (selected != null && TabHost.TabPages.Contains(selected)) TabHost.SelectedTab = selected;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonTabCollection : Collection<RibbonTab>
    {
        readonly C1Ribbon ribbon;
        internal RibbonTabCollection(C1Ribbon ribbon) { this.ribbon = ribbon; }
        protected override void InsertItem(int index, RibbonTab item) { base.InsertItem(index, item); item.Ribbon = ribbon; ribbon.SyncTabs(); }
    }

    public class RibbonTab : RibbonItem
    {
        internal readonly TabPage Page = new TabPage();
        internal readonly FlowLayoutPanel Flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(1) };
        internal C1Ribbon Ribbon;

        public RibbonTab()
        {
            Page.Controls.Add(Flow);
            Groups = new RibbonGroupCollection(this);
            // a group on several tabs goes along with the tab shown
            Page.VisibleChanged += (s, e) => { if (Page.Visible) for (int i = 0; i < Groups.Count; i++) Show(Groups[i], i); };
        }

        public RibbonGroupCollection Groups { get; }

        internal void Show(RibbonGroup group, int index)
        {
            Flow.Controls.Add(group.Panel);
            Flow.Controls.SetChildIndex(group.Panel, index);
        }

        internal override void Changed()
        {
            Page.Text = Text;
            Ribbon?.SyncTabs();
        }
    }

    public class RibbonGroupCollection : Collection<RibbonGroup>
    {
        readonly RibbonTab tab;
        internal RibbonGroupCollection(RibbonTab tab) { this.tab = tab; }
        protected override void InsertItem(int index, RibbonGroup item)
        {
            base.InsertItem(index, item);
            tab.Show(item, index);
        }
    }

    internal class RibbonGroupPanel : Panel { }

    /// <summary>A group of items on a tab, with its caption under them.</summary>
    public class RibbonGroup : RibbonItem
    {
        internal readonly RibbonGroupPanel Panel = new RibbonGroupPanel { Height = 86, Margin = new Padding(2, 2, 2, 0), BorderStyle = BorderStyle.FixedSingle };
        // items flow top-down in columns: a large button fills a column, small ones stack three high
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.None, AutoSize = false, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, RenderMode = ToolStripRenderMode.System, Location = new Point(1, 1), Height = 67, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly Label caption = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };

        public RibbonGroup()
        {
            Items = new RibbonItemCollection(this, () => strip.Items, false) { ItemsChanged = Fit };
            ((FlowLayoutSettings)strip.LayoutSettings).FlowDirection = FlowDirection.TopDown;
            Panel.Controls.Add(caption);
            Panel.Controls.Add(strip);
            Fit();
        }

        public RibbonItemCollection Items { get; }

        void Fit()
        {
            int width = 0, column = 0, height = 0;
            foreach (ToolStripItem v in strip.Items)
            {
                if (!v.Available) continue;
                Size size = v.GetPreferredSize(Size.Empty) + v.Margin.Size;
                if (height > 0 && height + size.Height > strip.Height) { width += column; column = height = 0; }
                height += size.Height;
                column = Math.Max(column, size.Width);
            }
            strip.Width = width + column + 2;
            Panel.Width = Math.Max(strip.Width, TextRenderer.MeasureText(caption.Text, caption.Font).Width + 8) + 4;
            strip.PerformLayout();
        }

        internal override void Changed()
        {
            caption.Text = Text;
            Panel.Name = Name;
            Panel.Enabled = Enabled;
            Panel.Visible = Visible;
            Fit();
        }
    }

    /// <summary>The application menu: the header's "File" button drops down its left pane items,
    /// then its right pane items (recent files), then its bottom pane items.</summary>
    public class RibbonApplicationMenu : Component
    {
        internal readonly ToolStripDropDownMenu Menu = new ToolStripDropDownMenu();
        readonly ToolStripSeparator rightSeparator = new ToolStripSeparator(), bottomSeparator = new ToolStripSeparator();
        ColoredButton coloredButton;
        internal ToolStripDropDownButton Button;

        public RibbonApplicationMenu()
        {
            Menu.Items.Add(rightSeparator);
            Menu.Items.Add(bottomSeparator);
            LeftPaneItems = new RibbonItemCollection(null, () => Menu.Items, true);
            RightPaneItems = new RibbonItemCollection(null, () => Menu.Items, true) { Offset = () => LeftPaneItems.Count + 1 };
            BottomPaneItems = new RibbonItemCollection(null, () => Menu.Items, true) { Offset = () => LeftPaneItems.Count + RightPaneItems.Count + 2 };
            RightPaneItems.ItemsChanged = () => rightSeparator.Available = RightPaneItems.Count > 0;
        }

        public string Name { get; set; }
        public RibbonItemCollection LeftPaneItems { get; }
        public RibbonItemCollection RightPaneItems { get; }
        public RibbonItemCollection BottomPaneItems { get; }
        public ColoredButton ColoredButton { get { return coloredButton; } set { coloredButton = value; Update(); } }

        internal void Update()
        {
            if (Button == null) return;
            bool plain = ColoredButton == ColoredButton.Default;
            Button.BackColor = plain ? SystemColors.Control : ControlPaint.Dark(Color.FromName(ColoredButton.ToString()), 0.1f);
            Button.ForeColor = plain ? SystemColors.ControlText : Color.White;
        }
    }

    /// <summary>The quick access tool bar: its item links show in the ribbon's header strip, or
    /// under the ribbon when BelowRibbon (the header's ▾ menu moves it).</summary>
    public class RibbonQat : Component
    {
        bool belowRibbon;

        public RibbonQat()
        {
            ItemLinks = new RibbonItemCollection(null, () => Ribbon == null ? null : BelowRibbon ? Ribbon.QatBelow.Items : Ribbon.Header.Items, false);
            ItemLinks.Offset = () => BelowRibbon ? 0 : 1;
        }

        public string Name { get; set; }
        public RibbonItemCollection ItemLinks { get; }
        public C1Ribbon Ribbon { get; internal set; }
        public bool BelowRibbon
        {
            get { return belowRibbon; }
            set
            {
                if (value == belowRibbon) return;
                belowRibbon = value;
                Ribbon?.PlaceQat();
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler PositionChanged;
    }

    /// <summary>
    /// This stub holds only a Name and shows nothing, unlike the ComponentOne config tool bar,
    /// which carries its own items shown at the right end of the ribbon's tab row.
    /// </summary>
    public class RibbonConfigToolBar : Component
    {
        public string Name { get; set; }
    }

    /// <summary>A status bar: left pane items from the left, right pane items at the right.</summary>
    public class C1StatusBar : ToolStrip, ISupportInitialize
    {
        public C1StatusBar()
        {
            Dock = DockStyle.Bottom;
            GripStyle = ToolStripGripStyle.Hidden;
            RenderMode = ToolStripRenderMode.System;
            LeftPaneItems = new RibbonItemCollection(null, () => Items, false);
            RightPaneItems = new RibbonItemCollection(null, () => Items, false) { RightAligned = true, Offset = () => LeftPaneItems.Count };
        }

        public RibbonItemCollection LeftPaneItems { get; }
        public RibbonItemCollection RightPaneItems { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
