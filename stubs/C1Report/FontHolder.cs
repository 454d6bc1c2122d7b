// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: the font
// settings of a report or field, edited piece by piece (Name, Size, Bold, ...).
using System.ComponentModel;
using System.Drawing;

namespace C1.C1Report.Util
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FontHolder
    {
        public FontHolder() { }

        internal FontHolder(FontHolder from) { CopyFrom(from); }

        [DefaultValue("Arial")]
        public string Name { get; set; } = "Arial";
        [DefaultValue(9f)]
        public float Size { get; set; } = 9f;
        [DefaultValue(false)]
        public bool Bold { get; set; }
        [DefaultValue(false)]
        public bool Italic { get; set; }
        [DefaultValue(false)]
        public bool Underline { get; set; }
        [DefaultValue(false)]
        public bool Strikeout { get; set; }

        internal void CopyFrom(FontHolder f)
        {
            if (f == null) return;
            Name = f.Name; Size = f.Size; Bold = f.Bold; Italic = f.Italic;
            Underline = f.Underline; Strikeout = f.Strikeout;
        }

        internal FontStyle Style
        {
            get
            {
                FontStyle s = FontStyle.Regular;
                if (Bold) s |= FontStyle.Bold;
                if (Italic) s |= FontStyle.Italic;
                if (Underline) s |= FontStyle.Underline;
                if (Strikeout) s |= FontStyle.Strikeout;
                return s;
            }
        }

        /// <summary>A GDI font sized in twips (20 a point) for a Graphics whose world units are
        /// twips; the caller disposes it.</summary>
        internal Font ToTwipsFont()
        {
            float size = (Size > 0 ? Size : 1f) * 20f;
            try { return new Font(string.IsNullOrEmpty(Name) ? "Arial" : Name, size, Style, GraphicsUnit.World); }
            catch { return new Font(FontFamily.GenericSansSerif, size, Style, GraphicsUnit.World); }
        }

        public override string ToString()
        {
            string s = string.Format("{0}, {1}pt", Name, Size);
            if (Style != FontStyle.Regular) s += ", " + Style;
            return s;
        }
    }
}
