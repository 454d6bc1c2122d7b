/*
 * Handles the report designer form's ribbon commands, keyboard shortcuts, loading, closing and
 * field drawing. Most editing handlers call one designer operation and then set saveUpdate, the
 * shared flag that FormClosing checks before it asks whether to save. Field creation reads state
 * that other handlers set before the user draws on a section: fName in barcode mode, and filds,
 * fieldType, btnName, pictureFileName and scriptTxt otherwise. The ribbon toggle states are
 * written by hand to match the designer's grid, lock and orientation settings. On load in barcode
 * mode, the saved per-user print parameters choose the format and whether dot-matrix output is
 * used.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using BrironexControls;
using BrironexDataControls;
using GeneralClass;

using C1.C1Report;
using C1.Win.C1Ribbon;
using C1.Win.C1ReportDesigner;

namespace ReportDesigner
{
    public partial class frmReportDesigner : C1RibbonForm
    {
        #region Zoom
        /// <summary>
        /// Sets the zoom to 10 percent in two places: ZoomFactor takes a fraction (0.1) and the
        /// slider takes a percent (10).
        /// </summary>
        private void rbntbtnZoom10_Click(Object sender, EventArgs e)
        {
            ReportDesigner.ZoomFactor = 0.1F;
            rbntrbZoom.Value = 10;
            ZoomUpdate(false);
            // The button is marked pressed after ZoomUpdate has run, so this handler writes the
            // button's state last.
            rbntbtnZoom10.Pressed = true;
        }
        #endregion Zoom

        #region Align

        /// <summary>
        /// Each Align handler passes one AlignOperationEnum value to AlignSelectedFields, which
        /// works on the designer's current selection, and then sets saveUpdate so that closing the
        /// form asks about unsaved changes.
        /// </summary>
        private void rbnbtnAlignleft_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Left);
            saveUpdate = true;
        }

        private void rbnbtnAlignright_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Right);
            saveUpdate = true;
        }

        private void rbnbtnAligncenter_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.CenterHorizontally);
            saveUpdate = true;
        }

        private void rbnbtnAligntop_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Top);
            saveUpdate = true;
        }

        private void rbnbtnAlignbottom_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Bottom);
            saveUpdate = true;
        }

        private void rbnbtnAlignmiddle_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.CenterVertically);
            saveUpdate = true;
        }

        /// <summary>
        /// Changing the stacking order also goes through AlignSelectedFields, using the
        /// BringToFront value, and marks the report as changed.
        /// </summary>
        private void rbnbtnBringtofront_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(C1.Win.C1ReportDesigner.AlignOperationEnum.BringToFront);
            saveUpdate = true;
        }

        private void rbnbtnSendtoback_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(C1.Win.C1ReportDesigner.AlignOperationEnum.SendToBack);
            saveUpdate = true;
        }

        /// <summary>
        /// Moves the selected fields onto the designer grid. SizeToGrid further down changes their
        /// size instead.
        /// </summary>
        private void rbnbtnAligntoGrid_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.AlignToGrid);
            saveUpdate = true;
        }

        /// <summary>
        /// Gives every selected field the height of the tallest one. The Shortest, Widest and
        /// Narrowest handlers below work the same way for the other sizes.
        /// </summary>
        private void rbnbtnHeighttotallest_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Tallest);
            saveUpdate = true;
        }

        private void rbnbtnHeighttoshortest_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Shortest);
            saveUpdate = true;
        }

        private void rbnbtnWidthtowidest_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Widest);
            saveUpdate = true;
        }

        private void rbnbtnWidthtoNarrowest_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.Narrowest);
            saveUpdate = true;
        }

        /// <summary>
        /// Lays out the selection as a table row through the same AlignSelectedFields call.
        /// </summary>
        private void rbnbtnTablerow_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(C1.Win.C1ReportDesigner.AlignOperationEnum.ArrangeFieldsAsTable);
            saveUpdate = true;
        }

        /// <summary>
        /// Evens out the horizontal gaps between the selected fields. The Increase and Decrease
        /// handlers step the gap up or down instead.
        /// </summary>
        private void rbnbtnEqualHorizontalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.EqualHorizontalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnIncreaseHorizontalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.IncreaseHorizontalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnDecreaseHorizontalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.DecreaseHorizontalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnEqualVerticalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.EqualVerticalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnIncreaseVerticalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.IncreaseVerticalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnDecreaseVerticalSpacing_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.DecreaseVerticalSpacing);
            saveUpdate = true;
        }

        private void rbnbtnSizetoGrid_Click(Object sender, EventArgs e)
        {
            ReportDesigner.AlignSelectedFields(AlignOperationEnum.SizeToGrid);
            saveUpdate = true;
        }

        #endregion Align
        #region Layout
        /// <summary>
        /// The ribbon has already toggled Pressed by the time this runs, so the handler copies that
        /// state into ReportDesigner.Locked. Writing Pressed back sets the value it already has.
        /// Locking is not marked as a report change.
        /// </summary>
        private void rbntbtnLockfields_Click(Object sender, EventArgs e)
        {
            if (rbntbtnLockfields.Pressed == false)
            {
                ReportDesigner.Locked = false;
                rbntbtnLockfields.Pressed = false;
            }
            else
            {
                ReportDesigner.Locked = true;
                rbntbtnLockfields.Pressed = true;
            }
        }

        /// <summary>
        /// Snap to grid and Show grid are kept opposite. Pressing Snap hides the grid and releases
        /// Show grid, and releasing Snap shows the grid again and presses Show grid. Only
        /// Grid.Visible is changed here.
        /// </summary>
        private void rbntbtnSnaptogrid_Click(Object sender, EventArgs e)
        {

            if (rbntbtnSnaptogrid.Pressed)
            {
                ReportDesigner.Grid.Visible = false;
                rbntbtnShowgrid.Pressed = false;
            }
            else
            {
                ReportDesigner.Grid.Visible = true;
                rbntbtnShowgrid.Pressed = true;
            }
        }

        /// <summary>
        /// This is the mirror of the Snap handler: showing the grid releases Snap, and hiding it
        /// presses Snap. Ctrl+G in the KeyDown handler flips Pressed and then calls this method.
        /// </summary>
        private void rbntbtnShowgrid_Click(Object sender, EventArgs e)
        {
            if (rbntbtnShowgrid.Pressed)
            {
                ReportDesigner.Grid.Visible = true;
                rbntbtnSnaptogrid.Pressed = false;
            }
            else
            {
                ReportDesigner.Grid.Visible = false;
                rbntbtnSnaptogrid.Pressed = true;
            }
        }

        /// <summary>
        /// Opens the print page setup dialog on the report's own print document, so the dialog
        /// starts from the report's current page settings.
        /// </summary>
        private void rbnbtnPagesetup_Click(Object sender, EventArgs e)
        {
            PageSetupDialog psd = new PageSetupDialog();
            psd.Document = (ReportDesigner.Report.Document);
            DialogResult dr = psd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                C1.C1Report.Layout ly = ReportDesigner.Report.Layout;
                // UpdateFromPrintDoc pulls the dialog's changes into the layout. After that, the
                // paper size and orientation are also copied explicitly from the returned
                // PageSettings.
                ly.UpdateFromPrintDoc();
                ly.PaperSize = psd.PageSettings.PaperSize.Kind;
                ly.Orientation = psd.PageSettings.Landscape == true ? OrientationEnum.Landscape : OrientationEnum.Portrait;
                saveUpdate = true;
            }
            // The refresh and the orientation toggles run whether or not the dialog was cancelled,
            // so the two buttons always match the layout's orientation afterwards.
            ReportDesigner.Refresh();
            if(ReportDesigner.Report.Layout.Orientation == OrientationEnum.Landscape)
            {
            rbntbtnLandscape.Pressed = true;
            rbntbtnPortrait.Pressed = false;
            }
            else
            {
                rbntbtnPortrait.Pressed = true;
                rbntbtnLandscape.Pressed = false;
            }
        }

        /// <summary>
        /// Only the Landscape toggle is released here. The Portrait button's own pressed state is
        /// left to the ribbon click.
        /// </summary>
        private void rbntbtnPortrait_Click(Object sender, EventArgs e)
        {
            ReportDesigner.Report.Layout.Orientation = OrientationEnum.Portrait;
            ReportDesigner.Refresh();
            rbntbtnLandscape.Pressed = false;
            saveUpdate = true;
        }

        private void rbntbtnLandscape_Click(Object sender, EventArgs e)
        {
            ReportDesigner.Report.Layout.Orientation = OrientationEnum.Landscape;
            ReportDesigner.Refresh();
            rbntbtnPortrait.Pressed = false;
            saveUpdate = true;
        }
        #endregion Layout
        #region Styles

        /// <summary>
        /// The style dialog works directly on the designer and is disposed by the using block. Only
        /// an OK result marks the report as changed.
        /// </summary>
        private void rbnbtnStyles_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            using (frmReportStyle dlg = new frmReportStyle(this))
            {
                dlg.Designer = ReportDesigner;
                dr = dlg.ShowDialog();
                if (dr == DialogResult.OK) saveUpdate = true;
            }
        }
        #endregion Styles
        #region Form
        // form events / methods

        private void rbnbtnApplystyle_Click(object sender, EventArgs e)
        {
            //If there are no fields selected, then there are no
            //applicable styles to be applied
            Field[] fields = ReportDesigner.SelectedFields;
            // Returns before any undo state is saved, so an empty selection adds nothing to the
            // undo stack.
            if (fields == null || fields.Length == 0) return;

            //Save Undo State
            ReportDesigner.UndoStack.SaveState();
            // A state has just been pushed, so Undo can now revert this style copy.
            rbnbtnUndo.Enabled = true;

            //Get the last selected field used as the model for
            //styles to be applied to all the other selected fields
            Field last = fields[fields.Length - 1];
            // Copies thirteen look properties (font, colours, text and picture alignment, border,
            // line width and spacing, and the four margins) from the last selected field to the
            // others. Text, position and size are not touched. For example, selecting A, then B,
            // then C gives A and B the look of C.
            foreach (Field field in fields)
                if (field != last)
                {
                    field.Font = last.Font;
                    field.ForeColor = last.ForeColor;
                    field.BackColor = last.BackColor;
                    field.Align = last.Align;
                    field.PictureAlign = last.PictureAlign;
                    field.BorderColor = last.BorderColor;
                    field.BorderStyle = last.BorderStyle;
                    field.LineWidth = last.LineWidth;
                    field.LineSpacing = last.LineSpacing;
                    field.MarginLeft = last.MarginLeft;
                    field.MarginTop = last.MarginTop;
                    field.MarginRight = last.MarginRight;
                    field.MarginBottom = last.MarginBottom;
                }
            saveUpdate = true;
            // Redraws so the copied styles show at once.
            ReportDesigner.Refresh();
        }

        /// <summary>
        /// Double-clicking the design surface hands off to OpenSubreport.
        /// </summary>
        private void ReportDesigner_DoubleClick(object sender, EventArgs e)
        {
            OpenSubreport();
        }

        private void lstReports_DoubleClick(object sender, EventArgs e)
        {
            // Previews the double-clicked report only when the list actually has a selected item.
            if (lstReports.SelectedItem != null) rbnbtnPreview_Click(sender, e);
        }

        /// <summary>
        /// The clicked ribbon button carries a stored format: its Text is the format name, its Name
        /// holds the layout text that is written to disk, and its Tag must hold a boxed long format
        /// ID for the cast below to work.
        /// </summary>
        private void rbnbtnMenu_Click(object sender, EventArgs e)
        {
            string name = ((RibbonButton)sender).Text;
            string format = ((RibbonButton)sender).Name;
            // Creates the BRIRONEXTemp folder under the executable directory if it is missing, so
            // that WriteAllText does not fail on a missing path.
            if (Directory.Exists(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp") == false)
            {
                Directory.CreateDirectory(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp");
            }
            // The temp file is named after the button text. For a button with the text Invoice,
            // the path ends in BRIRONEXTemp\Invoice.xml.
            string file = SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp\\" + name + ".xml";

            // Nothing is written or reset until the user agrees to drop unsaved changes, so a save
            // made on the way still goes to the open format.
            if (DiscardChangesOK())
            {
                TranName = ((RibbonButton)sender).Text;
                FormatID = (long)((RibbonButton)sender).Tag;
                // The designer is reset before the format text is written and loaded, so the
                // loaded file replaces any open report.
                DoNew();
                File.WriteAllText(file, format, System.Text.Encoding.UTF8);
                // If the file cannot be opened, the handler returns before IsDBFormat, saveUpdate
                // and openFlag are set. TranName and FormatID keep the values just assigned.
                if (!OpenFile(file))
                    return;
                // Marks the open layout as a stored database format. It is also marked unchanged,
                // because it has only just been loaded.
                IsDBFormat = true;
                saveUpdate = false;
                openFlag = 1;
            }
        }

        /// <summary>
        /// A cancelled file dialog leaves the layout untouched.
        /// </summary>
        private void rbnbtnBackPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog fle = new OpenFileDialog();
            if (fle.ShowDialog() != DialogResult.OK) return;
            // The chosen image becomes the picture of the report layout as a whole rather than of
            // a single field.
            ReportDesigner.Report.Layout.Picture = Image.FromFile(fle.FileName);
            saveUpdate = true;
        }

        #endregion Form

        private void frmReportDesigner_Load(object sender, EventArgs e)
        {
            // Update(false) and InitRecentFiles run in both modes before the barcode setup.
            Update(false);

            InitRecentFiles();
            if (IsBarcode)
            {
                // In barcode mode, each column name of the attribute table becomes an entry in
                // listBox1 and a row in dtAttributes under its single Variables column.
                dtAttributes.Columns.Add("Variables");

                DataTable dt = GetAttributeDataTable();
                DataRow dr;
                foreach (DataColumn dc in dt.Columns)
                {
                    listBox1.Items.Add(dc.ColumnName);

                    dr = dtAttributes.NewRow();
                    dr["Variables"] = dc.ColumnName;
                    dtAttributes.Rows.Add(dr);

                }

                bool useDotMatrix = false;

                // Reads the saved print parameters for the report name Print Barcode and the
                // current user, passed as matching key and value arrays to uspRptParameterGet.
                string[] keys = { "RptName", "UserID" };
                     object[] values = {"Print Barcode", SystemClass.General.gblstrUserID };

                DataSet ds = SystemClass.GlobalConnection.GetDataSet("uspRptParameterGet", keys, values);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        // Each returned row is one named parameter. Only UseDotMatrix and
                        // FormatFileName are acted on, and any other names are skipped.
                        switch (GeneralClass.BrironexConvert.ToString (ds.Tables[0].Rows[i]["ParameterName"]))
                        {
                            case "UseDotMatrix" :
                                useDotMatrix = GeneralClass.BrironexConvert.ToBoolean (ds.Tables[0].Rows[i]["ParameterValue"]);
                            break;
                            case "FormatFileName":
                            TranName = GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[i]["ParameterValue"]);
                            // Looks up the saved format name in the format list, doubling single
                            // quotes so that a name such as O'Neil becomes O''Neil inside the
                            // filter. A null name is treated as empty.
                            DataRow[] result = cboFormat.dtList.Select("FormatName='" + (TranName ?? "").Replace("'", "''") + "'");
                            if (result.Length != 0)
                            {
                                // When the name is found, the combo text, FormatID and the loaded
                                // layout all follow that format. A name that is not found leaves
                                // the current format in place.
                                cboFormat.Text = TranName;
                                FormatID = GeneralClass.BrironexConvert.ToInt64(result[0]["PKFormatID"]);
                                //new design
                                cboFormatValueChange(GeneralClass.BrironexConvert.ToInt64(result[0]["PKFormatID"]));
                            }
                            break;
                        }

                    }

                }

                // The dot-matrix setting switches the checkboxes to DOS, then runs the DOS click
                // handler directly so that its mode change takes effect, just as a user click
                // would.
                if (useDotMatrix == true)
                {
                    rchkDOS.Checked = true;
                    rchkWIN.Checked = false;
                    rchkDOS_Click(rchkDOS, e);
                }

            }
            // Outside barcode mode, a new blank report is started only when there are recent
            // files. A failure there only shows a warning, and loading goes on.
            if (!IsBarcode)
            {
                if (recentFiles != null && recentFiles.Count > 0)
                {
                    try
                    {
                        DoNew();
                    }
                    catch
                    {
                        Warning(string.Format("Unable to load"));
                    }
                }
            }
        }

        private void frmReportDesigner_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode and Modifiers are combined so that each case matches one exact key chord.
            // For example, Ctrl+Shift+N gives Control|Shift|N and never reaches the plain Ctrl+N
            // case.
            switch (e.KeyCode | e.Modifiers)
            {
                // Delete removes fields when the design surface has focus and field deletion is
                // enabled. Otherwise it deletes the report selected in the list, but only when no
                // fields are selected.
                case Keys.Delete:
                    if (ReportDesigner.Focused && rbnbtnDel.Enabled)
                    {
                        DoDeleteFields();
                        e.Handled = true;
                    }
                    else if (cDeleteReport.Enabled && ReportDesigner.SelectedFields.Length == 0)
                    {
                        DeleteReport(((ReportHolder)lstReports.SelectedItem).Report, false);
                        e.Handled = true;
                    }
                    break;
                // Shift+Del and Ctrl+X cut fields when the designer has focus and can cut.
                // Otherwise they cut the whole report if that command is enabled.
                case Keys.Shift | Keys.Delete:
                case Keys.Control | Keys.X:
                    if (ReportDesigner.Focused && rbnbtnCut.Enabled)
                    {
                        DoCutFields();
                        e.Handled = true;
                    }
                    else if (cCutReport.Enabled)
                    {
                        DoCutReport();
                        e.Handled = true;
                    }
                    break;
                // Copying follows the same rule as cutting: fields first, then the report.
                case Keys.Control | Keys.Insert:
                case Keys.Control | Keys.C:
                    if (ReportDesigner.Focused && rbnbtnCopy.Enabled)
                    {
                        DoCopyFields();
                        e.Handled = true;
                    }
                    else if (cCopyReport.Enabled)
                    {
                        DoCopyReport();
                        e.Handled = true;
                    }
                    break;
                // Pasting fields needs only designer focus. The field paste button's enabled state
                // is not checked, unlike cut and copy.
                case Keys.Shift | Keys.Insert:
                case Keys.Control | Keys.V:
                    if (ReportDesigner.Focused)
                    {
                        DoPasteFields();
                        e.Handled = true;
                    }
                    else if (cPasteReport.Enabled)
                    {
                        DoPasteReport();
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.N:
                    if (rbnbtnNew.Enabled)
                    {
                        rbnbtnNew_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // Ctrl+Shift+N adds a report to the open file under the name New Report, while
                // Ctrl+N starts a new file through the New button handler.
                case Keys.Control | Keys.Shift | Keys.N:
                    if (cNewReport.Enabled)
                    {
                        DoNewReport("New Report");
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.O:
                    if (rbnbtnOpen.Enabled)
                    {
                        rbnbtnOpen_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.S:
                    if (rbnbtnSave.Enabled)
                    {
                        DoSave();
                        e.Handled = true;
                    }
                    break;
                case Keys.F5:
                    if (rbnbtnPreview.Enabled)
                    {
                        rbnbtnPreview_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.Z:
                    if (rbnbtnUndo.Enabled)
                    {
                        rbnbtnUndo_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.Y:
                    if (rbnbtnRedo.Enabled)
                    {
                        rbnbtnRedo_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // The toggle is flipped first, as a mouse click would flip it, so the click
                // handler that runs next sees the new Pressed state. Italic, Underline and Ctrl+G
                // below work the same way.
                case Keys.Control | Keys.B:
                    if (rbntbtnBold.Enabled)
                    {
                        if (rbntbtnBold.Pressed == true)
                            rbntbtnBold.Pressed = false;
                        else
                            rbntbtnBold.Pressed = true;
                        rbntbtnBold_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.I:
                    if (rbntbtnItalic.Enabled)
                    {
                        if (rbntbtnItalic.Pressed == true)
                            rbntbtnItalic.Pressed = false;
                        else
                            rbntbtnItalic.Pressed = true;
                        rbntbtnItalic_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.U:
                    if (rbntbtnUnderline.Enabled)
                    {
                        if (rbntbtnUnderline.Pressed == true)
                            rbntbtnUnderline.Pressed = false;
                        else
                            rbntbtnUnderline.Pressed = true;
                        rbntbtnUnderline_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.G:
                    if (rbntbtnShowgrid.Enabled)
                    {
                        if (rbntbtnShowgrid.Pressed == true)
                            rbntbtnShowgrid.Pressed = false;
                        else
                            rbntbtnShowgrid.Pressed = true;
                        rbntbtnShowgrid_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.F4:
                    if (rbnbtnPropertygrid.Enabled)
                    {
                        rbnbtnPropertygrid_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // Alt+S saves through the Save button handler, whereas Ctrl+S calls DoSave
                // directly. The null check guards a button that may not exist.
                case Keys.Alt | Keys.S:
                    if (rbnbtnSave != null)
                    {
                        if (rbnbtnSave.Enabled)
                        {
                            rbnbtnSave_Click(sender, e);
                            e.Handled = true;
                        }
                    }
                    break;
                // Alt+N starts a new format with no enabled check.
                case Keys.Alt | Keys.N:
                    NewFormat();
                    e.Handled = true;
                    break;
                case Keys.Alt | Keys.D:
                    if (rbtnDelete != null)
                    {
                        if (rbtnDelete.Enabled)
                        {
                            DeleteData();
                            e.Handled = true;
                        }
                    }
                    break;
                // Alt+X closes the form, so FormClosing may still ask to save or cancel the close.
                case Keys.Alt | Keys.X:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The save prompt appears only when saveUpdate is set. No clears the flag and lets the
        /// form close, Yes saves and lets it close, and Cancel keeps the form open.
        /// </summary>
        private void frmReportDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (saveUpdate)
            {
                switch (Ask("Would you like to save the changes you made to this report?", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.No:
                        saveUpdate = false;
                        return;
                    case DialogResult.Yes:
                        DoSave();
                        return;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #region Barcode
        /// <summary>
        /// Runs after the user draws a field rectangle on a section. The field name is worked out
        /// by counting the fields whose names start with Field and adding one: with Field1, Field2
        /// and Total already present, the new field is named Field3.
        /// </summary>
        private void ReportDesigner_CreateField(object sender, C1.Win.C1ReportDesigner.CreateFieldEventArgs e)
        {
            // In barcode mode, the kind of field comes from fName, which is set before drawing.
            if (IsBarcode == true)
            {
                saveUpdate = true;
                bool firstTime = true;
                int x = 0;
                int y = 0;
                int w = 0;
                int h = 0;
                if (fName != null)
                {
                    //Starting an undoable operation - save undo state now
                    ReportDesigner.CreateFieldInfo = "FieldInfo";
                    // Undo state is saved before the field is added, so one Undo removes the new
                    // field.
                    ReportDesigner.UndoStack.SaveState();

                    // Create a new field
                    FieldCollection fields = ReportDesigner.Report.Fields;
                    int fcount = 0;
                    foreach (Field fld in fields)
                    {
                        if (fld.Name.StartsWith("Field")) fcount++;
                    }
                    fcount++;
                    string fieldName = string.Format("Field{0}", fcount);
                    string fieldText = fieldName;

                    // firstTime is always true in this branch, so the field takes the drawn
                    // bounds.
                    if (!firstTime)
                    {
                        x += w;
                    }
                    else
                    {
                        x = e.FieldBounds.X;
                        y = e.FieldBounds.Y;
                        w = e.FieldBounds.Width;
                        h = e.FieldBounds.Height;
                    }

                    firstTime = false;

                    Field field = e.Section.Fields.Add(fieldName, fieldText, x, y, w, h);

                    Rectangle size = new Rectangle(0, 0, 1000, (int)field.Height);

                    // EmptyLabel gives fixed text. Any other name except Barcode is treated as an
                    // attribute and becomes a calculated expression, and Barcode gives a Code128B
                    // field whose text stays FieldN.
                    if (fName == "EmptyLabel")
                    {
                        field.Text = fName;
                        field.Calculated = false;                      
                    }

                    else if (fName != "Barcode")
                    {                        
                        field.Text = fName;
                        field.Calculated = true;
                    }
                    else if (fName == "Barcode")
                    {
                        field.BarCode = BarCodeEnum.Code128B;
                    }

                    FillList();
                    // Selects only the new field, so the following property edits apply to it.
                    ReportDesigner.SelectedFields = new Field[] { field };
                }
                // fName is cleared even when no field was made, so the next drawn field needs a
                // new choice.
                fName = null;
            }
            //if not in Barcode mode
            else
            {
                bool firstTime = true;
                int x = 0;
                int y = 0;
                int w = 0;
                int h = 0;
                // Several data names can be placed in one draw, but only for the datafield,
                // checkbox, barcode and rtf types. Any other type, or an empty list, goes to the
                // single-field branch.
                if (filds != null && (filds.Length > 0 &&
                                        (fieldType == "datafield" ||
                                         fieldType == "checkbox" ||
                                         fieldType == "barcode" || fieldType == "rtf")))
                {

                    // Fields are placed in a row: the first uses the drawn bounds and each next
                    // one moves right by the width. For example, X=100 and width 50 give fields at
                    // 100, 150 and 200, all at the same Y and height. Null names are skipped
                    // without leaving a gap.
                    foreach (string dataFieldName in filds)
                    {
                        if (dataFieldName != null)
                        {
                            btnName = dataFieldName;
                            //Starting an undoable operation - save undo state now
                            ReportDesigner.CreateFieldInfo = "FieldInfo";
                            // Undo state is saved once per field, so each field placed this way is
                            // undone separately.
                            ReportDesigner.UndoStack.SaveState();

                            // Create a new field
                            FieldCollection fields = ReportDesigner.Report.Fields;
                            int fcount = 0;
                            foreach (Field fld in fields)
                            {
                                if (fld.Name.StartsWith("Field")) fcount++;
                            }
                            fcount++;
                            string fieldName = string.Format("Field{0}", fcount);
                            string fieldText = fieldName;

                            if (!firstTime)
                            {
                                x += w;
                            }
                            else
                            {
                                x = e.FieldBounds.X;
                                y = e.FieldBounds.Y;
                                w = e.FieldBounds.Width;
                                h = e.FieldBounds.Height;
                            }

                            firstTime = false;

                            Field field = e.Section.Fields.Add(fieldName, fieldText, x, y, w, h);

                            Rectangle size = new Rectangle(0, 0, 1000, (int)field.Height);

                            // A data field shows the name as a calculated expression, and a
                            // checkbox uses the same name with a square check box. Barcode and RTF
                            // fields keep the default text FieldN.
                            if (fieldType == "datafield")
                            {
                                field.Text = btnName;
                                field.Calculated = true;
                            }
                            else if (fieldType == "checkbox")
                            {
                                field.CheckBox = CheckBoxEnum.Square1;
                                field.Text = btnName;
                            }
                            else if (fieldType == "barcode")
                            {
                                field.BarCode = BarCodeEnum.Code128B;
                            }
                            else if (fieldType == "rtf")
                            {
                                field.RTF = true;
                            }

                            FillList();
                            // Each placement replaces the selection, so only the last field is
                            // selected at the end.
                            ReportDesigner.SelectedFields = new Field[] { field };
                            saveUpdate = true;
                            field = null;
                        }
                    }
                }
                else
                {
                    //Starting an undoable operation - save undo state now
                    ReportDesigner.UndoStack.SaveState();

                    // Create a new field
                    FieldCollection fields = ReportDesigner.Report.Fields;
                    int fcount = 0;
                    foreach (Field fld in fields)
                    {
                        if (fld.Name.StartsWith("Field")) fcount++;
                    }
                    fcount++;
                    string fieldName = string.Format("Field{0}", fcount);
                    string fieldText = fieldName;

                    // Single fields use the drawn bounds as they are. fieldType below then decides
                    // what kind of field it becomes.
                    Field field = e.Section.Fields.Add(fieldName, fieldText, e.FieldBounds);

                    Rectangle size = new Rectangle(0, 0, 1000, (int)field.Height);



                    // For Unbound, the field shows the picture file chosen earlier as a fixed
                    // image.
                    if (fieldType == "Unbound")
                    {
                        field.Picture = pictureFileName;
                        field.Calculated = false;
                    }
                    else if (fieldType == "subreport")
                    {
                        // The subreport is a copy of the layout of that name as the designer holds
                        // it, saved or not.
                        report = new C1Report();
                        // The subreport is found by comparing each list item's text with btnName.
                        // If no item matches, the field gets an empty new report.
                        foreach (ReportHolder holder in lstReports.Items)
                            if (holder.ToString() == btnName) report.ReportDefinition = holder.Report.ReportDefinition;
                        field.Calculated = false;
                        field.Subreport = report;
                    }
                    //date printed
                    else if (fieldType == "Date Printed")
                    {
                        // Date Printed is an expression evaluated when the report renders, so it
                        // shows the print date. Date Created, below, instead stores the date at
                        // the time the field is drawn.
                        field.Calculated = true;
                        field.Text = "Format(Now,\"Medium Date\")";
                    }
                    else if (fieldType == "Date Created")
                    {
                        field.Calculated = false;
                        // Date Created stores today's date as fixed text at design time, shown as
                        // it is when the report renders.
                        field.Text = DateTime.Now.ToShortDateString();
                        field.Format = "Date";
                    }
                    //time
                    else if (fieldType == "Time Printed")
                    {
                        field.Calculated = true;
                        field.Text = "Format(Now,\"Medium Time\")";
                    }
                    else if (fieldType == "Time Created")
                    {
                        // Time Created keeps the drawing time as plain text, in the same way as
                        // Date Created.
                        field.Calculated = false;
                        field.Text = DateTime.Now.ToShortTimeString();
                    }
                    //report name
                    else if (fieldType == "Report Name")
                    {
                        field.Calculated = true;
                        // The calculated expressions Report.ReportName, Page and Pages resolve at
                        // render time to the report's name, the current page and the total page
                        // count.
                        field.Text = "Report.ReportName";
                    }

                    //page number
                    else if (fieldType == "Page No")
                    {
                        field.Calculated = true;
                        field.Text = "Page";
                    }
                    //page count
                    else if (fieldType == "Page Count")
                    {
                        field.Calculated = true;
                        field.Text = "Pages";
                    }
                    //page n of m
                    else if (fieldType == "Page n of m")
                    {
                        field.Calculated = true;
                        // Joins text and page values, so page 2 of a 5-page report shows Page 2 of
                        // 5.
                        field.Text = "\"Page \" & [Page] & \" of \" & [Pages]";
                    }
                    //Scriptexpreeditor
                    else if (fieldType == "vbscrpteditor")
                    {
                        field.Calculated = true;
                        // The field's expression is the script text entered in the script editor
                        // beforehand.
                        field.Text = scriptTxt;
                    }
                    //Page Break
                    else if (fieldType == "pagebreak")
                    {
                        field.Calculated = false;
                        // A page break is a field with a single-space text that forces a new page
                        // after it.
                        field.ForcePageBreak = ForcePageBreakEnum.After;
                        field.Text = " ";
                    }
                    //Line
                    else if (fieldType == "Line")
                    {
                        field.Calculated = true;
                        field.Text = " ";
                        field.BorderStyle = BorderStyleEnum.Solid;
                        // A line is a solid-bordered field slanted down, so it runs from the
                        // top-left to the bottom-right of the drawn box. The space text keeps any
                        // wording from showing.
                        field.LineSlant = LineSlantEnum.Down;
                    }

                    else if (fieldType == "rect")
                    {
                        // A rectangle is a solid-bordered field with a blank text.
                        field.Calculated = true;
                        field.Text = " ";
                        field.BorderStyle = BorderStyleEnum.Solid;
                    }
                    else if (fieldType == "lable") field.Text = fieldName;
                    FillList();
                    ReportDesigner.SelectedFields = new Field[] { field };
                    // Every single field marks the report as changed and is left as the only
                    // selected field.
                    saveUpdate = true;
                    field = null;
                }
            }

        }

        #endregion Barcode
    }
}
