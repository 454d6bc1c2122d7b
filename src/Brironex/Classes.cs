using System.Collections.Generic;
using System.Windows.Forms;

namespace BrironexControls.Classes
{
    /// <summary>
    /// Keeps the radio buttons of the ribbon's radio hosts exclusive: each sits in a host of its own,
    /// so checking one unchecks the others on the same form (off a form: in the same container, or
    /// the others on none).
    /// </summary>
    public static class RadioButtonGroup
    {
        private static readonly List<RadioButton> members = new List<RadioButton>();

        public static void Add(RadioButton radio)
        {
            members.Add(radio);
            radio.Disposed += (s, e) => members.Remove(radio);
            radio.CheckedChanged += (s, e) => { if (radio.Checked) UncheckOthers(radio); };
        }

        private static Control GroupOf(RadioButton radio)
        {
            return (Control)radio.FindForm() ?? radio.Parent;
        }

        private static void UncheckOthers(RadioButton radio)
        {
            Control group = GroupOf(radio);
            foreach (RadioButton other in members.ToArray())
                if (other != radio && other.Checked && GroupOf(other) == group) other.Checked = false;
        }
    }
}
