using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>The program's text box, placed by its constructor.</summary>
    public class BrironexTextBox : TextBox
    {
        public BrironexTextBox(int x, int y, int width, int height, string name, int tabIndex, bool tabStop)
        {
            Location = new Point(x, y);
            Size = new Size(width, height);
            Name = name;
            TabIndex = tabIndex;
            TabStop = tabStop;
        }
    }

    /// <summary>The program's button, placed by its constructor and kept in the form's components.</summary>
    public class BrironexButton : Button
    {
        public BrironexButton(IContainer container, int x, int y, int width, int height, int tabIndex, bool tabStop, string text, string name)
        {
            if (container != null) container.Add(this);
            Location = new Point(x, y);
            Size = new Size(width, height);
            TabIndex = tabIndex;
            TabStop = tabStop;
            Text = text;
            Name = name;
        }
    }
}
