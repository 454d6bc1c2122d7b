/*
 * When a format is chosen in cboFormat, it is fetched from the database as XML, written to a temp
 * file and opened. GenerateGridForDOS then flattens the matching report's fields from dsTemp into
 * dgDOS rows of prefix, variable and suffix. Grid edits and deletions set IsDosSaveUpdate, and
 * DOSSave writes the rows back into dsTemp's Field table and stores its XML through
 * uspFormatUpdate. Row positions in dgDOS and dsDOS and the Field_Id values in dsTemp must stay in
 * step for these lookups to work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using C1.Win.C1ReportDesigner;
using System.Data.Common;
using System.IO;
using SystemClass;
using C1.Win.C1List;
using GeneralClass;
using C1.C1Report;

namespace ReportDesigner
{
    public partial class frmReportDesigner : C1.Win.C1Ribbon.C1RibbonForm
    {       
        /// <summary>
        /// Changes the format template of the opened file in the c1report designer.
        /// </summary>
        /// <param name="FormatID">The format id to be changed.</param>
        private void cboFormatValueChange(long FormatID)
        {
            statusBar.Focus();
            //Check for the existence of the temp folder before creating it.
            if (!Directory.Exists(SystemClass.General.gblstrExecutableDir + @"\SWILTemp"))
            {
                Directory.CreateDirectory(SystemClass.General.gblstrExecutableDir + @"\SWILTemp");
            }

            // When DiscardChangesOK refuses, the else branch puts the previous TranName back into
            // the combo, so the choice looks undone.
            if (DiscardChangesOK())
            {
                string Format = null;
                if (IsBarcode)
                {
                    // Barcode formats always load as WIN and start with zero height and width; an
                    // empty selection stops here before any database call.
                    rtxtHeight.Text = "0";
                    rtxtWidth.Text = "0";

                    if (cboFormat.Text == "")
                    {
                        MessageBox.Show("Please select the format");
                        return;
                    }
                    string TranName = cboFormat.Text;

                    string[] strParam = new string[] { "TranAlias", "FormatName" };
                    // Barcode formats are looked up under the fixed alias "PRBC", the same alias
                    // DOSSave saves under.
                    object[] objVal = { "PRBC", TranName };
                    DataSet dsTemp = SystemClass.GlobalConnection.GetDataSet("uspGetFormatByTranName", strParam, objVal);
                    // Only the first row's Format text is used; it becomes the content of the XML
                    // file opened below.
                    Format = dsTemp.Tables[0].Rows[0]["Format"].ToString();

                    type = "WIN";
                    rchkWIN.Checked = true;
                }
                else
                {
                    string TranName = cboFormat.Text;

                    string[] strParam = new string[] { "TranAlias", "FormatName" };
                    // Other formats take their alias from the Alias column of the combo's current
                    // row.
                    object[] objVal = { BrironexConvert.ToString(cboFormat.Columns["Alias"].Value), TranName };
                    DataSet dsTemp = SystemClass.GlobalConnection.GetDataSet("uspGetFormatByTranName", strParam, objVal);
                    Format = dsTemp.Tables[0].Rows[0]["Format"].ToString();
                }
                

                // TranName and FormatID take the new choice before DoNew and OpenFile run.
                this.TranName = cboFormat.SelectedItem;
                this.FormatID = FormatID;

                DoNew();
                // The file is named after the selected item, e.g. "Invoice" gives
                // SWILTemp\Invoice.xml under the executable folder, and is overwritten on every
                // load.
                string filePath = SystemClass.General.gblstrExecutableDir + @"\SWILTemp\" + cboFormat.SelectedItem + ".xml";
                File.WriteAllText(filePath, Format, Encoding.UTF8);
                // If OpenFile fails, the three flags below keep their earlier values.
                if (!OpenFile(filePath))
                    return;
                IsDBFormat = true;
                saveUpdate = false;
                openFlag = 1;
            }
            else
            {
                cboFormat.SelectedItem = TranName;
                FormatID = this.FormatID;
            }
        }
       
        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {            
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts on any mouse press while listBox1 has a selection, carrying the item
            // as its data with a Move effect.
            if (listBox1.SelectedItem != null)
                listBox1.DoDragDrop(listBox1.SelectedItem, DragDropEffects.Move);
        }

        private void listBox1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
       
        private void ReportDesigner_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void ReportDesigner_DragDrop(object sender, DragEventArgs e)
        {            
            // Only a string that is one of listBox1's items is accepted, so drops from elsewhere
            // do nothing; the dropped text becomes fName and CreateFieldInfo is set to
            // "FieldInfo".
            if (e.Data.GetDataPresent(DataFormats.StringFormat) && listBox1.Items.Contains(e.Data.GetData(DataFormats.StringFormat)))
            {
                fName = e.Data.GetData(DataFormats.StringFormat).ToString();
                ReportDesigner.CreateFieldInfo = "FieldInfo";
            }
        }

        /// <summary>
        /// Validate whether the DOS format file is imported
        /// </summary>
        /// <param name="xml">The file to be validated.</param>
        private bool IsValidDos(string xml)
        {
            string[] objReports = null;
            XmlDocument xmldoc = new XmlDocument();
            // LoadXml sits outside the try, so malformed XML throws to the caller, while any
            // exception from GetReportInfo is swallowed and reported below as no format found.
            xmldoc.LoadXml(xml);
            try
            {
                objReports = report.GetReportInfo(xmldoc);
                foreach (string stemp in objReports)
                {
                    // Names are matched as type, a space and the combo text, e.g. type "DOS" and
                    // format "Invoice" match "DOS Invoice" and set FormatType to "DOS Format".
                    if (stemp == type + " " + cboFormat.Text)
                    {
                        FormatType = type + " Format";
                        break;
                    }
                }
            }
            catch
            {
            }
            // Two failures are told apart: no reports at all, or reports but none for this type
            // and format; the second needs FormatType to be "" on entry, since it is assigned here
            // only on a match.
            if (objReports == null || objReports.Length == 0)
            {
                MessageBox.Show("File cannot be opened because there is no DOS or WIN format in the file.");
                return false;
            }
            else if (FormatType == "")
            {
                MessageBox.Show(string.Format("File '{0}' cannot be opened because there is no '{1}' format report in file.", this.TranName + ".xml", this.type));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generate the Template data in the form of the DOS combined grid based on varios tables relation in the DS.
        /// </summary>
        private void GenerateGridForDOS()
        {
            // dsDOS is rebuilt on every call. Its one table gets a row per field of the matched
            // report, with the field text split into Prefix, Variables and Sufix and the ids and
            // geometry kept in columns hidden below.
            dsDOS = new DataSet();
            DataTable dtMain = new DataTable();
            dtMain.Columns.Add("Fields_Id", typeof(int));
            dtMain.Columns.Add("Name");
            dtMain.Columns.Add("Prefix");
            dtMain.Columns.Add("Variables");
            dtMain.Columns.Add("Sufix");
            dtMain.Columns.Add("Field_Id", typeof(int));
            dtMain.Columns.Add("Left", typeof(Double));
            dtMain.Columns.Add("Height", typeof(Double));
            dtMain.Columns.Add("Width", typeof(Double));
            dtMain.Columns.Add("Top", typeof(Double));
            dsDOS.Tables.Add(dtMain);

            // Without dsTemp the grid is still bound, to an empty table.
            if (dsTemp != null)
            {
                foreach (DataRow drReport in dsTemp.Tables["Report"].Rows)
                {

                    // Only the report named type + " " + combo text is read; other reports in
                    // dsTemp are skipped.
                    if (BrironexConvert.ToString(drReport["Name"]) == type + " " + cboFormat.Text )
                    {
                        int Report_Id = BrironexConvert.ToInt32(drReport["Report_Id"]);
                        DataRow[] drLayout = dsTemp.Tables["Layout"].Select("Report_Id=" + Report_Id);
                        if (drLayout.Length != 0)
                        {
                            // A missing Width column is added so later code can address it;
                            // rtxtWidth is filled only when the column was already there.
                            if (!dsTemp.Tables["Layout"].Columns.Contains("Width"))
                            {
                                dsTemp.Tables["Layout"].Columns.Add("Width");
                            }
                            else
                            {
                                rtxtWidth.Text = BrironexConvert.ToString(drLayout[0]["Width"]);
                            }
                        }

                        DataRow[] drSections = dsTemp.Tables["Sections"].Select("Sections_Id=" + Report_Id);
                        DataRow[] drSection = null;
                        if (drSections.Length != 0)
                        {
                            drSection = dsTemp.Tables["Section"].Select("Name='Detail' and Sections_Id=" + BrironexConvert.ToInt32(drSections[0]["Sections_Id"]));
                            // The Detail section's Height fills rtxtHeight when both lookups find
                            // a row.
                            if (drSection.Length != 0)
                            {
                                rtxtHeight.Text = BrironexConvert.ToString(drSection[0]["Height"]);
                            }
                        }

                        // XML without Fields or Field tables gets empty ones, so the selects below
                        // and DOSSave can run; each created Fields row uses its report's Report_Id
                        // as its Fields_Id.
                        if (!dsTemp.Tables.Contains("Fields"))
                        {
                            DataTable dtFields = new DataTable("Fields");
                            dtFields.Columns.Add("Fields_Id", typeof(int));
                            dtFields.Columns.Add("Report_Id", typeof(int));
                            DataRow drFields = null;
                            foreach (DataRow drReportX in dsTemp.Tables["Report"].Rows)
                            {
                                drFields = dtFields.NewRow();
                                drFields["Fields_Id"] = drFields["Report_Id"] = drReportX["Report_Id"];
                                dtFields.Rows.Add(drFields);
                            }
                            dsTemp.Tables.Add(dtFields);
                        }
                        if (!dsTemp.Tables.Contains("Field"))
                        {
                            DataTable dtField = new DataTable("Field");
                            dtField.Columns.Add("Name");
                            dtField.Columns.Add("Section", typeof(int));
                            dtField.Columns.Add("Text");
                            dtField.Columns.Add("Calculated");
                            dtField.Columns.Add("Barcode");
                            dtField.Columns.Add("Left");
                            dtField.Columns.Add("Top");
                            dtField.Columns.Add("Width");
                            dtField.Columns.Add("Height");
                            dtField.Columns.Add("Fields_Id", typeof(int));
                            dtField.Columns.Add("Field_Id", typeof(int));
                            dsTemp.Tables.Add(dtField);
                        }
                        DataRow[] drFields1 = dsTemp.Tables["Fields"].Select("Report_Id=" + Report_Id);
                        if (drFields1.Length != 0)
                        {
                            // Fields_Id is kept in a field because DOSSave and GridRowDelete
                            // filter the Field table by it.
                            Fields_Id = BrironexConvert.ToInt32(drFields1[0]["Fields_Id"]);
                            if (!dsTemp.Tables["Field"].Columns.Contains("Field_Id"))
                            {
                                dsTemp.Tables["Field"].Columns.Add("Field_Id");
                            }
                            DataRow[] drField = dsTemp.Tables["Field"].Select("Fields_Id=" + Fields_Id.ToString());
                            if (drField.Length != 0)
                            {
                                foreach (DataRow dr in drField)
                                {
                                    DataRow dr1 = dtMain.NewRow();
                                    dr1["Name"] = dr["Name"];
                                    dr1["Left"] = BrironexConvert.ToDouble(dr["Left"]);
                                    dr1["Top"] = BrironexConvert.ToDouble(dr["Top"]);
                                    dr1["Width"] = BrironexConvert.ToDouble(dr["Width"]);
                                    dr1["Height"] = BrironexConvert.ToDouble(dr["Height"]);
                                    dr1["Fields_Id"] = dr["Fields_Id"];
                                    // A field without Field_Id gets its row index in the Field
                                    // table, written to both dsTemp and the grid row so DOSSave
                                    // and GridRowDelete can find it, e.g. the third Field row gets
                                    // 2.
                                    if (Convert.IsDBNull(dr["Field_Id"]))
                                    {
                                        dr1["Field_Id"] = dr["Field_Id"] = dsTemp.Tables["Field"].Rows.IndexOf(dr);
                                    }
                                    else
                                    {
                                        dr1["Field_Id"] = dr["Field_Id"];
                                    }

                                    // Calculated "-1" marks Text as an expression to split; any
                                    // other value puts the whole text in Prefix as a literal.
                                    if (BrironexConvert.ToString(dr["Calculated"]) == "-1")
                                    {
                                        if (dr["Text"].ToString().Contains('+'))
                                        {
                                            // Two parts give Prefix and Variables, three add
                                            // Sufix, and any other count leaves the whole
                                            // expression in Variables; e.g. "Inv: "+InvNo gives
                                            // Prefix Inv: and Variables InvNo.
                                            string[] stemp = dr["Text"].ToString().Split('+');
                                            if (stemp.Length != 0 && stemp.Length == 2)
                                            {
                                                // One quote is stripped from each end of a part that
                                                // starts or ends with one.
                                                if (stemp[0].StartsWith("\""))
                                                    stemp[0] = stemp[0].Trim().Substring(1);
                                                if (stemp[1].StartsWith("\""))
                                                    stemp[1] = stemp[1].Trim().Substring(1);
                                                if (stemp[0].EndsWith("\""))
                                                    stemp[0] = stemp[0].Trim().Substring(0, stemp[0].Trim().Length - 1);
                                                if (stemp[1].EndsWith("\""))
                                                    stemp[1] = stemp[1].Trim().Substring(0, stemp[1].Trim().Length - 1);

                                                // The replace chain turns doubled quotes inside a
                                                // literal into single ones, using gblcharSeprator as
                                                // a temporary marker, e.g. say ""hi"" becomes say
                                                // "hi".
                                                dr1["Prefix"] = stemp[0].Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"");
                                                dr1["Variables"] = stemp[1].Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"");
                                            }
                                            else if (stemp.Length > 2 && stemp.Length <= 3)
                                            {
                                                if (stemp[0].StartsWith("\""))
                                                    stemp[0] = stemp[0].Trim().Substring(1);
                                                if (stemp[1].StartsWith("\""))
                                                    stemp[1] = stemp[1].Trim().Substring(1);
                                                if (stemp[2].StartsWith("\""))
                                                    stemp[2] = stemp[2].Trim().Substring(1);

                                                if (stemp[0].EndsWith("\""))
                                                    stemp[0] = stemp[0].Trim().Substring(0, stemp[0].Trim().Length - 1);
                                                if (stemp[1].EndsWith("\""))
                                                    stemp[1] = stemp[1].Trim().Substring(0, stemp[1].Trim().Length - 1);
                                                if (stemp[2].EndsWith("\""))
                                                    stemp[2] = stemp[2].Trim().Substring(0, stemp[2].Trim().Length - 1);

                                                dr1["Prefix"] = stemp[0].Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"");
                                                dr1["Variables"] = stemp[1].Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"");

                                                dr1["Sufix"] = stemp[2].Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"");
                                            }
                                            else
                                            {
                                                dr1["Variables"] = dr["Text"];
                                            }
                                        }
                                        else
                                        {
                                            dr1["Variables"] = dr["Text"];
                                        }
                                    }
                                    else
                                    {
                                        dr1["Prefix"] = dr["Text"];
                                    }
                                    dtMain.Rows.Add(dr1);
                                }
                            }
                        }
                    }
                }
            }
            // Rows are ordered by Top and copied into a new table that replaces the old one, so
            // dsDOS row positions follow the grid's row order, which dgDOS_OnAddNewRow and
            // GridRowDelete rely on.
            dsDOS.Tables[0].DefaultView.Sort = "Top";
            DataTable dt = dsDOS.Tables[0].DefaultView.ToTable();
            dsDOS.Tables.RemoveAt(0);
            dsDOS.Tables.Add(dt);
            dgDOS.SetDataBinding(dsDOS, dsDOS.Tables[0].TableName);
            // Ids and geometry stay in the data but are hidden, and Name is locked, so only the
            // text parts are edited in the grid.
            dgDOS.Splits[0].DisplayColumns["Fields_Id"].Visible = false;
            dgDOS.Splits[0].DisplayColumns["Field_Id"].Visible = false;
            dgDOS.Splits[0].DisplayColumns["Top"].Visible = false;
            dgDOS.Splits[0].DisplayColumns["Width"].Visible = false;
            dgDOS.Splits[0].DisplayColumns["Height"].Visible = false;
            dgDOS.Splits[0].DisplayColumns["Left"].Visible = false;

            dgDOS.Splits[0].DisplayColumns["Name"].Locked = true;

            dgDOS.Splits[0].DisplayColumns["Name"].Width = 100;

            dgDOS.Splits[0].DisplayColumns["Prefix"].Width = 300;

            dgDOS.Splits[0].DisplayColumns["Variables"].Width = 300;

            dgDOS.Splits[0].DisplayColumns["Sufix"].Width = 300;

            // The Variables column is edited through brironexDropDown1.
            dgDOS.SetDropDown(brironexDropDown1, "Variables");
        }

        /// <summary>
        /// Saves the new created DOS format in the FormatTran table.
        /// </summary>
        private void DOSSave()
        {
            // Nothing is written unless a grid edit or delete has set IsDosSaveUpdate.
            if (dsDOS != null && IsDosSaveUpdate)
            {
                foreach (DataRow drDOS in dsDOS.Tables[0].Rows)
                {
                    if (BrironexConvert.ToString(drDOS["Name"]) != "")
                    {
                        // Recomputed for every row, so fields added earlier in this loop count:
                        // the highest Top among this report's fields and the highest Field_Id
                        // across the whole Field table.
                        List<int> lsTop = (from DataRow row in dsTemp.Tables["Field"].Select("Fields_Id=" + Fields_Id) select BrironexConvert.ToInt32(row["Top"])).ToList();
                        lsTop.Sort();
                        int Top = 0;

                        if (lsTop.Count > 0)
                            Top = lsTop.Max();

                        List<int> lsField_Id = (from DataRow row in dsTemp.Tables["Field"].AsEnumerable() select BrironexConvert.ToInt32(row["Field_Id"])).ToList();
                        lsField_Id.Sort();
                        int Field_Id = 0;

                        if (lsField_Id.Count > 0)
                            Field_Id = lsField_Id.Max();

                        DataRow[] drSelDetailRow = null;
                        // A grid row with a Field_Id is matched to its Field row by Field_Id and
                        // Fields_Id, and its geometry is copied back as text.
                        if (!Convert.IsDBNull(drDOS["Field_Id"]))
                        {
                            drSelDetailRow = dsTemp.Tables["Field"].Select("Field_Id=" + BrironexConvert.ToInt32(drDOS["Field_Id"]) + " AND Fields_Id=" + Fields_Id);

                        }
                        DataRow dr = null;
                        if (drSelDetailRow != null && drSelDetailRow.Length != 0)
                        {
                            dr = drSelDetailRow[0];
                            dr["Height"] = BrironexConvert.ToString(drDOS["Height"]);
                            dr["Top"] = BrironexConvert.ToString(drDOS["Top"]);
                            dr["Width"] = BrironexConvert.ToString(drDOS["Width"]);
                            dr["Left"] = BrironexConvert.ToString(drDOS["Left"]);
                        }
                        else
                        {

                            if (BrironexConvert.ToString(drDOS["Name"]) != "")
                            {
                                // A new field goes 50 below the lowest one, e.g. highest Top 1200
                                // on a row 270 high gives 1520, with Left 180, Width 9300, Height
                                // 270 and Field_Id one past the largest, e.g. 8 after 7; the grid
                                // row gets the same values so the two stay matched.
                                dr = dsTemp.Tables["Field"].NewRow();
                                dsTemp.Tables["Field"].Rows.Add(dr);
                                if (dsTemp.Tables["Field"].Columns.Contains("Left"))
                                    dr["Left"] = drDOS["Left"] = 180;
                                int Height1 = 0;

                                // The filter quotes Top, so it is compared as text, e.g.
                                // Top='1200'.
                                if (dsTemp.Tables["Field"].Select("Top='" + Top.ToString() + "' AND Fields_Id=" + Fields_Id).Length != 0)
                                {
                                    Height1 = BrironexConvert.ToInt32(dsTemp.Tables["Field"].Select("Top='" + Top.ToString() + "' AND Fields_Id=" + Fields_Id)[0]["Height"]);
                                }
                                if (dsTemp.Tables["Field"].Columns.Contains("Top"))
                                    dr["Top"] = drDOS["Top"] = Top + Height1 + 50;
                                if (dsTemp.Tables["Field"].Columns.Contains("Width"))
                                    dr["Width"] = drDOS["Width"] = 9300;
                                if (dsTemp.Tables["Field"].Columns.Contains("Height"))
                                    dr["Height"] = drDOS["Height"] = 270;
                                dr["Section"] = 0;
                                dr["Fields_Id"] = drDOS["Fields_Id"] = Fields_Id;
                                dr["Field_Id"] = drDOS["Field_Id"] = Field_Id + 1;

                            }
                        }
                        if (dr != null)
                        {
                            // Text is rebuilt from the trimmed parts: a prefix or suffix alone is
                            // stored as plain text with Calculated "", while a variable, or prefix
                            // with suffix, gives an expression with Calculated "-1", e.g.
                            // "Inv:"+InvNo; with all three empty, Text is left as it was.
                            string PreString = "";
                            string PostString = "";

                            if (drDOS["Variables"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() != "" && drDOS["Prefix"].ToString().Trim() == "")
                            {
                                // Quotes inside a literal are doubled, the reverse of
                                // GenerateGridForDOS, e.g. say "hi" becomes say ""hi"".
                                PostString = "+\"" + drDOS["Sufix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"";
                                // With no prefix, the expression starts with an empty string
                                // literal, e.g. "" + InvNo+"/-".
                                dr["Text"] = "\"\" + " + drDOS["Variables"].ToString().Trim() + PostString;
                                dr["Calculated"] = "-1";
                            }
                            else if (drDOS["Variables"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() == "" && drDOS["Prefix"].ToString().Trim() == "")
                            {
                                if (drDOS["Prefix"].ToString().Trim() != "")
                                {
                                    PreString = "\"" + drDOS["Prefix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"+";
                                }
                                if (drDOS["Sufix"].ToString().Trim() != "")
                                {
                                    PostString = "+\"" + drDOS["Sufix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"";
                                }
                                dr["Text"] = PreString + drDOS["Variables"].ToString().Trim() + PostString;
                                dr["Calculated"] = "-1";
                            }
                            else if (drDOS["Prefix"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() != "" && drDOS["Variables"].ToString().Trim() == "")
                            {
                                PreString = "\"" + drDOS["Prefix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"+";
                                PostString = "+\"" + drDOS["Sufix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"";
                                // A prefix and suffix with no variable are joined around an empty
                                // literal, as "P"+""+"S".
                                dr["Text"] = PreString + "\"\"" + PostString;
                                dr["Calculated"] = "-1";
                            }
                            else if (drDOS["Sufix"].ToString().Trim() != "" && drDOS["Prefix"].ToString().Trim() == "" && drDOS["Variables"].ToString().Trim() == "")
                            {
                                dr["Text"] = drDOS["Sufix"].ToString().Trim();
                                dr["Calculated"] = "";
                            }
                            else if (drDOS["Prefix"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() == "" && drDOS["Variables"].ToString().Trim() == "")
                            {
                                dr["Text"] = drDOS["Prefix"].ToString().Trim();
                                dr["Calculated"] = "";
                            }
                            else if (drDOS["Variables"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() == "" && drDOS["Prefix"].ToString().Trim() != "")
                            {
                                if (drDOS["Prefix"].ToString().Trim() != "")
                                {
                                    PreString = "\"" + drDOS["Prefix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"+";
                                }

                                dr["Text"] = PreString + drDOS["Variables"].ToString().Trim();
                                dr["Calculated"] = "-1";
                            }
                            else if (drDOS["Variables"].ToString().Trim() != "" && drDOS["Sufix"].ToString().Trim() != "" && drDOS["Prefix"].ToString().Trim() != "")
                            {
                                if (drDOS["Prefix"].ToString().Trim() != "")
                                {
                                    PreString = "\"" + drDOS["Prefix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"+";
                                }
                                if (drDOS["Sufix"].ToString().Trim() != "")
                                {
                                    PostString = "+\"" + drDOS["Sufix"].ToString().Trim().Replace("\"", SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), SystemClass.General.gblcharSeprator.ToString() + SystemClass.General.gblcharSeprator.ToString()).Replace(SystemClass.General.gblcharSeprator.ToString(), "\"") + "\"";
                                }
                                dr["Text"] = PreString + drDOS["Variables"].ToString().Trim() + PostString;
                                dr["Calculated"] = "-1";
                            }
                            // Name is always copied back, so renaming a grid row renames its
                            // Field.
                            dr["Name"] = BrironexConvert.ToString(drDOS["Name"]);
                        }
                    }
                }

                try
                {
                    string[] strParam = new string[] { "TranName", "Format", "FormatID", "IsDefault" };
                    // The whole dsTemp XML is saved under "PRBC" for the current FormatID, with
                    // IsDefault false.
                    object[] objValue = { "PRBC", dsTemp.GetXml(), FormatID, false };
                    SystemClass.GlobalConnection.ExecuteSPReturn("uspFormatUpdate", strParam, objValue, 0);
                    MessageBox.Show("DOS Format Saved");
                    // Cleared only after success; on failure the error goes to ErrorHandling and
                    // the flag stays set, so the next save tries again.
                    IsDosSaveUpdate = false;
                }
                catch (Exception ex)
                {
                    SystemClass.GlobalError.ErrorHandling("NtSaveProper", ex, true, ex.Message, "blExportImpFormat_blFormatUpdate");
                }
            }
        }

        private void dgDOS_BeforeDelete(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            GridRowDelete();
        }

        private void dgDOS_BeforeColumnEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {
            // Any cell edit marks the grid as changed for DOSSave.
            IsDosSaveUpdate = true;
        }

        private void dgDOS_OnAddNewRow(object sender, EventArgs e)
        {
            if (dsDOS != null)
            {
                // New rows are named Field followed by a number, starting at the grid's current
                // row index and counting past names already used, e.g. at row 3 with Field3 taken
                // the row becomes Field4; that index is also used as the dsDOS row index.
                int i = dgDOS.Row;
                while (dsDOS.Tables[0].Select("Name='Field" + i + "'").Length != 0)
                {
                    i++;
                }
                dsDOS.Tables[0].Rows[dgDOS.Row]["Name"] = "Field" + i;
            }
        }

        private void dgDOS_RowColChange(object sender, C1.Win.C1TrueDBGrid.RowColChangeEventArgs e)
        {
        }

        private void dgDOS_BeforeColEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {

        }

        /// <summary>
        /// Used to detele the fields from Table, When Template Columns delete in DataGrid.
        /// </summary>
        private void GridRowDelete()
        {
            // The flag is set before the confirmation, so a declined delete still marks the grid
            // changed.
            IsDosSaveUpdate = true;
            if (dsDOS.Tables[0].Rows.Count > dgDOS.Row)
            {
                if (SystemClass.GlobalError.ShowYesNoMsg("WntToDel", "Confirm Delete"))
                {
                    // The bookmark gives the dsDOS row behind the current grid row.
                    int BookMark = dgDOS.RowBookmark(dgDOS.Row);
                    // A row with neither id was added in the grid and has no Field row yet, so
                    // only the grid row is deleted.
                    if (Convert.IsDBNull(dsDOS.Tables[0].Rows[BookMark]["Fields_Id"]) && Convert.IsDBNull(dsDOS.Tables[0].Rows[BookMark]["Field_Id"]))
                    {
                        dgDOS.Delete(dgDOS.Row);
                        dsDOS.AcceptChanges();
                    }
                    else
                    {
                        DataRow[] drField = dsTemp.Tables["Field"].Select("Fields_Id=" + BrironexConvert.ToInt32(dsDOS.Tables[0].Rows[BookMark]["Fields_Id"]) + " And Field_Id=" + BrironexConvert.ToInt32(dsDOS.Tables[0].Rows[BookMark]["Field_Id"]));
                        // If no matching Field row is found, nothing is deleted.
                        if (drField.Length != 0)
                        {
                            dgDOS.Delete(dgDOS.Row);
                            dsDOS.AcceptChanges();
                            // The Field row leaves dsTemp at once; the stored XML changes only
                            // when DOSSave runs.
                            dsTemp.Tables["Field"].Rows.Remove(drField[0]);

                            // Rows from the deleted position on are restacked: each Top becomes
                            // the previous row's Top plus its Height plus 50, e.g. 500 + 270 + 50
                            // = 820, and a first row gets 50; DOSSave later copies these Tops into
                            // dsTemp.
                            for (int i = BookMark; i < dsDOS.Tables[0].Rows.Count; i++)
                            {
                                if (i > 0)
                                {
                                    dsDOS.Tables[0].Rows[i]["Top"] = BrironexConvert.ToDouble(dsDOS.Tables[0].Rows[i - 1]["Top"]) + BrironexConvert.ToDouble(dsDOS.Tables[0].Rows[i - 1]["Height"]) + 50;
                                }
                                else
                                {
                                    dsDOS.Tables[0].Rows[i]["Top"] = 50;
                                }

                            }
                        }
                    }
                }
            }
        }

        private void rchkDOS_Click(object sender, EventArgs e)
        {
            // IsDos is set only for a new report, while rbrnDOSchecked runs either way.
            if (IsNewReport)
                IsDos = true;
            rbrnDOSchecked();
        }
    }
}
