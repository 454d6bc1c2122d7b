// Stand-in for the ComponentOne C1.Win.C1List library, which can't be had: C1Combo, an editable
// combo over a DataTable whose list shows the visible columns side by side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    /// <summary>A column of the list; Value is the field of the chosen row (the row whose text is shown).</summary>
    public class C1DataColumn
    {
        readonly C1Combo combo;
        internal C1DataColumn(C1Combo combo, string field) { this.combo = combo; DataField = field; }
        public string DataField { get; private set; }
        public object Value { get { var r = combo.ChosenRow(); return r == null ? null : r[DataField]; } }
    }

    public class C1DisplayColumn
    {
        readonly C1Combo combo;
        internal C1DisplayColumn(C1Combo combo, string name) { this.combo = combo; Name = name; Visible = true; Width = 100; }
        public string Name { get; private set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public C1DataColumn DataColumn { get { return new C1DataColumn(combo, Name); } }
    }

    public class C1DisplayColumnCollection : IEnumerable<C1DisplayColumn>
    {
        internal readonly List<C1DisplayColumn> List = new List<C1DisplayColumn>();
        public int Count { get { return List.Count; } }
        public C1DisplayColumn this[string name]
        {
            get
            {
                foreach (var c in List) if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
                throw new ArgumentException("No column named " + name);
            }
        }
        public IEnumerator<C1DisplayColumn> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class C1DataColumnCollection
    {
        readonly C1Combo combo;
        internal C1DataColumnCollection(C1Combo combo) { this.combo = combo; }
        public C1DataColumn this[string name] { get { return combo.Split0.DisplayColumns[name].DataColumn; } }
    }

    public class Split
    {
        internal Split() { DisplayColumns = new C1DisplayColumnCollection(); }
        public C1DisplayColumnCollection DisplayColumns { get; private set; }
    }

    public class SplitCollection
    {
        readonly Split split;
        internal SplitCollection(Split split) { this.split = split; }
        /// <summary>
        /// Any index gives the same single split in this stub, so a combo here never has more than
        /// one split and no index is out of range; the library's combo keeps a real collection of
        /// splits, indexed by position.
        /// </summary>
        public Split this[int index] { get { return split; } }
    }

    /// <summary>
    /// An editable combo bound to a DataTable (DataSource, DisplayMember, ValueMember). The text shown
    /// is SelectedItem; the chosen row is the list row whose DisplayMember equals it, and gives
    /// SelectedValue and Columns[...].Value (null when the text matches no row).
    /// </summary>
    public class C1Combo : ComboBox
    {
        internal readonly Split Split0 = new Split();
        readonly SplitCollection splits;
        readonly C1DataColumnCollection columns;
        bool binding;

        public C1Combo()
        {
            splits = new SplitCollection(Split0);
            columns = new C1DataColumnCollection(this);
            DropDownStyle = ComboBoxStyle.DropDown;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public SplitCollection Splits { get { return splits; } }
        public C1DataColumnCollection Columns { get { return columns; } }
        public bool ExtendRightColumn { get; set; }

        /// <summary>The rows listed: a DataTable.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                string text = Text;
                if (BindingContext == null) BindingContext = new BindingContext();
                binding = true;
                try
                {
                    base.DataSource = value;
                    Split0.DisplayColumns.List.Clear();
                    var t = value as DataTable;
                    if (t != null) foreach (DataColumn c in t.Columns) Split0.DisplayColumns.List.Add(new C1DisplayColumn(this, c.ColumnName));
                }
                finally { binding = false; }
                KeepText(text);
            }
        }

        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { string text = Text; binding = true; try { base.DisplayMember = value; } finally { binding = false; } KeepText(text); }
        }

        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { string text = Text; binding = true; try { base.ValueMember = value; } finally { binding = false; } KeepText(text); }
        }

        // Binding a list does not choose a row: the text stays what it was.
        void KeepText(string text)
        {
            if (Text == text) return;
            binding = true;
            try { SelectedIndex = -1; Text = text; } finally { binding = false; }
        }

        /// <summary>Number of rows in the list.</summary>
        public int ListCount { get { return Items.Count; } }

        /// <summary>The shown text; setting it chooses the row with that text, if any.</summary>
        public new string SelectedItem { get { return Text; } set { Text = value ?? ""; } }

        /// <summary>ValueMember of the chosen row, or null.</summary>
        public new object SelectedValue
        {
            get
            {
                var r = ChosenRow();
                if (r == null) return null;
                return string.IsNullOrEmpty(ValueMember) ? r : r[ValueMember];
            }
        }

        internal DataRowView ChosenRow()
        {
            string text = Text;
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count && GetItemText(Items[SelectedIndex]) == text) return Items[SelectedIndex] as DataRowView;
            foreach (object o in Items) if (GetItemText(o) == text) return o as DataRowView;
            return null;
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { if (!binding) base.OnSelectedIndexChanged(e); }
        protected override void OnSelectedValueChanged(EventArgs e) { if (!binding) base.OnSelectedValueChanged(e); }
        protected override void OnTextChanged(EventArgs e) { if (!binding) base.OnTextChanged(e); }

        List<C1DisplayColumn> Shown()
        {
            var l = new List<C1DisplayColumn>();
            foreach (var c in Split0.DisplayColumns) if (c.Visible) l.Add(c);
            return l;
        }

        // The list shows the visible columns side by side; the last one fills the rest when ExtendRightColumn.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            object item = Items[e.Index];
            var row = item as DataRowView;
            var shown = Shown();
            var brush = (e.State & DrawItemState.Selected) != 0 ? SystemBrushes.HighlightText : SystemBrushes.WindowText;
            var fmt = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };
            if (row == null || shown.Count == 0 || (e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                e.Graphics.DrawString(GetItemText(item), e.Font, brush, e.Bounds, fmt);
                return;
            }
            int x = e.Bounds.Left;
            for (int i = 0; i < shown.Count; i++)
            {
                int w = i == shown.Count - 1 && ExtendRightColumn ? Math.Max(shown[i].Width, e.Bounds.Right - x) : shown[i].Width;
                var r = new Rectangle(x, e.Bounds.Top, w, e.Bounds.Height);
                e.Graphics.DrawString(Convert.ToString(row[shown[i].Name]), e.Font, brush, r, fmt);
                if (i < shown.Count - 1) e.Graphics.DrawLine(SystemPens.ControlLight, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
                x += w;
            }
        }
    }
}
