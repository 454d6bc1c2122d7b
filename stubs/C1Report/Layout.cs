// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: page layout,
// report info, data source and groups of a report. Sizes in twips (1440 = 1 inch).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace C1.C1Report
{
    public class Layout
    {
        private readonly C1Report report;
        internal Layout(C1Report report) { this.report = report; }

        public double Width { get; set; }
        public ColumnLayoutEnum ColumnLayout { get; set; } = ColumnLayoutEnum.Down;
        public int Columns { get; set; } = 1;
        public double CustomWidth { get; set; }
        public double CustomHeight { get; set; }
        public double LabelSpacingX { get; set; }
        public double LabelSpacingY { get; set; }
        public double MarginLeft { get; set; } = 1440;
        public double MarginTop { get; set; } = 1440;
        public double MarginRight { get; set; } = 1440;
        public double MarginBottom { get; set; } = 1440;
        public OrientationEnum Orientation { get; set; } = OrientationEnum.Portrait;
        public HdrFtrEnum PageHeader { get; set; } = HdrFtrEnum.AllPages;
        public HdrFtrEnum PageFooter { get; set; } = HdrFtrEnum.AllPages;
        /// <summary>Custom: CustomWidth x CustomHeight when both are set, else Letter.</summary>
        public PaperKind PaperSize { get; set; } = PaperKind.Custom;
        public object Picture { get; set; }
        public PictureAlignEnum PictureAlign { get; set; } = PictureAlignEnum.CenterMiddle;
        public PictureScaleEnum PictureScale { get; set; } = PictureScaleEnum.Clip;
        public PictureShowEnum PictureShow { get; set; } = PictureShowEnum.AllPages;

        /// <summary>Takes orientation, paper and margins from the report's Document page settings
        /// (after a page setup dialog changed them).</summary>
        public void UpdateFromPrintDoc()
        {
            PageSettings ps = report.DocumentNoSync.DefaultPageSettings;
            Orientation = ps.Landscape ? OrientationEnum.Landscape : OrientationEnum.Portrait;
            try
            {
                PaperSize p = ps.PaperSize;
                PaperSize = p.Kind;
                if (p.Kind == PaperKind.Custom)
                {
                    CustomWidth = p.Width * 14.4;
                    CustomHeight = p.Height * 14.4;
                }
            }
            catch (Exception) { }   // no printer: keep the paper
            MarginLeft = ps.Margins.Left * 14.4;
            MarginTop = ps.Margins.Top * 14.4;
            MarginRight = ps.Margins.Right * 14.4;
            MarginBottom = ps.Margins.Bottom * 14.4;
        }

        /// <summary>Paper width and height in twips, orientation applied.</summary>
        internal SizeF PaperTwips
        {
            get
            {
                if (PaperSize == PaperKind.Custom && CustomWidth > 0 && CustomHeight > 0)
                    return Orient(new SizeF((float)CustomWidth, (float)CustomHeight));
                // portrait, 1/100 inch; a size not in the table is Letter
                PaperSize p = Array.Find(C1.C1Preview.VirtualPrinter.Papers, x => x.RawKind == (int)PaperSize) ?? C1.C1Preview.VirtualPrinter.Papers[0];
                return Orient(new SizeF(p.Width * 14.4f, p.Height * 14.4f));
            }
        }

        private SizeF Orient(SizeF s)
        {
            return Orientation == OrientationEnum.Landscape ? new SizeF(s.Height, s.Width) : s;
        }

        public override string ToString() { return string.Format("Layout: {0},{1}", PaperSize, Orientation); }
    }

    public class ReportInfo
    {
        public string Author { get; set; }
        public string Creator { get; set; }
        public string Keywords { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
        public override string ToString() { return Title; }
    }

    public class DataSource
    {
        /// <summary>A DataTable whose rows the report renders.</summary>
        public object Recordset { get; set; }
        public string RecordSource { get; set; }
        public string ConnectionString { get; set; }

        /// <summary>The names of the Recordset's columns, sorted (empty without a Recordset).</summary>
        public string[] GetDBFieldList(bool sorted)
        {
            DataTable t = Table;
            List<string> names = new List<string>();
            if (t != null)
                foreach (DataColumn c in t.Columns) names.Add(c.ColumnName);
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names.ToArray();
        }

        /// <summary>The recordset as a table, or null.</summary>
        internal DataTable Table { get { return Recordset as DataTable; } }
    }

    /// <summary>A sorting/grouping level: rows are ordered by GroupBy and a header/footer section
    /// pair (added to Sections) frames each run of equal values.</summary>
    public class Group
    {
        internal Group(string name, string groupBy, SortEnum sort, Section header, Section footer)
        {
            Name = name; GroupBy = groupBy; Sort = sort; SectionHeader = header; SectionFooter = footer;
        }
        public string Name { get; set; }
        public string GroupBy { get; set; }
        public SortEnum Sort { get; set; }
        public Section SectionHeader { get; private set; }
        public Section SectionFooter { get; private set; }
        public override string ToString() { return Name; }
    }

    public class GroupCollection : IEnumerable
    {
        private readonly C1Report report;
        private readonly List<Group> list = new List<Group>();
        internal GroupCollection(C1Report report) { this.report = report; }

        public int Count { get { return list.Count; } }
        public Group this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return new List<Group>(list).GetEnumerator(); }

        /// <summary>Adds a group with its header and footer sections (invisible until shown).</summary>
        public Group Add(string name, string groupBy, SortEnum sort)
        {
            // group i owns sections 5 + 2i and 6 + 2i
            int at = SectionCollection.StandardNames.Length + 2 * list.Count;
            Section h = report.Sections.Count > at ? report.Sections[at] : report.Sections.Add(name + " Header");
            Section f = report.Sections.Count > at + 1 ? report.Sections[at + 1] : report.Sections.Add(name + " Footer");
            Group g = new Group(name, groupBy, sort, h, f);
            list.Add(g);
            return g;
        }

        /// <summary>Removes the group, its two sections and their fields.</summary>
        public void RemoveAt(int index)
        {
            Group g = list[index];
            list.RemoveAt(index);
            report.Sections.RemoveAt(report.Sections.IndexOf(g.SectionFooter));
            report.Sections.RemoveAt(report.Sections.IndexOf(g.SectionHeader));
        }

        /// <summary>Forgets the groups without touching the sections (used when reloading).</summary>
        internal void Reset() { list.Clear(); }
    }
}
