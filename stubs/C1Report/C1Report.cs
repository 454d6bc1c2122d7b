// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: the report
// object (sections, fields, layout, data source, groups, scripts), its XML definition (load /
// save, see ReportXml.cs), expression checks and a plain renderer (Document, RenderToFile).
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using C1.C1Report.Util;

namespace C1.C1Report
{
    public class C1Report : Component, ISupportInitialize
    {
        private readonly SectionCollection sections;
        private readonly GroupCollection groups;
        private C1.C1Preview.ReportPrintDocument document;
        private FontHolder font = new FontHolder();

        public C1Report()
        {
            sections = new SectionCollection(this);
            groups = new GroupCollection(this);
            Clear();
        }

        /// <summary>Back to an empty report: five empty sections (Detail visible), default layout.</summary>
        internal void Clear()
        {
            groups.Reset();
            sections.Reset();
            Layout = new Layout(this);
            ReportInfo = new ReportInfo();
            DataSource = new DataSource();
            font = new FontHolder();
            ReportName = null;
            Tag = null;
            DoEvents = true; EmfType = EmfType.EmfOnly; ExposeScriptObjects = false;
            GrowShrinkMode = GrowShrinkModeEnum.C1Report; IgnoreScriptErrors = true;
            MaxPages = 0; OutlineRootLevel = 0; RecordsPerPage = 0;
            UseGdiPlusTextRendering = false; UsePrinterResolution = true; ColorizeHyperlinks = false;
            OnClose = OnError = OnNoData = OnOpen = OnPage = null;
        }

        public string ReportName { get; set; }
        public SectionCollection Sections { get { return sections; } }
        /// <summary>Every field of the report, section by section.</summary>
        public FieldCollection Fields { get { return new FieldCollection(this); } }
        public GroupCollection Groups { get { return groups; } }
        public Layout Layout { get; private set; }
        public ReportInfo ReportInfo { get; private set; }
        public DataSource DataSource { get; private set; }
        /// <summary>The report's default font, copied into each new field.</summary>
        public FontHolder Font
        {
            get { return font; }
            set { font = new FontHolder(value); }
        }
        public object Tag { get; set; }

        public bool DoEvents { get; set; }
        public EmfType EmfType { get; set; }
        public bool ExposeScriptObjects { get; set; }
        public GrowShrinkModeEnum GrowShrinkMode { get; set; }
        public bool IgnoreScriptErrors { get; set; }
        public int MaxPages { get; set; }
        public int OutlineRootLevel { get; set; }
        public int RecordsPerPage { get; set; }
        public bool UseGdiPlusTextRendering { get; set; }
        public bool UsePrinterResolution { get; set; }
        public bool ColorizeHyperlinks { get; set; }

        public string OnOpen { get; set; }
        public string OnClose { get; set; }
        public string OnError { get; set; }
        public string OnNoData { get; set; }
        public string OnPage { get; set; }

        // ---- definition: load / save ----

        /// <summary>The names of the reports in a report definition file.</summary>
        public string[] GetReportInfo(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            return GetReportInfo(doc);
        }

        /// <summary>The names of the reports in a report definition document.</summary>
        public string[] GetReportInfo(XmlDocument doc)
        {
            return ReportXml.ReportNames(doc);
        }

        /// <summary>Loads the report named reportName from a definition file (replacing this one).</summary>
        public void Load(string fileName, string reportName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            ReportXml.Load(this, doc, reportName, fileName);
        }

        /// <summary>Writes this report as one Report element.</summary>
        public void Save(XmlWriter writer)
        {
            Save(writer, true, true);
        }

        /// <summary>Writes this report as one Report element; pictures (base64 PNG) only with
        /// savePictures; the data source is no part of the definition, so saveConnection changes nothing.</summary>
        public void Save(XmlWriter writer, bool savePictures, bool saveConnection)
        {
            ReportXml.Write(this, writer, savePictures);
        }

        /// <summary>This report's definition as a Report element; setting it replaces the report.</summary>
        public string ReportDefinition
        {
            get
            {
                StringWriter sw = new StringWriter();
                using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                    Save(w);
                return sw.ToString();
            }
            set
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(value);
                ReportXml.Load(this, doc, null, null);
            }
        }

        // ---- scripts ----

        /// <summary>Null when the expression is well formed, else an exception saying what is wrong.</summary>
        public Exception ParseExpression(string expression)
        {
            return Script.Expression(expression);
        }

        /// <summary>Null when the script statements are well formed, else an exception saying what is wrong.</summary>
        public Exception ParseStatement(string statement)
        {
            return Script.Statement(statement);
        }

        // ---- rendering ----

        /// <summary>A PrintDocument that renders the report (page settings taken from Layout).</summary>
        public PrintDocument Document
        {
            get
            {
                C1.C1Preview.ReportPrintDocument d = DocumentNoSync;
                d.SyncPageSettings();
                return d;
            }
        }

        internal C1.C1Preview.ReportPrintDocument DocumentNoSync
        {
            get { return document ?? (document = new C1.C1Preview.ReportPrintDocument(this)); }
        }

        /// <summary>Writes the plain rendering as text, page by page, whatever the format.</summary>
        public void RenderToFile(string fileName, FileFormatEnum format)
        {
            File.WriteAllText(fileName, C1.C1Preview.ReportPrintDocument.RenderText(this));
        }

        /// <summary>The page being rendered; after rendering, the number of pages.</summary>
        public int Page { get; internal set; }
        public bool IsBusy { get; internal set; }
        /// <summary>Set while rendering to stop after the current page.</summary>
        public bool Cancel { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public override string ToString() { return ReportName; }
    }
}
