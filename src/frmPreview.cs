/*
 * Shows the designer's current report in a print preview form with its own ribbon, and keeps that
 * ribbon, the preview pane and the designer's controls in step. The constructor takes references
 * to the designer form's lists, menus, ribbon groups, buttons and commands. New, Open, Save, the
 * recent file list and the orientation toggles change those objects directly, while the preview
 * handlers only touch this form's ribbon and previewPane. On Load, cReport is replaced by the
 * designer's report, so printing, the export submenus and paging all act on the report the
 * designer holds. Most preview handlers work in the same order: change the pane, choose which view
 * actions the pane's history records, then enable or press the matching ribbon items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using System.Data.SqlClient;
using System.Xml;
using GeneralClass;
using SystemClass;
using ErrorClass;
using BrironexDataControls;
using BrironexControls;
using C1.Win.C1ReportDesigner;

namespace ReportDesigner
{
    public partial class frmPreview : Form
    {
        /// <summary>
        /// The designer control whose Report is previewed; Load puts that report into cReport, and
        /// the orientation buttons write back to its layout.
        /// </summary>
        private C1ReportDesigner ReportDesigner;
        /// <summary>
        /// The designer's list of loaded reports, one ReportHolder per report; openfile fills it
        /// and savetemp writes every item in it.
        /// </summary>
        private ListBox lstReports;
        /// <summary>
        /// The designer's field list, which DoNew empties.
        /// </summary>
        private ListBox lstField;
        /// <summary>
        /// Assigned by openfile to each report it loads in turn, so after a load it refers to the
        /// last report in the file.
        /// </summary>
        private C1.C1Report.C1Report report;

        #region ContextMenus

        /// <summary>
        /// Designer context menus; this form only empties them, in DoNew.
        /// </summary>
        private RibbonMenu rbnmnuDatafield;
        private RibbonMenu rbnmnuCheckbox;
        private RibbonMenu rbnmnuBarcode;
        private RibbonMenu rbnmnuRtf;

        #endregion

        #region RibbonGroups

        /// <summary>
        /// Designer ribbon groups, switched on and off through update, updategrp and updatebtn.
        /// </summary>
        private RibbonGroup rbngrpEdit;
        private RibbonGroup rbngrpFont;
        private RibbonGroup rbngrpData;
        private RibbonGroup rbngrpFields;
        private RibbonGroup rbngrpGrid;
        private RibbonGroup rbngrpAutoFormat;
        private RibbonGroup rbngrpControlalignment;
        private RibbonGroup rbngrpPagelayout;
        private RibbonGroup rbngrpPosition;
        private RibbonGroup rbngrpSize;
        private RibbonGroup rbngrpTools;

        #endregion

        #region RibbonButtons

        /// <summary>
        /// Designer edit buttons; updatebtn switches them together with the font group.
        /// </summary>
        private RibbonButton rbnbtnCopy;
        private RibbonButton rbnbtnPaste;
        private RibbonButton rbnbtnDel;
        private RibbonButton rbnbtnUndo;
        private RibbonButton rbnbtnRedo;
        private RibbonButton rbnbtnCut;
        /// <summary>
        /// Designer grid toggle, pressed by openfile after a load.
        /// </summary>
        private RibbonToggleButton rbntbtnShowgrid;
        /// <summary>
        /// Designer orientation toggles, separate from this form's rbntbtnPreviewPortrait and
        /// rbntbtnpreviewLandscape; openfile and rbnbtnClosepreview_Click set them from the
        /// designer report's page settings.
        /// </summary>
        private RibbonToggleButton rbntbtnpotrait;
        private RibbonToggleButton rbntbtnlandscape;
        /// <summary>
        /// Designer button disabled and enabled together with the position and size groups in
        /// updategrp.
        /// </summary>
        private RibbonButton rbnbtnTablerow;

        #endregion

        /// <summary>
        /// Designer combo of report fields, emptied by DoNew.
        /// </summary>
        private ComboBox cboReportfields;

        #region Commands

        /// <summary>
        /// Designer commands on the report list, switched as one set by DoUpdateCommands.
        /// </summary>
        private C1.Win.C1Command.C1Command cCutReport;
        private C1.Win.C1Command.C1Command cCopyReport;
        private C1.Win.C1Command.C1Command cDeleteReport;
        private C1.Win.C1Command.C1Command cPasteReport;
        private C1.Win.C1Command.C1Command cMoveReportUp;
        private C1.Win.C1Command.C1Command cMoveReportDown;

        #endregion

        /// <summary>
        /// Path of the definition file in use. DoNew empties it, openfile sets it once a file
        /// reads, savetemp sets it after a write, and it appears in the window title.
        /// </summary>
        internal string fileName;
        private string[] fieldNames;

        /// <summary>
        /// Caption of every message box and the window title left by DoNew.
        /// </summary>
        internal const string AppName = "ReportDesigner";
        /// <summary>Told of each file this form saves, so that the designer can store its format.</summary>
        internal Action<string> Saved;
        public frmPreview()
        {
        } 

        /// <summary>
        /// Builds this form's ribbon and preview controls, then keeps references to the designer's
        /// objects so that later handlers change those same objects in place. openFlag 1 tells
        /// DoSave that fileName already names a file, and 0 makes it ask for one.
        /// </summary>
        public frmPreview(C1ReportDesigner ReportDesigner,string fileName,int openFlag, ListBox lstReports, ListBox lstField,RibbonMenu rbnmnuDatafield, RibbonMenu rbnmnuCheckbox,RibbonMenu rbnmnuBarcode, RibbonMenu rbnmnuRtf,RibbonGroup rbngrpEdit,RibbonGroup rbngrpFont,RibbonGroup rbngrpData,RibbonGroup rbngrpFields,RibbonGroup rbngrpGrid,RibbonGroup rbngrpAutoFormat,RibbonGroup rbngrpControlalignment,RibbonGroup rbngrpPagelayout,RibbonGroup rbngrpPosition,RibbonGroup rbngrpTools,RibbonGroup rbngrpSize,RibbonButton rbnbtnCopy,RibbonButton rbnbtnPaste,RibbonButton rbnbtnDel,RibbonButton rbnbtnUndo,RibbonButton rbnbtnRedo,string[] fieldNames,ComboBox cboReportfields,RibbonButton rbnbtnCut,RibbonToggleButton rbntbtnShowgrid,RibbonButton rbnbtnTablerow,RibbonToggleButton rbntbtnpotrait,RibbonToggleButton rbntbtnlandscape,C1.Win.C1Command.C1Command cCutReport,C1.Win.C1Command.C1Command cCopyReport,C1.Win.C1Command.C1Command cDeleteReport,C1.Win.C1Command.C1Command cPasteReport,C1.Win.C1Command.C1Command cMoveReportUp,C1.Win.C1Command.C1Command cMoveReportDown)
        {
            // Must run first, because the ribbon fields used by every handler are created here.
            InitializeComponent()  ;
            this.ReportDesigner = ReportDesigner;
            this.fileName = fileName;
            this.openFlag = openFlag;
            this.lstField = lstField;
            this.lstReports = lstReports;
            this.rbnmnuBarcode = rbnmnuBarcode;
            this.rbnmnuCheckbox=rbnmnuCheckbox;
            this.rbnmnuDatafield = rbnmnuDatafield;
            this.rbnmnuRtf = rbnmnuRtf;
            this.rbngrpEdit = rbngrpEdit;
            this.rbngrpFont = rbngrpFont;
            this.rbngrpData = rbngrpData;
            this.rbngrpFields = rbngrpFields;
            this.rbngrpGrid = rbngrpGrid;
            this.rbngrpAutoFormat = rbngrpAutoFormat;
            this.rbngrpControlalignment = rbngrpControlalignment;
            this.rbngrpPagelayout = rbngrpPagelayout;
            this.rbngrpPosition = rbngrpPosition;
            this.rbngrpSize = rbngrpSize;
            this.rbngrpTools = rbngrpTools;
            this.rbnbtnCopy = rbnbtnCopy;
            this.rbnbtnPaste = rbnbtnPaste;
            this.rbnbtnDel = rbnbtnDel;
            this.rbnbtnUndo = rbnbtnUndo;
            this.rbnbtnRedo = rbnbtnRedo;
            this.rbnbtnCut = rbnbtnCut;
            this.rbntbtnShowgrid = rbntbtnShowgrid;
            this.rbnbtnTablerow = rbnbtnTablerow;
            this.fieldNames = fieldNames;
            this.cboReportfields = cboReportfields;

            this.rbntbtnpotrait = rbntbtnpotrait;
            this.rbntbtnlandscape = rbntbtnlandscape;
            this.cCutReport = cCutReport;
            this.cCopyReport = cCopyReport;
            this.cDeleteReport = cDeleteReport;
            this.cPasteReport = cPasteReport;
            this.cMoveReportUp = cMoveReportUp;
            this.cMoveReportDown = cMoveReportDown;
        }

        #region updatebtn

        /// <summary>
        /// Enables or disables, as one set, the designer's editing groups and this form's Save,
        /// SaveAs, Export and Close menu items. DoNew passes false and openfile passes true.
        /// </summary>
        private void update(bool IsEnable)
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

        /// <summary>
        /// Switches the designer's six report-list commands together; DoNew turns them off because
        /// no report is loaded after it.
        /// </summary>
        private void DoUpdateCommands(bool trfa)
        {
            cCutReport.Enabled = trfa;
            cCopyReport.Enabled = trfa;
            cDeleteReport.Enabled = trfa;
            cPasteReport.Enabled = trfa;
            cMoveReportDown.Enabled = trfa;
            cMoveReportUp.Enabled = trfa;
        }

        /// <summary>
        /// Places previewPane below the ribbon for the four combinations of quick access toolbar
        /// position and ribbon minimized state. For example, with the toolbar above a minimized
        /// ribbon the pane starts at 60 and is 623 high, so it ends at 683, where the status bar
        /// starts. The last branch repeats the designer's initial values of 162 and 523.
        /// </summary>
        private void DosizeUpdate()
        {
            if (!ribbonQuikAcssToolbar.BelowRibbon && ribbonQuikAcssToolbar.Ribbon.Minimized)
            {
                previewPane.Location = new Point(0, 60);
                previewPane.Size = new Size(1022, 623);
            }
            else if (ribbonQuikAcssToolbar.BelowRibbon && ribbonQuikAcssToolbar.Ribbon.Minimized)
            {
                this.previewPane.Location = new Point(0,70);
                previewPane.Size = new Size(1022, 613);
            }
            else if (ribbonQuikAcssToolbar.BelowRibbon && !ribbonQuikAcssToolbar.Ribbon.Minimized)
            {
                this.previewPane.Location = new Point(0, 178);
                previewPane.Size = new Size(1022, 508);
            }
            else
            {
                this.previewPane.Location = new Point(0, 162);
                previewPane.Size = new Size(1022, 523);
            }
        }

        /// <summary>
        /// Presses or releases all nine fixed zoom toggles at once. Callers pass false and then
        /// press the one that matches, so at most one stays pressed. Fit to Window is not part of
        /// this set.
        /// </summary>
        private void Zoomupdate(bool trfa)
        {
            rbntbtnZoom10.Pressed = trfa;
            rbntbtnZoom25.Pressed = trfa;
            rbntbtnZoom50.Pressed = trfa;
            rbntbtnZoom75.Pressed = trfa;
            rbntbtnZoom100.Pressed = trfa;
            rbntbtnZoom150.Pressed = trfa;
            rbntbtnZoom125.Pressed = trfa;
            rbntbtnZoom200.Pressed = trfa;
            rbntbtnZoom500.Pressed = trfa;
            
        }

        /// <summary>
        /// Switches the designer's alignment, size and position groups and the table row button.
        /// openfile calls it with false after update(true) has turned some of the same groups on,
        /// so the order of those two calls decides their final state.
        /// </summary>
        private void updategrp(bool trfa)
        {
            rbngrpControlalignment.Enabled = trfa;
            rbngrpSize.Enabled = trfa;
            rbngrpPosition.Enabled = trfa;
            this.rbnbtnTablerow.Enabled = trfa;
        }

        /// <summary>
        /// Switches the designer's clipboard, delete, undo and redo buttons together with its font
        /// group; openfile turns them off after a load.
        /// </summary>
        private void updatebtn(bool trfa)
        {
            rbnbtnCopy.Enabled = trfa;
            rbnbtnPaste.Enabled = trfa;
            rbnbtnDel.Enabled = trfa;
            rbnbtnUndo.Enabled = trfa;
            rbnbtnRedo.Enabled = trfa;
            rbnbtnCut.Enabled = trfa;
            rbngrpFont.Enabled = trfa;
        }

        /// <summary>
        /// Presses or releases the four view toggles on the status bar; callers release all of them
        /// and then press one.
        /// </summary>
        private void updatepagelayout(bool trfa)
        {
            rbntbtnSinglepage.Pressed = trfa;
            rbntbtnContiunouspage.Pressed = trfa;
            rbntbtnPagesfacing.Pressed = trfa;
            rbntbtnPagesfacingcontiunous.Pressed = trfa;
            
        }

        /// <summary>
        /// Works out the enabled state of the four paging buttons from the zero-based StartPageIdx.
        /// With five pages, index 0 disables First and Previous, and index 4 disables Next and
        /// Last. With no pages, 0 is not below -1, so Next and Last are disabled too.
        /// </summary>
        private void UpdateNavigation()
        {
            if (!(previewPane.PreviewPane.StartPageIdx > 0))
            {
                this.rbnbtnPreviouspage.Enabled=false;
                this.rbnbtnFirstpage.Enabled=false;
            }
            else
            {
                this.rbnbtnPreviouspage.Enabled=true;
                this.rbnbtnFirstpage.Enabled = true;
            }

            if (!(previewPane.PreviewPane.StartPageIdx < previewPane.PreviewPane.Pages.Count - 1))
            {
                this.rbnbtnNextpage.Enabled=false;
                this.rbnbtnLastpage.Enabled=false;
            }
            else
            {
                this.rbnbtnNextpage.Enabled=true;
                this.rbnbtnLastpage.Enabled = true;
            }
        }


        #endregion

        /// <summary>
        /// Leaves the designer with no file open. It empties its lists, menus and combo, drops its
        /// Report, and disables the editing groups and commands. It also clears the unsaved-changes
        /// flag, so no prompt follows, and openFlag 0 makes the next Save ask for a file name.
        /// </summary>
        private void DoNew()
        {

            rbnlblReport.Text = "Report:Report Not Selected";
         
            fileName = "";
            lstReports.Items.Clear();
            lstField.Items.Clear();
            this.ReportDesigner.Report = null;
            rbnmnuDatafield.Items.Clear();
            rbnmnuCheckbox.Items.Clear();
            rbnmnuBarcode.Items.Clear();
            rbnmnuRtf.Items.Clear();

            update(false);
            openFlag = 0;
            cboReportfields.Items.Clear();
            cboReportfields.SelectedText = @"  ";

            DoUpdateCommands(false);
            // saveUpdate is a shared flag on the designer form; DiscardChangesOK asks about saving
            // only while it is true.
            frmReportDesigner.saveUpdate = false;

            this.Text = AppName;
        }

        /// <summary>
        /// Writes all loaded reports to fileName, and asks for a path first only when openFlag is
        /// 0. A cancelled dialog returns with nothing written and openFlag left as it was, so after
        /// a cancelled Save As the next Save asks again.
        /// </summary>
        private void DoSave()
        {
            if (openFlag == 0)
            {
                savedlg.FileName = "*.xml";
                savedlg.Title = @"Save Report Definition File";
                savedlg.Filter = @"Report Definition Files|*.xml";
                if (savedlg.ShowDialog() != DialogResult.OK)
                    return;
                // From here on, Save reuses this path without asking.
                openFlag = 1;
                fileName = savedlg.FileName;
            }
            savetemp(fileName);
        }

        /// <summary>
        /// Writes one XML document whose Reports root holds the definition of each report in
        /// lstReports, in list order. It then records the path as current and recent, and reports
        /// it to Saved. The writer uses the system's default encoding and two-space indentation.
        /// </summary>
        private void savetemp(string filename)
        {
            var writer = new XmlTextWriter(filename, Encoding.Default);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;
            writer.WriteStartDocument();
            this.Cursor = Cursors.WaitCursor;
            writer.WriteStartElement("Reports");
            int count = 0;
            // The items are cast to ReportHolder. Each holder's ToString names the report in the
            // status label; for the second of three reports it reads "Saving 2 of 3: 'name'".
            foreach (ReportHolder holder in lstReports.Items)
            {
                count++;
                rbnlblReady.Text = string.Format("Saving {0} of {1}: '{2}'",
                    count, lstReports.Items.Count, holder);
            
                // Each report appends its own definition under the Reports root through the shared
                // writer, so the root must stay open until the loop ends.
                holder.Report.Save(writer);
            }
            // The status goes back to Ready before the root element is closed and the file is
            // finished.
            rbnlblReady.Text = "Ready";
            writer.WriteEndElement();
            fileName = filename;
            this.Cursor = Cursors.Default;
            // Close flushes the writer and closes the file, so the file is complete only after
            // this line.
            writer.Close();
            // A failure while updating the recent list removes the path from it instead; the file
            // itself has already been written by this point.
            try { AddRecentFile(fileName); }
            catch { DeleteRecentFile(fileName); }
            this.Text = "ReportDesigner -" + fileName;
            // Cleared only after the write, so DiscardChangesOK stops asking until the next
            // change.
            frmReportDesigner.saveUpdate = false;
            // Called last, after the file is closed and the title and flags are updated.
            if (Saved != null) Saved(filename);
        }

        #region recentfile

        /// <summary>
        /// Loads the saved recent list into the shared frmReportDesigner.recentFiles and rebuilds
        /// the menu from it; Load calls this so the menu matches the stored list.
        /// </summary>
        private void InitRecentFiles()
        {
            frmReportDesigner.recentFiles = AppSettings.LoadList("recentfiles");
            UpdateRecentFiles();
        }

        private void AddRecentFile(string fileName)
        {
            // The recent list keeps the most recent file at index 0. A file already in the list
            // moves to index 0 and the entries before it shift down. For example, opening the
            // third entry in [A, B, C] gives [C, A, B].
            int i = frmReportDesigner.recentFiles.IndexOf(fileName);
            if (i != -1)
            {
                // move to the start
                frmReportDesigner.recentFiles.RemoveAt(i);
                frmReportDesigner.recentFiles.Insert(0, fileName);
            }
            else
            {
                // just insert at start
                if (frmReportDesigner.recentFiles.Count >= MaxRecentFilesCount)
                    frmReportDesigner.recentFiles.RemoveAt(frmReportDesigner.recentFiles.Count - 1);
                // With MaxRecentFilesCount at 9 and nine entries already listed, the oldest entry
                // is dropped first, so the list stays at nine.
                frmReportDesigner.recentFiles.Insert(0, fileName);
            }
            // The menu is rebuilt and the list saved on each change, so both always match the list
            // in memory.
            UpdateRecentFiles();
            AppSettings.SaveList("recentfiles", frmReportDesigner.recentFiles);
            // Also saves the text of the designer's selected report, but only when its list has a
            // selection.
            if (this.lstReports != null && this.lstReports.SelectedItem != null)
                AppSettings.SaveValue("lastselectedreport", this.lstReports.SelectedItem.ToString());
        }

        /// <summary>
        /// Takes the path out of the shared list, then rebuilds the menu and saves the list, as
        /// AddRecentFile does.
        /// </summary>
        private void DeleteRecentFile(string fileName)
        {
            frmReportDesigner.recentFiles.Remove(fileName);
            UpdateRecentFiles();
            AppSettings.SaveList("recentfiles", frmReportDesigner.recentFiles);
        }
        /// <summary>
        /// Rebuilds the application menu's right pane from recentFiles. Item 0, the recentfilelist
        /// item placed by the designer file, stays, and all later items are removed and disposed.
        /// The loop runs backwards so that removing an item does not shift the indexes still to
        /// visit.
        /// </summary>
        private void UpdateRecentFiles()
        {
            for (int i = rbnApmnu.RightPaneItems.Count - 1; i >= 1; i--)
            {
                RibbonItem it = rbnApmnu.RightPaneItems[i];
                this.rbnApmnu.RightPaneItems.RemoveAt(i);
                it.Dispose();
            }
            // Each entry keeps its full path in Tag and shows only the file name. The first ten
            // get a numbered access key, so entry 0 for Sales.xml reads "&1  Sales.xml".
            for (int i = 0; i < frmReportDesigner.recentFiles.Count; i++)
            {
                string file = (string)frmReportDesigner.recentFiles[i];
                RibbonListItem mi = new RibbonListItem();
                // Each new item gets its own handler; the old items were disposed above.
                mi.Click += new EventHandler(RecentFileClick);
                mi.Tag = file;
                RibbonButton bi = new RibbonButton();
                if (i < 10) bi.Text = string.Format("&{0}  {1}", i + 1, Path.GetFileName(file));
                else bi.Text = string.Format("   {0}", Path.GetFileName(file));
                mi.Items.Add(bi);
                this.rbnApmnu.RightPaneItems.Add(mi);
            }
        }

        #endregion

        /// <summary>
        /// Opens a file chosen from the recent list, after the unsaved-changes check.
        /// </summary>
        private void RecentFileClick(object sender, EventArgs e)
        {
            // UpdateRecentFiles stored the full path in Tag.
            var file = (string)(((RibbonListItem)sender).Tag);
            if (this.DiscardChangesOK())
            {
                DoNew();
                openfile(file);
                // The form ends its dialog through DialogResult (so the designer is enabled again),
                // and closeflag 1 keeps this close from exiting the application.
                closeflag = 1;
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
           
            }

        }

        /// <summary>
        /// 1 when fileName names a file DoSave can write without asking, and 0 when it must ask.
        /// openfile and DoSave set it; DoNew and Save As clear it.
        /// </summary>
        internal int openFlag;
        /// <summary>
        /// Set to 1 by each path that closes the form through DialogResult, and read by
        /// frmPreview_FormClosing.
        /// </summary>
        private int closeflag;
        /// <summary>
        /// Upper bound used by AddRecentFile: the list holds at most this many entries.
        /// </summary>
        private int MaxRecentFilesCount = 9;

        /// <summary>
        /// Loads every report named in a definition file into the designer list and returns true.
        /// When no report names can be read, it removes the path from the recent list, warns, and
        /// returns false.
        /// </summary>
        private bool openfile(string filename)
        {
            string[] names = null;
            // Any error while reading the file is swallowed. It ends up in the same branch as a
            // file with no reports, where names is null or empty.
            // fileName is set only once the file reads, so a failed open leaves it as it was.
            try
            {
                // GetReportInfo returns the names of the reports stored in the file, and the load
                // loop below follows that list.
                names = cReport.GetReportInfo(filename);
            }
            catch { }
            if (names == null || names.Length == 0)
            {
                DeleteRecentFile(filename);
                this.Warning(string.Format("File '{0}' cannot be opened and has been removed from the recent file list.", filename));
                return false;
            }
            else
            {
                // The status text shows the count twice and the last report's name; for a file
                // with three reports it reads Loading'3' of '3' followed by that name.
                rbnlblReady.Text = "Loading'" + names.Length.ToString() + "' of '" + names.Length.ToString() + "':'" + names[names.Length - 1] + "'";
                openFlag = 1;
                // update(true) enables the editing groups, then updategrp and updatebtn turn off
                // the ones that need a selection. The order matters because the sets overlap.
                update(true);
                updategrp(false);
                updatebtn(false);
                this.Cursor = Cursors.WaitCursor;
                this.fileName = filename;
                // Each name gets its own C1Report loaded from the file and a ReportHolder in the
                // designer list, in the order GetReportInfo returned.
                foreach (string s in names)
                {
                    report = new C1.C1Report.C1Report();
                    report.Load(fileName, s);
                    lstReports.Items.Add(new ReportHolder(report));
                }
                this.Cursor = Cursors.Default;
                // The first report is selected, and the orientation toggles below are then set
                // from the report the designer holds.
                lstReports.SelectedIndex = 0;
                rbntbtnShowgrid.Pressed = true;
                if (this.ReportDesigner.Report.Document.DefaultPageSettings.Landscape)
                {
                    rbntbtnlandscape.Pressed = true;
                    rbntbtnpotrait.Pressed = false;
                }
                else
                {
                    rbntbtnpotrait.Pressed = true;
                    rbntbtnlandscape.Pressed = false;
                }
                // If updating the recent list fails, the user is warned and the path is removed,
                // but the reports stay loaded and true is still returned.
                try { AddRecentFile(filename);
                this.fileName = filename;
                }
                catch (Exception ex)
                {
                    this.Warning(string.Format("Cannot load '{0}' because of the following error:\r\n{1}", this.fileName, ex.Message));
                    DeleteRecentFile(filename);
                }
                openFlag = 1;
                // The freshly loaded definition counts as unchanged, so leaving it at once asks
                // nothing.
                frmReportDesigner.saveUpdate = false;
                return true;
            }
        }

        #region PageLayout

        /// <summary>
        /// Sets the designer report's orientation and gives the preview pane the report document's
        /// default page settings. The view history is then reset to a single "Open Document" entry,
        /// so both history directions are disabled. The paging buttons are recomputed for the new
        /// pagination.
        /// </summary>
        private void DoSetLayoutOrientation(bool landscape)
        {
            this.ReportDesigner.Report.Layout.Orientation = landscape ? C1.C1Report.OrientationEnum.Landscape : C1.C1Report.OrientationEnum.Portrait;
            this.previewPane.PreviewPane.PageSettings = cReport.Document.DefaultPageSettings;
            previewPane.PreviewPane.ViewHistory.Clear();
            this.previewPane.PreviewPane.AddCurrentViewStateToHistory(C1.Win.C1Preview.HistorySavedActionsEnum.All, "Open Document", true);
            this.rbnmnuHistoryback.Enabled = false;
            this.rbnmnuHistorynext.Enabled = false;
            this.rbnbtnHistoryback.Enabled = false;
            this.rbnbtnHistorynext.Enabled = false;
            UpdateNavigation();
        }

        #endregion

        /// <summary>
        /// Moves the preview to the history entry stored in a menu item's Tag; an item whose Tag is
        /// not a ViewHistoryItem is ignored.
        /// </summary>
        private void DoHistoryItem(RibbonItem item)
        {
            var vhi = item.Tag as C1.Win.C1Preview.ViewHistoryItem;
            if (vhi == null)
                return;
            this.previewPane.PreviewPane.CurrentHistoryEntry = vhi;
        }

        /// <summary>
        /// Refills the forward history menu with at most ten entries after the current one, nearest
        /// first. With current index 2 and 20 entries, it lists entries 3 through 12.
        /// </summary>
        private void DoNextViewDropDown()
        {
            rbnmnuHistorynext.Items.Clear();
            for (int i = previewPane.PreviewPane.CurrentHistoryEntryIndex + 1, n = 0;
                i < previewPane.PreviewPane.ViewHistory.Count && n < 10;
                i++, n++)
            {
                C1.Win.C1Preview.ViewHistoryItem vhi = previewPane.PreviewPane.ViewHistory[i];
                var rBtn = new RibbonButton(vhi.Caption);
                rBtn.Tag = vhi;
                rbnmnuHistorynext.Items.Add(rBtn); 
                // Each button carries its entry in Tag, and rBtn_Click reads it back through
                // DoHistoryItem.
                rBtn.Click += new EventHandler(rBtn_Click);
           
            }
        }

        /// <summary>
        /// Refills the back history menu with at most ten entries before the current one, nearest
        /// first. At current index 3 it lists entries 2, 1 and 0, and at index 0 it lists nothing.
        /// </summary>
        private void DoPreviousViewDropDown()
        {
            rbnmnuHistoryback.Items.Clear();
            for (int i = previewPane.PreviewPane.CurrentHistoryEntryIndex - 1, n = 0; i >= 0 && n < 10; i--, n++)
            {
                C1.Win.C1Preview.ViewHistoryItem vhi = previewPane.PreviewPane.ViewHistory[i];
                var rBtn = new RibbonButton(vhi.Caption);
                rBtn.Tag = vhi;
                rbnmnuHistoryback.Items.Add(rBtn);
                rBtn.Click += new EventHandler(rBtn_Click);
            }
        }

        /// <summary>
        /// Returns true when the caller may drop the current definition: at once if nothing has
        /// changed, after DoSave on Yes, or directly on No. Cancel, or any other answer, returns
        /// false, and the caller leaves everything as it was.
        /// </summary>
        private bool DiscardChangesOK()
        {
            if (frmReportDesigner.saveUpdate == false) return true;
            switch (this.Ask("Would you like to save the changes you made to this file?", MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    DoSave();
                    return true;
                case DialogResult.No:
                    return true;
                case DialogResult.Cancel:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Shows a question box with the given buttons, captioned AppName, and returns the user's
        /// choice.
        /// </summary>
        private DialogResult Ask(string msg, MessageBoxButtons buttons)
        {
            return MessageBox.Show(msg, frmPreview.AppName, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Shows an OK-only information box captioned AppName.
        /// </summary>
        private void Warning(string msg)
        {
            MessageBox.Show(msg, frmPreview.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #region CommonPreview

        /// <summary>
        /// Shared by the four status-bar view toggles. It switches the pane to a custom layout,
        /// makes history record all view actions, presses only the chosen toggle, and resets the
        /// page-count toggles to One Page. History back is then enabled.
        /// </summary>
        private void rbtnPageSelect(RibbonToggleButton rtbnToggle)
        {
            previewPane.PreviewPane.PageLayout = C1.Win.C1Preview.PageLayoutEnum.Custom;
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            updatepagelayout(false);
            rtbnToggle.Pressed = true;
            this.rbntbtnOnePage.Pressed = true;
            this.rbntbtnTwoPages.Pressed = false;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
        }

        /// <summary>
        /// Shared by the page-count toggles. It presses the chosen toggle, enables history back,
        /// and makes history record only the column count.
        /// </summary>
        private void PageSelect(RibbonToggleButton rtbPageType)
        {
            rtbPageType.Pressed = true;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.Cols;
        }

        /// <summary>
        /// Shared by the fixed zoom toggles. History records the current page and view mode, back
        /// is enabled, and only the chosen toggle stays pressed.
        /// </summary>
        private void SetZoom(RibbonToggleButton rtbZoom)
        {
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.CurrentPage|C1.Win.C1Preview.HistorySavedActionsEnum.ViewMode;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            Zoomupdate(false);
            rtbZoom.Pressed = true;
        }

        #endregion

        #region ribbon_click

        /// <summary>
        /// Starts an empty definition after the unsaved-changes check and closes the preview, with
        /// closeflag 1 so that closing does not exit. Cancel at the prompt leaves the preview open
        /// and unchanged.
        /// </summary>
        private void rbnbtnNew_Click(object sender, EventArgs e)
        {
            if (this.DiscardChangesOK())
            {
                DoNew();
                closeflag = 1;
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
               
            }
        }

        /// <summary>
        /// A cancelled file dialog returns with the preview still open. Otherwise the preview
        /// closes whether or not openfile managed to load the file.
        /// </summary>
        private void rbnbtnOpen_Click(object sender, EventArgs e)
        {
            if (DiscardChangesOK())
            {
                var opendlg = new System.Windows.Forms.OpenFileDialog();
                opendlg.FileName = "*.xml";
                opendlg.Title = "Open Report Definition File";
                if (opendlg.ShowDialog() != DialogResult.OK)
                    return;
                // The current definition is cleared, as New does, before the chosen file is loaded;
                // the changes were already saved or dropped above.
                DoNew();
                this.openfile(opendlg.FileName);
                closeflag = 1;
                
            }
            else
                return;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Saves to the current file, and asks for a path only when openFlag is 0.
        /// </summary>
        private void rbnbtnSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Clearing openFlag makes DoSave ask for a new path even when a file is already open.
        /// </summary>
        private void rbnbtnSaveAs_Click(object sender, EventArgs e)
        {
            openFlag = 0;
            DoSave();
        }

        private void rbnbtnClose_Click(object sender, EventArgs e)
        {
            // The New path asks about unsaved changes itself.
            rbnbtnNew_Click(sender, e);
        }

        private void rbnbtnImport_Click(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// Renders the designer's report to a file in the format chosen by the filter entry.
        /// FilterIndex starts at 1 and follows the order of the Filter string, so the tenth entry,
        /// PDF(embedded fonts), gives PDFEmbedFonts. Any entry added to the filter needs a case at
        /// the same position.
        /// </summary>
        private void rbnbtnExport_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = this.ReportDesigner.Report.ReportName;
            savedlg.Filter = "Text Document(*.txt)|*.txt|Rich Text Format(*.rtf)|*.rtf|Compressed MetaFile(*.zip)|*.zip|Tag Image File Format(*.tif)|*.tif|RTF(fixed positioning)(*.rtf)|*.rtf|Single Page Text(*.txt)|*.txt|Microsoft Excel 2007-Open XML(*.xlsx)|*.xlsx|Microsoft Excel 97(*.xls)|*.xls|PDF(system fonts)(*.pdf)|*.pdf|PDF(embedded fonts)(*.pdf)|*.pdf|Plain HTML(*.htm)|*.htm|Paged HTML(*.htm)|*.htm|Drilldown HTML(*.htm)|*.htm";
            if (savedlg.ShowDialog() != DialogResult.OK)
                return;
        switch (savedlg.FilterIndex)
        {
            case 1:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.Text);
                break;
            case 2:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.RTF);
                break;
            case 3:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.CompressedMetafile);
                break;
            case 4:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.TIFF);
                break;
            // The fixed positioning RTF choice writes RTFLabels, and the single page text choice
            // that follows writes TextPaged.
            case 5:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.RTFLabels);
                break;
            case 6:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.TextPaged);
                break;
            case 7:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.OpenXml);
                break;
            case 8:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.Excel);
                break;
            case 9:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.PDF);
                break;
            case 10:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.PDFEmbedFonts);
                break;
            case 11:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTML);
                break;
            case 12:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTMLPaged);
                break;
            case 13:
                this.ReportDesigner.Report.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTMLDrillDown);
                break;
        }

        }


        /// <summary>
        /// Ends the whole application directly; this handler asks nothing about unsaved changes.
        /// </summary>
        private void rbnbtnexit_Click(object sender, EventArgs e)
        {
        Application.Exit();
        }

        /// <summary>
        /// Each export submenu handler shares savedlg, sets its title, default name and filter, and
        /// renders cReport, which Load set to the designer's report, in one fixed format.
        /// FilterIndex is not read, so only the first filter entry describes the file written.
        /// </summary>
        private void rbnbtnExporttoPlainHTML_Click(object sender, EventArgs e)
        {
            
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New HTML";
            savedlg.Filter = "Plain HTML(*.htm)|*.htm|Paged HTML(*.htm)|*.htm|Drilldown HTML(*.htm)|*.htm";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTML);
        }

        /// <summary>
        /// Writes PDF with fonts embedded, and lists that entry first in the filter.
        /// </summary>
        private void rbnbtnExporttoPDFembeddedfonts_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New PDF";
            savedlg.Filter = "PDF(embedded fonts)(*.pdf)|*.pdf|PDF(system fonts)(*.pdf)|*.pdf";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.PDFEmbedFonts);
        }

        /// <summary>
        /// Writes paged HTML, and lists that entry first in the filter.
        /// </summary>
        private void rbnbtnExporttoPagedHTML_Click(object sender, EventArgs e)
        {
               savedlg.Title = "Export Report To File";
               savedlg.FileName = "New HTML";
               savedlg.Filter = "Paged HTML(*.htm)|*.htm|Plain HTML(*.htm)|*.htm|Drilldown HTML(*.htm)|*.htm";
               if (DialogResult.OK == savedlg.ShowDialog())
                   this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTMLPaged);
        }

        /// <summary>
        /// Writes drilldown HTML, and lists that entry first in the filter.
        /// </summary>
        private void rbnbtnExporttoDrilldownHTML_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New HTML";
            savedlg.Filter = "Drilldown HTML(*.htm)|*.htm|Plain HTML(*.htm)|*.htm|Paged HTML(*.htm)|*.htm";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.HTMLDrillDown);
        }

        /// <summary>
        /// Writes PDF that relies on system fonts.
        /// </summary>
        private void rbnbtnExporttoPDFsystemfonts_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New PDF";
            savedlg.Filter = "PDF(system fonts)(*.pdf)|*.pdf|PDF(embedded fonts)(*.pdf)|*.pdf";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.PDF);
        }

        /// <summary>
        /// Writes the Open XML Excel format, offering .xlsx first.
        /// </summary>
        private void rbnbtnExporttoMicrosoftExcel2007OpenXML_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Excel";
            savedlg.Filter = "Microsoft Excel 2007-Open XML(*.xlsx)|*.xlsx|Microsoft Excel 97(*.xls)|*.xls";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.OpenXml);
        }

        /// <summary>
        /// Writes the Excel 97 format, offering .xls first.
        /// </summary>
        private void rbnbtnExporttoMicrosoftExcel97_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Excel";
            savedlg.Filter = "Microsoft Excel 97(*.xls)|*.xls|Microsoft Excel 2007-Open XML(*.xlsx)|*.xlsx";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.Excel);
        }

        /// <summary>
        /// Writes RTF with a single filter entry, so the extension always matches the format.
        /// </summary>
        private void rbnbtnRtf_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New RTF";
            savedlg.Filter = "Rich Text Format(*.rtf)|*.rtf";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.RTF);
        }

        /// <summary>
        /// Writes plain text with a single filter entry.
        /// </summary>
        private void rbnbtnText_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Text";
            savedlg.Filter = "Text Document(*.txt)|*.txt";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.Text);
        }

        #endregion

        #region ribbonmore_click

        /// <summary>
        /// Writes a compressed metafile, offering .zip first.
        /// </summary>
        private void rbntbnExporttoCompressedMetaFile_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Metafile";
            savedlg.Filter = "Compressed MetaFile(*.zip)|*.zip|Tag Image File Format(*.tif)|*.tif|RTF(fixed positioning)(*.)|*.rtf|Single Page Text(*.txt)|*.txt";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.CompressedMetafile);
        }

        /// <summary>
        /// Writes the single page text format, TextPaged.
        /// </summary>
        private void rbntbnExporttoSinglePageText_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Text";
            savedlg.Filter = "Single Page Text(*.txt)|*.txt|Tag Image File Format(*.tif)|*.tif|RTF(fixed positioning)(*.)|*.rtf|Compressed MetaFile(*.zip)|*.zip";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.TextPaged);
        }

        /// <summary>
        /// Writes the fixed positioning RTF format, which is RTFLabels in the format enumeration.
        /// </summary>
        private void rbntbnExporttoRTFfixedpositioning_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Rtf";
            savedlg.Filter = "RTF(fixed positioning)(*.)|*.rtf|Tag Image File Format(*.tif)|*.tif|Compressed MetaFile(*.zip)|*.zip|Single Page Text(*.txt)|*.txt";
            if (DialogResult.OK == savedlg.ShowDialog())
                this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.RTFLabels);
        }

        /// <summary>
        /// Writes TIFF, offering .tif first.
        /// </summary>
        private void rbnbtnExporttoTagImageFileFormat_Click(object sender, EventArgs e)
        {
            savedlg.Title = "Export Report To File";
            savedlg.FileName = "New Tag image file";
            savedlg.Filter = "Tag Image File Format(*.tif)|*.tif|RTF(fixed positioning)(*.)|*.rtf|Compressed MetaFile(*.zip)|*.zip|Single Page Text(*.txt)|*.txt";
        if (DialogResult.OK == savedlg.ShowDialog())
            this.cReport.RenderToFile(savedlg.FileName, C1.C1Report.FileFormatEnum.TIFF);
        }

        #endregion

        #region ribbonZoom_click

        /// <summary>
        /// Lets the pane fit a whole page to the window. The fixed zoom toggles and the track bar
        /// keep their last state.
        /// </summary>
        private void rbntbtnFittowindow_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomMode = C1.Win.C1Preview.ZoomModeEnum.FitPage;
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.CurrentPage | C1.Win.C1Preview.HistorySavedActionsEnum.ViewMode;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
        }

        #endregion

        #region ribbonzoomfactor_click

        /// <summary>
        /// Each fixed zoom sets the pane's factor (0.1 for 10 percent), presses its toggle through
        /// SetZoom, and moves the track bar to the same percent so the slider and the zoom label
        /// follow.
        /// </summary>
        private void rbntbtnZoom10_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 0.1f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 10;
        }

        private void rbntbtnZoom25_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 0.25f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 25;
        }

        private void rbntbtnZoom50_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 0.5f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 50;
        }

        private void rbntbtnZoom75_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 0.75f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 75;
        }

        private void rbntbtnZoom100_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 1;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 100;
        }

        private void rbntbtnZoom125_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 1.25f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 125;
        }

        private void rbntbtnZoom150_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 1.5f;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 150;
        }

        private void rbntbtnZoom200_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 2;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 200;
        }

        private void rbntbtnZoom500_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.ZoomFactor = 5;
            SetZoom((RibbonToggleButton)sender);
            rbntrbZoom.Value = 500;
        }

        #endregion

        #region ribbonpreviewPane_click

        /// <summary>
        /// Prints the report document on the printer chosen in a standard print dialog, which
        /// starts from the document's own printer settings. The dialog is disposed whether or not
        /// printing started.
        /// </summary>
        private void rbnbtnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();
            printDlg.PrinterSettings = cReport.Document.PrinterSettings;
            if (printDlg.ShowDialog() == DialogResult.OK)
                cReport.Document.Print();
            printDlg.Dispose();
        }

        /// <summary>
        /// PageSetup returns true when the user accepts the dialog. The preview orientation toggles
        /// are then read back from the designer's report, and the history is reset to one entry, as
        /// in DoSetLayoutOrientation.
        /// </summary>
        private void rbnbtnPageSetup_Click(object sender, EventArgs e)
        {
            if (previewPane.PreviewPane.PageSetup())
            {

                if (this.ReportDesigner.Report.Layout.Orientation == C1.C1Report.OrientationEnum.Landscape)
                {
                    rbntbtnpreviewLandscape.Pressed = true;
                    rbntbtnPreviewPortrait.Pressed = false;
                }
                else
                {
                    rbntbtnPreviewPortrait.Pressed = true;
                    rbntbtnpreviewLandscape.Pressed = false;
                }
                previewPane.PreviewPane.ViewHistory.Clear();
                this.previewPane.PreviewPane.AddCurrentViewStateToHistory(C1.Win.C1Preview.HistorySavedActionsEnum.All, "Open Document", true);
                this.rbnmnuHistoryback.Enabled = false;
                this.rbnmnuHistorynext.Enabled = false;
                this.rbnbtnHistoryback.Enabled = false;
                this.rbnbtnHistorynext.Enabled = false;
                UpdateNavigation();
            }
            else
            {

            }
        }

        /// <summary>
        /// Changes the orientation through DoSetLayoutOrientation, then keeps the two preview
        /// toggles exclusive.
        /// </summary>
        private void rbntbtnPreviewLandscape_Click(object sender, EventArgs e)
        {
            DoSetLayoutOrientation(true);
            rbntbtnpreviewLandscape.Pressed = true;
            rbntbtnPreviewPortrait.Pressed = false;
        }

        /// <summary>
        /// Same as the landscape handler, with portrait.
        /// </summary>
        private void rbntbtnPreviewPortrait_Click(object sender, EventArgs e)
        {
            DoSetLayoutOrientation(false);
            rbntbtnpreviewLandscape.Pressed = false;
            rbntbtnPreviewPortrait.Pressed = true;
        }


        /// <summary>
        /// Moves to page index 0 and shows it as a one-based number, so the page box reads 1. First
        /// and Previous are disabled, and Next and Last enabled.
        /// </summary>
        private void rbnbtnFirstpage_Click(object sender, EventArgs e)
        {

            previewPane.PreviewPane.StartPageIdx = 0;
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            if (!(previewPane.PreviewPane.StartPageIdx > 0))
            {
                this.rbnbtnPreviouspage.Enabled = false;
                this.rbnbtnFirstpage.Enabled = false;
            }
            this.rbnbtnNextpage.Enabled = true;
            this.rbnbtnLastpage.Enabled = true;
        }

        /// <summary>
        /// DoGoNextPage moves StartPageIdx forward, and the box shows it plus one. With five pages,
        /// reaching index 4 meets 4 &gt;= 4 and disables Next and Last.
        /// </summary>
        private void rbnbtnNextpage_Click(object sender, EventArgs e)
        {
            this.previewPane.PreviewPane.DoGoNextPage();
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            this.rbnbtnFirstpage.Enabled = true;
            this.rbnbtnPreviouspage.Enabled = true;
            if (previewPane.PreviewPane.StartPageIdx>=previewPane.PreviewPane.Pages.Count - 1)
            {
                this.rbnbtnNextpage.Enabled = false;
                this.rbnbtnLastpage.Enabled = false;
            }
        }

        /// <summary>
        /// Jumps to the index one below cReport.Page, which Load also shows as the page count; with
        /// Page 5 the index is 4 and the box reads 5.
        /// </summary>
        private void rbnbtnLastpage_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.StartPageIdx = (cReport.Page - 1);
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            this.rbnbtnFirstpage.Enabled = true;
            this.rbnbtnPreviouspage.Enabled = true;
            if (!(previewPane.PreviewPane.StartPageIdx < previewPane.PreviewPane.Pages.Count - 1))
            {
                this.rbnbtnNextpage.Enabled = false;
                this.rbnbtnLastpage.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors Next: DoGoPreviousPage steps back, and reaching index 0 disables First and
        /// Previous.
        /// </summary>
        private void rbnbtnPreviouspage_Click(object sender, EventArgs e)
        {
            this.previewPane.PreviewPane.DoGoPreviousPage();
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            if (!(previewPane.PreviewPane.StartPageIdx > 0))
            {
                this.rbnbtnPreviouspage.Enabled = false;
                this.rbnbtnFirstpage.Enabled = false;
            }
            this.rbnbtnNextpage.Enabled = true;
            this.rbnbtnLastpage.Enabled = true;
        }

        /// <summary>
        /// Steps one entry back in the view history. Forward is then possible, and reaching entry 0
        /// disables back.
        /// </summary>
        private void rbnbtnHistoryback_Click(object sender, EventArgs e)
        {
            this.previewPane.PreviewPane.DoGoHistoryBack();
            this.rbnmnuHistorynext.Enabled = true;
            this.rbnbtnHistorynext.Enabled = true;
            if (!(previewPane.PreviewPane.CurrentHistoryEntryIndex > 0))
            {
                this.rbnmnuHistoryback.Enabled = false;
                this.rbnbtnHistoryback.Enabled = false;
                this.rbnbtnHistorynext.Enabled = true;
            }
        }

        /// <summary>
        /// Steps one entry forward; reaching the last entry, at Count - 1, disables forward.
        /// </summary>
        private void rbnbtnHistorynext_Click(object sender, EventArgs e)
        {
            this.previewPane.PreviewPane.DoGoHistoryForward();
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            if (!(previewPane.PreviewPane.CurrentHistoryEntryIndex < previewPane.PreviewPane.ViewHistory.Count - 1))
            {
                this.rbnmnuHistorynext.Enabled = false;
                this.rbnbtnHistorynext.Enabled = false;
                this.rbnbtnHistoryback.Enabled = true;
            }
        }

        /// <summary>
        /// The menu is rebuilt each time it opens, so it lists entries relative to the current
        /// history position.
        /// </summary>
        private void rbnmnuHistorynext_DropDown(object sender, EventArgs e)
        {
            DoNextViewDropDown();
        }

        /// <summary>
        /// Rebuilt each time it opens, like the forward menu.
        /// </summary>
        private void rbnmnuHistoryback_DropDown(object sender, EventArgs e)
        {
            DoPreviousViewDropDown();
        }

        /// <summary>
        /// Handles the buttons built by the history drop-downs. It jumps to the entry, then works
        /// out both directions from the new index; with three entries, jumping to index 0 disables
        /// back and leaves forward enabled.
        /// </summary>
        private void rBtn_Click(object sender, EventArgs e)
        {
            DoHistoryItem(((RibbonItem)sender));
            this.rbnmnuHistorynext.Enabled = true;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            this.rbnbtnHistorynext.Enabled = true;
            if (!(previewPane.PreviewPane.CurrentHistoryEntryIndex > 0))
            {
                this.rbnmnuHistoryback.Enabled = false;
                this.rbnbtnHistoryback.Enabled = false;
            }
            if (!(previewPane.PreviewPane.CurrentHistoryEntryIndex < previewPane.PreviewPane.ViewHistory.Count - 1))
            {
                this.rbnmnuHistorynext.Enabled = false;
                this.rbnbtnHistorynext.Enabled = false;
            }
        }

        /// <summary>
        /// Shows one column of pages in continuous mode and marks Continuous on the status bar;
        /// PageSelect then limits history to the column count.
        /// </summary>
        private void rbntbtnOnePage_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Cols = 1;
            rbntbtnTwoPages.Pressed = false;
            previewPane.PreviewPane.Continuous = true;
            previewPane.PreviewPane.PageLayout = C1.Win.C1Preview.PageLayoutEnum.Custom;
            updatepagelayout(false);
            rbntbtnContiunouspage.Pressed = true;
            this.PageSelect((RibbonToggleButton)sender);

        }

        /// <summary>
        /// Two columns; the status-bar view toggles are all released.
        /// </summary>
        private void rbntbtnTwoPages_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Cols = 2;
            rbntbtnOnePage.Pressed = false;
            updatepagelayout(false);
            this.PageSelect((RibbonToggleButton)sender);
        }

        /// <summary>
        /// Four columns; the other page-count toggles are released.
        /// </summary>
        private void rbntbtnFourpages_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Cols = 4;
            rbntbtnOnePage.Pressed = false;
            rbntbtnTwoPages.Pressed = false;
            rbntbtnEightpages.Pressed = false;
            rbntbtnTwelvepages.Pressed = false;
            this.PageSelect((RibbonToggleButton)sender);
        }

        /// <summary>
        /// Twelve columns; the other page-count toggles are released before Cols changes.
        /// </summary>
        private void rbntbtnTwelvepages_Click(object sender, EventArgs e)
        {
            rbntbtnOnePage.Pressed = false;
            rbntbtnTwoPages.Pressed = false;
            rbntbtnFourpages.Pressed = false;
            rbntbtnEightpages.Pressed = false;
            previewPane.PreviewPane.Cols = 12;

            this.PageSelect((RibbonToggleButton)sender);
        }

        /// <summary>
        /// Eight columns; the other page-count toggles are released.
        /// </summary>
        private void rbntbtnEightpages_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Cols = 8;
            rbntbtnOnePage.Pressed = false;
            rbntbtnTwoPages.Pressed = false;
            rbntbtnFourpages.Pressed = false;
            rbntbtnTwelvepages.Pressed = false;

            this.PageSelect((RibbonToggleButton)sender);
        }

        /// <summary>
        /// Shows the search panel, which the designer file docks to the right and starts hidden.
        /// </summary>
        private void rbnbtnFind_Click(object sender, EventArgs e)
        {
            this.previewPane.PreviewTextSearchPanel.Visible = true;
        }

        /// <summary>
        /// Hand and text select are exclusive mouse modes; each handler presses its own toggle and
        /// releases the other.
        /// </summary>
        private void rbntbtnHandtool_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.MouseMode = C1.Win.C1Preview.MouseModeEnum.HandTool;
            this.rbntbtnHandtool.Pressed = true;
            this.rbntbtnTextselecttool.Pressed = false;
        }

        private void rbntbtnTextselecttool_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.MouseMode = C1.Win.C1Preview.MouseModeEnum.SelectTextTool;
            rbntbtnHandtool.Pressed = false;
            rbntbtnTextselecttool.Pressed = true;
        }

        /// <summary>
        /// Brings the page box, history options and paging buttons in line with StartPageIdx after
        /// a thumbnail click.
        /// </summary>
        private void PreviewThumbnailView_Click(object sender, EventArgs e)
        {
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;  
            UpdateNavigation();
        }

        /// <summary>
        /// Returns to the designer. closeflag 1 keeps frmPreview_FormClosing from exiting, and the
        /// designer's orientation toggles are set from its report, whose orientation this form can
        /// change.
        /// </summary>
        private void rbnbtnClosepreview_Click(object sender, EventArgs e)
        {
            closeflag = 1;
            if (this.ReportDesigner.Report.Document.DefaultPageSettings.Landscape)
            {
                rbntbtnlandscape.Pressed = true;
                rbntbtnpotrait.Pressed = false;
            }
            else
            {
                rbntbtnpotrait.Pressed = true;
                rbntbtnlandscape.Pressed = false;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The status-bar view handlers set only Continuous here; rbtnPageSelect makes the layout
        /// custom and presses the toggle.
        /// </summary>
        private void rbntbtnSinglepage_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Continuous = false;
            this.rbtnPageSelect((RibbonToggleButton)sender);
        }

        private void rbntbtnContiunouspage_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Continuous = true;
            this.rbtnPageSelect((RibbonToggleButton)sender);
        }

        private void rbntbtnPagesfacing_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Continuous = false;
            this.rbtnPageSelect((RibbonToggleButton)sender);
        }

        private void rbntbtnPagesfacingcontiunous_Click(object sender, EventArgs e)
        {
            previewPane.PreviewPane.Continuous = true;
            this.rbtnPageSelect((RibbonToggleButton)sender);
        }
        #endregion

        /// <summary>
        /// Prepares the preview when the form opens. cReport is switched to the designer's report
        /// first, so every later use of cReport, here and in the handlers, acts on that report. If
        /// the report is still rendering, rendering is cancelled and the rest of the setup is
        /// skipped. Any exception shows a warning instead.
        /// </summary>
        private void frmPreview_Load(object sender, EventArgs e)
        {
            try
            {
                cReport = this.ReportDesigner.Report;
                rbnlblReady.Text = string.Format("Rendering' {0}'.....", this.ReportDesigner.Report.ReportName);
                this.Text = "ReportDesigner -" + fileName;
                // History starts empty, so its first entries come from this preview.
                previewPane.PreviewPane.ViewHistory.Clear();
                if (cReport.IsBusy)
                {
                    cReport.Cancel = true;
                }
                else
                {
                    rbnlblReport.Text = @"Report:" + this.ReportDesigner.Report.ReportName??"";
                    this.previewPane.PreviewPane.Document = cReport;

                    // StartPageIdx is zero-based, so the box shows it plus one.
                    int pageno = previewPane.PreviewPane.StartPageIdx;
                    pageno++;
                    txtPageno.Text = pageno.ToString();
                    if (this.ReportDesigner.Report.Document.DefaultPageSettings.Landscape)
                    {
                        rbntbtnpreviewLandscape.Pressed = true;
                        rbntbtnPreviewPortrait.Pressed = false;
                    }
                    else
                    {
                        rbntbtnPreviewPortrait.Pressed = true;
                        rbntbtnpreviewLandscape.Pressed = false;
                    }

                    // Starts at 100 percent, and the track bar and the toggles are moved to match.
                    previewPane.PreviewPane.ZoomFactor = 1;
                    rbntrbZoom.Value = 100;
                    Zoomupdate(false);
                    rbntbtnZoom100.Pressed = true;
                    rbntbtnOnePage.Pressed = true;

                    rbntbtnHandtool.Pressed = true;
                    rbntbtnContiunouspage.Pressed = true;
                    // All four history items start disabled; each handler that changes the view
                    // enables back.
                    rbnmnuHistoryback.Enabled = false;
                    rbnmnuHistorynext.Enabled = false;
                    rbnbtnHistoryback.Enabled = false;
                    rbnbtnHistorynext.Enabled = false;
                    UpdateNavigation();
                  
                    InitRecentFiles();
                    
                    rbnlblReady.Text = "Ready";
                    // The page label uses cReport.Page as the count, for example "Of 5".
                    this.lblPageno.Text = "Of " + cReport.Page.ToString();
                }
            }
            catch
            {
                this.Warning(string.Format("Unable to load"));
            }

        }


        /// <summary>
        /// KeyPreview is on, so this form sees keys before its controls. KeyCode and Modifiers are
        /// combined into one value, so Ctrl+S arrives as Keys.S | Keys.Control. Each shortcut runs
        /// its ribbon handler only while that item is enabled, and then marks the key as handled.
        /// </summary>
        private void frmPreview_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode | e.Modifiers)
            {
                // Escape only cancels a render in progress; otherwise it is left unhandled.
                case Keys.Escape:
                    if (cReport.IsBusy)
                    {
                        cReport.Cancel = true;
                        e.Handled = true;
                      
                    }
                    break;
                case Keys.N | Keys.Control:
                    if (rbnbtnNew.Enabled)
                    {
                        this.rbnbtnNew_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.O | Keys.Control:
                    if (this.rbnbtnOpen.Enabled)
                    {
                        this.rbnbtnOpen_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.S | Keys.Control:
                    if (this.rbnbtnSave.Enabled)
                    {
                        this.rbnbtnSave_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.P | Keys.Control:
                    if (this.rbnbtnPrint.Enabled)
                    {
                        this.rbnbtnPrint_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // Alt+Left and the browser back key share the history back path, which runs only
                // while the back menu is enabled.
                case Keys.Left | Keys.Alt:
                case Keys.BrowserBack:
                    if (this.rbnmnuHistoryback.Enabled)
                    {
                        this.rbnbtnHistoryback_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // Alt+Right and the browser forward key share the forward path, which runs only
                // while the forward menu is enabled.
                case Keys.Right | Keys.Alt:
                case Keys.BrowserForward:
                    if (rbnmnuHistorynext.Enabled)
                    {
                        rbnbtnHistorynext_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
                // F3 and Ctrl+F both show the search panel.
                case Keys.F3:
                case Keys.F | Keys.Control:
                    if (this.rbnbtnFind.Enabled)
                    {
                        this.rbnbtnFind_Click(sender, e);
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void frmPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // closeflag is 0 until a path in this form ends it for the designer (new, open,
            // recent file, close preview). Closing the window before that ends the whole
            // application once: closeflag 1 keeps the closing that Application.Exit raises again
            // on this form from exiting once more.
            if (closeflag == 0) { closeflag = 1; Application.Exit(); }
        }

        /// <summary>
        /// Both key events in the thumbnail list bring the page box and paging buttons in line with
        /// StartPageIdx, as a click does.
        /// </summary>
        private void PreviewThumbnailView_KeyUp(object sender, KeyEventArgs e)
        {
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;
            UpdateNavigation();
        }

        private void PreviewThumbnailView_KeyDown(object sender, KeyEventArgs e)
        {
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;        
            UpdateNavigation();
        }

        /// <summary>
        /// The pane and thumbnails are refreshed before StartPageIdx is read; then the page box and
        /// paging buttons are updated as for a thumbnail click.
        /// </summary>
        private void previewPane_PreviewThumbnailView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            previewPane.Refresh();
            previewPane.PreviewThumbnailView.Refresh();
            int pageno = previewPane.PreviewPane.StartPageIdx;
            pageno++;
            txtPageno.Text = pageno.ToString();
            previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.All;
            this.rbnmnuHistoryback.Enabled = true;
            this.rbnbtnHistoryback.Enabled = true;

            UpdateNavigation();
        }

        private void previewPane_PreviewThumbnailView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            this.lblPageno.Text = "Of " + previewPane.PreviewThumbnailView.Items.Count.ToString();
            if (!(previewPane.PreviewPane.StartPageIdx > 0))
            {
                this.rbnbtnPreviouspage.Enabled = false;
                this.rbnbtnFirstpage.Enabled = false;
            }
            else
            {
                this.rbnbtnPreviouspage.Enabled = true;
                this.rbnbtnFirstpage.Enabled = true;
            }

            if (!(previewPane.PreviewPane.StartPageIdx < previewPane.PreviewPane.Pages.Count - 1))
            {
                this.rbnbtnNextpage.Enabled = false;
                this.rbnbtnLastpage.Enabled = false;
            }
            else
            {
                this.rbnbtnNextpage.Enabled = true;
                this.rbnbtnLastpage.Enabled = true;
            }
        }

        /// <summary>
        /// Both ribbon layout events place the preview pane again through DosizeUpdate.
        /// </summary>
        private void ribbonQuikAcssToolbar_PositionChanged(object sender, EventArgs e)
        {
            DosizeUpdate();
        }

        private void ribbonHeader_MinimizedChanged(object sender, EventArgs e)
        {
            DosizeUpdate();
        }

        #region zoomtrac

        /// <summary>
        /// Turns a track bar percent into the pane's zoom factor, so 75 becomes 0.75. While the
        /// report renders, moving the slider only cancels rendering and the zoom stays as it was.
        /// Otherwise history records the page and view mode, and back is enabled.
        /// </summary>
        private void rbntrbZoom_ValueChanged(object sender, EventArgs e)
        {
            if (cReport.IsBusy)
            {
                cReport.Cancel = true;
            }
            else
            {
                rbnlblZoom.Text = rbntrbZoom.Value.ToString() + "%";
                previewPane.PreviewPane.ZoomFactor = (rbntrbZoom.Value / 100f);
                previewPane.PreviewPane.HistoryOptions.SavedActions = C1.Win.C1Preview.HistorySavedActionsEnum.CurrentPage | C1.Win.C1Preview.HistorySavedActionsEnum.ViewMode;
                this.rbnmnuHistoryback.Enabled = true;
                this.rbnbtnHistoryback.Enabled = true;
                // When the factor equals one of the fixed presets, only that preset's toggle is
                // pressed, and the track bar is set to the value it already holds. A value such as
                // 30 matches none of them and leaves the toggles as they were.
                if (previewPane.PreviewPane.ZoomFactor == 0.1f)
                {
                    this.rbntrbZoom.Value = 10;
                    Zoomupdate(false);
                    this.rbntbtnZoom10.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 0.25f)
                {
                    rbntrbZoom.Value = 25;
                    Zoomupdate(false);
                    rbntbtnZoom25.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 0.5f)
                {
                    rbntrbZoom.Value = 50;
                    Zoomupdate(false);
                    rbntbtnZoom50.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 0.75f)
                {
                    rbntrbZoom.Value = 75;
                    Zoomupdate(false);
                    rbntbtnZoom75.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 1)
                {
                    rbntrbZoom.Value = 100;
                    Zoomupdate(false);
                    rbntbtnZoom100.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 1.25f)
                {
                    rbntrbZoom.Value = 125;
                    Zoomupdate(false);
                    rbntbtnZoom125.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 1.5f)
                {
                    rbntrbZoom.Value = 150;
                    Zoomupdate(false);
                    rbntbtnZoom150.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 2)
                {
                    rbntrbZoom.Value = 200;
                    Zoomupdate(false);
                    rbntbtnZoom200.Pressed = true;
                }
                if (previewPane.PreviewPane.ZoomFactor == 5)
                {
                    rbntrbZoom.Value = 500;
                    Zoomupdate(false);
                    rbntbtnZoom500.Pressed = true;
                }
            }
        }

        #endregion
    }
}
