// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: the fields of a
// section, or (report.Fields) of the whole report in section order. List order is z-order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.C1Report
{
    public class FieldCollection : IEnumerable
    {
        private readonly Section section;      // null: the report-wide view
        private readonly C1Report report;
        private readonly List<Field> list = new List<Field>();

        internal FieldCollection(Section section) { this.section = section; report = section.ParentReport; }
        internal FieldCollection(C1Report report) { this.report = report; }

        private IList<Field> Items
        {
            get
            {
                if (section != null) return list;
                List<Field> all = new List<Field>();
                foreach (Section s in report.Sections) all.AddRange(s.Fields.list);
                return all;
            }
        }

        public IEnumerator GetEnumerator() { return new List<Field>(Items).GetEnumerator(); }

        public Field Add(string name, string text, double left, double top, double width, double height)
        {
            Section target = section;
            Field f = new Field(target, name, text) { Left = left, Top = top, Width = width, Height = height };
            target.Fields.list.Add(f);
            return f;
        }

        public Field Add(string name, string text, Rectangle bounds)
        {
            return Add(name, text, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

    }
}
