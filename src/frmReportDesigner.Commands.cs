/*
 * Ribbon, menu and command handlers for the report designer form, plus the save, delete and
 * discard-changes logic they share. File commands run DiscardChangesOK before they replace the
 * layout, then DoNew before OpenFile, so a loaded file never mixes with the previous one. Save
 * takes one of three routes: a new barcode layout goes to a temporary XML file and is stored
 * through uspFormatAdd, other layouts go to DoSave, and DOS-type barcode layouts go to DOSSave.
 * Font and alignment handlers save an undo state before they change the selected fields. Field
 * tools set fieldType and switch the designer into creation mode, and saveUpdate records unsaved
 * changes across all of them.
 */
using C1.C1Report;
using C1.Win.C1Ribbon;
using C1.Win.C1ReportDesigner;
using C1.Win.C1ReportDesigner.Util;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using BrironexDataControls;
using BrironexDataControls.DataSets;
using SystemClass;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using System.Xml;


namespace ReportDesigner
{
    public partial class frmReportDesigner : C1.Win.C1Ribbon.C1RibbonForm
    {
        /// <summary>
        /// Places CommandDock and the designer for one of four ribbon layouts. The layout depends
        /// on whether the quick access toolbar sits below the ribbon and whether the ribbon is
        /// minimized. In every case the designer starts at CommandDock's client width minus 2. Its
        /// width is 1000 when that client width is exactly 23, and 750 (740 in the last case)
        /// otherwise. Example: toolbar above, ribbon minimized, client width 23 puts the dock at
        /// (0, 60) and the designer at (21, 52) with size 1000 x 630.
        /// </summary>
        private void FormSizeUpdate()
        {
            if (!this.ribbonQuikAcssTollbar.BelowRibbon && ribbonQuikAcssTollbar.Ribbon.Minimized)
            {
                // Toolbar above and ribbon minimized: this is the smallest top offset, so the
                // designer gets the tallest area, 630 pixels.
                CommandDock.Location = new System.Drawing.Point(0, 60);
                if (CommandDock.ClientSize.Width == 23)
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 52);
                    this.ReportDesigner.Size = new System.Drawing.Size(1000, 630);
                }
                else
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 52);
                    this.ReportDesigner.Size = new System.Drawing.Size(750, 630);
                }
            }
            else if (this.ribbonQuikAcssTollbar.BelowRibbon && ribbonQuikAcssTollbar.Ribbon.Minimized)
            {
                // Toolbar below and ribbon minimized: the toolbar row pushes the dock to 70 and
                // the designer to 75, which leaves 610 pixels of height.
                CommandDock.Location = new System.Drawing.Point(0, 70);
                if (CommandDock.ClientSize.Width == 23)
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 75);
                    this.ReportDesigner.Size = new System.Drawing.Size(1000, 610);
                }
                else
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 75);
                    this.ReportDesigner.Size = new System.Drawing.Size(750, 610);
                }
            }
            else if (this.ribbonQuikAcssTollbar.BelowRibbon && !ribbonQuikAcssTollbar.Ribbon.Minimized)
            {
                // Toolbar below and ribbon expanded: these are the deepest offsets, 178 for the
                // dock and 182 for the designer, with 500 pixels of height.
                CommandDock.Location = new System.Drawing.Point(0, 178);
                if (CommandDock.ClientSize.Width == 23)
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 182);
                    this.ReportDesigner.Size = new System.Drawing.Size(1000, 500);
                }
                else
                {
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 182);
                    this.ReportDesigner.Size = new System.Drawing.Size(750, 500);
                }
            }
            else
            {
                // Remaining case, toolbar above and ribbon expanded: dock and designer both start
                // at 156. Here the size is set before the location, and the narrow width is 740
                // rather than 750.
                CommandDock.Location = new System.Drawing.Point(0, 156);
                if (CommandDock.ClientSize.Width == 23)
                {
                    this.ReportDesigner.Size = new System.Drawing.Size(1000, 530);
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 156);
                }
                else
                {
                    this.ReportDesigner.Size = new System.Drawing.Size(740, 530);
                    this.ReportDesigner.Location = new System.Drawing.Point((CommandDock.ClientSize.Width - 2), 156);
                }
            }

            // The sizes above are fixed, so both scrollbars and auto-scroll are turned on to keep
            // a layout larger than the designer's area reachable.
            this.ReportDesigner.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            ReportDesigner.AutoScroll = true;
        }

        //For executing VB Scripts
        public static string ScrptFnctn(string txt)
        {
            // The method is static, so scriptTxt and fieldType are static too and are shared by
            // every instance of this form. Setting fieldType here selects the vbscrpteditor kind
            // in the same way the tool buttons below set theirs, and the text is handed back
            // unchanged.
            scriptTxt = txt;
            fieldType = "vbscrpteditor";
            return scriptTxt;
        }

        #region Message Box, show Message or delete messages

        private DialogResult Ask(string msg, MessageBoxButtons buttons)
        {
            // Shows a question-icon box titled with AppName and hands back the button the user
            // chose; DiscardChangesOK switches on that result.
            return MessageBox.Show(msg, AppName, buttons, MessageBoxIcon.Question);
        }

        private void Warning(string msg)
        {
            // Shows an information-style box with a single OK button and the AppName caption;
            // nothing is returned.
            MessageBox.Show(msg, AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Discard changes

        /// <summary>
        /// Returns true when the caller may go on and replace or drop the current layout, and false
        /// when it must stop. With no unsaved changes (saveUpdate false) it returns true at once
        /// without asking. Example: after editing a barcode layout, Yes clears IsDos and
        /// saveUpdate, calls Save and returns true. No with IsDos set clears IsDos and returns
        /// false, so Open, Close and Import all stop.
        /// </summary>
        private bool DiscardChangesOK()
        {
            if (saveUpdate == false) //no changes ever made, return ok did not discard any change
            {
                return true;
            }
            else
            {
                switch (Ask("Would you like to save the changes you made to this file?", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        // For a barcode layout the unsaved flag is cleared before Save runs. Yes
                        // returns true whatever Save achieves.
                        if (IsBarcode == true)
                        {
                            if (IsDos == true)
                            {
                                IsDos = false;
                            }
                            saveUpdate = false;
                        }
                        Save();
                        return true;

                    case DialogResult.No:
                        // No with IsDos set still blocks the caller. Otherwise ReportName is
                        // restored from TranName and IsNewReport is cleared before returning true.
                        if (IsDos == true)
                        {
                            IsDos = false;
                            return false;
                        }
                        else
                        {
                            ReportName = TranName;
                            IsNewReport = false;
                        }
                        return true;

                    case DialogResult.Cancel:
                        if (IsDos == true)  //To restore the format defintion before change in case of cancel on clicking of DOS Tap check box
                        {
                            IsDos = false;
                        }
                        return false;
                }
                // This fallback covers any result the switch does not handle, and it blocks the
                // caller.
                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the names in filds and, when the first entry is not null, records it as btnName
        /// and puts the designer into field creation mode. The array needs at least one element,
        /// since index 0 is read without a length check.
        /// </summary>
        public void CreateFields(string[] fields)
        {
            filds = fields;
            if (filds[0] != null)
            {
                btnName = filds[0];
                this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            }
        }

        public void SetDataSet(dsPurchase dsPurchase)
        {
            // Builds an empty table with the five PointsLedger columns. It holds no rows and
            // serves only as a schema.
            BrironexDataTable dtTable = new BrironexDataTable();
            dtTable.Columns.Add("FKCustomerID", typeof(System.Int64));
            dtTable.Columns.Add("FKSeriesID", typeof(System.Int64));
            dtTable.Columns.Add("FKID", typeof(System.Int64));
            dtTable.Columns.Add("Points", typeof(decimal));
            dtTable.Columns.Add("AddLess", typeof(char));
            // The table is added only when missing, so repeated calls on the same dataset do not
            // add a second PointsLedger table.
            if (!dsPurchase.Tables.Contains("PointsLedger"))
            {
                dsPurchase.Tables.Add("PointsLedger");
            }
            // Merging the empty table adds any of its columns that the dataset table lacks.
            // Columns already present are kept, so a second call on the same dataset changes
            // nothing.
            dsPurchase.Tables["PointsLedger"].Merge(dtTable);
        }

        private void Save()
        {
            // This handles a barcode layout without a FormatID whose name was typed rather than
            // picked (an item is shown but SelectedValue is null). Its id is looked up by name in
            // the combo's list.
            if (FormatID == 0 && this.cboFormat.SelectedItem != null && this.cboFormat.SelectedValue == null && IsBarcode == true)
            {
                // Single quotes are doubled so the name is a valid DataTable filter literal: a
                // name A'B becomes FormatName='A''B'. With no matching row FormatID stays 0.
                DataRow[] dr = this.cboFormat.dtList.Select("FormatName='" + this.cboFormat.Text.Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    FormatID = GeneralClass.BrironexConvert.ToInt64(dr[0]["PKFormatID"]);
                }
            }
            // A new barcode layout is stored in the database instead of a file. Every report in
            // lstReports is written into one Reports XML document, then the file text is read back
            // and passed to uspFormatAdd.
            if (IsBarcode == true && IsNewReport == true)
            {
                // The leave handlers of the height and width boxes run first, so values typed but
                // not yet committed reach the report before it is serialized.
                this.rtxtHeightLeave();
                this.rtxtWidthLeave();
                // The path is relative, so the temporary file lands in the parent of the current
                // working directory and is overwritten on each save.
                string appPath = ".." + @"\tempNewReport.xml";
                XmlTextWriter writer = new XmlTextWriter(appPath, null);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.WriteStartDocument();
                writer.WriteStartElement("Reports");
                int nReports = 0;
                foreach (ReportHolder rptholder in lstReports.Items)
                {
                    nReports++;
                    // Each holder writes its report into the shared writer. The writer stays open
                    // until every report is written, and only then is the Reports root closed.
                    rptholder.Report.Save(writer, true, false);
                }
                writer.WriteEndElement();
                writer.Close();
                bool blnResult = false;
                try
                {
                    // Keys and values are matched by position, so the two arrays must keep the
                    // same order and length.
                    string[] keys ={ "Format", "FormatName", "UserID", "TranName", "Alias", "IsDefault" };
                    object[] values ={ File.ReadAllText(@"..\tempNewReport.xml"), "Print Barcode", SystemClass.General.gblstrUserID, ReportName, "PRBC", false };

                    // The call counts as successful only when the returned value converts to a
                    // number above 0.
                    blnResult = GeneralClass.BrironexConvert.ToInt64(SystemClass.GlobalConnection.ExecuteSPReturn("uspFormatAdd", keys, values, 0)) > 0;

                }
                catch (Exception Ex)
                {
                    // Any failure is passed to the global error handler and blnResult stays false,
                    // so the failure message below is shown.
                    SystemClass.GlobalError.ErrorHandling("NtSaveProper", Ex, true, Ex.Message, "blExportImpFormat_blFormatUpdate");
                }
                // TranName takes the new name even when storing failed. The format list is then
                // reloaded and that name selected.
                TranName = ReportName;
                this.cboFormat.SetDropDown();
                this.cboFormat.SelectedItem = TranName;
                if (this.rchkDOS.Checked)
                {
                    this.ReportDesigner.Select();
                    this.rchkDOS.Checked = true;
                }
                // Only on success are the title updated and the unsaved and new flags cleared. On
                // failure those flags keep whatever values they had.
                if (blnResult == false)
                {
                    MessageBox.Show("Format could not be saved.", "Message");
                }
                else
                {
                    this.Text = AppName + " - " + ReportName;
                    saveUpdate = false;
                    IsNewReport = false;
                }
            }

            else
            if (IsBarcode == false || type == "WIN")
            {
                // A barcode layout is saved without asking for a file; a report layout not saved
                // yet (openFlag 0) asks for one.
                if (IsBarcode)
                    openFlag = 1;
                DoSave();
            }
            else
            {
                // This branch is reached by an existing barcode layout whose type is not WIN. It
                // is saved only when the type is DOS, after the height and width are committed,
                // and any other type saves nothing.
                if (type == "DOS")
                {
                    this.rtxtHeightLeave();
                    this.rtxtWidthLeave();
                    DOSSave();
                }
            }

        }

        private void DeleteData()
        {
            // Nothing happens unless a format is selected. The id comes from SelectedValue or, for
            // a typed name, from the list row with that name. A missing row leaves 0.
            if (this.cboFormat.SelectedItem != null)
            {
                long intFormatID = 0;
                if (this.cboFormat.SelectedValue == null)
                {
                    if (this.cboFormat.dtList.Select("FormatName='" + this.cboFormat.Text.Replace("'", "''") + "'").Length > 0)
                    {
                        intFormatID = GeneralClass.BrironexConvert.ToInt64(this.cboFormat.dtList.Select("FormatName='" + this.cboFormat.Text.Replace("'", "''") + "'")[0]["PKFormatID"]);
                    }
                }
                else
                {
                    intFormatID = GeneralClass.BrironexConvert.ToInt64(this.cboFormat.SelectedValue);
                }
                // Only positive ids reach the delete procedure.
                if (intFormatID > 0)
                {
                    try
                    {
                        string[] keys = { "PKFormatID" };
                        object[] values = { intFormatID };
                        SystemClass.GlobalConnection.ExecuteSPReturn("uspFormatDelete", keys, values);
                    }
                    catch (Exception Ex)
                    {
                        SystemClass.GlobalError.ErrorHandling("DelNtPoss", Ex, true, Ex.Message, "blExportImpFormat_blFormatDelete");
                    }
                    // Whether the procedure succeeds or fails, the designer is reset with DoNew,
                    // and the combo is cleared and reloaded so the list reflects the deletion.
                    DoNew();
                    this.cboFormat.SelectedItem = "";
                    this.cboFormat.SetDropDown();
                }
            }

        }
        #endregion

        #region C1RibbonAPPMenuButton Events

        /// <summary>
        /// Both new buttons, the one on the application menu and the one on the ribbon, start a new
        /// format the same way.
        /// </summary>
        private void rbnbtnNew_Click(object sender, EventArgs e)
        {
            NewFormat();
        }

        private void rbtnNew_Click(object sender, EventArgs e)
        {
            NewFormat();
        }

        private void rbtnDelete_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        private void rbnbtnOpen_Click(object sender, EventArgs e)
        {
            // Open is refused when the user keeps unsaved changes, and the dialog lists XML files
            // only.
            if (DiscardChangesOK() == false) return;

            opendlg = new OpenFileDialog(); //instantiating the open dialog box
            opendlg.Filter = "XML Files(*.xml)|*.xml";
            opendlg.FileName = "*.xml";
            opendlg.Title = "Open Report Definition File";

            if (opendlg.ShowDialog() != DialogResult.OK) return; //To show the file open dialog box


            // DoNew clears the current layout before OpenFile loads the chosen one. The changed
            // flag is reset afterwards because the loaded layout matches its file.
            DoNew();
            OpenFile(opendlg.FileName);                     //Opens the File Chosen by the user
            saveUpdate = false;
        }

        private void rbnbtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void rbnbtnSaveas_Click(object sender, EventArgs e)
        {
            // Resetting openFlag makes DoSave treat the layout as not yet saved, so it asks for a
            // file name even when one is known.
            openFlag = 0;
            DoSave();
        }

        private void rbnbtnClose_Click(object sender, EventArgs e)
        {
            // Close resets the designer with DoNew only after DiscardChangesOK allows it.
            if (DiscardChangesOK() == false) return; 
            DoNew();  //did not discard changes 
        }


        /// <summary>
        /// Import works like Open but starts in the application folder and leaves the layout marked
        /// changed, so a later close or open prompts to save it.
        /// </summary>
        private void rbnbtnImport_Click(object sender, EventArgs e)
        {
            if (DiscardChangesOK() == false)
            {
                return;
            }
            else
            { 
            opendlg = new OpenFileDialog();//instantiate the open dialog box
            opendlg.Filter = "XML Files(*.xml)|*.xml";
            opendlg.InitialDirectory = Application.StartupPath;

            DialogResult result = opendlg.ShowDialog(this); //To show the open file dialog box

            // if assigned
            if (result == DialogResult.OK)
            {
                DoNew();
                OpenFile(opendlg.FileName);
                saveUpdate = true; //To Save once importing the file
            }
            }
        }

        /// <summary>
        /// Export writes the designer's reports to a file the user names, through SaveTemp, without
        /// changing which file is being edited.
        /// </summary>
        private void rbnbtnExport_Click(object sender, EventArgs e)
        {
            savedlg = new SaveFileDialog();//Instantiating save dialog box

            savedlg.Title = "Export Report To File";
            savedlg.FileName = "*.xml";
            savedlg.Filter = "XML File(*.xml)|*.xml";

            // Only Cancel stops the export, and the status bar shows the export message until
            // SaveTemp returns.
            if (savedlg.ShowDialog() == DialogResult.Cancel) return; //To show the save file dialog box

            // show results in status bar
            rbnlblReady.Text = string.Format("Exporting '{0}' to '{1}'...",
                this.ReportDesigner.Report.ReportName, savedlg.FileName);

            // save the layouts as they are in the designer; the file being edited and its
            // unsaved state stay as they were
            string currentFileName = fileName;
            bool changed = saveUpdate;
            SaveTemp(savedlg.FileName);
            fileName = currentFileName;
            saveUpdate = changed;
            rbnlblReady.Text = "Ready";        
        }

        private void rbnbtnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        #endregion

        #region Commands

        private void commandHolder_CommandClick(object sender, C1.Win.C1Command.CommandClickEventArgs e)
        {
            // Commands are matched by reference against the command objects. The first match runs,
            // and an unknown command does nothing. Delete Report needs a selected item in
            // lstReports, since its Report is read from the selection.
            if (e.Command == cNewReport)
                DoNewReport("New Report");
            else if (e.Command == cPasteReport)
                DoPasteReport();
            else if (e.Command == cCutReport)
                DoCutReport();
            else if (e.Command == cCopyReport)
                DoCopyReport();
            else if (e.Command == cDeleteReport)
                DeleteReport(((ReportHolder)lstReports.SelectedItem).Report, false);
            else if (e.Command == cMoveReportUp)
                DoMoveReportUp();
            else if (e.Command == cMoveReportDown)
                DoMoveReportDown();
            else if (e.Command == cmLinkSubreport)
                DoLinkSubreport();
            else if (e.Command == cmEditSubreport)
                DoEditSubreport();
            else if (e.Command == cmShowSubreport)
                DoShowSubreport();
            else if (e.Command == cmSelectAll)
                DoSelectAll();
            else if (e.Command == cmCutFields)
                DoCutFields();
            else if (e.Command == cmCopyFields)
                DoCopyFields();
            else if (e.Command == cmPasteFields)
                DoPasteFields();
            else if (e.Command == cmDeleteFields)
                DoDeleteFields();
            else if (e.Command == cmBringToFront)
            {
                // Z-order changes go straight to the designer with no undo state saved here, and
                // they mark the layout changed.
                this.ReportDesigner.AlignSelectedFields(C1.Win.C1ReportDesigner.AlignOperationEnum.BringToFront);
                saveUpdate = true;
            }
            else if (e.Command == cmSendToBack)
            {
                this.ReportDesigner.AlignSelectedFields(C1.Win.C1ReportDesigner.AlignOperationEnum.SendToBack);
                saveUpdate = true;
            }
        }
        #endregion

        #region Report Ribbon
        #region ribbonGroups

        #region ribbonGroupPreview

        private void rbnbtnPreview_Click(object sender, EventArgs e)
        {
            // The preview form gets the designer together with many ribbon groups, buttons and
            // commands. Afterwards the file name and whether it is chosen (openFlag) are taken back
            // from the preview, which can save, open or close a file, and the recent files list and
            // the title are refreshed.
            frmPreview frmprev = new frmPreview(this.ReportDesigner, fileName, openFlag, lstReports, lstField, rbnmnuDatafield, rbnmnuCheckbox, rbnmnuBarcode, rbnmnuRtf, rbngrpEdit, rbngrpFont, rbngrpData, rbngrpFields, rbngrpGrid, rbngrpAutoFormat, rbngrpControlalignment, rbngrpPagelayout, rbngrpPosition, rbngrpTools, rbngrpSize, rbnbtnCopy, rbnbtnPaste, rbnbtnDel, rbnbtnUndo, rbnbtnRedo, fieldNames, cboReportfields, rbnbtnCut, rbntbtnShowgrid, rbnbtnTablerow, rbntbtnPortrait, rbntbtnLandscape, cCutReport, cCopyReport, cDeleteReport, cPasteReport, cMoveReportUp, cMoveReportDown);
            // The status text is set after the preview is built and stays until the modal preview
            // closes.
            rbnlblReady.Text = string.Format("Rendering {0}...", this.ReportDesigner.Report.ReportName);
            // A save of a stored format's copy in the preview writes its row, as Save here does.
            frmprev.Saved = f => { if (IsDBFormat && f == fileName) SaveDb(f); };
            frmprev.ShowDialog();
            // The preview's New or Close leaves a stored format as New here does: its copy goes.
            if (frmprev.fileName == "" && IsDBFormat) DoNew();
            // A file the preview saved, opened or closed is no longer a stored format's copy.
            if (frmprev.fileName != fileName) IsDBFormat = false;
            fileName = frmprev.fileName;
            openFlag = frmprev.openFlag;
            // Dispose comes only after fileName and openFlag have been copied out of the preview.
            frmprev.Dispose();
            rbnlblReady.Text = "Ready";
            InitRecentFiles();                      
            this.Text = AppName + " -" + fileName;
            // mono leaves this window's loop running when Application.Exit, called from the
            // preview, has closed the designer; the program ends here then.
            if (IsDisposed) Environment.Exit(0);
        }
        #endregion

        #region ribbonGroupEdit

        #region ribbonGroupFont

        private void rbntbtnBold_Click(object sender, EventArgs e)
        {
            // An undo state is saved before any field changes, so one Undo reverts the whole
            // toggle. Each field flips on its own: with one bold and one plain field selected, the
            // first becomes plain and the second bold.
            Field[] f = this.ReportDesigner.SelectedFields;
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            foreach (Field k in f) k.Font.Bold = !(k.Font.Bold);
            this.ReportDesigner.Refresh();
            propertyGrid.Refresh();
            saveUpdate = true;
        }

        private void rbntbtnItalic_Click(object sender, EventArgs e)
        {
            Field[] f = this.ReportDesigner.SelectedFields;
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            // An exception while toggling is caught and ignored. Fields after the one that threw
            // keep their style, and the refresh and changed flag still follow.
            try
            {
                foreach (Field k in f) k.Font.Italic = !(k.Font.Italic);
            }
            catch
            {

            }
            this.ReportDesigner.Refresh();
            propertyGrid.Refresh();
            saveUpdate = true;
        }

        private void rbntbtnUnderline_Click(object sender, EventArgs e)
        {
            // This is the same per-field toggle as bold, applied to underline.
            Field[] f = this.ReportDesigner.SelectedFields;
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            foreach (Field k in f) k.Font.Underline = !(k.Font.Underline);
            this.ReportDesigner.Refresh();
            propertyGrid.Refresh();
            saveUpdate = true;
        }
        #endregion

        #region ribbonGroupEditing

        #region ribbonGroupDataFields
        private void rbnbtnUndo_Click(object sender, EventArgs e)
        {
            // After undoing, Redo is enabled exactly when the undo stack can redo. The layout is
            // then marked changed and UpdateFields runs.
            this.ReportDesigner.UndoStack.Undo();

            if (this.ReportDesigner.UndoStack.CanRedo == false) this.rbnbtnRedo.Enabled = false;
            else this.rbnbtnRedo.Enabled = true;

            saveUpdate = true;
            UpdateFields();
        }

        private void rbnbtnCut_Click(object sender, EventArgs e)
        {
            DoCutFields();
        }
        private void rbnbtnCopy_Click(object sender, EventArgs e)
        {
            DoCopyFields();
        }
        private void rbnbtnPaste_Click(object sender, EventArgs e)
        {
            DoPasteFields();
        }

        private void rbnbtnRedo_Click(object sender, EventArgs e)
        {
            // After redoing, both Undo and Redo are set from what the undo stack can still do.
            this.ReportDesigner.UndoStack.Redo();

            if (this.ReportDesigner.UndoStack.CanUndo == false)
                this.rbnbtnUndo.Enabled = false;
            else this.rbnbtnUndo.Enabled = true;

            if (this.ReportDesigner.UndoStack.CanRedo == false) this.rbnbtnRedo.Enabled = false;
            else this.rbnbtnRedo.Enabled = true;

            saveUpdate = true;
            UpdateFields();
        }

        private void rbnbtnDel_Click(object sender, EventArgs e)
        {
            DoDeleteFields();
        }
        #endregion
        #endregion

        #region ribbonGroupControlAlignment

        private void rbntbtnAlignTextleft_Click(object sender, EventArgs e)
        {
            // Saves an undo state, releases the other three alignment toggles and sets each
            // selected field to left-top. The left toggle is pressed only inside the loop, so with
            // nothing selected all four toggles end unpressed while the layout is still marked
            // changed.
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            Field[] f = this.ReportDesigner.SelectedFields;
            rbntbtnAlignTextcenter.Pressed = false;
            rbntbtnAlignTextright.Pressed = false;
            rbntbtnAlignTextjustify.Pressed = false;
            foreach (Field k in f)
            {
                k.Align = FieldAlignEnum.LeftTop;
                rbntbtnAlignTextleft.Pressed = true;
                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            saveUpdate = true;
        }

        private void rbntbtnAlignTextright_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as left alignment, using right-top. The designer and
            // property grid refresh after every field.
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            rbntbtnAlignTextcenter.Pressed = false;
            rbntbtnAlignTextleft.Pressed = false;
            rbntbtnAlignTextjustify.Pressed = false;
            Field[] f = this.ReportDesigner.SelectedFields;
            foreach (Field k in f)
            {
                k.Align = FieldAlignEnum.RightTop;
                rbntbtnAlignTextright.Pressed = true;
                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            saveUpdate = true;
        }

        private void rbntbtnAlignTextcenter_Click(object sender, EventArgs e)
        {
            // Follows the same pattern, using center-top alignment and the center toggle.
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            rbntbtnAlignTextleft.Pressed = false;
            rbntbtnAlignTextright.Pressed = false;
            rbntbtnAlignTextjustify.Pressed = false;
            Field[] f = this.ReportDesigner.SelectedFields;
            foreach (Field k in f)
            {
                k.Align = FieldAlignEnum.CenterTop;
                rbntbtnAlignTextcenter.Pressed = true;
                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            saveUpdate = true;
        }

        private void rbntbtnAlignTextjustify_Click(object sender, EventArgs e)
        {
            // Follows the same pattern, using justified top alignment and the justify toggle.
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            rbntbtnAlignTextcenter.Pressed = false;
            rbntbtnAlignTextright.Pressed = false;
            rbntbtnAlignTextleft.Pressed = false;
            Field[] f = this.ReportDesigner.SelectedFields;
            foreach (Field k in f)
            {
                k.Align = FieldAlignEnum.JustTop;
                rbntbtnAlignTextjustify.Pressed = true;
                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            saveUpdate = true;
        }

        private void rbntbtnIncrease_Click(object sender, EventArgs e)
        {
            // One undo state covers the whole increase, so one Undo restores every selected
            // field's size.
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            Field[] f = this.ReportDesigner.SelectedFields;
            foreach (Field k in f)
            {
                // Font size changes by one point for each field. The size box shows the size of
                // the last field handled, and only if the box is not already empty.
                k.Font.Size = k.Font.Size + 1;
                if (rbncboSize.Text != string.Empty)
                    rbncboSize.Text = k.Font.Size.ToString();

                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }

            saveUpdate = true;
        }

        private void rbntbtnDecrease_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.UndoStack.SaveState();
            this.rbnbtnUndo.Enabled = true;
            Field[] f = this.ReportDesigner.SelectedFields;
            foreach (Field k in f)
            {
                // Sizes only go down while above 1: a field at size 2 becomes 1, and a field at 1
                // keeps its size on further clicks.
                if (k.Font.Size > 1)
                    k.Font.Size = k.Font.Size - 1;
                if (rbncboSize.Text != string.Empty)
                    rbncboSize.Text = k.Font.Size.ToString();

                this.ReportDesigner.Refresh();
                propertyGrid.Refresh();
            }
            saveUpdate = true;
        }
        #endregion

        #region ribbonGroupViews

        private void rbnbtnPropertygrid_Click(object sender, EventArgs e)
        {
            DockingTabPageProperties.Show();
        }

        private void rbnbtnFieldlist_Click(object sender, EventArgs e)
        {
            DockingTabPageField.Show();
        }

        #endregion

        #region ribbonGroupReports
        private void rbnbtnSortngroup_Click(object sender, EventArgs e)
        {
            {
                // The dialog runs only with a report loaded. On OK the list is refilled and the
                // layout marked changed; otherwise nothing changes.
                if (this.ReportDesigner.Report != null)
                {
                    using (frmGroupEditor ge = new frmGroupEditor())
                    {
                        if (ge.ShowDialog(this.ReportDesigner.Report) == DialogResult.OK)
                        {
                            FillList();
                            saveUpdate = true;
                        }
                    }
                }
            }
        }

        private void rbnbtnReportinfo_Click(object sender, EventArgs e)
        {
            {
                if (this.ReportDesigner.Report != null)
                {
                    // The report info dialog gets the designer and the property grid. OK refills
                    // the list and marks the layout changed.
                    using (frmReportInfo ri = new frmReportInfo(this.ReportDesigner, this.propertyGrid))
                    {
                        if (ri.ShowDialog() == DialogResult.OK)
                        {
                            FillList();
                            saveUpdate = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region ribbonGroupControlGradient
        #region ribbonGroupTools
        private void rbnbtnLine_Click(object sender, EventArgs e)
        {
            // fieldType tells the field creation handler what kind of field to place next.
            // CreateFieldInfo puts the designer into field creation mode for the next click.
            fieldType = "Line";
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
        }

        private void rbnbtnGradient_Click(object sender, EventArgs e)
        {

        }

        private void rbnbtnArrow_Click(object sender, EventArgs e)
        {
            // Only the form's cursor changes; the designer's creation mode is left as it was.
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        private void rbnbtnUnbound_Click(object sender, EventArgs e)
        {
            opendlg = new OpenFileDialog(); //instantiating the open dialog box
            opendlg.Title = "Import Report Definition";
            opendlg.FileName = "*.bmp;*.dib;*.ico;*.cur;*.gif;*.jpg;*.wmf;*.emf;*.png";
            // The Filter only allows bmp and dib files, even though the default file name lists
            // more image types. A cancelled dialog leaves everything as it was.
            opendlg.Filter = "All Images Files|*.bmp;*.dib";
            if (opendlg.ShowDialog() != DialogResult.OK) return;
            pictureFileName = opendlg.FileName;
            fieldType = "Unbound";
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Unbound
            saveUpdate = true;
        }

        private void rbnbtnChart_Click(object sender, EventArgs e)
        {
        }

        private void rbnbtnTimeprinted_Click(object sender, EventArgs e)
        {
            // Unlike the date, name and page tools beside it, this tool marks the layout changed
            // as soon as it is chosen.
            fieldType = "Time Printed";
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            saveUpdate = true;
        }

        private void rbnbtnDateprinted_Click(object sender, EventArgs e)
        {
            // The date, name, page and time tools here differ only in the fieldType text they set.
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Date Printed";
        }

        private void rbnbtnReportname_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Report Name";
        }

        private void rbnbtnPagenofm_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Page n of m";
        }

        private void rbnbtnPagecount_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Page Count";
        }

        private void rbnbtnPagenumber_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Page No";
        }

        private void rbnbtnTimecreated_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "Time Created";
        }

        private void rbnbtnDatecreated_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo";  //was Line
            fieldType = "Date Created";
        }

        private void rbnbtnCalculated_Click(object sender, EventArgs e)
        {
            // Opens the script editor modally on the designer. This handler itself sets no
            // fieldType and no changed flag.
            frmVbScriptEditor fs = new frmVbScriptEditor(this.ReportDesigner);
            fs.ShowDialog();
        }

        private void rbnbtnRectangle_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo"; //was Line
            fieldType = "rect";
        }

        private void rbnbtnLabel_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo";
            fieldType = "lable";
        }

        private void rbndatafieldMainmnubtn_Click(object sender, EventArgs e)
        {
            // A fresh dsPurchase is created on every click, and SetDataSet adds the PointsLedger
            // table to it before any table is chosen.
            dsPurchase = new BrironexDataControls.DataSets.dsPurchase();
            SetDataSet(dsPurchase);
            btnName = ((C1.Win.C1Ribbon.RibbonButton)sender).Name;

            // The clicked button's Name selects the table. A name that matches no case leaves the
            // report's previous Recordset in place.
            switch (btnName)
            {
                case "Transaction":

                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.Transaction;
                    break;
                case "Detail":

                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.Detail;
                    break;
                case "BillingHead":

                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.BillingHeadDtl;
                    break;
                case "ReturnDtl":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.Return;
                    break;

                case "VoucherDtl":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.VoucherDtl;
                    break;

                case "AdjustmentHdr":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.AdjustmentsHdr;
                    break;

                case "AdvanceAdj":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.AdvanceAdj;
                    break;

                case "TaxDtl":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.TaxDetail;
                    break;
                case "PointsLedger":
                    this.ReportDesigner.Report.DataSource.Recordset = dsPurchase.Tables["PointsLedger"];
                    break;

            }
            // The field list is read from whichever recordset is now bound. The selection dialog
            // opens only when there is at least one field, and parentT gives it a reference to
            // this form.
            fieldNames = this.ReportDesigner.Report.DataSource.GetDBFieldList(true);
            if (fieldNames.Length > 0)
            {
                frmDataFields fd = new frmDataFields(fieldNames);
                fd.parentT = this;
                fd.ShowDialog();
            }
        }

        private void rbnsubreportmnubtn_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.CreateFieldInfo = "FieldInfo";
            fieldType = "subreport";
            // Here btnName comes from the button's Text, while the data field menu uses the
            // button's Name.
            btnName = ((C1.Win.C1Ribbon.RibbonButton)sender).Text;
        }

        private void rbnbtnPagebreak_Click(object sender, EventArgs e)
        {
            // Like the other tools, the page break tool only sets its own fieldType and arms
            // creation mode.
            fieldType = "pagebreak";
            this.ReportDesigner.CreateFieldInfo = "FieldInfo";
        }
        #endregion

        #region ribbonGroupZoom

        #region ribbonGroupZoom

        #region ribbonGroupZoom
        private void rbntbtnZoom500_Click(object sender, EventArgs e)
        {

            // ZoomFactor is a multiplier and the zoom track bar holds the same value in percent,
            // so 5 here matches 500. Pressed is set after ZoomUpdate(false), so the clicked button
            // ends pressed whatever ZoomUpdate does to the toggles.
            this.ReportDesigner.ZoomFactor = 5;
            this.rbntrbZoom.Value = 500;
            ZoomUpdate(false);
            this.rbntbtnZoom500.Pressed = true;
        }

        private void rbntbtnZoom200_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.ZoomFactor = 2;
            this.rbntrbZoom.Value = 200;
            ZoomUpdate(false);
            this.rbntbtnZoom200.Pressed = true;
        }

        private void rbntbtnZoom150_Click(object sender, EventArgs e)
        {
            // The factor 1.5 corresponds to 150 on the track bar. The float cast is needed because
            // a double literal does not convert to float implicitly.
            this.ReportDesigner.ZoomFactor = (float)1.5;
            this.rbntrbZoom.Value = 150;
            ZoomUpdate(false);
            this.rbntbtnZoom150.Pressed = true;
        }

        private void rbntbtnZoom125_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.ZoomFactor = (float)1.25;
            this.rbntrbZoom.Value = 125;
            ZoomUpdate(false);
            this.rbntbtnZoom125.Pressed = true;
        }

        private void rbntbtnZoom100_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.ZoomFactor = 1;
            this.rbntrbZoom.Value = 100;
            ZoomUpdate(false);
            this.rbntbtnZoom100.Pressed = true;
        }

        private void rbntbtnZoom75_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.ZoomFactor = (float)0.75;
            this.rbntrbZoom.Value = 75;
            ZoomUpdate(false);
            this.rbntbtnZoom75.Pressed = true;
        }

        private void rbntbtnZoom50_Click(object sender, EventArgs e)
        {
            this.ReportDesigner.ZoomFactor = (float)0.5;
            this.rbntrbZoom.Value = 50;
            ZoomUpdate(false);
            this.rbntbtnZoom50.Pressed = true;
        }

        private void rbntbtnZoom25_Click(object sender, EventArgs e)
        {
            // This is the smallest preset: factor 0.25, shown as 25 on the track bar.
            this.ReportDesigner.ZoomFactor = (float)0.25;
            this.rbntrbZoom.Value = 25;
            ZoomUpdate(false);
            this.rbntbtnZoom25.Pressed = true;
        }
        #endregion
        #endregion

        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
