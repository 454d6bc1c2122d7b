/*
 * Drives the barcode format designer end to end through its ribbon buttons, format combo, layout
 * list, size boxes and DOS grid, and checks the results against the formats read back through
 * uspGetFormatByTranName. Each test works on a format with a fresh name from Unique, so tests
 * don't collide with each other or with earlier runs. Each test runs its body inside Ui.Run,
 * followed by the answers to the dialogs that body raises. Open clears the shared saveUpdate flag
 * before building a form, Create adds New and Save on top, and Choose reloads a saved format as a
 * user would. Most tests therefore save, dispose and reopen, proving what reached the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.C1Report;
using Xunit;
using Designer = C1.Win.C1ReportDesigner.C1ReportDesigner;

namespace ReportDesigner.Tests
{
    /// <summary>The Barcode Designer's jobs, against the formats stored in the database.</summary>
    public class BarcodeTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. The first ten, after "BC ", make a
        /// name that is new on each run, so formats left in the database from earlier runs never
        /// clash with it.
        /// </summary>
        static string Unique() { return "BC " + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Builds the designer with the true constructor argument, shows it, then pumps pending
        /// messages so work queued while showing has run before the test touches any control.
        /// </summary>
        static frmReportDesigner Open()
        {
            // The flag is static, so without this reset a previous test's unsaved-changes state
            // would carry into this form.
            frmReportDesigner.saveUpdate = false; // shared: a fresh run of the program starts with no changes
            var form = new frmReportDesigner(true);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Answers frmNewReport with the name, by clicking its OK.</summary>
        static Func<Form, bool> Named(string name)
        {
            // The name reaches the dialog through its txtName box and the btnOK click, the same
            // path typing and clicking would take.
            return Ui.Form<frmNewReport>(f => { Ui.Get<TextBox>(f, "txtName").Text = name; Ui.Get<Button>(f, "btnOK").PerformClick(); });
        }

        /// <summary>Home "New" (answered by Named(name)), then "Save".</summary>
        static frmReportDesigner Create()
        {
            // New raises frmNewReport, so the caller must put Named(name) first among its Ui.Run
            // answers. Save then stores the format under that name, and Choose can find it later.
            var form = Open();
            Ui.Click(Ui.Get<object>(form, "rbtnNew"));
            Ui.Click(Ui.Get<object>(form, "rbtnSave"));
            return form;
        }

        static DataRow[] Stored(string name)
        {
            // Reads the rows under tran alias PRBC with the given format name. Select() with no
            // filter returns every row, so an empty array means no such format and a single row
            // means exactly one was stored.
            return SystemClass.GlobalConnection.GetDataTable("uspGetFormatByTranName", new[] { "TranAlias", "FormatName" }, new object[] { "PRBC", name }).Select();
        }

        /// <summary>Opens the format combo and chooses the entry as a user would.</summary>
        static void Choose(frmReportDesigner form, string name)
        {
            var combo = Ui.Get<cboFormat>(form, "cboFormat");
            // The drop-down event is raised before the item is looked up, as when a user opens the
            // combo, so the item list is filled the way the form fills it.
            Ui.Call(combo, "OnDropDown", EventArgs.Empty);
            // First throws if no item shows the name, so a format that never reached the database
            // fails the test here.
            combo.SelectedIndex = Enumerable.Range(0, combo.Items.Count).First(i => combo.GetItemText(combo.Items[i]) == name);
            // Setting SelectedIndex in code doesn't raise SelectionChangeCommitted, which WinForms
            // raises only for user changes, so it is raised by hand to make the form load the
            // chosen format.
            Ui.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
            Application.DoEvents();
        }

        static string[] Layouts(frmReportDesigner form)
        {
            // Each item is a ReportHolder. A new format lists its WIN layout first, then its DOS
            // layout, each named with that prefix plus the format name; the tests compare them in
            // this order.
            return Ui.Get<ListBox>(form, "lstReports").Items.Cast<ReportHolder>().Select(h => h.Report.ReportName).ToArray();
        }

        /// <summary>
        /// Field names in the order the report's Fields collection holds them.
        /// </summary>
        static string[] FieldNames(C1Report report) { return report.Fields.Cast<Field>().Select(f => f.Name).ToArray(); }

        /// <summary>The text box of a size box (rtxtWidth / rtxtHeight).</summary>
        static TextBox Box(Form form, string name) { return Ui.Get<TextBox>(Ui.Get<object>(form, name), "textBox"); }
        /// <summary>
        /// The host control itself. Its Text shows the value the form wrote back after a size box
        /// was left, which the tests read in twips.
        /// </summary>
        static BrironexControls.BrironexTextBoxHost Host(Form form, string name) { return Ui.Get<BrironexControls.BrironexTextBoxHost>(form, name); }

        /// <summary>Types into a size box and leaves it.</summary>
        static void Leave(Form form, string name, string text)
        {
            var box = Box(form, name);
            box.Text = text;
            // The form applies the size when the box is left, so Leave is raised after Text is
            // set. Setting Text alone would leave the layout unchanged as far as these tests see.
            Ui.Call(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Clicks the radio button inside the named ribbon control, then pumps messages so the
        /// layout switch finishes before the caller reads the grid or the messages.
        /// </summary>
        static void Radio(frmReportDesigner form, string name) { Ui.Get<RadioButton>(Ui.Get<object>(form, name), "radio").PerformClick(); Application.DoEvents(); }

        [Fact]
        public void NewFormatIsSavedToTheDatabase()
        {
            string name = Unique();
            // The answers: the first New gets name, the second a name 200 characters longer, and
            // the four OK buttons close the message boxes the body raises.
            Ui.Run(() =>
            {
                var form = Open();
                Ui.Click(Ui.Get<object>(form, "rbtnNew"));
                // New alone creates both layouts, WIN first, before anything is saved.
                Assert.Equal(new[] { "WIN " + name, "DOS " + name }, Layouts(form));
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                var stored = Stored(name);
                Assert.Single(stored);
                // The Format column holds the whole report file as XML. GetReportInfo lists the
                // report names in it, showing both layouts went into the one stored row.
                Assert.Equal(new[] { "WIN " + name, "DOS " + name }, new C1Report().GetReportInfo(LoadXml(stored[0]["Format"].ToString())));
                var combo = Ui.Get<cboFormat>(form, "cboFormat");
                Assert.Equal(name, combo.Text);
                // The combo's value is the stored row's key, so after Save the form points at the
                // saved format.
                Assert.Equal(stored[0]["PKFormatID"].ToString(), combo.SelectedValue.ToString());
                // a name longer than the database takes: each Save tries the insert and says it failed
                Ui.Click(Ui.Get<object>(form, "rbtnNew"));
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                // Two Saves give two failure messages, so the failed insert is not taken as done
                // and the second Save tries again.
                Assert.Equal(2, Ui.Messages.Count(m => m == "Format could not be saved."));
                // Looked up with the short name as Prefix, only the first format is found, so the
                // over-long name left no row behind.
                Assert.Single(SystemClass.GlobalConnection.GetDataTable("uspGetFormat", new[] { "Prefix" }, new object[] { name }).Rows.Cast<DataRow>());
            }, Named(name), Named(name + new string('x', 200)), Ui.Button("OK"), Ui.Button("OK"), Ui.Button("OK"), Ui.Button("OK"));
        }

        /// <summary>
        /// Parses the stored Format text so GetReportInfo and XPath queries can read it.
        /// </summary>
        static System.Xml.XmlDocument LoadXml(string xml) { var d = new System.Xml.XmlDocument(); d.LoadXml(xml); return d; }

        [Fact]
        public void ChosenFormatIsLoadedChangedAndSavedBack()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                // The creating form is disposed, so the format is loaded from the database by a
                // second form rather than taken from the one that saved it.
                Create().Dispose();
                var form = Open();
                Choose(form, name);
                Assert.Equal(new[] { "WIN " + name, "DOS " + name }, Layouts(form));
                var designer = Ui.Get<Designer>(form, "ReportDesigner");
                Assert.Equal("WIN " + name, designer.Report.ReportName);
                // A new format's WIN layout starts with exactly these three fields. Later tests
                // rely on this count and order.
                Assert.Equal(new[] { "fldProduct", "Field1", "fldMRP" }, FieldNames(designer.Report));
                // FormatID, read from the form, must equal the stored row's key, which Save uses
                // to update rather than insert.
                Assert.Equal(Convert.ToInt64(Stored(name)[0]["PKFormatID"]), Ui.Get<long>(form, "FormatID"));
                designer.SelectedFields = new[] { Ui.Field(designer.Report, "fldMRP") };
                // With fldMRP the only selected field, the ribbon delete button removes just that
                // field.
                Ui.Click(Ui.Get<object>(form, "rbnbtnDel"));
                // The non-ASCII character checks that text survives the round trip through the
                // stored XML.
                Ui.Field(designer.Report, "Field1").Text = "Prix €";
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                // Reopening from a new form proves both the deletion and the changed text were
                // saved, not just held in memory.
                form.Dispose();
                form = Open();
                Choose(form, name);
                var report = Ui.Get<Designer>(form, "ReportDesigner").Report;
                Assert.Equal(new[] { "fldProduct", "Field1" }, FieldNames(report));
                Assert.Equal("Prix €", Ui.Field(report, "Field1").Text);
            }, Named(name));
        }

        [Fact]
        public void AttributeDroppedOnTheLayoutBecomesAField()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                var form = Create();
                var list = Ui.Get<ListBox>(form, "listBox1");
                // The attribute list offers both product attributes and the EmptyLabel entry,
                // which the drops below use.
                Assert.Contains("Product", list.Items.Cast<string>());
                Assert.Contains("EmptyLabel", list.Items.Cast<string>());
                var designer = Ui.Get<Designer>(form, "ReportDesigner");
                Drop(designer, "Brand");
                Drop(designer, "EmptyLabel");
                Drop(designer, "Barcode");          // the lots' Barcode column
                // Skip(3) passes over the three fields a new WIN layout starts with, leaving only
                // the dropped ones. These take the next free names, Field2 to Field4.
                var fields = designer.Report.Fields.Cast<Field>().Skip(3).ToArray();
                Assert.Equal(new[] { "Field2", "Field3", "Field4" }, fields.Select(f => f.Name));
                Assert.Equal(new[] { "Brand", "EmptyLabel", "Field4" }, fields.Select(f => f.Text));
                // The Brand attribute becomes a calculated field bound to that column. EmptyLabel
                // stays a plain label showing its own text.
                Assert.Equal(new[] { true, false }, fields.Take(2).Select(f => f.Calculated));
                // The lots' Barcode column becomes a Code128B barcode field, whose text is its own
                // name, Field4.
                Assert.Equal(BarCodeEnum.Code128B, fields[2].BarCode);
                // The last dropped field is left as the only selection.
                Assert.Same(fields[2], designer.SelectedFields.Single());
            }, Named(name));
        }

        /// <summary>Drags the attribute onto the design surface and drops it on the detail section.</summary>
        static void Drop(Designer designer, string attribute)
        {
            // The attribute travels as string data, as a drag from the attribute list would carry
            // it.
            var data = new DataObject(DataFormats.StringFormat, attribute);
            Ui.Call(designer, "OnDragDrop", new DragEventArgs(data, 0, 40, 60, DragDropEffects.Move, DragDropEffects.Move));
            // The press and release at the drop point follow the drop, completing the placement
            // the drop starts.
            Ui.Call(designer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 60, 0));
            Ui.Call(designer, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 60, 0));
        }

        [Fact]
        public void SizeBoxesResizeTheLayoutInTwipsOrInchesAndSkipTheResetValue()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                var form = Create();
                var report = Ui.Get<Designer>(form, "ReportDesigner").Report;
                // "4320", with no unit, is taken as twips. "1.5\"" is inches: 1.5 × 1440 = 2160
                // twips for the detail height.
                Leave(form, "rtxtWidth", "4320");
                Leave(form, "rtxtHeight", "1.5\"");
                Assert.Equal(4320, report.Layout.Width);
                Assert.Equal(2160, report.Sections[SectionTypeEnum.Detail].Height);
                // The height box is rewritten with the twips value the typed inches became.
                Assert.Equal("2160", Host(form, "rtxtHeight").Text);
                // Zero, in either spelling, is the reset value and is skipped, so both sizes keep
                // 2160 and 4320.
                Leave(form, "rtxtHeight", "0");
                Leave(form, "rtxtWidth", "0.0");
                Assert.Equal(2160, report.Sections[SectionTypeEnum.Detail].Height);
                Assert.Equal(4320, report.Layout.Width);
            }, Named(name));
        }

        /// <summary>A new format whose DOS layout has the field Field1 (Product), shown in the DOS grid.</summary>
        static BrironexControls.BrironexTrueDbGridNew DosGrid(out frmReportDesigner form)
        {
            form = Open();
            Ui.Click(Ui.Get<object>(form, "rbtnNew"));
            // Index 1 is the DOS layout, so the dropped Product field lands there as Field1.
            Ui.Get<ListBox>(form, "lstReports").SelectedIndex = 1;
            Drop(Ui.Get<Designer>(form, "ReportDesigner"), "Product");
            // Saved first, so the DOS grid is built from a format that is in the database.
            Ui.Click(Ui.Get<object>(form, "rbtnSave"));
            // Switching to DOS shows dgDOS, which the callers then edit.
            Radio(form, "rchkDOS");
            return Ui.Get<BrironexControls.BrironexTrueDbGridNew>(form, "dgDOS");
        }

        static BrironexControls.BrironexTrueDbGridNew Reopened(string name)
        {
            // A fresh form, so the grid shows only what was saved. Callers dispose their previous
            // form first.
            var form = Open();
            Choose(form, name);
            Radio(form, "rchkDOS");
            return Ui.Get<BrironexControls.BrironexTrueDbGridNew>(form, "dgDOS");
        }

        [Fact]
        public void DosLayoutIsEditedInTheGridAndSaved()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                frmReportDesigner form;
                var grid = DosGrid(out form);
                // Each row reads Name|Prefix|Variables|Sufix. The dropped Product field has no
                // prefix or suffix.
                Assert.Equal(new[] { "Field1||Product|" }, Rows(grid));
                // Insert Row puts an empty row at index 0, above Field1.
                Menu(grid, "Insert Row");
                Type(grid, 0, "Prefix", "MRP Rs.");
                Type(grid, 0, "Variables", "Rate");
                Type(grid, 0, "Sufix", "/-");
                grid.CurrentCell = grid.Rows[1].Cells["Prefix"];
                // Row 1 is now Field1, so Delete removes the dropped field.
                Menu(grid, "Delete");
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Prefix"]; // entered, nothing typed
                grid.CurrentCell = grid.Rows[0].Cells["Prefix"];
                Application.DoEvents();
                // Entering and leaving the untouched new row added no row, and the remaining row
                // is renumbered Field0.
                Assert.Equal(new[] { "Field0|MRP Rs.|Rate|/-" }, Rows(grid));
                Type(grid, 1, "Prefix", "Qty"); // the new-row line
                Type(grid, 1, "Variables", "Rate");
                // Typing into the new-row line adds it as Field1, the next name after Field0.
                Assert.Equal(new[] { "Field0|MRP Rs.|Rate|/-", "Field1|Qty|Rate|" }, Rows(grid));
                // 3 inches is 3 × 1440 = 4320 twips, checked after reopening.
                Leave(form, "rtxtWidth", "3\"");
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                Assert.Contains("DOS Format Saved", Ui.Messages);
                form.Dispose();
                grid = Reopened(name);
                Assert.Equal(new[] { "Field0|MRP Rs.|Rate|/-", "Field1|Qty|Rate|" }, Rows(grid));
                Assert.Equal("4320", Host(grid.FindForm(), "rtxtWidth").Text);
            }, Named(name), Ui.Button("Yes"), Ui.Button("OK"));
        }

        [Fact]
        public void DosRowInsertedAboveAnUntouchedNewRowIsSaved()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                frmReportDesigner form;
                var grid = DosGrid(out form);
                // With the untouched new row current, Insert Row puts its row above it, at index
                // 1.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Prefix"]; // entered, nothing typed
                Menu(grid, "Insert Row");
                grid.CurrentCell = grid.Rows[0].Cells["Prefix"];
                Application.DoEvents();
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                Assert.Contains("DOS Format Saved", Ui.Messages);
                form.Dispose();
                grid = Reopened(name);
                // The inserted, still empty row was saved as Field2, after the dropped Field1.
                Assert.Equal(new[] { "Field1||Product|", "Field2|||" }, Rows(grid));
                var win = ((ReportHolder)Ui.Get<ListBox>(grid.FindForm(), "lstReports").Items[0]).Report;
                // The DOS rows don't touch the WIN layout, which keeps its three starting fields.
                Assert.Equal(new[] { "fldProduct", "Field1", "fldMRP" }, FieldNames(win));  // the inserted row is in DOS only
                Type(grid, 2, "Prefix", "A");       // typed rows, then a row inserted between them
                Type(grid, 3, "Prefix", "C");
                // Type left row 3 (C) current, so the row is inserted above it. B goes into the
                // new row 3 and C moves to 4.
                Menu(grid, "Insert Row");
                Type(grid, 3, "Prefix", "B");
                Ui.Click(Ui.Get<object>(grid.FindForm(), "rbtnSave"));
                grid.FindForm().Dispose();
                // Rows 2 to 4 come back as A, B, C, so the saved order follows the grid's order,
                // not the order of typing.
                Assert.Equal(new[] { "A", "B", "C" }, Rows(Reopened(name)).Skip(2).Select(r => r.Split('|')[1]));
            }, Named(name), Ui.Button("OK"), Ui.Button("OK"));
        }

        [Fact]
        public void DosTextIsBuiltFromPrefixVariableAndSuffix()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                frmReportDesigner form;
                var grid = DosGrid(out form);
                // Six empty rows are inserted above Field1 and filled from the table below; empty
                // cells are left untyped.
                for (int i = 0; i < 6; i++) Menu(grid, "Insert Row");
                var cells = new[] { new[] { "Rs.", "", "" }, new[] { "", "Rate", "" }, new[] { "Say \"hi\"", "Rate", "" }, new[] { "", "Rate", "/-" }, new[] { "Rs.", "", "/-" }, new[] { "", "", "/-" } };
                for (int r = 0; r < cells.Length; r++)
                    for (int c = 0; c < 3; c++)
                        if (cells[r][c] != "") Type(grid, r, new[] { "Prefix", "Variables", "Sufix" }[c], cells[r][c]);
                // Names are read before Save, so each expected text can be matched to its row in
                // the stored XML.
                var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Name"].Value.ToString()).ToArray();
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                var doc = LoadXml(Stored(name)[0]["Format"].ToString());
                Func<string, string> text = n =>
                {
                    // Finds the named field inside the DOS layout of this format in the stored
                    // report XML.
                    var f = doc.SelectSingleNode("//Report[Name='DOS " + name + "']/Fields/Field[Name='" + n + "']");
                    return f["Text"].InnerText + "|" + f["Calculated"].InnerText;
                };
                // A lone prefix or suffix is stored as plain text, with Calculated empty. Any row
                // with a variable, or with both prefix and suffix, becomes a calculated expression
                // (Calculated -1). Literals are quoted with inner quotes doubled, as in "Say
                // ""hi""". A missing prefix becomes "" in the expression, and a missing variable
                // becomes "" between prefix and suffix.
                Assert.Equal(new[] { "Rs.|", "Rate|-1", "\"Say \"\"hi\"\"\"+Rate|-1", "\"\" + Rate+\"/-\"|-1", "\"Rs.\"+\"\"+\"/-\"|-1", "/-|" }, names.Take(6).Select(text));
                form.Dispose();
                var reopened = Rows(Reopened(name)).Select(r => r.Substring(r.IndexOf('|') + 1)).ToArray();
                // Reopening splits the expressions back into their cells, so these rows show
                // exactly what was typed.
                Assert.Equal(new[] { "Rs.||", "|Rate|", "Say \"hi\"|Rate|" }, reopened.Take(3));
                Assert.Equal("Rs.||/-", reopened[4]);
            }, Named(name), Ui.Button("OK"));
        }

        static string[] Rows(DataGridView grid)
        {
            // The new row is left out. Convert.ToString turns null cells into "", so an empty cell
            // shows as nothing between two bars.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", new[] { "Name", "Prefix", "Variables", "Sufix" }.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
        }

        static void Menu(BrironexControls.BrironexTrueDbGridNew grid, string item)
        {
            // CTMSGrid is the grid's context menu. Raising ItemClicked with the item of that text
            // runs the handler a user's click would, and First throws if no item has the text.
            Ui.Call(grid.CTMSGrid, "OnItemClicked", new ToolStripItemClickedEventArgs(grid.CTMSGrid.Items.Cast<ToolStripItem>().First(i => i.Text == item)));
            Application.DoEvents();
        }

        /// <summary>Types the text into the grid's cell.</summary>
        static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) opens the cell's editing control, whose Text is then set, and
            // EndEdit commits it to the cell's Value as leaving the cell would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void DeletedFormatLeavesTheDatabaseAndTheCombo()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                Create().Dispose();
                var form = Open();
                Choose(form, name);
                // The chosen format is deleted from the database, from the combo and from the
                // layout list together.
                Ui.Click(Ui.Get<object>(form, "rbtnDelete"));
                Assert.Empty(Stored(name));
                var combo = Ui.Get<cboFormat>(form, "cboFormat");
                Assert.DoesNotContain(name, Enumerable.Range(0, combo.Items.Count).Select(i => combo.GetItemText(combo.Items[i])));
                Assert.Empty(Layouts(form));
            }, Named(name));
        }

        [Fact]
        public void WithNoFormatChosenSaveAndDeleteDoNothingAndTheLayoutsAsk()
        {
            string name = Unique();
            Ui.Run(() =>
            {
                Create().Dispose();
                var form = Open();
                // With no format chosen, Save and Delete do nothing: the stored row stays and no
                // message is shown.
                Ui.Click(Ui.Get<object>(form, "rbtnSave"));
                Ui.Click(Ui.Get<object>(form, "rbtnDelete"));
                Assert.Single(Stored(name));
                Assert.Empty(Ui.Messages);
                // Switching layouts without a chosen format asks for one each time and loads no
                // layout.
                Radio(form, "rchkDOS");
                Radio(form, "rchkWIN");
                Assert.Equal(new[] { "Please select the Format", "Please select the Format" }, Ui.Messages);
                Assert.Empty(Layouts(form));
            }, Named(name), Ui.Button("OK"), Ui.Button("OK"));
        }

        [Fact]
        public void NewFormatNameThatExistsIsRefused()
        {
            // name.ToLower() changes only the letters "BC" and any upper-case hex digits, so the
            // refusal shows that the existing-name check ignores case.
            string name = Unique();
            Ui.Run(() =>
            {
                var form = Create();
                Ui.Click(Ui.Get<object>(form, "rbtnNew"));
                // The refused name leaves no layouts, and the format stored by Create stays the
                // only one.
                Assert.Empty(Layouts(form));
                Assert.Single(Stored(name));
                Assert.Contains(Ui.Messages, m => m.Contains("already exists"));
            }, Named(name), Ui.Form<frmNewReport>(f =>
            {
                // OK is clicked outside the answering, so that the refusal it shows can be answered
                // too; then the dialog, still open, is answered again: by Cancel.
                Ui.Get<TextBox>(f, "txtName").Text = name.ToLower();
                f.BeginInvoke((Action)(() => { Ui.Get<Button>(f, "btnOK").PerformClick(); f.Tag = null; }));
            }), Ui.Button("OK"), Ui.Button("Cancel"));
        }
    }
}
