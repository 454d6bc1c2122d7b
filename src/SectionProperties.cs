/*
 * Exposes one C1Report Section to a property grid through a wrapper whose properties read from and
 * write straight to the wrapped section, so a grid edit changes the section at once. Create wraps
 * one section, and its array overload wraps a whole selection. The implicit conversion turns a
 * wrapper back into its section. OnFormat and OnPrint are edited through TextDropdowneditor, which
 * picks its script kind by checking for this class's name.
 */
using System.Windows.Forms;

using C1.C1Report;
using System.Drawing.Design;
using System.ComponentModel;
using C1.Win.C1ReportDesigner;
using SystemClass;
using System.Drawing;
using System.Data.OleDb;
using C1.Win.C1Command;
using VB = Microsoft.VisualBasic;
using GeneralClass;
using ErrorClass;
using System.ComponentModel.Design.Serialization;
using ReportDesigner;
namespace ReportDesigner
{
    class SectionProperties
    {

        /// <summary>
        /// The wrapped section, set in the constructor; every property below acts on it.
        /// </summary>
        protected Section Section;

        public static string fieldText;

        public SectionProperties(Section Section)
        {
            this.Section = Section;
        }
        public static object Create(Section Section)
        {
            return new SectionProperties(Section);
        }

        /// <summary>
        /// Wraps each element in order, so the result has the same length; an empty selection gives
        /// an empty array, and an element that is not a Section makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static object[] Create(object[] selection)
        {
            object[] sColl = new object[selection.Length];
            for (int i = 0; i <= sColl.Length - 1; i++)
            {
                sColl[i] = Create((Section)selection[i]);
            }
            return sColl;
        }
        /// <summary>
        /// Lets a wrapper stand wherever a Section is expected; a null wrapper throws
        /// NullReferenceException here.
        /// </summary>
        public static implicit operator Section(SectionProperties fWrapper)
        {
            return fWrapper.Section;
        }
        /// <summary>
        /// Browsable(false) hides this from the grid, though code can still read it.
        /// </summary>
        [Browsable(false)]
        public C1.C1Report.C1Report ParentReport
        {
            get
            {
                return Section.ParentReport;
            }
        }
        /// <summary>
        /// ParenthesizePropertyName shows the name in parentheses, which sorts it to the top of the
        /// grid. MergableProperty(false) hides it when several sections are selected together.
        /// </summary>
        [Category("Design")]
        [ParenthesizePropertyName(true)]
        [MergableProperty(false)]
        [DefaultValue(null)]
        public string Name
        {
            set
            {
                Section.Name = value;
            }
            get
            {
                return Section.Name;
            }
        }
        [Category("Design")]
        [DefaultValue(true)]
        public bool Visible
        {
            set
            {
                Section.Visible = value;
            }
            get
            {
                return Section.Visible;
            }
        }
        /// <summary>
        /// StringConverter lets the grid show and edit the tag as text, so a value typed in the
        /// grid reaches the section as a string.
        /// </summary>
        [Category("Design")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        [DefaultValue(null)]
        public object Tag
        {
            set
            {
                Section.Tag = value;
            }
            get
            {
                return Section.Tag;
            }
        }
        [Category("Layout")]
        [DefaultValue((ForcePageBreakEnum.None))]
        public ForcePageBreakEnum ForcePageBreak
        {
            set
            {
                Section.ForcePageBreak = value;
            }
            get
            {
                return Section.ForcePageBreak;
            }
        }
        [Category("Layout")]
        [DefaultValue(false)]
        public virtual bool CanGrow
        {
            set
            {
                Section.CanGrow = value;
            }
            get
            {
                return Section.CanGrow;
            }
        }
        [Category("Layout")]
        [DefaultValue(false)]
        public virtual bool CanShrink
        {
            set
            {
                Section.CanShrink = value;
            }
            get
            {
                return Section.CanShrink;
            }
        }
        [Category("Layout")]
        [DefaultValue(false)]
        public virtual bool KeepTogether
        {
            set
            {
                Section.KeepTogether = value;
            }
            get
            {
                return Section.KeepTogether;
            }
        }
        [Category("Layout")]
        [DefaultValue(false)]
        public bool Repeat
        {
            set
            {
                Section.Repeat = value;
            }
            get
            {
                return Section.Repeat;
            }
        }
        [Category("Layout")]
        [DefaultValue(0d)]
        [TypeConverter(typeof(QuotesTODoubleConverter))]
        public double Height
        {
            set
            {
                Section.Height = value;
            }
            get
            {
                return Section.Height;
            }
        }
        /// <summary>
        /// The default is given as a type and a string because attribute arguments must be
        /// constants; the grid converts "Transparent" to Color.Transparent.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Transparent")]
        public virtual Color BackColor
        {
            set
            {
                Section.BackColor = value;
            }
            get
            {
                return Section.BackColor;
            }
        }

        /// <summary>
        /// TextDropdowneditor sees the class name SectionProperties and opens the script editor
        /// with kind 'S'; the text it returns is stored here.
        /// </summary>
        [Category("Script")]
        [DefaultValue(null)]
        [Editor(typeof(TextDropdowneditor), typeof(UITypeEditor))]
        public string OnFormat
        {
            set
            {
                Section.OnFormat = value;
            }
            get
            {
                return Section.OnFormat;
            }
        }

        [Category("Script")]
        [DefaultValue(null)]
        [Editor(typeof(TextDropdowneditor), typeof(UITypeEditor))]
        public string OnPrint
        {
            set
            {
                Section.OnPrint = value;
            }
            get
            {
                return Section.OnPrint;
            }
        }

    }

}
