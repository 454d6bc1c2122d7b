/*
 * Event handlers for the report designer form keep the ribbon, the property grid and the report
 * and field lists in step with the C1 designer control. Selection changes flow from the designer
 * into the ribbon's font, colour and alignment controls, and ribbon edits flow back into the
 * selected fields or section. Two form fields are shared across the handlers: selectFlag is 1
 * while the form itself writes the ribbon controls, and saveUpdate records that the report has
 * unsaved edits. A report must be loaded through lstReports before the subreport menu, field combo
 * and selection handlers run, because they read ReportDesigner.Report.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using C1.C1Report;
using C1.Win.C1Report;
using C1.Win.C1ReportDesigner.Util;
using SystemClass;
using C1.Win.C1ReportDesigner;
using C1.Win.C1Ribbon;
using System.Data;
namespace ReportDesigner
{
    public partial class frmReportDesigner : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Mirrors the designer selection into the UI in priority order: selected fields first,
        /// then a selected section, then the report itself, and otherwise nothing. Each case sets
        /// the property grid object and calls UpdateBtn and UpdateGrp.
        /// </summary>
        private void ReportDesigner_SelectionChanged(object sender, System.EventArgs e)
        {
            NewReportDesigner = ReportDesigner;
            Field[] objFlds = ReportDesigner.SelectedFields;
            if ((objFlds.Length > 0))
            {
                UpdateBtn(true);
                UpdateGrp(false);
                // Only a single selected field drives the field combo and the subreport name; a
                // multi-selection leaves both as they were.
                if (objFlds.Length == 1)
                {
                    subReportFalg = 1;
                    Field selFld = objFlds[0];
                    cboReportfields.SelectedItem = selFld.Name;
                    if (selFld.Subreport != null)
                        subReportNm = selFld.Subreport.ReportName;
                    else
                        subReportNm = "(none)";
                    subReportFalg = 1;
                }
                // - only pick up first selected field for font etc.
                Field[] coll = ReportDesigner.SelectedFields;
                // Seeds each shared attribute from the first field, and the loop below nulls any
                // attribute on which a later field differs. For example, with Arial 10 and Arial
                // 12 fields, fontName stays "Arial" and fontSize becomes null.
                string fontName = coll[0].Font.Name;
                float? fontSize = coll[0].Font.Size;
                bool? bold = coll[0].Font.Bold;
                bool? italic = coll[0].Font.Italic;
                bool? underline = coll[0].Font.Underline;
                Color? foreColr = coll[0].ForeColor;
                Color? backColr = coll[0].BackColor;
                FieldAlignEnum? fa = coll[0].Align;
                // Starts at 1 because the first field supplied the seed values.
                for (int i = 1; (i < coll.Length); i++)
                {
                    if (fontName != coll[i].Font.Name)
                    {
                        fontName = null;
                    }
                    if (fontSize != coll[i].Font.Size)
                    {
                        fontSize = default(float?);
                    }
                    if (bold != coll[i].Font.Bold)
                    {
                        bold = default(bool?);
                    }
                    if (italic != coll[i].Font.Italic)
                    {
                        italic = default(bool?);
                    }
                    if (underline != coll[i].Font.Underline)
                    {
                        underline = default(bool?);
                    }
                    if (foreColr != coll[i].ForeColor)
                    {
                        foreColr = default(Color?);
                    }
                    if (backColr != coll[i].BackColor)
                    {
                        backColr = default(Color?);
                    }
                    if (fa != coll[i].Align)
                    {
                        fa = default(FieldAlignEnum?);
                    }
                }
                // Paste, undo and redo buttons follow the designer's clipboard and undo stack each
                // time the selection changes.
                if (ReportDesigner.ClipboardHandler.CanPaste)
                    rbnbtnPaste.Enabled = true;
                else
                    rbnbtnPaste.Enabled = false;
                if (ReportDesigner.UndoStack.CanUndo)
                    rbnbtnUndo.Enabled = true;
                else
                    rbnbtnUndo.Enabled = false;
                if (ReportDesigner.UndoStack.CanRedo)
                    rbnbtnRedo.Enabled = true;
                else
                    rbnbtnRedo.Enabled = false;
                // Group commands are enabled only for two or more fields, after UpdateGrp(false)
                // above has reset them.
                if (objFlds.Length > 1)
                    UpdateGrp(true);
                // The grid edits all selected fields together through FieldWrapper.Create.
                propertyGrid.SelectedObjects = FieldWrapper.Create(objFlds);
                // Comparing with true means a mixed (null) or false value shows the button
                // unpressed.
                rbntbtnBold.Pressed = (bold == true);
                rbntbtnItalic.Pressed = (italic == true);
                rbntbtnUnderline.Pressed = (underline == true);
                foreach (Field v in objFlds)
                {
                    if (ReportDesigner.Locked == true)
                        rbntbtnLockfields.Pressed = true;
                    else
                        rbntbtnLockfields.Pressed = false;
                }
                // A colour picker is disabled when the selected fields disagree on that colour.
                rbncpText.Enabled = foreColr.HasValue;
                rbncpFill.Enabled = backColr.HasValue;
                // selectFlag is 1 around these writes, so any change events they raise in the
                // colour and font handlers reapply the values without saving undo state or setting
                // saveUpdate.
                selectFlag = 1;
                // A mixed colour is written as Color.Empty, which the text colour handler skips
                // rather than applying to the fields.
                rbncpText.Color = ((foreColr.HasValue) ? foreColr.Value : Color.Empty);
                rbncpFill.Color = ((backColr.HasValue) ? backColr.Value : Color.Empty);
                rbncbofont.Text = Convert.ToString(fontName);
                // A mixed size is a null float? and converts to an empty string, which the size
                // handler ignores.
                rbncboSize.Text = Convert.ToString(fontSize);
                selectFlag = 0;
                // Each alignment button is pressed only when fa belongs to its family of three
                // values. For example, CenterMiddle presses only the center button, and a mixed
                // alignment (null) presses none.
                rbntbtnAlignTextjustify.Pressed = ((fa == FieldAlignEnum.JustBottom) || (fa == FieldAlignEnum.JustMiddle || (fa == FieldAlignEnum.JustTop)));
                rbntbtnAlignTextcenter.Pressed = ((fa == FieldAlignEnum.CenterBottom) || (fa == FieldAlignEnum.CenterMiddle || (fa == FieldAlignEnum.CenterTop)));
                rbntbtnAlignTextright.Pressed = ((fa == FieldAlignEnum.RightMiddle) || (fa == FieldAlignEnum.RightBottom || (fa == FieldAlignEnum.RightTop)));
                rbntbtnAlignTextleft.Pressed = ((fa == FieldAlignEnum.LeftMiddle) || (fa == FieldAlignEnum.LeftBottom || (fa == FieldAlignEnum.LeftTop)));
            }
            else if ((ReportDesigner.SelectedSection != null))
            {
                // A section with no fields selected gets section properties in the grid, and the
                // field buttons are disabled.
                propertyGrid.SelectedObject = SectionProperties.Create(ReportDesigner.SelectedSection);
                UpdateBtn(false);
                UpdateGrp(false);
                cboReportfields.SelectedItem = ReportDesigner.SelectedSection.Name;
            }
            else if ((ReportDesigner.Report != null))
            {
                // With neither fields nor a section selected, the grid shows the report's own
                // properties.
                propertyGrid.SelectedObject = ReportProperties.Create(ReportDesigner.Report);
                cboReportfields.SelectedItem = ReportDesigner.Report.ReportName;
                UpdateBtn(false);
                UpdateGrp(false);
            }
            else
            {
                propertyGrid.SelectedObject = null;
                UpdateBtn(false);
                UpdateGrp(false);
            }
        }
        private void ReportDesigner_ValuesChanged(object sender, System.EventArgs e)
        {
            // Any edit inside the designer marks the report as unsaved and redraws the grid so it
            // shows the new values.
            saveUpdate = true;
            propertyGrid.Refresh();
        }
        /// <summary>
        /// Loads the report chosen in lstReports into the designer and resets the ribbon to match
        /// it. The designer report is cleared first, so it stays null when nothing is selected.
        /// </summary>
        private void lstReports_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ReportDesigner.Report = null;
            cCutReport.Enabled = true;
            cCopyReport.Enabled = true;
            cDeleteReport.Enabled = true;
            if ((lstReports.SelectedItem != null))
            {
                ReportDesigner.Report = ((ReportHolder)(lstReports.SelectedItem)).Report;

                // For barcode labels, the size boxes show the layout width and the height of the
                // Detail section.
                if (IsBarcode)
                {
                    rtxtWidth.Text = GeneralClass.BrironexConvert.ToString(((ReportHolder)(lstReports.SelectedItem)).Report.Layout.Width);
                    rtxtHeight.Text = GeneralClass.BrironexConvert.ToString(((ReportHolder)(lstReports.SelectedItem)).Report.Sections[SectionTypeEnum.Detail].Height);
                }

                // Rebuilds subreportName with a fresh holder for every report other than the
                // current one. Reports are matched by comparing ReportName with each list item's
                // text.
                int i = 0;
                subreportName.Items.Clear();
                while (i < lstReports.Items.Count)
                {
                    if (ReportDesigner.Report.ReportName != lstReports.Items[i].ToString())
                        subreportName.Items.Add(new ReportHolder(((ReportHolder)(lstReports.Items[i])).Report));
                    i++;
                }
                // The finally block restores the default cursor even when loading the report
                // throws.
                try
                {
                    lstField.Items.Clear();
                    this.Cursor = Cursors.WaitCursor;
                    rbnmnuBarcode.Enabled = true;
                    rbnmnuCheckbox.Enabled = true;
                    rbnmnuRtf.Enabled = true;
                    rbnmnuDatafield.Enabled = true;
                    rbnlblReport.Text = "Report:" + ReportDesigner.Report.ReportName ?? "";
                    rbnlblReady.Text = "Ready";
                    // Maps known zoom factors to a slider value and a preset button, for example
                    // 0.4 to 50 and 3.5 to 500. The comparisons are exact, so a factor not in this
                    // list leaves the slider and buttons untouched.
                    if (ReportDesigner.ZoomFactor == 0.1f)
                    {
                        rbntrbZoom.Value = 10;
                        ZoomUpdate(false);
                        rbntbtnZoom10.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 0.2f)
                    {
                        rbntrbZoom.Value = 25;
                        ZoomUpdate(false);
                        rbntbtnZoom25.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 0.4f)
                    {
                        rbntrbZoom.Value = 50;
                        ZoomUpdate(false);
                        rbntbtnZoom50.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 0.6f)
                    {
                        rbntrbZoom.Value = 75;
                        ZoomUpdate(false);
                        rbntbtnZoom75.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 1)
                    {
                        rbntrbZoom.Value = 100;
                        ZoomUpdate(false);
                        rbntbtnZoom100.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 1.2f)
                    {
                        rbntrbZoom.Value = 125;
                        ZoomUpdate(false);
                        rbntbtnZoom125.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 1.5f)
                    {
                        rbntrbZoom.Value = 150;
                        ZoomUpdate(false);
                        rbntbtnZoom150.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 2)
                    {
                        rbntrbZoom.Value = 200;
                        ZoomUpdate(false);
                        rbntbtnZoom200.Pressed = true;
                    }
                    if (ReportDesigner.ZoomFactor == 3.5f)
                    {
                        rbntrbZoom.Value =500;
                        ZoomUpdate(false);
                        rbntbtnZoom500.Pressed = true;
                    }
                    // Only one orientation button is set pressed, chosen by the report layout.
                    if (ReportDesigner.Report.Layout.Orientation == OrientationEnum.Landscape)
                        rbntbtnLandscape.Pressed = true;
                    else
                        rbntbtnPortrait.Pressed = true;
                    FillList();
                    // Move-down is allowed for any selected index except the last, and move-up for
                    // any index except the first. With three reports and index 2 selected, only
                    // move-up is enabled.
                    if ((lstReports.SelectedIndex >= 0) && (lstReports.SelectedIndex < (lstReports.Items.Count - 1)))
                        cMoveReportDown.Enabled = true;
                    else
                        cMoveReportDown.Enabled = false;
                    if (lstReports.SelectedIndex > 0)
                        cMoveReportUp.Enabled = true;
                    else
                        cMoveReportUp.Enabled = false;
                    // Paste is enabled here only when the clipboard holds report data as judged by
                    // GetReportDataPresent.
                    if (GetReportDataPresent(Clipboard.GetDataObject()))
                        cPasteReport.Enabled = true;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// After a grid edit, redraws the designer and report list, handles report renames, then
        /// syncs the ribbon font and alignment controls from the selected fields.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            ReportDesigner.Refresh();
            lstReports.Refresh();
            Field[] coll;
            // A rename goes through EnsureUniqueName, and the grid is invalidated when that
            // returns true so it shows the final name.
            if ((e.ChangedItem.PropertyDescriptor.Name == "ReportName"))
            {
                C1Report rpt = ((ReportHolder)(lstReports.SelectedItem)).Report;
                if (EnsureUniqueName(rpt))
                {
                    propertyGrid.Invalidate();
                }
                lstReports.BeginUpdate();
                ((ReportHolder)(lstReports.SelectedItem)).Report.ReportName = rpt.ReportName;
                // The list item is replaced at the same index with a new holder so the list text
                // is rebuilt, and the same index is then reselected. BeginUpdate and EndUpdate
                // bracket this so the list redraws once.
                int index = lstReports.SelectedIndex;
                lstReports.Items.RemoveAt(index);
                lstReports.Items.Insert(index, new ReportHolder(rpt));
                lstReports.SelectedIndex = index;
                lstReports.Refresh();
                lstReports.EndUpdate();
            }
            coll = ReportDesigner.SelectedFields;

            // With several fields, the last one decides the font and size text. The style buttons
            // are only ever set pressed here, never released.
            foreach (Field fld in coll)
            {
                rbncbofont.Text = fld.Font.Name;
                rbncboSize.Text = fld.Font.Size.ToString();
                if (fld.Font.Bold == true) { rbntbtnBold.Pressed = true; }
                if (fld.Font.Italic == true) { rbntbtnItalic.Pressed = true; }
                if (fld.Font.Underline == true) { rbntbtnUnderline.Pressed = true; }
            }
            // The last field decides the alignment buttons, and left is the fallback for any
            // alignment outside the justify, center and right families.
            foreach (Field fld in coll)
            {
                if ((fld.Align == FieldAlignEnum.JustBottom) || (fld.Align == FieldAlignEnum.JustMiddle) || (fld.Align == FieldAlignEnum.JustTop))
                {
                    rbntbtnAlignTextjustify.Pressed = true;
                    rbntbtnAlignTextcenter.Pressed = false;
                    rbntbtnAlignTextright.Pressed = false;
                    rbntbtnAlignTextleft.Pressed = false;
                }
                else if ((fld.Align == FieldAlignEnum.CenterBottom) || (fld.Align == FieldAlignEnum.CenterMiddle) || (fld.Align == FieldAlignEnum.CenterTop))
                {
                    rbntbtnAlignTextcenter.Pressed = true;
                    rbntbtnAlignTextleft.Pressed = false;
                    rbntbtnAlignTextright.Pressed = false;
                    rbntbtnAlignTextjustify.Pressed = false;
                }
                else if ((fld.Align == FieldAlignEnum.RightBottom) || (fld.Align == FieldAlignEnum.RightMiddle) || (fld.Align == FieldAlignEnum.RightTop))
                {
                    rbntbtnAlignTextright.Pressed = true;
                    rbntbtnAlignTextcenter.Pressed = false;
                    rbntbtnAlignTextleft.Pressed = false;
                    rbntbtnAlignTextjustify.Pressed = false;
                }
                else
                {
                    rbntbtnAlignTextleft.Pressed = true;
                    rbntbtnAlignTextcenter.Pressed = false;
                    rbntbtnAlignTextright.Pressed = false;
                    rbntbtnAlignTextjustify.Pressed = false;
                }
            }
            saveUpdate = true;
        }

        private void rbncpText_SelectedColorChanged(object sender, EventArgs e)
        {
            // Both branches apply the colour the same way. Only a change made by the user, when
            // selectFlag is not 1, saves an undo state and sets saveUpdate.
            if (selectFlag == 1)
            {
                // Color.Empty marks mixed colours from the selection handler, so this check keeps
                // the fields from being overwritten with an empty colour.
                if (rbncpText.Color != Color.Empty)
                {
                    Field[] coll = ReportDesigner.SelectedFields;
                    foreach (Field fld in coll)
                        fld.ForeColor = rbncpText.Color;
                }
            }
            else
            {
                if (rbncpText.Color != Color.Empty)
                {
                    Field[] coll = ReportDesigner.SelectedFields;
                    // The undo state is saved before the colours change, so undo restores the
                    // previous colours.
                    this.ReportDesigner.UndoStack.SaveState();
                    this.rbnbtnUndo.Enabled = true;
                    foreach (Field fld in coll)
                        fld.ForeColor = rbncpText.Color;
                }
                saveUpdate = true;
            }
            ReportDesigner.Refresh();
            propertyGrid.Refresh();
        }

        /// <summary>
        /// Applies the fill colour to the selected fields when a section and at least one field are
        /// selected. Otherwise it applies the colour to the selected section's background. As with
        /// text colour, only the user path (selectFlag not 1) saves undo state and sets saveUpdate.
        /// </summary>
        private void rbncpFill_SelectedColorChanged(object sender, EventArgs e)
        {
            if (selectFlag == 1)
            {
                Field[] flds = ReportDesigner.SelectedFields;
                if ((ReportDesigner.SelectedSection != null) && (flds.Length != 0))
                {
                    if (rbncpFill.Color != Color.Empty)
                    {
                        foreach (Field fld in flds)
                            fld.BackColor = rbncpFill.Color;
                    }
                }
                else
                {
                    // Unlike the field branch, this section branch has no Color.Empty check.
                    Section sec = ReportDesigner.SelectedSection;
                    if ((sec != null))
                    {
                        sec.BackColor = rbncpFill.Color;
                    }
                }
                ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            else
            {
                Field[] flds = ReportDesigner.SelectedFields;
                if ((ReportDesigner.SelectedSection != null) && (flds.Length != 0))
                {
                    if (rbncpFill.Color != Color.Empty)
                    {
                        // Undo state is saved only in the field branch, before the new colour is
                        // applied.
                        ReportDesigner.UndoStack.SaveState();
                        rbnbtnUndo.Enabled = true;
                        foreach (Field fld in flds)
                            fld.BackColor = rbncpFill.Color;
                    }
                }
                else
                {
                    Section sec = ReportDesigner.SelectedSection;
                    if ((sec != null))
                    {
                        sec.BackColor = rbncpFill.Color;
                    }
                }
                ReportDesigner.Refresh();
                propertyGrid.Refresh();
                saveUpdate = true;
            }
        }

        /// <summary>
        /// Applies a font name only when the text exactly equals the name of an installed font
        /// family, so partial typing in the box changes nothing. The handler returns after the
        /// first match, and the using block disposes the font collection on that return too.
        /// </summary>
        private void rbncbofont_TextChanged(object sender, EventArgs e)
        {
            string font = rbncbofont.Text;
            Field[] flds = ReportDesigner.SelectedFields;
            if (selectFlag == 1)
            {
                using (InstalledFontCollection ifc = new InstalledFontCollection())
                {
                    foreach (System.Drawing.FontFamily ff in ifc.Families)
                    {
                        if (ff.Name == font)
                        {
                            foreach (Field fld in flds)
                                fld.Font.Name = font;
                            ReportDesigner.Refresh();
                            propertyGrid.Refresh();
                            return;
                        }
                    }
                }
            }
            else
            {
                using (InstalledFontCollection ifc = new InstalledFontCollection())
                {
                    foreach (System.Drawing.FontFamily ff in ifc.Families)
                    {
                        if (ff.Name == font)
                        {
                            // In the user path, undo state is saved just before the rename, and
                            // only when a matching installed font is found.
                            ReportDesigner.UndoStack.SaveState();
                            rbnbtnUndo.Enabled = true;
                            foreach (Field fld in flds)
                                fld.Font.Name = font;
                            saveUpdate = true;
                            ReportDesigner.Refresh();
                            propertyGrid.Refresh();
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses the size text and applies it to every selected field, refreshing after each
        /// field. Empty text, as written for a mixed size, is skipped.
        /// </summary>
        private void rbncboSize_TextChanged(object sender, EventArgs e)
        {
            if (selectFlag == 1)
            {
                Field[] flds = ReportDesigner.SelectedFields;
                if (rbncboSize.Text != String.Empty)
                {
                    foreach (Field fld in flds)
                    {
                        fld.Font.Size = (float)GeneralClass.BrironexConvert.ToDouble(rbncboSize.Text);
                        ReportDesigner.Refresh();
                        propertyGrid.Refresh();
                    }
                }
            }
            else
            {
                Field[] flds = ReportDesigner.SelectedFields;
                if (rbncboSize.Text != String.Empty)
                {
                    foreach (Field fld in flds)
                    {
                        fld.Font.Size = (float)GeneralClass.BrironexConvert.ToDouble(rbncboSize.Text);
                        ReportDesigner.Refresh();
                        propertyGrid.Refresh();
                    }
                    // saveUpdate is set only in the user path and only when the text is not empty.
                    saveUpdate = true;
                }
            }
        }
        private void CommandDock_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // Recomputes the form layout when the command dock resizes, then repaints the parent
            // if there is one.
            FormSizeUpdate();
            if (this.Parent != null)
            {
                this.Parent.Refresh();
            }
        }
        private void rbntrbZoom_ValueChanged(object sender, EventArgs e)
        {
            rbnlblZoom.Text = rbntrbZoom.Value.ToString() + "%";
            // Dividing by 100.0 keeps the fraction. For example, a slider value of 150 gives a
            // factor of 1.5 and the label "150%", whereas integer division would give 1.
            ReportDesigner.ZoomFactor = (float)(rbntrbZoom.Value / 100.0);
        }
        private void rbnmnuRtf_DropDown(object sender, EventArgs e)
        {
            // The items are cleared before CreateMenuButton runs, so repeated drop-downs don't
            // stack duplicate buttons.
            fieldType = "rtf";
            rbnmnuRtf.Items.Clear();
            CreateMenuButton(rbnmnuRtf);
        }
        private void rbnmnuDatafield_DropDown(object sender, EventArgs e)
        {
            fieldType = "datafield";
            rbnmnuDatafield.Items.Clear();
            CreateMenuButton(rbnmnuDatafield);
        }
        private void CreateMenuButton(RibbonMenu rbnMenu)
        {
            // The button names are the data groups offered by the RTF, data field, check box and
            // barcode menus. The fieldType field records which of these menus opened the list.
            String[] btnName = { "Transaction", "Detail", "BillingHead", "ReturnDtl", "VoucherDtl", "AdjustmentHdr", "AdvanceAdj", "TaxDtl", "PointsLedger" };

            // i is the insert position, so the buttons appear in the order of btnName.
            int i = 0;
            foreach (string str in btnName)
            {
                // Most captions take the access key on their first letter. AdjustmentHdr and
                // TaxDtl move theirs to H and x so they don't share A and T with AdvanceAdj and
                // Transaction.
                if (str != "AdjustmentHdr" && str != "TaxDtl")
                {
                    rbndatafieldMainmnubtn = new C1.Win.C1Ribbon.RibbonButton("&" + str);
                }
                else if (str != "TaxDtl") { rbndatafieldMainmnubtn = new C1.Win.C1Ribbon.RibbonButton("Adjustment&Hdr"); }
                else if (str != "AdjustmentHdr") { rbndatafieldMainmnubtn = new C1.Win.C1Ribbon.RibbonButton("Ta&xDtl"); }

                // Name keeps the bare group name without the ampersand in the caption.
                rbndatafieldMainmnubtn.Name = str;
                rbnMenu.Items.Insert(i, rbndatafieldMainmnubtn);
                // Every button is newly created, so each gets the shared click handler once.
                rbndatafieldMainmnubtn.Click += new EventHandler(this.rbndatafieldMainmnubtn_Click);
                i++;
            }
        }
        private void rbnmnuCheckbox_DropDown(object sender, EventArgs e)
        {
            fieldType = "checkbox";
            rbnmnuCheckbox.Items.Clear();
            CreateMenuButton(rbnmnuCheckbox);
        }
        private void rbnmnuBarcode_DropDown(object sender, EventArgs e)
        {
            fieldType = "barcode";
            rbnmnuBarcode.Items.Clear();
            CreateMenuButton(rbnmnuBarcode);
        }
        /// <summary>
        /// Lists every report except the one being designed, matching reports by their list text. j
        /// counts only the inserted buttons, so it is the next insert position.
        /// </summary>
        private void rbnmnuSubreport_DropDown(object sender, EventArgs e)
        {
            rbnmnuSubreport.Items.Clear();
            int i = 0;
            int j = 0;
            while (i < lstReports.Items.Count)
            {
                if (ReportDesigner.Report.ReportName != lstReports.Items[i].ToString())
                {
                    rbnsubreportmnubtn = new C1.Win.C1Ribbon.RibbonButton(lstReports.Items[i].ToString());
                    rbnmnuSubreport.Items.Insert(j, rbnsubreportmnubtn);
                    j++;
                    rbnsubreportmnubtn.Click += new EventHandler(this.rbnsubreportmnubtn_Click);
                }
                i++;
            }
        }
        private void ribbonQuikAcssTollbar_PositionChanged(object sender, EventArgs e)
        {
            FormSizeUpdate();
        }
        private void ribbonHeader_MinimizedChanged(object sender, EventArgs e)
        {
            FormSizeUpdate();
        }
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            ReportDesigner.Focus();
            // Hit-tests the mouse position, converted to designer client coordinates, to find the
            // field under the cursor.
            Point pt = ReportDesigner.PointToClient(Control.MousePosition);
            HitTestInfo hit = ReportDesigner.HitTest(pt.X, pt.Y);
            Field fld = hit.Field;
            // A click on empty space clears the field selection and disables every field command
            // except paste.
            if ((fld == null))
            {
                if (ReportDesigner.ClipboardHandler.CanPaste)
                    cmPasteFields.Enabled = true;
                else
                    cmPasteFields.Enabled = false;
                cmCutFields.Enabled = false;
                cmCopyFields.Enabled = false;
                cmDeleteFields.Enabled = false;
                cmLinkSubreport.Enabled = false;
                cmEditSubreport.Enabled = false;
                cmBringToFront.Enabled = false;
                cmSendToBack.Enabled = false;
                ReportDesigner.SelectedFields = null;
            }
            if ((fld != null))
            {
                bool fldSelected = false;
                // The (object) cast compares references, so only this exact field object counts as
                // selected.
                foreach (Field field in ReportDesigner.SelectedFields)
                {
                    if ((object)field != fld) continue;
                    fldSelected = true;
                    break;
                }
                // Right-clicking inside an existing multi-selection keeps it, and right-clicking
                // any other field selects just that field.
                if (!fldSelected)
                    ReportDesigner.SelectedFields = new Field[] { fld };
                if (ReportDesigner.ClipboardHandler.CanPaste)
                    cmPasteFields.Enabled = true;
                else
                    cmPasteFields.Enabled = false;
                cmCutFields.Enabled = true;
                cmCopyFields.Enabled = true;
                cmDeleteFields.Enabled = true;
                cmLinkSubreport.Enabled = true;
                cmEditSubreport.Enabled = true;
                cmBringToFront.Enabled = true;
                cmSendToBack.Enabled = true;
            }
        }
        /// <summary>
        /// Selects whatever the combo names, checking each section's name before that section's
        /// fields, so with duplicate names the first match in section order wins. The report name
        /// is tried only when no section or field matches.
        /// </summary>
        private void cboReportfields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboReportfields.SelectedItem == null) return;
            string selName = cboReportfields.SelectedItem.ToString();
            foreach (C1.C1Report.Section section in ReportDesigner.Report.Sections)
            {
                if (section.Name == selName)
                {
                    // Fields are cleared before the section is set, so the designer ends with the
                    // section alone selected.
                    ReportDesigner.SelectedFields = null;
                    ReportDesigner.SelectedSection = section;
                    propertyGrid.Focus();
                    return;
                }
                else
                {
                    foreach (C1.C1Report.Field f in section.Fields)
                        if (f.Name == selName)
                        {
                            // The field's section is set first, then the field itself.
                            ReportDesigner.SelectedSection = section;
                            ReportDesigner.SelectedFields = new Field[] { f };
                            return;
                        }
                }
            }
            if (ReportDesigner.Report.ReportName == selName)
            {
                // The report branch fills the grid directly and then clears the designer
                // selection.
                propertyGrid.SelectedObject = ReportProperties.Create(ReportDesigner.Report);
                ReportDesigner.SelectedSection = null;
                ReportDesigner.SelectedFields = null;
                propertyGrid.Focus();
            }
        }

        private void rbncboSize_DropDown(object sender, EventArgs e)
        {
            rbncboSize.Items.Clear();
            // Builds 16 sizes: 8 to 12, the even sizes 14 to 28, then 36, 48 and 72.
            for (int i = 8; i < 13; i++)
                rbncboSize.Items.Add(i.ToString());
            for (int i = 14; i < 29; i += 2)
                rbncboSize.Items.Add(i.ToString());
            rbncboSize.Items.Add(36.ToString());
            rbncboSize.Items.Add(48.ToString());
            rbncboSize.Items.Add(72.ToString());
        }
        private void Splitbtn_DropDown(object sender, EventArgs e)
        {
            // The split button's Name is sent as TranAlias, with an empty FormatName, to the
            // uspGetFormatByTranName procedure.
            string tranAlias = ((C1.Win.C1Ribbon.RibbonSplitButton)sender).Name;
            string[] pName = { "TranAlias", "FormatName" };
            object[] pValue = { tranAlias, "" };
            DataSet ds = SystemClass.GlobalConnection.GetDataSet("uspGetFormatByTranName", pName, pValue);
            ((C1.Win.C1Ribbon.RibbonSplitButton)sender).Items.Clear();
            // Adds one button per returned row from its Format, FormatName and PKFormatID columns,
            // so an empty result leaves the menu empty.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                CreateButton((C1.Win.C1Ribbon.RibbonSplitButton)sender, GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[i]["Format"]), GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[i]["FormatName"]), ds.Tables[0].Rows[i]["PKFormatID"]);
            }
        }
        private void cboFormat_ValueChange(object sender, EventArgs e)
        {
            // Passes the selected format id to cboFormatValueChange as a long.
            cboFormatValueChange(GeneralClass.BrironexConvert.ToInt64(cboFormat.SelectedValue));
            if (IsBarcode)
            {
                rbnWINchecked();
                // For barcode formats, the zoom factor and the slider are both set so they agree
                // at 200%.
                ReportDesigner.ZoomFactor = 2.0f;
                rbntrbZoom.Value = 200;
            }
        }
    }
}
