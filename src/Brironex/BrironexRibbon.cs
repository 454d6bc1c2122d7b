using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using BrironexControls.Classes;

namespace BrironexControls
{
    /// <summary>A ribbon button made with its name, text, shortcut (e.g. "Alt+N", which the form handles) and tool tip.</summary>
    public class BrironexRibbonButton : RibbonButton
    {
        public BrironexRibbonButton(string name, string text, string shortcut, string toolTip) : base(text)
        {
            Name = name;
            ToolTip = toolTip;
        }
    }

    public class BrironexRibbonGroup : RibbonGroup
    {
    }

    public class BrironexRibbonLabel : RibbonLabel
    {
        public BrironexRibbonLabel() { }

        public BrironexRibbonLabel(string name, string text)
        {
            Name = name;
            Text = text;
        }
    }

    public class BrironexStatusBar : C1StatusBar
    {
        public BrironexStatusBar(IContainer container)
        {
            if (container != null) container.Add(this);
        }
    }

    /// <summary>A radio button on the ribbon; the radio hosts of one form are exclusive.</summary>
    public class BrironexRadioButtonHost : RibbonControlHost
    {
        private readonly RadioButton radio;

        public BrironexRadioButtonHost() : this(new RadioButton { AutoSize = true }) { }

        private BrironexRadioButtonHost(RadioButton radio) : base(radio)
        {
            this.radio = radio;
            RadioButtonGroup.Add(radio);
        }

        public bool Checked { get { return radio.Checked; } set { radio.Checked = value; } }
        public override string Text { get { return radio.Text; } set { radio.Text = value; } }
        public Color BackColor { get { return radio.BackColor; } set { radio.BackColor = value; } }
        public int TabIndex { get { return radio.TabIndex; } set { radio.TabIndex = value; } }
        /// <summary>Whether the value is one the form keeps.</summary>
        public bool IsSave { get; set; }
    }

    /// <summary>A labelled text box on the ribbon: Label at LabelWidth, then the box at TextBoxWidth.</summary>
    public class BrironexTextBoxHost : RibbonControlHost
    {
        private readonly Panel panel;
        private readonly Label label = new Label { TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox textBox = new TextBox();

        /// <summary>Raised when the text box loses the focus.</summary>
        public event EventHandler Leave;

        public BrironexTextBoxHost() : this(new Panel()) { }

        private BrironexTextBoxHost(Panel panel) : base(panel)
        {
            this.panel = panel;
            panel.Controls.Add(label);
            panel.Controls.Add(textBox);
            textBox.Leave += (s, e) => { if (Leave != null) Leave(this, e); };
            textBox.SizeChanged += (s, e) => Arrange();
            // The ribbon sizes the host when it is added to its group, before the caller's widths.
            LabelWidth = 100;
            TextBoxWidth = 80;
        }

        public override string Text { get { return textBox.Text; } set { textBox.Text = value; } }
        public string Label { get { return label.Text; } set { label.Text = value; } }
        public int LabelWidth { get { return label.Width; } set { label.Width = value; Arrange(); } }
        public int TextBoxWidth { get { return textBox.Width; } set { textBox.Width = value; Arrange(); } }
        public Color BackColor { get { return panel.BackColor; } set { panel.BackColor = value; } }
        public int TabIndex { get { return panel.TabIndex; } set { panel.TabIndex = value; } }
        /// <summary>Numeric text is shown right-aligned.</summary>
        public bool IsNumeric { get { return textBox.TextAlign == HorizontalAlignment.Right; } set { textBox.TextAlign = value ? HorizontalAlignment.Right : HorizontalAlignment.Left; } }
        public bool IsInteger { get; set; }
        public bool IsPercentage { get; set; }
        /// <summary>Whether the value is one the form keeps.</summary>
        public bool IsSave { get; set; }

        private void Arrange()
        {
            label.SetBounds(0, 0, label.Width, textBox.Height);
            textBox.Location = new Point(label.Width, 0);
            panel.Size = new Size(label.Width + textBox.Width, textBox.Height);
        }
    }
}
