/*
 * Opens the preview window from the designer and tests its page layouts, orientation, page setup,
 * printing, file commands, recent files, thumbnails, tools and shortcut keys. Run starts a
 * designer with a new layout and runs the test body. The preview is answered as a dialog by
 * InPreview, which runs its checks inside the window once it shows and then closes it. Errors
 * raised inside the preview are kept in the static error field and thrown again by Run after the
 * body, and Run also checks that the designer is enabled again. Most tests build a three-page
 * layout first with ThreePages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using C1.C1Report;
using C1.Win.C1Preview;
using C1.Win.C1Ribbon;
using Xunit;
using Designer = C1.Win.C1ReportDesigner.C1ReportDesigner;

namespace ReportDesigner.Tests
{
    /// <summary>The preview window's jobs besides paging, zoom, history and the Export command
    /// (DialogTests): page layouts, orientation and page setup, print, its file commands and
    /// recent files, thumbnails, tools and shortcut keys.</summary>
    public class PreviewTests
    {
        [Fact]
        public void PageLayoutButtonsChangeWhatThePaneShows()
        {
            // Every preview here opens on three pages, one column, running continuously.
            Run(form => { ThreePages(form); Click(form, "rbnbtnPreview"); }, InPreview(p =>
            {
                var pane = Pane(p);
                // pages across, and whether the pages run on (continuous) or one row is shown
                Func<string> shown = () => pane.Cols + ": " + (pane.Continuous ? "all" : "one");
                Assert.Equal("1: all", shown());
                // Each entry is a button name and, after one space, the expected "columns: rows"
                // text. Only the last one leaves One Page pressed.
                foreach (var step in new[] { "rbntbtnTwoPages 2: all", "rbntbtnFourpages 4: all", "rbntbtnEightpages 8: all", "rbntbtnTwelvepages 12: all", "rbntbtnOnePage 1: all" })
                {
                    var item = step.Split(' ')[0];
                    Click(p, item);
                    Assert.Equal(step.Substring(item.Length + 1), shown());
                    Assert.True(Pressed(p, item));
                    Assert.Equal(item == "rbntbtnOnePage", Pressed(p, "rbntbtnOnePage"));
                }
                var layouts = new[] { "rbntbtnSinglepage", "rbntbtnContiunouspage", "rbntbtnPagesfacing", "rbntbtnPagesfacingcontiunous" };
                foreach (var item in layouts)
                {
                    Click(p, item);
                    // Both continuous items (spelled "ontiunous" in their names) show every page,
                    // and the other two show one row.
                    Assert.Equal(item.Contains("ontiunous") ? "1: all" : "1: one", shown());
                    Assert.Equal(layouts.Select(l => l == item), layouts.Select(l => Pressed(p, l)));
                }
            }));
        }

        [Fact]
        public void OrientationAndPageSetupRenderThePagesAgain()
        {
            // These checks run after the preview has closed, and the last Page Setup there chose
            // landscape.
            Run(form =>
            {
                ThreePages(form);
                Click(form, "rbnbtnPreview");
                Assert.Equal(OrientationEnum.Landscape, D(form).Report.Layout.Orientation);
                Assert.True(Pressed(form, "rbntbtnLandscape"));     // the designer follows the preview
                Assert.False(Pressed(form, "rbntbtnPortrait"));
            }, InPreview(p =>
            {
                var pane = Pane(p);
                Func<string> page = () => pane.Pages.Count + (pane.Pages[0].Width > pane.Pages[0].Height ? " wide" : " tall")
                    + (Pressed(p, "rbntbtnpreviewLandscape") ? " L" : "") + (Pressed(p, "rbntbtnPreviewPortrait") ? " P" : "");
                // The text gives the page count, whether the first page is wider than it is tall,
                // and which orientation buttons are pressed.
                Assert.Equal("3 tall P", page());
                Click(p, "rbntbtnpreviewLandscape");
                Assert.Equal("3 wide L", page());
                Click(p, "rbntbtnPreviewPortrait");
                Assert.Equal("3 tall P", page());
                // The first Page Setup answer is Cancel. The second ticks landscape and clicks OK.
                Click(p, "rbnbtnPageSetup");        // cancelled: nothing changes
                Assert.Equal("3 tall P", page());
                Click(p, "rbnbtnPageSetup");
                Assert.Equal("3 wide L", page());
            }), Ui.Button("Cancel"), f =>
            {
                Ui.All(f).OfType<RadioButton>().First(r => r.Name == "radio_landscape").Checked = true;
                return Ui.Button("OK")(f);
            });
        }

        [Fact]
        public void PrintSendsEveryPageToThePrinterChosen()
        {
            // Starts at −1 so the count also shows that the cancelled print sent no page.
            int printed = -1;
            Run(form => { ThreePages(form); Click(form, "rbnbtnPreview"); }, InPreview(p =>
            {
                var doc = Ui.Get<C1Report>(p, "cReport").Document;
                doc.PrintPage += (s, e) => printed++;
                Click(p, "rbnbtnPrint");            // cancelled
                Assert.Equal(-1, printed);
                printed = 0;
                Click(p, "rbnbtnPrint");
                // Each of the three pages raises PrintPage once.
                Assert.Equal(3, printed);
            }), Ui.Button("Cancel"), Ui.Button("OK"));
        }

        [Fact]
        public void SaveAndSaveAsWriteTheLayoutsAndPutTheFileFirstInTheRecentFiles()
        {
            // Unique temp paths. Save writes a, Save As writes b, and both are deleted at the end.
            string a = Temp(), b = Temp();
            Run(form =>
            {
                Click(form, "rbnbtnPreview");
                Assert.Equal(b, frmReportDesigner.recentFiles[0]);
            }, InPreview(p =>
            {
                frmReportDesigner.saveUpdate = true;
                Click(p, "rbnbtnSave");             // no file yet: asks for one
                Click(p, "rbnbtnSaveas");           // asks again
                // b is deleted so that the next Save can be seen writing it again without a
                // dialog.
                File.Delete(b);
                Click(p, "rbnbtnSave");             // the file chosen, without asking
                Assert.Equal(new[] { "New Report" }, new C1Report().GetReportInfo(a));
                Assert.Equal(new[] { "New Report" }, new C1Report().GetReportInfo(b));
                Assert.Equal("ReportDesigner -" + b, p.Text);
                Assert.False(frmReportDesigner.saveUpdate);
                // The most recent file comes first, numbered with an access key, followed by two
                // spaces and the file name.
                Assert.Equal(new[] { "&1  " + Path.GetFileName(b), "&2  " + Path.GetFileName(a) }, Recent(p).Take(2).Select(i => i.Items[0].Text));
            }), Ui.File(a), Ui.File(b));
            File.Delete(a);
            File.Delete(b);
        }

        [Fact]
        public void OpenRecentFileAndNewReplaceTheDesignersLayoutsOnceChangesAreSavedOrDropped()
        {
            // file holds two layouts, Sales and Stock. saved and again receive the designer's
            // layouts when it is asked to save first.
            string file = Temp(), saved = Temp(), again = Temp();
            using (var w = XmlWriter.Create(file))
            {
                w.WriteStartElement("Reports");
                new C1Report { ReportName = "Sales" }.Save(w);
                new C1Report { ReportName = "Stock" }.Save(w);
                w.WriteEndElement();
            }
            Run(form =>
            {
                var list = Ui.Get<ListBox>(form, "lstReports");
                // The layout list joined by commas, a space, then the current layout's name, which
                // is blank when there is none.
                Func<string> layouts = () => string.Join(",", list.Items.Cast<object>()) + " " + D(form).Report?.ReportName;
                D(form).Report.ReportName = "Mine";
                frmReportDesigner.saveUpdate = true;
                Click(form, "rbnbtnPreview");       // Open: save the changes first (Yes), then the file
                Assert.Equal(new[] { "Mine" }, new C1Report().GetReportInfo(saved));
                Assert.Equal("Sales,Stock Sales", layouts());
                Assert.True(Ui.Get<RibbonGroup>(form, "rbngrpEdit").Enabled);
                Click(form, "rbnbtnSave");          // the file the preview opened, without asking
                D(form).Report.ReportName = "Changed";
                frmReportDesigner.saveUpdate = true;
                Click(form, "rbnbtnPreview");       // the file from the recent list: Cancel, then No
                Assert.Equal("Sales,Stock Sales", layouts());
                D(form).Report.ReportName = "Edited";
                frmReportDesigner.saveUpdate = true;
                Click(form, "rbnbtnPreview");       // Open again: No, asked once
                Assert.Equal("Sales,Stock Sales", layouts());
                Click(form, "rbnbtnPreview");       // New
                // After New there are no layouts and no current report, so only the space is left.
                Assert.Equal(" ", layouts());
                Assert.False(Ui.Get<RibbonGroup>(form, "rbngrpEdit").Enabled);
                Click(form, "rbnbtnSave");          // no file since New: asks for one
                Click(form, "CommandLinkNewReport");
                Click(form, "rbnbtnPreview");       // the recent file after New: Yes asks for a file name
                Assert.Equal(new[] { "New Report" }, new C1Report().GetReportInfo(again));
                Assert.Equal("Sales,Stock Sales", layouts());
            }, InPreview(p => Click(p, "rbnbtnOpen")), Ui.Button("Yes"), Ui.File(saved), Ui.File(file),
               InPreview(p =>
               {
                   var item = Recent(p).First(i => (string)i.Tag == file);
                   Ui.Click(item);
                   Assert.True(p.Visible);
                   // After the Cancel the preview is still open, and its list shows the designer's
                   // unsaved name.
                   Assert.Equal("Changed", Ui.Get<ListBox>(p, "lstReports").Items[0].ToString());
                   Ui.Click(Recent(p).First(i => (string)i.Tag == file));  // the list was made again
                   // The second pick is answered No, and the preview closes with Cancel.
                   Assert.Equal(DialogResult.Cancel, p.DialogResult);
               }), Ui.Button("Cancel"), Ui.Button("No"),
               InPreview(p => Click(p, "rbnbtnOpen")), Ui.Button("No"), Ui.File(file),
               InPreview(p => Click(p, "rbnbtnNew")), Ui.Button("Cancel"),
               InPreview(p => Ui.Click(Recent(p).First(i => (string)i.Tag == file))), Ui.Button("Yes"), Ui.File(again));
            // The save prompt appeared five times, answered Yes, Cancel, No, No and Yes.
            Assert.Equal(5, Ui.Messages.Count(m => m.Contains("save the changes")));
            File.Delete(file);
            File.Delete(saved);
            File.Delete(again);
        }

        [Fact]
        public void ARecentFileThatCannotBeOpenedIsDroppedFromTheList()
        {
            string gone = Temp(), kept = Temp();
            using (var w = XmlWriter.Create(kept))
            {
                w.WriteStartElement("Reports");
                new C1Report { ReportName = "Kept" }.Save(w);
                w.WriteEndElement();
            }
            // Puts gone (never written) and then kept at the front of the stored recent list.
            var list = AppSettings.LoadList("recentfiles");
            list.Insert(0, kept);
            list.Insert(0, gone);
            AppSettings.SaveList("recentfiles", list);
            try
            {
                Run(form =>
                {
                    Click(form, "rbnbtnPreview");
                    // A file that fails to open is taken out of the in-memory recent list.
                    Assert.DoesNotContain(gone, frmReportDesigner.recentFiles.Cast<string>());
                    // the file now first in the list is not taken for the designer's own
                    Click(form, "CommandLinkNewReport");
                    Click(form, "rbnbtnPreview");       // looked at and closed
                    Click(form, "CommandLinkNewReport");
                    Assert.Equal(new[] { "Kept" }, new C1Report().GetReportInfo(kept));
                    Assert.DoesNotContain(kept, form.Text);
                }, InPreview(p =>
                {
                    frmReportDesigner.saveUpdate = false;
                    Ui.Click(Recent(p).First(i => (string)i.Tag == gone));
                }), Ui.Button("OK"), InPreview(p => { }));
                // The only message shown is the failure notice, answered OK.
                Assert.Contains("cannot be opened", Ui.Messages.Single());
                Assert.DoesNotContain(gone, AppSettings.LoadList("recentfiles").Cast<string>());
            }
            finally { list.Remove(gone); list.Remove(kept); AppSettings.SaveList("recentfiles", list); File.Delete(kept); }   // the list as it was
        }

        [Fact]
        public void ThumbnailsToolsAndShortcutKeysMoveAndSearchThePages()
        {
            Run(form => { ThreePages(form); Click(form, "rbnbtnPreview"); }, InPreview(p =>
            {
                var control = Ui.Get<C1PrintPreviewControl>(p, "previewPane");
                var pane = control.PreviewPane;
                // Built from the first page shown, the page box, the "Of" label and whether
                // Previous and Next are enabled. The first page gives "1 1 Of 3 ->".
                Func<string> state = () => (pane.StartPageIdx + 1) + " " + Ui.Get<RibbonTextBox>(p, "txtPageno").Text + " " + Ui.Get<RibbonLabel>(p, "lblPageno").Text
                    + " " + (Ui.Get<RibbonButton>(p, "rbnbtnPreviouspage").Enabled ? "<" : "-") + (Ui.Get<RibbonButton>(p, "rbnbtnNextpage").Enabled ? ">" : "-");
                Assert.Equal("1 1 Of 3 ->", state());
                // Selecting the third thumbnail jumps to page 3, which disables Next.
                control.PreviewThumbnailView.Items[2].Selected = true;
                Application.DoEvents();
                Assert.Equal("3 3 Of 3 <-", state());
                // Alt+Left goes back to page index 0 and Alt+Right returns to index 2.
                Ui.Call(p, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Left));
                Assert.Equal(0, pane.StartPageIdx);
                Ui.Call(p, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Right));
                Assert.Equal(2, pane.StartPageIdx);
                Assert.False(control.PreviewTextSearchPanel.Visible);
                Ui.Call(p, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F));
                Assert.True(control.PreviewTextSearchPanel.Visible);
                // The hand and text-select tools press only one button at a time and set the
                // pane's mouse mode.
                Click(p, "rbntbtnTextselecttool");
                Assert.Equal(new object[] { MouseModeEnum.SelectTextTool, false, true }, new object[] { pane.MouseMode, Pressed(p, "rbntbtnHandtool"), Pressed(p, "rbntbtnTextselecttool") });
                Click(p, "rbntbtnHandtool");
                Assert.Equal(new object[] { MouseModeEnum.HandTool, true, false }, new object[] { pane.MouseMode, Pressed(p, "rbntbtnHandtool"), Pressed(p, "rbntbtnTextselecttool") });
            }));
        }

        // ---- helpers ----

        static Exception error;

        /// <summary>Runs body on a designer showing a new layout; a test fails with the first
        /// error of a preview session it opens.</summary>
        static void Run(Action<frmReportDesigner> body, params Func<Form, bool>[] dialogs)
        {
            // Reset for each test so that an error from an earlier test is not raised again.
            error = null;
            Ui.Run(() =>
            {
                var form = new frmReportDesigner();
                form.Show();
                Ui.Click(Ui.Get<object>(form, "CommandLinkNewReport"));
                body(form);
                // Throws the first preview error again, keeping its original stack trace.
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                Assert.True(form.Enabled);          // each way out of the preview gives the designer back
            }, dialogs);
        }

        /// <summary>Answers the preview window: runs body in it once it shows, then closes it
        /// ("Close Preview") unless body ended it.</summary>
        static Func<Form, bool> InPreview(Action<frmPreview> body)
        {
            // The body is queued on the preview so that it runs once the window is up and pumping
            // messages.
            return Ui.Form<frmPreview>(p => p.BeginInvoke((Action)(() =>
            {
                // Only the first error is kept.
                try { body(p); } catch (Exception ex) { error = error ?? ex; }
                // Closes the preview unless the body already hid it or gave it a DialogResult. If
                // the close fails, hiding the window lets the designer continue.
                try { if (p.Visible && p.DialogResult == DialogResult.None) Click(p, "rbnbtnClosepreview"); }
                catch (Exception ex) { error = error ?? ex; p.Hide(); }
            })));
        }

        // a layout of three pages: a detail band a row and a page break after each
        static void ThreePages(frmReportDesigner form)
        {
            // Three data rows, a page break after each detail band and a field bound to Name give
            // three pages.
            var report = D(form).Report;
            var rows = new DataTable();
            rows.Columns.Add("Name");
            foreach (var n in new[] { "Ann", "Bob", "Cy" }) rows.Rows.Add(n);
            report.DataSource.Recordset = rows;
            var detail = report.Sections[SectionTypeEnum.Detail];
            detail.ForcePageBreak = ForcePageBreakEnum.After;
            detail.Fields.Add("fldName", "Name", 0, 0, 2000, 300).Calculated = true;
        }

        /// <summary>
        /// Only recent-file entries carry a Tag, which holds the file path compared in the tests.
        /// </summary>
        static IEnumerable<RibbonListItem> Recent(frmPreview p) { return Ui.Get<RibbonApplicationMenu>(p, "rbnApmnu").RightPaneItems.OfType<RibbonListItem>().Where(i => i.Tag != null); }
        /// <summary>
        /// A new GUID for every path keeps tests from sharing files.
        /// </summary>
        static string Temp() { return Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N") + ".xml"); }
        static C1PreviewPane Pane(frmPreview p) { return Ui.Get<C1PrintPreviewControl>(p, "previewPane").PreviewPane; }
        static Designer D(frmReportDesigner form) { return Ui.Get<Designer>(form, "ReportDesigner"); }
        static bool Pressed(object owner, string item) { return Ui.Get<RibbonToggleButton>(owner, item).Pressed; }
        static void Click(object owner, string item) { Ui.Click(Ui.Get<object>(owner, item)); }
    }
}
