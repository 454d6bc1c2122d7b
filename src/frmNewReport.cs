/*
 * Refuses a name already in the formats table and hands the outcome back through its owner's
 * ReportName as it closes. For this to work the dialog must be shown with a frmReportDesigner as
 * its owner.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReportDesigner
{
    /// <summary>
    /// The Barcode Designer's "New": asks the name of the new barcode format. On OK the owner's
    /// ReportName is the name given; on Cancel or close it is "".
    /// </summary>
    public class frmNewReport : Form
    {
        private DataTable dtFormats;
        private Label lblName;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="dtFormats">The formats already there (column FormatName).</param>
        public frmNewReport(DataTable dtFormats)
        {
            this.dtFormats = dtFormats;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Text = "Format name:";
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.btnOK.Location = new System.Drawing.Point(144, 45);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 45);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 80);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Barcode Format";
            this.FormClosing += new FormClosingEventHandler(this.frmNewReport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // Single quotes are doubled so the name can sit inside the filter's quoted literal,
            // e.g. A'B becomes 'A''B'.
            if (dtFormats.Select("FormatName='" + name.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show(this, string.Format("A format named '{0}' already exists.", name), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.SelectAll();
                txtName.Focus();
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void frmNewReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmReportDesigner owner = this.Owner as frmReportDesigner;
            if (owner != null)
                owner.ReportName = this.DialogResult == DialogResult.OK ? txtName.Text.Trim() : "";
        }
    }
}
