using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace BrironexControls
{
    /// <summary>
    /// The program's grid: placed by its constructor, with a context menu (CTMSGrid, whose "Delete"
    /// item the form handles), Enter moving cell by cell when asked, and its own events for column
    /// edits and new rows.
    /// </summary>
    public class BrironexTrueDbGridNew : C1TrueDBGrid
    {
        public enum EnterKeyEnum { None, CellNavigate }

        public delegate void MyEventHandlerOnAfterColUpdate(ColEventArgs e);
        public delegate void MyEventHandlerOnBeforeColEdit(object sender, BeforeColEditEventArgs e);
        public delegate void MyEventHandlerOnAddNew(object sender, EventArgs e);

        /// <summary>Raised after the user changed a cell's value.</summary>
        public event MyEventHandlerOnAfterColUpdate AfterColumnUpdate;
        /// <summary>Raised before a cell goes into editing.</summary>
        public event MyEventHandlerOnBeforeColEdit BeforeColumnEdit;
        /// <summary>Raised when the user types the first value into a new row, which is in the table (at Row).</summary>
        public event MyEventHandlerOnAddNew OnAddNewRow;

        private readonly ContextMenuStrip ctmsGrid = new ContextMenuStrip();

        /// <summary>What Enter does: the grid's own move, or the next cell (the next row's first after the last).</summary>
        public EnterKeyEnum EnterKeyAction { get; set; }
        /// <summary>Whether the user's column layout is to be kept.</summary>
        public bool IsSaveLayout { get; set; }
        /// <summary>The grid's context menu.</summary>
        public ContextMenuStrip CTMSGrid { get { return ctmsGrid; } }

        public BrironexTrueDbGridNew()
        {
            ToolStripMenuItem delete = new ToolStripMenuItem("Delete");
            delete.Name = "mnuItemDelete";
            ctmsGrid.Items.Add(delete);
            ContextMenuStrip = ctmsGrid;
            AfterColUpdate += (s, e) => { if (AfterColumnUpdate != null) AfterColumnUpdate(e); };
            BeforeColEdit += (s, e) => { if (BeforeColumnEdit != null) BeforeColumnEdit(this, e); };
        }

        public BrironexTrueDbGridNew(int x, int y, int width, int height, string name, string text, int tabIndex, bool tabStop) : this()
        {
            Location = new Point(x, y);
            Size = new Size(width, height);
            Name = name;
            Text = text;
            TabIndex = tabIndex;
            TabStop = tabStop;
        }

        /// <summary>Makes the drop-down the list of a column's values.</summary>
        public void SetDropDown(BrironexDropDown dropDown, string columnName)
        {
            Columns[columnName].DropDown = dropDown;
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            // mono raises this as soon as the cursor enters the new-row line, and its base call makes
            // the record through the list's AddNew, whose rows mono then shows twice. The row is put
            // into the table here instead (or the one still untouched is kept) and the cursor onto
            // it; it stays only once something is typed into it.
            int col = Math.Max(0, CurrentCellAddress.X);
            if (newRow == null || RowOf(newRow) < 0) newRow = ((DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List).Table.Rows.Add();
            int row = RowOf(newRow);
            if (row >= 0) CurrentCell = Rows[row].Cells[col];
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            // The first value typed into the new row makes it a row: the handlers fill it at Row.
            if (newRow == null || e.RowIndex != RowOf(newRow) || Convert.ToString(Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == "") return;
            newRow = null;
            if (OnAddNewRow != null) OnAddNewRow(this, EventArgs.Empty);
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            // A new row left with nothing typed into it is taken out again once the cursor has moved
            // elsewhere.
            DataRow left = newRow;
            if (left == null || e.RowIndex != RowOf(left)) return;
            BeginInvoke((MethodInvoker)delegate
            {
                if (newRow != left || CurrentCellAddress.Y == RowOf(left)) return;
                newRow = null;
                left.Table.Rows.Remove(left);
            });
        }

        private DataRow newRow;

        private int RowOf(DataRow record)
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                DataRowView shown = Rows[i].DataBoundItem as DataRowView;
                if (shown != null && shown.Row == record) return i;
            }
            return -1;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && EnterKeyAction == EnterKeyEnum.CellNavigate && CurrentCell != null) return NextCell();
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && EnterKeyAction == EnterKeyEnum.CellNavigate && CurrentCell != null) return NextCell();
            return base.ProcessDataGridViewKey(e);
        }

        // Moves to the next visible column, or to the first one of the next row.
        private bool NextCell()
        {
            if (IsCurrentCellInEditMode) EndEdit();
            if (CurrentCell == null) return true;
            DataGridViewColumnCollection columns = ((DataGridView)this).Columns;
            int row = CurrentCell.RowIndex, col = NextVisible(columns, CurrentCell.ColumnIndex + 1);
            if (col < 0)
            {
                col = NextVisible(columns, 0);
                row++;
            }
            if (col >= 0 && row < Rows.Count) CurrentCell = Rows[row].Cells[col];
            return true;
        }

        private static int NextVisible(DataGridViewColumnCollection columns, int from)
        {
            for (int i = from; i < columns.Count; i++)
                if (columns[i].Visible) return i;
            return -1;
        }
    }

    /// <summary>The program's drop-down list for a grid column.</summary>
    public class BrironexDropDown : C1TrueDBDropdown
    {
        public bool FillOnKeyPress { get; set; }
    }
}
