// Stand-in for the ComponentOne C1.Win.C1Preview library, which can't be had: a print preview
// control whose pane shows the pages of a PrintDocument (or of an object with a Document property
// giving one), with zoom, columns, page navigation and a view history.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    [Flags] public enum C1PreviewActionFlags { None = 0 }
    [Flags] public enum HistorySavedActionsEnum { None = 0, CurrentPage = 1, ViewMode = 2, Cols = 4, All = 7 }
    public enum PageLayoutEnum { Custom }
    public enum ZoomModeEnum { Custom, FitPage }
    public enum MouseModeEnum { HandTool, SelectTextTool }

    public class HistoryOptions
    {
        public HistorySavedActionsEnum SavedActions { get; set; }
    }

    /// <summary>A remembered view: page, zoom, columns and continuity.</summary>
    public class ViewHistoryItem
    {
        internal int Page, Cols;
        internal float Zoom;
        internal ZoomModeEnum ZoomMode;
        internal bool Continuous;
        public string Caption { get; internal set; }
    }

    public class ViewHistory : Collection<ViewHistoryItem>
    {
        readonly C1PreviewPane pane;
        internal ViewHistory(C1PreviewPane pane) { this.pane = pane; }
        protected override void ClearItems() { base.ClearItems(); pane.historyIndex = -1; }
    }

    /// <summary>The pane showing the rendered pages.</summary>
    public class C1PreviewPane : ScrollableControl, System.ComponentModel.ISupportInitialize
    {
        const int Gap = 10;
        public void BeginInit() { }
        public void EndInit() { }
        readonly List<Image> pages = new List<Image>();
        object document;
        int startPage, cols = 1;
        float zoom = 1f;
        ZoomModeEnum zoomMode = ZoomModeEnum.Custom;
        bool continuous = true, restoring;
        Point dragFrom;
        internal int historyIndex = -1;

        public C1PreviewPane()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            HistoryOptions = new HistoryOptions { SavedActions = HistorySavedActionsEnum.All };
            ViewHistory = new ViewHistory(this);
            Pages = pages.AsReadOnly();
        }

        internal event EventHandler PagesChanged, StartPageChanged;

        public ReadOnlyCollection<Image> Pages { get; private set; }
        public HistoryOptions HistoryOptions { get; private set; }
        public ViewHistory ViewHistory { get; private set; }
        /// <summary>
        /// IntegrateExternalTools, PrintingLayout and PageLayout are only stored here and never
        /// read, so setting them does not change the view, unlike the library, where these settings
        /// affect the preview.
        /// </summary>
        public bool IntegrateExternalTools { get; set; }
        public bool PrintingLayout { get; set; }
        public PageLayoutEnum PageLayout { get; set; }
        public MouseModeEnum MouseMode { get; set; }

        /// <summary>A PrintDocument, or an object (a report) whose Document property is one.</summary>
        public object Document
        {
            get { return document; }
            set { document = value; Render(); if (ViewHistory.Count == 0) AddCurrentViewStateToHistory(HistorySavedActionsEnum.All, "Open Document", true); }
        }

        internal PrintDocument PrintDoc
        {
            get
            {
                var d = document as PrintDocument;
                if (d != null || document == null) return d;
                var p = document.GetType().GetProperty("Document");
                return p == null ? null : p.GetValue(document, null) as PrintDocument;
            }
        }

        public PageSettings PageSettings
        {
            set { var d = PrintDoc; if (d != null && value != null) d.DefaultPageSettings = value; Render(); }
        }

        /// <summary>Shows the page setup dialog for the document; true (and the pages redone) when accepted.</summary>
        public bool PageSetup()
        {
            var d = PrintDoc;
            if (d == null) return false;
            try
            {
                using (var dlg = new PageSetupDialog { Document = d })
                    if (dlg.ShowDialog(this) != DialogResult.OK) return false;
            }
            catch (InvalidPrinterException ex) { MessageBox.Show(ex.Message, "Page Setup"); return false; }
            Render();
            return true;
        }

        public int StartPageIdx
        {
            get { return startPage; }
            set
            {
                int v = Math.Max(0, Math.Min(value, pages.Count - 1));
                bool changed = v != startPage;
                startPage = v;
                if (continuous) ScrollToPage(v); else { Relayout(); AutoScrollPosition = new Point(-AutoScrollPosition.X, 0); }
                if (changed) { Record(HistorySavedActionsEnum.CurrentPage, "Page " + (v + 1)); if (StartPageChanged != null) StartPageChanged(this, EventArgs.Empty); }
            }
        }

        public void DoGoNextPage() { StartPageIdx = startPage + 1; }
        public void DoGoPreviousPage() { StartPageIdx = startPage - 1; }

        public float ZoomFactor
        {
            get { return zoom; }
            set { if (value <= 0) return; zoomMode = ZoomModeEnum.Custom; SetZoom(value); }
        }

        public ZoomModeEnum ZoomMode
        {
            get { return zoomMode; }
            set { zoomMode = value; if (value != ZoomModeEnum.Custom) SetZoom(FitZoom()); }
        }

        public int Cols
        {
            get { return cols; }
            set { int v = Math.Max(1, value); if (v == cols) return; cols = v; Relayout(); if (continuous) ScrollToPage(startPage); Record(HistorySavedActionsEnum.Cols, v + (v == 1 ? " page" : " pages") + " across"); }
        }

        public bool Continuous
        {
            get { return continuous; }
            set { if (value == continuous) return; continuous = value; Relayout(); if (continuous) ScrollToPage(startPage); Record(HistorySavedActionsEnum.ViewMode, value ? "Continuous view" : "Single page view"); }
        }

        // ---- history ----
        public int CurrentHistoryEntryIndex { get { return historyIndex; } }

        public ViewHistoryItem CurrentHistoryEntry
        {
            set { int i = ViewHistory.IndexOf(value); if (i >= 0) { historyIndex = i; Apply(value); } }
        }

        /// <summary>Adds the current view as a history entry; with dropForward the entries after the current one go first.</summary>
        public void AddCurrentViewStateToHistory(HistorySavedActionsEnum actions, string caption, bool dropForward)
        {
            if (dropForward) while (ViewHistory.Count > historyIndex + 1) ViewHistory.RemoveAt(ViewHistory.Count - 1);
            ViewHistory.Insert(historyIndex + 1, new ViewHistoryItem { Caption = caption, Page = startPage, Cols = cols, Zoom = zoom, ZoomMode = zoomMode, Continuous = continuous });
            historyIndex++;
        }

        public void DoGoHistoryBack() { if (historyIndex > 0) CurrentHistoryEntry = ViewHistory[historyIndex - 1]; }
        public void DoGoHistoryForward() { if (historyIndex < ViewHistory.Count - 1) CurrentHistoryEntry = ViewHistory[historyIndex + 1]; }

        void Record(HistorySavedActionsEnum kind, string caption)
        {
            if (!restoring && document != null && (HistoryOptions.SavedActions & kind) != 0) AddCurrentViewStateToHistory(kind, caption, true);
        }

        void Apply(ViewHistoryItem v)
        {
            restoring = true;
            try
            {
                cols = v.Cols; continuous = v.Continuous; zoomMode = v.ZoomMode;
                SetZoom(v.ZoomMode == ZoomModeEnum.Custom ? v.Zoom : FitZoom());
                StartPageIdx = v.Page;
            }
            finally { restoring = false; }
        }

        // ---- rendering ----
        static void Call(PrintDocument d, string method, EventArgs e)
        {
            typeof(PrintDocument).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { e });
        }

        /// <summary>Prints the document into page images, as a print controller would for a printer.</summary>
        void Render()
        {
            foreach (var p in pages) p.Dispose();
            pages.Clear();
            var d = PrintDoc;
            if (d != null)
            {
                try
                {
                    var pe = new PrintEventArgs();
                    Call(d, "OnBeginPrint", pe);
                    bool more = !pe.Cancel;
                    while (more && pages.Count < 5000)
                    {
                        var ps = (PageSettings)d.DefaultPageSettings.Clone();
                        var q = new QueryPageSettingsEventArgs(ps);
                        Call(d, "OnQueryPageSettings", q);
                        ps = q.PageSettings;
                        var paper = ps.PaperSize;
                        var m = ps.Margins;
                        int w = ps.Landscape ? paper.Height : paper.Width, h = ps.Landscape ? paper.Width : paper.Height;
                        var bmp = new Bitmap(Math.Max(1, w), Math.Max(1, h), PixelFormat.Format24bppRgb);
                        bmp.SetResolution(100, 100);
                        PrintPageEventArgs e;
                        using (var g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            var bounds = new Rectangle(0, 0, w, h);
                            var marg = new Rectangle(m.Left, m.Top, w - m.Left - m.Right, h - m.Top - m.Bottom);
                            e = new PrintPageEventArgs(g, marg, bounds, ps);
                            Call(d, "OnPrintPage", e);
                        }
                        if (e.Cancel) { bmp.Dispose(); break; }
                        pages.Add(bmp);
                        more = e.HasMorePages;
                    }
                    Call(d, "OnEndPrint", new PrintEventArgs());
                }
                catch (TargetInvocationException ex) { MessageBox.Show((ex.InnerException ?? ex).Message, "Preview"); }
            }
            startPage = Math.Max(0, Math.Min(startPage, pages.Count - 1));
            if (zoomMode != ZoomModeEnum.Custom) zoom = FitZoom();
            Relayout();
            if (PagesChanged != null) PagesChanged(this, EventArgs.Empty);
        }

        // ---- layout and painting ----
        float Dpi { get { if (!IsHandleCreated) return 96f; using (var g = CreateGraphics()) return g.DpiX; } }
        float PixelScale { get { return zoom * Dpi / 100f; } }

        // Page images are 100 dpi: their size is the page size in 1/100 inch.
        Size Shown(int i, float s) { return new Size((int)(pages[i].Width * s), (int)(pages[i].Height * s)); }

        float FitZoom()
        {
            if (pages.Count == 0) return zoom;
            float dpi = Dpi / 100f;
            var c = ClientSize;
            var p = pages[Math.Min(startPage, pages.Count - 1)].Size;
            float fw = (c.Width - 2 * Gap - SystemInformation.VerticalScrollBarWidth) / (float)(p.Width * dpi);
            float fh = (c.Height - 2 * Gap) / (float)(p.Height * dpi);
            return Math.Max(0.05f, Math.Min(fw, fh));
        }

        void SetZoom(float z)
        {
            if (Math.Abs(z - zoom) < 0.0001f) { Relayout(); return; }
            zoom = z;
            Relayout();
            if (continuous) ScrollToPage(startPage);
            Record(HistorySavedActionsEnum.ViewMode, "Zoom " + Math.Round(z * 100) + "%");
        }

        // Page rectangles in scrolled-content coordinates.
        List<Rectangle> PageRects()
        {
            var list = new List<Rectangle>();
            float s = PixelScale;
            int first = continuous ? 0 : startPage, last = continuous ? pages.Count : Math.Min(pages.Count, startPage + cols);
            int y = Gap, rowH = 0, x = Gap, n = 0, width = 0;
            for (int i = 0; i < pages.Count; i++)
            {
                if (i < first || i >= last) { list.Add(Rectangle.Empty); continue; }
                var sz = Shown(i, s);
                if (n > 0 && n % cols == 0) { y += rowH + Gap; rowH = 0; x = Gap; }
                list.Add(new Rectangle(x, y, sz.Width, sz.Height));
                x += sz.Width + Gap; rowH = Math.Max(rowH, sz.Height); width = Math.Max(width, x); n++;
            }
            // Rows narrower than the pane are centred.
            int off = Math.Max(0, (ClientSize.Width - width) / 2);
            for (int i = 0; i < list.Count; i++) if (!list[i].IsEmpty) list[i] = new Rectangle(list[i].X + off, list[i].Y, list[i].Width, list[i].Height);
            return list;
        }

        void Relayout()
        {
            var l = PageRects();
            int w = 0, h = 0;
            foreach (var r in l) if (!r.IsEmpty) { w = Math.Max(w, r.Right + Gap); h = Math.Max(h, r.Bottom + Gap); }
            AutoScrollMinSize = new Size(w, h);
            Invalidate();
        }

        void ScrollToPage(int i)
        {
            var l = PageRects();
            if (i >= 0 && i < l.Count) AutoScrollPosition = new Point(-AutoScrollPosition.X, l[i].Y - Gap);
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            SyncStartPage();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SyncStartPage();
        }

        // In continuous view the start page follows scrolling: the first page reaching the top half.
        void SyncStartPage()
        {
            if (!continuous) return;
            var l = PageRects();
            int top = -AutoScrollPosition.Y;
            for (int i = 0; i < l.Count; i++)
                if (!l[i].IsEmpty && l[i].Bottom > top + ClientSize.Height / 3)
                {
                    if (i != startPage) { startPage = i; if (StartPageChanged != null) StartPageChanged(this, EventArgs.Empty); }
                    break;
                }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (zoomMode != ZoomModeEnum.Custom) zoom = FitZoom();
            Relayout();
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); dragFrom = e.Location; }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // With SelectTextTool this only switches the cursor to an I-beam, and no text can be
            // selected or copied, unlike the library's select-text tool, which selects text on the
            // page.
            Cursor = MouseMode == MouseModeEnum.SelectTextTool ? Cursors.IBeam : Cursors.Hand;
            if (e.Button == MouseButtons.Left && MouseMode == MouseModeEnum.HandTool)
            {
                AutoScrollPosition = new Point(-AutoScrollPosition.X - (e.X - dragFrom.X), -AutoScrollPosition.Y - (e.Y - dragFrom.Y));
                dragFrom = e.Location;
                SyncStartPage();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var l = PageRects();
            var g = e.Graphics;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].IsEmpty) continue;
                var r = l[i]; r.Offset(AutoScrollPosition);
                if (!r.IntersectsWith(e.ClipRectangle)) continue;
                g.FillRectangle(Brushes.DimGray, r.X + 3, r.Y + 3, r.Width, r.Height);
                g.DrawImage(pages[i], r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }
    }

    /// <summary>Page thumbnails; choosing one goes to that page.</summary>
    public class C1PreviewThumbnailView : ListView
    {
        internal C1PreviewPane Pane;
        bool syncing;
        public C1PreviewThumbnailView() { View = View.LargeIcon; MultiSelect = false; HideSelection = false; }
        public bool UseImageAsThumbnail { get; set; }

        internal void Fill()
        {
            BeginUpdate();
            Items.Clear();
            var old = LargeImageList;
            LargeImageList = new ImageList { ImageSize = new Size(96, 124), ColorDepth = ColorDepth.Depth24Bit };
            if (old != null) old.Dispose();
            for (int i = 0; i < Pane.Pages.Count; i++)
            {
                var img = Pane.Pages[i];
                var th = new Bitmap(96, 124);
                using (var g = Graphics.FromImage(th))
                {
                    g.Clear(BackColor);
                    float f = Math.Min(94f / img.Width, 122f / img.Height);
                    var r = new Rectangle((int)(48 - img.Width * f / 2), (int)(62 - img.Height * f / 2), (int)(img.Width * f), (int)(img.Height * f));
                    g.DrawImage(img, r);
                    g.DrawRectangle(Pens.Gray, r);
                }
                LargeImageList.Images.Add(th);
                Items.Add(new ListViewItem((i + 1).ToString(), i));
            }
            EndUpdate();
            Sync();
        }

        internal void Sync()
        {
            int i = Pane.StartPageIdx;
            if (i >= Items.Count || (SelectedIndices.Count == 1 && SelectedIndices[0] == i)) return;
            syncing = true;
            try { Items[i].Selected = true; Items[i].EnsureVisible(); } finally { syncing = false; }
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (!syncing && e.IsSelected) Pane.StartPageIdx = e.ItemIndex;
            base.OnItemSelectionChanged(e);
        }
    }

    // ---- the (hidden) toolbar ----
    public class FileToolBar
    {
        /// <summary>
        /// These tool strip items are created but never put on any tool strip or shown, and nothing
        /// is wired to their clicks, so setting their text, tool tips or visibility has no visible
        /// effect, unlike the library's tool bars.
        /// </summary>
        public ToolStripButton Open = new ToolStripButton(), PageSetup = new ToolStripButton(), Print = new ToolStripButton(), Reflow = new ToolStripButton(), Save = new ToolStripButton();
    }
    public class NavigationToolBar
    {
        public ToolStripButton GoFirst = new ToolStripButton(), GoLast = new ToolStripButton(), GoNext = new ToolStripButton(), GoPrev = new ToolStripButton();
        public ToolStripSplitButton HistoryNext = new ToolStripSplitButton(), HistoryPrev = new ToolStripSplitButton();
        public ToolStripLabel LblOfPages = new ToolStripLabel(), LblPage = new ToolStripLabel();
        public ToolStripTextBox PageNo = new ToolStripTextBox();
        public string ToolTipPageNo { get; set; }
    }
    public class PageToolBar
    {
        public ToolStripButton Continuous = new ToolStripButton(), Facing = new ToolStripButton(), FacingContinuous = new ToolStripButton(), Single = new ToolStripButton();
    }
    public class TextToolBar
    {
        public ToolStripButton Find = new ToolStripButton(), Hand = new ToolStripButton(), SelectText = new ToolStripButton();
    }
    public class ZoomToolBar
    {
        public ToolStripDropDownButton DropZoomFactor = new ToolStripDropDownButton();
        public ToolStripTextBox ZoomFactor = new ToolStripTextBox();
        public ToolStripButton ZoomIn = new ToolStripButton(), ZoomOut = new ToolStripButton();
        public ToolStripMenuItem ZoomInTool = new ToolStripMenuItem(), ZoomOutTool = new ToolStripMenuItem();
        public ToolStripSplitButton ZoomTool = new ToolStripSplitButton();
        public string ToolTipToolZoomIn { get; set; }
        public string ToolTipToolZoomOut { get; set; }
        public string ToolTipZoomFactor { get; set; }
    }
    public class PreviewToolBars
    {
        public FileToolBar File { get; private set; }
        public NavigationToolBar Navigation { get; private set; }
        public PageToolBar Page { get; private set; }
        public TextToolBar Text { get; private set; }
        public ZoomToolBar Zoom { get; private set; }
        internal PreviewToolBars() { File = new FileToolBar(); Navigation = new NavigationToolBar(); Page = new PageToolBar(); Text = new TextToolBar(); Zoom = new ZoomToolBar(); }
    }

    /// <summary>Page thumbnails / outline on the left, the pages, a search panel on the right; the
    /// program hides the tool bar and the status bar, which are not shown here.</summary>
    public class C1PrintPreviewControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly TabControl navigation = new TabControl { Dock = DockStyle.Left, Width = 185 };
        readonly Splitter splitter = new Splitter { Dock = DockStyle.Left };

        public C1PrintPreviewControl()
        {
            PreviewPane = new C1PreviewPane { Dock = DockStyle.Fill };
            PreviewThumbnailView = new C1PreviewThumbnailView { Pane = PreviewPane, Dock = DockStyle.Fill };
            // The outline tree is created empty and nothing here ever fills it, whereas the
            // library fills its outline view from the document's outline.
            PreviewOutlineView = new TreeView { Dock = DockStyle.Fill };
            // The search panel here is a plain Panel that starts hidden and has no search controls
            // or search logic, unlike the library's text search panel.
            PreviewTextSearchPanel = new Panel { Dock = DockStyle.Right, Width = 200, Visible = false };
            ToolBars = new PreviewToolBars();
            var thumbs = new TabPage("Pages"); thumbs.Controls.Add(PreviewThumbnailView);
            var outline = new TabPage("Outline"); outline.Controls.Add(PreviewOutlineView);
            navigation.TabPages.Add(thumbs); navigation.TabPages.Add(outline);
            Controls.Add(PreviewPane);
            Controls.Add(PreviewTextSearchPanel);
            Controls.Add(splitter);
            Controls.Add(navigation);
            PreviewPane.PagesChanged += (s, e) => PreviewThumbnailView.Fill();
            PreviewPane.StartPageChanged += (s, e) => PreviewThumbnailView.Sync();
        }

        public C1PreviewPane PreviewPane { get; private set; }
        public C1PreviewThumbnailView PreviewThumbnailView { get; private set; }
        public TreeView PreviewOutlineView { get; private set; }
        public Panel PreviewTextSearchPanel { get; private set; }
        public PreviewToolBars ToolBars { get; private set; }
        /// <summary>
        /// AvailablePreviewActions is only stored, and no action is enabled or disabled by it,
        /// whereas in the library these flags decide which preview actions are offered.
        /// </summary>
        public C1PreviewActionFlags AvailablePreviewActions { get; set; }
        /// <summary>
        /// StatusBarVisible is only stored, and no status bar is ever created, whereas the library
        /// shows or hides its status bar with this property.
        /// </summary>
        public bool StatusBarVisible { get; set; }
    }
}
