// Stand-in for the ComponentOne report designer control, which can't be had: a plain design
// surface that shows a C1Report's visible sections as bands and their fields as boxes, and lets
// the mouse select, move, size and create fields.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1ReportDesigner.Util;

namespace C1.Win.C1ReportDesigner
{
    using C1Report = global::C1.C1Report.C1Report;

    public enum AlignOperationEnum
    {
        Left, Right, CenterHorizontally, Top, Bottom, CenterVertically, BringToFront, SendToBack,
        AlignToGrid, SizeToGrid, Tallest, Shortest, Widest, Narrowest, ArrangeFieldsAsTable,
        EqualHorizontalSpacing, IncreaseHorizontalSpacing, DecreaseHorizontalSpacing,
        EqualVerticalSpacing, IncreaseVerticalSpacing, DecreaseVerticalSpacing
    }

    public delegate void CreateFieldEventHandler(object sender, CreateFieldEventArgs e);

    public class CreateFieldEventArgs : EventArgs
    {
        internal CreateFieldEventArgs(Section section, Rectangle bounds) { Section = section; FieldBounds = bounds; }
        public Section Section { get; }
        /// <summary>Bounds of the new field in twips, relative to the section.</summary>
        public Rectangle FieldBounds { get; }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(Section section, Field field) { Section = section; Field = field; }
        internal Section Section;
        public Field Field { get; }
    }

    public class C1ReportDesigner : UserControl
    {
        internal const double GridTwips = 180;     // grid spacing: 1/8 inch
        const int StripHeight = 18;                // height of a section's title strip in pixels
        const int Grip = 5;                        // size of a selection handle in pixels

        C1Report _report;
        float _zoom = 1f;
        readonly List<Field> _fields = new List<Field>();
        Section _section;
        object _createFieldInfo;
        ScrollBars _scrollBars;

        // mouse drag state
        enum Drag { None, Move, Size, Create }
        Drag _drag;
        Point _start, _current;
        Section _dragSection;
        Rectangle _dragBody;
        double[][] _orig;
        bool _moved;

        public C1ReportDesigner()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.AppWorkspace;
            Grid = new GridSettings(this);
            ClipboardHandler = new ClipboardHandler(this);
            UndoStack = new UndoStack(this);
        }

        public event EventHandler SelectionChanged;
        public event EventHandler ValuesChanged;
        public event CreateFieldEventHandler CreateField;

        public GridSettings Grid { get; }
        public ClipboardHandler ClipboardHandler { get; }
        public UndoStack UndoStack { get; }

        public C1Report Report
        {
            get { return _report; }
            set
            {
                _report = value;
                _fields.Clear();
                _section = null;
                _drag = Drag.None;
                UndoStack.Clear();
                Invalidate();
                OnSelectionChanged();
            }
        }

        public float ZoomFactor
        {
            get { return _zoom; }
            set { _zoom = value; Invalidate(); }
        }

        public Field[] SelectedFields
        {
            get { return _fields.ToArray(); }
            set
            {
                List<Field> list = new List<Field>(value ?? new Field[0]);   // null: none
                SetSelection(list, list.Count > 0 ? list[0].owner : _section);
            }
        }

        /// <summary>Setting another section clears the selected fields.</summary>
        public Section SelectedSection
        {
            get { return _section; }
            set { if (value != _section) SetSelection(new List<Field>(), value); }
        }

        // SelectionChanged is raised only when the selection really changes
        void SetSelection(List<Field> fields, Section section)
        {
            bool same = section == _section && fields.Count == _fields.Count;
            for (int i = 0; same && i < fields.Count; i++) same = fields[i] == _fields[i];
            if (same) return;
            _fields.Clear();
            _fields.AddRange(fields);
            _section = section;
            Invalidate();
            OnSelectionChanged();
        }

        /// <summary>When set, the next drag or click on a section raises CreateField, then this clears.</summary>
        public object CreateFieldInfo
        {
            get { return _createFieldInfo; }
            set { _createFieldInfo = value; Cursor = value != null ? Cursors.Cross : Cursors.Default; }
        }

        /// <summary>Keeps fields from being moved or sized with the mouse.</summary>
        public bool Locked { get; set; }

        bool _showSub;
        /// <summary>Draws the fields of subreports inside their subreport fields.</summary>
        public bool ShowSubreportContent
        {
            get { return _showSub; }
            set { _showSub = value; Invalidate(); }
        }

        public ScrollBars ScrollBars
        {
            get { return _scrollBars; }
            set { _scrollBars = value; AutoScroll = value != ScrollBars.None; }
        }

        Border3DStyle _border = Border3DStyle.Etched;
        public Border3DStyle BorderStyleSection
        {
            get { return _border; }
            set { _border = value; Invalidate(); }
        }

        Color _groupColor = SystemColors.ControlText;
        /// <summary>Colour of the titles of group sections.</summary>
        public Color ForeColorGroup
        {
            get { return _groupColor; }
            set { _groupColor = value; Invalidate(); }
        }

        public HitTestInfo HitTest(int x, int y)
        {
            Point p = new Point(x - AutoScrollPosition.X, y - AutoScrollPosition.Y);
            foreach (Band b in Bands())
            {
                if (!b.Strip.Contains(p) && !b.Body.Contains(p)) continue;
                if (b.Body.Contains(p))
                {
                    List<Field> list = FieldsOf(b.Section);
                    for (int i = list.Count - 1; i >= 0; i--)
                        if (FieldRect(b, list[i]).Contains(p)) return new HitTestInfo(b.Section, list[i]);
                }
                return new HitTestInfo(b.Section, null);
            }
            return new HitTestInfo(null, null);
        }

        /// <summary>Aligns, sizes, spaces or reorders the selected fields.</summary>
        public void AlignSelectedFields(AlignOperationEnum op)
        {
            if (_report == null || _fields.Count == 0) return;
            UndoStack.SaveState();
            if (op == AlignOperationEnum.BringToFront || op == AlignOperationEnum.SendToBack)
            {
                ClipboardHandler.Reorder(op == AlignOperationEnum.BringToFront);   // raises ValuesChanged
                return;
            }
            Field first = _fields[0];
            List<Field> byX = new List<Field>(_fields), byY = new List<Field>(_fields);
            byX.Sort((a, b) => a.Left.CompareTo(b.Left));
            byY.Sort((a, b) => a.Top.CompareTo(b.Top));
            double g = GridTwips;
            switch (op)
            {
                case AlignOperationEnum.Left: foreach (Field f in _fields) f.Left = first.Left; break;
                case AlignOperationEnum.Right: foreach (Field f in _fields) f.Left = first.Left + first.Width - f.Width; break;
                case AlignOperationEnum.CenterHorizontally: foreach (Field f in _fields) f.Left = first.Left + (first.Width - f.Width) / 2; break;
                case AlignOperationEnum.Top: foreach (Field f in _fields) f.Top = first.Top; break;
                case AlignOperationEnum.Bottom: foreach (Field f in _fields) f.Top = first.Top + first.Height - f.Height; break;
                case AlignOperationEnum.CenterVertically: foreach (Field f in _fields) f.Top = first.Top + (first.Height - f.Height) / 2; break;
                case AlignOperationEnum.AlignToGrid:
                    foreach (Field f in _fields) { f.Left = Snap(f.Left); f.Top = Snap(f.Top); }
                    break;
                case AlignOperationEnum.SizeToGrid:
                    foreach (Field f in _fields)
                    {
                        double r = Snap(f.Left + f.Width), btm = Snap(f.Top + f.Height);
                        f.Left = Snap(f.Left); f.Top = Snap(f.Top);
                        f.Width = Math.Max(g, r - f.Left); f.Height = Math.Max(g, btm - f.Top);
                    }
                    break;
                case AlignOperationEnum.Tallest: { double h = 0; foreach (Field f in _fields) h = Math.Max(h, f.Height); foreach (Field f in _fields) f.Height = h; break; }
                case AlignOperationEnum.Shortest: { double h = double.MaxValue; foreach (Field f in _fields) h = Math.Min(h, f.Height); foreach (Field f in _fields) f.Height = h; break; }
                case AlignOperationEnum.Widest: { double w = 0; foreach (Field f in _fields) w = Math.Max(w, f.Width); foreach (Field f in _fields) f.Width = w; break; }
                case AlignOperationEnum.Narrowest: { double w = double.MaxValue; foreach (Field f in _fields) w = Math.Min(w, f.Width); foreach (Field f in _fields) f.Width = w; break; }
                case AlignOperationEnum.ArrangeFieldsAsTable:
                    {
                        // one row: side by side from the leftmost field, at its top, all as tall as the tallest
                        double h = 0, x = byX[0].Left, top = byX[0].Top;
                        foreach (Field f in byX) h = Math.Max(h, f.Height);
                        foreach (Field f in byX) { f.Left = x; f.Top = top; f.Height = h; x += f.Width; }
                        break;
                    }
                case AlignOperationEnum.EqualHorizontalSpacing:
                case AlignOperationEnum.IncreaseHorizontalSpacing:
                case AlignOperationEnum.DecreaseHorizontalSpacing:
                    Space(byX, true, op == AlignOperationEnum.EqualHorizontalSpacing ? 0 : op == AlignOperationEnum.IncreaseHorizontalSpacing ? g : -g);
                    break;
                default:
                    Space(byY, false, op == AlignOperationEnum.EqualVerticalSpacing ? 0 : op == AlignOperationEnum.IncreaseVerticalSpacing ? g : -g);
                    break;
            }
            Invalidate();
            OnValuesChanged();
        }

        // step 0: equal gaps between first and last; else every gap grows by step (never below 0)
        static void Space(List<Field> list, bool horz, double step)
        {
            if (list.Count < 2) return;
            Func<Field, double> pos = f => horz ? f.Left : f.Top, size = f => horz ? f.Width : f.Height;
            Action<Field, double> set = (f, v) => { if (horz) f.Left = v; else f.Top = v; };
            double total = 0;
            foreach (Field f in list) total += size(f);
            Field last = list[list.Count - 1];
            double equal = (pos(last) + size(last) - pos(list[0]) - total) / (list.Count - 1);
            double next = pos(list[0]) + size(list[0]), end = next;   // end: where the previous field ended before the step
            for (int i = 1; i < list.Count; i++)
            {
                double gap = step == 0 ? equal : Math.Max(0, pos(list[i]) - end + step);
                end = pos(list[i]) + size(list[i]);
                double p = next + gap;
                next = p + size(list[i]);
                set(list[i], p);
            }
        }

        static double Snap(double v) { return Math.Round(v / GridTwips) * GridTwips; }

        // sets the report's definition after a clipboard, order or undo step, then selects the given fields
        internal void Reload(System.Xml.XmlDocument doc, List<System.Xml.XmlElement> select)
        {
            int sec = _report.Sections.IndexOf(_section);
            _report.ReportDefinition = doc.OuterXml;
            _fields.Clear();
            if (select != null)
                foreach (System.Xml.XmlElement el in select)
                {
                    Field f = ReportModel.FieldOf(_report, el);
                    if (f != null) _fields.Add(f);
                }
            _section = _fields.Count > 0 ? _fields[0].owner : sec >= 0 && sec < _report.Sections.Count ? _report.Sections[sec] : null;
            Invalidate();
            OnSelectionChanged();
            OnValuesChanged();
        }

        internal void OnSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        internal void OnValuesChanged() { ValuesChanged?.Invoke(this, EventArgs.Empty); }

        // ---- layout: the visible sections as bands, top to bottom ----
        internal class Band { public Section Section; public Rectangle Strip, Body; }

        double PxPerTwip { get { return _zoom * 96.0 / 1440.0; } }   // pixels per twip

        List<Band> Bands()
        {
            List<Band> bands = new List<Band>();
            if (_report == null) return bands;
            // the report's width (6.5 inches when unset), widened to reach every field
            double tw = _report.Layout.Width > 0 ? _report.Layout.Width : 9360;
            foreach (Field f in _report.Fields) tw = Math.Max(tw, f.Left + f.Width);
            int width = (int)(tw * PxPerTwip), y = 0;
            foreach (Section s in ReportModel.DisplayOrder(_report))
            {
                if (!s.Visible) continue;
                Band b = new Band { Section = s, Strip = new Rectangle(0, y, width, StripHeight) };
                y += StripHeight;
                b.Body = new Rectangle(0, y, width, Math.Max(0, (int)(s.Height * PxPerTwip)));
                y += b.Body.Height;
                bands.Add(b);
            }
            return bands;
        }

        Rectangle FieldRect(Band b, Field f)
        {
            double k = PxPerTwip;
            return new Rectangle(b.Body.X + (int)(f.Left * k), b.Body.Y + (int)(f.Top * k),
                Math.Max(1, (int)(f.Width * k)), Math.Max(1, (int)(f.Height * k)));
        }

        internal static List<Field> FieldsOf(Section s)
        {
            List<Field> list = new List<Field>();
            foreach (Field f in s.Fields) list.Add(f);
            return list;
        }

        Band BandOf(Section s)
        {
            foreach (Band b in Bands()) if (b.Section == s) return b;
            return null;
        }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<Band> bands = Bands();
            Size size = bands.Count == 0 ? Size.Empty : new Size(bands[0].Strip.Width + 20, bands[bands.Count - 1].Body.Bottom + 20);
            if (AutoScrollMinSize != size) AutoScrollMinSize = size;
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            double k = PxPerTwip;
            foreach (Band b in bands)
            {
                bool group = ReportModel.IsGroup(_report, b.Section);
                g.FillRectangle(b.Section == _section && _fields.Count == 0 ? SystemBrushes.Highlight : SystemBrushes.Control, b.Strip);
                ControlPaint.DrawBorder3D(g, b.Strip, _border);
                using (Brush tb = new SolidBrush(b.Section == _section && _fields.Count == 0 ? SystemColors.HighlightText : group ? _groupColor : SystemColors.ControlText))
                    g.DrawString(b.Section.Name, Font, tb, b.Strip.X + 4, b.Strip.Y + 2);
                Color back = b.Section.BackColor;
                using (Brush bb = new SolidBrush(back.A == 0 ? Color.White : back))
                    g.FillRectangle(bb, b.Body);
                int step = (int)(GridTwips * k);
                if (Grid.Visible && step >= 4)
                    for (int x = b.Body.X + step; x < b.Body.Right; x += step)
                        for (int y = b.Body.Y + step; y < b.Body.Bottom; y += step)
                            g.FillRectangle(Brushes.Gray, x, y, 1, 1);
                Region clip = g.Clip;
                g.SetClip(b.Body, CombineMode.Intersect);
                foreach (Field f in FieldsOf(b.Section))
                    DrawField(g, f, FieldRect(b, f), k);
                g.Clip = clip;
            }
            // selection handles; the first selected field gets filled handles
            foreach (Band b in bands)
                foreach (Field f in FieldsOf(b.Section))
                {
                    int i = _fields.IndexOf(f);
                    if (i < 0) continue;
                    Rectangle r = FieldRect(b, f);
                    g.DrawRectangle(SystemPens.Highlight, r);
                    foreach (Point c in new[] { r.Location, new Point(r.Right, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) })
                    {
                        Rectangle h = new Rectangle(c.X - Grip / 2, c.Y - Grip / 2, Grip, Grip);
                        g.FillRectangle(i == 0 ? SystemBrushes.Highlight : Brushes.White, h);
                        g.DrawRectangle(SystemPens.Highlight, h);
                    }
                }
            if (_drag == Drag.Create)
                using (Pen p = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(p, CreateRect());
        }

        void DrawField(Graphics g, Field f, Rectangle r, double k)
        {
            if (f.BackColor.A != 0)
                using (Brush bb = new SolidBrush(f.BackColor)) g.FillRectangle(bb, r);
            using (Pen p = new Pen(Color.DarkGray) { DashStyle = f.Visible ? DashStyle.Solid : DashStyle.Dot })
                g.DrawRectangle(p, r);
            if (_showSub && f.Subreport != null)
            {
                // the subreport's sections stacked inside the field, at the same scale
                Region clip = g.Clip;
                g.SetClip(r, CombineMode.Intersect);
                int y = r.Y;
                foreach (Section s in ReportModel.DisplayOrder(f.Subreport))
                {
                    if (!s.Visible) continue;
                    foreach (Field sf in s.Fields)
                        DrawField(g, sf, new Rectangle(r.X + (int)(sf.Left * k), y + (int)(sf.Top * k),
                            Math.Max(1, (int)(sf.Width * k)), Math.Max(1, (int)(sf.Height * k))), k);
                    y += (int)(s.Height * k);
                }
                g.Clip = clip;
                return;
            }
            string text = f.Text;
            if (string.IsNullOrEmpty(text)) return;
            FontStyle st = (f.Font.Bold ? FontStyle.Bold : 0) | (f.Font.Italic ? FontStyle.Italic : 0) | (f.Font.Underline ? FontStyle.Underline : 0);
            float pt = (float)Math.Max(1, f.Font.Size * _zoom);
            string align = f.Align.ToString();
            using (Font font = new Font(string.IsNullOrEmpty(f.Font.Name) ? "Arial" : f.Font.Name, pt, st, GraphicsUnit.Point))
            using (Brush fb = new SolidBrush(f.ForeColor.A == 0 ? Color.Black : f.ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = align.StartsWith("Center") ? StringAlignment.Center : align.StartsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = align.EndsWith("Middle") ? StringAlignment.Center : align.EndsWith("Bottom") ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(text, font, fb, r, sf);
            }
        }

        // ---- mouse ----
        Point Content(Point p) { return new Point(p.X - AutoScrollPosition.X, p.Y - AutoScrollPosition.Y); }

        Rectangle CreateRect()
        {
            Rectangle r = Rectangle.FromLTRB(Math.Min(_start.X, _current.X), Math.Min(_start.Y, _current.Y),
                Math.Max(_start.X, _current.X), Math.Max(_start.Y, _current.Y));
            return Rectangle.Intersect(r, _dragBody);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left || _report == null) return;
            Point p = Content(e.Location);
            _start = _current = p;
            _moved = false;
            HitTestInfo hit = HitTest(e.X, e.Y);
            Band band = hit.Section == null ? null : BandOf(hit.Section);
            if (_createFieldInfo != null)
            {
                if (band == null || !band.Body.Contains(p)) return;
                _drag = Drag.Create;
                _dragSection = band.Section;
                _dragBody = band.Body;
                return;
            }
            if (hit.Field == null)
            {
                _drag = Drag.None;
                SetSelection(new List<Field>(), hit.Section);
                return;
            }
            Field f = hit.Field;
            if ((ModifierKeys & Keys.Control) != 0)
            {
                List<Field> list = new List<Field>(_fields);
                if (!list.Remove(f)) list.Add(f);
                SelectedFields = list.ToArray();
                _drag = Drag.None;
                return;
            }
            if (!_fields.Contains(f)) SelectedFields = new[] { f };
            if (Locked) { _drag = Drag.None; return; }
            Rectangle r = FieldRect(band, f);
            _drag = _fields.Count == 1 && Math.Abs(p.X - r.Right) <= Grip && Math.Abs(p.Y - r.Bottom) <= Grip ? Drag.Size : Drag.Move;
            _orig = new double[_fields.Count][];
            for (int i = 0; i < _fields.Count; i++)
                _orig[i] = new[] { _fields[i].Left, _fields[i].Top, _fields[i].Width, _fields[i].Height };
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = Content(e.Location);
            if (_drag == Drag.None)
            {
                if (_createFieldInfo != null) { Cursor = Cursors.Cross; return; }
                HitTestInfo hit = HitTest(e.X, e.Y);
                Cursor c = Cursors.Default;
                if (hit.Field != null && !Locked)
                {
                    Rectangle r = FieldRect(BandOf(hit.Section), hit.Field);
                    c = _fields.Count == 1 && _fields[0] == hit.Field && Math.Abs(p.X - r.Right) <= Grip && Math.Abs(p.Y - r.Bottom) <= Grip ? Cursors.SizeNWSE : Cursors.SizeAll;
                }
                Cursor = c;
                return;
            }
            _current = p;
            if (_drag == Drag.Create) { Invalidate(); return; }
            int dx = p.X - _start.X, dy = p.Y - _start.Y;
            if (!_moved && Math.Abs(dx) < 3 && Math.Abs(dy) < 3) return;
            if (!_moved) { UndoStack.SaveState(); _moved = true; }
            double tx = dx / PxPerTwip, ty = dy / PxPerTwip;
            for (int i = 0; i < _fields.Count && i < _orig.Length; i++)
            {
                if (_drag == Drag.Move) { _fields[i].Left = Math.Max(0, _orig[i][0] + tx); _fields[i].Top = Math.Max(0, _orig[i][1] + ty); }
                else { _fields[i].Width = Math.Max(30, _orig[i][2] + tx); _fields[i].Height = Math.Max(30, _orig[i][3] + ty); }
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Drag drag = _drag;
            _drag = Drag.None;
            if (drag == Drag.Create)
            {
                _current = Content(e.Location);
                Rectangle r = CreateRect();
                double k = PxPerTwip;
                Rectangle tw = new Rectangle((int)((r.X - _dragBody.X) / k), (int)((r.Y - _dragBody.Y) / k), (int)(r.Width / k), (int)(r.Height / k));
                if (r.Width < 3 && r.Height < 3)   // a click: a field of one inch by a fifth of an inch
                    tw = new Rectangle((int)((_start.X - _dragBody.X) / k), (int)((_start.Y - _dragBody.Y) / k), 1440, 288);
                Invalidate();
                CreateField?.Invoke(this, new CreateFieldEventArgs(_dragSection, tw));
                CreateFieldInfo = null;
            }
            else if ((drag == Drag.Move || drag == Drag.Size) && _moved)
                OnValuesChanged();
        }
    }

    namespace Util
    {
        /// <summary>The designer's grid.</summary>
        public class GridSettings
        {
            readonly Control _owner;
            bool _visible = true;
            internal GridSettings(Control owner) { _owner = owner; }
            public bool Visible
            {
                get { return _visible; }
                set { _visible = value; _owner.Invalidate(); }
            }
        }
    }
}
