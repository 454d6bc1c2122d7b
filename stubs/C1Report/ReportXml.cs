// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: the report
// definition XML. <Reports><Report><Name/>...<Layout>...</Layout><Sections><Section>...</Section>
// </Sections><Fields><Field><Name/><Section/><Text/><Calculated/><Left/><Top/><Width/><Height/>
// ...</Field></Fields></Report></Reports>: one element per property, booleans -1/0, sizes in
// twips, enums by name, colours by name or #AARRGGBB, pictures as base64 PNG. A field's Section is
// its section's index. Reads back files that DataSet.ReadXml/GetXml rewrote (extra elements such
// as Field_Id, Fields/Field tables moved under the root and linked by Report_Id/Fields_Id).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using C1.C1Report.Util;

namespace C1.C1Report
{
    internal static class ReportXml
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static readonly string[] ReportProps = { "DoEvents", "EmfType", "ExposeScriptObjects", "GrowShrinkMode",
            "IgnoreScriptErrors", "MaxPages", "OutlineRootLevel", "RecordsPerPage", "UseGdiPlusTextRendering",
            "UsePrinterResolution", "ColorizeHyperlinks", "OnOpen", "OnClose", "OnError", "OnNoData", "OnPage" };
        static readonly string[] InfoProps = { "Author", "Creator", "Keywords", "Subject", "Title" };
        static readonly string[] LayoutProps = { "Width", "ColumnLayout", "Columns", "CustomWidth", "CustomHeight",
            "LabelSpacingX", "LabelSpacingY", "MarginLeft", "MarginTop", "MarginRight", "MarginBottom",
            "Orientation", "PageHeader", "PageFooter", "PaperSize", "PictureAlign", "PictureScale", "PictureShow" };
        static readonly string[] SectionProps = { "Name", "Visible", "Height", "BackColor", "CanGrow", "CanShrink",
            "KeepTogether", "Repeat", "ForcePageBreak", "OnFormat", "OnPrint" };
        static readonly string[] FieldCore = { "Name", "Section", "Text", "Calculated", "Left", "Top", "Width", "Height" };
        static readonly string[] FieldProps = { "Format", "Visible", "MarginLeft", "MarginTop", "MarginRight",
            "MarginBottom", "LineSpacing", "ForeColor", "BackColor", "Align", "WordWrap", "TextDirection", "RTF",
            "BorderStyle", "BorderColor", "LineWidth", "LineSlant", "Anchor", "CanGrow", "CanShrink", "KeepTogether",
            "ForcePageBreak", "RunningSum", "CheckBox", "BarCode", "PictureAlign", "PictureScale" };
        static readonly string[] FontProps = { "Name", "Size", "Bold", "Italic", "Underline", "Strikeout" };

        // ---------------- writing ----------------

        static C1Report defaults;
        static C1Report Defaults { get { return defaults ?? (defaults = new C1Report()); } }

        internal static void Write(C1Report r, XmlWriter w, bool savePictures)
        {
            w.WriteStartElement("Report");
            Elem(w, "Name", r.ReportName);
            WriteProps(w, r, ReportProps, Defaults, false);
            WriteFont(w, r.Font);
            if (r.Tag != null) Elem(w, "Tag", Convert.ToString(r.Tag, Inv));

            if (Any(r.ReportInfo, InfoProps))
            {
                w.WriteStartElement("ReportInfo");
                WriteProps(w, r.ReportInfo, InfoProps, null, false);
                w.WriteEndElement();
            }

            w.WriteStartElement("Layout");
            WriteProps(w, r.Layout, LayoutProps, null, true);
            if (savePictures) Elem(w, "Picture", PictureText(r.Layout.Picture));
            w.WriteEndElement();

            if (r.Groups.Count > 0)
            {
                w.WriteStartElement("Groups");
                foreach (Group g in r.Groups)
                {
                    w.WriteStartElement("Group");
                    Elem(w, "Name", g.Name);
                    Elem(w, "GroupBy", g.GroupBy);
                    Elem(w, "Sort", g.Sort.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }

            Section defSection = new Section(null, null);
            w.WriteStartElement("Sections");
            foreach (Section s in r.Sections)
            {
                w.WriteStartElement("Section");
                WriteProps(w, s, new[] { "Name", "Visible", "Height" }, null, true);
                WriteProps(w, s, SectionProps, defSection, false, 3);
                if (s.Tag != null) Elem(w, "Tag", Convert.ToString(s.Tag, Inv));
                w.WriteEndElement();
            }
            w.WriteEndElement();

            Field def = new Field(null, null, null);
            w.WriteStartElement("Fields");
            foreach (Field f in r.Fields)
            {
                w.WriteStartElement("Field");
                WriteProps(w, f, FieldCore, null, true);
                WriteProps(w, f, FieldProps, def, false);
                if (!SameFont(f.Font, r.Font)) WriteFont(w, f.Font);
                if (f.Tag != null) Elem(w, "Tag", Convert.ToString(f.Tag, Inv));
                if (f.Subreport != null) Elem(w, "Subreport", f.Subreport.ReportName);
                if (savePictures) Elem(w, "Picture", PictureText(f.Picture));
                w.WriteEndElement();
            }
            w.WriteEndElement();

            w.WriteEndElement();
        }

        static void WriteProps(XmlWriter w, object o, string[] names, object defaults, bool always, int skip = 0)
        {
            for (int i = skip; i < names.Length; i++)
            {
                PropertyInfo p = o.GetType().GetProperty(names[i]);
                object v = p.GetValue(o, null);
                if (!always && (v == null || (defaults != null && Equals(v, p.GetValue(defaults, null))))) continue;
                Elem(w, names[i], Text(v) ?? "");
            }
        }

        static bool Any(object o, string[] names)
        {
            foreach (string n in names)
                if (o.GetType().GetProperty(n).GetValue(o, null) != null) return true;
            return false;
        }

        static void WriteFont(XmlWriter w, FontHolder f)
        {
            foreach (string n in FontProps)
                Elem(w, "Font" + n, Text(typeof(FontHolder).GetProperty(n).GetValue(f, null)));
        }

        static bool SameFont(FontHolder a, FontHolder b)
        {
            foreach (string n in FontProps)
            {
                PropertyInfo p = typeof(FontHolder).GetProperty(n);
                if (!Equals(p.GetValue(a, null), p.GetValue(b, null))) return false;
            }
            return true;
        }

        static void Elem(XmlWriter w, string name, string value)
        {
            if (value != null) w.WriteElementString(name, value);
        }

        static string Bool(bool b) { return b ? "-1" : "0"; }

        static string Text(object v)
        {
            if (v == null) return null;
            if (v is bool) return Bool((bool)v);
            if (v is double) return ((double)v).ToString("R", Inv);
            if (v is float) return ((float)v).ToString("R", Inv);
            if (v is Color)
            {
                Color c = (Color)v;
                return c.IsNamedColor ? c.Name : "#" + c.ToArgb().ToString("X8");
            }
            return Convert.ToString(v, Inv);
        }

        static string PictureText(object pic)
        {
            Image img = pic as Image;
            if (img == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                new Bitmap(img).Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        // ---------------- reading ----------------

        /// <summary>The Report elements of a definition document (root Reports, or a lone Report).</summary>
        static List<XmlElement> Reports(XmlDocument doc)
        {
            List<XmlElement> list = new List<XmlElement>();
            XmlElement root = doc.DocumentElement;
            if (root == null) return list;
            if (root.Name == "Report") { list.Add(root); return list; }
            foreach (XmlNode n in root.ChildNodes)
                if (n is XmlElement && n.Name == "Report") list.Add((XmlElement)n);
            return list;
        }

        internal static string[] ReportNames(XmlDocument doc)
        {
            List<string> names = new List<string>();
            foreach (XmlElement e in Reports(doc)) names.Add(Child(e, "Name") ?? "");
            return names.ToArray();
        }

        [ThreadStatic] static int depth;

        internal static void Load(C1Report r, XmlDocument doc, string name, string fileName)
        {
            List<XmlElement> reports = Reports(doc);
            XmlElement re = null;
            foreach (XmlElement e in reports)
                if (name == null || string.Equals(Child(e, "Name"), name, StringComparison.OrdinalIgnoreCase)) { re = e; break; }
            if (re == null)
                throw new ArgumentException(name == null ? "The definition holds no report." : string.Format("Report '{0}' was not found.", name));

            // subreports already attached keep their objects (undo snapshots name them only)
            Dictionary<string, C1Report> subs = new Dictionary<string, C1Report>(StringComparer.OrdinalIgnoreCase);
            foreach (Field f in r.Fields)
                if (f.Subreport != null && f.Subreport.ReportName != null) subs[f.Subreport.ReportName] = f.Subreport;

            r.Clear();
            r.ReportName = Child(re, "Name");
            ReadProps(re, r, ReportProps);
            ReadFont(re, r.Font);
            if (Child(re, "Tag") != null) r.Tag = Child(re, "Tag");
            XmlElement e2;
            if ((e2 = re["ReportInfo"]) != null) ReadProps(e2, r.ReportInfo, InfoProps);
            if ((e2 = re["Layout"]) != null)
            {
                ReadProps(e2, r.Layout, LayoutProps);
                r.Layout.Picture = Picture(Child(e2, "Picture"));
            }

            XmlNodeList secs = re.SelectNodes("Sections/Section");
            if (secs.Count > 0)
            {
                while (r.Sections.Count > 0) r.Sections.RemoveAt(0);
                foreach (XmlElement se in secs)
                {
                    Section s = r.Sections.Add(Child(se, "Name"));
                    ReadProps(se, s, SectionProps);
                    if (Child(se, "Tag") != null) s.Tag = Child(se, "Tag");
                }
                for (int i = r.Sections.Count; i < SectionCollection.StandardNames.Length; i++)
                    r.Sections.Add(SectionCollection.StandardNames[i]);
            }
            foreach (XmlElement ge in re.SelectNodes("Groups/Group"))
            {
                r.Groups.Add(Child(ge, "Name"), Child(ge, "GroupBy"),
                    (SortEnum)Value(Child(ge, "Sort") ?? "NoSort", typeof(SortEnum)));
            }

            foreach (XmlElement fe in FieldElements(re, reports))
            {
                int si = 0;
                string st = Child(fe, "Section");
                if (!string.IsNullOrEmpty(st)) si = (int)Value(st, typeof(int));
                if (si < 0 || si >= r.Sections.Count) si = 0;
                Field f = r.Sections[si].Fields.Add(Child(fe, "Name"), Child(fe, "Text"), 0, 0, 0, 0);
                ReadProps(fe, f, FieldProps);
                ReadProps(fe, f, new[] { "Calculated", "Left", "Top", "Width", "Height" });
                ReadFont(fe, f.Font);
                if (Child(fe, "Tag") != null) f.Tag = Child(fe, "Tag");
                f.Picture = Picture(Child(fe, "Picture"));
                string sub = Child(fe, "Subreport");
                if (!string.IsNullOrEmpty(sub)) f.Subreport = Subreport(sub, subs, fileName, r.ReportName);
            }
        }

        /// <summary>Report/Fields/Field, plus Field elements that a DataSet moved under the root
        /// (Fields rows linked by Report_Id = the report's position, Field rows by Fields_Id).</summary>
        static List<XmlElement> FieldElements(XmlElement re, List<XmlElement> reports)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlElement fe in re.SelectNodes("Fields/Field")) list.Add(fe);
            XmlElement root = re.OwnerDocument.DocumentElement;
            if (root == re) return list;
            string reportId = reports.IndexOf(re).ToString(Inv);
            foreach (XmlNode fs in root.ChildNodes)
            {
                if (!(fs is XmlElement) || fs.Name != "Fields" || Child((XmlElement)fs, "Report_Id") != reportId) continue;
                string fieldsId = Child((XmlElement)fs, "Fields_Id");
                foreach (XmlNode fe in root.ChildNodes)
                    if (fe is XmlElement && fe.Name == "Field" && Child((XmlElement)fe, "Fields_Id") == fieldsId)
                        list.Add((XmlElement)fe);
                foreach (XmlElement fe in fs.SelectNodes("Field")) list.Add(fe);
            }
            return list;
        }

        static C1Report Subreport(string name, Dictionary<string, C1Report> known, string fileName, string self)
        {
            C1Report sub;
            if (known.TryGetValue(name, out sub)) return sub;
            sub = new C1Report();
            if (fileName != null && depth < 8 && !string.Equals(name, self, StringComparison.OrdinalIgnoreCase))
            {
                depth++;
                try { sub.Load(fileName, name); }
                catch (Exception) { sub = new C1Report(); }
                finally { depth--; }
            }
            sub.ReportName = name;
            return sub;
        }

        static void ReadProps(XmlElement e, object o, string[] names)
        {
            foreach (string n in names)
            {
                string s = Child(e, n);
                if (s == null) continue;
                PropertyInfo p = o.GetType().GetProperty(n);
                if (p.PropertyType != typeof(string) && s.Trim().Length == 0) continue;
                p.SetValue(o, Value(s, p.PropertyType), null);
            }
        }

        static void ReadFont(XmlElement e, FontHolder f)
        {
            foreach (string n in FontProps)
            {
                string s = Child(e, "Font" + n);
                if (string.IsNullOrEmpty(s)) continue;
                PropertyInfo p = typeof(FontHolder).GetProperty(n);
                p.SetValue(f, Value(s, p.PropertyType), null);
            }
        }

        static string Child(XmlElement e, string name)
        {
            XmlElement c = e[name];
            return c == null ? null : c.InnerText;
        }

        static object Value(string s, Type t)
        {
            s = t == typeof(string) ? s : s.Trim();
            if (t == typeof(string)) return s;
            if (t == typeof(bool))
            {
                if (s.Length == 0) return false;
                bool b;
                if (bool.TryParse(s, out b)) return b;
                return double.Parse(s, Inv) != 0;
            }
            if (t == typeof(double)) return double.Parse(s, NumberStyles.Float, Inv);
            if (t == typeof(float)) return float.Parse(s, NumberStyles.Float, Inv);
            if (t == typeof(int)) return (int)Math.Round(double.Parse(s, NumberStyles.Float, Inv));
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(Color))
            {
                if (s.StartsWith("#")) return Color.FromArgb(int.Parse(s.Substring(1), NumberStyles.HexNumber, Inv));
                int argb;
                if (int.TryParse(s, NumberStyles.Integer, Inv, out argb)) return Color.FromArgb(argb);
                return Color.FromName(s);
            }
            return Convert.ChangeType(s, t, Inv);
        }

        static Image Picture(string base64)
        {
            return string.IsNullOrEmpty(base64) ? null : Field.ImageOf(Convert.FromBase64String(base64));
        }
    }
}
