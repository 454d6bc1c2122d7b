/*
 * Copies the report's groups into GroupItem rows and lets the user edit, add and remove those
 * copies. The result is applied to the C1Report in btnOK_Click. The two combo boxes edit the
 * selected row and also supply the values for Add. The filling flag stops programmatic updates
 * between the list and the combos from feeding back into each other. Cancel closes the dialog
 * without touching the report.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Report;

namespace ReportDesigner
{
    /// <summary>
    /// Sorting and grouping: edits the report's groups, each a group-by expression with a sort
    /// order. The report is changed only on OK.
    /// </summary>
    public class frmGroupEditor : Form
    {
        /// <summary>
        /// One row of the list: the report's group it stands for (null for a new one) and its
        /// edited values.
        /// </summary>
        private class GroupItem
        {
            /// <summary>
            /// Null marks a row added in this dialog; btnOK_Click uses it to tell additions from
            /// edits of existing groups.
            /// </summary>
            public Group Group;
            public string GroupBy;
            public SortEnum Sort;
            public override string ToString()
            {
                // List text such as "CustomerID  (Ascending)".
                return GroupBy + "  (" + Sort + ")";
            }
        }

        private C1Report report;
        private bool filling;
        private ListBox lstGroups;
        private ComboBox cboGroupBy, cboSort;
        private Button btnAdd, btnRemove, btnOK, btnCancel;

        public frmGroupEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the groups of the report for editing; on OK they are written back to it.
        /// </summary>
        public DialogResult ShowDialog(C1Report report)
        {
            this.report = report;
            lstGroups.Items.Clear();
            // Only copies of GroupBy and Sort are edited, so closing without OK leaves the
            // report's groups unchanged.
            for (int i = 0; i < report.Groups.Count; i++)
            {
                GroupItem item = new GroupItem();
                item.Group = report.Groups[i];
                item.GroupBy = item.Group.GroupBy;
                item.Sort = item.Group.Sort;
                lstGroups.Items.Add(item);
            }
            cboGroupBy.Items.Clear();
            // The choices are the data source's field names, but the combo keeps its editable
            // style, so any expression can be typed.
            cboGroupBy.Items.AddRange(report.DataSource.GetDBFieldList(true));
            UpdateButtons();
            return ShowDialog();
        }

        private void InitializeComponent()
        {
            this.lstGroups = new ListBox();
            this.cboGroupBy = new ComboBox();
            this.cboSort = new ComboBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            Label lblGroups = new Label(), lblGroupBy = new Label(), lblSort = new Label();
            this.SuspendLayout();
            lblGroups.AutoSize = true;
            lblGroups.Location = new Point(12, 9);
            lblGroups.Text = "Groups:";
            this.lstGroups.Location = new Point(12, 27);
            this.lstGroups.Size = new Size(220, 160);
            this.lstGroups.SelectedIndexChanged += new EventHandler(this.lstGroups_SelectedIndexChanged);
            lblGroupBy.AutoSize = true;
            lblGroupBy.Location = new Point(245, 9);
            lblGroupBy.Text = "Group by:";
            this.cboGroupBy.Location = new Point(245, 27);
            this.cboGroupBy.Size = new Size(180, 21);
            this.cboGroupBy.TextChanged += new EventHandler(this.Values_Changed);
            lblSort.AutoSize = true;
            lblSort.Location = new Point(245, 57);
            lblSort.Text = "Sort:";
            this.cboSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSort.Location = new Point(245, 75);
            this.cboSort.Size = new Size(180, 21);
            foreach (SortEnum sort in Enum.GetValues(typeof(SortEnum)))
                this.cboSort.Items.Add(sort);
            this.cboSort.SelectedItem = SortEnum.Ascending;
            this.cboSort.SelectedIndexChanged += new EventHandler(this.Values_Changed);
            this.btnAdd.Location = new Point(245, 110);
            this.btnAdd.Size = new Size(85, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new Point(340, 110);
            this.btnRemove.Size = new Size(85, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnOK.Location = new Point(269, 200);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(350, 200);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.Controls.AddRange(new Control[] { lblGroups, this.lstGroups, lblGroupBy, this.cboGroupBy, lblSort,
                this.cboSort, this.btnAdd, this.btnRemove, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(437, 235);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sorting and Grouping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void UpdateButtons()
        {
            btnRemove.Enabled = lstGroups.SelectedItem != null;
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling) return;
            GroupItem item = lstGroups.SelectedItem as GroupItem;
            if (item != null)
            {
                // filling is raised while the combos are loaded, so Values_Changed does not write
                // half-loaded values, such as a new GroupBy with the old Sort, back into the item.
                filling = true;
                cboGroupBy.Text = item.GroupBy;
                cboSort.SelectedItem = item.Sort;
                filling = false;
            }
            UpdateButtons();
        }

        /// <summary>
        /// Editing the group-by or the sort changes the selected group.
        /// </summary>
        private void Values_Changed(object sender, EventArgs e)
        {
            GroupItem item = lstGroups.SelectedItem as GroupItem;
            // Blank group-by text is ignored, so clearing the combo never blanks the selected
            // group.
            if (filling || item == null || cboGroupBy.Text.Trim() == "") return;
            item.GroupBy = cboGroupBy.Text.Trim();
            item.Sort = (SortEnum)cboSort.SelectedItem;
            // Setting the item again redraws its text.
            filling = true;
            // filling makes lstGroups_SelectedIndexChanged return at once if the reassignment
            // raises it.
            lstGroups.Items[lstGroups.SelectedIndex] = item;
            filling = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            GroupItem item = new GroupItem();
            // The new row takes whatever the combos hold at the click.
            item.GroupBy = cboGroupBy.Text.Trim();
            item.Sort = (SortEnum)cboSort.SelectedItem;
            lstGroups.Items.Add(item);
            // Nothing stays selected, so what is typed next is a new group, not an edit of this one.
            lstGroups.ClearSelected();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lstGroups.Items.RemoveAt(lstGroups.SelectedIndex);
            UpdateButtons();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Groups still listed are collected, and any report group not among them is removed,
            // walking backwards so RemoveAt does not shift indexes still to be visited.
            ArrayList kept = new ArrayList();
            foreach (GroupItem item in lstGroups.Items)
                if (item.Group != null) kept.Add(item.Group);
            // Groups taken off the list go, with their sections.
            for (int i = report.Groups.Count - 1; i >= 0; i--)
                if (!kept.Contains(report.Groups[i]))
                    report.Groups.RemoveAt(i);
            foreach (GroupItem item in lstGroups.Items)
            {
                if (item.Group != null)
                {
                    // Existing groups keep their place in report.Groups and only their expression
                    // and sort change; new groups are appended after them in list order.
                    item.Group.GroupBy = item.GroupBy;
                    item.Group.Sort = item.Sort;
                }
                else
                {
                    // A new group's header and footer show on the surface, as high as the page's.
                    Group group = report.Groups.Add(item.GroupBy, item.GroupBy, item.Sort);
                    group.SectionHeader.Visible = group.SectionFooter.Visible = true;
                    group.SectionHeader.Height = group.SectionFooter.Height = 400;
                }
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
