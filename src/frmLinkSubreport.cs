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
        private ComboBox cboMain, cboSub;
        private TextBox txtFilter;
        private Button btnBuild, btnOK, btnCancel;

        public frmLinkSubreport(C1ReportDesigner designer)
        {
            this.designer = designer;
            InitializeComponent();
        }

        /// <summary>
        /// Takes the selected subreport field and fills the field lists; false (after telling
        /// the user) when the selection is not one subreport field.
        /// </summary>
        public bool Init()
        {
            Field[] fields = designer.SelectedFields;
            if (fields == null || fields.Length != 1 || fields[0].Subreport == null)
            {
                MessageBox.Show("Select one subreport field to link.", "Link Subreport", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            field = fields[0];
            cboMain.Items.Clear();
            cboMain.Items.AddRange(designer.Report.DataSource.GetDBFieldList(true));
            cboSub.Items.Clear();
            cboSub.Items.AddRange(field.Subreport.DataSource.GetDBFieldList(true));
            txtFilter.Text = field.Text;
            this.Text = "Link Subreport " + field.Subreport.ReportName;
            return true;
        }

        private void InitializeComponent()
        {
            Label lblMain = new Label(), lblSub = new Label(), lblFilter = new Label();
            this.cboMain = new ComboBox();
            this.cboSub = new ComboBox();
            this.txtFilter = new TextBox();
            this.btnBuild = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblMain.AutoSize = true;
            lblMain.Location = new Point(12, 15);
            lblMain.Text = "Main report field:";
            this.cboMain.Location = new Point(130, 12);
            this.cboMain.Size = new Size(250, 21);
            lblSub.AutoSize = true;
            lblSub.Location = new Point(12, 44);
            lblSub.Text = "Subreport field:";
            this.cboSub.Location = new Point(130, 41);
            this.cboSub.Size = new Size(250, 21);
            this.btnBuild.Location = new Point(305, 70);
            this.btnBuild.Size = new Size(75, 23);
            this.btnBuild.Text = "Link";
            this.btnBuild.Click += new EventHandler(this.btnBuild_Click);
            lblFilter.AutoSize = true;
            lblFilter.Location = new Point(12, 104);
            lblFilter.Text = "Filter expression:";
            this.txtFilter.Location = new Point(130, 101);
            this.txtFilter.Size = new Size(250, 20);
            this.btnOK.Location = new Point(224, 135);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(305, 135);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.Controls.AddRange(new Control[] { lblMain, this.cboMain, lblSub, this.cboSub, this.btnBuild,
                lblFilter, this.txtFilter, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Link Subreport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the filter from the two fields: the subreport's records whose field equals the
        /// main report's field, e.g. "[CustomerID] = '" &amp; [CustomerID] &amp; "'".
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            txtFilter.Text = "\"[" + cboSub.Text.Trim() + "] = '\" & [" + cboMain.Text.Trim() + "] & \"'\"";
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
