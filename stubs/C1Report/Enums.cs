// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: the enums the
// designer's files name. Stored in the report XML by name.
namespace C1.C1Report
{
    /// <summary>Section kinds; the value is the section's index in Sections (Detail is 0).</summary>
    public enum SectionTypeEnum
    {
        Detail = 0, Header = 1, Footer = 2, PageHeader = 3, PageFooter = 4
    }
    public enum ForcePageBreakEnum { None, Before, After, BeforeAndAfter }
    public enum AnchorEnum { None, Top, Bottom, TopAndBottom }
    public enum BorderStyleEnum { None, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum LineSlantEnum { None, Up, Down }
    public enum CheckBoxEnum { None, CheckMark, CrossMark, Square1 }
    public enum BarCodeEnum { None, Code39, Code128A, Code128B, Code128C }
    public enum PictureAlignEnum
    {
        None, LeftTop, CenterTop, RightTop, LeftMiddle, CenterMiddle, RightMiddle,
        LeftBottom, CenterBottom, RightBottom
    }
    public enum PictureScaleEnum { None, Clip, Stretch, Scale, Tile }
    public enum PictureShowEnum { None, AllPages, FirstPage }
    public enum RunningSumEnum { None, Group, All }
    public enum TextDirectionEnum { None, Up, Down }
    public enum FieldAlignEnum
    {
        LeftTop, CenterTop, RightTop, JustTop,
        LeftMiddle, CenterMiddle, RightMiddle, JustMiddle,
        LeftBottom, CenterBottom, RightBottom, JustBottom
    }
    public enum GrowShrinkModeEnum { C1Report, Access }
    public enum ColumnLayoutEnum { Down, Across, Labels, NoBreaks }
    public enum OrientationEnum { Portrait, Landscape }
    public enum HdrFtrEnum { AllPages, NotWithReportHdr, NotWithReportFtr, NotWithReportHdrFtr, NoPages }
    public enum SortEnum { NoSort, Ascending, Descending }
    public enum FileFormatEnum
    {
        Text, TextPaged, RTF, RTFLabels, CompressedMetafile, TIFF, OpenXml, Excel,
        PDF, PDFEmbedFonts, HTML, HTMLPaged, HTMLDrillDown
    }
}
