/*
 * Drives the Report Designer window through its ribbon, context menu, property grid and design
 * surface to place, edit, arrange, copy and undo fields in a new layout. Each test opens a fresh
 * designer with New and acts on it through mouse and key handlers called by name. Ui.Run takes the
 * test body, followed by answers for the dialogs the body opens, in the order they appear. Pixel
 * positions are relative to a section's body and are turned into twips at 15 per pixel at 100%
 * zoom. The static frmReportDesigner.saveUpdate flag is cleared before an action so the test can
 * see whether that action marked the layout as changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1Ribbon;
using Xunit;
using Command = C1.Win.C1Command.C1Command;
using Designer = C1.Win.C1ReportDesigner.C1ReportDesigner;
using S = C1.C1Report.SectionTypeEnum;
using W = ReportDesigner.frmReportDesigner;

namespace ReportDesigner.Tests;

/// <summary>Placing, editing and arranging fields in a new layout of the Report Designer.</summary>
public class FieldTests
{
    // ---- placing fields: pick the item, then click or drag on the design surface ----

    static readonly Dictionary<string, string> texts = new Dictionary<string, string> {
        ["Label"] = "Field1", ["Line"] = " ", ["Rectangle"] = " ", ["Pagebreak"] = " ",
        ["Dateprinted"] = "Format(Now,\"Medium Date\")", ["Timeprinted"] = "Format(Now,\"Medium Time\")",
        ["Datecreated"] = DateTime.Now.ToShortDateString(), ["Pagenumber"] = "Page", ["Pagecount"] = "Pages",
        ["Pagenofm"] = "\"Page \" & [Page] & \" of \" & [Pages]", ["Reportname"] = "Report.ReportName" };

    /// <summary>
    /// Each ribbon item in texts is clicked and then placed with a click in the detail band, and
    /// the text of the new field is checked against the table.
    /// </summary>
    [Fact]
    public void LabelLineRectanglePageBreakAndCommonCalculatedItemsPlaceTheirField() => Ui.Run(() =>
    {
        var form = New(out var d);
        // Cleared here so the final assert shows that placing fields sets the flag.
        frmReportDesigner.saveUpdate = false;
        var placed = new Dictionary<string, Field>();
        foreach (var item in texts.Keys)
        {
            Click(form, "rbnbtn" + item);
            // Each field goes 4 pixels to the right of the one before (4, 8, 12, …), at the same
            // height.
            Drag(d, S.Detail, 4 * placed.Count + 4, 2);
            placed[item] = d.SelectedFields.Single();
        }
        Assert.Equal(texts.Values, placed.Values.Select(f => f.Text));
        Assert.Equal(new object[] { LineSlantEnum.Down, BorderStyleEnum.Solid, ForcePageBreakEnum.After },
            new object[] { placed["Line"].LineSlant, placed["Rectangle"].BorderStyle, placed["Pagebreak"].ForcePageBreak });
        // Only the items after the first four are checked: every one is calculated except the
        // creation date.
        Assert.All(placed.Skip(4), p => Assert.Equal(p.Key != "Datecreated", p.Value.Calculated));  // the creation date is plain text
        Assert.Equal(new[] { typeof(LabelField), typeof(LineField), typeof(BoxField), typeof(PageBreakField), typeof(CalculatedField) },
            placed.Values.Take(5).Select(f => FieldWrapper.Create(f).GetType()));
        // The last item placed is the report name, which is calculated, so the property grid shows
        // it as a CalculatedField.
        Assert.IsType<CalculatedField>(Shown(form));
        // The time-created item is not in texts, so only its plain (not calculated) text is
        // checked.
        Click(form, "rbnbtnTimecreated");
        Drag(d, S.Detail, 4 * placed.Count + 4, 2);
        Assert.False(d.SelectedFields.Single().Calculated);
        Assert.True(frmReportDesigner.saveUpdate);
    });

    /// <summary>
    /// Each menu opens the data field list, which the Ticks answers fill in; fields are appended to
    /// the detail band and named Field1 to Field5 in order.
    /// </summary>
    [Fact]
    public void DataFieldCheckboxBarcodeAndRtfMenusPlaceTheFieldsTickedInTheList() => Ui.Run(() =>
    {
        var form = New(out var d);
        // A 60-pixel drag from x = 4 gives Left 4 × 15 = 60 twips and a width of 60 × 15 = 900
        // twips, so the second field starts at 60 + 900 = 960.
        var data = PlaceData(form, "rbnmnuDatafield", 60);
        Assert.Equal(new[] { "AddLess", "FKCustomerID" }, data.Select(f => f.Text));
        Assert.All(data, f => Assert.True(f.Calculated));
        Assert.Equal(new[] { 60.0, 960, 900, 900 }, data.Select(f => f.Left).Concat(data.Select(f => f.Width)));  // side by side, as wide as the drag
        Assert.Equal(CheckBoxEnum.Square1, PlaceData(form, "rbnmnuCheckbox").Single().CheckBox);
        Assert.Equal(BarCodeEnum.Code128B, PlaceData(form, "rbnmnuBarcode").Single().BarCode);
        Assert.True(PlaceData(form, "rbnmnuRtf").Single().RTF);
        Assert.Equal(new[] { "Field1", "Field2", "Field3", "Field4", "Field5" }, Names(d, S.Detail));
    }, Ticks(0, 4, 4, "FK", 0, 0, 2, "FK", 2), Ticks(4), Ticks(4), Ticks(4, 4, 4));  // an untick takes the name out, a search shows a copy to tick in, a name is taken once

    static readonly string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fieldtests.bmp");

    [Fact]
    public void UnboundPictureAsksForItsFileThenPlacesTheField() => Ui.Run(() =>
    {
        // An 8×6 bitmap is written to the temp file so the second placement has an image to load
        // and the size can be checked.
        using (var bmp = new Bitmap(8, 6)) bmp.Save(picture, System.Drawing.Imaging.ImageFormat.Bmp);
        var form = New(out var d);
        frmReportDesigner.saveUpdate = false;
        // The first file dialog is answered with Cancel, so no field is placed and saveUpdate
        // stays false.
        Click(form, "rbbtnUnbound");  // cancelled: the next click selects, nothing changed
        Drag(d, S.Detail, 10, 2);
        Assert.Empty(Names(d, S.Detail));
        Assert.False(frmReportDesigner.saveUpdate);
        Click(form, "rbbtnUnbound");
        Drag(d, S.Detail, 10, 2);
        Assert.Equal(new Size(8, 6), ((Image)d.SelectedFields.Single().Picture).Size);
        Assert.IsType<UnboundImageField>(Shown(form));
        Assert.False(d.SelectedFields.Single().Calculated);  // shown, not changed
    }, Ui.Button("Cancel"), Ui.File(picture));

    // ---- editing fields ----

    [Fact]
    public void FontButtonsAndCombosChangeTheSelectedField() => Ui.Run(() =>
    {
        // The title label starts as Arial 24 bold.
        var form = New(out var d);
        var title = F(d, "titleLbl");
        ClickOn(d, title);
        Assert.Equal(new object[] { "Arial", "24", true }, new object[] { Txt(form, "rbncbofont"), Txt(form, "rbncboSize"), Pressed(form, "rbntbtnBold") });
        // Ctrl+B removes the bold and Ctrl+Z restores it, so the title ends up bold again.
        foreach (var key in new[] { Keys.B, Keys.Z }) Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Control | key));  // Ctrl+Z takes Ctrl+B back
        // The field is looked up again by name after the undo rather than kept from before.
        title = F(d, "titleLbl");
        Assert.True(title.Font.Bold);
        // Any installed family other than Arial, so that the change can be seen.
        string font = FontFamily.Families.First(f => f.Name != "Arial").Name;
        frmReportDesigner.saveUpdate = false;
        Type(form, "rbncbofont", font);
        Assert.True(frmReportDesigner.saveUpdate);
        // The size goes 14, then +1, +1, −1 through the Increase and Decrease buttons, ending at
        // 15. Bold is turned off and italic and underline on.
        Type(form, "rbncboSize", "14");
        foreach (var b in new[] { "Bold", "Italic", "Underline", "Increase", "Increase", "Decrease" }) Click(form, "rbntbtn" + b);
        Assert.Equal(new object[] { font, 15f, false, true, true, "15" },
            new object[] { title.Font.Name, title.Font.Size, title.Font.Bold, title.Font.Italic, title.Font.Underline, Txt(form, "rbncboSize") });
        // Undo takes back only the last Decrease, so the size goes back to 16.
        Click(form, "rbnbtnUndo");
        Assert.Equal(16f, F(d, "titleLbl").Font.Size);
    });

    /// <summary>
    /// The two Colour answers set the text to red and the fill to blue.
    /// </summary>
    [Fact]
    public void ColourPickersAlignmentButtonsAndApplyStyleChangeTheSelectedFields() => Ui.Run(() =>
    {
        var form = New(out var d);
        var title = F(d, "titleLbl");
        ClickOn(d, title);
        Assert.Equal(Color.Navy.ToArgb(), R<RibbonColorPicker>(form, "rbncpText").Color.ToArgb());
        Click(form, "rbncpText");
        Click(form, "rbncpFill");
        Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, new[] { title.ForeColor.ToArgb(), title.BackColor.ToArgb() });
        // Clicking another field and then the title again makes the grid reload its object for the
        // title.
        ClickOn(d, F(d, "ftrLeft"));
        ClickOn(d, title);
        Assert.IsType<LabelField>(Shown(form));  // a filled label keeps its text settings
        Assert.False(title.Calculated);
        var aligns = new[] { "left", "center", "right", "justify" };
        foreach (var a in new[] { "justify", "right", "center", "left" })
        {
            Click(form, "rbntbtnAlignText" + a);
            // Exactly one alignment button is pressed at a time, and it is the one just clicked.
            Assert.Equal(aligns.Select(k => k == a), aligns.Select(k => Pressed(form, "rbntbtnAlignText" + k)));
            // Only the start of the enum name is compared, ignoring case, with the prefix "Just"
            // for justify.
            Assert.StartsWith(a == "justify" ? "Just" : a, title.Align.ToString(), StringComparison.OrdinalIgnoreCase);
        }
        var left = F(d, "ftrLeft");
        d.SelectedFields = new[] { left, title };  // the last one is the model
        Click(form, "rbnbtnApplystyle");
        // Apply Style copies the title's font size, bold and colours to ftrLeft but keeps its own
        // text.
        Assert.Equal(new object[] { 24f, true, Color.Red.ToArgb(), Color.Blue.ToArgb(), "Now()" },
            new object[] { left.Font.Size, left.Font.Bold, left.ForeColor.ToArgb(), left.BackColor.ToArgb(), left.Text });
    }, Colour(255, 0, 0), Colour(0, 0, 255));

    [Fact]
    public void PropertyGridShowsTheSelectionAndItsEditsReachIt() => Ui.Run(() =>
    {
        var form = New(out var d);
        // Adds a second layout, "New Report 1", and the next line goes back to the first.
        Click(form, "CommandLinkNewReport");
        R<ListBox>(form, "lstReports").SelectedIndex = 0;
        var title = F(d, "titleLbl");
        ClickOn(d, title);
        Assert.IsType<LabelField>(Shown(form));
        Edit(form, "Text", "Sales");
        // Two inches at 1440 twips per inch gives 2880.
        Edit(form, "Width", "2\"");  // inches
        Assert.Equal(new object[] { "Sales", 2880.0 }, new object[] { title.Text, title.Width });
        Edit(form, "RunningSum", "Group");
        // Setting Group and then None shows that an edit can set the value back.
        Edit(form, "RunningSum", "None");
        Assert.Equal(RunningSumEnum.None, title.RunningSum);
        var now = F(d, "ftrLeft");
        ClickOn(d, now);
        Edit(form, "Format", "Percent");
        DropDown(form, "Format");  // closed without a pick
        Assert.Equal("Percent", now.Format);
        // A y of −9 is above the body, on the band's title strip, so the section itself is
        // selected.
        Drag(d, S.PageHeader, 5, -9);  // its title strip
        Assert.Equal("SectionProperties", Shown(form).GetType().Name);
        Edit(form, "Height", "800");
        Assert.Equal(800, d.Report.Sections[S.PageHeader].Height);
        // A press 20 pixels below the page footer lies outside every band, so the report is
        // selected.
        Mouse(d, "OnMouseDown", new Point(5, Body(d, S.PageFooter).Bottom + 20));  // below every section
        Assert.Equal("ReportProperties", Shown(form).GetType().Name);
        // The name clashes with the other layout's "New Report 1" even though the case differs,
        // and it is stored as "new report 1 1".
        Edit(form, "ReportName", "new report 1");  // the other layout's name
        Assert.Equal(new[] { "new report 1 1", "New Report 1" }, R<ListBox>(form, "lstReports").Items.Cast<object>().Select(o => o.ToString()));
        Assert.Equal("new report 1 1", d.Report.ReportName);
        Edit(form, "MarginLeft", "2\"");  // in the Layout row
        Assert.Equal(2880, d.Report.Layout.MarginLeft);
    });

    // ---- arranging fields ----

    [Fact]
    public void AlignButtonsArrangeTheSelectedFields() => Ui.Run(() =>
    {
        var form = New(out var d);
        // Fields start at Left 150, 1500 and 2400 twips, with widths 900, 600 and 750.
        var fs = ThreeFields(form, d);
        frmReportDesigner.saveUpdate = false;
        // Left puts every Left at 150. Right then lines up the right edges at 1050 (150+900,
        // 450+600, 300+750). Center then lines up the centres at 600 (150+450, 300+300, 225+375).
        Assert.Equal(new[] { 150.0, 150, 150, 150, 450, 300, 150, 300, 225 },
            new[] { "left", "right", "center" }.SelectMany(a => { Click(form, "rbnbtnAlign" + a); return fs.Select(f => f.Left); }));
        Assert.True(frmReportDesigner.saveUpdate);
    });

    [Fact]
    public void LockAndGridButtons() => Ui.Run(() =>
    {
        var form = New(out var d);
        Click(form, "rbntbtnLockfields");
        Assert.True(d.Locked);
        Click(form, "rbntbtnLockfields");
        Click(form, "rbntbtnSnaptogrid");
        // After locking and unlocking and one Snap to Grid click, the grid is hidden and Show Grid
        // is not pressed.
        Assert.Equal(new[] { false, false, false }, new[] { d.Locked, d.Grid.Visible, Pressed(form, "rbntbtnShowgrid") });
        Click(form, "rbntbtnShowgrid");
        // Show Grid makes the grid visible and leaves Snap to Grid unpressed.
        Assert.Equal(new[] { true, false }, new[] { d.Grid.Visible, Pressed(form, "rbntbtnSnaptogrid") });
    });

    // ---- the field clipboard and undo ----

    [Fact]
    public void RibbonAndContextMenuCutCopyPasteDeleteUndoAndRedoFields() => Ui.Run(() =>
    {
        var form = New(out var d);
        // Two rectangles are placed at x = 10 and x = 40 so that two undos are needed to clear the
        // band.
        foreach (int x in new[] { 10, 40 })
        {
            Click(form, "rbnbtnRectangle");
            Drag(d, S.Detail, x, 2);
        }
        Click(form, "rbnbtnUndo");
        Assert.True(On(form, "rbnbtnUndo"));  // the rectangle placed before is selected again
        Click(form, "rbnbtnUndo");
        Assert.Empty(Names(d, S.Detail));
        ClickOn(d, F(d, "titleLbl"));
        Click(form, "rbnbtnCopy");
        Assert.True(On(form, "rbnbtnPaste"));
        Click(form, "rbnbtnPaste");
        // Paste adds a copy named titleLbl1 to the header and selects it.
        Assert.Equal(new[] { "titleLbl", "titleLbl1", "titleLbl1" }, Names(d, S.Header).Concat(d.SelectedFields.Select(f => f.Name)));
        Click(form, "rbnbtnDel");
        Assert.Single(Names(d, S.Header));
        Click(form, "rbnbtnUndo");
        // After undoing the delete there are two header fields again, and Redo becomes available.
        Assert.Equal(new object[] { 2, true }, new object[] { Names(d, S.Header).Length, On(form, "rbnbtnRedo") });
        Click(form, "rbnbtnRedo");
        Assert.Equal(new object[] { 1, false }, new object[] { Names(d, S.Header).Length, On(form, "rbnbtnRedo") });
        // The field list shows every field of every section, in section order.
        Assert.Equal(d.Report.Sections.Cast<Section>().SelectMany(s => s.Fields.Cast<Field>()).Select(f => f.Name), R<ListBox>(form, "lstField").Items.Cast<string>());
        ClickOn(d, F(d, "ftrRight"));
        Click(form, "rbnbtnCut");
        Assert.Null(F(d, "ftrRight"));
        Drag(d, S.PageFooter, 5, -9);  // its title strip
        // The page footer now holds only ftrLeft. Select All, Copy and Paste add a copy named
        // ftrLeft1.
        foreach (var c in new[] { "SelectAll", "CopyFields", "PasteFields" }) Click(form, "CommandLink" + c);
        Assert.Equal(new[] { "ftrLeft", "ftrLeft1" }, Names(d, S.PageFooter));
        // Delete removes the selected copy, then Select All and Cut empty the band. Paste brings
        // ftrLeft back under its own name.
        foreach (var c in new[] { "DeleteFields", "SelectAll", "CutFields" }) Click(form, "CommandLink" + c);
        Assert.Empty(Names(d, S.PageFooter));
        Click(form, "CommandLinkPasteFields");
        Assert.Equal(new[] { "ftrLeft" }, Names(d, S.PageFooter));
    });

    // ---- zoom, orientation, page setup ----

    [Fact]
    public void ZoomButtonsAndTrackBarScaleTheDesignSurface() => Ui.Run(() =>
    {
        var form = New(out var d);
        var zooms = new[] { 10, 25, 50, 75, 100, 125, 150, 200, 500 };
        foreach (int z in zooms)
        {
            // Each zoom button sets the factor (z / 100), the track bar and the label together.
            Click(form, "rbntbtnZoom" + z);
            Assert.Equal(new object[] { z / 100f, z, z + "%" }, new object[] { d.ZoomFactor, R<RibbonTrackBar>(form, "rbntrbZoom").Value, Txt(form, "rbnlblZoom") });
            Assert.Equal(zooms.Select(k => k == z), zooms.Select(k => Pressed(form, "rbntbtnZoom" + k)));
        }
        ((TrackBar)((ToolStripControlHost)View(R<object>(form, "rbntrbZoom"))).Control).Value = 80;
        Assert.Equal(new object[] { 0.8f, "80%" }, new object[] { d.ZoomFactor, Txt(form, "rbnlblZoom") });
    });

    [Fact]
    public void OrientationButtonsAndPageSetupTurnThePage() => Ui.Run(() =>
    {
        var form = New(out var d);
        var layout = d.Report.Layout;
        frmReportDesigner.saveUpdate = false;
        // The Landscape button presses itself, releases Portrait and marks the layout as changed.
        Click(form, "rbntbtnLandscape");
        Assert.Equal(new object[] { OrientationEnum.Landscape, false, true }, new object[] { layout.Orientation, Pressed(form, "rbntbtnPortrait"), frmReportDesigner.saveUpdate });
        Click(form, "rbntbtnPortrait");
        Assert.Equal(OrientationEnum.Portrait, layout.Orientation);
        // The first Page Setup answer ticks landscape and clicks OK. The second clicks Cancel.
        Click(form, "rbnbtnPagesetup");
        Assert.Equal(new object[] { OrientationEnum.Landscape, true, false }, new object[] { layout.Orientation, Pressed(form, "rbntbtnLandscape"), Pressed(form, "rbntbtnPortrait") });
        Click(form, "rbnbtnPagesetup");
        Assert.Equal(OrientationEnum.Landscape, layout.Orientation);  // cancelled
    }, f =>
    {
        Ui.All(f).OfType<RadioButton>().First(r => r.Name == "radio_landscape").Checked = true;
        return Ui.Button("OK")(f);
    }, Ui.Button("Cancel"));

    // ---- the rules these rest on ----

    [Fact]
    public void CancelledOrEmptyPicksLeaveTheNextClickASelection() => Ui.Run(() =>
    {
        var form = New(out var d);
        var menu = R<RibbonMenu>(form, "rbnmnuDatafield");
        // On the first pass the data field list is cancelled, and on the second it gets OK with
        // nothing ticked. Each time the following click only selects.
        for (int i = 0; i < 2; i++)
        {
            Open(menu);
            Ui.Click(menu.Items.First(m => m.Name == "PointsLedger"));
            Drag(d, S.Detail, 10, 2);
        }
        Assert.Empty(Names(d, S.Detail));
        // The click selects the detail section itself, not a field.
        Assert.Same(d.Report.Sections[S.Detail], d.SelectedSection);
    }, Ui.Button("Cancel"), Ui.Button("OK"));

    [Fact]
    public void RibbonFollowsTheSelectionAndMixedValuesStayBlank() => Ui.Run(() =>
    {
        var form = New(out var d);
        var fs = new[] { F(d, "titleLbl"), F(d, "ftrLeft") };
        d.SelectedFields = fs;
        // Both fields use Arial, so the font shows. Their sizes differ, so the size box is blank.
        Assert.Equal(new[] { "Arial", "" }, new[] { Txt(form, "rbncbofont"), Txt(form, "rbncboSize") });
        Assert.Equal(new[] { false, false, true, true }, new[] { Pressed(form, "rbntbtnBold"), On(form, "rbncpText"), On(form, "rbncpFill"), On(form, "rbnbtnWidthtowidest") });
        Type(form, "rbncboSize", "12");
        // A name that is not an installed font leaves both fields in Arial, while the size typed
        // before is applied to both.
        Type(form, "rbncbofont", "No Such Font");
        Assert.All(fs, f => Assert.Equal(new object[] { "Arial", 12f }, new object[] { f.Font.Name, f.Font.Size }));
        // A click on empty detail space clears the field selection.
        Drag(d, S.Detail, 10, 2);  // no field: no alignment, font group or field commands
        Assert.Equal(new[] { false, false, false }, new[] { On(form, "rbngrpControlalignment"), On(form, "rbngrpFont"), On(form, "rbnbtnCopy") });
    });

    [Fact]
    public void ContextMenuOnAFieldPicksItAndOnEmptySpaceLeavesOnlyPaste() => Ui.Run(() =>
    {
        var form = New(out var d);
        d.SelectedFields = new[] { F(d, "ftrLeft"), F(d, "ftrRight") };
        RightClick(d, Centre(d, F(d, "ftrRight")));  // a picked field keeps the selection
        Assert.Equal(2, d.SelectedFields.Length);
        RightClick(d, Centre(d, F(d, "titleLbl")));
        Assert.Equal(new object[] { "titleLbl", true }, new object[] { d.SelectedFields.Single().Name, R<Command>(form, "cmCutFields").Enabled });
        // A point 5 pixels inside the top-right corner of the detail body, where no field lies.
        RightClick(d, new Point(Body(d, S.Detail).Right - 5, Body(d, S.Detail).Y + 5));
        Assert.Empty(d.SelectedFields);
        // With nothing selected only Paste stays enabled, and only if the clipboard handler can
        // paste.
        Assert.Equal(new[] { false, false, false, d.ClipboardHandler.CanPaste },
            new[] { "cmCutFields", "cmCopyFields", "cmDeleteFields", "cmPasteFields" }.Select(c => R<Command>(form, c).Enabled));
    });

    // ---- helpers ----

    static W New(out Designer d)
    {
        // The form is shown before the new-layout command so its ribbon and designer are live.
        var form = new frmReportDesigner();
        form.Show();
        Click(form, "CommandLinkNewReport");
        d = R<Designer>(form, "ReportDesigner");
        return form;
    }

    static T R<T>(W form, string name) => Ui.Get<T>(form, name);
    static void Click(W form, string item) => Ui.Click(R<object>(form, item));
    static bool Pressed(W form, string name) => R<RibbonToggleButton>(form, name).Pressed;
    static bool On(W form, string name) => R<RibbonItem>(form, name).Enabled;
    static string Txt(W form, string name) => R<RibbonItem>(form, name).Text;
    /// <summary>
    /// The first ToolStripItem among the ribbon item's Views, which the helpers below type into or
    /// open.
    /// </summary>
    static ToolStripItem View(object item) => Ui.Get<IEnumerable>(item, "Views").Cast<ToolStripItem>().First();
    static void Type(W form, string box, string text) => View(R<object>(form, box)).Text = text;  // typing into a ribbon box
    static PropertyGrid Grid(W form) => R<PropertyGrid>(form, "propertyGrid");
    /// <summary>
    /// Throws unless the property grid holds exactly one object.
    /// </summary>
    static object Shown(W form) => Grid(form).SelectedObjects.Single();
    static Field F(Designer d, string name) => Ui.Field(d.Report, name);
    static string[] Names(Designer d, S type) => d.Report.Sections[type].Fields.Cast<Field>().Select(f => f.Name).ToArray();

    static void Open(RibbonMenu menu)
    {
        // The drop-down is shown and messages are run before it is hidden, so whatever the menu
        // does on opening has already happened when an item is picked.
        var view = (ToolStripDropDownItem)View(menu);
        view.ShowDropDown();
        Application.DoEvents();
        view.HideDropDown();
    }

    // a detail section an inch high with three fields, picked together (twips):
    // 900x210 at (150, 30), 600x90 at (1500, 300), 750x150 at (2400, 600)
    static Field[] ThreeFields(W form, Designer d)
    {
        // 1440 twips (one inch) leaves room for the lowest field, which ends at 600 + 150 = 750.
        d.Report.Sections[S.Detail].Height = 1440;
        foreach (var b in new[] { new Rectangle(10, 2, 60, 14), new Rectangle(100, 20, 40, 6), new Rectangle(160, 40, 50, 10) })
        {
            Click(form, "rbnbtnLabel");
            // Each pixel rectangle becomes twips at 15 per pixel, for example (10, 2, 60, 14)
            // becomes 900×210 at (150, 30).
            Drag(d, S.Detail, b.X, b.Y, b.Width, b.Height);
        }
        // Assigns the whole band as the selection and returns it.
        return d.SelectedFields = d.Report.Sections[S.Detail].Fields.Cast<Field>().ToArray();
    }

    // opens a data field menu, picks PointsLedger and clicks (or drags this wide) in the detail section
    static Field[] PlaceData(W form, string menuName, int width = 0)
    {
        var d = R<Designer>(form, "ReportDesigner");
        // The count taken beforehand lets the method return only the fields this placement adds.
        int before = Names(d, S.Detail).Length;
        var menu = R<RibbonMenu>(form, menuName);
        Open(menu);
        Assert.Equal(9, menu.Items.Count);
        Ui.Click(menu.Items.First(i => i.Name == "PointsLedger"));
        // With width 0 this is a plain click. Otherwise the drag is width pixels wide and width /
        // 6 pixels high.
        Drag(d, S.Detail, 4, 2, width, width / 6);
        return d.Report.Sections[S.Detail].Fields.Cast<Field>().Skip(before).ToArray();
    }

    // clicks tick boxes in the data field list (tick columns of its first row), or searches for
    // a text given, and clicks OK
    static Func<Form, bool> Ticks(params object[] steps) => Ui.Form<frmDataFields>(f =>
    {
        var g = Ui.Get<DataGridView>(f, "dgDataFields");
        foreach (object step in steps)
        {
            if (step is string search)
            {
                // A text entry searches instead of ticking, and messages are run so the grid has
                // refreshed before the next tick.
                Ui.Get<TextBox>(f, "txtSearch").Text = search;
                Ui.Get<Button>(f, "btnSearch").PerformClick();
                Application.DoEvents();
                continue;
            }
            // Each number is a column index in row 0. The mouse down, up and click are sent to the
            // middle of that cell.
            var r = g.GetCellDisplayRectangle((int)step, 0, false);
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Ui.Call(g, m, new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
        }
        Ui.Get<Button>(f, "btnOK").PerformClick();
    });

    // answers a colour dialog by typing red, green and blue
    static Func<Form, bool> Colour(params int[] rgb) => f =>
    {
        // Declines any form not titled "Color".
        if (f.Text != "Color") return false;
        // The three text boxes after the first three get red, green and blue in that order.
        var boxes = Ui.All(f).OfType<TextBox>().Skip(3).ToArray();
        for (int i = 0; i < 3; i++)
        {
            Ui.Call(boxes[i], "OnKeyPress", new KeyPressEventArgs('0'));
            boxes[i].Text = rgb[i].ToString();
        }
        return Ui.Button("OK")(f);
    };

    // the row of a property in the property grid, found through the grid's items
    internal static GridItem Row(W form, string property)
    {
        // Walks up from the selected row to the top of the grid so that every row is searched.
        GridItem root = Grid(form).SelectedGridItem;
        while (root.Parent != null) root = root.Parent;
        // Declared as null first so that the lambda can call itself. It lists a row followed by
        // all rows beneath it. First throws if no row names the property.
        Func<GridItem, IEnumerable<GridItem>> all = null;
        all = g => new[] { g }.Concat(g.GridItems.Cast<GridItem>().SelectMany(k => all(k)));
        return all(root).First(g => g.PropertyDescriptor?.Name == property);
    }

    // opens the drop-down of a row in the property grid and closes it again, as a click elsewhere does
    static void DropDown(W form, string property)
    {
        Grid(form).SelectedGridItem = Row(form, property);
        var view = Ui.Get<Control>(Grid(form), "property_grid_view");
        // The close is queued before the click so that it runs while the drop-down is open and
        // ends it without a choice.
        view.BeginInvoke((Action)(() => Ui.Call(view, "CloseDropDown")));
        Ui.Call(view, "DropDownButtonClicked", view, EventArgs.Empty);
    }

    // changes a value in the property grid as its editor does
    static void Edit(W form, string property, string text) => Assert.True((bool)Ui.Call(Row(form, property), "SetValue", text, null));

    // the body of a section on the design surface, in client pixels
    static Rectangle Body(Designer d, S type)
    {
        // Finds the designer's band for the section by calling Bands and matching each band's
        // Section.
        var band = ((IEnumerable)Ui.Call(d, "Bands")).Cast<object>().First(b => Ui.Get<Section>(b, "Section") == d.Report.Sections[type]);
        var r = Ui.Get<Rectangle>(band, "Body");
        // The band rectangle is offset by the scroll position to turn it into client pixels.
        r.Offset(d.AutoScrollPosition);
        return r;
    }

    static void Mouse(Designer d, string what, Point p) => Ui.Call(d, what, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

    // presses the mouse at (x, y) pixels in the section's body, moves it by (dx, dy) and releases it
    static void Drag(Designer d, S type, int x, int y, int dx = 0, int dy = 0)
    {
        // The move and release happen at the same point when dx and dy are 0, which gives a click.
        var p = Body(d, type).Location + new Size(x, y);
        Mouse(d, "OnMouseDown", p);
        Mouse(d, "OnMouseMove", p + new Size(dx, dy));
        Mouse(d, "OnMouseUp", p + new Size(dx, dy));
    }

    // the middle of a field, in client pixels
    static Point Centre(Designer d, Field f)
    {
        // Pixels per twip: at zoom 1 this is 96/1440, or 1/15. A 900×210 field at (150, 30) has
        // its centre at (600, 135) twips, which is (40, 9) pixels from the body's corner.
        double k = d.ZoomFactor * 96 / 1440.0;
        return Body(d, (S)f.Section).Location + new Size((int)((f.Left + f.Width / 2) * k), (int)((f.Top + f.Height / 2) * k));
    }

    static void ClickOn(Designer d, Field f)
    {
        Mouse(d, "OnMouseDown", Centre(d, f));
        Mouse(d, "OnMouseUp", Centre(d, f));
    }

    // the mouse goes to p and the right button opens the designer's context menu there
    static void RightClick(Designer d, Point p)
    {
        // The cursor is moved first so that the menu's opening handlers see the pointer on p.
        // Messages are run before the menu is closed.
        Cursor.Position = d.PointToScreen(p);
        d.ContextMenuStrip.Show(d, p);
        Application.DoEvents();
        d.ContextMenuStrip.Close();
    }
}
