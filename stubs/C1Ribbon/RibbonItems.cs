// Stand-in for the ComponentOne ribbon library (C1.Win.C1Ribbon), which can't be had: the ribbon
// items. Each item keeps its own state (text, images, Enabled, Visible, Pressed ...) and shows it
// through the ToolStripItems ("views") it makes for the strip or drop-down it is placed in; a
// view's click, drop-down or edit raises the item's own events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonItem : Component
    {
        string text = "", toolTip, name;
        bool enabled = true, visible = true;
        Image smallImage, largeImage;
        Font font;
        internal RibbonItem Parent;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public string Name { get { return name; } set { name = value; Changed(); } }
        public object Tag { get; set; }
        public virtual string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; Changed(); } }
        public Image SmallImage { get { return smallImage; } set { smallImage = value; Changed(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Changed(); } }
        public Font Font { get { return font; } set { font = value; Changed(); } }

        public event EventHandler Click;
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
        internal virtual void ViewClicked() { OnClick(EventArgs.Empty); }

        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v = NewView(inMenu);
            // Mono's ToolStripControlHost finalizer disposes its control on the finalizer thread,
            // which re-lays out a torn-down menu at exit and kills the process: hosts are disposed
            // with their strip instead.
            if (v is ToolStripControlHost) GC.SuppressFinalize(v);
            Views.Add(v);
            Apply(v);
            return v;
        }

        internal virtual ToolStripItem NewView(bool inMenu)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => ViewClicked();
            return v;
        }

        internal virtual void Apply(ToolStripItem v)
        {
            ApplyState(v);
            v.Text = Text;
            v.ToolTipText = ToolTip == null ? null : Regex.Replace(ToolTip, "<[^>]*>", "");
            if (Font != null) v.Font = Font;
            bool large = LargeImage != null && !(v.Owner is ToolStripDropDown) && !(v is ToolStripMenuItem) && v.Owner?.Parent is RibbonGroupPanel;
            v.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            v.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            v.Image = null; // (re)setting the image makes the item measure itself again
            v.Image = large ? LargeImage : (SmallImage ?? LargeImage);
        }

        internal void ApplyState(ToolStripItem v) { v.Name = Name; v.Enabled = Enabled; v.Available = Visible; }

        internal virtual void Changed()
        {
            foreach (ToolStripItem v in Views) Apply(v);
            Parent?.Changed();
        }
    }

    /// <summary>Items of a group, menu, pane or tool bar: adding, inserting, removing and clearing
    /// an item adds or removes its view in the strip or drop-down the collection stands for.</summary>
    public class RibbonItemCollection : Collection<RibbonItem>
    {
        readonly RibbonItem owner;
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        internal Func<ToolStripItemCollection> Target;
        internal Func<int> Offset = () => 0;
        internal bool InMenu, RightAligned;
        internal Action ItemsChanged;

        internal RibbonItemCollection(RibbonItem owner, Func<ToolStripItemCollection> target, bool inMenu)
        {
            this.owner = owner;
            Target = target;
            InMenu = inMenu;
        }

        public RibbonItem Add(string text)
        {
            RibbonButton b = new RibbonButton(text);
            Add(b);
            return b;
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            base.InsertItem(index, item);
            if (owner != null) item.Parent = owner;
            views.Insert(index, Show(index, item));
            ItemsChanged?.Invoke();
        }

        ToolStripItem Show(int index, RibbonItem item)
        {
            ToolStripItemCollection target = Target?.Invoke();
            if (target == null) return null;
            ToolStripItem v = item.CreateView(InMenu);
            if (RightAligned) v.Alignment = ToolStripItemAlignment.Right;
            int pos = Offset() + (RightAligned ? Count - 1 - index : index);
            target.Insert(Math.Min(pos, target.Count), v);
            item.Apply(v);
            return v;
        }

        void Drop(int index)
        {
            ToolStripItem v = views[index];
            views.RemoveAt(index);
            if (this[index].Parent == owner && owner != null) this[index].Parent = null;
            if (v != null)
            {
                v.Owner?.Items.Remove(v);
                this[index].Views.Remove(v);
            }
        }

        protected override void RemoveItem(int index)
        {
            Drop(index);
            base.RemoveItem(index);
            ItemsChanged?.Invoke();
        }

        protected override void ClearItems()
        {
            for (int i = Count - 1; i >= 0; i--) Drop(i);
            base.ClearItems();
            ItemsChanged?.Invoke();
        }

        /// <summary>Shows every item again in the (new) target.</summary>
        internal void Rebuild()
        {
            for (int i = 0; i < Count; i++)
            {
                ToolStripItem v = views[i];
                if (v != null) { v.Owner?.Items.Remove(v); this[i].Views.Remove(v); }
            }
            for (int i = 0; i < Count; i++) views[i] = Show(i, this[i]);
        }
    }

    public class RibbonButton : RibbonItem
    {
        Keys shortcutKeys;
        public RibbonButton() { }
        public RibbonButton(string text) { Text = text; }

        /// <summary>Shown beside the item in menus; the forms handle their keys themselves (KeyPreview).</summary>
        public Keys ShortcutKeys { get { return shortcutKeys; } set { shortcutKeys = value; Changed(); } }

        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            ToolStripMenuItem mi = v as ToolStripMenuItem;
            if (mi != null && ShortcutKeys != Keys.None)
                mi.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ShortcutKeys);
        }
    }

    public class RibbonToggleButton : RibbonButton
    {
        bool pressed;
        public bool Pressed { get { return pressed; } set { pressed = value; Changed(); } }

        internal override void ViewClicked()
        {
            Pressed = !Pressed;
            base.ViewClicked();
        }

        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            if (v is ToolStripButton) ((ToolStripButton)v).Checked = Pressed;
            if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = Pressed;
        }
    }

    public class RibbonLabel : RibbonItem
    {
        int maxTextWidth;
        public int MaxTextWidth { get { return maxTextWidth; } set { maxTextWidth = value; Changed(); } }

        internal override ToolStripItem NewView(bool inMenu) { return new ToolStripLabel(); }

        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            if (MaxTextWidth > 0)
            {
                int w = TextRenderer.MeasureText(Text, v.Font).Width + 4;
                v.AutoSize = w <= MaxTextWidth;
                if (!v.AutoSize) v.Width = MaxTextWidth;
            }
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        internal override ToolStripItem NewView(bool inMenu) { return new ToolStripSeparator(); }
        internal override void Apply(ToolStripItem v) { v.Name = Name; v.Available = Visible; }
    }

    /// <summary>A button with a drop-down list of items; DropDown is raised before it opens, so a
    /// handler can fill Items.</summary>
    public class RibbonMenu : RibbonItem
    {
        internal readonly ToolStripDropDownMenu Drop = new ToolStripDropDownMenu();
        readonly ToolStripMenuItem placeholder = new ToolStripMenuItem("(empty)") { Enabled = false };

        public RibbonMenu()
        {
            Items = new RibbonItemCollection(this, () => Drop.Items, true);
            Items.ItemsChanged = () => placeholder.Available = Items.Count == 0;
            // an empty list still opens (and so raises DropDown, whose handler may fill it)
            Drop.Items.Add(placeholder);
        }

        public RibbonItemCollection Items { get; }
        public event EventHandler DropDown;
        protected virtual void OnDropDown(EventArgs e) { DropDown?.Invoke(this, e); }

        internal override ToolStripItem NewView(bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDown = Drop;
            v.DropDownOpening += (s, e) => OnDropDown(EventArgs.Empty);
            return v;
        }
    }

    public class RibbonSplitButton : RibbonMenu
    {
        public RibbonSplitButton() { }
        public RibbonSplitButton(string text) { Text = text; }
    }

    /// <summary>An entry of a list (the application menu's recent files): shows its items' text
    /// as one line and raises Click as a whole.</summary>
    public class RibbonListItem : RibbonItem
    {
        public RibbonListItem() { Items = new RibbonItemCollection(this, null, true); Items.ItemsChanged = Changed; }
        public RibbonItemCollection Items { get; }

        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            string s = "";
            foreach (RibbonItem it in Items)
            {
                if (it is RibbonSeparator || !it.Visible) continue;
                if (s.Length == 0)
                {
                    v.Enabled = Enabled && it.Enabled;
                    if (it.Font != null) v.Font = it.Font;
                    v.Image = it.SmallImage ?? it.LargeImage;
                }
                s += (s.Length > 0 ? " " : "") + it.Text;
            }
            v.Text = s.Length > 0 ? s : Text;
        }
    }

    /// <summary>A row of small items inside a group.</summary>
    public class RibbonToolBar : RibbonItem
    {
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, AutoSize = true, Dock = DockStyle.None, RenderMode = ToolStripRenderMode.System, Padding = Padding.Empty };

        public RibbonToolBar() { Items = new RibbonItemCollection(this, () => strip.Items, false) { ItemsChanged = Changed }; }
        public RibbonItemCollection Items { get; }

        internal override ToolStripItem NewView(bool inMenu) { return new ToolStripControlHost(strip) { AutoSize = true, Margin = new Padding(1) }; }
        internal override void Apply(ToolStripItem v) { ApplyState(v); }
        internal override void Changed()
        {
            foreach (ToolStripItem v in Views) { Apply(v); v.Size = strip.PreferredSize; }
            Parent?.Changed();
        }
    }

    public class RibbonControlHost : RibbonItem
    {
        readonly Control control;
        public RibbonControlHost(Control control)
        {
            this.control = control;
            control.Click += (s, e) => ViewClicked();
        }
        internal override ToolStripItem NewView(bool inMenu) { return new ToolStripControlHost(control) { AutoSize = false, Size = control.Size }; }
        internal override void Apply(ToolStripItem v)
        {
            ApplyState(v);
            if (Font != null) v.Font = Font;
        }
    }

    /// <summary>A text box; Text follows what the user types, TextChanged is raised on every change.</summary>
    public class RibbonTextBox : RibbonItem
    {
        string value = "";
        int textAreaWidth = 80;
        bool busy;

        public override string Text { get { return value; } set { SetText(value ?? "", true); } }
        public int TextAreaWidth { get { return textAreaWidth; } set { textAreaWidth = value; Changed(); } }
        public event EventHandler TextChanged;

        void SetText(string s, bool push)
        {
            if (s == value) return;
            value = s;
            if (push) Changed();
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override ToolStripItem NewView(bool inMenu)
        {
            ToolStripControlHost v = NewBox();
            v.TextChanged += (s, e) => { if (!busy) SetText(v.Text, false); };
            return v;
        }

        internal virtual ToolStripControlHost NewBox() { return new ToolStripTextBox(); }

        internal override void Apply(ToolStripItem v)
        {
            busy = true;
            try
            {
                base.Apply(v);
                v.AutoSize = false;
                v.Width = TextAreaWidth;
                ApplyBox((ToolStripControlHost)v);
                if (v.Text != Text) v.Text = Text;
            }
            finally { busy = false; }
        }

        internal virtual void ApplyBox(ToolStripControlHost v) { }
    }

    /// <summary>An editable combo box; Items (plain texts are added as buttons) fill its list, and
    /// DropDown is raised before the list opens.</summary>
    public class RibbonComboBox : RibbonTextBox
    {
        public RibbonComboBox()
        {
            TextAreaWidth = 120;
            Items = new RibbonItemCollection(this, null, true);
            Items.ItemsChanged = Changed;
        }

        public RibbonItemCollection Items { get; }
        public event EventHandler DropDown;
        protected virtual void OnDropDown(EventArgs e) { DropDown?.Invoke(this, e); }

        internal override ToolStripControlHost NewBox()
        {
            ToolStripComboBox c = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            bool reopening = false;
            c.DropDown += (s, e) =>
            {
                if (reopening) return;
                bool empty = c.Items.Count == 0;
                OnDropDown(EventArgs.Empty);
                // Mono does not open a list that was empty when clicked: open it once filled
                if (empty && c.Items.Count > 0 && c.ComboBox.IsHandleCreated)
                    c.ComboBox.BeginInvoke((Action)(() => { reopening = true; c.DroppedDown = true; reopening = false; }));
            };
            return c;
        }

        internal virtual IEnumerable<string> ListTexts()
        {
            foreach (RibbonItem it in Items) yield return it.Text;
        }

        internal override void ApplyBox(ToolStripControlHost v)
        {
            ComboBox c = ((ToolStripComboBox)v).ComboBox;
            List<string> texts = new List<string>(ListTexts());
            bool same = c.Items.Count == texts.Count;
            for (int i = 0; same && i < texts.Count; i++) same = Equals(c.Items[i], texts[i]);
            if (same) return;
            c.BeginUpdate();
            c.Items.Clear();
            c.Items.AddRange(texts.ToArray());
            c.EndUpdate();
        }
    }

    /// <summary>A combo box listing the installed font families.</summary>
    public class RibbonFontComboBox : RibbonComboBox
    {
        internal override IEnumerable<string> ListTexts()
        {
            foreach (FontFamily f in FontFamily.Families) yield return f.Name;
        }
    }

    /// <summary>A button showing its colour under its image; a click opens a colour dialog.
    /// SelectedColorChanged is raised whenever Color changes.</summary>
    public class RibbonColorPicker : RibbonItem
    {
        Color color = Color.Empty;
        public Color Color
        {
            get { return color; }
            set
            {
                if (value == color) return;
                color = value;
                Changed();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// A click here opens the modal system colour dialog, unlike the ComponentOne colour
        /// picker, which drops down a palette of colours under the button.
        /// </summary>
        internal override void ViewClicked()
        {
            using (ColorDialog dlg = new ColorDialog { Color = Color.IsEmpty ? Color.Black : Color, FullOpen = true })
                if (dlg.ShowDialog() == DialogResult.OK) Color = dlg.Color;
        }

        internal override void Apply(ToolStripItem v)
        {
            base.Apply(v);
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (v.Image != null) g.DrawImage(v.Image, new Rectangle(0, 0, 16, 12));
                if (!Color.IsEmpty) using (SolidBrush b = new SolidBrush(Color)) g.FillRectangle(b, 0, 12, 16, 4);
            }
            v.Image = bmp;
            v.ImageScaling = ToolStripItemImageScaling.None;
            v.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>A slider; ValueChanged is raised whenever Value changes (by the user or the code).</summary>
    public class RibbonTrackBar : RibbonItem
    {
        int minimum, maximum = 100, value, tickFrequency = 1;
        bool busy;

        public int Minimum { get { return minimum; } set { minimum = value; Changed(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Changed(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; Changed(); } }
        public int Value
        {
            get { return value; }
            set
            {
                if (value == this.value) return;
                this.value = value;
                Changed();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler ValueChanged;

        internal override ToolStripItem NewView(bool inMenu)
        {
            TrackBar tb = new TrackBar { AutoSize = false, Size = new Size(120, 22), TickStyle = TickStyle.None };
            tb.ValueChanged += (s, e) => { if (!busy) Value = tb.Value; };
            return new ToolStripControlHost(tb) { AutoSize = false, Size = new Size(120, 22) };
        }

        internal override void Apply(ToolStripItem v)
        {
            ApplyState(v);
            v.ToolTipText = ToolTip;
            TrackBar tb = (TrackBar)((ToolStripControlHost)v).Control;
            busy = true;
            try
            {
                tb.Minimum = Math.Min(Minimum, Maximum);
                tb.Maximum = Maximum;
                tb.TickFrequency = Math.Max(1, TickFrequency);
                tb.Value = Math.Max(tb.Minimum, Math.Min(tb.Maximum, Value));
            }
            finally { busy = false; }
        }
    }
}
