/*
 * Switches the barcode label designer between a WIN layout, edited in the report designer control,
 * and a DOS layout, edited as a grid of fields built from an XML template. rbrnDOSchecked looks up
 * the template with a stored procedure and parses it into dsTemp. If the template passes
 * IsValidDos, it hides the designer and builds dgDOS with an attribute dropdown. rbnWINchecked
 * reverses this: it offers to save pending DOS edits, shows the designer again and disposes the
 * grid. InsertRow and the width and height leave handlers write to both dsDOS and dsTemp, or to
 * the live report, depending on which radio is checked. GetAttributeDataTable and SetBarCodeTable
 * merge product and product-lot query results into one table of label attribute columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralClass;
using ReportDesigner.Properties;
using BrironexControls;
using C1.C1Report;
using C1.Win.C1List;
using C1.Win.C1ReportDesigner;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using ErrorClass;
using SystemClass;

namespace ReportDesigner
{
    public partial class frmReportDesigner : C1.Win.C1Ribbon.C1RibbonForm
    {
          /// <summary>
          /// Enters DOS mode when rchkDOS is checked. A report must already be loaded; otherwise
          /// only a message is shown. The discard check runs before type changes, so declining it
          /// rechecks WIN and leaves the mode as it was.
          /// </summary>
          private void rbrnDOSchecked()
        {
            // The size boxes are reset to "0", which both leave handlers ignore, so this reset
            // never resizes the report or the template.
            FormatType = "";
            this.rtxtWidth.Text = "0";
            this.rtxtHeight.Text = "0";
            if (this.rchkDOS.Checked)
            {
                if (this.ReportDesigner.Report == null)
                {
                    MessageBox.Show("Please select the Format", "Message");
                }
                else
                {
                    if (cboFormat.Text == "")
                    {
                        // With no format selected, openFlag is set to 1 and IsDBFormat to true,
                        // and TranName takes the current report name before the discard prompt.
                        openFlag = 1;
                        IsDBFormat = true;
                        TranName = ReportName;
                    }
                    if (!DiscardChangesOK())
                    {
                        rchkWIN.Checked = true;
                        return;
                    }
                    else
                    {
                        // Once pending designer changes are discarded, saveUpdate is cleared.
                        saveUpdate = false;
                    }                  
                    type = "DOS";
                    TranName = cboFormat.SelectedItem;
                    FormatID = BrironexConvert.ToInt64(this.cboFormat.SelectedValue);
                    rbnlblReport.Text = "Report: DOS " + TranName;
                    // The template is looked up under transaction alias "PRBC" and the format
                    // name, which is "Print Barcode" when the combo is blank. If no row comes
                    // back, the method returns with type already "DOS", the label already changed
                    // and the designer still visible.
                    string FormatName = this.cboFormat.Text.Trim() != "" ? this.cboFormat.Text : "Print Barcode";
                    string[] _ParameterNameSumm = new string[] { "TranAlias", "FormatName" };

                    object[] _ValueObjectSumm = new object[] { "PRBC", FormatName };
                    DataSet dsTemplate = SystemClass.GlobalConnection.GetDataSet("uspGetFormatByTranName", _ParameterNameSumm, _ValueObjectSumm);
                    if (dsTemplate.Tables[0].Rows.Count == 0) return;
                    string templateFormat = dsTemplate.Tables[0].Rows[0]["Format"].ToString();
                    // ReadXml turns the template's elements into tables such as Report, Sections,
                    // Section, Layout and Field. The leave handlers and InsertRow later query
                    // these tables by name.
                    dsTemp = new DataSet();
                    dsTemp.ReadXml(new StringReader(templateFormat));
                    // When IsValidDos rejects the template, type reverts to "WIN" but no grid is
                    // built and the designer stays shown; dsTemp still holds the parsed template.
                    if (!IsValidDos(templateFormat))
                    {
                        type = "WIN";
                    }
                    else
                    {
                        // Form and grid layout stay suspended while the grid and dropdown are
                        // configured, and both are resumed only after GenerateGridForDOS has
                        // filled the grid.
                        this.SuspendLayout();                       
                        DockingTab.Visible = false;
                        ReportDesigner.Visible = false;
                        // A new grid is created on every switch to DOS; rbnWINchecked disposes it
                        // and sets dgDOS to null when leaving DOS mode.
                        dgDOS = new BrironexTrueDbGridNew();
                        dgDOS.SuspendLayout();
                        dgDOS.AllowAddNew = true;
                        dgDOS.AllowDelete = true;
                        dgDOS.AllowFilter = false;
                        dgDOS.AllowSort = false;
                        dgDOS.BackColor = System.Drawing.Color.White;
                        dgDOS.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
                        dgDOS.CellTipsDelay = 200;
                        dgDOS.ColumnFooters = true;
                        dgDOS.ColumnHeaders = true;
                        dgDOS.Dock = System.Windows.Forms.DockStyle.Fill;
                        dgDOS.EnterKeyAction = BrironexControls.BrironexTrueDbGridNew.EnterKeyEnum.CellNavigate;
                        dgDOS.ExtendRightColumn = true;
                        dgDOS.FetchRowStyles = true;
                        dgDOS.FilterBar = true;
                        dgDOS.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
                        dgDOS.Location = new System.Drawing.Point(0, 0);
                        dgDOS.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell;
                        dgDOS.Name = "brironexTrueDbGridNew1";
                        dgDOS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
                        dgDOS.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation;
                        dgDOS.TabIndex = 0;
                        dgDOS.Text = "brironexTrueDbGridNew1";
                        dgDOS.WrapCellPointer = true;
                        dgDOS.IsSaveLayout = false;
                        // CTMSGrid_ItemClicked matches this item by its text, "Insert Row", and
                        // the delete item by its name, "mnuItemDelete".
                        dgDOS.CTMSGrid.Items.Add("Insert Row");
                        dgDOS.CTMSGrid.ItemClicked += new ToolStripItemClickedEventHandler(CTMSGrid_ItemClicked);
                        dgDOS.BeforeDelete += new C1.Win.C1TrueDBGrid.CancelEventHandler(dgDOS_BeforeDelete);
                        dgDOS.BeforeColEdit+=new C1.Win.C1TrueDBGrid.BeforeColEditEventHandler(dgDOS_BeforeColEdit);
                        dgDOS.BeforeColumnEdit+=new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnBeforeColEdit(dgDOS_BeforeColumnEdit);
                        dgDOS.RowColChange += new C1.Win.C1TrueDBGrid.RowColChangeEventHandler(dgDOS_RowColChange);
                        dgDOS.OnAddNewRow += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAddNew(dgDOS_OnAddNewRow);
                        // The dropdown is added to gbBase next to the grid and lists the rows of
                        // dtAttributes.
                        this.brironexDropDown1 = new BrironexControls.BrironexDropDown();
                        this.brironexDropDown1.AllowColMove = true;
                        this.brironexDropDown1.AllowColSelect = true;
                        this.brironexDropDown1.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows;
                        this.brironexDropDown1.DropdownWidth = C1.Win.C1TrueDBGrid.DropdownWidthEnum.WiderThanCombo;
                        this.brironexDropDown1.LimitToList = false;
                        this.brironexDropDown1.Location = new System.Drawing.Point(423, 117);
                        this.brironexDropDown1.MinimumSize = new System.Drawing.Size(0, 100);
                        this.brironexDropDown1.Name = "brironexDropDown1";
                        this.brironexDropDown1.Size = new System.Drawing.Size(100, 150);
                        this.brironexDropDown1.FillOnKeyPress = false;
                        gbBase.Controls.Add(this.brironexDropDown1);
                        gbBase.Controls.Add(dgDOS);
                        // Sorting the default view on the first column and calling ToTable
                        // replaces dtAttributes with a sorted copy. Display and value members are
                        // both that first column, so the chosen value equals the shown text.
                        dtAttributes.DefaultView.Sort = dtAttributes.Columns[0].ColumnName;
                        dtAttributes = dtAttributes.DefaultView.ToTable();
                        this.brironexDropDown1.DataSource = dtAttributes;
                        this.brironexDropDown1.DisplayMember = dtAttributes.Columns[0].ToString();
                        this.brironexDropDown1.ValueMember = dtAttributes.Columns[0].ToString();
                        this.brironexDropDown1.DisplayColumns[0].Width = 180;
                        GenerateGridForDOS();
                        dgDOS.ResumeLayout(false);
                        this.ResumeLayout(false);
                    }
                }
            }
        }

        /// <summary>
        /// Routes grid context menu clicks. A name match on the delete item is checked first, and
        /// any other item with the text "Insert Row" inserts a row.
        /// </summary>
        private void CTMSGrid_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "mnuItemDelete")
            {
                GridRowDelete();
            }
            else if (e.ClickedItem.Text == "Insert Row")
            {
                InsertRow();
            }
        }

        /// <summary>
        /// Inserts a field row at the grid's current row. IsDosSaveUpdate is set even when nothing
        /// gets inserted, which happens when dsDOS is null or the current row index is not below
        /// the row count, for example on the add-new row.
        /// </summary>
        private void InsertRow()
        {
            IsDosSaveUpdate = true;
            if (dsDOS != null)
            {
                if (dsDOS.Tables[0].Rows.Count > dgDOS.Row)
                {                   
                    int Row = dgDOS.Row;
                    int i = dgDOS.Row;
                    // InsertAt pushes the existing row at this index down one place, so index Row,
                    // and dgDOS.Row, now refer to the new blank row.
                    dsDOS.Tables[0].Rows.InsertAt(dsDOS.Tables[0].NewRow(), Row);
                    // The name search starts at the row index, not at 0. Inserting at row 2 while
                    // Field2 and Field3 exist yields Field4.
                    while (dsDOS.Tables[0].Select("Name='Field" + i + "'").Length != 0)
                    {
                        i = i + 1;
                    }
                    dsDOS.Tables[0].Rows[Row]["Name"] = "Field" + i;
                    // Below a row not saved yet, the new row is placed by Save as that row is, in
                    // the grid's order.
                    if (Row > 0 && Convert.IsDBNull(dsDOS.Tables[0].Rows[Row - 1]["Field_Id"]))
                    {
                        dsDOS.AcceptChanges();
                        return;
                    }
                    // The new Field_Id is one above the largest Field_Id in the template's Field
                    // table, not in dsDOS. Ids 3, 7 and 5 give 8, and an empty Field table gives
                    // 1.
                    List<int> FieldID = dsTemp.Tables["Field"].AsEnumerable().Select(row => BrironexConvert.ToInt32(row["Field_Id"])).ToList<int>();
                    FieldID.Sort();
                    int Field_Id = 0;
                    if (FieldID.Count > 0)
                    {
                        Field_Id = FieldID.Max();
                    }
                    dsDOS.Tables[0].Rows[Row]["Field_Id"] = Field_Id + 1;
                    // The new field belongs to the DOS layout the grid shows.
                    dsDOS.Tables[0].Rows[Row]["Fields_Id"] = Fields_Id;
                    dsDOS.Tables[0].Rows[Row]["Top"] = BrironexConvert.ToDouble(dsDOS.Tables[0].Rows[dgDOS.Row]["Top"]);
                    // New fields get fixed twip sizes: 270 high, 9300 wide, 180 from the left. Top
                    // is taken from the row now at the current position, 0 while that row has none.
                    dsDOS.Tables[0].Rows[Row]["Height"] = 270;
                    dsDOS.Tables[0].Rows[Row]["Width"] = 9300;
                    dsDOS.Tables[0].Rows[Row]["Left"] = 180;
                    // AcceptChanges commits the new row in dsDOS before it is copied into the
                    // template.
                    dsDOS.AcceptChanges();
                    // The template gets a matching Field row with the same Field_Id, Fields_Id,
                    // name and geometry, stored as strings, in Section 0, so the grid and dsTemp
                    // describe the same field.
                    DataRow dr = dsTemp.Tables["Field"].NewRow();
                    dr["Fields_Id"] = dsDOS.Tables[0].Rows[Row]["Fields_Id"];
                    dr["Name"] = dsDOS.Tables[0].Rows[Row]["Name"];
                    dr["Field_Id"] = Field_Id + 1;
                    dr["Left"] = dsDOS.Tables[0].Rows[Row]["Left"].ToString();
                    dr["Height"] = dsDOS.Tables[0].Rows[Row]["Height"].ToString();
                    dr["Width"] = dsDOS.Tables[0].Rows[Row]["Width"].ToString();
                    dr["Top"] = dsDOS.Tables[0].Rows[Row]["Top"].ToString();
                    dr["Section"] = 0;
                    dsTemp.Tables["Field"].Rows.Add(dr);
                    dsTemp.AcceptChanges();
                    // Reflows tops from the inserted row downward: each row sits 50 twips below the
                    // bottom of the row above. For example, a top of 100 with a height of 270
                    // gives the next row a top of 420. Row 0 is never moved, because it has no
                    // predecessor.
                    for (int j = Math.Max(Row, 1); j < dsDOS.Tables[0].Rows.Count; j++)
                    {
                        // These Top edits come after AcceptChanges, so they stay as pending
                        // changes in dsDOS and are not copied into dsTemp's Field rows.
                        dsDOS.Tables[0].Rows[j]["Top"] = BrironexConvert.ToDouble(dsDOS.Tables[0].Rows[j - 1]["Top"]) + BrironexConvert.ToDouble(dsDOS.Tables[0].Rows[j - 1]["Height"]) + 50;
                    }
                }
            }
        }

        /// <summary>
        /// Click on the WIN radio; all the work is in rbnWINchecked.
        /// </summary>
        private void rchkWIN_Click(object sender, EventArgs e)
        {
            rbnWINchecked();
        }

        /// <summary>
        /// Leaves DOS mode when rchkWIN is checked. Pending DOS edits prompt a save: Yes calls
        /// Save, and No only clears IsDosSaveUpdate. The selected format is then reloaded into the
        /// designer. With no format on a report that is not new, the method returns before the grid
        /// is disposed and before the zoom is set.
        /// </summary>
        private void rbnWINchecked()
        {
            FormatType = "";
            this.rtxtWidth.Text = "0";
            this.rtxtHeight.Text = "0";
            if (this.rchkWIN.Checked)
            {
                if (IsDosSaveUpdate)
                {
                    if (DialogResult.Yes == MessageBox.Show("Do you want to save the Format", "", MessageBoxButtons.YesNo))
                    {
                        Save();
                    }
                    else
                    {
                        IsDosSaveUpdate = false;
                    }
                }
                type = "WIN";
                DockingTab.Visible = true;
                ReportDesigner.Visible = true;
                if (cboFormat.Text != "")
                {
                    cboFormatValueChange(BrironexConvert.ToInt64(this.cboFormat.SelectedValue));
                }
                else if (!IsNewReport)
                {
                    MessageBox.Show("Please select the Format", "Message");
                    return;
                }
                if (dgDOS != null)
                {
                    dgDOS.Dispose();
                    brironexDropDown1.Dispose();
                    dgDOS = null;
                }
                // A ZoomFactor of 2 is paired with a trackbar value of 200 so that the ribbon zoom
                // control matches the designer.
                this.ReportDesigner.ZoomFactor = 2;
                rbntrbZoom.Value = 200;
            }
        }

        /// <summary>
        /// Leave handler for the height box; all the work is in rtxtHeightLeave.
        /// </summary>
        private void rtxtHeight_Leave(object sender, EventArgs e)
        {
            rtxtHeightLeave();
        }

        /// <summary>
        /// Applies the height box to the Detail section. Text ending in a double quote is read as
        /// inches and multiplied by 1440 twips per inch, so 1.5" becomes 2160 and the box is
        /// rewritten to 2160. Any other text is taken as twips and the box is left unchanged. "0"
        /// and "0.0" are ignored.
        /// </summary>
        private void rtxtHeightLeave() 
        {
            if (this.rtxtHeight.Text.Trim() != "0" && this.rtxtHeight.Text.Trim() != "0.0")
            {
                if (this.rchkWIN.Checked)
                {
                    saveUpdate = true;
                    // In WIN mode the live report's Detail section is resized and the designer
                    // refreshed; saveUpdate marks the change for saving.
                    Section detail = this.ReportDesigner.Report.Sections[SectionTypeEnum.Detail];
                    string height = rtxtHeight.Text;
                    if (height.EndsWith("\""))
                    {
                        height = height.TrimEnd('"');
                        detail.Height = BrironexConvert.ToDouble(height) * 1440;
                        rtxtHeight.Text = detail.Height.ToString();
                    }
                    else
                    {
                        detail.Height = BrironexConvert.ToDouble(height);
                    }
                    ReportDesigner.Refresh();
                }
                else if (rchkDOS.Checked)
                {
                    // In DOS mode the edit goes into dsTemp through a chain of lookups: the Report
                    // named type plus a space plus the format, then its Sections row, then the
                    // Section named Detail in it. If any lookup finds nothing, no value changes,
                    // though IsDosSaveUpdate is already set.
                    IsDosSaveUpdate = true;
                    if (dsTemp != null)
                    {
                        // Single quotes in the format name are doubled so the name can sit inside
                        // the quoted string literal of the Select filter.
                        DataRow[] dr = dsTemp.Tables["Report"].Select("Name='" + type + " " + cboFormat.Text.Replace("'", "''") + "'");
                        if (dr.Length != 0)
                        {
                            int Report_Id = BrironexConvert.ToInt32(dr[0]["Report_Id"]);
                            DataRow[] drSections = dsTemp.Tables["Sections"].Select("Report_Id=" + Report_Id);
                            if (drSections.Length != 0)
                            {
                                int Sections_Id = BrironexConvert.ToInt32(drSections[0]["Sections_Id"]);
                                DataRow[] drSection = dsTemp.Tables["Section"].Select("Name='Detail' and Sections_Id=" + Sections_Id);
                                if (drSection.Length != 0)
                                {
                                    string height = rtxtHeight.Text;
                                    if (height.EndsWith("\""))
                                    {
                                        height = height.TrimEnd('"');
                                        drSection[0]["Height"] = BrironexConvert.ToDouble(height) * 1440;
                                        rtxtHeight.Text = drSection[0]["Height"].ToString();
                                    }
                                    else
                                    {
                                        drSection[0]["Height"] = BrironexConvert.ToDouble(height);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the width box to the report layout, with the same rules as rtxtHeightLeave: a
        /// trailing double quote means inches times 1440, so 2" becomes 2880 twips, and "0" or
        /// "0.0" is ignored. WIN mode writes Layout.Width on the live report; DOS mode writes the
        /// Width of the Layout row tied to the matching Report row in dsTemp.
        /// </summary>
        private void rtxtWidthLeave()
        {
            if (this.rtxtWidth.Text.Trim() != "0" && this.rtxtWidth.Text.Trim() != "0.0")
            {
                if (this.rchkWIN.Checked)
                {
                    saveUpdate = true;
                    string width = rtxtWidth.Text;
                    if (width.EndsWith("\""))
                    {
                        width = width.TrimEnd('"');
                        this.ReportDesigner.Report.Layout.Width = BrironexConvert.ToDouble(width) * 1440;
                        rtxtWidth.Text = this.ReportDesigner.Report.Layout.Width.ToString();
                    }
                    else
                    {
                        this.ReportDesigner.Report.Layout.Width = BrironexConvert.ToDouble(width);
                    }
                    ReportDesigner.Refresh();
                }
                else if (rchkDOS.Checked)
                {
                    IsDosSaveUpdate = true;
                    if (dsTemp != null)
                    {
                        DataRow[] dr = dsTemp.Tables["Report"].Select("Name='" + type + " " + cboFormat.Text.Replace("'", "''") + "'");
                        if (dr.Length != 0)
                        {
                            int Report_Id = BrironexConvert.ToInt32(dr[0]["Report_Id"]);
                            DataRow[] drLayout = dsTemp.Tables["Layout"].Select("Report_Id=" + Report_Id);
                            if (drLayout.Length != 0)
                            {
                                string width = rtxtWidth.Text;
                                if (width.EndsWith("\""))
                                {
                                    width = width.TrimEnd('"');
                                    drLayout[0]["Width"] = BrironexConvert.ToDouble(width) * 1440;
                                    rtxtWidth.Text = drLayout[0]["Width"].ToString();
                                }
                                else
                                {
                                    drLayout[0]["Width"] = BrironexConvert.ToDouble(width);
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for the width box; all the work is in rtxtWidthLeave.
        /// </summary>
        private void rtxtWidth_Leave(object sender, EventArgs e)
        {
            rtxtWidthLeave();
        }

        /// <summary>
        /// Builds the attribute table from the product-lot query result, enriched with product
        /// fields. It then adds the extra label columns if missing, renames PKLotID to FKLotID,
        /// drops quantity and mode columns, and appends any column from UspGetSysDefCompValues that
        /// is not already present. Callers use its columns, for example the first one as the
        /// dropdown list.
        /// </summary>
        private DataTable GetAttributeDataTable()
        {
            DataSet dsAttributeTables = new DataSet();                                         
            string[] _ParameterName = new string[] { "MainIDs", "LocationIds" };
            // Both product queries get the same arguments: a one-row XML list for MainIDs and null
            // for LocationIds.
            object[] _ValueObject = new object[] { "<NewDataSet>\r\n  <Table1>\r\n    <PKID>0</PKID>\r\n  </Table1>\r\n</NewDataSet>", null };
            dsAttributeTables.Tables.Add(SystemClass.GlobalConnection.GetDataTable("uspPrintBarcodeProductGet", _ParameterName, _ValueObject));
            dsAttributeTables.Tables[0].TableName = "Prod_Mas";
            dsAttributeTables.Tables.Add(SystemClass.GlobalConnection.GetDataTable("uspPrintBarcodeProductLotGet", _ParameterName, _ValueObject));
            dsAttributeTables.Tables[1].TableName = "ProdLot_Dtl";
            // SetBarCodeTable runs on the lot table before it is copied, and it reads LotCurQty
            // into TotQty. LotCurQty is removed from the copy only further down, so this order
            // must stay.
            SetBarCodeTable(dsAttributeTables.Tables[1], dsAttributeTables.Tables[0]);
            DataTable dtAttributes = dsAttributeTables.Tables[1].Copy();
            if (!dtAttributes.Columns.Contains("UniqueID"))
                dtAttributes.Columns.Add("UniqueID", typeof(string));
            if (!dtAttributes.Columns.Contains("UniqueID1"))
                dtAttributes.Columns.Add("UniqueID1", typeof(string));
            if (!dtAttributes.Columns.Contains("UniqueID2"))
                dtAttributes.Columns.Add("UniqueID2", typeof(string));
            if (!dtAttributes.Columns.Contains("UniqueID3"))
                dtAttributes.Columns.Add("UniqueID3", typeof(string));
            if (!dtAttributes.Columns.Contains("Product"))
                dtAttributes.Columns.Add("Product", typeof(string));
            if (!dtAttributes.Columns.Contains("Strength"))
                dtAttributes.Columns.Add("Strength", typeof(string));
            if (!dtAttributes.Columns.Contains("Manufacturer"))
                dtAttributes.Columns.Add("Manufacturer", typeof(string));
            if (!dtAttributes.Columns.Contains("Alias"))
                dtAttributes.Columns.Add("Alias", typeof(string));
            if (!dtAttributes.Columns.Contains("EmptyLabel"))
                dtAttributes.Columns.Add("EmptyLabel", typeof(string));
            // Renaming a column keeps its values, so lot keys are still there under FKLotID.
            if (dtAttributes.Columns.Contains("PKLotID"))
                dtAttributes.Columns["PKLotID"].ColumnName = "FKLotID";
            if (dtAttributes.Columns.Contains("LotOpQty"))
                dtAttributes.Columns.Remove("LotOpQty");
            if (dtAttributes.Columns.Contains("LotCurQty"))
                dtAttributes.Columns.Remove("LotCurQty");
            if (dtAttributes.Columns.Contains("LT_Extra"))
                dtAttributes.Columns.Remove("LT_Extra");
            if (dtAttributes.Columns.Contains("ModeForm"))
                dtAttributes.Columns.Remove("ModeForm");
            if (dtAttributes.Columns.Contains("PrevModeForm"))
                dtAttributes.Columns.Remove("PrevModeForm");
            // Only the column names and types of the first result table are taken; none of its
            // rows are copied.
            DataSet dsSysDefCompValues = SystemClass.GlobalConnection.GetDataSet("UspGetSysDefCompValues");
            foreach (DataColumn tbCol in dsSysDefCompValues.Tables[0].Columns)
            {
                if (!dtAttributes.Columns.Contains(tbCol.ColumnName))
                {
                    dtAttributes.Columns.Add(tbCol.ColumnName, tbCol.DataType);
                }
            }
            return dtAttributes;

        }

        /// <summary>
        /// Fills product fields into each detail row from FromTable. The extra columns are added
        /// only when detail has no Product column. Each row is matched on PKProdID, or else PKID,
        /// equal to its FKProdID. The first row whose FKProdID is 0, or any row when neither key
        /// column exists, sets blnPrdIDCheck. After that every row, including the rest, takes
        /// FromTable's first row. Rows with FKProdID 5, 0 and 9 get product 5, then the first
        /// product twice. detail must already have a LotCurQty column.
        /// </summary>
        private void SetBarCodeTable(DataTable detail, DataTable FromTable)
        {
            if (!detail.Columns.Contains("Product"))
            {
                detail.Columns.Add("Product", typeof(string));
                detail.Columns.Add("Brand", typeof(string));
                detail.Columns.Add("Strength", typeof(string));
                detail.Columns.Add("NameToDisplay", typeof(string));
                detail.Columns.Add("NameToPrint", typeof(string));
                detail.Columns.Add("Alias", typeof(string));
                detail.Columns.Add("Rate", typeof(decimal));
                detail.Columns.Add("TotQty", typeof(int));
                detail.Columns.Add("Category", typeof(string));
                detail.Columns.Add("SellLoose", typeof(bool));
                detail.Columns.Add("IsBarCodeApplied", typeof(bool));
                if(!detail.Columns.Contains("ShelfID"))
                    detail.Columns.Add("ShelfID", typeof(string));
                if (!detail.Columns.Contains("GroupName"))
                    detail.Columns.Add("GroupName", typeof(string));
                if (!detail.Columns.Contains("FKProdID"))
                    detail.Columns.Add("FKProdID", typeof(System.Int32));
                if (!detail.Columns.Contains("IsUniqueIDApplied"))
                    detail.Columns.Add("IsUniqueIDApplied", typeof(System.Int32));
            }
            Boolean blnPrdIDCheck = false;
            foreach (DataRow dr in detail.Rows)
            {
                DataRow[] dtTable;
                if (blnPrdIDCheck == false && FromTable.Columns.Contains("PKProdID") && detail.Columns.Contains("FKProdID")
                    && BrironexConvert.ToInt64(dr["FKProdID"]) != 0)
                {
                    dtTable=FromTable.Select("PKProdID=" + BrironexConvert.ToInt64(dr["FKProdID"]));
                }
                else if (blnPrdIDCheck == false && FromTable.Columns.Contains("PKID") && detail.Columns.Contains("FKProdID")
                    && BrironexConvert.ToInt64(dr["FKProdID"]) != 0)
                {
                    dtTable=FromTable.Select("PKID=" + BrironexConvert.ToInt64(dr["FKProdID"]));
                }
                else
                {
                    // Select with no filter returns every row of FromTable, so only the first row
                    // is copied below.
                    dtTable = FromTable.Select();
                    blnPrdIDCheck = true;                    
                }

                if (dtTable.Length != 0)
                {
                    dr["Product"] = BrironexConvert.ToString(dtTable[0]["Product"]);
                    dr["Brand"] = BrironexConvert.ToString(dtTable[0]["Brand"]);
                    dr["Strength"] = BrironexConvert.ToString(dtTable[0]["Strength"]);
                    dr["NameToDisplay"] = BrironexConvert.ToString(dtTable[0]["NameToDisplay"]);
                    dr["NameToPrint"] = BrironexConvert.ToString(dtTable[0]["NameToPrint"]);
                    dr["Alias"] = BrironexConvert.ToString(dtTable[0]["Alias"]);
                    dr["Category"] = BrironexConvert.ToString(dtTable[0]["Category"]);
                    dr["SellLoose"] = dtTable[0]["SellLoose"];
                    dr["ShelfID"] = dtTable[0]["ShelfID"];
                    // An existing lot GroupName is kept; the product's group fills it only when
                    // blank.
                    if (BrironexConvert.ToString(dr["GroupName"]).Trim().Length==0)
                        dr["GroupName"] = BrironexConvert.ToString(dtTable[0]["GroupName"]);
                    dr["TotQty"] = dr["LotCurQty"];
                    dr["IsBarCodeApplied"] = BrironexConvert.ToBoolean(dtTable[0]["IsBarCodeApplied"]);
                    // FKProdID is overwritten with the key of the product row actually used, which
                    // after the fallback is the first product's key.
                    if (FromTable.Columns.Contains("PKProdID") && detail.Columns.Contains("FKProdID"))
                    {
                        dr["FKProdID"] = BrironexConvert.ToInt64(dtTable[0]["PKProdID"]);
                    }
                    else if (FromTable.Columns.Contains("PKID") && detail.Columns.Contains("FKProdID"))
                    {
                        dr["FKProdID"] = BrironexConvert.ToInt64(dtTable[0]["PKID"]);
                    }
                    if (FromTable.Columns.Contains("IsUniqueIDApplied") && detail.Columns.Contains("IsUniqueIDApplied"))
                    {
                        dr["IsUniqueIDApplied"] = BrironexConvert.ToInt64(dtTable[0]["IsUniqueIDApplied"]);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only when called with disposing true,
            // then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
