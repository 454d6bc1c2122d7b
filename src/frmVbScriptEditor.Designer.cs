namespace ReportDesigner
{
		partial class frmVbScriptEditor
		{
				private System.ComponentModel.IContainer components = null;

				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				#region Windows Form Designer generated code

				private void InitializeComponent()
				{
						this.components = new System.ComponentModel.Container();
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVbScriptEditor));
						this.menuStrip1 = new System.Windows.Forms.MenuStrip();
						this.tsmnuFields = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuReportfields = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDatabasefields = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
						this.tsmnuScriptfunctions = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuAggregates = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuAvg = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuCount = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuCountdistinct = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMin = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMax = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuRange = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuStdev = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuStdevp = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuSum = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuVar = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuVarp = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuString = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuAsc = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuChr = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuCstr = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuFormat = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuInsrt = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuLcase = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuLeft = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuLen = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuLtrim = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMid = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuReplace = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuRight = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuSpace = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuTrim = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuUcase = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDateTime = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuCdate = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDateadd = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDatediff = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDatepart = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDateserial = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuDay = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuHour = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuIsdate = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMinute = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMonth = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuMonthname = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuNow = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuSecond = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuWeekday = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuWeekdayname = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuYear = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuLogical = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuIif = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuIfthen = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuIfthenelse = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuReportvariables = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuPage = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuPages = new System.Windows.Forms.ToolStripMenuItem();
						this.tsmnuReport = new System.Windows.Forms.ToolStripMenuItem();
						this.rchtxt = new System.Windows.Forms.RichTextBox();
						this.btnOk = new System.Windows.Forms.Button();
						this.btnCancel = new System.Windows.Forms.Button();
						this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
						this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
						this.rbnlblCol = new C1.Win.C1Ribbon.RibbonLabel();
						this.rbnsepLbl = new C1.Win.C1Ribbon.RibbonSeparator();
						this.rbnlblLine = new C1.Win.C1Ribbon.RibbonLabel();
						this.rbnsepBtn = new C1.Win.C1Ribbon.RibbonSeparator();
						this.rbnbtnErr = new C1.Win.C1Ribbon.RibbonButton();
						this.brironexStatusBar1 = new BrironexControls.BrironexStatusBar(this.components);
						this.rbnlblErrMsg = new C1.Win.C1Ribbon.RibbonLabel();
						this.menuStrip1.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.brironexStatusBar1)).BeginInit();
						this.SuspendLayout();
						// 
						// menuStrip1
						// 
						this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
						this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuFields});
						this.menuStrip1.Location = new System.Drawing.Point(9, 267);
						this.menuStrip1.Name = "menuStrip1";
						this.menuStrip1.Size = new System.Drawing.Size(73, 24);
						this.menuStrip1.TabIndex = 0;
						this.menuStrip1.Text = "menuStrip1";
						// 
						// tsmnuFields
						// 
						this.tsmnuFields.BackColor = System.Drawing.SystemColors.Control;
						this.tsmnuFields.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuReportfields,
						this.tsmnuDatabasefields,
						this.toolStripSeparator1,
						this.tsmnuScriptfunctions});
						this.tsmnuFields.Name = "tsmnuFields";
						this.tsmnuFields.Size = new System.Drawing.Size(65, 20);
						this.tsmnuFields.Text = "Fields>>";
						// 
						// tsmnuReportfields
						// 
						this.tsmnuReportfields.Name = "tsmnuReportfields";
						this.tsmnuReportfields.Size = new System.Drawing.Size(159, 22);
						this.tsmnuReportfields.Text = "Report Fields";
						// 
						// tsmnuDatabasefields
						// 
						this.tsmnuDatabasefields.Name = "tsmnuDatabasefields";
						this.tsmnuDatabasefields.Size = new System.Drawing.Size(159, 22);
						this.tsmnuDatabasefields.Text = "DataBase Fields";
						// 
						// toolStripSeparator1
						// 
						this.toolStripSeparator1.Name = "toolStripSeparator1";
						this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
						// 
						// tsmnuScriptfunctions
						// 
						this.tsmnuScriptfunctions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuAggregates,
						this.tsmnuString,
						this.tsmnuDateTime,
						this.tsmnuLogical,
						this.tsmnuReportvariables});
						this.tsmnuScriptfunctions.Name = "tsmnuScriptfunctions";
						this.tsmnuScriptfunctions.Size = new System.Drawing.Size(159, 22);
						this.tsmnuScriptfunctions.Text = "Script Functions";
						// 
						// tsmnuAggregates
						// 
						this.tsmnuAggregates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuAvg,
						this.tsmnuCount,
						this.tsmnuCountdistinct,
						this.tsmnuMin,
						this.tsmnuMax,
						this.tsmnuRange,
						this.tsmnuStdev,
						this.tsmnuStdevp,
						this.tsmnuSum,
						this.tsmnuVar,
						this.tsmnuVarp});
						this.tsmnuAggregates.Name = "tsmnuAggregates";
						this.tsmnuAggregates.Size = new System.Drawing.Size(159, 22);
						this.tsmnuAggregates.Text = "Aggregates";
						// 
						// tsmnuAvg
						// 
						this.tsmnuAvg.Name = "tsmnuAvg";
						this.tsmnuAvg.Size = new System.Drawing.Size(155, 22);
						this.tsmnuAvg.Text = "Avg()";
						this.tsmnuAvg.Click += new System.EventHandler(this.tsmnuAvg_Click);
						// 
						// tsmnuCount
						// 
						this.tsmnuCount.Name = "tsmnuCount";
						this.tsmnuCount.Size = new System.Drawing.Size(155, 22);
						this.tsmnuCount.Text = "Count()";
						this.tsmnuCount.Click += new System.EventHandler(this.tsmnuCount_Click);
						// 
						// tsmnuCountdistinct
						// 
						this.tsmnuCountdistinct.Name = "tsmnuCountdistinct";
						this.tsmnuCountdistinct.Size = new System.Drawing.Size(155, 22);
						this.tsmnuCountdistinct.Text = "CountDistinct()";
						this.tsmnuCountdistinct.Click += new System.EventHandler(this.tsmnuCountdistinct_Click);
						// 
						// tsmnuMin
						// 
						this.tsmnuMin.Name = "tsmnuMin";
						this.tsmnuMin.Size = new System.Drawing.Size(155, 22);
						this.tsmnuMin.Text = "Min()";
						this.tsmnuMin.Click += new System.EventHandler(this.tsmnuMin_Click);
						// 
						// tsmnuMax
						// 
						this.tsmnuMax.Name = "tsmnuMax";
						this.tsmnuMax.Size = new System.Drawing.Size(155, 22);
						this.tsmnuMax.Text = "Max()";
						this.tsmnuMax.Click += new System.EventHandler(this.tsmnuMax_Click);
						// 
						// tsmnuRange
						// 
						this.tsmnuRange.Name = "tsmnuRange";
						this.tsmnuRange.Size = new System.Drawing.Size(155, 22);
						this.tsmnuRange.Text = "Range()";
						this.tsmnuRange.Click += new System.EventHandler(this.tsmnuRange_Click);
						// 
						// tsmnuStdev
						// 
						this.tsmnuStdev.Name = "tsmnuStdev";
						this.tsmnuStdev.Size = new System.Drawing.Size(155, 22);
						this.tsmnuStdev.Text = "StDev()";
						this.tsmnuStdev.Click += new System.EventHandler(this.tsmnuStdev_Click);
						// 
						// tsmnuStdevp
						// 
						this.tsmnuStdevp.Name = "tsmnuStdevp";
						this.tsmnuStdevp.Size = new System.Drawing.Size(155, 22);
						this.tsmnuStdevp.Text = "StDevP()";
						this.tsmnuStdevp.Click += new System.EventHandler(this.tsmnuStdevp_Click);
						// 
						// tsmnuSum
						// 
						this.tsmnuSum.Name = "tsmnuSum";
						this.tsmnuSum.Size = new System.Drawing.Size(155, 22);
						this.tsmnuSum.Text = "Sum()";
						this.tsmnuSum.Click += new System.EventHandler(this.tsmnuSum_Click);
						// 
						// tsmnuVar
						// 
						this.tsmnuVar.Name = "tsmnuVar";
						this.tsmnuVar.Size = new System.Drawing.Size(155, 22);
						this.tsmnuVar.Text = "Var()";
						this.tsmnuVar.Click += new System.EventHandler(this.tsmnuVar_Click);
						// 
						// tsmnuVarp
						// 
						this.tsmnuVarp.Name = "tsmnuVarp";
						this.tsmnuVarp.Size = new System.Drawing.Size(155, 22);
						this.tsmnuVarp.Text = "VarP()";
						this.tsmnuVarp.Click += new System.EventHandler(this.tsmnuVarp_Click);
						// 
						// tsmnuString
						// 
						this.tsmnuString.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuAsc,
						this.tsmnuChr,
						this.tsmnuCstr,
						this.tsmnuFormat,
						this.tsmnuInsrt,
						this.tsmnuLcase,
						this.tsmnuLeft,
						this.tsmnuLen,
						this.tsmnuLtrim,
						this.tsmnuMid,
						this.tsmnuReplace,
						this.tsmnuRight,
						this.tsmnuSpace,
						this.tsmnuTrim,
						this.tsmnuUcase});
						this.tsmnuString.Name = "tsmnuString";
						this.tsmnuString.Size = new System.Drawing.Size(159, 22);
						this.tsmnuString.Text = "String";
						// 
						// tsmnuAsc
						// 
						this.tsmnuAsc.Name = "tsmnuAsc";
						this.tsmnuAsc.Size = new System.Drawing.Size(126, 22);
						this.tsmnuAsc.Text = "Asc()";
						this.tsmnuAsc.Click += new System.EventHandler(this.tsmnuAsc_Click);
						// 
						// tsmnuChr
						// 
						this.tsmnuChr.Name = "tsmnuChr";
						this.tsmnuChr.Size = new System.Drawing.Size(126, 22);
						this.tsmnuChr.Text = "Chr()";
						this.tsmnuChr.Click += new System.EventHandler(this.tsmnuChr_Click);
						// 
						// tsmnuCstr
						// 
						this.tsmnuCstr.Name = "tsmnuCstr";
						this.tsmnuCstr.Size = new System.Drawing.Size(126, 22);
						this.tsmnuCstr.Text = "CStr()";
						this.tsmnuCstr.Click += new System.EventHandler(this.tsmnuCstr_Click);
						// 
						// tsmnuFormat
						// 
						this.tsmnuFormat.Name = "tsmnuFormat";
						this.tsmnuFormat.Size = new System.Drawing.Size(126, 22);
						this.tsmnuFormat.Text = "Format(,)";
						this.tsmnuFormat.Click += new System.EventHandler(this.tsmnuFormat_Click);
						// 
						// tsmnuInsrt
						// 
						this.tsmnuInsrt.Name = "tsmnuInsrt";
						this.tsmnuInsrt.Size = new System.Drawing.Size(126, 22);
						this.tsmnuInsrt.Text = "Instr(,)";
						this.tsmnuInsrt.Click += new System.EventHandler(this.tsmnuInsrt_Click);
						// 
						// tsmnuLcase
						// 
						this.tsmnuLcase.Name = "tsmnuLcase";
						this.tsmnuLcase.Size = new System.Drawing.Size(126, 22);
						this.tsmnuLcase.Text = "LCase()";
						this.tsmnuLcase.Click += new System.EventHandler(this.tsmnuLcase_Click);
						// 
						// tsmnuLeft
						// 
						this.tsmnuLeft.Name = "tsmnuLeft";
						this.tsmnuLeft.Size = new System.Drawing.Size(126, 22);
						this.tsmnuLeft.Text = "Left()";
						this.tsmnuLeft.Click += new System.EventHandler(this.tsmnuLeft_Click);
						// 
						// tsmnuLen
						// 
						this.tsmnuLen.Name = "tsmnuLen";
						this.tsmnuLen.Size = new System.Drawing.Size(126, 22);
						this.tsmnuLen.Text = "Len()";
						this.tsmnuLen.Click += new System.EventHandler(this.tsmnuLen_Click);
						// 
						// tsmnuLtrim
						// 
						this.tsmnuLtrim.Name = "tsmnuLtrim";
						this.tsmnuLtrim.Size = new System.Drawing.Size(126, 22);
						this.tsmnuLtrim.Text = "LTrim()";
						this.tsmnuLtrim.Click += new System.EventHandler(this.tsmnuLtrim_Click);
						// 
						// tsmnuMid
						// 
						this.tsmnuMid.Name = "tsmnuMid";
						this.tsmnuMid.Size = new System.Drawing.Size(126, 22);
						this.tsmnuMid.Text = "Mid()";
						this.tsmnuMid.Click += new System.EventHandler(this.tsmnuMid_Click);
						// 
						// tsmnuReplace
						// 
						this.tsmnuReplace.Name = "tsmnuReplace";
						this.tsmnuReplace.Size = new System.Drawing.Size(126, 22);
						this.tsmnuReplace.Text = "Replace(,)";
						this.tsmnuReplace.Click += new System.EventHandler(this.tsmnuReplace_Click);
						// 
						// tsmnuRight
						// 
						this.tsmnuRight.Name = "tsmnuRight";
						this.tsmnuRight.Size = new System.Drawing.Size(126, 22);
						this.tsmnuRight.Text = "Right(,)";
						this.tsmnuRight.Click += new System.EventHandler(this.tsmnuRight_Click);
						// 
						// tsmnuSpace
						// 
						this.tsmnuSpace.Name = "tsmnuSpace";
						this.tsmnuSpace.Size = new System.Drawing.Size(126, 22);
						this.tsmnuSpace.Text = "Space()";
						this.tsmnuSpace.Click += new System.EventHandler(this.tsmnuSpace_Click);
						// 
						// tsmnuTrim
						// 
						this.tsmnuTrim.Name = "tsmnuTrim";
						this.tsmnuTrim.Size = new System.Drawing.Size(126, 22);
						this.tsmnuTrim.Text = "Trim()";
						this.tsmnuTrim.Click += new System.EventHandler(this.tsmnuTrim_Click);
						// 
						// tsmnuUcase
						// 
						this.tsmnuUcase.Name = "tsmnuUcase";
						this.tsmnuUcase.Size = new System.Drawing.Size(126, 22);
						this.tsmnuUcase.Text = "UCase()";
						this.tsmnuUcase.Click += new System.EventHandler(this.tsmnuUcase_Click);
						// 
						// tsmnuDateTime
						// 
						this.tsmnuDateTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuCdate,
						this.tsmnuDateadd,
						this.tsmnuDatediff,
						this.tsmnuDatepart,
						this.tsmnuDateserial,
						this.tsmnuDay,
						this.tsmnuHour,
						this.tsmnuIsdate,
						this.tsmnuMinute,
						this.tsmnuMonth,
						this.tsmnuMonthname,
						this.tsmnuNow,
						this.tsmnuSecond,
						this.tsmnuWeekday,
						this.tsmnuWeekdayname,
						this.tsmnuYear});
						this.tsmnuDateTime.Name = "tsmnuDateTime";
						this.tsmnuDateTime.Size = new System.Drawing.Size(159, 22);
						this.tsmnuDateTime.Text = "Date/Time";
						// 
						// tsmnuCdate
						// 
						this.tsmnuCdate.Name = "tsmnuCdate";
						this.tsmnuCdate.Size = new System.Drawing.Size(162, 22);
						this.tsmnuCdate.Text = "CDate()";
						this.tsmnuCdate.Click += new System.EventHandler(this.tsmnuCdate_Click);
						// 
						// tsmnuDateadd
						// 
						this.tsmnuDateadd.Name = "tsmnuDateadd";
						this.tsmnuDateadd.Size = new System.Drawing.Size(162, 22);
						this.tsmnuDateadd.Text = "DateAdd()";
						this.tsmnuDateadd.Click += new System.EventHandler(this.tsmnuDateadd_Click);
						// 
						// tsmnuDatediff
						// 
						this.tsmnuDatediff.Name = "tsmnuDatediff";
						this.tsmnuDatediff.Size = new System.Drawing.Size(162, 22);
						this.tsmnuDatediff.Text = "DateDiff(,)";
						this.tsmnuDatediff.Click += new System.EventHandler(this.tsmnuDatediff_Click);
						// 
						// tsmnuDatepart
						// 
						this.tsmnuDatepart.Name = "tsmnuDatepart";
						this.tsmnuDatepart.Size = new System.Drawing.Size(162, 22);
						this.tsmnuDatepart.Text = "DatePart(,)";
						this.tsmnuDatepart.Click += new System.EventHandler(this.tsmnuDatepart_Click);
						// 
						// tsmnuDateserial
						// 
						this.tsmnuDateserial.Name = "tsmnuDateserial";
						this.tsmnuDateserial.Size = new System.Drawing.Size(162, 22);
						this.tsmnuDateserial.Text = "DateSerial()";
						this.tsmnuDateserial.Click += new System.EventHandler(this.tsmnuDateserial_Click);
						// 
						// tsmnuDay
						// 
						this.tsmnuDay.Name = "tsmnuDay";
						this.tsmnuDay.Size = new System.Drawing.Size(162, 22);
						this.tsmnuDay.Text = "Day()";
						this.tsmnuDay.Click += new System.EventHandler(this.tsmnuDay_Click);
						// 
						// tsmnuHour
						// 
						this.tsmnuHour.Name = "tsmnuHour";
						this.tsmnuHour.Size = new System.Drawing.Size(162, 22);
						this.tsmnuHour.Text = "Hour()";
						this.tsmnuHour.Click += new System.EventHandler(this.tsmnuHour_Click);
						// 
						// tsmnuIsdate
						// 
						this.tsmnuIsdate.Name = "tsmnuIsdate";
						this.tsmnuIsdate.Size = new System.Drawing.Size(162, 22);
						this.tsmnuIsdate.Text = "IsDate()";
						this.tsmnuIsdate.Click += new System.EventHandler(this.tsmnuIsdate_Click);
						// 
						// tsmnuMinute
						// 
						this.tsmnuMinute.Name = "tsmnuMinute";
						this.tsmnuMinute.Size = new System.Drawing.Size(162, 22);
						this.tsmnuMinute.Text = "Minute()";
						this.tsmnuMinute.Click += new System.EventHandler(this.tsmnuMinute_Click);
						// 
						// tsmnuMonth
						// 
						this.tsmnuMonth.Name = "tsmnuMonth";
						this.tsmnuMonth.Size = new System.Drawing.Size(162, 22);
						this.tsmnuMonth.Text = "Month()";
						this.tsmnuMonth.Click += new System.EventHandler(this.tsmnuMonth_Click);
						// 
						// tsmnuMonthname
						// 
						this.tsmnuMonthname.Name = "tsmnuMonthname";
						this.tsmnuMonthname.Size = new System.Drawing.Size(162, 22);
						this.tsmnuMonthname.Text = "MonthName()";
						this.tsmnuMonthname.Click += new System.EventHandler(this.tsmnuMonthname_Click);
						// 
						// tsmnuNow
						// 
						this.tsmnuNow.Name = "tsmnuNow";
						this.tsmnuNow.Size = new System.Drawing.Size(162, 22);
						this.tsmnuNow.Text = "Now";
						this.tsmnuNow.Click += new System.EventHandler(this.tsmnuNow_Click);
						// 
						// tsmnuSecond
						// 
						this.tsmnuSecond.Name = "tsmnuSecond";
						this.tsmnuSecond.Size = new System.Drawing.Size(162, 22);
						this.tsmnuSecond.Text = "Second()";
						this.tsmnuSecond.Click += new System.EventHandler(this.tsmnuSecond_Click);
						// 
						// tsmnuWeekday
						// 
						this.tsmnuWeekday.Name = "tsmnuWeekday";
						this.tsmnuWeekday.Size = new System.Drawing.Size(162, 22);
						this.tsmnuWeekday.Text = "Weekday()";
						this.tsmnuWeekday.Click += new System.EventHandler(this.tsmnuWeekday_Click);
						// 
						// tsmnuWeekdayname
						// 
						this.tsmnuWeekdayname.Name = "tsmnuWeekdayname";
						this.tsmnuWeekdayname.Size = new System.Drawing.Size(162, 22);
						this.tsmnuWeekdayname.Text = "WeekdayName()";
						this.tsmnuWeekdayname.Click += new System.EventHandler(this.tsmnuWeekdayname_Click);
						// 
						// tsmnuYear
						// 
						this.tsmnuYear.Name = "tsmnuYear";
						this.tsmnuYear.Size = new System.Drawing.Size(162, 22);
						this.tsmnuYear.Text = "Year()";
						this.tsmnuYear.Click += new System.EventHandler(this.tsmnuYear_Click);
						// 
						// tsmnuLogical
						// 
						this.tsmnuLogical.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuIif,
						this.tsmnuIfthen,
						this.tsmnuIfthenelse});
						this.tsmnuLogical.Name = "tsmnuLogical";
						this.tsmnuLogical.Size = new System.Drawing.Size(159, 22);
						this.tsmnuLogical.Text = "Logical";
						// 
						// tsmnuIif
						// 
						this.tsmnuIif.Name = "tsmnuIif";
						this.tsmnuIif.Size = new System.Drawing.Size(158, 22);
						this.tsmnuIif.Text = "Iif(,,)";
						this.tsmnuIif.Click += new System.EventHandler(this.tsmnuIif_Click);
						// 
						// tsmnuIfthen
						// 
						this.tsmnuIfthen.Name = "tsmnuIfthen";
						this.tsmnuIfthen.Size = new System.Drawing.Size(158, 22);
						this.tsmnuIfthen.Text = "If * Then *";
						this.tsmnuIfthen.Click += new System.EventHandler(this.tsmnuIfthen_Click);
						// 
						// tsmnuIfthenelse
						// 
						this.tsmnuIfthenelse.Name = "tsmnuIfthenelse";
						this.tsmnuIfthenelse.Size = new System.Drawing.Size(158, 22);
						this.tsmnuIfthenelse.Text = "If * Then * Else *";
						this.tsmnuIfthenelse.Click += new System.EventHandler(this.tsmnuIfthenelse_Click);
						// 
						// tsmnuReportvariables
						// 
						this.tsmnuReportvariables.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.tsmnuPage,
						this.tsmnuPages,
						this.tsmnuReport});
						this.tsmnuReportvariables.Name = "tsmnuReportvariables";
						this.tsmnuReportvariables.Size = new System.Drawing.Size(159, 22);
						this.tsmnuReportvariables.Text = "Report Variables";
						// 
						// tsmnuPage
						// 
						this.tsmnuPage.Name = "tsmnuPage";
						this.tsmnuPage.Size = new System.Drawing.Size(109, 22);
						this.tsmnuPage.Text = "Page";
						this.tsmnuPage.Click += new System.EventHandler(this.tsmnuPage_Click);
						// 
						// tsmnuPages
						// 
						this.tsmnuPages.Name = "tsmnuPages";
						this.tsmnuPages.Size = new System.Drawing.Size(109, 22);
						this.tsmnuPages.Text = "Pages";
						this.tsmnuPages.Click += new System.EventHandler(this.tsmnuPages_Click);
						// 
						// tsmnuReport
						// 
						this.tsmnuReport.Name = "tsmnuReport";
						this.tsmnuReport.Size = new System.Drawing.Size(109, 22);
						this.tsmnuReport.Text = "Report";
						this.tsmnuReport.Click += new System.EventHandler(this.tsmnuReport_Click);
						// 
						// rchtxt
						// 
						this.rchtxt.Location = new System.Drawing.Point(-3, 1);
						this.rchtxt.Name = "rchtxt";
						this.rchtxt.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
						this.rchtxt.Size = new System.Drawing.Size(586, 263);
						this.rchtxt.TabIndex = 1;
						this.rchtxt.Text = "";
						// 
						// btnOk
						// 
						this.btnOk.Location = new System.Drawing.Point(382, 267);
						this.btnOk.Name = "btnOk";
						this.btnOk.Size = new System.Drawing.Size(77, 26);
						this.btnOk.TabIndex = 3;
						this.btnOk.Text = "Ok";
						this.btnOk.UseVisualStyleBackColor = true;
						this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
						// 
						// btnCancel
						// 
						this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
						this.btnCancel.Location = new System.Drawing.Point(475, 267);
						this.btnCancel.Name = "btnCancel";
						this.btnCancel.Size = new System.Drawing.Size(75, 24);
						this.btnCancel.TabIndex = 4;
						this.btnCancel.Text = "Cancel";
						this.btnCancel.UseVisualStyleBackColor = true;
						this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
						// 
						// shapeContainer1
						// 
						this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
						this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
						this.shapeContainer1.Name = "shapeContainer1";
						this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
						this.rectangleShape1});
						this.shapeContainer1.Size = new System.Drawing.Size(586, 318);
						this.shapeContainer1.TabIndex = 6;
						this.shapeContainer1.TabStop = false;
						// 
						// rectangleShape1
						// 
						this.rectangleShape1.Location = new System.Drawing.Point(5, 265);
						this.rectangleShape1.Name = "rectangleShape1";
						this.rectangleShape1.Size = new System.Drawing.Size(83, 30);
						// 
						// rbnlblCol
						// 
						this.rbnlblCol.Name = "rbnlblCol";
						this.rbnlblCol.Text = "Col";
						// 
						// rbnsepLbl
						// 
						this.rbnsepLbl.Name = "rbnsepLbl";
						// 
						// rbnlblLine
						// 
						this.rbnlblLine.Name = "rbnlblLine";
						this.rbnlblLine.Text = "lin";
						// 
						// rbnsepBtn
						// 
						this.rbnsepBtn.Name = "rbnsepBtn";
						// 
						// rbnbtnErr
						// 
						this.rbnbtnErr.Name = "rbnbtnErr";
						this.rbnbtnErr.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnbtnErr.SmallImage")));
						// 
						// brironexStatusBar1
						// 
						this.brironexStatusBar1.LeftPaneItems.Add(this.rbnlblErrMsg);
						this.brironexStatusBar1.Location = new System.Drawing.Point(0, 296);
						this.brironexStatusBar1.Name = "brironexStatusBar1";
						this.brironexStatusBar1.RightPaneItems.Add(this.rbnbtnErr);
						this.brironexStatusBar1.RightPaneItems.Add(this.rbnsepBtn);
						this.brironexStatusBar1.RightPaneItems.Add(this.rbnlblLine);
						this.brironexStatusBar1.RightPaneItems.Add(this.rbnsepLbl);
						this.brironexStatusBar1.RightPaneItems.Add(this.rbnlblCol);
						this.brironexStatusBar1.Size = new System.Drawing.Size(586, 22);
						// 
						// rbnlblErrMsg
						// 
						this.rbnlblErrMsg.MaxTextWidth = 500;
						this.rbnlblErrMsg.Name = "rbnlblErrMsg";
						// 
						// frmVbScriptEditor
						// 
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
						this.CancelButton = this.btnCancel;
						this.ClientSize = new System.Drawing.Size(586, 318);
						this.Controls.Add(this.brironexStatusBar1);
						this.Controls.Add(this.btnCancel);
						this.Controls.Add(this.btnOk);
						this.Controls.Add(this.rchtxt);
						this.Controls.Add(this.menuStrip1);
						this.Controls.Add(this.shapeContainer1);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
						this.Name = "frmVbScriptEditor";
						this.ShowInTaskbar = false;
						this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
						this.Text = "VBScript Editor";
						this.Load += new System.EventHandler(this.frmVbScriptEditor_Load);
						this.menuStrip1.ResumeLayout(false);
						this.menuStrip1.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.brironexStatusBar1)).EndInit();
						this.ResumeLayout(false);
						this.PerformLayout();

				}

				#endregion

				private System.Windows.Forms.MenuStrip menuStrip1;
				private System.Windows.Forms.ToolStripMenuItem tsmnuFields;
				private System.Windows.Forms.ToolStripMenuItem tsmnuReportfields;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDatabasefields;
				private System.Windows.Forms.RichTextBox rchtxt;
				private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
				private System.Windows.Forms.ToolStripMenuItem tsmnuScriptfunctions;
				private System.Windows.Forms.ToolStripMenuItem tsmnuAggregates;
				private System.Windows.Forms.ToolStripMenuItem tsmnuString;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDateTime;
				private System.Windows.Forms.ToolStripMenuItem tsmnuLogical;
				private System.Windows.Forms.ToolStripMenuItem tsmnuReportvariables;
				private System.Windows.Forms.ToolStripMenuItem tsmnuPage;
				private System.Windows.Forms.ToolStripMenuItem tsmnuPages;
				private System.Windows.Forms.ToolStripMenuItem tsmnuReport;
				private System.Windows.Forms.ToolStripMenuItem tsmnuAvg;
				private System.Windows.Forms.ToolStripMenuItem tsmnuCount;
				private System.Windows.Forms.ToolStripMenuItem tsmnuCountdistinct;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMin;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMax;
				private System.Windows.Forms.ToolStripMenuItem tsmnuRange;
				private System.Windows.Forms.ToolStripMenuItem tsmnuStdev;
				private System.Windows.Forms.ToolStripMenuItem tsmnuStdevp;
				private System.Windows.Forms.ToolStripMenuItem tsmnuSum;
				private System.Windows.Forms.ToolStripMenuItem tsmnuVar;
				private System.Windows.Forms.ToolStripMenuItem tsmnuVarp;
				private System.Windows.Forms.ToolStripMenuItem tsmnuAsc;
				private System.Windows.Forms.ToolStripMenuItem tsmnuChr;
				private System.Windows.Forms.ToolStripMenuItem tsmnuCstr;
				private System.Windows.Forms.ToolStripMenuItem tsmnuFormat;
				private System.Windows.Forms.ToolStripMenuItem tsmnuInsrt;
				private System.Windows.Forms.ToolStripMenuItem tsmnuLcase;
				private System.Windows.Forms.ToolStripMenuItem tsmnuLeft;
				private System.Windows.Forms.ToolStripMenuItem tsmnuLen;
				private System.Windows.Forms.ToolStripMenuItem tsmnuLtrim;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMid;
				private System.Windows.Forms.ToolStripMenuItem tsmnuReplace;
				private System.Windows.Forms.ToolStripMenuItem tsmnuRight;
				private System.Windows.Forms.ToolStripMenuItem tsmnuSpace;
				private System.Windows.Forms.ToolStripMenuItem tsmnuTrim;
				private System.Windows.Forms.ToolStripMenuItem tsmnuUcase;
				private System.Windows.Forms.ToolStripMenuItem tsmnuCdate;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDateadd;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDatediff;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDatepart;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDateserial;
				private System.Windows.Forms.ToolStripMenuItem tsmnuDay;
				private System.Windows.Forms.ToolStripMenuItem tsmnuHour;
				private System.Windows.Forms.ToolStripMenuItem tsmnuIsdate;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMinute;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMonth;
				private System.Windows.Forms.ToolStripMenuItem tsmnuMonthname;
				private System.Windows.Forms.ToolStripMenuItem tsmnuNow;
				private System.Windows.Forms.ToolStripMenuItem tsmnuSecond;
				private System.Windows.Forms.ToolStripMenuItem tsmnuWeekday;
				private System.Windows.Forms.ToolStripMenuItem tsmnuWeekdayname;
				private System.Windows.Forms.ToolStripMenuItem tsmnuYear;
				private System.Windows.Forms.ToolStripMenuItem tsmnuIif;
				private System.Windows.Forms.ToolStripMenuItem tsmnuIfthen;
				private System.Windows.Forms.ToolStripMenuItem tsmnuIfthenelse;
				private System.Windows.Forms.Button btnOk;
				private System.Windows.Forms.Button btnCancel;
				private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
				private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
				private C1.Win.C1Ribbon.RibbonLabel rbnlblCol;
				private C1.Win.C1Ribbon.RibbonSeparator rbnsepLbl;
				private C1.Win.C1Ribbon.RibbonLabel rbnlblLine;
				private C1.Win.C1Ribbon.RibbonSeparator rbnsepBtn;
				private C1.Win.C1Ribbon.RibbonButton rbnbtnErr;
				private BrironexControls.BrironexStatusBar brironexStatusBar1;
				private C1.Win.C1Ribbon.RibbonLabel rbnlblErrMsg;
		}
}
