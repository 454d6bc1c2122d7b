// Stand-in for the ComponentOne report designer control, which can't be had: its clipboard and
// undo helpers, both working on the report's definition XML (ReportDefinition).
using System.Collections.Generic;
using System.Xml;
using C1.C1Report;

namespace C1.Win.C1ReportDesigner.Util
{
    using C1Report = global::C1.C1Report.C1Report;

    /// <summary>Copies, cuts, pastes and deletes the designer's selected fields.</summary>
    public class ClipboardHandler
    {
        static string _clip;   // the copied <Field> elements, shared by every designer
        readonly C1ReportDesigner _d;
        internal ClipboardHandler(C1ReportDesigner d) { _d = d; }

        public bool CanPaste { get { return _clip != null; } }

        public void Copy()
        {
            if (_d.Report == null || _d.SelectedFields.Length == 0) return;
            XmlElement fields = ReportModel.FieldsElement(ReportModel.Definition(_d.Report));
            string xml = "";
            foreach (Field f in _d.SelectedFields)
            {
                XmlElement el = ReportModel.ElementOf(_d.Report, fields, f);
                if (el != null) xml += el.OuterXml;
            }
            _clip = "<Fields>" + xml + "</Fields>";
        }

        public void Cut() { Copy(); Delete(); }

        public void Delete()
        {
            if (_d.Report == null || _d.SelectedFields.Length == 0) return;
            XmlDocument doc = ReportModel.Definition(_d.Report);
            XmlElement fields = ReportModel.FieldsElement(doc);
            foreach (Field f in _d.SelectedFields)
            {
                XmlElement el = ReportModel.ElementOf(_d.Report, fields, f);
                if (el != null) fields.RemoveChild(el);
            }
            _d.Reload(doc, null);
        }

        /// <summary>Pastes into the selected section, or each field's own section when none is selected.</summary>
        public void Paste()
        {
            if (_d.Report == null || _clip == null) return;
            XmlDocument doc = ReportModel.Definition(_d.Report);
            XmlElement fields = ReportModel.FieldsElement(doc);
            XmlDocument clip = new XmlDocument();
            clip.LoadXml(_clip);
            int section = _d.Report.Sections.IndexOf(_d.SelectedSection);
            HashSet<string> names = new HashSet<string>();
            foreach (Field f in _d.Report.Fields) names.Add(f.Name);
            List<XmlElement> added = new List<XmlElement>();
            foreach (XmlNode n in clip.DocumentElement.ChildNodes)
            {
                XmlElement el = (XmlElement)doc.ImportNode(n, true);
                XmlElement name = el["Name"];
                string stem = name.InnerText.TrimEnd("0123456789".ToCharArray());
                if (stem.Length == 0) stem = "Field";
                string unique = name.InnerText;
                for (int i = 1; names.Contains(unique) || unique.Length == 0; i++) unique = stem + i;
                names.Add(unique);
                name.InnerText = unique;
                if (section >= 0) el["Section"].InnerText = section.ToString();
                fields.AppendChild(el);
                added.Add(el);
            }
            _d.Reload(doc, added);
        }

        // BringToFront / SendToBack: the selected fields go to the end / start of the drawing order
        internal void Reorder(bool front)
        {
            XmlDocument doc = ReportModel.Definition(_d.Report);
            XmlElement fields = ReportModel.FieldsElement(doc);
            List<XmlElement> sel = new List<XmlElement>();
            foreach (Field f in _d.SelectedFields)
            {
                XmlElement el = ReportModel.ElementOf(_d.Report, fields, f);
                if (el != null) sel.Add(el);
            }
            for (int i = 0; i < sel.Count; i++)
            {
                fields.RemoveChild(sel[i]);
                if (front) fields.AppendChild(sel[i]);
            }
            for (int i = sel.Count - 1; i >= 0 && !front; i--) fields.PrependChild(sel[i]);
            _d.Reload(doc, sel);
        }
    }

    /// <summary>Snapshots of the report definition, with the names of the fields then selected, for
    /// undo and redo.</summary>
    public class UndoStack
    {
        readonly Stack<KeyValuePair<string, HashSet<string>>> _undo = new Stack<KeyValuePair<string, HashSet<string>>>(), _redo = new Stack<KeyValuePair<string, HashSet<string>>>();
        readonly C1ReportDesigner _d;
        internal UndoStack(C1ReportDesigner d) { _d = d; }

        public bool CanUndo { get { return _undo.Count > 0; } }
        public bool CanRedo { get { return _redo.Count > 0; } }

        /// <summary>Remembers the report as it is now, before a change.</summary>
        public void SaveState()
        {
            if (_d.Report == null) return;
            _undo.Push(Now());
            _redo.Clear();
        }

        KeyValuePair<string, HashSet<string>> Now()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (Field f in _d.SelectedFields) names.Add(f.Name);
            return new KeyValuePair<string, HashSet<string>>(_d.Report.ReportDefinition, names);
        }

        public void Undo() { Step(_undo, _redo); }
        public void Redo() { Step(_redo, _undo); }

        void Step(Stack<KeyValuePair<string, HashSet<string>>> from, Stack<KeyValuePair<string, HashSet<string>>> to)
        {
            if (_d.Report == null || from.Count == 0) return;
            KeyValuePair<string, HashSet<string>> now = Now(), state = from.Pop();
            to.Push(now);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(state.Key);
            // the fields selected when the state was saved are selected again; where none of them
            // is there, the selected fields still there stay selected
            List<XmlElement> keep = Named(doc, state.Value);
            _d.Reload(doc, keep.Count > 0 ? keep : Named(doc, now.Value));
        }

        static List<XmlElement> Named(XmlDocument doc, HashSet<string> names)
        {
            List<XmlElement> found = new List<XmlElement>();
            foreach (XmlNode n in ReportModel.FieldsElement(doc).ChildNodes)
                if (n is XmlElement && names.Contains(ReportModel.NameOf((XmlElement)n))) found.Add((XmlElement)n);
            return found;
        }

        internal void Clear() { _undo.Clear(); _redo.Clear(); }
    }

    /// <summary>What the designer needs from the report model, through its definition XML.</summary>
    internal static class ReportModel
    {
        internal static XmlDocument Definition(C1Report r)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(r.ReportDefinition);
            return doc;
        }

        // every definition here is a ReportDefinition: a Report element, which always has Fields
        internal static XmlElement FieldsElement(XmlDocument doc) { return doc.DocumentElement["Fields"]; }

        // A field and its element are matched by name, and among fields of one name by their order.
        internal static string NameOf(XmlElement el) { XmlElement n = el["Name"]; return n == null ? "" : n.InnerText; }

        internal static XmlElement ElementOf(C1Report r, XmlElement fields, Field f)
        {
            int ordinal = 0;
            foreach (Field x in r.Fields)
            {
                if (x == f) break;
                if (x.Name == f.Name) ordinal++;
            }
            foreach (XmlNode n in fields.ChildNodes)
                if (n is XmlElement && n.Name == "Field" && NameOf((XmlElement)n) == f.Name && ordinal-- == 0) return (XmlElement)n;
            return null;
        }

        internal static Field FieldOf(C1Report r, XmlElement el)
        {
            int ordinal = 0;
            string name = NameOf(el);
            foreach (XmlNode n in el.ParentNode.ChildNodes)
            {
                if (n == el) break;
                if (n is XmlElement && n.Name == "Field" && NameOf((XmlElement)n) == name) ordinal++;
            }
            foreach (Field f in r.Fields)
                if (f.Name == name && ordinal-- == 0) return f;
            return null;
        }

        static readonly SectionTypeEnum[] Top = { SectionTypeEnum.Header, SectionTypeEnum.PageHeader };
        static readonly SectionTypeEnum[] Bottom = { SectionTypeEnum.PageFooter, SectionTypeEnum.Footer };

        /// <summary>Report header, page header, group headers, detail, group footers, page footer, report footer.</summary>
        internal static List<Section> DisplayOrder(C1Report r)
        {
            List<Section> all = new List<Section>(), order = new List<Section>();
            foreach (Section s in r.Sections) all.Add(s);
            foreach (SectionTypeEnum t in Top) AddType(r, t, order);
            Section detail = Find(r, SectionTypeEnum.Detail);
            List<Section> groups = new List<Section>();
            foreach (Section s in all)
                if (s != detail && !order.Contains(s) && Find(r, SectionTypeEnum.PageFooter) != s && Find(r, SectionTypeEnum.Footer) != s) groups.Add(s);
            // group sections come in header/footer pairs: headers outermost first, footers innermost first
            for (int i = 0; i < groups.Count; i += 2) order.Add(groups[i]);
            if (detail != null) order.Add(detail);
            for (int i = groups.Count - 1 - groups.Count % 2; i >= 1; i -= 2) order.Add(groups[i]);
            if (groups.Count % 2 == 1) order.Add(groups[groups.Count - 1]);
            foreach (SectionTypeEnum t in Bottom) AddType(r, t, order);
            return order;
        }

        internal static bool IsGroup(C1Report r, Section s)
        {
            foreach (SectionTypeEnum t in new[] { SectionTypeEnum.Header, SectionTypeEnum.PageHeader, SectionTypeEnum.Detail, SectionTypeEnum.PageFooter, SectionTypeEnum.Footer })
                if (Find(r, t) == s) return false;
            return true;
        }

        static void AddType(C1Report r, SectionTypeEnum t, List<Section> order)
        {
            Section s = Find(r, t);
            if (s != null && !order.Contains(s)) order.Add(s);
        }

        static Section Find(C1Report r, SectionTypeEnum t) { return r.Sections[t]; }
    }
}
