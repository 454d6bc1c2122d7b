/*
 * Offers a fixed list of named styles in a dialog, with the first one selected. On OK it saves one
 * undo state and copies the chosen style's font name, bold, italic and colours onto every selected
 * field. When nothing is selected, it applies them to every field of the report instead, then
 * repaints the designer. Designer is a public field the constructor never sets, so the caller must
 * assign it before OK is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1ReportDesigner;

namespace ReportDesigner
{
    /// <summary>
    /// Applies a named style (font and colours) to the selected fields of the report, or to all
    /// its fields when none is selected.
    /// </summary>
    public class frmReportStyle : Form
    {
        /// <summary>
        /// A named style: font name and style, text and back colour.
        /// </summary>
        private class ReportStyle
        {
            public string Name, FontName;
            public bool Bold, Italic;
            public Color ForeColor, BackColor;
            public ReportStyle(string name, string fontName, bool bold, bool italic, Color foreColor, Color backColor)
            {
                Name = name; FontName = fontName; Bold = bold; Italic = italic; ForeColor = foreColor; BackColor = backColor;
            }
            /// <summary>
            /// The ListBox shows each item through ToString, so the list displays style names.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// The array order is the list order, and index 0 ("Default") is the one preselected by the
        /// constructor.
        /// </summary>
        private static readonly ReportStyle[] Styles =
        {
            new ReportStyle("Default", "Arial", false, false, Color.Black, Color.Transparent),
            new ReportStyle("Classic", "Times New Roman", false, false, Color.Black, Color.Transparent),
            new ReportStyle("Corporate", "Tahoma", false, false, Color.Navy, Color.Transparent),
            new ReportStyle("Bold", "Arial", true, false, Color.Black, Color.Transparent),
            new ReportStyle("Elegant", "Georgia", false, true, Color.DarkSlateGray, Color.Transparent),
            new ReportStyle("Ocean", "Verdana", false, false, Color.White, Color.SteelBlue),
            new ReportStyle("Forest", "Verdana", false, false, Color.DarkGreen, Color.Honeydew),
        };

        /// <summary>
        /// The designer whose report the style is applied to.
        /// </summary>
        public C1ReportDesigner Designer;

        private ListBox lstStyles;
        private Button btnOK, btnCancel;

        public frmReportStyle(Form owner)
        {
            this.Owner = owner;
            InitializeComponent();
            lstStyles.Items.AddRange(Styles);
            // Preselecting an item means SelectedItem holds a style when the dialog opens, which
            // the cast in btnOK_Click relies on.
            lstStyles.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            Label lblStyles = new Label();
            this.lstStyles = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblStyles.AutoSize = true;
            lblStyles.Location = new Point(12, 9);
            lblStyles.Text = "Styles:";
            this.lstStyles.Location = new Point(12, 27);
            this.lstStyles.Size = new Size(238, 134);
            this.btnOK.Location = new Point(94, 175);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(175, 175);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.Controls.AddRange(new Control[] { lblStyles, this.lstStyles, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(262, 210);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Styles";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReportStyle style = (ReportStyle)lstStyles.SelectedItem;
            Designer.UndoStack.SaveState();
            Field[] selected = Designer.SelectedFields;
            // An empty selection widens the change to the whole report rather than doing nothing.
            if (selected.Length > 0)
                foreach (Field field in selected)
                    Apply(style, field);
            else
                foreach (Field field in Designer.Report.Fields)
                    Apply(style, field);
            Designer.Refresh();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only these five settings change, and font size stays as it was. The flags are set, not
        /// merged: for example, "Ocean" turns a bold field into non-bold, non-italic white Verdana
        /// on SteelBlue.
        /// </summary>
        private static void Apply(ReportStyle style, Field field)
        {
            field.Font.Name = style.FontName;
            field.Font.Bold = style.Bold;
            field.Font.Italic = style.Italic;
            field.ForeColor = style.ForeColor;
            field.BackColor = style.BackColor;
        }
    }
}
