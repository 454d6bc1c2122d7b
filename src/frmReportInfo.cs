/*
 * Shows the five ReportInfo texts of the designer's report in labelled text boxes. OK saves an
 * undo state, writes all five back, refreshes the property grid and closes with DialogResult.OK.
 * Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1ReportDesigner;

namespace ReportDesigner
{
    /// <summary>
    /// Edits the current report's ReportInfo: title, author, subject, keywords and creator.
    /// </summary>
    public class frmReportInfo : Form
    {
        private C1ReportDesigner designer;
        private PropertyGrid grid;
        private TextBox txtTitle, txtAuthor, txtSubject, txtKeywords, txtCreator;
        private Button btnOK, btnCancel;

        /// <summary>
        /// InitializeComponent must run before the five reads below, because AddRow is what creates
        /// the text boxes they fill.
        /// </summary>
        public frmReportInfo(C1ReportDesigner designer, PropertyGrid grid)
        {
            this.designer = designer;
            this.grid = grid;
            InitializeComponent();
            txtTitle.Text = designer.Report.ReportInfo.Title;
            txtAuthor.Text = designer.Report.ReportInfo.Author;
            txtSubject.Text = designer.Report.ReportInfo.Subject;
            txtKeywords.Text = designer.Report.ReportInfo.Keywords;
            txtCreator.Text = designer.Report.ReportInfo.Creator;
        }

        /// <summary>
        /// Rows are 28 pixels apart, and each label sits 3 pixels below its box. For example, row 2
        /// puts the label at y 71 and the box at y 68.
        /// </summary>
        private TextBox AddRow(string caption, int row)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 15 + row * 28);
            lbl.Text = caption;
            TextBox txt = new TextBox();
            txt.Location = new Point(90, 12 + row * 28);
            txt.Size = new Size(280, 20);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtTitle = AddRow("Title:", 0);
            this.txtAuthor = AddRow("Author:", 1);
            this.txtSubject = AddRow("Subject:", 2);
            this.txtKeywords = AddRow("Keywords:", 3);
            this.txtCreator = AddRow("Creator:", 4);
            this.btnOK = new Button();
            this.btnOK.Location = new Point(214, 156);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(295, 156);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 192);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The undo state is saved once, before any of the five writes, so the whole edit
            // follows a single saved state.
            designer.UndoStack.SaveState();
            designer.Report.ReportInfo.Title = txtTitle.Text;
            designer.Report.ReportInfo.Author = txtAuthor.Text;
            designer.Report.ReportInfo.Subject = txtSubject.Text;
            designer.Report.ReportInfo.Keywords = txtKeywords.Text;
            designer.Report.ReportInfo.Creator = txtCreator.Text;
            // The grid shows the same values under ReportInfo when the report is selected.
            grid.Refresh();
            // Setting DialogResult is also what closes the form when it was opened with
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
