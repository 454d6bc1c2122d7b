/*
 * Loads, saves and edits multi-report definition files for the designer form, and keeps the ribbon
 * in step with what can be done. OpenFile reads the report names in a file and loads each one into
 * its own C1Report wrapped in a ReportHolder in lstReports. DoSave and DoNewReport write the whole
 * list back through SaveTemp, and DoSave can then store that file's text in the database. The
 * methods share the form's report, fileName, openFlag, saveUpdate and recentFiles state: openFlag
 * 0 means there is no real file yet, and saveUpdate true means there are unsaved changes. In
 * barcode mode (IsBarcode) the recent-file list is skipped and a report matching the current
 * transaction is preselected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using C1.Win.C1Ribbon;
using C1.C1Report;
using System.Data.SqlTypes;
using System.ComponentModel.Design;
using BrironexControls;

namespace ReportDesigner
{
    public partial class frmReportDesigner : C1RibbonForm
    {
        /// <summary>
        /// Returns false and leaves lstReports untouched when the file yields no report names.
        /// Otherwise it appends every report to lstReports without clearing it first, so
        /// RecentFileClick calls DoNew before this. It also replaces the shared report field on
        /// each pass.
        /// </summary>
        bool OpenFile(string filename)
        {
            try
            {
                report = new C1Report();
                fileName = filename;
                // Resetting reports before the call means a GetReportInfo that throws (the catch
                // swallows it) leaves null rather than the previous file's names, which then leads
                // to the warning and the false return.
                reports = null;
                reports = report.GetReportInfo(fileName);
            }
            catch
            {
            }
            //if the file cannot be opened show message and return
            if (reports == null || reports.Length == 0)
            {
                Warning(string.Format("File '{0}' cannot be opened because there is" +
                    "no report in file.", fileName));
                return false;
            }

            // openFlag 1 marks fileName as a real file, so DoSave will not prompt. Update(true)
            // enables the editing groups, and the two later calls then turn off the
            // selection-dependent buttons.
            openFlag = 1;
            Update(true);
            UpdateGrp(false);
            UpdateBtn(false);

            //set up load animation
            this.Cursor = Cursors.WaitCursor;
            fileName = filename;

            //load and show reports
            int i = 0;
            // Each name is loaded into a fresh C1Report, so every list entry owns its own report.
            // i is 1-based for the status text, for example "Loading 2 of 3: 'Labels'".
            foreach (string r in reports)
            {
                //update load animation
                i++;
                rbnlblReady.Text = string.Format("Loading {0} of {1}: '{2}'", i, reports.Length, r);

                //load and show report
                report = new C1Report();
                report.Load(fileName, r);


                // The connection string, recordset and record source are cleared on each loaded
                // report before it is added to the list.
                report.DataSource.ConnectionString = null;
                report.DataSource.Recordset = null;
                report.DataSource.RecordSource = null;


                lstReports.Items.Add(new ReportHolder(report));
            }

            //clear load animation
            rbnlblReady.Text = "Ready";
            this.Cursor = Cursors.Default;

            if (IsBarcode)
            {
                //Select Started Barcode File from List
                for (int Index = 0; Index < lstReports.Items.Count; Index++)
                {
                    // Looks for the report whose name is type, a space and TranName; with type "A"
                    // and TranName "B" that is "A B". The reports == null check earlier guarantees
                    // at least one entry, so index 0 is a valid fallback when no name matched and
                    // nothing is selected.
                    if (((ReportHolder)lstReports.Items[Index]).Report.ReportName == type + " " + TranName)
                    {
                        lstReports.SelectedIndex = Index;
                        break;
                    }
                }
                if (lstReports.SelectedIndex == -1)
                {
                    lstReports.SelectedIndex = 0;
                }

                // In barcode mode the selected report's layout width and detail-section height are
                // copied into the width and height boxes as text.
                rtxtWidth.Text = GeneralClass.BrironexConvert.ToString(((ReportHolder)lstReports.SelectedItem).Report.Layout.Width);
                rtxtHeight.Text = GeneralClass.BrironexConvert.ToString(((ReportHolder)lstReports.SelectedItem).Report.Sections[C1.C1Report.SectionTypeEnum.Detail].Height);
                rchkWIN.Checked = true;
            }
            else
            {
                //Select first report in list
                lstReports.SelectedIndex = 0;
            }

            // The grid toggle buttons follow whether the designer is visible, and the orientation
            // buttons follow the designer's default page settings.
            if (ReportDesigner.Visible == true)
            {
                rbntbtnShowgrid.Pressed = true;
                rbntbtnSnaptogrid.Pressed = false;
            }
            else
            {
                rbntbtnShowgrid.Pressed = false;
                rbntbtnSnaptogrid.Pressed = true;
            }
            if (this.ReportDesigner.Report.Document.DefaultPageSettings.Landscape == true)
            {
                rbntbtnLandscape.Pressed = true;
                rbntbtnPortrait.Pressed = false;
            }
            else
            {
                rbntbtnPortrait.Pressed = true;
                rbntbtnLandscape.Pressed = false;
            }
            // If adding to the recent list throws, the file is dropped from that list and a
            // warning is shown, but the open still counts as successful and the method returns
            // true.
            try
            {
                //add to recent files
                AddRecentFile(filename);
                fileName = filename;
            }
            catch (Exception x)
            {
                Warning(string.Format("Cannot load '{0}' because of the following error:" + "\r\n{1}", fileName, x.Message));
                DeleteRecentFile(filename);
            }
            openFlag = 1;
            saveUpdate = false;
            // The title becomes AppName followed by " -" and the full path.
            this.Text = AppName + " -" + fileName;
            return true;
        }
        /// <summary>
        /// Reads the persisted "recentfiles" list and builds the menu from it; in barcode mode
        /// neither step happens.
        /// </summary>
        private void InitRecentFiles()
        {
            if (!IsBarcode)
            {
                recentFiles = AppSettings.LoadList("recentfiles");
                UpdateRecentFiles();
            }
        }
        /// <summary>
        /// Besides reordering and persisting the recent list, this also stores the text of the
        /// selected list entry under "lastselectedreport" when there is one.
        /// </summary>
        private void AddRecentFile(string filename)
        {
            if (!IsBarcode)
            {
                // A file already in the list moves to entry 0 and the others shift down, so for
                // [a, b, c] reopening c gives [c, a, b].
                int index = recentFiles.IndexOf(filename);
                if (index != -1)
                {
                    recentFiles.RemoveAt(index);
                    recentFiles.Insert(0, filename);
                }
                else
                {
                    // The last entry is dropped when the list is full, so after the insert it
                    // holds at most MaxRecentFilesCount entries.
                    if (recentFiles.Count >= MaxRecentFilesCount)
                        recentFiles.RemoveAt(recentFiles.Count - 1);
                    recentFiles.Insert(0, filename);
                }
                UpdateRecentFiles();
                AppSettings.SaveList("recentfiles", recentFiles);
                if (lstReports != null)
                    if (lstReports.SelectedItem != null)
                        AppSettings.SaveValue("lastselectedreport", lstReports.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Remove drops only the first matching entry and does nothing if the path is absent; the
        /// menu and the stored list are then rebuilt and saved.
        /// </summary>
        private void DeleteRecentFile(string filename)
        {
            if (!IsBarcode)
            {
                recentFiles.Remove(filename);
                UpdateRecentFiles();
                AppSettings.SaveList("recentfiles", recentFiles);
            }
        }
        private void UpdateRecentFiles()
        {
            // remove all the recent files
            if (!IsBarcode)
            {

                // Walks backwards from the end so each RemoveAt leaves the indexes still to be
                // visited unchanged. It stops at 1, so the first right-pane item is kept. Each
                // removed item is disposed.
                for (int i = rbnApmnu.RightPaneItems.Count - 1; i >= 1; i--)
                {
                    RibbonItem ri = rbnApmnu.RightPaneItems[i];
                    rbnApmnu.RightPaneItems.RemoveAt(i);
                    ri.Dispose();
                }

                // check the files that remain
                for (int i = 0; i < recentFiles.Count; i++)
                {
                    string st = (string)recentFiles[i];
                    // Paths that no longer exist are left out of the menu but stay in recentFiles,
                    // and labels use the list position. If entry 3 of four is missing, the menu
                    // shows 1, 2 and 4.
                    if (File.Exists(st))
                    {
                        RibbonListItem item = new RibbonListItem();
                        item.Click += new EventHandler(RecentFileClick);
                        item.Tag = st;
                        RibbonButton citem = new RibbonButton();
                        // Positions 0–9 get a number label from 1 to 10 followed by two spaces and
                        // the file name; later entries are only indented.
                        if (i < 10)
                            citem.Text = string.Format("{0}  {1}", i + 1, Path.GetFileName(st));
                        else
                            citem.Text = string.Format("   {0}", Path.GetFileName(st));
                        item.Items.Add(citem);
                        rbnApmnu.RightPaneItems.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// The item's Tag holds the full path set by UpdateRecentFiles. The current work is cleared
        /// with DoNew only after DiscardChangesOK agrees, and a failed open returns without further
        /// changes.
        /// </summary>
        private void RecentFileClick(object sender, System.EventArgs e)
        {
            if (!IsBarcode)
            {
                string filename = (string)((RibbonListItem)sender).Tag;
                if (DiscardChangesOK())
                {
                    DoNew();
                    if (!OpenFile(filename))
                        return;
                    saveUpdate = false;
                    openFlag = 1;
                }
                else
                    return;
            }
        }
        /// <summary>
        /// openFlag 0 means the designer holds only the temporary file from DoNewReport, so the
        /// user is asked for a target. Cancelling returns before anything is written.
        /// </summary>
        private void DoSave()
        {
            if (openFlag == 0)
            {
                // Ask user for file name
                savedlg = new SaveFileDialog();
                savedlg.FileName = "*.xml";
                savedlg.Title = "Save Report Definition File";
                savedlg.Filter = "Report Definition Files|*.xml";

                //prompt string for user
                if (savedlg.ShowDialog() != DialogResult.OK)
                    return;
                openFlag = 1;
                fileName = savedlg.FileName;
                // The chosen file is the user's, no longer a stored format's temporary copy.
                IsDBFormat = false;
            }
            // Save to current file name
            SaveTemp(fileName);
            if (IsDBFormat)
            {
                SaveDb(fileName);
            }
            // A failure while recording the recent file removes the path from the list; the save
            // itself has already happened.
            try
            {
                // Remember saved file as recent
                AddRecentFile(fileName);
            }
            catch
            {
                DeleteRecentFile(fileName);
            }
            this.Text = AppName + " -" + fileName;
            rbnlblReady.Text = "Save Successfully";
        }
        /// <summary>
        /// Reads the whole saved file as text and passes it with TranName, FormatID and IsDefault
        /// false to "uspFormatUpdate"; tagname and objvalue are paired by position. Only errors
        /// from the stored-procedure call are caught and handed to the global error handler, so
        /// DoSave still shows "Save Successfully" afterwards.
        /// </summary>
        private void SaveDb(string fileName)
        {
            string fileText = System.IO.File.ReadAllText(fileName);
            try
            {
                string[] tagname = { "TranName", "Format", "FormatID", "IsDefault" };
                object[] objvalue = { TranName, fileText, FormatID, false };
                SystemClass.GlobalConnection.ExecuteSPReturn("uspFormatUpdate", tagname, objvalue, decimal.Zero);
            }
            catch (Exception DBError)
            {
                SystemClass.GlobalError.ErrorHandling("NtSaveProper", DBError, true, DBError.Message, "blExportImpFormat_blFormatUpdate");
            }
        }
        /// <summary>
        /// Writes every report in lstReports, in list order, as children of a single "Reports" root
        /// element in an indented XML file at filename. It then makes filename the current file and
        /// clears saveUpdate.
        /// </summary>
        private void SaveTemp(string filename)
        {
            // This calls the designer control's own Update, not this form's Update(bool) overload.
            ReportDesigner.Update();
            XmlTextWriter writer = new XmlTextWriter(filename, null);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;
            writer.WriteStartDocument();

            //set up save animation
            Cursor = Cursors.WaitCursor;
            writer.WriteStartElement("Reports");

            //save reports
            int i = 0;
            foreach (ReportHolder holder in lstReports.Items)
            {
                //update save animation
                i++;
                // For example, "Saving 1 of 2: 'Labels'" uses each holder's ToString for the name.
                rbnlblReady.Text = string.Format("Saving {0} of {1}: '{2}'", i, lstReports.Items.Count, holder.ToString());

                //save report
                holder.Report.Save(writer, true, false);
            }

            //clear load animation
            rbnlblReady.Text = "Ready";

            // finished with the document
            writer.WriteEndElement();
            fileName = filename;
            this.Cursor = Cursors.Default;
            writer.Close();
            saveUpdate = false;
        }
        /// <summary>
        /// With no section selected, every field of the report is selected; otherwise only the
        /// fields of the selected section. The ArrayList is converted to the typed Field[] that
        /// SelectedFields takes.
        /// </summary>
        private void DoSelectAll()
        {
            FieldCollection fields = (ReportDesigner.SelectedSection == null) ?
                ReportDesigner.Report.Fields : ReportDesigner.SelectedSection.Fields;
            ArrayList fieldList = new ArrayList();
            foreach (Field field in fields)
                fieldList.Add(field);

            ReportDesigner.SelectedFields = (Field[])fieldList.ToArray(typeof(Field));
        }
        /// <summary>
        /// The ribbon Paste button and the context-menu paste item both follow the clipboard
        /// handler's CanPaste after the copy. The method then marks the document changed and
        /// refreshes the field lists.
        /// </summary>
        private void DoCopyFields()
        {
            ReportDesigner.ClipboardHandler.Copy();
            if (ReportDesigner.ClipboardHandler.CanPaste)
            {
                rbnbtnPaste.Enabled = true;
                cmPasteFields.Enabled = true;
            }
            else
            {
                rbnbtnPaste.Enabled = false;
                cmPasteFields.Enabled = false;
            }
            saveUpdate = true;
            UpdateFields();
        }
        /// <summary>
        /// The undo state is saved before the cut so it can be undone. Copy, Delete and Cut are
        /// turned off after the cut, and Undo follows CanUndo.
        /// </summary>
        private void DoCutFields()
        {
            ReportDesigner.UndoStack.SaveState();
            ReportDesigner.ClipboardHandler.Cut();
            rbnbtnCopy.Enabled = false;
            rbnbtnDel.Enabled = false;
            rbnbtnCut.Enabled = false;
            if (ReportDesigner.ClipboardHandler.CanPaste)
            {
                rbnbtnPaste.Enabled = true;
                cmPasteFields.Enabled = true;
            }
            else
            {
                rbnbtnPaste.Enabled = false;
                cmPasteFields.Enabled = false;
            }
            if (ReportDesigner.UndoStack.CanUndo)
                rbnbtnUndo.Enabled = true;
            else
                rbnbtnUndo.Enabled = false;
            saveUpdate = true;
            UpdateFields();
        }
        /// <summary>
        /// The state is saved before pasting so that Undo returns to the layout as it was before
        /// the paste.
        /// </summary>
        private void DoPasteFields()
        {
            ReportDesigner.UndoStack.SaveState();
            ReportDesigner.ClipboardHandler.Paste();

            if (ReportDesigner.UndoStack.CanUndo)
                rbnbtnUndo.Enabled = true;
            else
                rbnbtnUndo.Enabled = false;
            saveUpdate = true;
            UpdateFields();
        }
        /// <summary>
        /// The undo state is saved before deleting, as in the other field edits.
        /// </summary>
        private void DoDeleteFields()
        {
            ReportDesigner.UndoStack.SaveState();
            ReportDesigner.ClipboardHandler.Delete();

            if (ReportDesigner.UndoStack.CanUndo)
                rbnbtnUndo.Enabled = true;
            else
                rbnbtnUndo.Enabled = false;
            saveUpdate = true;
            // The field combo is cleared before the null check, so with no report loaded it is
            // left empty; UpdateFields would dereference the report, so it runs only after the
            // check.
            cboReportfields.Items.Clear();
            if (ReportDesigner == null || ReportDesigner.Report == null)
                return;
            UpdateFields();
        }
        /// <summary>
        /// Builds a new report with a default layout, gives it a unique name, appends it to
        /// lstReports and writes the whole list to fileName at once through SaveTemp. The normal
        /// layout has a bold title, a page header, a detail section and a footer with a date and
        /// page numbers. The barcode layout has a single tall detail section.
        /// </summary>
        private void DoNewReport(string ReportName)
        {
            report = new C1Report();
            report.ReportName = ReportName;
            Section sect;
            Field field;

            // Header 
            if (!IsBarcode)
            {
                sect = report.Sections[SectionTypeEnum.Header];
                sect.Visible = true;
                sect.Height = 600;
                field = sect.Fields.Add("titleLbl", report.ReportName, 0, 0, 4000, 600);
                field.Font.Bold = true;
                field.Font.Size = 24;
                field.ForeColor = Color.Navy;

                // PageHeader 
                sect = report.Sections[SectionTypeEnum.PageHeader];
                sect.Visible = true;
                sect.Height = 400;

                // Detail 
                sect = report.Sections[SectionTypeEnum.Detail];
                sect.Visible = true;
                sect.Height = 300;

                // PageFooter 
                sect = report.Sections[SectionTypeEnum.PageFooter];
                sect.Visible = true;
                sect.Height = 400;
                // The two footer fields split the width: ftrLeft covers 0–4680, and after Offset
                // ftrRight covers 4680–9360, both as tall as the 400-high section.
                Rectangle rect = new Rectangle(0, 0, 4680, (int)sect.Height);
                field = sect.Fields.Add("ftrLeft", "Now()", rect);
                field.Calculated = true;
                rect.Offset(rect.Width, 0);
                // A calculated expression that renders, for example, "Page 2 of 5".
                field = sect.Fields.Add("ftrRight", "\"Page \" & [Page] & \" of \" & [Pages]", rect);
                field.Calculated = true;
            }
            else
            {
                report.Layout.ColumnLayout = ColumnLayoutEnum.NoBreaks;
                report.Layout.Width = 9000;
                // Detail 
                sect = report.Sections[SectionTypeEnum.Detail];
                sect.Visible = true;
                sect.Height = 6000;
                // A name starting with "DOS " (case-sensitive) gets an empty detail section. Any
                // other name gets three calculated fields, for Product, a Code128A barcode and
                // MRP.
                if (!ReportName.StartsWith("DOS ", StringComparison.Ordinal))
                {
                    //create Product field
                    field = sect.Fields.Add("fldProduct", "Product", 30, 20, 1358, 285);
                    field.Calculated = true;

                    //create Barcode field
                    field = sect.Fields.Add("Field1", "Barcode", 30, 350, 2062, 308);
                    field.BarCode = BarCodeEnum.Code128A;
                    field.Calculated = true;

                    //create MRP field
                    field = sect.Fields.Add("fldMRP", "MRP", 1660, 60, 982, 232);
                    field.Calculated = true;
                }
            }
            // With an empty list there is no file yet, so the report goes to the relative
            // temporary path and the title shows "-*". When a file is open, the new report is
            // added to that file and saved to it at once.
            if (lstReports.Items.Count <= 0)
            {
                fileName = @"..\temp.xml";
                this.Text = AppName + "-*";
            }

            // Give new report a unique name
            EnsureUniqueName(report);

            // Add report to collection
            lstReports.Items.Add(new ReportHolder(report));
            SaveTemp(fileName);
            // The temporary path sets openFlag to 0, so the next DoSave asks for a real file name.
            if (fileName == @"..\temp.xml")
            {
                openFlag = 0;
            }
            else
            {
                openFlag = 1;
            }

            // Edit it
            if (IsBarcode)
            {
                this.ReportDesigner.ZoomFactor = 2F;
                rbntrbZoom.Value = 200;
                if (IsNewReport)
                {
                    lstReports.SelectedIndex = 0;
                }
            }
            else
            {
                lstReports.SelectedIndex = lstReports.Items.Count - 1;
            }
            Update(true);
            saveUpdate = true;
        }
        /// <summary>
        /// Puts the selected report's definition on the clipboard under the format name
        /// Report.Name. BuildDataObject also sets the shared report field to the selected report.
        /// </summary>
        private void DoCopyReport()
        {
            if (lstReports.SelectedItem == null)
                return;

            //reporting copy
            Clipboard.SetDataObject(BuildDataObject());
            if (GetReportDataPresent(Clipboard.GetDataObject()))
                cPasteReport.Enabled = true;
            saveUpdate = true;

        }
        /// <summary>
        /// DeleteReport is called with IsCut true, so no confirmation is asked. When the list
        /// becomes empty, all report commands are disabled.
        /// </summary>
        private void DoCutReport()
        {
            if (lstReports.SelectedItem != null)
            {
                //copy and delete the report
                Clipboard.SetDataObject(BuildDataObject());
                DeleteReport(((ReportHolder)lstReports.SelectedItem).Report, true);

                //enable the paste command
                if (GetReportDataPresent(Clipboard.GetDataObject()))
                    cPasteReport.Enabled = true;
            }
            if (lstReports.Items.Count == 0)
                DoUpdateCommands(false);
            saveUpdate = true;
        }
        private void DoPasteReport()
        {
            //paste the report
            PasteDataObject(Clipboard.GetDataObject());

            // PasteDataObject appends at the end without changing the selection, so these buttons
            // reflect the old selection in the longer list. With index 2 selected out of 3, the
            // list now has 4 entries and Down becomes enabled.
            if (lstReports.SelectedIndex >= 0 && lstReports.SelectedIndex < lstReports.Items.Count - 1)
                cMoveReportDown.Enabled = true;
            else
                cMoveReportDown.Enabled = false;
            if (lstReports.SelectedIndex > 0)
                cMoveReportUp.Enabled = true;
            else
                cMoveReportUp.Enabled = false;
            saveUpdate = true;

        }
        /// <summary>
        /// Returns false with no change when the data holds no string under Report.Name. Otherwise
        /// a copy of the definition is appended, renamed if needed; pasting "Sales" next to an
        /// existing "Sales" gives "Sales 1".
        /// </summary>
        private bool PasteDataObject(IDataObject obj)
        {
            //see if the report data is present in the correct format
            string def = obj.GetData(Report.Name) as string;
            if (def == null)
                return false;

            //put data into a new report, ensure distinct name
            report = new C1Report();
            report.ReportDefinition = def;
            EnsureUniqueName(report);

            //add report to list
            lstReports.Items.Add(new ReportHolder(report));
            return true;
        }
        /// <summary>
        /// Callers check that an item is selected before calling. The result carries the definition
        /// under the format name that GetReportDataPresent and PasteDataObject look for.
        /// </summary>
        private IDataObject BuildDataObject()
        {
            //determine the selected report to copy
            report = ((ReportHolder)lstReports.SelectedItem).Report;
            if (report == null)
                return null;
            return new DataObject(Report.Name, report.ReportDefinition);
        }
        private bool GetReportDataPresent(IDataObject data)
        {
            return (data != null) && data.GetDataPresent(Report.Name);
        }
        /// <summary>
        /// Removes the list entry at the current selection. The report argument is used only for
        /// the null check and the prompt text, so callers pass the selected report. IsCut skips the
        /// confirmation. Returns true only when an entry was removed.
        /// </summary>
        internal bool DeleteReport(C1Report report, bool IsCut)
        {
            if (report == null)
                return false;
            if (!IsCut)
            {
                //verify the delete
                DialogResult res = Ask(string.Format("Are you sure you want to delete the '{0}' report?\r\nThis action cannot be undone.", report.ReportName), MessageBoxButtons.YesNo);
                if (res != DialogResult.Yes)
                    return false;
            }

            //save report position in list
            int i = lstReports.SelectedIndex;

            //remove report from list box
            lstReports.Items.RemoveAt(i);

            int c = lstReports.Items.Count;
            // The selection stays at the same index or moves to the new last entry. Deleting index
            // 2 of 3 leaves 2 entries, so index 1 is selected. An empty list gives c - 1 = -1,
            // which clears the selection.
            lstReports.SelectedIndex = (i < c) ? i : c - 1;
            if (lstReports.Items.Count == 0)
            {
                this.cCutReport.Enabled = false;
                this.cCopyReport.Enabled = false;
                this.cDeleteReport.Enabled = false;
                this.cPasteReport.Enabled = false;
                this.cMoveReportDown.Enabled = false;
                this.cMoveReportUp.Enabled = false;
            }
            saveUpdate = true;
            return true;
        }
        /// <summary>
        /// Swaps the selected entry with the next one. In [A, B, C] with i = 1, r1 is C and r2 is
        /// B. Removing index 2 and then 1 leaves [A]; inserting C at 1 and B at 2 gives [A, C, B],
        /// and the selection follows B to index 2. The higher index is removed first so the lower
        /// one is still valid. BeginUpdate and EndUpdate hold redrawing until the swap is done.
        /// </summary>
        private void DoMoveReportDown()
        {
            //find the selected index
            int i = lstReports.SelectedIndex;

            //make sure its not the last reportso a down can be made
            if (i >= lstReports.Items.Count - 1)
                return;

            //get reports to move
            C1Report r1 = ((ReportHolder)lstReports.Items[i + 1]).Report;
            C1Report r2 = ((ReportHolder)lstReports.Items[i]).Report;

            //redraw the control without the updates
            lstReports.BeginUpdate();

            //remove the will be swapped reports
            lstReports.Items.RemoveAt(i + 1);
            lstReports.Items.RemoveAt(i);

            //insert the reports in reverse order
            lstReports.Items.Insert(i, new ReportHolder(r1));
            lstReports.Items.Insert(i + 1, new ReportHolder(r2));

            //select previously moves report
            lstReports.SelectedIndex = i + 1;

            //allow redrawing
            lstReports.EndUpdate();

            // After a move down the selection is at 1 or more, so Up is enabled. Down is turned
            // off when the moved report is now last.
            if (lstReports.SelectedIndex >= 0 && lstReports.SelectedIndex < lstReports.Items.Count - 1)
            {
                cMoveReportDown.Enabled = true;
            }
            if (lstReports.SelectedIndex > 0)
            {
                cMoveReportUp.Enabled = true;
            }
            if (lstReports.SelectedIndex == lstReports.Items.Count - 1)
                cMoveReportDown.Enabled = false;
            saveUpdate = true;
        }
        /// <summary>
        /// In [A, B, C] with i = 2, r1 is B and r2 is C. Removing index 2 and then 1 leaves [A];
        /// inserting C at 1 and B at 2 gives [A, C, B], and index 1 (C) is selected.
        /// </summary>
        private void DoMoveReportUp()
        {
            //find the selected index
            int i = lstReports.SelectedIndex;

            //make sure its not the first report so an up can be made
            if (i <= 0)
                return;

            //get reports to move
            C1Report r1 = ((ReportHolder)lstReports.Items[i - 1]).Report;
            C1Report r2 = ((ReportHolder)lstReports.Items[i]).Report;

            //redraw the control without the updates
            lstReports.BeginUpdate();

            //remove the will be swapped reports
            lstReports.Items.RemoveAt(i);
            lstReports.Items.RemoveAt(i - 1);

            //insert the reports in reverse order
            lstReports.Items.Insert(i - 1, new ReportHolder(r2));
            lstReports.Items.Insert(i, new ReportHolder(r1));

            //select previously moves report
            lstReports.SelectedIndex = i - 1;

            //allow redrawing
            lstReports.EndUpdate();

            // Down is enabled because the moved report now has an entry below it; Up is turned off
            // when it has reached the top.
            if (lstReports.SelectedIndex >= 0 && lstReports.SelectedIndex < lstReports.Items.Count - 1)
                cMoveReportDown.Enabled = true;
            if (lstReports.SelectedIndex > 0)
                cMoveReportUp.Enabled = true;
            if (lstReports.SelectedIndex == 0)
                cMoveReportUp.Enabled = false;
            saveUpdate = true;
        }
        /// <summary>
        /// The dialog is shown only if Init succeeds, and only an OK result marks the document
        /// changed.
        /// </summary>
        private void DoLinkSubreport()
        {
            // show dialog
            using (frmLinkSubreport dlg = new frmLinkSubreport(ReportDesigner))
            {
                if (dlg.Init())
                {
                    DialogResult dr = dlg.ShowDialog();
                    if (dr == DialogResult.OK)
                        saveUpdate = true;
                }
            }
        }
        private void DoEditSubreport()
        {
            OpenSubreport();
        }
        /// <summary>
        /// Only the first selected field is checked. Its subreport is matched by exact,
        /// case-sensitive ReportName against the list, unlike IsUniqueName, which ignores case.
        /// saveUpdate is set even when nothing matches.
        /// </summary>
        private void OpenSubreport()
        {
            // find selected field
            Field[] fields = ReportDesigner.SelectedFields;
            if (fields.Length > 0 && fields[0].Subreport != null)
            {
                // select subreport in list
                C1Report sub = fields[0].Subreport;
                for (int i = 0; i < lstReports.Items.Count; i++)
                {
                    C1Report r = ((ReportHolder)lstReports.Items[i]).Report;
                    if (r != null && r.ReportName == sub.ReportName)
                    {
                        lstReports.SelectedIndex = i;
                        break;
                    }
                }
            }
            saveUpdate = true;
        }
        private void DoShowSubreport()
        {
            //toggle showsubreport
            ReportDesigner.ShowSubreportContent = !ReportDesigner.ShowSubreportContent;
            saveUpdate = true;
        }
        /// <summary>
        /// Make sure the given report's name is unique, resolving conflicts if necessary.
        /// </summary>
        private bool EnsureUniqueName(C1Report report)
        {
            if (IsUniqueName(report, report.ReportName))
                return false;

            // prepare
            string baseName = report.ReportName;
            if (baseName == null || baseName.Length == 0)
                baseName = "Report";

            // try adding numbers to name
            int count = 1;
            for (; ; )
            {
                string ext = string.Format("{0} {1}", baseName, count);
                if (IsUniqueName(report, ext))
                {
                    report.ReportName = ext;
                    return true;
                }
                count++;
            }
        }
        /// <summary>
        /// Equals skips the report being named, so a report already in the list does not clash with
        /// itself. Names are compared ignoring case, and an empty or null name always counts as
        /// taken.
        /// </summary>
        private bool IsUniqueName(C1Report report, string name)
        {
            if (name == null || name.Length == 0)
                return false;

            // enumerate reports and compare names
            for (int i = 0; i < lstReports.Items.Count; i++)
            {
                C1Report rpt = ((ReportHolder)lstReports.Items[i]).Report;
                if (rpt.Equals(report))
                    continue;
                if (string.Compare(name, rpt.ReportName, true) == 0)
                    return false;
            }

            // no matches
            return true;
        }
        /// <summary>
        /// Rebuilds the field lists and then selects, in the combo, the text of the previously
        /// selected list entry, if that text appears among the combo items.
        /// </summary>
        private void FillList()
        {
            object selected = lstReports.SelectedItem;
            UpdateFields();

            // try to restore selection
            if (selected != null && cboReportfields.Items.Contains(selected.ToString()))
            {
                cboReportfields.SelectedItem = selected.ToString();
            }
        }
        /// <summary>
        /// Sets all six report-list commands to the same state.
        /// </summary>
        private void DoUpdateCommands(bool IsEnable)
        {
            cCutReport.Enabled = IsEnable;
            cCopyReport.Enabled = IsEnable;
            cDeleteReport.Enabled = IsEnable;
            cPasteReport.Enabled = IsEnable;
            cMoveReportDown.Enabled = IsEnable;
            cMoveReportUp.Enabled = IsEnable;
        }
        /// <summary>
        /// The combo gets the report name, then each section name followed by that section's field
        /// names; lstField gets only the field names. ReportDesigner.Report must not be null here.
        /// </summary>
        private void UpdateFields()
        {
            cboReportfields.Items.Clear();
            lstField.Items.Clear();
            cboReportfields.Items.Add(ReportDesigner.Report.ReportName);
            foreach (Section sec in ReportDesigner.Report.Sections)
            {
                cboReportfields.Items.Add(sec.Name);
                foreach (Field fld in sec.Fields)
                {
                    cboReportfields.Items.Add(fld.Name);
                    lstField.Items.Add(fld.Name);
                }
            }
        }
        /// <summary>
        /// Sets all nine zoom buttons to the same pressed state.
        /// </summary>
        private void ZoomUpdate(bool IsEnable)
        {
            rbntbtnZoom10.Pressed = IsEnable;
            rbntbtnZoom25.Pressed = IsEnable;
            rbntbtnZoom50.Pressed = IsEnable;
            rbntbtnZoom75.Pressed = IsEnable;
            rbntbtnZoom100.Pressed = IsEnable;
            rbntbtnZoom150.Pressed = IsEnable;
            rbntbtnZoom125.Pressed = IsEnable;
            rbntbtnZoom200.Pressed = IsEnable;
            rbntbtnZoom500.Pressed = IsEnable;
        }
        /// <summary>
        /// This overload takes a bool and is separate from the designer control's parameterless
        /// Update called in SaveTemp.
        /// </summary>
        private void Update(bool IsEnable)
        {
            rbngrpEdit.Enabled = IsEnable;
            rbngrpFont.Enabled = IsEnable;
            rbngrpData.Enabled = IsEnable;
            rbngrpFields.Enabled = IsEnable;
            rbngrpTools.Enabled = IsEnable;
            rbngrpGrid.Enabled = IsEnable;
            rbngrpAutoFormat.Enabled = IsEnable;
            rbngrpControlalignment.Enabled = IsEnable;
            rbngrpPagelayout.Enabled = IsEnable;
            rbngrpPosition.Enabled = IsEnable;
            rbngrpSize.Enabled = IsEnable;

            rbnbtnSave.Enabled = IsEnable;
            rbnbtnSaveas.Enabled = IsEnable;
            rbnbtnExport.Enabled = IsEnable;
            rbnbtnClose.Enabled = IsEnable;
        }
        private void UpdateBtn(bool IsEnable)
        {
            rbnbtnCopy.Enabled = IsEnable;
            rbnbtnPaste.Enabled = IsEnable;
            // The Paste button ends up enabled whenever the clipboard handler can paste, even when
            // IsEnable is false.
            if (ReportDesigner.ClipboardHandler.CanPaste)
            {
                rbnbtnPaste.Enabled = true;
            }
            rbnbtnDel.Enabled = IsEnable;
            rbnbtnUndo.Enabled = IsEnable;
            rbnbtnRedo.Enabled = IsEnable;
            rbnbtnCut.Enabled = IsEnable;

            // The font group is also set by Update, so the last call wins. OpenFile calls
            // Update(true) and then UpdateBtn(false), which leaves the font group disabled.
            rbngrpFont.Enabled = IsEnable;
            rbnbtnAligntoGrid.Enabled = IsEnable;
            rbnbtnSizetoGrid.Enabled = IsEnable;
            rbnbtnBringtofront.Enabled = IsEnable;
            rbnbtnSendtoback.Enabled = IsEnable;

            rbnbtnApplystyle.Enabled = IsEnable;
        }
        private void UpdateGrp(bool IsEnable)
        {
            // The control-alignment group is also set by Update. After OpenFile's Update(true)
            // followed by UpdateGrp(false), it ends up disabled.
            rbngrpControlalignment.Enabled = IsEnable;
            rbnbtnTablerow.Enabled = IsEnable;
            rbnbtnWidthtoNarrowest.Enabled = IsEnable;
            rbnbtnWidthtowidest.Enabled = IsEnable;
            rbnbtnHeighttoshortest.Enabled = IsEnable;
            rbnbtnHeighttotallest.Enabled = IsEnable;
            rbnbtnEqualHorizontalSpacing.Enabled = IsEnable;
            rbnbtnIncreaseHorizontalSpacing.Enabled = IsEnable;
            rbnbtnDecreaseHorizontalSpacing.Enabled = IsEnable;
            rbnbtnEqualVerticalSpacing.Enabled = IsEnable;
            rbnbtnIncreaseVerticalSpacing.Enabled = IsEnable;
            rbnbtnDecreaseVerticalSpacing.Enabled = IsEnable;
        }
    }
}
