/*
 * Drives the Report Designer window end to end under xUnit: each test starts the form, presses
 * ribbon items and command links by name through Ui, and answers the dialogs those presses raise
 * with the answers passed to Ui.Run after the action, taken in the order the dialogs appear.
 * Layouts are written as XML files under a per-run temporary folder and checked by reading them
 * back with C1Report, by the names in the layout list, and by the static saveUpdate and
 * recentFiles of frmReportDesigner. Since those statics outlive a form, Start clears saveUpdate
 * before each new window and the recent-files test puts the stored list back when it ends. Several
 * tests first build a two-layout file with SaveTwoLayouts and then reopen it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1Ribbon;
using Xunit;

namespace ReportDesigner.Tests
{
    public class ReportDesignerTests
    {
        /// <summary>
        /// One folder per test run, named with a new GUID, so paths from earlier runs never
        /// collide; every FileIn path lies inside it.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rd-layouts-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Starts the Report Designer as the program does (a fresh start has no unsaved changes).</summary>
        static frmReportDesigner Start()
        {
            // saveUpdate is static, so a value left true by an earlier test would otherwise carry
            // into this window and change which prompts it raises.
            frmReportDesigner.saveUpdate = false;
            var form = new frmReportDesigner();
            form.Show();
            return form;
        }

        /// <summary>
        /// Finds the member named item on owner, whether a control, ribbon item or command link,
        /// and clicks it.
        /// </summary>
        static void Click(object owner, string item) { Ui.Click(Ui.Get<object>(owner, item)); }

        static string[] Names(frmReportDesigner form)
        {
            // Layout names in list order, so the asserts check order as well as content.
            return Ui.Get<ListBox>(form, "lstReports").Items.Cast<ReportHolder>().Select(h => h.Report.ReportName).ToArray();
        }

        /// <summary>
        /// FileIn("save") gives save.xml inside Dir; tests pass these paths as the file-dialog
        /// answers.
        /// </summary>
        static string FileIn(string name) { return Path.Combine(Dir, name + ".xml"); }

        /// <summary>Two new layouts saved through Save As (its dialog answered by the test).</summary>
        static frmReportDesigner SaveTwoLayouts()
        {
            var form = Start();
            Click(form, "CommandLinkNewReport");
            Click(form, "CommandLinkNewReport");
            Click(form, "rbnbtnSaveas");
            return form;
        }

        [Fact]
        public void NewReportAddsALayoutWithItsSections()
        {
            Ui.Run(() =>
            {
                // Built directly rather than through Start, so saveUpdate keeps whatever earlier
                // tests left; the single No answer goes to File, New.
                var form = new frmReportDesigner();
                form.Show();
                Ui.Click(Ui.Get<object>(form, "CommandLinkNewReport"));
                var list = Ui.Get<ListBox>(form, "lstReports");
                Assert.Single(list.Items);
                var report = ((ReportHolder)list.Items[0]).Report;
                Assert.Equal("New Report", report.ReportName);
                Assert.True(report.Sections[SectionTypeEnum.PageFooter].Visible);
                // OrderBy is stable, so this moves titleLbl first and keeps the two footer fields
                // in their stored order.
                Assert.Equal(new[] { "titleLbl", "ftrLeft", "ftrRight" }, report.Fields.Cast<Field>().Select(f => f.Name).OrderBy(n => n == "titleLbl" ? 0 : 1).ToArray());
                Ui.Click(Ui.Get<object>(form, "rbnbtnNew"));  // File, New: the changes dropped (No), a new layout
                Assert.Equal(new[] { "New Report" }, Names(form));
                // A different report object in the designer shows the old layout was replaced, not
                // just renamed.
                Assert.NotSame(report, Ui.Get<C1.Win.C1ReportDesigner.C1ReportDesigner>(form, "ReportDesigner").Report);
            }, Ui.Button("No"));
        }

        [Fact]
        public void FormatFromTheDatabaseOpensFromTheOpenFileMenuAndIsSavedBack()
        {
            // A random eight-character alias keeps this test's rows apart from other formats; name
            // and other are two formats stored under it.
            string path = FileIn("stored"), alias = "T" + Guid.NewGuid().ToString("N").Substring(0, 8), name = "Stored " + alias, other = "Other " + alias;
            // Matched by position with the values given to uspFormatAdd: "Test formats" becomes
            // FormatName and each format's own name becomes TranName.
            string[] keys = { "Format", "FormatName", "UserID", "TranName", "Alias", "IsDefault" };
            // Reads the Format column of the first row returned for the alias and a format name.
            Func<string, string> stored = n => SystemClass.GlobalConnection.GetDataTable("uspGetFormatByTranName",
                new[] { "TranAlias", "FormatName" }, new object[] { alias, n }).Rows[0]["Format"].ToString();
            Ui.Run(() =>
            {
                SaveTwoLayouts().Dispose();
                // Renaming the second layout in the saved text checks that an accented name
                // survives the database round trip.
                string text = File.ReadAllText(path).Replace("New Report 1", "Nouveau Café");  // accented layout name
                foreach (var n in new[] { name, other })
                    SystemClass.GlobalConnection.ExecuteSPReturn("uspFormatAdd", keys, new object[] { text, "Test formats", 1, n, alias, false });
                var form = Start();
                // File, then Open File, then the format's group: each opens as the mouse reaches it
                Ui.Get<ToolStripDropDownMenu>(Ui.Get<RibbonApplicationMenu>(form, "rbnApmnu"), "Menu").Show(form, 0, 0);
                var open = Ui.Get<RibbonSplitButton>(form, "splitbtnOpen");
                // The group is found by the alias as its Name, while its Text shows the
                // FormatName.
                var split = (RibbonSplitButton)open.Items.Single(i => i.Name == alias);
                Assert.Equal("Test formats", split.Text);
                // Opening the first view of each drop-down builds the entries clicked next.
                foreach (var menu in new[] { open, split })
                    Ui.Get<System.Collections.IEnumerable>(menu, "Views").Cast<ToolStripDropDownItem>().First().ShowDropDown();
                Ui.Click(split.Items.Single(i => i.Text == name));
                Assert.Equal(new[] { "New Report", "Nouveau Café" }, Names(form));
                // The Yes answer confirms removal of the selected first layout, leaving only
                // "Nouveau Café".
                Click(form, "CommandLinkDeleteReport");
                Ui.Click(split.Items.Single(i => i.Text == other));  // Cancel keeps the open format
                // Save writes into the row of the format that was opened, so only name changes
                // while other keeps both layouts.
                Click(form, "rbnbtnSave");
                // Parses a stored row's XML and lists its layout names in stored order.
                Func<string, string[]> saved = n => { var x = new System.Xml.XmlDocument(); x.LoadXml(stored(n)); return new C1Report().GetReportInfo(x); };
                Assert.Equal(new[] { "Nouveau Café" }, saved(name));
                Assert.Equal(new[] { "New Report", "Nouveau Café" }, saved(other));
                Click(form, "CommandLinkNewReport");
                // The new layout was appended, which is why it comes last in the row written by
                // the preview.
                Click(form, "rbnbtnPreview");       // the preview's Save writes the format's row
                Assert.Equal(new[] { "Nouveau Café", "New Report" }, saved(name));
                Click(form, "rbnbtnSaveas");
                Click(form, "rbnbtnClose");
                Assert.True(File.Exists(FileIn("stored copy")));  // the file chosen in Save As stays
            }, Ui.File(path), Ui.Button("Yes"), Ui.Button("Cancel"), Ui.Form<frmPreview>(p => p.BeginInvoke((Action)(() =>
            {
                Click(p, "rbnbtnSave");
                Click(p, "rbnbtnClosepreview");
            }))), Ui.File(FileIn("stored copy")));
        }

        [Fact]
        public void CloseImportAndExitAskBeforeDroppingUnsavedChanges()
        {
            string path = FileIn("import");
            // Answers in order: Save As file, Cancel for Ctrl+N, Cancel then No for the two Close
            // clicks, No and the file for Import, Cancel for Exit, No for Close.
            Ui.Run(() =>
            {
                SaveTwoLayouts().Dispose();
                var form = Start();
                Click(form, "CommandLinkNewReport");
                Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.N));  // Cancel keeps the layout
                Click(form, "rbnbtnClose");  // Cancel keeps the layout
                Assert.Single(Names(form));
                Click(form, "rbnbtnClose");  // No drops it
                Assert.Empty(Names(form));
                Click(form, "CommandLinkNewReport");
                Click(form, "rbnbtnImport");  // No, then the file
                // The list holds just the file's two layouts, with no third entry for the unsaved
                // layout that was there before.
                Assert.Equal(new[] { "New Report", "New Report 1" }, Names(form));
                Assert.True(frmReportDesigner.saveUpdate);  // an import is unsaved
                Click(form, "rbnbtnExit");  // Cancel keeps the window open
                Assert.True(form.Visible);
                form.Close();  // No closes it
                Assert.False(form.Visible);
            }, Ui.File(path), Ui.Button("Cancel"), Ui.Button("Cancel"), Ui.Button("No"), Ui.Button("No"), Ui.File(path), Ui.Button("Cancel"), Ui.Button("No"));
        }

        [Fact]
        public void BackgroundPictureIsSetOnTheLayout()
        {
            string picture = Path.Combine(Dir, "back.png");
            // A 40 by 30 picture, so the size read back from Layout.Picture identifies it.
            using (var bitmap = new System.Drawing.Bitmap(40, 30)) bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            Ui.Run(() =>
            {
                var form = Start();
                Click(form, "CommandLinkNewReport");
                // Cleared after the new layout, so the later true shows that setting the picture
                // alone marks the work unsaved.
                frmReportDesigner.saveUpdate = false;
                Click(form, "rbnbtnBackPicture");
                var layout = Ui.Get<C1.Win.C1ReportDesigner.C1ReportDesigner>(form, "ReportDesigner").Report.Layout;
                Assert.Equal(new System.Drawing.Size(40, 30), ((System.Drawing.Image)layout.Picture).Size);
                Assert.True(frmReportDesigner.saveUpdate);
            }, Ui.File(picture));
        }

        [Fact]
        public void ShortcutKeysReachTheLayoutListOutsideTheDesignSurface()
        {
            Ui.Run(() =>
            {
                var form = Start();
                // With the list focused, the keys are meant for layout handling rather than the
                // design surface.
                Ui.Get<ListBox>(form, "lstReports").Focus();
                foreach (var keys in new[] { Keys.Control | Keys.Shift | Keys.N, Keys.Control | Keys.C, Keys.Control | Keys.V, Keys.Control | Keys.X, Keys.Delete })
                    Ui.Call(form, "OnKeyDown", new KeyEventArgs(keys));
                Assert.Empty(Names(form));  // new, copy, paste the copy, cut the selected first, delete the copy
                // The delete confirmation names "New Report 1", the pasted copy, which Yes
                // removes.
                Assert.Contains(Ui.Messages, m => m.Contains("delete the 'New Report 1' report"));
            }, Ui.Button("Yes"));
        }

        [Fact]
        public void OpenListsTheLayoutsOfASavedFileAndAddsItToRecentFiles()
        {
            // Given twice: once to Save As, then to Open.
            string path = FileIn("open");
            Ui.Run(() =>
            {
                SaveTwoLayouts().Dispose();
                var form = Start();
                Click(form, "rbnbtnOpen");
                Assert.Equal(new[] { "New Report", "New Report 1" }, Names(form));
                var list = Ui.Get<ListBox>(form, "lstReports");
                // Open selects the first layout; moving the selection loads the other into the
                // designer.
                Assert.Equal(0, list.SelectedIndex);
                list.SelectedIndex = 1;
                Assert.Equal("New Report 1", Ui.Get<C1.Win.C1ReportDesigner.C1ReportDesigner>(form, "ReportDesigner").Report.ReportName);
                // The title joins "Report Designer -" and the path with no space.
                Assert.Equal("Report Designer -" + path, form.Text);
                Assert.Equal(path, frmReportDesigner.recentFiles[0]);
                var menu = Ui.Get<RibbonApplicationMenu>(form, "rbnApmnu");
                // The opened path is first in recentFiles and appears in the menu's right pane
                // with the path as its Tag.
                Assert.Contains(menu.RightPaneItems, i => (i.Tag as string) == path);
            }, Ui.File(path), Ui.File(path));
        }

        [Fact]
        public void SaveAsWritesAFileThatLoadsWithTheLayoutsAndFieldsAndSaveRewritesIt()
        {
            // Only two file answers: Save As uses path, and the later Save of a never-saved layout
            // uses other, so Save on an opened file asks for no file.
            string path = FileIn("save"), other = FileIn("save-new");
            Ui.Run(() =>
            {
                var form = SaveTwoLayouts();
                var report = new C1Report();
                // GetReportInfo lists the layout names in file order.
                Assert.Equal(new[] { "New Report", "New Report 1" }, report.GetReportInfo(path));

                Ui.Get<ListBox>(form, "lstReports").SelectedIndex = 0;
                Click(form, "CommandLinkMoveReportDown");
                Click(form, "rbnbtnSave");
                Assert.Equal(new[] { "New Report 1", "New Report" }, new C1Report().GetReportInfo(path));
                Assert.Equal("Report Designer -" + path, form.Text);

                // No button answer is queued, so Close straight after Save raises no question.
                Click(form, "rbnbtnClose");
                Click(form, "CommandLinkNewReport");
                Click(form, "rbnbtnSave");  // a layout never saved: Save asks for its file
                Assert.Equal(new[] { "New Report" }, new C1Report().GetReportInfo(other));
                Assert.Equal("Report Designer -" + other, form.Text);
            }, Ui.File(path), Ui.File(other));
        }

        [Fact]
        public void ExportCopiesTheDefinitionToTheChosenFile()
        {
            // Two exports, before and after deleting a field, each answered with its own file.
            string path = FileIn("export"), edited = FileIn("export-edited");
            Ui.Run(() =>
            {
                var form = Start();
                Click(form, "CommandLinkNewReport");
                Click(form, "rbnbtnExport");
                var report = new C1Report();
                report.Load(path, "New Report");
                Assert.Equal("New Report", Ui.Field(report, "titleLbl").Text);
                var designer = Ui.Get<C1.Win.C1ReportDesigner.C1ReportDesigner>(form, "ReportDesigner");
                // Selecting titleLbl makes the delete button remove that field.
                designer.SelectedFields = new[] { Ui.Field(designer.Report, "titleLbl") };
                Click(form, "rbnbtnDel");  // an edit not saved yet goes into the export too
                Click(form, "rbnbtnExport");
                report = new C1Report();
                report.Load(edited, "New Report");
                Assert.Null(Ui.Field(report, "titleLbl"));
                Assert.NotNull(Ui.Field(report, "ftrLeft"));
                Assert.True(frmReportDesigner.saveUpdate);  // still unsaved
            }, Ui.File(path), Ui.File(edited));
        }

        [Fact]
        public void ReportListCopyPasteCutAndDelete()
        {
            Ui.Run(() =>
            {
                var form = Start();
                var list = Ui.Get<ListBox>(form, "lstReports");
                Click(form, "CommandLinkNewReport");
                Click(form, "CommandLinkCopyReport");
                Click(form, "CommandLinkPasteReport");
                Assert.Equal(new[] { "New Report", "New Report 1" }, Names(form));
                // Paste makes a separate copy rather than sharing the report object.
                Assert.NotSame(((ReportHolder)list.Items[0]).Report, ((ReportHolder)list.Items[1]).Report);
                // The copy keeps all three fields of the new layout.
                Assert.Equal(3, ((ReportHolder)list.Items[1]).Report.Fields.Cast<Field>().Count());

                list.SelectedIndex = 0;
                Click(form, "CommandLinkCutReport");
                Assert.Equal(new[] { "New Report 1" }, Names(form));
                Click(form, "CommandLinkPasteReport");
                // A cut layout pastes at the end and keeps its name, since nothing else is called
                // "New Report" by then.
                Assert.Equal(new[] { "New Report 1", "New Report" }, Names(form));

                list.SelectedIndex = 1;
                Click(form, "CommandLinkDeleteReport");
                Assert.Equal(new[] { "New Report 1" }, Names(form));
                Assert.Contains(Ui.Messages, m => m.Contains("delete the 'New Report' report"));
            }, Ui.Button("Yes"));
        }

        [Fact]
        public void ReportListMovesLayoutsUpAndDown()
        {
            Ui.Run(() =>
            {
                var form = Start();
                var list = Ui.Get<ListBox>(form, "lstReports");
                for (int i = 0; i < 3; i++) Click(form, "CommandLinkNewReport");
                list.SelectedIndex = 0;
                Click(form, "CommandLinkMoveReportDown");
                Assert.Equal(new[] { "New Report 1", "New Report", "New Report 2" }, Names(form));
                // The selection follows the moved layout, so a second Move Down acts on the same
                // one.
                Assert.Equal(1, list.SelectedIndex);
                Click(form, "CommandLinkMoveReportDown");
                Assert.Equal(new[] { "New Report 1", "New Report 2", "New Report" }, Names(form));
                // With the last layout selected, Move Down is disabled.
                Assert.False(Ui.Get<C1.Win.C1Command.C1Command>(form, "cMoveReportDown").Enabled);
                Click(form, "CommandLinkMoveReportUp");
                Assert.Equal(new[] { "New Report 1", "New Report", "New Report 2" }, Names(form));
                Assert.Equal(1, list.SelectedIndex);
            });
        }

        [Fact]
        public void AnEmptyLayoutNameIsMadeUnique()
        {
            Ui.Run(() =>
            {
                var form = Start();
                var list = Ui.Get<ListBox>(form, "lstReports");
                Click(form, "CommandLinkNewReport");
                var report = ((ReportHolder)list.Items[0]).Report;
                report.ReportName = "";
                Ui.Call(form, "EnsureUniqueName", report);
                // An empty name becomes "Report 1" rather than staying blank.
                Assert.Equal("Report 1", report.ReportName);
            });
        }

        [Fact]
        public void RecentFilesKeepTheNewestFirstBoundedAndSaved()
        {
            var files = Enumerable.Range(0, 12).Select(i => FileIn("recent" + i)).ToArray();
            // The user's stored list is put back in the finally block even when an assert fails.
            var before = AppSettings.LoadList("recentfiles");   // the user's list, put back at the end
            try { Ui.Run(() =>
            {
                // An empty list, so only this test's paths are present.
                AppSettings.SaveList("recentfiles", new System.Collections.ArrayList());  // as a first start has it
                var form = SaveTwoLayouts();
                // Copies of the saved file, so every path names a real two-layout file.
                foreach (var f in files.Skip(1)) File.Copy(files[0], f);
                foreach (var f in files) Ui.Call(form, "AddRecentFile", f);
                int max = Ui.Get<int>(form, "MaxRecentFilesCount");
                // Twelve paths added oldest first come back newest first; with files[0] and
                // files[1] gone, the bound is at most ten.
                Assert.Equal(Enumerable.Reverse(files).Take(max), frmReportDesigner.recentFiles.Cast<string>().Take(max));
                Assert.DoesNotContain(files[0], frmReportDesigner.recentFiles.Cast<string>());
                Assert.DoesNotContain(files[1], frmReportDesigner.recentFiles.Cast<string>());
                // Each change is also written to the stored settings.
                Assert.Equal(frmReportDesigner.recentFiles, AppSettings.LoadList("recentfiles"));

                // Adding a listed path again moves it to the front without a second entry.
                Ui.Call(form, "AddRecentFile", files[5]);
                Assert.Equal(files[5], frmReportDesigner.recentFiles[0]);
                Assert.Single(frmReportDesigner.recentFiles.Cast<string>(), f => f == files[5]);

                var menu = Ui.Get<RibbonApplicationMenu>(form, "rbnApmnu");
                var item = menu.RightPaneItems.First(i => (i.Tag as string) == files[7]);
                // files[7] is a copy of files[0], so clicking its entry opens the two saved
                // layouts.
                Ui.Click(item);
                Assert.Equal(new[] { "New Report", "New Report 1" }, Names(form));
                Assert.Equal("Report Designer -" + files[7], form.Text);

                // Removal clears each path from both the stored list and the menu.
                foreach (var f in files) Ui.Call(form, "DeleteRecentFile", f);
                Assert.DoesNotContain(AppSettings.LoadList("recentfiles").Cast<string>(), f => files.Contains(f));
                Assert.DoesNotContain(menu.RightPaneItems, i => files.Contains(i.Tag as string));
            }, Ui.File(files[0])); }
            finally { AppSettings.SaveList("recentfiles", before); }
        }

        [Fact]
        public void OpeningAFileWithNoReportWarns()
        {
            string empty = FileIn("empty"), text = Path.Combine(Dir, "notes.xml"), good = FileIn("good");
            File.WriteAllText(empty, "<Reports/>");
            File.WriteAllText(text, "not a report definition");
            // Answers in order: good for Save As and the first Open, empty plus OK for its
            // warning, good again, then text plus OK.
            Ui.Run(() =>
            {
                SaveTwoLayouts().Dispose();
                var form = Start();
                Click(form, "rbnbtnOpen");
                Click(form, "rbnbtnOpen");
                // Opening a file with no layout warns and leaves the list empty, even after good
                // was open.
                Assert.Empty(Names(form));
                Click(form, "rbnbtnOpen");
                Click(form, "rbnbtnOpen");
                Assert.Empty(Names(form));
                Assert.Equal(2, Ui.Messages.Count(m => m.Contains("no report in file")));
                // A file that held no report is never added to the recent files.
                Assert.DoesNotContain(text, frmReportDesigner.recentFiles.Cast<string>());
            }, Ui.File(good), Ui.File(good), Ui.File(empty), Ui.Button("OK"), Ui.File(good), Ui.File(text), Ui.Button("OK"));
        }
    }
}
