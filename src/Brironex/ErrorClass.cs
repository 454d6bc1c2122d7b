using System.Collections.Generic;
using System.Windows.Forms;

namespace ErrorClass
{
    /// <summary>
    /// The texts of the message codes the program passes to SystemClass.GlobalError.
    /// </summary>
    public static class ErrorMessages
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "ErrorIs", "Error:" },
            { "NtSaveProper", "The record could not be saved properly." },
            { "DelNtPoss", "The record could not be deleted." },
            { "WntToDel", "Do you want to delete this record?" },
        };

        /// <summary>The code's text; an unknown code is shown as it is.</summary>
        public static string Get(string MsgCode)
        {
            string text;
            return texts.TryGetValue(MsgCode, out text) ? text : MsgCode;
        }
    }
}

namespace ErrorClassControl
{
    /// <summary>
    /// Shows a message of the program as a message box.
    /// </summary>
    public static class ErrorMessage
    {
        public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            return MessageBox.Show(Text, Caption, Buttons, Icon);
        }
    }
}
