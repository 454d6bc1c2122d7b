// Stand-in for the Microsoft.VisualBasic.PowerPacks library, which can't be had: a ShapeContainer
// control drawing its RectangleShapes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        internal abstract void Draw(Graphics g);
    }

    /// <summary>A rectangle outline, one pixel black.</summary>
    public class RectangleShape : Shape
    {
        internal override void Draw(Graphics g) { g.DrawRectangle(Pens.Black, Location.X, Location.Y, Size.Width, Size.Height); }
    }

    public class ShapeCollection : Collection<Shape>
    {
        public void AddRange(Shape[] shapes) { foreach (var s in shapes) Add(s); }
    }

    /// <summary>The surface the shapes are drawn on.</summary>
    public class ShapeContainer : UserControl
    {
        public ShapeContainer() { Shapes = new ShapeCollection(); DoubleBuffered = true; }
        public ShapeCollection Shapes { get; private set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var s in Shapes) s.Draw(e.Graphics);
        }
    }
}

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    // The designer imports this namespace but uses none of its types.
    internal static class NamespaceMarker { }
}
