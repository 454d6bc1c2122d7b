/*
 * Exercises the report designer's dialogs through its ribbon. Each test builds a fresh layout with
 * NewLayout, clicks a ribbon item, and lets Ui.Run answer the dialog the click opens. It then
 * checks the C1Report the designer holds. The static saveUpdate flag is cleared before a dialog
 * and read afterwards: accepting a dialog must set it, and cancelling must leave it clear. ClickIn
 * places a waiting field by clicking inside a section's band, which the subreport and
 * calculated-field tests need after their dialogs close.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1Ribbon;
using Xunit;
using Designer = C1.Win.C1ReportDesigner.C1ReportDesigner;

namespace ReportDesigner.Tests
{
    /// <summary>The Report Designer's dialogs: sorting and grouping, report info, styles, the
    /// subreport link, the preview and the script editor.</summary>
    public class DialogTests
    {
        [Fact]
        public void SortingAndGroupingAddsGroupsWithTheirSections()
        {
            Ui.Run(() =>
            {
                var form = NewLayout();
                var report = D(form).Report;
                // Cleared after NewLayout, so only the dialog's own change can set the flag again.
                frmReportDesigner.saveUpdate = false;
                Click(form, "rbnbtnSortngroup");
                // Groups are added in the order they were added in the dialog, each with the sort
                // chosen for it.
                Assert.Equal(new[] { "Customer Descending", "Region Ascending" }, report.Groups.Cast<Group>().Select(g => g.GroupBy + " " + g.Sort));
                var fields = Ui.Get<ComboBox>(form, "cboReportfields").Items.Cast<object>().Select(o => o.ToString()).ToList();
                foreach (Group g in report.Groups)
                    foreach (var section in new[] { g.SectionHeader, g.SectionFooter })
                    {
                        // Both the header and the footer of every group appear in cboReportfields.
                        // Each is made visible with a height above zero, so it can hold fields at
                        // once.
                        Assert.Contains(section.Name, fields);   // offered in the field list
                        Assert.True(section.Visible && section.Height > 0);
                    }
                Assert.True(frmReportDesigner.saveUpdate);
            }, Ui.Form<frmGroupEditor>(f =>
            {
                var by = Ui.Get<ComboBox>(f, "cboGroupBy");
                var sort = Ui.Get<ComboBox>(f, "cboSort");
                by.Text = "Customer";
                // The sort combo holds SortEnum values, so the item is chosen by value rather than
                // by text.
                sort.SelectedItem = SortEnum.Descending;
                Ui.Get<Button>(f, "btnAdd").PerformClick();
                by.Text = "Region";
                sort.SelectedItem = SortEnum.Ascending;
                Ui.Get<Button>(f, "btnAdd").PerformClick();
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }));
        }

        [Fact]
        public void ReportInfoIsKeptWithTheLayout()
        {
            Ui.Run(() =>
            {
                var form = NewLayout();
                var report = D(form).Report;
                frmReportDesigner.saveUpdate = false;
                Click(form, "rbnbtnReportinfo");
                // The dialog writes the typed title and author straight into the report's
                // ReportInfo.
                Assert.Equal("Sales", report.ReportInfo.Title);
                Assert.Equal("Ann", report.ReportInfo.Author);
                Assert.True(frmReportDesigner.saveUpdate);
            }, Ui.Form<frmReportInfo>(f =>
            {
                Ui.Get<TextBox>(f, "txtTitle").Text = "Sales";
                Ui.Get<TextBox>(f, "txtAuthor").Text = "Ann";
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }));
        }

        [Fact]
        public void StyleIsAppliedToTheSelectedFields()
        {
            Ui.Run(() =>
            {
                var form = NewLayout();
                var d = D(form);
                var title = Ui.Field(d.Report, "titleLbl");
                var footer = Ui.Field(d.Report, "ftrLeft");
                // The footer's colour is kept to show that the style reaches only the selected
                // fields.
                var before = footer.ForeColor;
                d.SelectedFields = new[] { title };
                frmReportDesigner.saveUpdate = false;
                Click(form, "rbnbtnStyles");
                // The Ocean style gives Verdana and white on steel blue. Colours are compared by
                // ARGB because Color equality also compares names.
                Assert.Equal("Verdana", title.Font.Name);
                Assert.Equal(Color.White.ToArgb(), title.ForeColor.ToArgb());
                Assert.Equal(Color.SteelBlue.ToArgb(), title.BackColor.ToArgb());
                Assert.Equal(before, footer.ForeColor);
                Assert.True(frmReportDesigner.saveUpdate);
            }, Ui.Form<frmReportStyle>(f =>
            {
                var list = Ui.Get<ListBox>(f, "lstStyles");
                list.SelectedItem = list.Items.Cast<object>().First(s => s.ToString() == "Ocean");
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }));
        }

        [Fact]
        public void SubreportFieldIsLinkedToTheMainReport()
        {
            Ui.Run(() =>
            {
                var form = NewLayout();
                // A second new layout. Its name, New Report 1, follows the first's.
                Click(form, "CommandLinkNewReport");
                var d = D(form);
                // the second layout holds the subreport field, the first is its subreport
                Ui.Get<ListBox>(form, "lstReports").SelectedIndex = 1;
                var main = d.Report;
                Assert.Equal("New Report 1", main.ReportName);
                var menu = Ui.Get<RibbonMenu>(form, "rbnmnuSubreport");
                ((ToolStripDropDownItem)Ui.Get<IList>(menu, "Views")[0]).ShowDropDown();
                // The drop-down of Views[0] is shown first, so the menu is filled before its
                // single item is clicked.
                Ui.Click(menu.Items.Cast<RibbonItem>().Single());   // every layout but this one
                // The click in the detail band places the subreport field that the menu item left
                // waiting.
                ClickIn(d, main.Sections[SectionTypeEnum.Detail]);
                var field = d.SelectedFields.Single();
                Assert.Contains(field, main.Sections[SectionTypeEnum.Detail].Fields.Cast<Field>());
                Assert.Equal("New Report", field.Subreport.ReportName);
                // The property grid's Subreport row holds the very report object the field uses.
                Assert.Same(field.Subreport, FieldTests.Row(form, "Subreport").Value);
                var editor = (SubReportDropdowneditor)FieldTests.Row(form, "Subreport").PropertyDescriptor.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                editor.SelEditor();  // the row's drop-down: "(none)" and every other layout
                // The row's editor offers "(none)" and every layout other than the one being
                // edited.
                Assert.Equal(new[] { "(none)", "New Report" }, SubReportDropdowneditor.Box.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(new[] { "New Report", "New Report 1" }, Ui.Get<ListBox>(form, "lstReports").Items.Cast<object>().Select(o => o.ToString()));
                Click(form, "CommandLinkSubreportLink");
                // The link dialog writes the typed filter expression into the field's text.
                Assert.Equal("\"[CustomerID] = '\" & [ID] & \"'\"", field.Text);
                bool shown = d.ShowSubreportContent;
                Click(form, "CommandLinkShowSubreport");
                // Show Subreport toggles the designer's display of subreport content.
                Assert.NotEqual(shown, d.ShowSubreportContent);
                Click(form, "CommandLinkEditSubreport");  // opens the subreport's layout
                Assert.Equal("New Report", d.Report.ReportName);
                main.ReportName = "Sub C";  // renamed, not saved: its subreport is the layout held
                ((ToolStripDropDownItem)Ui.Get<IList>(menu, "Views")[0]).ShowDropDown();
                Ui.Click(menu.Items.Cast<RibbonItem>().Single());
                ClickIn(d, d.Report.Sections[SectionTypeEnum.Detail]);
                // The field placed from the subreport's layout links to the renamed main layout,
                // showing that a subreport is the layout object itself rather than a copy made
                // under its name.
                Assert.Equal("Sub C", d.SelectedFields.Single().Subreport.ReportName);
            }, Ui.Form<frmLinkSubreport>(f =>
            {
                Ui.Get<TextBox>(f, "txtFilter").Text = "\"[CustomerID] = '\" & [ID] & \"'\"";
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }));
        }

        [Fact]
        public void PreviewPagesZoomsGoesBackInItsHistoryAndExports()
        {
            // A unique temp file, so exports from other runs can't satisfy the check, and the file
            // is deleted at the end.
            string file = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid().ToString("N") + ".txt");
            Ui.Run(() =>
            {
                var form = NewLayout();
                var report = D(form).Report;
                var rows = new DataTable();
                rows.Columns.Add("Name");
                foreach (var n in new[] { "Ann", "Bob", "Cy" }) rows.Rows.Add(n);
                report.DataSource.Recordset = rows;
                var detail = report.Sections[SectionTypeEnum.Detail];
                // With three rows and a page break after each detail, the preview has three pages.
                detail.ForcePageBreak = ForcePageBreakEnum.After;   // a page a row
                detail.Fields.Add("fldName", "Name", 0, 0, 2000, 300).Calculated = true;
                Click(form, "rbnbtnPreview");
                // Closing the preview re-enables the designer.
                Assert.True(form.Enabled);          // Close Print Preview gives the designer back
            }, Ui.Form<frmPreview>(p =>
            {
                var pane = Ui.Get<C1.Win.C1Preview.C1PrintPreviewControl>(p, "previewPane").PreviewPane;
                // page shown / pages, the page box, whether Previous and Next can be used, the zoom
                Func<string> state = () => (pane.StartPageIdx + 1) + "/" + pane.Pages.Count + " " + Ui.Get<RibbonTextBox>(p, "txtPageno").Text + " "
                    + (Ui.Get<RibbonButton>(p, "rbnbtnPreviouspage").Enabled ? "<" : "-") + (Ui.Get<RibbonButton>(p, "rbnbtnNextpage").Enabled ? ">" : "-")
                    + " " + Math.Round(pane.ZoomFactor * 100) + "%";
                string start = state();
                // Page 1 of 3, page box "1", Previous off ("-"), Next on (">"), zoom 100%.
                Assert.Equal("1/3 1 -> 100%", start);   // as the pressed 100% button says
                Assert.True(Ui.Get<RibbonToggleButton>(p, "rbntbtnZoom100").Pressed);
                foreach (var step in new[] { "rbnbtnNextpage 2/3 2 <>", "rbnbtnLastpage 3/3 3 <-", "rbnbtnPreviouspage 2/3 2 <>", "rbnbtnFirstpage 1/3 1 ->" })
                {
                    Click(p, step.Split(' ')[0]);
                    // start is "1/3 1 -> 100%". Its first eight characters are the page part, so
                    // Substring(8) is " 100%". The Next step, for example, must read "2/3 2 <>
                    // 100%".
                    Assert.Equal(step.Substring(step.IndexOf(' ') + 1) + start.Substring(8), state());
                }
                Click(p, "rbntbtnZoom200");
                Assert.Equal(2f, pane.ZoomFactor);
                // The 200% button sets both the pane's zoom and the zoom track bar.
                Assert.Equal(200, Ui.Get<RibbonTrackBar>(p, "rbntrbZoom").Value);
                Click(p, "rbnbtnHistoryback");      // back to the zoom before
                Assert.Equal(start, state());
                Click(p, "rbnbtnHistoryback");      // and to the page before
                // A second step back reaches the page before the last move, page 2 from the
                // Previous step.
                Assert.StartsWith("2/3", state());
                Click(p, "rbnbtnHistorynext");
                Assert.Equal(start, state());
                // the save dialog opens once this answer has returned
                p.BeginInvoke((Action)(() => { Click(p, "rbnbtnExport"); Click(p, "rbnbtnClosepreview"); }));
            }), Ui.File(file));
            // The text export holds the rows' data. Bob is the second of the three rows.
            Assert.Contains("Bob", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void ScriptEditorChecksTheExpressionAndPlacesItAsACalculatedField()
        {
            // The answerer only records what it sees. The checks run after Ui.Run has returned.
            string[] errors = new string[2];
            Ui.Run(() =>
            {
                var form = NewLayout();
                var d = D(form);
                Click(form, "rbnbtnCalculated");
                // OK closes the editor and re-enables the designer, so the next click can place
                // the expression.
                Assert.True(form.Enabled);          // OK gives the designer back for the click
                var detail = d.Report.Sections[SectionTypeEnum.Detail];
                ClickIn(d, detail);
                var field = detail.Fields.Cast<Field>().Single();
                Assert.True(field.Calculated);
                // The placed field is calculated and carries the expression exactly as typed.
                Assert.Equal("\"Total: \" & [Amount]", field.Text);
            }, Ui.Form<frmVbScriptEditor>(f =>
            {
                var text = Ui.Get<RichTextBox>(f, "rchtxt");
                var error = Ui.Get<RibbonButton>(f, "rbnbtnErr");
                text.Text = "\"Total: \" & [Amount";
                // The unclosed bracket shows the error button, and its message label must say
                // something.
                errors[0] = error.Visible ? Ui.Get<RibbonLabel>(f, "rbnlblErrMsg").Text : null;
                text.Text = "\"Total: \" & [Amount]";
                // Once the expression is complete, the error button is hidden again.
                errors[1] = error.Visible ? "shown" : null;
                Ui.Get<Button>(f, "btnOk").PerformClick();
            }));
            Assert.False(string.IsNullOrEmpty(errors[0]));
            Assert.Null(errors[1]);
        }

        // ---- the rules and error paths the dialogs rest on ----

        [Fact]
        public void GroupEditorRemovesAGroup()
        {
            Ui.Run(() =>
            {
                // The group is added in code, so the dialog must list groups that already exist in
                // the report.
                var form = NewLayout();
                var report = D(form).Report;
                report.Groups.Add("Region", "Region", SortEnum.Ascending);
                Click(form, "rbnbtnSortngroup");
                Assert.Equal(0, report.Groups.Count);
            }, Ui.Form<frmGroupEditor>(f => f.BeginInvoke((Action)(() =>
            {
                var list = Ui.Get<ListBox>(f, "lstGroups");
                Assert.Single(list.Items);
                Assert.StartsWith("Region", list.Items[0].ToString());
                list.SelectedIndex = 0;
                Ui.Get<Button>(f, "btnRemove").PerformClick();
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }))));
        }

        [Fact]
        public void CancelledDialogsLeaveTheLayoutAsItWas()
        {
            Ui.Run(() =>
            {
                var form = NewLayout();
                var d = D(form);
                // ReportDefinition is the whole layout as text, so one string comparison covers
                // every change a dialog could make.
                var definition = d.Report.ReportDefinition;
                frmReportDesigner.saveUpdate = false;
                // Each click opens one dialog, answered in turn by the Cancel answers below.
                foreach (var item in new[] { "rbnbtnSortngroup", "rbnbtnReportinfo", "rbnbtnStyles", "rbnbtnCalculated" })
                    Click(form, item);
                ClickIn(d, d.Report.Sections[SectionTypeEnum.Detail]);   // no field to place
                Assert.Equal(definition, d.Report.ReportDefinition);
                // No cancelled dialog set the unsaved-changes flag.
                Assert.False(frmReportDesigner.saveUpdate);
            }, Ui.Form<frmGroupEditor>(f => { Ui.Get<ComboBox>(f, "cboGroupBy").Text = "Customer"; Ui.Get<Button>(f, "btnAdd").PerformClick(); Ui.Get<Button>(f, "btnCancel").PerformClick(); }),
               Ui.Form<frmReportInfo>(f => { Ui.Get<TextBox>(f, "txtTitle").Text = "Sales"; Ui.Get<Button>(f, "btnCancel").PerformClick(); }),
               Ui.Form<frmReportStyle>(f => { Ui.Get<ListBox>(f, "lstStyles").SelectedIndex = 5; Ui.Get<Button>(f, "btnCancel").PerformClick(); }),
               Ui.Form<frmVbScriptEditor>(f => { Ui.Get<RichTextBox>(f, "rchtxt").Text = "1 + 1"; Ui.Get<Button>(f, "btnCancel").PerformClick(); }));
        }

        // ---- helpers ----

        static frmReportDesigner NewLayout()
        {
            // Uses the parameterless constructor and doesn't clear saveUpdate, so tests that check
            // the flag clear it themselves after this.
            var form = new frmReportDesigner();
            form.Show();
            Ui.Click(Ui.Get<object>(form, "CommandLinkNewReport"));
            return form;
        }

        static Designer D(frmReportDesigner form) { return Ui.Get<Designer>(form, "ReportDesigner"); }

        // a click in the body of a section of the design surface
        static void ClickIn(Designer d, Section s)
        {
            // Bands are the design surface's section strips. The one whose Section is s is taken,
            // and First throws if the section has no band.
            var band = ((IEnumerable)Ui.Call(d, "Bands")).Cast<object>().First(b => Ui.Get<Section>(b, "Section") == s);
            var r = Ui.Get<Rectangle>(band, "Body");
            // Body is in unscrolled coordinates, and AutoScrollPosition is zero or negative. For
            // example, a body at Y 300 with the surface scrolled down 100 gives Y 200 on screen.
            r.Offset(d.AutoScrollPosition);
            // 20 pixels in from the left and 5 down from the top keeps the click inside the body.
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + 20, r.Y + 5, 0);
            Ui.Call(d, "OnMouseDown", e);
            Ui.Call(d, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>
        /// Looks up the named member of the owner and clicks it, whether it is a ribbon item or a
        /// button.
        /// </summary>
        static void Click(object owner, string item) { Ui.Click(Ui.Get<object>(owner, item)); }
    }
}
