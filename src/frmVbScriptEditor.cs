/*
 * A dialog for editing a report script or expression in a rich text box, where text can be typed
 * or built from menu picks of database fields, report fields and function templates. Every menu
 * pick goes through expression, which inserts the item's caption and places the caret inside its
 * last parentheses. Each text change re-parses the text with the report's parser and shows any
 * error in the status bar, and each caret move refreshes the line and column labels. Load reads
 * the designer's report, so the form must be built with a designer. Ok hands the text to a
 * receiver chosen by which constructor was used.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using C1.C1Report;

namespace ReportDesigner
{
		public partial class frmVbScriptEditor : Form
		{
				/// <summary>
				/// Its Report supplies the database field list, the report fields and the parser
				/// used by CheckSyntex.
				/// </summary>
				private C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner = null;
				private string[] fieldsName;
				/// <summary>
				/// Initial editor text, copied into rchtxt in Load; only the constructors taking
				/// ftext set it.
				/// </summary>
				private string fieldText;
				private ToolStripMenuItem DatabaseFields;
				private ToolStripMenuItem ReportFields;
				/// <summary>
				/// Read on Ok only when flag is set: 'S' sends the text to SectionProperties, 'R'
				/// to ReportProperties, anything else to FieldWrapper, including the default '\0'
				/// left by the two-argument text constructor.
				/// </summary>
				private char Type;
				/// <summary>
				/// False sends the text on Ok to frmReportDesigner; the constructors that take
				/// initial text set it true.
				/// </summary>
				bool flag = false;

				public frmVbScriptEditor()
				{
						InitializeComponent();
				}

				public frmVbScriptEditor(C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner)
				{
						this.ReportDesigner = ReportDesigner;
						InitializeComponent();
						// CreateControls must follow InitializeComponent because it touches the
						// status bar items and rchtxt that InitializeComponent creates.
						CreateControls();
				}

				public frmVbScriptEditor(C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner, string ftext)
				{
						flag = true;
						this.ReportDesigner = ReportDesigner;
						fieldText = ftext;
						InitializeComponent();
						CreateControls();
				}

				public frmVbScriptEditor(C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner, string ftext, char Type)
				{
						flag = true;
						this.ReportDesigner = ReportDesigner;
						fieldText = ftext;
						this.Type = Type;
						InitializeComponent();
						CreateControls();
				}

				private void CreateControls()
				{
						components = new System.ComponentModel.Container();
						// The error button and its separator start hidden; CheckSyntex shows them
						// only while the text fails to parse.
						rbnbtnErr.Visible = false;
						rbnsepBtn.Visible = false;
						// These handlers are attached only here, so the parameterless constructor
						// gives no live parsing or line and column updates.
						rchtxt.TextChanged += new EventHandler(rchtxt_TextChanged);
						rchtxt.SelectionChanged += new EventHandler(rchtxt_SelectionChanged);
				}

				private void rchtxt_SelectionChanged(object sender, EventArgs e)
				{
						UpdateStausBar();
				}

				private void rchtxt_TextChanged(object sender, EventArgs e)
				{
						CheckSyntex();
				}

				/// <summary>
				/// CheckSyntex calls ParseExpression when this is true and ParseStatement when
				/// false; it starts true and nothing here changes it.
				/// </summary>
				private bool Expression = true;

				private void frmVbScriptEditor_Load(object sender, EventArgs e)
				{
						// Setting Text raises TextChanged, so the initial text is parsed straight
						// away.
						rchtxt.Text = fieldText; 
						fieldsName = ReportDesigner.Report.DataSource.GetDBFieldList(true);

						// A null field list disables the DataBase Fields menu; otherwise each name
						// becomes an item whose click inserts that name.
						if (fieldsName != null)
						{
								foreach (string fieldName in fieldsName)
								{
										DatabaseFields = new ToolStripMenuItem(fieldName);
										tsmnuDatabasefields.DropDownItems.Add(DatabaseFields);
										DatabaseFields.Click += new EventHandler(DatabaseFields_Click);
								}
								tsmnuDatabasefields.Enabled = true;
						}
						else
						{
								tsmnuDatabasefields.Enabled = false;
						}

						foreach (C1.C1Report.Field f in ReportDesigner.Report.Fields)
						{
								// Only fields with non-null Text get an item, and that Text is
								// both the caption and what is inserted.
								if (f.Text != null)
								{
										ReportFields = new ToolStripMenuItem(f.Text);
										tsmnuReportfields.DropDownItems.Add(ReportFields);
										ReportFields.Click += new EventHandler(ReportFields_Click);
								}
						}
						// Sets the labels for the starting caret, since no selection change may
						// have fired yet.
						UpdateStausBar();
				}

				private void expression(string fieldnm)
				{
						// Inserts at the caret by rebuilding the whole Text, which raises
						// TextChanged and re-parses. Example: text "a+b", caret 2, insert "Sum()"
						// gives "a+Sum()b"; LastIndexOf('(') is 3, so the caret goes to 2+3+1 = 6,
						// between the parentheses.
						if (rchtxt.Text.Length > 0)
						{
								int CursorPos = rchtxt.SelectionStart;
								string sttext = rchtxt.Text;
								sttext = sttext.Insert(CursorPos, fieldnm);

								this.rchtxt.Text = sttext;

								if (fieldnm.EndsWith(")"))
								{
										// The caret lands after the last "(" of the inserted
										// text.
										int cursorpos = CursorPos + fieldnm.LastIndexOf('(');
										cursorpos++;
										rchtxt.Select(cursorpos, 0);
								}
								else
								{
										// Items without a closing parenthesis put the caret at the
										// end of the whole text, not at the end of the inserted
										// piece.
										rchtxt.Select(rchtxt.Text.Length, 0);
								}

						}
						else
						{
								string data = fieldnm;
								if (data.EndsWith(")"))
								{
										// Empty box: the template is written in two parts.
										// Example: "Iif(,,)" has its last "(" at 3, so "Iif" is
										// written, then "(,,)" (length 7-3 = 4), and the caret
										// goes to 4, right after "(".
										int lastndx = data.LastIndexOf('(');
										string datastrng = data.Substring(0, lastndx);
										string brackets = data.Substring(lastndx, (data.Length - datastrng.Length));
										rchtxt.Text = datastrng;
										rchtxt.Text = rchtxt.Text + brackets;

										//For setting position of the cursor based on the text inserted
										int cursorplc = this.rchtxt.Text.LastIndexOf('(');
										cursorplc++;
										rchtxt.Select(cursorplc, 0);

								}
								else
								{
										this.rchtxt.Text = data;
										this.rchtxt.Select(data.Length, 0);
								}
						}
				}


				/// <summary>
				/// Runs on every TextChanged, including the text set by Load and expression; a
				/// non-null exception from the parser marks the text invalid.
				/// </summary>
				private void CheckSyntex()
				{
						// The error button, separator and message are cleared before each parse,
						// so they show only while the current text fails to parse.
						rbnbtnErr.Visible = false;
						rbnsepBtn.Visible = false;
						rbnlblErrMsg.Text = "";
						// With no report loaded the indicators stay cleared and nothing is parsed.
						if (this.ReportDesigner.Report != null)
						{
								Exception ex = Expression ? this.ReportDesigner.Report.ParseExpression(this.rchtxt.Text) : this.ReportDesigner.Report.ParseStatement(this.rchtxt.Text);
								if (ex != null)
								{
										rbnbtnErr.Visible = true;
										rbnbtnErr.ToolTip = ex.Message;
										rbnsepBtn.Visible = true;
										rbnlblErrMsg.Text = ex.Message;
								}
						}
				}

				/// <summary>
				/// The line comes from GetLineFromCharIndex; the column is counted by scanning back
				/// from the caret to the previous '\n'. Both are shown 1-based. Example: text
				/// "ab\ncd", caret 4: the scan counts 'c', stops at '\n', giving "col2" and "lin2".
				/// </summary>
				private void UpdateStausBar()
				{
						int index = this.rchtxt.SelectionStart;
						int lineno = this.rchtxt.GetLineFromCharIndex(index);
						int colno = 0;

						string text = this.rchtxt.Text;
						// Math.Min keeps the first index inside the text; at caret 0 the loop does
						// not run and the column shows as 1.
						for (int i = Math.Min(index - 1, text.Length - 1); i >= 0; i--)
						{
								if (text[i] == '\n')
								{
										break;
								}
								colno++;
						}
						this.rbnlblCol.Text = string.Format("col{0}", colno + 1);
						this.rbnlblLine.Text = string.Format("lin{0}", lineno + 1);
				}

				private void ReportFields_Click(Object sender, EventArgs e)
				{
						// Shared by all the dynamically built field items, so the clicked item's
						// caption is what gets inserted.
						expression(((ToolStripMenuItem)sender).Text);
				}

				private void DatabaseFields_Click(Object sender, EventArgs e)
				{
						expression(((ToolStripMenuItem)sender).Text);
				}

				#region Aggregates

				/// <summary>
				/// Each menu handler passes its own caption, such as "Avg()", so the caption is the
				/// inserted template; changing a caption in the designer changes what is inserted
				/// and where the caret lands.
				/// </summary>
				private void tsmnuAvg_Click(object sender, EventArgs e)
				{
						expression(tsmnuAvg.Text);
				}

				private void tsmnuCount_Click(object sender, EventArgs e)
				{
						expression(tsmnuCount.Text);
				}

				private void tsmnuCountdistinct_Click(object sender, EventArgs e)
				{
						expression(tsmnuCountdistinct.Text);
				}

				private void tsmnuMin_Click(object sender, EventArgs e)
				{
						expression(tsmnuMin.Text);
				}

				private void tsmnuMax_Click(object sender, EventArgs e)
				{
						expression(tsmnuMax.Text);
				}

				private void tsmnuRange_Click(object sender, EventArgs e)
				{
						expression(tsmnuRange.Text);
				}

				private void tsmnuStdev_Click(object sender, EventArgs e)
				{
						expression(tsmnuStdev.Text);
				}

				private void tsmnuStdevp_Click(object sender, EventArgs e)
				{
						expression(tsmnuStdevp.Text);
				}

				private void tsmnuSum_Click(object sender, EventArgs e)
				{
						expression(tsmnuSum.Text);
				}

				private void tsmnuVarp_Click(object sender, EventArgs e)
				{
						expression(tsmnuVarp.Text);
				}

				private void tsmnuVar_Click(object sender, EventArgs e)
				{
						expression(tsmnuVar.Text);
				}

				#endregion

				#region String

				private void tsmnuAsc_Click(object sender, EventArgs e)
				{
						expression(tsmnuAsc.Text);
				}

				private void tsmnuChr_Click(object sender, EventArgs e)
				{
						expression(tsmnuChr.Text);
				}

				private void tsmnuCstr_Click(object sender, EventArgs e)
				{
						expression(tsmnuCstr.Text);
				}

				private void tsmnuFormat_Click(object sender, EventArgs e)
				{
						expression(tsmnuFormat.Text);
				}

				private void tsmnuInsrt_Click(object sender, EventArgs e)
				{
						expression(tsmnuInsrt.Text);
				}

				private void tsmnuLcase_Click(object sender, EventArgs e)
				{
						expression(tsmnuLcase.Text);
				}

				private void tsmnuLeft_Click(object sender, EventArgs e)
				{
						expression(tsmnuLeft.Text);
				}

				private void tsmnuLen_Click(object sender, EventArgs e)
				{
						expression(tsmnuLen.Text);
				}

				private void tsmnuLtrim_Click(object sender, EventArgs e)
				{
						expression(tsmnuLtrim.Text);
				}

				private void tsmnuMid_Click(object sender, EventArgs e)
				{
						expression(tsmnuMid.Text);
				}

				private void tsmnuReplace_Click(object sender, EventArgs e)
				{
						expression(tsmnuReplace.Text);
				}

				private void tsmnuRight_Click(object sender, EventArgs e)
				{
						expression(tsmnuRight.Text);
				}

				private void tsmnuSpace_Click(object sender, EventArgs e)
				{
						expression(tsmnuSpace.Text);
				}

				private void tsmnuUcase_Click(object sender, EventArgs e)
				{
						expression(tsmnuUcase.Text);
				}

				private void tsmnuTrim_Click(object sender, EventArgs e)
				{
						expression(tsmnuTrim.Text);
				}

				#endregion

				#region Date/Time

				private void tsmnuCdate_Click(object sender, EventArgs e)
				{
						expression(tsmnuCdate.Text);
				}

				private void tsmnuDateadd_Click(object sender, EventArgs e)
				{
						expression(tsmnuDateadd.Text);
				}

				private void tsmnuDatediff_Click(object sender, EventArgs e)
				{
						expression(tsmnuDatediff.Text);
				}

				private void tsmnuDatepart_Click(object sender, EventArgs e)
				{
						expression(tsmnuDatepart.Text);
				}

				private void tsmnuDateserial_Click(object sender, EventArgs e)
				{
						expression(tsmnuDateserial.Text);
				}

				private void tsmnuDay_Click(object sender, EventArgs e)
				{
						expression(tsmnuDay.Text);
				}

				private void tsmnuHour_Click(object sender, EventArgs e)
				{
						expression(tsmnuHour.Text);
				}

				private void tsmnuIsdate_Click(object sender, EventArgs e)
				{
						expression(tsmnuIsdate.Text);
				}

				private void tsmnuMinute_Click(object sender, EventArgs e)
				{
						expression(tsmnuMinute.Text);
				}

				private void tsmnuMonth_Click(object sender, EventArgs e)
				{
						expression(tsmnuMonth.Text);
				}

				private void tsmnuMonthname_Click(object sender, EventArgs e)
				{
						expression(tsmnuMonthname.Text);
				}

				private void tsmnuNow_Click(object sender, EventArgs e)
				{
						expression(tsmnuNow.Text);
				}

				private void tsmnuSecond_Click(object sender, EventArgs e)
				{
						expression(tsmnuSecond.Text);
				}

				private void tsmnuWeekday_Click(object sender, EventArgs e)
				{
						expression(tsmnuWeekday.Text);
				}

				private void tsmnuYear_Click(object sender, EventArgs e)
				{
						expression(tsmnuYear.Text);
				}

				private void tsmnuWeekdayname_Click(object sender, EventArgs e)
				{
						expression(tsmnuWeekdayname.Text);
				}

				#endregion

				#region Logical

				/// <summary>
				/// "Iif(,,)" puts the caret after its "(", while the "If * Then *" forms end
				/// without ")" and leave the caret at the end of the text.
				/// </summary>
				private void tsmnuIif_Click(object sender, EventArgs e)
				{
						expression(tsmnuIif.Text);
				}

				private void tsmnuIfthen_Click(object sender, EventArgs e)
				{
						expression(tsmnuIfthen.Text);
				}

				private void tsmnuIfthenelse_Click(object sender, EventArgs e)
				{
						expression(tsmnuIfthenelse.Text);
				}

				#endregion

				#region Report Variables

				/// <summary>
				/// These captions have no parentheses, so the caret moves to the end of the text
				/// after insertion.
				/// </summary>
				private void tsmnuPage_Click(object sender, EventArgs e)
				{
						expression(tsmnuPage.Text);
				}

				private void tsmnuPages_Click(object sender, EventArgs e)
				{
						expression(tsmnuPages.Text);
				}

				private void tsmnuReport_Click(object sender, EventArgs e)
				{
						expression(tsmnuReport.Text);
				}

				#endregion

				private void btnOk_Click(object sender, EventArgs e)
				{
						// The route depends on the constructor: the designer-only constructor
						// leaves flag false and calls frmReportDesigner plus the designer's
						// CreateFieldInfo; the text constructors go through TextDropdowneditor and
						// one of the static fieldText receivers.
						if (flag == false)
						{
								frmReportDesigner.ScrptFnctn(rchtxt.Text);
								this.ReportDesigner.CreateFieldInfo = "createFieldInfo";
						}
						else
						{
								TextDropdowneditor.Scrptfnctn(rchtxt.Text);
								if (Type == 'S')
								{ SectionProperties.fieldText = rchtxt.Text; }
								else if (Type == 'R')
								{ ReportProperties.fieldText = rchtxt.Text; }
								else
								{ FieldWrapper.fieldText = rchtxt.Text; }
						}
						// Ending the dialog through DialogResult hides the form and enables its owner again.
						this.DialogResult = DialogResult.Cancel;
				}

				private void btnCancel_Click(object sender, EventArgs e)
				{
						// btnCancel also carries DialogResult.Cancel and is the form's
						// CancelButton, so a click or Esc ends a modal showing without handing any
						// text back.
						this.Hide();
				}

		}
}
