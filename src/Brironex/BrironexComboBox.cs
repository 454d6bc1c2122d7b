using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using C1.Win.C1List;
using GeneralClass;

namespace BrironexControls
{
    /// <summary>
    /// The program's list combo. A derived combo fills dtList in SetDropDown(Prefix, RecordCount)
    /// (from the database) and binds it with DisplayMem / ValueMem; BeforeDropDown is raised before
    /// the list opens, ValueChange when the user chooses an entry.
    /// </summary>
    public class BrironexComboBox : C1Combo
    {
        public delegate void MyEventHandlerBeforeDropDown(object sender, CancelEventArgs e);
        public delegate void MyEventHandlerOnValueChange(object sender, EventArgs e);

        /// <summary>Raised before the list opens.</summary>
        public event MyEventHandlerBeforeDropDown BeforeDropDown;
        /// <summary>Raised when the user chooses an entry of the list.</summary>
        public event MyEventHandlerOnValueChange ValueChange;

        /// <summary>The rows listed, as the last SetDropDown fetched them.</summary>
        public DataTable dtList { get; set; }
        /// <summary>Column of dtList shown as the text.</summary>
        public string DisplayMem { get; set; }
        /// <summary>Column of dtList giving SelectedValue.</summary>
        public string ValueMem { get; set; }
        /// <summary>Column that identifies a row of dtList.</summary>
        public string UniqueColumn { get; set; }
        /// <summary>Whether typing a name the list does not hold may make a new entry.</summary>
        public bool IsNewRequired { get; set; }

        /// <summary>Places the combo.</summary>
        public void SetProperties(int x, int y, int height, int width, string name, int tabIndex, bool tabStop)
        {
            Location = new Point(x, y);
            Size = new Size(width, height);
            Name = name;
            TabIndex = tabIndex;
            TabStop = tabStop;
        }

        /// <summary>Fills the list with all rows.</summary>
        public virtual void SetDropDown()
        {
            SetDropDown(null, 0);
        }

        /// <summary>
        /// Fills the list with the rows whose display text starts with Prefix (RecordCount 0: all of
        /// them): a derived combo fetches dtList and binds it.
        /// </summary>
        public virtual void SetDropDown(string Prefix, int RecordCount) { }

        /// <summary>With SetText the combo shows Prefix as its text (DBNull: "").</summary>
        public void SetPrefixText(object Prefix, bool SetText)
        {
            if (SetText) Text = BrironexConvert.ToString(Prefix);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (BeforeDropDown != null) BeforeDropDown(this, new CancelEventArgs());
            base.OnDropDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // The text follows the chosen entry before the handlers read Text and SelectedValue.
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count)
            {
                string text = GetItemText(Items[SelectedIndex]);
                if (Text != text) Text = text;
            }
            base.OnSelectionChangeCommitted(e);
            if (ValueChange != null) ValueChange(this, EventArgs.Empty);
        }
    }
}
