// Stand-in for the ComponentOne report engine, which can't be had: its renderer is not rebuilt.
// ReportPrintDocument (the report's Document) lays the visible sections out on pages (report
// header, page header/footer, group headers/footers, one detail band per Recordset row or one
// without data) and draws each visible field as its text in a box at its twip position
// (1440 twips = 1 inch); RenderText writes the same pages as plain text. FieldPainter draws one
// field (also usable by a design surface).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using C1.C1Report;

namespace C1.C1Preview
{
    /// <summary>The report's Document: a PrintDocument whose pages are the plain rendering.</summary>
    public class ReportPrintDocument : PrintDocument
    {
        private readonly C1Report.C1Report report;
        private List<Page> pages;
        private int next;

        internal ReportPrintDocument(C1Report.C1Report report)
        {
            this.report = report;
            VirtualPrinter.Use(PrinterSettings);
        }

        /// <summary>A band placed on a page: a section (with its data row) at a twip offset from
        /// the page's top-left margin corner.</summary>
        internal sealed class Placed { public Section Section; public DataRow Row; public double X, Y; }
        internal sealed class Page { public List<Placed> Bands = new List<Placed>(); }

        private string written;   // the page settings as last written from the Layout

        static string Snapshot(PageSettings ps)
        {
            try { return ps.Landscape + " " + ps.Margins + " " + ps.PaperSize.Kind + " " + ps.PaperSize.Width + "x" + ps.PaperSize.Height; }
            catch (Exception) { return null; }
        }

        /// <summary>Page settings from the report's Layout; when they were changed since (a page
        /// setup dialog on the Document), the Layout takes the change first.</summary>
        internal void SyncPageSettings()
        {
            VirtualPrinter.Use(PrinterSettings);
            if (written != null && Snapshot(DefaultPageSettings) != written) report.Layout.UpdateFromPrintDoc();
            Layout l = report.Layout;
            DocumentName = report.ReportName ?? "";
            PageSettings ps = DefaultPageSettings;
            ps.Landscape = l.Orientation == OrientationEnum.Landscape;
            ps.Margins = new Margins(H(l.MarginLeft), H(l.MarginRight), H(l.MarginTop), H(l.MarginBottom));
            try
            {
                SizeF paper = l.PaperTwips;
                if (ps.Landscape) paper = new SizeF(paper.Height, paper.Width);
                PaperSize size = new PaperSize(l.PaperSize.ToString(), H(paper.Width), H(paper.Height));
                if (l.PaperSize != PaperKind.Custom) size.RawKind = (int)l.PaperSize;
                ps.PaperSize = size;
            }
            catch (Exception) { }   // no printer installed: keep what is there
            written = Snapshot(ps);
        }

        static int H(double twips) { return (int)Math.Round(twips / 14.4); }   // twips -> 1/100 inch

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            report.Cancel = false;
            report.IsBusy = true;
            report.Page = 0;
            pages = Paginate(report);
            next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (next >= pages.Count) { e.HasMorePages = false; return; }
            report.Page = next + 1;
            // drawn on a 150 dpi bitmap in twips, then placed on the page: scaled text goes
            // wrong on mono's metafile (preview) graphics, images do not
            SizeF paper = report.Layout.PaperTwips;
            const float dpi = 150f;
            using (Bitmap bmp = new Bitmap(Math.Max(1, (int)(paper.Width * dpi / 1440)), Math.Max(1, (int)(paper.Height * dpi / 1440))))
            {
                bmp.SetResolution(dpi, dpi);
                using (Graphics bg = Graphics.FromImage(bmp))
                {
                    bg.Clear(Color.White);
                    bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    bg.PageUnit = GraphicsUnit.Pixel;
                    bg.ScaleTransform(dpi / 1440f, dpi / 1440f);     // world units: twips
                    DrawPage(bg, report, pages, next);
                }
                Graphics g = e.Graphics;
                GraphicsState st = g.Save();
                g.PageUnit = GraphicsUnit.Point;
                g.PageScale = 1f;
                g.DrawImage(bmp, new RectangleF(0, 0, paper.Width / 20f, paper.Height / 20f));
                g.Restore(st);
            }
            next++;
            int max = report.MaxPages;
            e.HasMorePages = next < pages.Count && !report.Cancel && (max <= 0 || next < max);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            report.IsBusy = false;
            pages = null;
        }

        internal static void DrawPage(Graphics g, C1Report.C1Report r, List<Page> pages, int index)
        {
            Layout l = r.Layout;
            float mx = (float)l.MarginLeft, my = (float)l.MarginTop;
            Image pic = l.Picture as Image;
            if (pic != null && (l.PictureShow == PictureShowEnum.AllPages || l.PictureShow == PictureShowEnum.FirstPage && index == 0))
            {
                SizeF paper = l.PaperTwips;
                RectangleF area = new RectangleF(mx, my, paper.Width - mx - (float)l.MarginRight, paper.Height - my - (float)l.MarginBottom);
                C1.Win.C1Report.FieldPainter.DrawPicture(g, pic, area, l.PictureAlign, l.PictureScale);
            }
            Script.Context cx = new Script.Context { Report = r, Page = index + 1, Pages = pages.Count };
            foreach (Placed b in pages[index].Bands)
            {
                cx.Row = b.Row;
                float x = mx + (float)b.X, y = my + (float)b.Y;
                if (b.Section.BackColor.A > 0)
                    using (Brush br = new SolidBrush(b.Section.BackColor))
                        g.FillRectangle(br, x, y, (float)BandWidth(r), (float)b.Section.Height);
                foreach (Field f in b.Section.Fields)
                {
                    if (!f.Visible) continue;
                    RectangleF rc = new RectangleF(x + (float)f.Left, y + (float)f.Top, (float)f.Width, (float)f.Height);
                    // Each field is drawn as plain text in its box, without the report engine's
                    // own rendering of the field (growing to fit, subreports and similar), which
                    // this renderer does not rebuild.
                    C1.Win.C1Report.FieldPainter.Draw(g, f, rc, Script.FieldText(f, cx));
                }
            }
        }

        static double BandWidth(C1Report.C1Report r)
        {
            Layout l = r.Layout;
            return l.Width > 0 ? l.Width : l.PaperTwips.Width - l.MarginLeft - l.MarginRight;
        }

        /// <summary>Lays the visible sections out on pages.</summary>
        internal static List<Page> Paginate(C1Report.C1Report r)
        {
            Layout l = r.Layout;
            SizeF paper = l.PaperTwips;
            // Every band takes exactly its designed Section.Height, and CanGrow and CanShrink on
            // fields and sections are never applied, so a long text is clipped by its box rather
            // than pushing later bands down as the C1Report engine does.
            double pageH = Math.Max(720, paper.Height - l.MarginTop - l.MarginBottom);
            double pageW = Math.Max(720, paper.Width - l.MarginLeft - l.MarginRight);
            Section ph = r.Sections[SectionTypeEnum.PageHeader], pf = r.Sections[SectionTypeEnum.PageFooter];
            double footH = pf.Visible && l.PageFooter != HdrFtrEnum.NoPages ? pf.Height : 0;

            List<Page> pages = new List<Page>();
            Page page = null;
            double y = 0, x = 0, rowH = 0;
            bool content = false;
            Action newPage = () =>
            {
                page = new Page();
                pages.Add(page);
                y = 0; x = 0; rowH = 0; content = false;
                if (ph.Visible && l.PageHeader != HdrFtrEnum.NoPages && !(pages.Count == 1 && (l.PageHeader == HdrFtrEnum.NotWithReportHdr || l.PageHeader == HdrFtrEnum.NotWithReportHdrFtr)))
                {
                    page.Bands.Add(new Placed { Section = ph, Y = 0 });
                    y = ph.Height;
                }
            };
            Action<Section, DataRow, bool> place = (s, row, across) =>
            {
                if (!s.Visible) return;
                if ((s.ForcePageBreak == ForcePageBreakEnum.Before || s.ForcePageBreak == ForcePageBreakEnum.BeforeAndAfter) && content) newPage();
                int cols = Math.Max(1, l.Columns);
                double colW = (l.Width > 0 ? l.Width : pageW / cols) + l.LabelSpacingX;
                if (across && cols > 1 && x > 0 && x + colW <= pageW + 1 && s.Height <= rowH)
                {
                    page.Bands.Add(new Placed { Section = s, Row = row, X = x, Y = y - rowH });
                    x += colW;
                }
                else
                {
                    if (content && y + s.Height > pageH - footH) newPage();
                    page.Bands.Add(new Placed { Section = s, Row = row, X = 0, Y = y });
                    x = across && cols > 1 ? colW : 0;
                    rowH = across && cols > 1 ? s.Height + l.LabelSpacingY : 0;
                    y += across && cols > 1 ? s.Height + l.LabelSpacingY : s.Height;
                    content = true;
                }
                if (s.ForcePageBreak == ForcePageBreakEnum.After || s.ForcePageBreak == ForcePageBreakEnum.BeforeAndAfter) newPage();
            };

            newPage();
            place(r.Sections[SectionTypeEnum.Header], null, false);

            List<DataRow> rows = new List<DataRow>();
            DataTable t = r.DataSource.Table;
            if (t != null) foreach (DataRow dr in t.Rows) if (dr.RowState != DataRowState.Deleted) rows.Add(dr);
            List<Group> groups = new List<Group>();
            foreach (Group g in r.Groups)
                if (t != null && !string.IsNullOrEmpty(g.GroupBy) && t.Columns.Contains(g.GroupBy)) groups.Add(g);
            if (groups.Count > 0)
                rows.Sort((a, b) =>
                {
                    foreach (Group g in groups)
                    {
                        if (g.Sort == SortEnum.NoSort) continue;
                        int c = Comparer<object>.Default.Compare(Key(a, g), Key(b, g));
                        if (c != 0) return g.Sort == SortEnum.Descending ? -c : c;
                    }
                    return 0;
                });
            Section detail = r.Sections[SectionTypeEnum.Detail];
            if (rows.Count == 0) place(detail, null, true);
            for (int i = 0; i < rows.Count; i++)
            {
                int changed = groups.Count;     // first group level whose value changes here
                for (int k = 0; k < groups.Count && i > 0; k++)
                    if (!Equals(Key(rows[i], groups[k]), Key(rows[i - 1], groups[k]))) { changed = k; break; }
                if (i == 0) changed = 0;
                if (i > 0) for (int k = groups.Count - 1; k >= changed; k--) place(groups[k].SectionFooter, rows[i - 1], false);
                for (int k = changed; k < groups.Count; k++) place(groups[k].SectionHeader, rows[i], false);
                place(detail, rows[i], true);
            }
            if (rows.Count > 0) for (int k = groups.Count - 1; k >= 0; k--) place(groups[k].SectionFooter, rows[rows.Count - 1], false);
            place(r.Sections[SectionTypeEnum.Footer], rows.Count > 0 ? rows[rows.Count - 1] : null, false);

            if (footH > 0)
                for (int p = 0; p < pages.Count; p++)
                    if (!(p == pages.Count - 1 && (l.PageFooter == HdrFtrEnum.NotWithReportFtr || l.PageFooter == HdrFtrEnum.NotWithReportHdrFtr)))
                        pages[p].Bands.Add(new Placed { Section = pf, Y = pageH - footH });
            // a page break after the last band leaves an empty last page
            if (pages.Count > 1 && pages[pages.Count - 1].Bands.TrueForAll(b => b.Section == ph || b.Section == pf))
                pages.RemoveAt(pages.Count - 1);
            return pages;
        }

        static object Key(DataRow row, Group g)
        {
            object v = row[g.GroupBy];
            return v == DBNull.Value ? null : v;
        }

        /// <summary>The plain rendering as text: fields' texts at their positions on a character
        /// grid (120 twips a column, 240 a line), pages separated by form feeds.</summary>
        internal static string RenderText(C1Report.C1Report r)
        {
            List<Page> pages = Paginate(r);
            StringBuilder sb = new StringBuilder();
            Script.Context cx = new Script.Context { Report = r, Pages = pages.Count };
            for (int p = 0; p < pages.Count; p++)
            {
                cx.Page = p + 1;
                r.Page = p + 1;
                List<char[]> lines = new List<char[]>();
                foreach (Placed b in pages[p].Bands)
                {
                    cx.Row = b.Row;
                    foreach (Field f in b.Section.Fields)
                    {
                        if (!f.Visible) continue;
                        string text = Script.FieldText(f, cx);
                        int row = (int)Math.Round((b.Y + f.Top) / 240), col = (int)Math.Round((b.X + f.Left) / 120);
                        int width = Math.Max(1, (int)Math.Round(f.Width / 120));
                        string[] parts = text.Replace("\r", "").Split('\n');
                        for (int k = 0; k < parts.Length; k++)
                        {
                            while (lines.Count <= row + k) lines.Add(new char[0]);
                            string s = parts[k].Length > width ? parts[k].Substring(0, width) : parts[k];
                            char[] line = lines[row + k];
                            if (line.Length < col + s.Length)
                            {
                                char[] grown = new char[col + s.Length];
                                for (int c = 0; c < grown.Length; c++) grown[c] = c < line.Length ? line[c] : ' ';
                                line = lines[row + k] = grown;
                            }
                            s.CopyTo(0, line, col, s.Length);
                        }
                    }
                }
                if (p > 0) sb.Append('\f');
                foreach (char[] line in lines) sb.Append(new string(line).TrimEnd()).Append("\r\n");
            }
            return sb.ToString();
        }
    }
}

namespace C1.Win.C1Report
{
    /// <summary>Draws one report field on a Graphics whose world units are twips (scale it, e.g.
    /// g.ScaleTransform(zoom * g.DpiX / 1440f, ...) in pixel units): back colour, picture, line or
    /// border, check box, then its text in the box (rc in twips).</summary>
    public static class FieldPainter
    {
        internal static void Draw(Graphics g, Field f, RectangleF rc, string text)
        {
            if (f.BackColor.A > 0)
                using (Brush b = new SolidBrush(f.BackColor)) g.FillRectangle(b, rc);
            Image pic = f.Picture as Image;
            if (pic != null) DrawPicture(g, pic, rc, f.PictureAlign, f.PictureScale);
            float lw = (float)Math.Max(f.LineWidth, 0);
            if (f.LineSlant != LineSlantEnum.None)
            {
                using (Pen p = Pen(f, lw))
                    if (f.LineSlant == LineSlantEnum.Down) g.DrawLine(p, rc.Left, rc.Top, rc.Right, rc.Bottom);
                    else g.DrawLine(p, rc.Left, rc.Bottom, rc.Right, rc.Top);
                return;
            }
            if (f.BorderStyle != BorderStyleEnum.None)
                using (Pen p = Pen(f, lw)) g.DrawRectangle(p, rc.X, rc.Y, rc.Width, rc.Height);
            RectangleF inner = RectangleF.FromLTRB(rc.Left + (float)f.MarginLeft, rc.Top + (float)f.MarginTop,
                rc.Right - (float)f.MarginRight, rc.Bottom - (float)f.MarginBottom);
            if (f.CheckBox != CheckBoxEnum.None)
            {
                float s = Math.Min(inner.Height, 200f);
                RectangleF box = new RectangleF(inner.X, inner.Y + (inner.Height - s) / 2, s, s);
                using (Pen p = new Pen(f.ForeColor, 0)) g.DrawRectangle(p, box.X, box.Y, box.Width, box.Height);
                bool on = text == "-1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text == "1";
                if (on)
                    using (Pen p = new Pen(f.ForeColor, s / 8))
                        if (f.CheckBox == CheckBoxEnum.CrossMark) { g.DrawLine(p, box.Left, box.Top, box.Right, box.Bottom); g.DrawLine(p, box.Left, box.Bottom, box.Right, box.Top); }
                        else g.DrawLines(p, new[] { new PointF(box.Left + s * .2f, box.Top + s * .5f), new PointF(box.Left + s * .45f, box.Bottom - s * .2f), new PointF(box.Right - s * .15f, box.Top + s * .15f) });
                if (f.Calculated) return;
                inner = RectangleF.FromLTRB(box.Right + 60, inner.Top, inner.Right, inner.Bottom);
            }
            if (string.IsNullOrEmpty(text) || inner.Width <= 0 || inner.Height <= 0) return;
            using (Font font = f.Font.ToTwipsFont())
            using (Brush b = new SolidBrush(f.ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                int a = (int)f.Align;
                sf.Alignment = a % 4 == 1 ? StringAlignment.Center : a % 4 == 2 ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = a / 4 == 1 ? StringAlignment.Center : a / 4 == 2 ? StringAlignment.Far : StringAlignment.Near;
                if (!f.WordWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                if (f.TextDirection != TextDirectionEnum.None) sf.FormatFlags |= StringFormatFlags.DirectionVertical;
                g.DrawString(text, font, b, inner, sf);
            }
        }

        static Pen Pen(Field f, float width)
        {
            Pen p = new Pen(f.BorderColor, width);
            switch (f.BorderStyle)
            {
                case BorderStyleEnum.Dash: p.DashStyle = DashStyle.Dash; break;
                case BorderStyleEnum.Dot: p.DashStyle = DashStyle.Dot; break;
                case BorderStyleEnum.DashDot: p.DashStyle = DashStyle.DashDot; break;
                case BorderStyleEnum.DashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
            }
            return p;
        }

        /// <summary>Draws a picture in a box: Stretch fills it, Scale fits it keeping its shape,
        /// Tile repeats it, Clip/None draw it at its size (1 pixel = 15 twips) where aligned.</summary>
        internal static void DrawPicture(Graphics g, Image img, RectangleF rc, PictureAlignEnum align, PictureScaleEnum scale)
        {
            GraphicsState st = g.Save();
            g.IntersectClip(rc);
            SizeF size = new SizeF(img.Width * 15f, img.Height * 15f);
            if (scale == PictureScaleEnum.Stretch) { g.DrawImage(img, rc); g.Restore(st); return; }
            if (scale == PictureScaleEnum.Scale)
            {
                float k = Math.Min(rc.Width / size.Width, rc.Height / size.Height);
                size = new SizeF(size.Width * k, size.Height * k);
            }
            if (scale == PictureScaleEnum.Tile)
            {
                for (float y = rc.Top; y < rc.Bottom; y += size.Height)
                    for (float x = rc.Left; x < rc.Right; x += size.Width)
                        g.DrawImage(img, x, y, size.Width, size.Height);
                g.Restore(st);
                return;
            }
            int a = align == PictureAlignEnum.None ? 0 : (int)align - 1;   // LeftTop .. RightBottom
            float px = a % 3 == 0 ? rc.Left : a % 3 == 1 ? rc.Left + (rc.Width - size.Width) / 2 : rc.Right - size.Width;
            float py = a / 3 == 0 ? rc.Top : a / 3 == 1 ? rc.Top + (rc.Height - size.Height) / 2 : rc.Bottom - size.Height;
            g.DrawImage(img, px, py, size.Width, size.Height);
            g.Restore(st);
        }
    }
}
