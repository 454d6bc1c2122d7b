/*
 * Lets a property grid pick a sub-report from a drop-down list holding "(none)" followed by the
 * designer's sub-reports. The editor and the converter share one static ListBox. EditValue fills
 * the list, shows it and returns the chosen report. The converter then shows the selected item's
 * text, or shows frmReportDesigner.subReportNm when nothing is selected or
 * frmReportDesigner.subReportFalg is 1.
 */
using System;

using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using C1.C1Report;
using ReportDesigner;
namespace ReportDesigner {
    public class SubReportDropdowneditor : UITypeEditor {

        public static ListBox Box = new ListBox();
        private IWindowsFormsEditorService winfrmeditorservice;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }

        public void SelEditor() {

            Box.BorderStyle = BorderStyle.None;
            // Rebuilt on every edit: "(none)" at index 0, then the designer's sub-report list.
            Box.Items.Clear();
            Box.Items.Insert(0, "(none)");
            for (int j = 0; j < frmReportDesigner.subreportName.Items.Count; j++)
                Box.Items.Add(frmReportDesigner.subreportName.Items[j]);

            Box.Height = Box.PreferredHeight; ;
            // The handler is added on every call, and EditValue removes it after the drop-down
            // closes, so handlers don't build up across edits.
            Box.Click += new EventHandler(Box_Click);

        }

        private void Box_Click(object sender, EventArgs e) {
            // Clearing the flag makes subreportconverter show the clicked item's text instead of
            // subReportNm.
            frmReportDesigner.subReportFalg = 0;
            winfrmeditorservice.CloseDropDown();
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            winfrmeditorservice = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            SelEditor();
            if (winfrmeditorservice != null) {
                // This call blocks until the drop-down closes, which Box_Click triggers on a
                // click.
                winfrmeditorservice.DropDownControl(Box);
                Box.Click -= new EventHandler(Box_Click);

                // With no selection the old value is kept. "(none)" clears the value to null, and
                // any other item is a ReportHolder whose Report is returned.
                if (Box.SelectedItem == null)
                    return value;
                else if (Box.SelectedItem.ToString() != "(none)")
                    return ((ReportHolder)(Box.SelectedItem)).Report;
                else
                    return null;
            }
            else
                return value;
        }
    }


    public class subreportconverter : StringConverter {

        public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type) {
            return true;
        }
        public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type) {
            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext ctx, System.Globalization.CultureInfo ci, object value, Type type) {
            if (SubReportDropdowneditor.Box.SelectedItem == null || frmReportDesigner.subReportFalg == 1) {
                return frmReportDesigner.subReportNm;
            }
            else {
                return SubReportDropdowneditor.Box.SelectedItem.ToString();
            }
        }
    }

}
