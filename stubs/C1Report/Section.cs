// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: report sections
// (Detail is index 0 and named "Detail", then Header, Footer, PageHeader, PageFooter and the
// group header/footer pairs) and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.C1Report
{
    public class Section
    {
        private readonly C1Report report;
        private readonly FieldCollection fields;

        internal Section(C1Report report, string name)
        {
            this.report = report;
            Name = name;
            fields = new FieldCollection(this);
        }

        public C1Report ParentReport { get { return report; } }
        public FieldCollection Fields { get { return fields; } }

        /// <summary>Position in the report's Sections.</summary>
        internal int Index { get { return report.Sections.IndexOf(this); } }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
        public double Height { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool Repeat { get; set; }
        public ForcePageBreakEnum ForcePageBreak { get; set; }
        public string OnFormat { get; set; }
        public string OnPrint { get; set; }

        public override string ToString() { return Name; }
    }

    public class SectionCollection : IEnumerable
    {
        private readonly C1Report report;
        private readonly List<Section> list = new List<Section>();

        internal static readonly string[] StandardNames = { "Detail", "Header", "Footer", "PageHeader", "PageFooter" };

        internal SectionCollection(C1Report report) { this.report = report; }

        public int Count { get { return list.Count; } }
        public Section this[int index] { get { return list[index]; } }
        public Section this[SectionTypeEnum type] { get { return list[(int)type]; } }

        public IEnumerator GetEnumerator() { return new List<Section>(list).GetEnumerator(); }

        internal int IndexOf(Section s) { return list.IndexOf(s); }

        internal Section Add(string name)
        {
            Section s = new Section(report, name);
            list.Add(s);
            return s;
        }

        internal void RemoveAt(int index) { list.RemoveAt(index); }

        /// <summary>Back to the five standard sections, empty; only Detail is visible.</summary>
        internal void Reset()
        {
            list.Clear();
            foreach (string n in StandardNames) Add(n);
            list[0].Visible = true;
        }
    }
}
