/*
 * Wraps report fields in designer objects whose public properties read and write the underlying
 * field directly, so a property grid edits the field itself, with categories, defaults and editors
 * taken from the attributes. Create inspects a field's settings and picks one wrapper class for
 * it, and the array overload does the same for a whole selection. Each level of the class tree
 * adds properties, and some subclasses hide or freeze inherited ones by overriding them as
 * non-browsable with ignored setters. Nested bounds and margins objects forward to the same field,
 * a converter turns inch entries into twips, and a drop-down editor offers format strings.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using C1.C1Report;
using System.Drawing;
using C1.C1Report.Util;
using System.Collections.Generic;
using C1.Win.C1Ribbon;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace ReportDesigner
{
	public class FieldWrapper
	{
		/// <summary>
		/// The wrapped field. Every property here and in the subclasses forwards to it, so several
		/// wrappers of one field see each other's edits.
		/// </summary>
		protected Field feld;
		public FieldWrapper(Field field)
		{
			feld = field;
		}
		
		/// <summary>
		/// The first matching test wins, so order matters. A field without text that has a border
		/// or a non-transparent back colour becomes a BoxField, even with a page break; a label
		/// with text keeps its text settings. Only fields matching none of the earlier tests reach
		/// the label/calculated choice.
		/// </summary>
		public static object Create(Field field)
		{
			// Subreport is tested first, so a field with a subreport gets the subreport wrapper
			// whatever its slant, RTF, check box or picture settings are.
			if (field.Subreport != null)
				return new SubreportField(field);
			else if (field.LineSlant != LineSlantEnum.None)
                return new LineField(field);
			else if (field.RTF)
                return new RtfField(field);
			else if (field.CheckBox != CheckBoxEnum.None)
				return new CheckBoxField(field);
			else if (field.BarCode != BarCodeEnum.None)
				return new BarCodeField(field);
			else if (field.Picture != null)
				return new UnboundImageField(field);
            else if ((field.BorderStyle != BorderStyleEnum.None ||field.BackColor !=Color .Transparent) && string.IsNullOrWhiteSpace(field.Text))
				return new BoxField(field);
            else if (field.ForcePageBreak != ForcePageBreakEnum.None)
                return new PageBreakField(field);
			else
			{
			    // This is set only on the last branch, so the static keeps the text of the most
			    // recent field wrapped as a label or calculated field; other kinds of field leave
			    // it unchanged.
			    fieldText = field.Text;
                // The Calculated flag decides between the two wrappers.
                return field.Calculated ? new CalculatedField(field) : new LabelField(field);
			}
		}
		/// <summary>
		/// Each object is wrapped in order, so the result at index i matches selection[i]. An
		/// element that is not a Field throws InvalidCastException at the cast, and an empty
		/// selection gives an empty array.
		/// </summary>
		public static object[] Create(object[] selection)
		{
			object[] fields = new object[selection.Length];
			for (int i = 0; i < fields.Length; i++)
				fields[i] = Create((Field)selection[i]);
			return fields;
		}
        public static string fieldText;
		/// <summary>
		/// Lets a wrapper be passed wherever a Field is expected. Converting a null wrapper throws
		/// NullReferenceException, because the field is read from it.
		/// </summary>
		public static implicit operator Field(FieldWrapper fWrapper)
		{
            return fWrapper.feld;
		}

        /// <summary>
        /// Hidden from the grid but still readable by code that holds the wrapper.
        /// </summary>
        [Browsable(false)]
        public C1.C1Report.C1Report ParentReport
        {
            get { return feld.ParentReport; }
        }

		[
		DefaultValue((string)null),
		Category("Design"),
		ParenthesizePropertyName(true),
		MergableProperty(false)		
		]
		public string  Name
		{
			get { return feld.Name; }
			set { feld.Name = value; }
		}
		[
		Category("Design"),
		DefaultValue(true)
		]
		public bool Visible
		{
			get { return feld.Visible; }
			set { feld.Visible = value; }
		}
		[
		DefaultValue((string)null),
		Category("Design"),
		TypeConverter(typeof(System.ComponentModel.StringConverter))
		]
		public object Tag
		{
			get { return feld.Tag; }
			set { feld.Tag = value; }
		}

		/// <summary>
		/// Created on the first read of Bounds and reused after that. It forwards to the same
		/// field, so no values are copied into it.
		/// </summary>
		FieldBounds bounds;
		[
		Category("Layout"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public FieldBounds Bounds
		{
			get 
			{
				if (bounds == null) 
					bounds = new FieldBounds(feld);
				return bounds;
			}
		}

		[
		DefaultValue(ForcePageBreakEnum.None), 
		Category("Layout")
		]
		public  ForcePageBreakEnum ForcePageBreak
		{
			get { return feld.ForcePageBreak; }
			set { feld.ForcePageBreak = value; }
		}
		

	}
    /// <summary>
    /// Adds nothing to the base, so the grid shows only the common design and layout properties for
    /// a page-break field.
    /// </summary>
    public class PageBreakField : FieldWrapper
    {
        public PageBreakField(Field field) : base(field)
		{
		}
    }
	/// <summary>
	/// Adds anchor and border properties to the common ones. It is abstract, so it is only reached
	/// through its subclasses.
	/// </summary>
	public abstract class AreaField : FieldWrapper
	{
		public AreaField(Field field) : base(field) {}
	
		[
		Category("Layout"),
		DefaultValue(AnchorEnum.None)]
		public  AnchorEnum Anchor
		{
			get { return feld.Anchor;}
			set { feld.Anchor = value; }
		}
		

		[
		Category("Border"),
		DefaultValue(BorderStyleEnum.None)
		]
		public  BorderStyleEnum BorderStyle
		{
			get { return feld.BorderStyle; }
			set { feld.BorderStyle = value; }
		}
		/// <summary>
		/// With QuotesTODoubleConverter, an entry ending in a double quote is scaled, so 0.5" is
		/// stored as 0.5 × 1440 = 720.
		/// </summary>
		[
		Category("Border"),
		DefaultValue(0.0),
        TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double LineWidth
		{
			get { return feld.LineWidth; }
			set { feld.LineWidth = value; }
		}

		[
		Category("Border"),
		DefaultValue(typeof(Color), "Black")
		]
		public  Color BorderColor
		{
			get { return feld.BorderColor; }
			set { feld.BorderColor = value; }
		}
		
	}
	
	/// <summary>
	/// Adds grow, shrink and back colour, all virtual so that subclasses can override them.
	/// </summary>
	public abstract class SolidAreaField : AreaField
	{
		public SolidAreaField(Field field) : base(field) {}

		[
		Category("Layout"),
		DefaultValue(false)
		]
		virtual public bool CanGrow
		{
			get { return feld.CanGrow; }
			set { feld.CanGrow = value; }
		}
		[
		Category("Layout"),
		DefaultValue(false)
		]
		virtual public bool CanShrink
		{
			get { return feld.CanShrink; }
			set { feld.CanShrink = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(typeof(Color), "Transparent")
		]
		virtual public Color BackColor
		{
			get { return feld.BackColor; }
			set { feld.BackColor = value; }
		}
		
	}
	/// <summary>
	/// Derives from SubreportField, so the grid also shows Subreport and Text for it. The same
	/// holds for the line and image wrappers.
	/// </summary>
	public class BoxField : SubreportField
	{

		public BoxField(Field field) : base(field){}

		
        /// <summary>
        /// Same forwarding body as in SolidAreaField. This value is one of the inputs Create tests
        /// when it chooses BoxField.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(typeof(Color), "Transparent")
        ]
        override public Color BackColor
        {
            get { return feld.BackColor; }
            set { feld.BackColor = value; }
        }

	}

    public class LineField : SubreportField
    {
        public LineField(Field field) : base(field){}

		[
		Category("Border"),
		DefaultValue(LineSlantEnum.None)
		]
		public  LineSlantEnum LineSlant
		{
            get { return feld.LineSlant; }
            // Setting None is ignored, so the field keeps a slant. Because Create tests slant
            // early, such a field is still wrapped as a line again, unless it has a subreport.
            set { if (value != LineSlantEnum.None) feld.LineSlant = value; }
		}
    }

	/// <summary>
	/// Offers the same picture properties as UnboundImageField, but without the image editor
	/// attribute.
	/// </summary>
	public class BoundImageField : SubreportField
	{
        public BoundImageField(Field field) : base(field){}

		[
		Category("Appearance"),
		DefaultValue(null)
		]
		public  object Picture
		{
            get { return feld.Picture; }
            set { feld.Picture = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(PictureAlignEnum.None)
		]
		public  PictureAlignEnum PictureAlign
		{
            get { return feld.PictureAlign; }
            set { feld.PictureAlign = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(PictureScaleEnum.None)
		]
		public  PictureScaleEnum PictureScale
		{
            get { return feld.PictureScale; }
            set { feld.PictureScale = value; }
		}
		
	}

	public class UnboundImageField : SubreportField
	{
        public UnboundImageField(Field field) : base(field){}

		/// <summary>
		/// The ImageEditor attribute gives the grid a picker for loading a picture file.
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(null),
		Editor(typeof(System.Drawing.Design.ImageEditor), typeof(UITypeEditor))
		]
		public  object Picture
		{
            get { return feld.Picture; }
            set { feld.Picture = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(PictureAlignEnum.None)
		]
		public  PictureAlignEnum PictureAlign
		{
            get { return feld.PictureAlign; }
            set { feld.PictureAlign = value; }
		}
		[
		Category("Appearance"),
		DefaultValue(PictureScaleEnum.None)
		]
		public  PictureScaleEnum PictureScale
		{
            get { return feld.PictureScale; }
            set { feld.PictureScale = value; }
		}
		
	}
	public class SubreportField : SolidAreaField
	{
		public SubreportField(Field field) : base(field)
		{
		}

		
		[
		Category("Subreports"),
		DefaultValue((string)null),
        TypeConverter(typeof(subreportconverter)),
		Description("Gets or sets the subreport to render into the field."),
		Editor(typeof(SubReportDropdowneditor), typeof(UITypeEditor))
		]
		public  C1.C1Report.C1Report Subreport
		{
			get { return feld.Subreport; }
			set { feld.Subreport = value; }
		}
        [
        Category("Subreports"),
        DefaultValue(null),
        Description("Gets or sets a filter expression used to link fields in the main and subreports.")
        ]
        public virtual  string Text
        {
            get { return feld.Text; }
            set { feld.Text = value; }
        }
        
	}

    /// <summary>
    /// Adds data, text, font and alignment properties. Most of its members are virtual so that
    /// CalculatedField and the no-font wrappers can replace them.
    /// </summary>
    public class LabelField : SolidAreaField
	{
        public LabelField(Field field) : base(field) {}

        [
        Category("Layout"),
        DefaultValue(false)
        ]
        virtual public bool KeepTogether
        {
            get { return feld.KeepTogether; }
            set { feld.KeepTogether = value; }
        }

        [
        Category("Data"),
        DefaultValue(false)
        ]
        virtual public bool Calculated
        {
            get { return feld.Calculated; }
            set { feld.Calculated = value; }
        }

        [
        Category("Data"),
        DefaultValue(RunningSumEnum.None)
        ]
        public  RunningSumEnum RunningSum
        {
            get { return feld.RunningSum; }
            set { feld.RunningSum = value; }
        }

        [
        Category("Appearance"),
        DefaultValue(null)
        ]
        virtual public string Text
        {
            get { return feld.Text; }
            set {

                feld.Text = value; 
            }
        }

        /// <summary>
        /// Created on the first read of Margins, like the bounds object in the base class, and kept
        /// for the wrapper's lifetime.
        /// </summary>
        FieldMargins margins;
        [
		Category("Appearance")
		]
        virtual public  FontHolder Font
        {
            get { return feld.Font; }
            set { feld.Font = value; }
        }
        [
        Category("Appearance"),
        DefaultValue(typeof(Color), "Black")
        ]
        public  Color ForeColor
        {
            get { return feld.ForeColor; }
            set { feld.ForeColor = value; }
        }
        [
        Category("Appearance"),
        DefaultValue(true)
        ]
        virtual public bool WordWrap
        {
            get { return feld.WordWrap; }
            set { feld.WordWrap = value; }
        }
        [
        Category("Appearance"),
        DefaultValue(TextDirectionEnum.None)
        ]
        virtual public  TextDirectionEnum TextDirection
        {
            get { return feld.TextDirection; }
            set { feld.TextDirection = value; }
        }
        /// <summary>
        /// Has no Category attribute, so the property grid lists it under its default Misc
        /// category.
        /// </summary>
        public  FieldAlignEnum Align
		{
            get { return feld.Align; }
            set { feld.Align = value; }
		}
		[
		Category("Appearance"),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
        public FieldMargins Margins
		{
            get
            {
                if (margins == null) 
                    margins = new FieldMargins(feld);
                return margins;
            }
		}
        
		
	}

    /// <summary>
    /// Text becomes an expression chosen through a drop-down editor, and a Format property is
    /// added.
    /// </summary>
    public class CalculatedField : LabelField
    {
        public CalculatedField(Field field) : base(field)
        {
            // This writes to the field during construction, so wrapping a field as calculated,
            // directly or through RtfField, CheckBoxField or BarCodeField, turns its Calculated
            // flag on.
            feld.Calculated = true;
        }
        /// <summary>
        /// DefaultValue true matches what the constructor sets, so the grid treats the value as
        /// default until the user turns it off.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(true)
        ]
        override public bool Calculated
        {
            get { return feld.Calculated; }
            set { feld.Calculated = value; }
        }
        [
        Category("Data"),
        DefaultValue(null),
        Editor(typeof(TextDropdowneditor), typeof(UITypeEditor))
        ]
        override public string Text
        {
            get { return feld.Text; }
            set { feld.Text = value; }
        }
        [
        Category("Appearance"),
        DefaultValue(null),
        Editor(typeof(FormatDropdowneditor), typeof(UITypeEditor)),
        TypeConverter(typeof(System.ComponentModel.StringConverter))
        ]
        public  string Format
        {
            get { return feld.Format; }
            set { feld.Format = value; }
        }

    }

    /// <summary>
    /// Hides text direction: the grid shows none, reading it gives None and setting it does
    /// nothing, while the field's own value is left untouched.
    /// </summary>
    public class RtfField : CalculatedField
    {
        public RtfField(Field field) : base(field)
        {
            // Through Create this flag is already set. Constructing the wrapper directly turns an
            // ordinary field into an RTF one.
            feld.RTF = true;
        }
        [Browsable(false)]
        override public TextDirectionEnum TextDirection
        {
            get { return TextDirectionEnum.None; }
            set { }
        }
    }

    /// <summary>
    /// Font, word wrap, keep-together and direction are hidden and their setters discard values.
    /// The last three getters return fixed values rather than the field's, while Font still reads
    /// the field.
    /// </summary>
    public abstract class NoFontField : CalculatedField
	{
        public NoFontField(Field field) : base(field){}

		[Browsable(false)]
		override public C1.C1Report.Util.FontHolder Font
		{
			get { return feld.Font; }
			set { }
		}

		[Browsable(false)]
		override public bool WordWrap
		{
			get { return false; }
			set { }
		}

		[Browsable(false)]
		override public bool KeepTogether
		{
			get { return false; }
			set { }
		}

		[Browsable(false)]
		override public TextDirectionEnum TextDirection
		{
			get { return TextDirectionEnum.None; }
			set { }
		}
	}

	public class CheckBoxField : NoFontField
	{
		public CheckBoxField(Field field) : base(field){}

		[
		Category("Appearance"),
		DefaultValue(CheckBoxEnum.CheckMark)
		]
		public  CheckBoxEnum CheckBox
		{
            get { return feld.CheckBox; }
            // Setting None is ignored, so the field stays a check box; any other style is stored.
            set { if (value != CheckBoxEnum.None) feld.CheckBox = value; }
		}
		
	}

	public class BarCodeField : NoFontField
	{
		public BarCodeField(Field field) : base(field){}

		[
		Category("Appearance"),
		DefaultValue(BarCodeEnum.None)
		]
		public  BarCodeEnum BarCode
		{
            get { return feld.BarCode; }
            // Setting None is ignored, so the field keeps a bar code type; any other type is
            // stored.
            set { if (value != BarCodeEnum.None) feld.BarCode = value; }
		}
	}

	/// <summary>
	/// The grid expands this object through ExpandableObjectConverter and uses ToString as its
	/// collapsed text, for example 0, 0, 0, 0.
	/// </summary>
	public class FieldMargins
	{
        Field feld;
        public FieldMargins(Field field)
		{
            feld = field;
		}
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", Left, Top, Right, Bottom);
        }
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
        public double Left
		{
            get { return feld.MarginLeft; }
            set { feld.MarginLeft = value; }
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Top
		{
            get { return feld.MarginTop; }
            set { feld.MarginTop = value; }
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Right
		{
            get { return feld.MarginRight; }
            set { feld.MarginRight = value; }
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Bottom
		{
            get { return feld.MarginBottom; }
            set { feld.MarginBottom = value; }
		}
		
	}

	/// <summary>
	/// ToString gives the collapsed summary in Left, Top, Width, Height order, for example 1440,
	/// 720, 2880, 300.
	/// </summary>
	public class FieldBounds
	{
		Field feld;
		public FieldBounds(Field field)
		{
			feld = field;
		}
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}", Left, Top, Width, Height);
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Left
		{
            get { return feld.Left; }
            set { feld.Left = value; }
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Top
		{
            get { return feld.Top; }
            set { feld.Top = value; }
		}
		
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Width
		{
            get { return feld.Width; }
            set { feld.Width = value; }
		}
		[
		DefaultValue(0.0),
		TypeConverter(typeof(QuotesTODoubleConverter))
		]
		public double Height
		{
            get { return feld.Height; }
            set { feld.Height = value; }
		}
	
	}
    /// <summary>
    /// A double converter that also accepts inch entries. A string ending in a double quote is read
    /// as inches and multiplied by 1440, the number of twips per inch, so 1.5" gives 2160.
    /// </summary>
    public class QuotesTODoubleConverter : DoubleConverter
    {
        /// <summary>
        /// Standard values are reported as supported but not exclusive, so the grid still allows
        /// free typing.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is String) // in case the value passed in is actually a string  
            {
                // A parse failure is swallowed here, and the original string goes on to the base
                // conversion below.
                try
                {
                    string s = (String)value;
                    if (s.EndsWith("\""))
                    {
                        // TrimEnd removes every trailing quote, so 2"" is read the same as 2".
                        s = s.TrimEnd(new[] { '"' });
                        // The culture argument is not used on this path; parsing is left to
                        // BrironexConvert.
                        return GeneralClass.BrironexConvert.ToDouble(s) * 1440.0;
                    }
                    
                }
                catch { }
            }

            // If the base conversion also fails, its error reaches the grid, which refuses the
            // input.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// Mirrors ConvertFrom for string input, so a string ending in a quote yields a double
        /// rather than the requested destination type.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (value is String) // in case the value passed in is actually a string  
            {
                try
                {
                    string s = (String)value;
                    if (s.EndsWith("\""))
                    {
                        s = s.TrimEnd(new[] { '"' });
                        return GeneralClass.BrironexConvert.ToDouble(s) * 1440.0;
                    }

                }
                catch { }
            }

            // If the base conversion throws, the value is returned unchanged instead of the error
            // reaching the caller.
            try
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch
            {
                return value;
            }
        }
    }
    /// <summary>
    /// Drop-down editor for CalculatedField.Format. One ListBox is kept per editor instance and
    /// refilled on every edit.
    /// </summary>
    public class FormatDropdowneditor : UITypeEditor
    {
        /// <summary>
        /// Public and static, so every editor instance shares this same array.
        /// </summary>
        public static string[] formatList = new[] { "#,##0", "#,##0.00", "Currency", "Percent", "Date",
                                            "Short Date", "Long Date", "Time", "Long Time",  "Yes/No" };
        ListBox lbBox = new ListBox();
        IWindowsFormsEditorService winfrmeditorservice = null;
        public void SetEditorStyle()
        {
            lbBox.BorderStyle = BorderStyle.None;
            lbBox.Items.Clear();
            lbBox.Items.AddRange(formatList);
            // PreferredHeight sizes the list to show all ten entries at once.
            lbBox.Height = lbBox.PreferredHeight;
            // Removing the handler before adding it keeps exactly one Click handler, even though
            // this runs on every edit.
            lbBox.Click -= new EventHandler(lbBox_Click);
            lbBox.Click += new EventHandler(lbBox_Click);
        }
        private void lbBox_Click(object sender, EventArgs e)
        {
            // Closing the drop-down makes the DropDownControl call in EditValue return, and
            // EditValue then reads the clicked item.
            winfrmeditorservice.CloseDropDown();
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The service comes from the hosting grid. Without it, no list is shown and the value
            // comes back unchanged.
            winfrmeditorservice = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            this.SetEditorStyle();
            if (winfrmeditorservice != null)
            {
                //call DropDown to show the user control
                winfrmeditorservice.DropDownControl(this.lbBox);
                // Items were rebuilt before showing, so closing without a click gives a null
                // selection, and the format stays as it was.
                return lbBox.SelectedItem ?? value;
            }
            else
                return value;
        }
    }
}
