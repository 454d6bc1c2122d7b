/*
 * A combo box of formats read from the database, loaded on the first drop-down rather than at
 * construction. Each constructor calls SetWs, which hooks the drop-down event and sets the
 * display, value and key column names. The flag passed to the bool constructor chooses which query
 * fills the list. The positional constructor applies its layout before SetWs.
 */
using System;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;
namespace ReportDesigner
{
    public class cboFormat:BrironexControls.BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;
        public cboFormat()
        {
            InitializeComponent();
            SetWs();
        }
        /// <summary>
        /// Fixed at construction; it stays false for the parameterless and positional constructors.
        /// </summary>
        bool IsBarcode=false;
        public cboFormat(bool IsBarcode)
        {
            InitializeComponent();
            this.IsBarcode = IsBarcode;
            SetWs();
        }
        public cboFormat(int x, int y, int height, int Width, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, height, Width, Name, TabIndex, TabStop);
            SetWs();
        }
        private void SetWs()
        {
            this.BeforeDropDown += new MyEventHandlerBeforeDropDown(cboFormat_BeforeDropDown);
            DisplayMem = "FormatName";
            ValueMem = "PKFormatID";
            IsNewRequired = false;
            UniqueColumn = "PKFormatID";
            base.DropDownWidth = 200;
        }
        private void cboFormat_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Loads only while the list is empty, so later drop-downs reuse the table fetched the
            // first time.
            if (base.ListCount == 0) SetDropDown();
        }
        public override void SetDropDown()
        {
            base.SetDropDown();
            base.SetPrefixText(DBNull.Value, true);
        }
        public override void SetDropDown(string Prefix, int RecordCount)
        {
            // The bar code query ignores Prefix and RecordCount and filters format rows by their
            // alias column. The other query passes Prefix to uspGetFormat.
            if (IsBarcode)
                dtList = SystemClass.GlobalConnection.GetDataTable("uspGetFilterListAll", new string[] {"TableName","ValueMemberName","DisplayMemberName",
                "FilterColName","FilterExp"}
                , new object[] { "tblFormat_Mas", "PKFormatID","FormatName", "Alias", "Alias='PRBC'" });
            else
            dtList = SystemClass.GlobalConnection.GetDataTable("uspGetFormat", new string[] { "Prefix" },
                new object[] { Prefix });
            base.DataSource = dtList;
            base.DisplayMember = DisplayMem;
            base.ValueMember = ValueMem;
            base.ExtendRightColumn = true;
            this.Focus();
            // The key column is looked up by name, so the table must contain PKFormatID whenever
            // it has any columns.
            if (Splits[0].DisplayColumns.Count > 0)
                Splits[0].DisplayColumns["PKFormatID"].Visible =false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
