/*
 * Lets the user tick up to 25 field names from a grid that shows the given names five per row,
 * each name beside its own tick box, and hands the ticked names to the parent designer. The
 * constructor stores the names and Load builds and binds a table with two columns per slot. Each
 * tick or untick updates the fields array through AfterColumnUpdate. A search binds the grid to a
 * filtered copy of the table, and the tick handler then reads its rows from that copy. OK passes
 * fields to parentT.CreateFields, and Cancel sets fields to null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrironexControls;
using BrironexDataControls;
using C1.Win.C1TrueDBGrid;

namespace ReportDesigner
{
    public class frmDataFields : Form
    {
        BrironexTrueDbGridNew dgDataFields;
        BrironexTextBox txtSearch;
        BrironexButton btnSearch;
        BrironexButton btnOK;
        BrironexButton btnCancel;

        /// <summary>
        /// dsField holds the full table built in Load, and every search filters this table.
        /// </summary>
        BrironexDataSet dsField;

        /// <summary>
        /// parentT has to be set before OK is clicked, because btnOK_Click calls CreateFields on
        /// it.
        /// </summary>
        public frmReportDesigner parentT;

        /// <summary>
        /// ds stays null until the first search, then holds the latest filtered copy.
        /// </summary>
        BrironexDataSet ds;

        string[] fieldNames;
        /// <summary>
        /// fields keeps the ticked names packed into its first selectedCount slots, with nulls
        /// after them.
        /// </summary>
        public string[] fields;
        int selectedCount = 0;

        private System.ComponentModel.IContainer components = null;

        public frmDataFields()
        {
            InitializeComponent();
            CreateControls();
        }

        public frmDataFields(string[] fieldNames)
        {
            InitializeComponent();
            // Load reads fieldNames.Length, so the names must be stored before the form loads.
            this.fieldNames = fieldNames;
            CreateControls();
        }

        private void CreateControls()
        {
            // The 25 slots set the pick limit that dgDataFields_AfterColumnUpdate checks.
            fields = new string[25];
            components = new System.ComponentModel.Container();
           
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataFields));

            // 
            // txtSearch
            // 
            this.txtSearch = new BrironexControls.BrironexTextBox(10, 10, 200, 25, "txtSearch", 0, false);
            this.txtSearch.KeyDown +=new KeyEventHandler(txtSearch_KeyDown);

            // 
            // btnSearch
            // 
            this.btnSearch = new BrironexControls.BrironexButton(components, 220, 10, 100, 25, 1, true, "Search", "btnSearch");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);

            this.btnOK = new BrironexControls.BrironexButton(components, 330, 10, 100, 25, 1, true, "OK", "btnOK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.btnCancel = new BrironexControls.BrironexButton(components, 440, 10, 100, 25, 3, true, "Cancel", "btnCancel");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // 
            // dgDataFields
            // 
            this.dgDataFields = new BrironexControls.BrironexTrueDbGridNew(10, 40, 970, 550, "dgDataFields", "", 1, true);
            this.dgDataFields.AfterColumnUpdate += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAfterColUpdate(this.dgDataFields_AfterColumnUpdate);

            // 
            // frmDataFields
            // 
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgDataFields);
        }

        private void frmDataFields_Load(object sender, EventArgs e)
        {
            BrironexDataTable dt = new BrironexDataTable();

            // Each of the five slots is a Boolean tick column followed by its name column, and the
            // Col + 1 lookup relies on that order.
            for (int i = 0; i < 5; i++)
            {
                dt.Columns.Add("IsFieldName" + i, typeof(System.Boolean));
                dt.Columns.Add("FieldName" + i, typeof(System.String));
            }
            
            int count = 0,rows;

            // rows is the ceiling of Length / 5. For example, 12 names give 3 rows, and the last
            // row fills slots 0 and 1 and leaves slots 2 to 4 as DBNull.
            if (fieldNames.Length % 5 == 0)
            {
                rows = fieldNames.Length / 5;
            }
            else
            {
                rows = (fieldNames.Length / 5) + 1;
            }

            for (int i = 0; i < rows; i++)
            {
                DataRow dr = dt.NewRow();
                // The row is added before it is filled, so dt.Rows[i] refers to it.
                dt.Rows.Add(dr);

                for (int j = 0; j < 5; j++)
                {
                    // count walks fieldNames in order, left to right across each row, and stops
                    // filling once the names run out.
                    if (count < fieldNames.Length)
                    {
                        dt.Rows[i]["IsFieldName" + j] = false;
                        dt.Rows[i]["FieldName" + j] = fieldNames[count];
                        count++;
                    }
                }
            }


            // DataSet implementation

            dsField = new BrironexDataSet();
            dsField.Tables.Add(dt);

            dgDataFields.SetDataBinding(dsField, dsField.Tables[0].TableName, false);

            // Prevent User From Adding New Record
            dgDataFields.AllowAddNew = false;

            // Set Filter Disable
            dgDataFields.AllowFilter = false;

            //remove column headers
            dgDataFields.ColumnHeaders = false;

            //remove column footer
            dgDataFields.ColumnFooters = false;

            //remove filterbar
            dgDataFields.FilterBar = false;

            foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn col in dgDataFields.Splits[0].DisplayColumns)
            {
                // The tick test must come first, because "IsFieldName" also contains "FieldName"
                // and would otherwise get the wide, locked setting.
                if (col.Name.ToString().Contains("IsFieldName"))
                {
                    col.Width = 60;
                }
                else if (col.Name.ToString().Contains("FieldName"))
                {
                    col.Width = 122;
                    // Locking the name columns keeps them read-only, so only the tick boxes are
                    // editable.
                    col.Locked = true;
                }
            }

        }

        private void dgDataFields_AfterColumnUpdate(ColEventArgs e)
        {
            
                 // Testing DataField means the handler acts only on tick columns.
                 if (e.Column.DataColumn.DataField.Contains("IsFieldName"))
                 {
                    // selectedCount is both the number of recorded ticks and the next free slot in
                    // fields, so it stops at the array's 25 slots.
                    if (selectedCount < 25)
                    {
                        // The grid shows dsField until a search binds it to the filtered copy ds.
                        // Col + 1 is the name column beside the tick box, because each
                        // "IsFieldName" column was added just before its "FieldName" column.
                        DataRow row = (ds ?? dsField).Tables[0].Rows[dgDataFields.Row];
                        // k is the name's index in fields, or -1 if it is not yet picked, so a
                        // repeated tick never adds the same name twice.
                        int k = Array.IndexOf(fields, row[dgDataFields.Col + 1].ToString());
                        if (Convert.ToBoolean(row[dgDataFields.Col]))
                        {
                            if (k < 0)
                            {
                                fields[selectedCount] = row[dgDataFields.Col + 1].ToString();
                                selectedCount++;
                            }
                        }
                        else if (k >= 0)
                        {
                            // An untick takes the name out and closes the gap, so the picks
                            // stay in the first slots.
                            Array.Copy(fields, k + 1, fields, k, fields.Length - k - 1);
                            // For example, with fields = [A, B, C, null…] and selectedCount 3,
                            // unticking B (k = 1) shifts C into slot 1, selectedCount becomes 2,
                            // and slot 2 is cleared.
                            selectedCount--;
                            fields[selectedCount] = null;
                        }
                    }

                    else
                    {
                        // Once 25 names are held, this branch runs for every change, unticks
                        // included, and fields stays as it is.
                        SystemClass.GlobalError.Show("ErrorIs", "Only 25 Fields Select One time", "");
                    }
                }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
            // The form closes first, then passes on the ticked names, packed with trailing nulls.
            parentT.CreateFields(fields);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves fields null instead of holding any partial picks.
            fields = null;
            Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Doubling single quotes keeps the text a valid string literal inside RowFilter; for
            // example, O'Neil becomes O''Neil.
            string search = txtSearch.Text.Replace("'", "''");

            // A row passes if any of its five names contains the text. The filter is set on
            // dsField's view, so each search starts again from the full table.
            dsField.Tables[0].DefaultView.RowFilter = "FieldName0 like '%" + search + "%'" + " Or FieldName1 like '%" + search + "%'" + " Or FieldName2 like '%" + search + "%'" + " Or FieldName3 like '%" + search + "%'" + " Or FieldName4 like '%" + search + "%' ";

            // ToTable copies the matching rows into a new table, so ticks made after a search go
            // into that copy and not into dsField.
            DataTable dt = dsField.Tables[0].DefaultView.ToTable();

            ds = new BrironexDataSet();
            ds.Tables.Add(dt);

            dgDataFields.SetDataBinding(ds, ds.Tables[0].TableName, false);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same search as the Search button.
                btnSearch_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the buttons that CreateControls created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load is hooked here, so frmDataFields_Load runs before the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDataFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 600);
            this.Name = "frmDataFields";
            this.Text = "DataFields";
            this.Load += new System.EventHandler(this.frmDataFields_Load);
            this.ResumeLayout(false);
        }

    }
}
