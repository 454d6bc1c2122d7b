using System;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1ReportDesigner;

namespace ReportDesigner
{
    /// <summary>
    /// Links the selected subreport field to the main report: the field's Text is the filter
    /// expression that picks the subreport's records for each record of the main report.
    /// </summary>
    public class frmLinkSubreport : Form
    {
        private C1ReportDesigner designer;
        private Field field;
        private TextBox txtFilter;
        private Button btnOK, btnCancel;

        public frmLinkSubreport(C1ReportDesigner designer)
        {
            this.designer = designer;
            InitializeComponent();
        }

        /// <summary>
        /// Takes the selected subreport field and shows its filter; false (after telling the user)
        /// when the selection is not one subreport field.
        /// </summary>
        public bool Init()
        {
            Field[] fields = designer.SelectedFields;
            if (fields.Length != 1 || fields[0].Subreport == null)
            {
                MessageBox.Show("Select one subreport field to link.", "Link Subreport", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            field = fields[0];
            txtFilter.Text = field.Text;
            this.Text = "Link Subreport " + field.Subreport.ReportName;
            return true;
        }

        private void InitializeComponent()
        {
            Label lblFilter = new Label();
            this.txtFilter = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblFilter.AutoSize = true;
            lblFilter.Location = new Point(12, 15);
            lblFilter.Text = "Filter expression:";
            this.txtFilter.Location = new Point(130, 12);
            this.txtFilter.Size = new Size(250, 20);
            this.btnOK.Location = new Point(224, 46);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(305, 46);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.Controls.AddRange(new Control[] { lblFilter, this.txtFilter, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 81);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Link Subreport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            designer.UndoStack.SaveState();
            // An empty filter unlinks the subreport.
            field.Text = txtFilter.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
