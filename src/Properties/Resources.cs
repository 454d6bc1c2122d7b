using System.Drawing;

namespace ReportDesigner.Properties
{
    /// <summary>
    /// The images the designer takes from its resources; the art is missing, so each is a blank
    /// (transparent) placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Open_large { get { return new Bitmap(32, 32); } }
        internal static Bitmap InsertPictureHS { get { return new Bitmap(32, 32); } }
        internal static Bitmap New21 { get { return new Bitmap(32, 32); } }
        internal static Bitmap Save1 { get { return new Bitmap(32, 32); } }
        internal static Bitmap Delete { get { return new Bitmap(32, 32); } }
    }
}
