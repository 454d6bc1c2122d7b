/*
 * Wraps a C1Report in plain classes whose properties a designer grid can show and edit.
 * ReportHolder pairs a report with a display name. ReportProperties forwards each property
 * straight to the wrapped report and marks it with category, default and editor attributes. Its
 * ReportInfo and Layout members are built on first read and cached, and they forward in turn to
 * Report.ReportInfo and Report.Layout. The wrappers hold only the report reference, so every get
 * and set reads or writes the report itself and changes show on both sides at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReportDesigner
{
	/// <summary>
	/// Keeps a report together with a readable name, so the object can be shown directly wherever
	/// ToString supplies the text.
	/// </summary>
	public class ReportHolder
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so a holder always refers to the same
		/// report.
		/// </summary>
		public readonly C1.C1Report.C1Report Report;

		public ReportHolder(C1.C1Report.C1Report report)
		{
			Report = report;
		}

		/// <summary>
		/// The name is read on every call, so renaming the report changes the text the next time it
		/// is drawn.
		/// </summary>
		public override string ToString()
		{
			string name = Report.ReportName;
			// Both null and empty names fall back, so ReportName "" gives "Unnamed Report" while
			// "Sales" gives "Sales".
			return string.IsNullOrEmpty(name) ? "Unnamed Report" : name;
		}
	}


	// report envelope that exposes properties
	internal class ReportProperties
	{
        /// <summary>
        /// Every forwarding property below dereferences this field, so a wrapper built around null
        /// throws on its first property access.
        /// </summary>
        protected C1.C1Report.C1Report Report;
        /// <summary>
        /// Static, so one value is shared by every ReportProperties instance rather than held per
        /// report.
        /// </summary>
        public static string fieldText;
        public ReportProperties(C1.C1Report.C1Report Report)
		{
			this.Report = Report;
		}

		/// <summary>
		/// Returns object rather than ReportProperties so the results can be stored directly in the
		/// object[] built by the overload below.
		/// </summary>
		public static object Create(C1.C1Report.C1Report Report)
		{
			return new ReportProperties(Report);
		}
		/// <summary>
		/// Output keeps the length and order of the input, and an empty selection gives an empty
		/// array; a null selection throws when Length is read.
		/// </summary>
		public static object[] Create(object[] selection)
		{
			object[] res = new object[selection.Length];
			for (int i = 0; i < res.Length; i++)
			{
				// Each element must be a C1Report, and any other type throws InvalidCastException;
				// a null element passes the cast and yields a wrapper around null.
				res[i] = Create((C1.C1Report.C1Report)selection[i]);
			}
			return res;
		}
		/// <summary>
		/// Lets a wrapper be passed wherever a C1Report is expected; converting a null wrapper
		/// throws NullReferenceException.
		/// </summary>
		public static implicit operator C1.C1Report.C1Report(ReportProperties fWrapper)
		{
			return fWrapper.Report;
		}
        /// <summary>
        /// Virtual so that a derived wrapper can change how the font is read or stored.
        /// </summary>
        [Category("Appearance")]
        public virtual C1.C1Report.Util.FontHolder Font
        {
            get { return Report.Font; }
            set { Report.Font = value; }
        }
        #region CODE


        /// <summary>
        /// DefaultValue only tells the designer which value counts as the default, for reset and
        /// non-bold display; it does not set anything on the report.
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(true)]
        public bool DoEvents
        {
            get { return Report.DoEvents; }
            set { Report.DoEvents = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(System.Drawing.Imaging.EmfType.EmfOnly)]
        public System.Drawing.Imaging.EmfType EmfType
        {
            get { return Report.EmfType; }
            set { Report.EmfType = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(false)]
        public bool ExposeScriptObjects
        {
            get { return Report.ExposeScriptObjects; }
            set { Report.ExposeScriptObjects = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(C1.C1Report.GrowShrinkModeEnum.C1Report)]
        public C1.C1Report.GrowShrinkModeEnum GrowShrinkMode
        {
            get { return Report.GrowShrinkMode; }
            set { Report.GrowShrinkMode = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(true)]
        public bool IgnoreScriptErrors
        {
            get { return Report.IgnoreScriptErrors; }
            set { Report.IgnoreScriptErrors = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(0)]
        public int MaxPages
        {
            get { return Report.MaxPages; }
            set { Report.MaxPages = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(0)]
        public int OutlineRootLevel
        {
            get { return Report.OutlineRootLevel; }
            set { Report.OutlineRootLevel = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(0)]
        public int RecordsPerPage
        {
            get { return Report.RecordsPerPage; }
            set { Report.RecordsPerPage = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(false)]
        public bool UseGdiPlusTextRendering
        {
            get { return Report.UseGdiPlusTextRendering; }
            set { Report.UseGdiPlusTextRendering = value; }
        }

        [Category("Behaviour")]
        [DefaultValue(true)]
        public bool UsePrinterResolution
        {
            get { return Report.UsePrinterResolution; }
            set { Report.UsePrinterResolution = value; }
        }

        /// <summary>
        /// Parentheses place the name at the top of a sorted grid, and MergableProperty(false)
        /// hides it when several reports are selected, since one name cannot apply to all of them.
        /// </summary>
        [Category("Design")]
        [ParenthesizePropertyName(true)]
        [MergableProperty(false)]
        [DefaultValue(null)]
        public string ReportName
        {
            get { return Report.ReportName; }
            set { Report.ReportName = value; }
        }

        /// <summary>
        /// Built lazily and then cached, so every read of ReportInfo on this wrapper returns the
        /// same object.
        /// </summary>
        private ReportInfo reportInfo = null;
        /// <summary>
        /// ExpandableObjectConverter lets the grid open the nested object and edit its properties
        /// in place.
        /// </summary>
        [Category("Design")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ReportInfo ReportInfo
        {
            get
            {
                // The wrapper keeps the report it was built with, because it is created only on
                // the first read.
                if (reportInfo == null)
                    reportInfo = new ReportInfo(Report);
                return reportInfo;
            }
        }

        /// <summary>
        /// StringConverter makes the grid edit Tag as text, so a value typed there is stored on the
        /// report as a string.
        /// </summary>
        [Category("Design")]
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(null)]
        public object Tag
        {
            get { return Report.Tag; }
            set { Report.Tag = value; }
        }

        /// <summary>
        /// Cached the same way as reportInfo: created on the first read of Layout and reused
        /// afterwards.
        /// </summary>
        private Layout layout;
        [Category("Page Setup")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Layout Layout
        {
            get
            {
                if (layout == null)
                    layout = new Layout(Report);
                return layout;
            }
        }

        [Category("Misc")]
        [DefaultValue(false)]
        public bool ColorizeHyperlinks
        {
            get { return Report.ColorizeHyperlinks; }
            set { Report.ColorizeHyperlinks = value; }
        }

        /// <summary>
        /// Each script property is a string edited through TextDropdowneditor rather than a plain
        /// text box.
        /// </summary>
        [Category("Script")]
        [Editor(typeof(TextDropdowneditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public string OnClose
        {
            get { return Report.OnClose; }
            set { Report.OnClose = value; }
        }

        [Category("Script")]
        [Editor(typeof(TextDropdowneditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public string OnError
        {
            get { return Report.OnError; }
            set { Report.OnError = value; }
        }

        [Category("Script")]
        [Editor(typeof(TextDropdowneditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public string OnNoData
        {
            get { return Report.OnNoData; }
            set { Report.OnNoData = value; }
        }

        [Category("Script")]
        [Editor(typeof(TextDropdowneditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public string OnOpen
        {
            get { return Report.OnOpen; }
            set { Report.OnOpen = value; }
        }

        [Category("Script")]
        [Editor(typeof(TextDropdowneditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public string OnPage
        {
            get { return Report.OnPage; }
            set { Report.OnPage = value; }
        }
        #endregion
    }
	// fake C1Report.ReportInfo
	public class ReportInfo
	{
		/// <summary>
		/// Holds only the report, and each property reaches Report.ReportInfo again on every
		/// access.
		/// </summary>
		private C1.C1Report.C1Report Report;

		public ReportInfo(C1.C1Report.C1Report Report)
		{
			this.Report = Report;
		}

		/// <summary>
		/// Supplies the text of the collapsed row in the grid; a report without a title gives null.
		/// </summary>
		public override string ToString()
		{
			return Title;
		}

		[System.ComponentModel.DefaultValue(null)]
		public string Author
		{
			get { return Report.ReportInfo.Author; }
			set { Report.ReportInfo.Author = value; }
		}

		[System.ComponentModel.DefaultValue(null)]
		public string Creator
		{
			get { return Report.ReportInfo.Creator; }
			set { Report.ReportInfo.Creator = value; }
		}

		/// <summary>
		/// Exposed as KeyWords but stored in the report's Keywords property.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string KeyWords
		{
			get { return Report.ReportInfo.Keywords; }
			set { Report.ReportInfo.Keywords = value; }
		}

		[System.ComponentModel.DefaultValue(null)]
		public string Subject
		{
			get { return Report.ReportInfo.Subject; }
			set { Report.ReportInfo.Subject = value; }
		}

		[System.ComponentModel.DefaultValue(null)]
		public string Title
		{
			get { return Report.ReportInfo.Title; }
			set { Report.ReportInfo.Title = value; }
		}
	}

	// fake C1Report.Layout 
	public class Layout
	{
		/// <summary>
		/// Holds only the report; each property goes through Report.Layout on every read and write.
		/// </summary>
		private C1.C1Report.C1Report Report;

		public Layout(C1.C1Report.C1Report Report)
		{
			this.Report = Report;
		}

		/// <summary>
		/// Example: PaperKind.Letter with Portrait orientation gives "Layout: Letter,Portrait".
		/// </summary>
		public override string ToString()
		{
			return string.Format("Layout: {0},{1}", PaperSize, Orientation);
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.ColumnLayoutEnum.Down)]
		public C1.C1Report.ColumnLayoutEnum ColumnLayout
		{
			get { return Report.Layout.ColumnLayout; }
			set { Report.Layout.ColumnLayout = value; }
		}

		[System.ComponentModel.DefaultValue(0)]
		public int Columns
		{
			get { return Report.Layout.Columns; }
			set { Report.Layout.Columns = value; }
		}

		/// <summary>
		/// These double measurements are converted to and from grid text by QuotesTODoubleConverter
		/// instead of the default double converter.
		/// </summary>
		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double CustomHeight
		{
			get { return Report.Layout.CustomHeight; }
			set { Report.Layout.CustomHeight = value; }
		}

		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double CustomWidth
		{
			get { return Report.Layout.CustomWidth; }
			set { Report.Layout.CustomWidth = value; }
		}

		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double LabelSpacingX
		{
			get { return Report.Layout.LabelSpacingX; }
			set { Report.Layout.LabelSpacingX = value; }
		}
		
		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double LabelSpacingY
		{
			get { return Report.Layout.LabelSpacingY; }
			set { Report.Layout.LabelSpacingY = value; }
		}

        [System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double MarginBottom
		{
			get { return Report.Layout.MarginBottom; }
			set { Report.Layout.MarginBottom = value; }
		}

		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double MarginLeft
		{
			get { return Report.Layout.MarginLeft; }
			set { Report.Layout.MarginLeft = value; }
		}

		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double MarginRight
		{
			get { return Report.Layout.MarginRight; }
			set { Report.Layout.MarginRight = value; }
		}

		[System.ComponentModel.DefaultValue(0.0d)]
		[System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double MarginTop
		{
			get { return Report.Layout.MarginTop; }
			set { Report.Layout.MarginTop = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.OrientationEnum.Portrait)]
		public C1.C1Report.OrientationEnum Orientation
		{
			get { return Report.Layout.Orientation; }
			set { Report.Layout.Orientation = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.HdrFtrEnum.AllPages)]
		public C1.C1Report.HdrFtrEnum PageFooter
		{
			get { return Report.Layout.PageFooter; }
			set { Report.Layout.PageFooter = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.HdrFtrEnum.AllPages)]
		public C1.C1Report.HdrFtrEnum PageHeader
		{
			get { return Report.Layout.PageHeader; }
			set { Report.Layout.PageHeader = value; }
		}

		[System.ComponentModel.DefaultValue(System.Drawing.Printing.PaperKind.Custom)]
		public System.Drawing.Printing.PaperKind PaperSize
		{
			get { return Report.Layout.PaperSize; }
			set { Report.Layout.PaperSize = value; }
		}

		/// <summary>
		/// ImageEditor gives the grid a picker for choosing an image; the chosen value is stored on
		/// the report's layout as an object.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Editor(typeof(System.Drawing.Design.ImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public object Picture
		{
			get { return Report.Layout.Picture; }
			set { Report.Layout.Picture = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.PictureAlignEnum.CenterBottom)]
		public C1.C1Report.PictureAlignEnum PictureAlign
		{
			get { return Report.Layout.PictureAlign; }
			set { Report.Layout.PictureAlign = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.PictureScaleEnum.Clip)]
		public C1.C1Report.PictureScaleEnum PictureScale
		{
			get { return Report.Layout.PictureScale; }
			set { Report.Layout.PictureScale = value; }
		}

		[System.ComponentModel.DefaultValue(C1.C1Report.PictureShowEnum.AllPages)]
		public C1.C1Report.PictureShowEnum PictureShow
		{
			get { return Report.Layout.PictureShow; }
			set { Report.Layout.PictureShow = value; }
		}

		/// <summary>
		/// Same converter as the other measurements, so Width is entered and displayed the same way
		/// as the margins.
		/// </summary>
		[System.ComponentModel.DefaultValue(0.0d)]
        [System.ComponentModel.TypeConverter(typeof(QuotesTODoubleConverter))]
		public double Width
		{
			get { return Report.Layout.Width; }
			set { Report.Layout.Width = value; }
		}
	}
}
