/*
 * Edits a script string in a property grid through a drop-down that holds a single "(Script
 * Editor...)" button, which opens frmVbScriptEditor as a modal dialog. EditValue stores the
 * current text and a script kind in fields. The button handler passes both to the script editor
 * and keeps the text that frmReportDesigner.ScrptFnctn returns. EditValue returns that text once
 * the drop-down closes.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using C1.C1Report;
using C1.Win.C1ReportDesigner;
using ReportDesigner;

namespace ReportDesigner {
    public class TextDropdowneditor : UITypeEditor {

        private C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner;

        /// <summary>
        /// The script kind passed to the editor is 'S' for SectionProperties and 'R' for
        /// ReportProperties; otherwise it keeps 'F'.
        /// </summary>
        public char Type = 'F';
        public static string result = FieldWrapper.fieldText;
        private IWindowsFormsEditorService winfrmeditorsevice;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {

            if (context.Instance.GetType().Name == "SectionProperties") {

                Type = 'S';
            }
            else if (context.Instance.GetType().Name == "ReportProperties") {
                Type = 'R';
            }

            // A null value becomes an empty string. If the drop-down closes without the button
            // being clicked, this text is returned as it is.
            result = Convert.ToString(value);
            winfrmeditorsevice = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (winfrmeditorsevice != null) {
                Button btnVb = new Button();
                btnVb.Text = "(Script Editor...)";
                btnVb.FlatStyle = FlatStyle.Flat;
                btnVb.Click += new EventHandler(btnVbscript_Click);
                winfrmeditorsevice.DropDownControl(btnVb);
                return result;
            }
            else
                return value;

        }

        private void btnVbscript_Click(object sender, EventArgs e) {

            if (Type == 'F') {
                // For kind 'F', the starting text comes from FieldWrapper.fieldText instead of the
                // grid value.
                result = FieldWrapper.fieldText;
            }
            ReportDesigner = frmReportDesigner.NewReportDesigner;
            frmVbScriptEditor VbScrpt = new frmVbScriptEditor(ReportDesigner, result, Type);
            VbScrpt.StartPosition = FormStartPosition.CenterScreen;
            VbScrpt.ShowDialog();
            VbScrpt.Dispose();
            result = frmReportDesigner.ScrptFnctn(result);
            winfrmeditorsevice.CloseDropDown();
        }
        public static string Scrptfnctn(string txt) {
            result = txt;
            return result;
        }

    }
}
