// Stand-in for the ComponentOne command library (C1.Win.C1Command), which can't be had: commands
// and their links shown in a tool bar (a ToolStrip) or a context menu (a ContextMenuStrip), the
// command holder raising CommandClick, and the docking tab (a TabControl) with its pages.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    [Flags]
    public enum ButtonLookFlags { Default = 0, Text = 1, Image = 2 }
    public enum VisualStyle { Custom, Office2010Blue, Windows7 }
    public enum ButtonLayoutEnum { Horizontal, Vertical }
    public enum TabSizeModeEnum { Normal, Fit }
    public enum TabStyleEnum { Default, Office2010 }
    public enum TabTextDirectionEnum { Horizontal, VerticalRight }

    public delegate void CommandClickEventHandler(object sender, CommandClickEventArgs e);

    public class CommandClickEventArgs : EventArgs
    {
        public CommandClickEventArgs(C1Command command) { Command = command; }
        public C1Command Command { get; }
    }

    public class C1Command : Component
    {
        string text, toolTipText;
        bool enabled = true;
        Image image;
        internal C1CommandHolder Holder;
        internal event EventHandler Changed;

        public string Name { get; set; }
        /// <summary>
        /// ShortcutText is only stored in this stub and never shown on a menu item, whereas the
        /// ComponentOne command displays it in menus.
        /// </summary>
        public string ShortcutText { get; set; }
        public object UserData { get; set; }
        public string Text { get { return text; } set { text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A command's place in a tool bar or menu; clicking it raises the holder's CommandClick.</summary>
    public class C1CommandLink : Component
    {
        C1Command command;
        ButtonLookFlags buttonLook;
        bool delimiter;
        int sortOrder;
        internal C1CommandLinks Owner;
        internal ToolStripItem View;

        public ButtonLookFlags ButtonLook { get { return buttonLook; } set { buttonLook = value; Apply(); } }
        public bool Delimiter { get { return delimiter; } set { delimiter = value; Owner?.Show(); } }
        public int SortOrder { get { return sortOrder; } set { sortOrder = value; Owner?.Show(); } }
        public C1Command Command
        {
            get { return command; }
            set
            {
                if (command != null) command.Changed -= CommandChanged;
                command = value;
                if (command != null) command.Changed += CommandChanged;
                Apply();
            }
        }

        void CommandChanged(object sender, EventArgs e) { Apply(); }

        internal ToolStripItem CreateView(bool inMenu)
        {
            View = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            View.Click += (s, e) => { if (command != null) command.Holder.OnCommandClick(command); };
            Apply();
            return View;
        }

        void Apply()
        {
            if (View == null || command == null) return;
            View.Text = command.Text;
            View.ToolTipText = command.ToolTipText;
            View.Image = command.Image;
            View.Enabled = command.Enabled;
            bool inMenu = View is ToolStripMenuItem;
            ButtonLookFlags look = ButtonLook != ButtonLookFlags.Default ? ButtonLook
                : inMenu || command.Image == null ? ButtonLookFlags.Text | ButtonLookFlags.Image : ButtonLookFlags.Image;
            View.DisplayStyle = look == ButtonLookFlags.Image ? ToolStripItemDisplayStyle.Image
                : look == ButtonLookFlags.Text ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    /// <summary>The links of a tool bar or context menu, shown by SortOrder (a Delimiter link gets
    /// a separator before it).</summary>
    public class C1CommandLinks : Collection<C1CommandLink>
    {
        readonly ToolStrip strip;
        readonly bool inMenu;

        internal C1CommandLinks(ToolStrip strip, bool inMenu) { this.strip = strip; this.inMenu = inMenu; }

        public void AddRange(C1CommandLink[] links) { foreach (C1CommandLink l in links) Add(l); }

        protected override void InsertItem(int index, C1CommandLink item) { base.InsertItem(index, item); item.Owner = this; Show(); }

        internal void Show()
        {
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (C1CommandLink l in this.OrderBy(l => l.SortOrder))
            {
                if (l.Delimiter && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(l.CreateView(inMenu));
            }
            strip.ResumeLayout();
        }
    }

    /// <summary>A context menu of command links; Popup is raised before it shows.</summary>
    public class C1ContextMenu : C1Command
    {
        internal readonly ContextMenuStrip Strip = new ContextMenuStrip();

        public C1ContextMenu()
        {
            CommandLinks = new C1CommandLinks(Strip, true);
            Strip.Opening += (s, e) => Popup?.Invoke(this, EventArgs.Empty);
        }

        public C1CommandLinks CommandLinks { get; }
        /// <summary>
        /// VisualStyleBase here and on the tool bar is only stored, so this stub draws with the
        /// standard ToolStrip look, unlike ComponentOne, which applies the chosen visual style.
        /// </summary>
        public VisualStyle VisualStyleBase { get; set; }
        public event EventHandler Popup;
    }

    /// <summary>A tool bar of command links.</summary>
    public class C1ToolBar : ToolStrip
    {
        public C1ToolBar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            RenderMode = ToolStripRenderMode.System;
            CommandLinks = new C1CommandLinks(this, false);
        }

        public C1CommandLinks CommandLinks { get; }
        public C1CommandHolder CommandHolder { get; set; }
        public bool Movable { get; set; }
        public VisualStyle VisualStyleBase { get; set; }
    }

    public class C1Commands : Collection<C1Command>
    {
        readonly C1CommandHolder holder;
        internal C1Commands(C1CommandHolder holder) { this.holder = holder; }
        protected override void InsertItem(int index, C1Command item) { base.InsertItem(index, item); item.Holder = holder; }
    }

    /// <summary>Holds the form's commands and raises CommandClick when one of their links is clicked.</summary>
    public class C1CommandHolder : Component, ISupportInitialize
    {
        public C1CommandHolder() { Commands = new C1Commands(this); }

        public C1Commands Commands { get; }
        public Control Owner { get; set; }
        public event CommandClickEventHandler CommandClick;

        internal void OnCommandClick(C1Command command) { CommandClick?.Invoke(this, new CommandClickEventArgs(command)); }

        public void SetC1ContextMenu(Control control, C1ContextMenu menu) { control.ContextMenuStrip = menu?.Strip; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The panel docking tabs sit in. Docked, it keeps its place at its parent's edge (a
    /// new location is ignored); its tabs fill its height, and it is as wide as the tab it shows,
    /// nothing when it shows none.</summary>
    public class C1CommandDock : Panel, ISupportInitialize
    {
        public C1CommandDock() { AutoSize = true; }
        public int Id { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Dock == DockStyle.None || specified != BoundsSpecified.Location) base.SetBoundsCore(x, y, width, height, specified);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int w = 0;
            foreach (Control c in Controls) if (c.Visible) w = Math.Max(w, c.Right);
            return new Size(w, Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (Control c in Controls) c.Height = ClientSize.Height;
        }
    }

    /// <summary>Tab pages (a TabControl).</summary>
    public class C1DockingTab : TabControl, ISupportInitialize
    {
        /// <summary>
        /// AutoHiding, CanAutoHide, CanMoveTabs, ShowCaption, ShowTabList and the layout,
        /// size-mode, text-direction and style settings are only stored in this stub and nothing
        /// reads them, while the ComponentOne docking tab acts on them.
        /// </summary>
        public bool AutoHiding { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanMoveTabs { get; set; }
        public bool KeepClosedPages { get; set; }
        public bool MultiLine { get { return Multiline; } set { Multiline = value; } }
        public bool SelectedTabBold { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowTabList { get; set; }
        public ButtonLayoutEnum TabLayout { get; set; }
        public TabSizeModeEnum TabSizeMode { get; set; }
        public TabStyleEnum TabStyle { get; set; }
        public TabTextDirectionEnum TextDirection { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A tab page with an optional caption bar (its CaptionText, else its Text) at the top;
    /// Show() makes it the selected page of its tabs.</summary>
    public class C1DockingTabPage : TabPage
    {
        string captionText;
        bool captionVisible;
        const int CaptionHeight = 20;

        public new void Show() { if (Parent is TabControl) ((TabControl)Parent).SelectedTab = this; }

        public string CaptionText { get { return captionText; } set { captionText = value; Invalidate(); } }
        public bool CaptionVisible
        {
            get { return captionVisible; }
            set { captionVisible = value; Padding = new Padding(0, value ? CaptionHeight : 0, 0, 0); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!CaptionVisible) return;
            Rectangle r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, r);
            TextRenderer.DrawText(e.Graphics, CaptionText ?? Text, Font, r, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
