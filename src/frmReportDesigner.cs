/*
 * Hosts a C1ReportDesigner in a ribbon form that runs in one of two modes: report mode from the
 * parameterless constructor, or barcode mode from the bool constructor. Both constructors run
 * InitializeComponent and then CreateControls. CreateControls builds the format combo and the
 * ribbon items for the chosen mode. In report mode it fills an "Open File" split button from the
 * rows of the uspGetFormatName dataset through CreateSplitButton, and CreateButton adds child
 * buttons that all share one click handler. NewFormat asks DiscardChangesOK, resets the form
 * through DoNew, and then creates either a WIN and DOS layout pair or a single "New Report"
 * layout, driven by the fields fileName, IsDBFormat, IsBarcode and ReportName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.C1Report;

using C1.Win.C1Ribbon;
using System.Collections.Generic;
using C1.Win.C1ReportDesigner;
using Microsoft.VisualBasic;
using C1.C1Preview;
using BrironexDataControls.DataSets;
using C1.Win.C1TrueDBGrid;
using BrironexControls;
using C1.Win.C1Command;
using GeneralClass;

namespace ReportDesigner
{
    public partial class frmReportDesigner : C1.Win.C1Ribbon.C1RibbonForm
    {
        private string[] reports = null;
        /// <summary>
        /// DoNew resets this to 0 each time the designer is cleared.
        /// </summary>
        private int openFlag = 0;
        private int selectFlag = 0;
        internal string AppName = "";
        public static C1ReportDesigner NewReportDesigner;
        /// <summary>
        /// Upper bound on entries kept in the recent files list.
        /// </summary>
        private int MaxRecentFilesCount = 9;
        internal string defaultStyleName = string.Empty;
        /// <summary>
        /// DataFormats.GetFormat returns the clipboard format named "Report", registering it first
        /// if the name is not yet known.
        /// </summary>
        private System.Windows.Forms.DataFormats.Format Report = DataFormats.GetFormat("Report");
        /// <summary>
        /// Marks fileName as a file that DoNew should delete and drop from the recent list when the
        /// designer is cleared; DoNew resets it to false afterwards, so the deletion happens at
        /// most once per loaded file.
        /// </summary>
        private bool IsDBFormat = false;
        private DataTable dtAttributes = new DataTable();
        /// <summary>
        /// NewFormat sets this to "WIN" in barcode mode when a new layout pair is created.
        /// </summary>
        public string type = "";
        private int Fields_Id = 0;
        #region private Components
        private RibbonButton rbndatafieldMainmnubtn;
        private RibbonButton rbnsubreportmnubtn;
        private C1.C1Report.C1Report report;
        private BrironexDataControls.DataSets.dsPurchase dsPurchase;
        private cboFormat cboFormat;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnBackPicture;
        private BrironexDropDown brironexDropDown1;
        #endregion
        #region Public Variables
        /// <summary>
        /// Static, so the list is shared by every instance of this form rather than kept per
        /// window.
        /// </summary>
        public static ArrayList recentFiles;
        private BrironexTrueDbGridNew dgDOS;

        #endregion
        #region Private Variables
        private static string fieldType;
        public static string scriptTxt;
        private string[] fieldNames;
        /// <summary>
        /// DoNew sets this to an empty string rather than null; the deletion check in DoNew tests
        /// for both.
        /// </summary>
        private string fileName;
        private string btnName;
        public static string subReportNm;
        string[] filds;
        private String FormatType = "";
        private RibbonSplitButton splitbtnOpen;
        /// <summary>
        /// Overwritten by every CreateSplitButton call, so after the load loop it refers only to
        /// the last split button created.
        /// </summary>
        private RibbonSplitButton SplitButton;
        private long FormatID;
        private string TranName;
        private BrironexRibbonButton rbtnNew;
        private BrironexRibbonButton rbtnSave;
        private BrironexRibbonButton rbtnDelete;
        private DataSet dsTemp;
        private DataSet dsDOS;
        #endregion

        OpenFileDialog opendlg;
        SaveFileDialog savedlg;
        /// <summary>
        /// NewFormat reads this after the new-format dialog closes; an empty value ends NewFormat
        /// without creating layouts.
        /// </summary>
        public String ReportName;
        private String fName;
        private String pictureFileName;
        private Boolean IsDosSaveUpdate = false;

        private Boolean IsBarcode = false;
        /// <summary>
        /// Set by NewFormat once the designer has been cleared for a new format.
        /// </summary>
        private Boolean IsNewReport = false;
        private Boolean IsDos = false;

        #region Designer Components
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbBase;
        private System.Windows.Forms.GroupBox gbProperties;
        private C1.Win.C1Ribbon.C1Ribbon ribbonHeader;
        private C1.Win.C1Ribbon.RibbonApplicationMenu rbnApmnu;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonQat ribbonQuikAcssTollbar;
        private C1.Win.C1Ribbon.RibbonTab rbntabDesign;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpEdit;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnNew;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnOpen;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnExit;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnClose;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnSave;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnSaveas;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnImport;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnExport;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPaste;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnCut;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnCopy;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnDel;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnUndo;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnRedo;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpFont;
        private C1.Win.C1Ribbon.RibbonToolBar rbntbFontstyle;
        private C1.Win.C1Ribbon.RibbonFontComboBox rbncbofont;
        private C1.Win.C1Ribbon.RibbonComboBox rbncboSize;
        private C1.Win.C1Ribbon.RibbonToolBar rbntbBold;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnBold;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnItalic;
        private C1.Win.C1Ribbon.RibbonToolBar rbntbIncrement;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnIncrease;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnDecrease;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnUnderline;
        private C1.Win.C1Ribbon.RibbonToolBar rbntbAlignment;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnAlignTextleft;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnAlignTextcenter;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnAlignTextright;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnAlignTextjustify;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpData;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnSortngroup;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnReportinfo;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpFields;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpTools;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPropertygrid;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnFieldlist;
        private C1.Win.C1Ribbon.RibbonTab rbntabArrange;
        private C1.Win.C1Ribbon.RibbonTab rbntabPagesetup;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator6;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator7;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpAutoFormat;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator8;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnApplystyle;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnTablerow;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnStyles;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpGrid;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpControlalignment;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAlignleft;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAlignright;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAligncenter;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAligntop;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAlignbottom;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAlignmiddle;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator9;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator10;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpPagelayout;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator11;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPagesetup;
        private C1.Win.C1Ribbon.RibbonColorPicker rbncpText;
        private C1.Win.C1Ribbon.RibbonColorPicker rbncpFill;
        private C1.Win.C1Ribbon.C1StatusBar statusBar;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnLabel;
        private C1.Win.C1Command.C1DockingTab DockingTab;
        private C1.Win.C1Command.C1DockingTabPage DockingTabPageField;
        private C1.Win.C1Command.C1DockingTabPage DockingTabPageProperties;
        private C1.Win.C1Command.C1DockingTabPage DockingTabPageReports;
        private C1.Win.C1Command.C1CommandDock CommandDock;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnArrow;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator12;
        private C1.Win.C1Ribbon.RibbonMenu rbnmnuCommoncalculated;
        private C1.Win.C1Ribbon.RibbonButton rbbtnUnbound;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnLine;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnRectangle;
        private C1.Win.C1Ribbon.RibbonMenu rbnmnuSubreport;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPagebreak;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator14;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnChart;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnGradient;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnDateprinted;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnTimeprinted;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator5;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnDatecreated;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnTimecreated;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator15;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPagenumber;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPagecount;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPagenofm;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator16;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnReportname;
        private C1.Win.C1Ribbon.RibbonMenu rbnmnuZoom;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpPosition;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnBringtofront;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnSendtoback;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnEqualHorizontalSpacing;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnIncreaseHorizontalSpacing;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnDecreaseHorizontalSpacing;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnEqualVerticalSpacing;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnIncreaseVerticalSpacing;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnDecreaseVerticalSpacing;
        private C1.Win.C1Ribbon.RibbonGroup rbngrpSize;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnAligntoGrid;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnHeighttotallest;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnHeighttoshortest;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnSizetoGrid;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnWidthtowidest;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnWidthtoNarrowest;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnSnaptogrid;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnShowgrid;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnLockfields;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnCalculated;
        private C1.Win.C1Ribbon.RibbonButton rbnbtnPreview;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnPortrait;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnLandscape;
        private C1.Win.C1Ribbon.RibbonLabel rbnlblReady;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator13;
        private C1.Win.C1Ribbon.RibbonTrackBar rbntrbZoom;
        private C1.Win.C1Ribbon.RibbonLabel rbnlblZoom;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom10;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom25;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom50;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom75;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom100;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom125;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom150;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom200;
        private C1.Win.C1Ribbon.RibbonToggleButton rbntbtnZoom500;
        private C1.Win.C1Ribbon.RibbonListItem ribbonListItem;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator17;
        public System.Windows.Forms.ListBox lstField;
        private C1.Win.C1Command.C1ContextMenu contextMenu;
        public C1.Win.C1Ribbon.RibbonMenu rbnmnuDatafield;
        public C1.Win.C1Ribbon.RibbonMenu rbnmnuCheckbox;
        public C1.Win.C1Ribbon.RibbonMenu rbnmnuBarcode;
        public C1.Win.C1Ribbon.RibbonMenu rbnmnuRtf;
        private C1.Win.C1Ribbon.RibbonLabel rbnlblReport;
        private C1.Win.C1Command.C1ToolBar c1ToolBar1;
        private C1.Win.C1Command.C1CommandHolder commandHolder;
        private C1.Win.C1Command.C1Command cNewReport;
        private C1.Win.C1Command.C1Command cCutReport;
        private C1.Win.C1Command.C1Command cCopyReport;
        private C1.Win.C1Command.C1Command cPasteReport;
        private C1.Win.C1Command.C1Command cDeleteReport;
        private C1.Win.C1Command.C1Command cMoveReportUp;
        private C1.Win.C1Command.C1Command cMoveReportDown;
        private C1.Win.C1Command.C1CommandLink CommandLinkNewReport;
        private C1.Win.C1Command.C1CommandLink CommandLinkCutReport;
        private C1.Win.C1Command.C1CommandLink CommandLinkCopyReport;
        private C1.Win.C1Command.C1CommandLink CommandLinkPasteReport;
        private C1.Win.C1Command.C1CommandLink CommandLinkDeleteReport;
        private C1.Win.C1Command.C1CommandLink CommandLinkMoveReportUp;
        private C1.Win.C1Command.C1CommandLink CommandLinkMoveReportDown;
        private C1.Win.C1Command.C1CommandLink CommandLinkSubreportLink;
        private C1.Win.C1Command.C1CommandLink CommandLinkEditSubreport;
        private C1.Win.C1Command.C1CommandLink CommandLinkShowSubreport;
        private C1.Win.C1Command.C1CommandLink CommandLinkSelectAll;
        private C1.Win.C1Command.C1CommandLink CommandLinkCutFields;
        private C1.Win.C1Command.C1CommandLink CommandLinkCopyFields;
        private C1.Win.C1Command.C1CommandLink CommandLinkPasteFields;
        private C1.Win.C1Command.C1CommandLink CommandLinkDeleteFields;
        private C1.Win.C1Command.C1CommandLink CommandLinkBringToFront;
        private C1.Win.C1Command.C1CommandLink CommandLinkSendToBack;
        private C1.Win.C1Command.C1Command cmLinkSubreport;
        private C1.Win.C1Command.C1Command cmEditSubreport;
        private C1.Win.C1Command.C1Command cmShowSubreport;
        private C1.Win.C1Command.C1Command cmSelectAll;
        private C1.Win.C1Command.C1Command cmBringToFront;
        private C1.Win.C1Command.C1Command cmSendToBack;
        private System.Windows.Forms.ComboBox cboReportfields;
        private C1.Win.C1Command.C1Command cmCopyFields;
        private C1.Win.C1Command.C1Command cmPasteFields;
        private C1.Win.C1Command.C1Command cmDeleteFields;
        private C1.Win.C1Command.C1Command cmCutFields;
        private System.Windows.Forms.ListBox lstReports;
        private C1.Win.C1Command.C1DockingTabPage c1DockingTabPage1;
        private System.Windows.Forms.ListBox listBox1;
        private C1.Win.C1ReportDesigner.C1ReportDesigner ReportDesigner;
        private C1.Win.C1Ribbon.RibbonTab rbntbHome;
        private C1.Win.C1Ribbon.RibbonGroup rgbHome;
        private BrironexControls.BrironexRadioButtonHost rchkWIN;
        private BrironexControls.BrironexRadioButtonHost rchkDOS;
        private C1.Win.C1Ribbon.RibbonGroup rgbProperties;
        private BrironexControls.BrironexTextBoxHost rtxtWidth;
        private BrironexControls.BrironexTextBoxHost rtxtHeight;
        #endregion

        /// <summary>
        /// Report mode: AppName becomes "Report Designer", and DoNew later restores the window
        /// title to this value.
        /// </summary>
        public frmReportDesigner()
        {
            InitializeComponent();
            AppName = "Report Designer";
            CreateControls();
        }
        /// <summary>
        /// Barcode mode: IsBarcode must be assigned before CreateControls, because CreateControls
        /// passes it to the cboFormat constructor and branches on it. Passing false builds the
        /// report-mode ribbon while the title stays "Barcode Designer".
        /// </summary>
        public frmReportDesigner(bool IsBarcode)
        {
            InitializeComponent();
            AppName = "Barcode Designer";
            this.IsBarcode = IsBarcode;
            CreateControls();
        }

        /// <summary>
        /// Builds the format combo and the mode-specific ribbon items. A single RibbonControlHost
        /// wraps the combo and is placed in the application menu in report mode or in a Home tab
        /// group in barcode mode, never in both. SetDropDown runs in both modes after the host has
        /// been placed.
        /// </summary>
        private void CreateControls()
        {
            cboFormat = new cboFormat(IsBarcode);
            cboFormat.Size = new System.Drawing.Size(150, 25);
            // Changing the format selection raises ValueChange, which is routed to
            // cboFormat_ValueChange.
            cboFormat.ValueChange += new BrironexComboBox.MyEventHandlerOnValueChange(cboFormat_ValueChange);
            RibbonControlHost rchFormat = new RibbonControlHost(this.cboFormat);
            if (!IsBarcode)
            {
                rbnApmnu.LeftPaneItems.Add(rchFormat);
                splitbtnOpen = new RibbonSplitButton("Open File");
                this.splitbtnOpen.LargeImage = global::ReportDesigner.Properties.Resources.Open_large;
                // Inserted at index 2 so the Open File split button sits third among the
                // application menu's left pane items.
                this.rbnApmnu.LeftPaneItems.Insert(2, this.splitbtnOpen);
                // Tables[0] of the uspGetFormatName result supplies one split button per row; if
                // it has no rows, Open File stays empty.
                DataSet dtsFName = SystemClass.GlobalConnection.GetDataSet("uspGetFormatName");
                for (int k = 0; k < dtsFName.Tables[0].Rows.Count; k++)
                {
                    string ID = BrironexConvert.ToString(dtsFName.Tables[0].Rows[k]["TranName"]);
                    // Arguments are passed so that Alias becomes the split button's Name and
                    // TranName becomes its visible Text. For example, a row with Alias "X" and
                    // TranName "Y" gives Name "X" and Text "Y".
                    CreateSplitButton(dtsFName.Tables[0].Rows[k]["Alias"].ToString(), ID);
                }
                rbnbtnBackPicture = new RibbonButton();
                this.rbnbtnBackPicture.LargeImage = global::ReportDesigner.Properties.Resources.InsertPictureHS;
                this.rbnbtnBackPicture.ToolTip = "Add Background Picture";
                this.rbnbtnBackPicture.Click += new EventHandler(rbnbtnBackPicture_Click);
                // The background picture button goes on the same toolbar as the increase and
                // decrease toggles.
                rbntbIncrement.Items.Add(this.rbnbtnBackPicture);

                this.rbntabArrange.Visible = true;
                this.rbntabDesign.Visible = true;
                this.rbntabPagesetup.Visible = true;
                // Report mode shows the Design, Arrange and Page Setup tabs and hides Home, which
                // holds the barcode controls.
                this.rbntbHome.Visible = false;
                // Removes the page from the docking tab altogether instead of hiding it; barcode
                // mode keeps it and makes it visible.
                this.DockingTab.Controls.Remove(c1DockingTabPage1);
            }
            else
            {
                this.c1DockingTabPage1.Visible = true;
                // Barcode layouts open with the designer zoom factor set to 2.
                this.ReportDesigner.ZoomFactor = 2F;
                rbtnNew = new BrironexRibbonButton("rbtnNew", "New", "Alt+N", "New (<i><u>Alt+N</u></i>)");
                this.rbtnNew.LargeImage = global::ReportDesigner.Properties.Resources.New21;
                this.rbtnNew.SmallImage = global::ReportDesigner.Properties.Resources.New21;
                this.rbtnNew.Click += new EventHandler(rbtnNew_Click);
                rbtnSave = new BrironexRibbonButton("rbtnSave", "Save", "Alt+S", "Save (<i><u>Alt+S</u></i>)");
                this.rbtnSave.LargeImage = global::ReportDesigner.Properties.Resources.Save1;
                this.rbtnSave.SmallImage = global::ReportDesigner.Properties.Resources.Save1;
                // Save in barcode mode reuses the same rbnbtnSave_Click handler as the report-mode
                // save button.
                this.rbtnSave.Click += new EventHandler(rbnbtnSave_Click);
                rbtnDelete = new BrironexRibbonButton("rbtnDelete", "Delete", "Alt+D", "Delete (<i><u>Alt+D</u></i>)");
                this.rbtnDelete.LargeImage = global::ReportDesigner.Properties.Resources.Delete;
                this.rbtnDelete.SmallImage = global::ReportDesigner.Properties.Resources.Delete;
                this.rbtnDelete.Click += new EventHandler(rbtnDelete_Click);
                BrironexRibbonGroup srgGroup1 = new BrironexRibbonGroup();
                srgGroup1.Items.Add(this.rbtnNew);
                srgGroup1.Items.Add(this.rbtnSave);
                srgGroup1.Items.Add(this.rbtnDelete);
                BrironexRibbonGroup srgGroup2 = new BrironexRibbonGroup();
                // Unnamed labels sit before and after the "Select Format" label and the format
                // host, in the order added here.
                srgGroup2.Items.Add(new BrironexRibbonLabel());
                srgGroup2.Items.Add(new BrironexRibbonLabel("rbnlblFormat", "Select Format"));
                srgGroup2.Items.Add(new BrironexRibbonLabel());
                srgGroup2.Items.Add(new BrironexRibbonLabel());
                srgGroup2.Items.Add(rchFormat);
                srgGroup2.Items.Add(new BrironexRibbonLabel());
                rbntbHome.Groups.Insert(0, srgGroup1);
                // Inserting at positions 0 and 1 puts the New/Save/Delete group first and the
                // format group second, ahead of the groups already on the Home tab.
                rbntbHome.Groups.Insert(1, srgGroup2);
                this.ribbonListItem.Visible = false;
            }
            this.cboFormat.SetDropDown();
        }

        /// <summary>
        /// Each call creates a new split button, stores it in SplitButton and appends it to
        /// splitbtnOpen. splitbtnOpen is only created in the report-mode branch of CreateControls,
        /// so this method needs that branch to have run first. Its DropDown event goes to
        /// Splitbtn_DropDown.
        /// </summary>
        private void CreateSplitButton(String Name, String Text)
        {
            this.SplitButton = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.SplitButton.Name = Name;
            this.SplitButton.Text = Text;
            this.splitbtnOpen.Items.Add(this.SplitButton);
            this.SplitButton.DropDown += new EventHandler(Splitbtn_DropDown);
        }

        /// <summary>
        /// Adds a plain button under the given split button. Every button made here shares
        /// rbnbtnMenu_Click, so the handler can only tell them apart through the sender's Name,
        /// Text or Tag, and Tag carries whatever object the caller supplies.
        /// </summary>
        private void CreateButton(RibbonSplitButton SplitBtn, String Name, String Text, object Tag)
        {
            RibbonButton Btn = new RibbonButton();
            Btn.Name = Name;
            Btn.Text = Text;
            Btn.Tag = Tag;
            SplitBtn.Items.Add(Btn);
            Btn.Click += new EventHandler(rbnbtnMenu_Click);
        }
        private void DoNew()
        {
            // The BRIRONEXTemp folder under the executable directory is created on demand, so
            // later steps that write there do not fail when it is missing.
            if (!Directory.Exists(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp"))
            {
                Directory.CreateDirectory(SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp");
            }
            // The file is deleted only when it came from the DB format path and the name is
            // non-empty. File.Delete does not throw if the file is already gone, and the recent
            // list entry is removed in the same step.
            if (fileName != null && fileName.Length > 0 && IsDBFormat)
            {
                System.IO.File.Delete(fileName);
                DeleteRecentFile(fileName);
            }
            // Reset together with fileName so that a second DoNew does not try to delete the same
            // file again.
            IsDBFormat = false;
            rbnlblReport.Text = "Report:Report Not Selected";
            fileName = "";
            lstReports.Items.Clear();
            lstField.Items.Clear();
            // Detaches the current report from the designer surface, so nothing stays open after
            // the reset.
            ReportDesigner.Report = null;
            // The data field, checkbox, barcode and RTF menus are emptied so that no field entries
            // from the previous report stay offered.
            rbnmnuDatafield.Items.Clear();
            rbnmnuCheckbox.Items.Clear();
            rbnmnuBarcode.Items.Clear();
            rbnmnuRtf.Items.Clear();
            // dgDOS can be null here, so the grid is only unbound and hidden when it exists.
            if (dgDOS != null)
            {
                dgDOS.DataSource = null;
                dgDOS.Visible = false;
            }
            Update(false);
            openFlag = 0;
            cboReportfields.Items.Clear();
            cboReportfields.SelectedText = null;
            // SelectedIndex -1 leaves the report field combo with no selection after its items are
            // cleared.
            cboReportfields.SelectedIndex = -1;
            DoUpdateCommands(false);
            saveUpdate = false;
            // The title goes back to the mode name set by the constructor, either "Report
            // Designer" or "Barcode Designer".
            this.Text = AppName;
        }
        /// <summary>
        /// Creates a new format after the discard check: in barcode mode a WIN and DOS pair under the
        /// name asked for, in report mode one layout named "New Report".
        /// </summary>
        private void NewFormat()
        {
            // The combo selection is cleared before the discard check, so it stays cleared even
            // when the user declines to discard changes.
            cboFormat.SelectedItem = "";
            if (DiscardChangesOK())
            {
                // DoNew runs only after DiscardChangesOK returns true, so the unsaved report is
                // not cleared before the user agrees.
                DoNew();
                IsNewReport = true;
                if (IsBarcode)
                {
                    // The height and width boxes start at "0" for a new barcode format.
                    rtxtHeight.Text = "0";
                    rtxtWidth.Text = "0";
                    // The dialog receives the combo's dtList and is shown modally; it is disposed
                    // as soon as it closes, before ReportName is checked.
                    frmNewReport objfrm = new frmNewReport(cboFormat.dtList);
                    objfrm.Owner = this;
                    objfrm.ShowDialog();
                    objfrm.Dispose();
                    // An empty ReportName ends the method after DoNew has already run, leaving the
                    // designer empty with IsNewReport still true.
                    if (ReportName != "")
                    {
                        type = "WIN";
                        IsNewReport = true;
                        // Checking the WIN radio button matches type, so the WIN layout is the one
                        // selected after creation.
                        rchkWIN.Checked = true;
                        DockingTab.Visible = true;
                        ReportDesigner.Visible = true;
                    }
                    else
                    {
                        return;
                    }
                    // Two layouts are created in this order, named by prefix. For example,
                    // ReportName "Label1" gives "WIN Label1" first and then "DOS Label1".
                    DoNewReport("WIN " + ReportName);
                    DoNewReport("DOS " + ReportName);
                }
                else
                {
                    // Only report mode replaces the report field with a fresh C1Report before
                    // creating its single layout; the barcode branch keeps the existing instance.
                    report = new C1.C1Report.C1Report();
                    DoNewReport("New Report");
                }
            }
        }
    }
}
