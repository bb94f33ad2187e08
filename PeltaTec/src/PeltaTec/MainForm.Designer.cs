namespace PeltaTec
{
    partial class MainForm
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuImportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuBackgroundDot = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGenerateTiff = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuContentsOut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDotChecker = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuControlPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuToolsPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuToolBox = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelPage = new System.Windows.Forms.Panel();
            this.BtnPageClose = new System.Windows.Forms.Button();
            this.TabPages = new System.Windows.Forms.TabControl();
            this.tabPageDesign = new System.Windows.Forms.TabPage();
            this.tabPageList = new System.Windows.Forms.TabPage();
            this.LstPage = new System.Windows.Forms.ListView();
            this.clmPageNo = new System.Windows.Forms.ColumnHeader();
            this.clmPageName = new System.Windows.Forms.ColumnHeader();
            this.clmPageMask = new System.Windows.Forms.ColumnHeader();
            this.LabelPage = new System.Windows.Forms.Label();
            this.PanelPageSub = new System.Windows.Forms.Panel();
            this.BtnPageListEdit = new System.Windows.Forms.Button();
            this.BtnPageDel = new System.Windows.Forms.Button();
            this.BtnPageAdd = new System.Windows.Forms.Button();
            this.PanelMaskInfo = new System.Windows.Forms.Panel();
            this.BtnMaskInfoClose = new System.Windows.Forms.Button();
            this.PanelMaskInfoSub = new System.Windows.Forms.Panel();
            this.LabelEventFlg = new System.Windows.Forms.Label();
            this.BtnMaskInfoCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.LstContents = new System.Windows.Forms.ListView();
            this.ClmContentsMode = new System.Windows.Forms.ColumnHeader();
            this.ClmContentsFile = new System.Windows.Forms.ColumnHeader();
            this.BtnMaskInfoRefe = new System.Windows.Forms.Button();
            this.BtnMaskInfoPlay = new System.Windows.Forms.Button();
            this.BtnMaskInfoEdit = new System.Windows.Forms.Button();
            this.BtnMaskInfoDelete = new System.Windows.Forms.Button();
            this.BtnMaskInfoAdd = new System.Windows.Forms.Button();
            this.CmbMaskInfoDotcode = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NbMaskID = new TalmeRia.SuNumberBox();
            this.LblMaskID = new System.Windows.Forms.Label();
            this.LblMaskName = new System.Windows.Forms.Label();
            this.TxtMaskName = new System.Windows.Forms.TextBox();
            this.ChkNoDisp = new System.Windows.Forms.CheckBox();
            this.BtnSaveMask = new System.Windows.Forms.Button();
            this.ChkLockMask = new System.Windows.Forms.CheckBox();
            this.LabelMaskInfo = new System.Windows.Forms.Label();
            this.SplitterPage = new System.Windows.Forms.Splitter();
            this.SplitterBottom = new System.Windows.Forms.Splitter();
            this.SubPanel = new System.Windows.Forms.Panel();
            this.PanelControl = new System.Windows.Forms.Panel();
            this.pnlAlign = new System.Windows.Forms.Panel();
            this.btnDistribute5 = new System.Windows.Forms.Button();
            this.btnDistribute4 = new System.Windows.Forms.Button();
            this.btnDistribute3 = new System.Windows.Forms.Button();
            this.btnDistribute2 = new System.Windows.Forms.Button();
            this.btnDistribute1 = new System.Windows.Forms.Button();
            this.btnDistribute0 = new System.Windows.Forms.Button();
            this.btnAlign5 = new System.Windows.Forms.Button();
            this.btnAlign4 = new System.Windows.Forms.Button();
            this.btnAlign3 = new System.Windows.Forms.Button();
            this.btnAlign2 = new System.Windows.Forms.Button();
            this.btnAlign1 = new System.Windows.Forms.Button();
            this.btnAlign0 = new System.Windows.Forms.Button();
            this.lblDistribute = new System.Windows.Forms.Label();
            this.lblAlign = new System.Windows.Forms.Label();
            this.lLabelAllign = new System.Windows.Forms.LinkLabel();
            this.lLabelTransform = new System.Windows.Forms.LinkLabel();
            this.pnlTransform = new System.Windows.Forms.Panel();
            this.TextX = new System.Windows.Forms.TextBox();
            this.LblUnitH = new System.Windows.Forms.Label();
            this.LblX = new System.Windows.Forms.Label();
            this.TextH = new System.Windows.Forms.TextBox();
            this.LblHeight = new System.Windows.Forms.Label();
            this.LblUnitW = new System.Windows.Forms.Label();
            this.LblUnitX = new System.Windows.Forms.Label();
            this.LblUnitY = new System.Windows.Forms.Label();
            this.TextW = new System.Windows.Forms.TextBox();
            this.TextY = new System.Windows.Forms.TextBox();
            this.LblWidth = new System.Windows.Forms.Label();
            this.LblY = new System.Windows.Forms.Label();
            this.PanelToolbox = new System.Windows.Forms.Panel();
            this.BtnDirectSelect = new System.Windows.Forms.Button();
            this.BtnCurveture = new System.Windows.Forms.Button();
            this.BtnPen = new System.Windows.Forms.Button();
            this.BtnPolygon = new System.Windows.Forms.Button();
            this.BtnEllipse = new System.Windows.Forms.Button();
            this.BtnRect = new System.Windows.Forms.Button();
            this.BtnSelect = new System.Windows.Forms.Button();
            this.PanelTools = new System.Windows.Forms.Panel();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnEditMode = new System.Windows.Forms.Button();
            this.BtnPreviewMode = new System.Windows.Forms.Button();
            this.BtnContentsOut = new System.Windows.Forms.Button();
            this.BtnGenerateTiff = new System.Windows.Forms.Button();
            this.BtnContentsLink = new System.Windows.Forms.Button();
            this.BtnPageProperty = new System.Windows.Forms.Button();
            this.BtnSetting = new System.Windows.Forms.Button();
            this.BtnSavePrj = new System.Windows.Forms.Button();
            this.BtnOpenPrj = new System.Windows.Forms.Button();
            this.BtnNewPrj = new System.Windows.Forms.Button();
            this.PanelArtboard = new System.Windows.Forms.Panel();
            this.PanelConvertDotcode = new System.Windows.Forms.Panel();
            this.NboxRelative = new TalmeRia.SuNumberBox();
            this.label15 = new System.Windows.Forms.Label();
            this.NboxAbsolute = new TalmeRia.SuNumberBox();
            this.BtnConvertDotcodeClose = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.LabelConvertDotcode = new System.Windows.Forms.Label();
            this.PanelProgress = new System.Windows.Forms.Panel();
            this.LabelProgressText = new System.Windows.Forms.Label();
            this.LabelProgressOut = new System.Windows.Forms.Label();
            this.BtnProgress = new System.Windows.Forms.Button();
            this.ProgressProgress = new System.Windows.Forms.ProgressBar();
            this.LabelProgress = new System.Windows.Forms.Label();
            this.LabelProgressWindow = new System.Windows.Forms.Label();
            this.PanelContentsLink = new System.Windows.Forms.Panel();
            this.NbCMaskId = new TalmeRia.SuNumberBox();
            this.TxtCMaskName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnContentsLinkSave = new System.Windows.Forms.Button();
            this.BtnCSubSele = new System.Windows.Forms.Button();
            this.BtnCSubDel = new System.Windows.Forms.Button();
            this.BtnCSubAdd = new System.Windows.Forms.Button();
            this.LstSubFile = new System.Windows.Forms.ListView();
            this.ClmSubFileName = new System.Windows.Forms.ColumnHeader();
            this.BtnCExec = new System.Windows.Forms.Button();
            this.BtnCSele = new System.Windows.Forms.Button();
            this.TxtExecFile = new System.Windows.Forms.TextBox();
            this.NbCDotcode = new TalmeRia.SuNumberBox();
            this.CmbCCodeType = new System.Windows.Forms.ComboBox();
            this.BtnContentsLinkClose = new System.Windows.Forms.Button();
            this.LblCExecFile = new System.Windows.Forms.Label();
            this.LblTouchNo = new System.Windows.Forms.Label();
            this.LblCCodeType = new System.Windows.Forms.Label();
            this.LabelContentsLink = new System.Windows.Forms.Label();
            this.PanelMaskList = new System.Windows.Forms.Panel();
            this.BtnMaskListClose = new System.Windows.Forms.Button();
            this.LstMaskList = new System.Windows.Forms.ListView();
            this.clmPage = new System.Windows.Forms.ColumnHeader();
            this.clmMaskID = new System.Windows.Forms.ColumnHeader();
            this.clmCodeTypeMaskList = new System.Windows.Forms.ColumnHeader();
            this.clmDotcodeMaskList = new System.Windows.Forms.ColumnHeader();
            this.PanelMaskListSub = new System.Windows.Forms.Panel();
            this.PBoxSearch = new System.Windows.Forms.PictureBox();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.TxtSearch = new System.Windows.Forms.TextBox();
            this.RbSeachDot = new System.Windows.Forms.RadioButton();
            this.RbSeachMaskId = new System.Windows.Forms.RadioButton();
            this.PanelMaskListHeader = new System.Windows.Forms.Panel();
            this.RbCurrentPage = new System.Windows.Forms.RadioButton();
            this.RbAllPage = new System.Windows.Forms.RadioButton();
            this.LabelMaskList = new System.Windows.Forms.Label();
            this.PanelDotList = new System.Windows.Forms.Panel();
            this.BtnDotListClose = new System.Windows.Forms.Button();
            this.LstDotcode = new System.Windows.Forms.ListView();
            this.clmCodeType = new System.Windows.Forms.ColumnHeader();
            this.clmDotcode = new System.Windows.Forms.ColumnHeader();
            this.clmContents = new System.Windows.Forms.ColumnHeader();
            this.PanelDotListSub = new System.Windows.Forms.Panel();
            this.UpDownDotcodeMode = new System.Windows.Forms.NumericUpDown();
            this.BtnDotcodeEditList = new System.Windows.Forms.Button();
            this.BtnDotListDel = new System.Windows.Forms.Button();
            this.LblDotcodeMode = new System.Windows.Forms.Label();
            this.BtnDotListAdd = new System.Windows.Forms.Button();
            this.LabelDotList = new System.Windows.Forms.Label();
            this.PanelScratch = new System.Windows.Forms.Panel();
            this.SuPageCtrl = new TalmeRia.SuPictureCtrl();
            this.ArtboardTool = new System.Windows.Forms.ToolStrip();
            this.CmbViewRatio = new System.Windows.Forms.ToolStripComboBox();
            this.SplitterMaskInfo = new System.Windows.Forms.Splitter();
            this.SplitterDotList = new System.Windows.Forms.Splitter();
            this.SplitterMaskList = new System.Windows.Forms.Splitter();
            this.SplitterContentsLink = new System.Windows.Forms.Splitter();
            this.SplitterConvertDotcode = new System.Windows.Forms.Splitter();
            this.SplitterArtboard = new System.Windows.Forms.Splitter();
            this.BackgroundWorkerPdf = new System.ComponentModel.BackgroundWorker();
            this.MainMenuStrip.SuspendLayout();
            this.PanelPage.SuspendLayout();
            this.TabPages.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.PanelPageSub.SuspendLayout();
            this.PanelMaskInfo.SuspendLayout();
            this.PanelMaskInfoSub.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PanelControl.SuspendLayout();
            this.pnlAlign.SuspendLayout();
            this.pnlTransform.SuspendLayout();
            this.PanelToolbox.SuspendLayout();
            this.PanelTools.SuspendLayout();
            this.PanelArtboard.SuspendLayout();
            this.PanelConvertDotcode.SuspendLayout();
            this.PanelProgress.SuspendLayout();
            this.PanelContentsLink.SuspendLayout();
            this.PanelMaskList.SuspendLayout();
            this.PanelMaskListSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBoxSearch)).BeginInit();
            this.PanelMaskListHeader.SuspendLayout();
            this.PanelDotList.SuspendLayout();
            this.PanelDotListSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownDotcodeMode)).BeginInit();
            this.PanelScratch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuPageCtrl)).BeginInit();
            this.ArtboardTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuEdit,
            this.MenuTools,
            this.MenuWindow,
            this.MenuHelp});
            resources.ApplyResources(this.MainMenuStrip, "MainMenuStrip");
            this.MainMenuStrip.Name = "MainMenuStrip";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuNewProject,
            this.MenuOpen,
            this.MenuSave,
            this.MenuSaveAs,
            this.MenuClose,
            this.MenuProperty,
            this.MenuImportImage,
            this.toolStripMenuItem2,
            this.MenuExit});
            this.MenuFile.Name = "MenuFile";
            resources.ApplyResources(this.MenuFile, "MenuFile");
            this.MenuFile.Tag = "MENU_FILE";
            // 
            // MenuNewProject
            // 
            this.MenuNewProject.Name = "MenuNewProject";
            resources.ApplyResources(this.MenuNewProject, "MenuNewProject");
            this.MenuNewProject.Tag = "MENU_NEWPROJECT";
            this.MenuNewProject.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // MenuOpen
            // 
            this.MenuOpen.Name = "MenuOpen";
            resources.ApplyResources(this.MenuOpen, "MenuOpen");
            this.MenuOpen.Tag = "MENU_OPENPROJECT";
            this.MenuOpen.Click += new System.EventHandler(this.MenuOpen_Click);
            // 
            // MenuSave
            // 
            this.MenuSave.Name = "MenuSave";
            resources.ApplyResources(this.MenuSave, "MenuSave");
            this.MenuSave.Tag = "MENU_SAVE";
            this.MenuSave.Click += new System.EventHandler(this.MenuSave_Click);
            // 
            // MenuSaveAs
            // 
            this.MenuSaveAs.Name = "MenuSaveAs";
            resources.ApplyResources(this.MenuSaveAs, "MenuSaveAs");
            this.MenuSaveAs.Tag = "MENU_SAVEAS";
            this.MenuSaveAs.Click += new System.EventHandler(this.MenuSaveAs_Click);
            // 
            // MenuClose
            // 
            this.MenuClose.Name = "MenuClose";
            resources.ApplyResources(this.MenuClose, "MenuClose");
            this.MenuClose.Tag = "MENU_CLOSEPROJECT";
            this.MenuClose.Click += new System.EventHandler(this.MenuClose_Click);
            // 
            // MenuProperty
            // 
            this.MenuProperty.Name = "MenuProperty";
            resources.ApplyResources(this.MenuProperty, "MenuProperty");
            this.MenuProperty.Tag = "MENU_PROPERTYPRJ";
            this.MenuProperty.Click += new System.EventHandler(this.MenuProperty_Click);
            // 
            // MenuImportImage
            // 
            this.MenuImportImage.Name = "MenuImportImage";
            resources.ApplyResources(this.MenuImportImage, "MenuImportImage");
            this.MenuImportImage.Tag = "MENU_IMPORTIMAGE";
            this.MenuImportImage.Click += new System.EventHandler(this.MenuImportImage_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            resources.ApplyResources(this.MenuExit, "MenuExit");
            this.MenuExit.Tag = "MENU_EXIT";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6});
            this.MenuEdit.Name = "MenuEdit";
            resources.ApplyResources(this.MenuEdit, "MenuEdit");
            this.MenuEdit.Tag = "MENU_EDIT";
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // MenuTools
            // 
            this.MenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuMode,
            this.toolStripMenuItem3,
            this.MenuBackgroundDot,
            this.MenuGenerateTiff,
            this.MenuContentsOut,
            this.MenuPrint,
            this.toolStripMenuItem4,
            this.MenuSetting,
            this.toolStripSeparator1,
            this.MenuDotChecker});
            this.MenuTools.Name = "MenuTools";
            resources.ApplyResources(this.MenuTools, "MenuTools");
            this.MenuTools.Tag = "MENU_TOOLS";
            // 
            // MenuMode
            // 
            this.MenuMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEditMode,
            this.MenuPreview});
            this.MenuMode.Name = "MenuMode";
            resources.ApplyResources(this.MenuMode, "MenuMode");
            this.MenuMode.Tag = "MENU_MODE";
            // 
            // MenuEditMode
            // 
            this.MenuEditMode.Name = "MenuEditMode";
            resources.ApplyResources(this.MenuEditMode, "MenuEditMode");
            this.MenuEditMode.Tag = "MENU_EDITMODE";
            this.MenuEditMode.Click += new System.EventHandler(this.ModeChange_Click);
            // 
            // MenuPreview
            // 
            this.MenuPreview.Name = "MenuPreview";
            resources.ApplyResources(this.MenuPreview, "MenuPreview");
            this.MenuPreview.Tag = "MENU_PREVIEWMODE";
            this.MenuPreview.Click += new System.EventHandler(this.ModeChange_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // MenuBackgroundDot
            // 
            this.MenuBackgroundDot.Name = "MenuBackgroundDot";
            resources.ApplyResources(this.MenuBackgroundDot, "MenuBackgroundDot");
            this.MenuBackgroundDot.Tag = "MENU_BACKGROUNDDOT";
            this.MenuBackgroundDot.Click += new System.EventHandler(this.MenuBackgroundDot_Click);
            // 
            // MenuGenerateTiff
            // 
            this.MenuGenerateTiff.Name = "MenuGenerateTiff";
            resources.ApplyResources(this.MenuGenerateTiff, "MenuGenerateTiff");
            this.MenuGenerateTiff.Tag = "MENU_GENERATETIFF";
            this.MenuGenerateTiff.Click += new System.EventHandler(this.MenuGenerateTiff_Click);
            // 
            // MenuContentsOut
            // 
            this.MenuContentsOut.Name = "MenuContentsOut";
            resources.ApplyResources(this.MenuContentsOut, "MenuContentsOut");
            this.MenuContentsOut.Tag = "MENU_CONTENTSOUT";
            this.MenuContentsOut.Click += new System.EventHandler(this.MenuContentsOut_Click);
            // 
            // MenuPrint
            // 
            this.MenuPrint.Name = "MenuPrint";
            resources.ApplyResources(this.MenuPrint, "MenuPrint");
            this.MenuPrint.Tag = "MENU_PRINT";
            this.MenuPrint.Click += new System.EventHandler(this.MenuPrint_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // MenuSetting
            // 
            this.MenuSetting.Name = "MenuSetting";
            resources.ApplyResources(this.MenuSetting, "MenuSetting");
            this.MenuSetting.Tag = "MENU_SETTING";
            this.MenuSetting.Click += new System.EventHandler(this.MenuSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // MenuDotChecker
            // 
            this.MenuDotChecker.Name = "MenuDotChecker";
            resources.ApplyResources(this.MenuDotChecker, "MenuDotChecker");
            this.MenuDotChecker.Tag = "MENU_DOTCHECKER";
            this.MenuDotChecker.Click += new System.EventHandler(this.MenuDotChecker_Click);
            // 
            // MenuWindow
            // 
            this.MenuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuControlPanel,
            this.MenuToolsPanel,
            this.MenuToolBox,
            this.toolStripMenuItem1});
            this.MenuWindow.Name = "MenuWindow";
            resources.ApplyResources(this.MenuWindow, "MenuWindow");
            this.MenuWindow.Tag = "MENU_WINDOW";
            // 
            // MenuControlPanel
            // 
            this.MenuControlPanel.CheckOnClick = true;
            this.MenuControlPanel.Name = "MenuControlPanel";
            resources.ApplyResources(this.MenuControlPanel, "MenuControlPanel");
            this.MenuControlPanel.Tag = "MENU_CONTROLBAR";
            this.MenuControlPanel.Click += new System.EventHandler(this.MenuControlPanel_Click);
            // 
            // MenuToolsPanel
            // 
            this.MenuToolsPanel.CheckOnClick = true;
            this.MenuToolsPanel.Name = "MenuToolsPanel";
            resources.ApplyResources(this.MenuToolsPanel, "MenuToolsPanel");
            this.MenuToolsPanel.Tag = "MENU_TOOLSBAR";
            this.MenuToolsPanel.Click += new System.EventHandler(this.MenuToolsPanel_Click);
            // 
            // MenuToolBox
            // 
            this.MenuToolBox.CheckOnClick = true;
            this.MenuToolBox.Name = "MenuToolBox";
            resources.ApplyResources(this.MenuToolBox, "MenuToolBox");
            this.MenuToolBox.Tag = "MENU_TOOLBOX";
            this.MenuToolBox.Click += new System.EventHandler(this.MenuToolBox_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuLicense});
            this.MenuHelp.Name = "MenuHelp";
            resources.ApplyResources(this.MenuHelp, "MenuHelp");
            this.MenuHelp.Tag = "MENU_HELP";
            // 
            // MenuLicense
            // 
            this.MenuLicense.Name = "MenuLicense";
            resources.ApplyResources(this.MenuLicense, "MenuLicense");
            this.MenuLicense.Tag = "MENU_LICENSE";
            this.MenuLicense.Click += new System.EventHandler(this.MenuLicense_Click);
            // 
            // PanelPage
            // 
            this.PanelPage.Controls.Add(this.BtnPageClose);
            this.PanelPage.Controls.Add(this.TabPages);
            this.PanelPage.Controls.Add(this.LabelPage);
            this.PanelPage.Controls.Add(this.PanelPageSub);
            resources.ApplyResources(this.PanelPage, "PanelPage");
            this.PanelPage.Name = "PanelPage";
            // 
            // BtnPageClose
            // 
            resources.ApplyResources(this.BtnPageClose, "BtnPageClose");
            this.BtnPageClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnPageClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnPageClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnPageClose.Name = "BtnPageClose";
            this.BtnPageClose.UseVisualStyleBackColor = false;
            this.BtnPageClose.Click += new System.EventHandler(this.BtnPageClose_Click);
            // 
            // TabPages
            // 
            this.TabPages.Controls.Add(this.tabPageDesign);
            this.TabPages.Controls.Add(this.tabPageList);
            resources.ApplyResources(this.TabPages, "TabPages");
            this.TabPages.Name = "TabPages";
            this.TabPages.SelectedIndex = 0;
            // 
            // tabPageDesign
            // 
            resources.ApplyResources(this.tabPageDesign, "tabPageDesign");
            this.tabPageDesign.Name = "tabPageDesign";
            this.tabPageDesign.Tag = "TAB_PAGEDESIGN";
            this.tabPageDesign.UseVisualStyleBackColor = true;
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.LstPage);
            resources.ApplyResources(this.tabPageList, "tabPageList");
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Tag = "TAB_PAGELIST";
            this.tabPageList.UseVisualStyleBackColor = true;
            // 
            // LstPage
            // 
            this.LstPage.AllowDrop = true;
            this.LstPage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmPageNo,
            this.clmPageName,
            this.clmPageMask});
            resources.ApplyResources(this.LstPage, "LstPage");
            this.LstPage.FullRowSelect = true;
            this.LstPage.HideSelection = false;
            this.LstPage.MultiSelect = false;
            this.LstPage.Name = "LstPage";
            this.LstPage.UseCompatibleStateImageBehavior = false;
            this.LstPage.View = System.Windows.Forms.View.Details;
            this.LstPage.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LstPage_ItemDrag);
            this.LstPage.DragDrop += new System.Windows.Forms.DragEventHandler(this.LstPage_DragDrop);
            this.LstPage.DragEnter += new System.Windows.Forms.DragEventHandler(this.LstPage_DragEnter);
            this.LstPage.DoubleClick += new System.EventHandler(this.LstPage_DoubleClick);
            this.LstPage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LstPage_MouseClick);
            // 
            // clmPageNo
            // 
            this.clmPageNo.Tag = "CLM_PAGENO";
            resources.ApplyResources(this.clmPageNo, "clmPageNo");
            // 
            // clmPageName
            // 
            this.clmPageName.Tag = "CLM_PAGENAME";
            resources.ApplyResources(this.clmPageName, "clmPageName");
            // 
            // clmPageMask
            // 
            this.clmPageMask.Tag = "CLM_PAGEMASK";
            resources.ApplyResources(this.clmPageMask, "clmPageMask");
            // 
            // LabelPage
            // 
            this.LabelPage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelPage, "LabelPage");
            this.LabelPage.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelPage.Name = "LabelPage";
            this.LabelPage.VisibleChanged += new System.EventHandler(this.LabelPage_VisibleChanged);
            // 
            // PanelPageSub
            // 
            this.PanelPageSub.BackColor = System.Drawing.SystemColors.Control;
            this.PanelPageSub.Controls.Add(this.BtnPageListEdit);
            this.PanelPageSub.Controls.Add(this.BtnPageDel);
            this.PanelPageSub.Controls.Add(this.BtnPageAdd);
            resources.ApplyResources(this.PanelPageSub, "PanelPageSub");
            this.PanelPageSub.Name = "PanelPageSub";
            // 
            // BtnPageListEdit
            // 
            resources.ApplyResources(this.BtnPageListEdit, "BtnPageListEdit");
            this.BtnPageListEdit.Name = "BtnPageListEdit";
            this.BtnPageListEdit.Tag = "BTN_PAGELISTEDIT";
            this.BtnPageListEdit.UseVisualStyleBackColor = true;
            this.BtnPageListEdit.Click += new System.EventHandler(this.BtnPageListEdit_Click);
            // 
            // BtnPageDel
            // 
            resources.ApplyResources(this.BtnPageDel, "BtnPageDel");
            this.BtnPageDel.Name = "BtnPageDel";
            this.BtnPageDel.UseVisualStyleBackColor = true;
            this.BtnPageDel.Click += new System.EventHandler(this.BtnPageDel_Click);
            // 
            // BtnPageAdd
            // 
            resources.ApplyResources(this.BtnPageAdd, "BtnPageAdd");
            this.BtnPageAdd.Name = "BtnPageAdd";
            this.BtnPageAdd.UseVisualStyleBackColor = true;
            this.BtnPageAdd.Click += new System.EventHandler(this.BtnPageAdd_Click);
            // 
            // PanelMaskInfo
            // 
            this.PanelMaskInfo.BackColor = System.Drawing.SystemColors.Control;
            this.PanelMaskInfo.Controls.Add(this.BtnMaskInfoClose);
            this.PanelMaskInfo.Controls.Add(this.PanelMaskInfoSub);
            this.PanelMaskInfo.Controls.Add(this.LabelMaskInfo);
            resources.ApplyResources(this.PanelMaskInfo, "PanelMaskInfo");
            this.PanelMaskInfo.Name = "PanelMaskInfo";
            // 
            // BtnMaskInfoClose
            // 
            resources.ApplyResources(this.BtnMaskInfoClose, "BtnMaskInfoClose");
            this.BtnMaskInfoClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnMaskInfoClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnMaskInfoClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnMaskInfoClose.Name = "BtnMaskInfoClose";
            this.BtnMaskInfoClose.UseVisualStyleBackColor = false;
            this.BtnMaskInfoClose.Click += new System.EventHandler(this.BtnMaskInfoClose_Click);
            // 
            // PanelMaskInfoSub
            // 
            this.PanelMaskInfoSub.Controls.Add(this.LabelEventFlg);
            this.PanelMaskInfoSub.Controls.Add(this.BtnMaskInfoCancel);
            this.PanelMaskInfoSub.Controls.Add(this.groupBox2);
            this.PanelMaskInfoSub.Controls.Add(this.groupBox1);
            this.PanelMaskInfoSub.Controls.Add(this.ChkNoDisp);
            this.PanelMaskInfoSub.Controls.Add(this.BtnSaveMask);
            this.PanelMaskInfoSub.Controls.Add(this.ChkLockMask);
            resources.ApplyResources(this.PanelMaskInfoSub, "PanelMaskInfoSub");
            this.PanelMaskInfoSub.Name = "PanelMaskInfoSub";
            // 
            // LabelEventFlg
            // 
            resources.ApplyResources(this.LabelEventFlg, "LabelEventFlg");
            this.LabelEventFlg.Name = "LabelEventFlg";
            this.LabelEventFlg.TextChanged += new System.EventHandler(this.LabelEventFlg_TextChanged);
            // 
            // BtnMaskInfoCancel
            // 
            resources.ApplyResources(this.BtnMaskInfoCancel, "BtnMaskInfoCancel");
            this.BtnMaskInfoCancel.Name = "BtnMaskInfoCancel";
            this.BtnMaskInfoCancel.Tag = "BTN_CANCEL";
            this.BtnMaskInfoCancel.UseVisualStyleBackColor = true;
            this.BtnMaskInfoCancel.Click += new System.EventHandler(this.BtnMaskInfoCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.CmbMaskInfoDotcode);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "GB_MASKINFO_DOTCODE";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.LstContents);
            this.groupBox3.Controls.Add(this.BtnMaskInfoRefe);
            this.groupBox3.Controls.Add(this.BtnMaskInfoPlay);
            this.groupBox3.Controls.Add(this.BtnMaskInfoEdit);
            this.groupBox3.Controls.Add(this.BtnMaskInfoDelete);
            this.groupBox3.Controls.Add(this.BtnMaskInfoAdd);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "GB_MASKINFO_CONTENTS";
            // 
            // LstContents
            // 
            this.LstContents.AllowDrop = true;
            this.LstContents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClmContentsMode,
            this.ClmContentsFile});
            this.LstContents.FullRowSelect = true;
            this.LstContents.HideSelection = false;
            resources.ApplyResources(this.LstContents, "LstContents");
            this.LstContents.MultiSelect = false;
            this.LstContents.Name = "LstContents";
            this.LstContents.UseCompatibleStateImageBehavior = false;
            this.LstContents.View = System.Windows.Forms.View.Details;
            this.LstContents.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LstContents_ColumnClick);
            this.LstContents.DragDrop += new System.Windows.Forms.DragEventHandler(this.LstContents_DragDrop);
            this.LstContents.DragEnter += new System.Windows.Forms.DragEventHandler(this.LstContents_DragEnter);
            this.LstContents.DoubleClick += new System.EventHandler(this.LstContents_DoubleClick);
            // 
            // ClmContentsMode
            // 
            resources.ApplyResources(this.ClmContentsMode, "ClmContentsMode");
            // 
            // ClmContentsFile
            // 
            resources.ApplyResources(this.ClmContentsFile, "ClmContentsFile");
            // 
            // BtnMaskInfoRefe
            // 
            resources.ApplyResources(this.BtnMaskInfoRefe, "BtnMaskInfoRefe");
            this.BtnMaskInfoRefe.Name = "BtnMaskInfoRefe";
            this.BtnMaskInfoRefe.Tag = "BTN_MASKINFO_REFE";
            this.BtnMaskInfoRefe.UseVisualStyleBackColor = true;
            this.BtnMaskInfoRefe.Click += new System.EventHandler(this.BtnMaskInfoRefe_Click);
            // 
            // BtnMaskInfoPlay
            // 
            this.BtnMaskInfoPlay.Image = global::PeltaTec.Properties.Resources._15_playMini;
            resources.ApplyResources(this.BtnMaskInfoPlay, "BtnMaskInfoPlay");
            this.BtnMaskInfoPlay.Name = "BtnMaskInfoPlay";
            this.BtnMaskInfoPlay.UseVisualStyleBackColor = true;
            this.BtnMaskInfoPlay.Click += new System.EventHandler(this.BtnMaskInfoPlay_Click);
            // 
            // BtnMaskInfoEdit
            // 
            resources.ApplyResources(this.BtnMaskInfoEdit, "BtnMaskInfoEdit");
            this.BtnMaskInfoEdit.Name = "BtnMaskInfoEdit";
            this.BtnMaskInfoEdit.UseVisualStyleBackColor = true;
            this.BtnMaskInfoEdit.Click += new System.EventHandler(this.BtnMaskInfoEdit_Click);
            // 
            // BtnMaskInfoDelete
            // 
            resources.ApplyResources(this.BtnMaskInfoDelete, "BtnMaskInfoDelete");
            this.BtnMaskInfoDelete.Name = "BtnMaskInfoDelete";
            this.BtnMaskInfoDelete.UseVisualStyleBackColor = true;
            this.BtnMaskInfoDelete.Click += new System.EventHandler(this.BtnMaskInfoDelete_Click);
            // 
            // BtnMaskInfoAdd
            // 
            resources.ApplyResources(this.BtnMaskInfoAdd, "BtnMaskInfoAdd");
            this.BtnMaskInfoAdd.Name = "BtnMaskInfoAdd";
            this.BtnMaskInfoAdd.UseVisualStyleBackColor = true;
            this.BtnMaskInfoAdd.Click += new System.EventHandler(this.BtnMaskInfoAdd_Click);
            // 
            // CmbMaskInfoDotcode
            // 
            this.CmbMaskInfoDotcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMaskInfoDotcode.FormattingEnabled = true;
            resources.ApplyResources(this.CmbMaskInfoDotcode, "CmbMaskInfoDotcode");
            this.CmbMaskInfoDotcode.Name = "CmbMaskInfoDotcode";
            this.CmbMaskInfoDotcode.SelectedIndexChanged += new System.EventHandler(this.CmbMaskInfoDotcode_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.NbMaskID);
            this.groupBox1.Controls.Add(this.LblMaskID);
            this.groupBox1.Controls.Add(this.LblMaskName);
            this.groupBox1.Controls.Add(this.TxtMaskName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "GB_MASKINFO_MASK";
            // 
            // NbMaskID
            // 
            this.NbMaskID.AfterStr = "";
            this.NbMaskID.Format = "";
            resources.ApplyResources(this.NbMaskID, "NbMaskID");
            this.NbMaskID.MaxValue = 1.7976931348623157E+308D;
            this.NbMaskID.MinValue = 0D;
            this.NbMaskID.Name = "NbMaskID";
            this.NbMaskID.PermitChar = null;
            this.NbMaskID.PreStr = "";
            this.NbMaskID.ReadOnly = true;
            // 
            // LblMaskID
            // 
            resources.ApplyResources(this.LblMaskID, "LblMaskID");
            this.LblMaskID.Name = "LblMaskID";
            this.LblMaskID.Tag = "LBL_MASKID";
            // 
            // LblMaskName
            // 
            resources.ApplyResources(this.LblMaskName, "LblMaskName");
            this.LblMaskName.Name = "LblMaskName";
            this.LblMaskName.Tag = "LBL_MASKNAME";
            // 
            // TxtMaskName
            // 
            resources.ApplyResources(this.TxtMaskName, "TxtMaskName");
            this.TxtMaskName.Name = "TxtMaskName";
            // 
            // ChkNoDisp
            // 
            resources.ApplyResources(this.ChkNoDisp, "ChkNoDisp");
            this.ChkNoDisp.Name = "ChkNoDisp";
            this.ChkNoDisp.Tag = "CHK_NODISPMASK";
            this.ChkNoDisp.UseVisualStyleBackColor = true;
            // 
            // BtnSaveMask
            // 
            resources.ApplyResources(this.BtnSaveMask, "BtnSaveMask");
            this.BtnSaveMask.Name = "BtnSaveMask";
            this.BtnSaveMask.Tag = "BTN_SAVEMASK";
            this.BtnSaveMask.UseVisualStyleBackColor = true;
            this.BtnSaveMask.Click += new System.EventHandler(this.BtnSaveMask_Click);
            // 
            // ChkLockMask
            // 
            resources.ApplyResources(this.ChkLockMask, "ChkLockMask");
            this.ChkLockMask.Name = "ChkLockMask";
            this.ChkLockMask.Tag = "CHK_LOCKMASK";
            this.ChkLockMask.UseVisualStyleBackColor = true;
            // 
            // LabelMaskInfo
            // 
            this.LabelMaskInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelMaskInfo, "LabelMaskInfo");
            this.LabelMaskInfo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelMaskInfo.Name = "LabelMaskInfo";
            this.LabelMaskInfo.VisibleChanged += new System.EventHandler(this.LabelProperty_VisibleChanged);
            // 
            // SplitterPage
            // 
            this.SplitterPage.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.SplitterPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SplitterPage, "SplitterPage");
            this.SplitterPage.Name = "SplitterPage";
            this.SplitterPage.TabStop = false;
            // 
            // SplitterBottom
            // 
            resources.ApplyResources(this.SplitterBottom, "SplitterBottom");
            this.SplitterBottom.Name = "SplitterBottom";
            this.SplitterBottom.TabStop = false;
            // 
            // SubPanel
            // 
            resources.ApplyResources(this.SubPanel, "SubPanel");
            this.SubPanel.Name = "SubPanel";
            this.SubPanel.VisibleChanged += new System.EventHandler(this.SubPanel_VisibleChanged);
            // 
            // PanelControl
            // 
            this.PanelControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelControl.Controls.Add(this.pnlAlign);
            this.PanelControl.Controls.Add(this.lLabelAllign);
            this.PanelControl.Controls.Add(this.lLabelTransform);
            this.PanelControl.Controls.Add(this.pnlTransform);
            resources.ApplyResources(this.PanelControl, "PanelControl");
            this.PanelControl.Name = "PanelControl";
            // 
            // pnlAlign
            // 
            this.pnlAlign.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAlign.Controls.Add(this.btnDistribute5);
            this.pnlAlign.Controls.Add(this.btnDistribute4);
            this.pnlAlign.Controls.Add(this.btnDistribute3);
            this.pnlAlign.Controls.Add(this.btnDistribute2);
            this.pnlAlign.Controls.Add(this.btnDistribute1);
            this.pnlAlign.Controls.Add(this.btnDistribute0);
            this.pnlAlign.Controls.Add(this.btnAlign5);
            this.pnlAlign.Controls.Add(this.btnAlign4);
            this.pnlAlign.Controls.Add(this.btnAlign3);
            this.pnlAlign.Controls.Add(this.btnAlign2);
            this.pnlAlign.Controls.Add(this.btnAlign1);
            this.pnlAlign.Controls.Add(this.btnAlign0);
            this.pnlAlign.Controls.Add(this.lblDistribute);
            this.pnlAlign.Controls.Add(this.lblAlign);
            resources.ApplyResources(this.pnlAlign, "pnlAlign");
            this.pnlAlign.Name = "pnlAlign";
            // 
            // btnDistribute5
            // 
            this.btnDistribute5.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute5;
            resources.ApplyResources(this.btnDistribute5, "btnDistribute5");
            this.btnDistribute5.Name = "btnDistribute5";
            this.btnDistribute5.UseVisualStyleBackColor = true;
            this.btnDistribute5.Click += new System.EventHandler(this.btnDistribute5_Click);
            // 
            // btnDistribute4
            // 
            this.btnDistribute4.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute4;
            resources.ApplyResources(this.btnDistribute4, "btnDistribute4");
            this.btnDistribute4.Name = "btnDistribute4";
            this.btnDistribute4.UseVisualStyleBackColor = true;
            this.btnDistribute4.Click += new System.EventHandler(this.btnDistribute4_Click);
            // 
            // btnDistribute3
            // 
            this.btnDistribute3.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute3;
            resources.ApplyResources(this.btnDistribute3, "btnDistribute3");
            this.btnDistribute3.Name = "btnDistribute3";
            this.btnDistribute3.UseVisualStyleBackColor = true;
            this.btnDistribute3.Click += new System.EventHandler(this.btnDistribute3_Click);
            // 
            // btnDistribute2
            // 
            this.btnDistribute2.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute2;
            resources.ApplyResources(this.btnDistribute2, "btnDistribute2");
            this.btnDistribute2.Name = "btnDistribute2";
            this.btnDistribute2.UseVisualStyleBackColor = true;
            this.btnDistribute2.Click += new System.EventHandler(this.btnDistribute2_Click);
            // 
            // btnDistribute1
            // 
            this.btnDistribute1.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute1;
            resources.ApplyResources(this.btnDistribute1, "btnDistribute1");
            this.btnDistribute1.Name = "btnDistribute1";
            this.btnDistribute1.UseVisualStyleBackColor = true;
            this.btnDistribute1.Click += new System.EventHandler(this.btnDistribute1_Click);
            // 
            // btnDistribute0
            // 
            this.btnDistribute0.BackgroundImage = global::PeltaTec.Properties.Resources.Distribute0;
            resources.ApplyResources(this.btnDistribute0, "btnDistribute0");
            this.btnDistribute0.Name = "btnDistribute0";
            this.btnDistribute0.UseVisualStyleBackColor = true;
            this.btnDistribute0.Click += new System.EventHandler(this.btnDistribute0_Click);
            // 
            // btnAlign5
            // 
            this.btnAlign5.BackgroundImage = global::PeltaTec.Properties.Resources.Align5;
            resources.ApplyResources(this.btnAlign5, "btnAlign5");
            this.btnAlign5.Name = "btnAlign5";
            this.btnAlign5.UseVisualStyleBackColor = true;
            this.btnAlign5.Click += new System.EventHandler(this.btnAlign5_Click);
            // 
            // btnAlign4
            // 
            this.btnAlign4.BackgroundImage = global::PeltaTec.Properties.Resources.Align4;
            resources.ApplyResources(this.btnAlign4, "btnAlign4");
            this.btnAlign4.Name = "btnAlign4";
            this.btnAlign4.UseVisualStyleBackColor = true;
            this.btnAlign4.Click += new System.EventHandler(this.btnAlign4_Click);
            // 
            // btnAlign3
            // 
            this.btnAlign3.BackgroundImage = global::PeltaTec.Properties.Resources.Align3;
            resources.ApplyResources(this.btnAlign3, "btnAlign3");
            this.btnAlign3.Name = "btnAlign3";
            this.btnAlign3.UseVisualStyleBackColor = true;
            this.btnAlign3.Click += new System.EventHandler(this.btnAlign3_Click);
            // 
            // btnAlign2
            // 
            this.btnAlign2.BackgroundImage = global::PeltaTec.Properties.Resources.Align2;
            resources.ApplyResources(this.btnAlign2, "btnAlign2");
            this.btnAlign2.Name = "btnAlign2";
            this.btnAlign2.UseVisualStyleBackColor = true;
            this.btnAlign2.Click += new System.EventHandler(this.btnAlign2_Click);
            // 
            // btnAlign1
            // 
            this.btnAlign1.BackgroundImage = global::PeltaTec.Properties.Resources.Align1;
            resources.ApplyResources(this.btnAlign1, "btnAlign1");
            this.btnAlign1.Name = "btnAlign1";
            this.btnAlign1.UseVisualStyleBackColor = true;
            this.btnAlign1.Click += new System.EventHandler(this.btnAlign1_Click);
            // 
            // btnAlign0
            // 
            this.btnAlign0.BackgroundImage = global::PeltaTec.Properties.Resources.Align0;
            resources.ApplyResources(this.btnAlign0, "btnAlign0");
            this.btnAlign0.Name = "btnAlign0";
            this.btnAlign0.UseVisualStyleBackColor = true;
            this.btnAlign0.Click += new System.EventHandler(this.btnAlign0_Click);
            // 
            // lblDistribute
            // 
            resources.ApplyResources(this.lblDistribute, "lblDistribute");
            this.lblDistribute.Name = "lblDistribute";
            this.lblDistribute.Tag = "LABEL_DISTRIBUTE";
            // 
            // lblAlign
            // 
            resources.ApplyResources(this.lblAlign, "lblAlign");
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Tag = "LABEL_ALIGN";
            // 
            // lLabelAllign
            // 
            resources.ApplyResources(this.lLabelAllign, "lLabelAllign");
            this.lLabelAllign.Name = "lLabelAllign";
            this.lLabelAllign.TabStop = true;
            this.lLabelAllign.Tag = "LABEL_ALIGN";
            this.lLabelAllign.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLabelAllign_LinkClicked);
            // 
            // lLabelTransform
            // 
            resources.ApplyResources(this.lLabelTransform, "lLabelTransform");
            this.lLabelTransform.Name = "lLabelTransform";
            this.lLabelTransform.TabStop = true;
            this.lLabelTransform.Tag = "LABEL_TRANFFORM";
            this.lLabelTransform.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLabelTransform_LinkClicked);
            // 
            // pnlTransform
            // 
            this.pnlTransform.Controls.Add(this.TextX);
            this.pnlTransform.Controls.Add(this.LblUnitH);
            this.pnlTransform.Controls.Add(this.LblX);
            this.pnlTransform.Controls.Add(this.TextH);
            this.pnlTransform.Controls.Add(this.LblHeight);
            this.pnlTransform.Controls.Add(this.LblUnitW);
            this.pnlTransform.Controls.Add(this.LblUnitX);
            this.pnlTransform.Controls.Add(this.LblUnitY);
            this.pnlTransform.Controls.Add(this.TextW);
            this.pnlTransform.Controls.Add(this.TextY);
            this.pnlTransform.Controls.Add(this.LblWidth);
            this.pnlTransform.Controls.Add(this.LblY);
            resources.ApplyResources(this.pnlTransform, "pnlTransform");
            this.pnlTransform.Name = "pnlTransform";
            // 
            // TextX
            // 
            resources.ApplyResources(this.TextX, "TextX");
            this.TextX.Name = "TextX";
            this.TextX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextX_KeyDown);
            this.TextX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextX_KeyPress);
            this.TextX.Leave += new System.EventHandler(this.TextX_Leave);
            // 
            // LblUnitH
            // 
            resources.ApplyResources(this.LblUnitH, "LblUnitH");
            this.LblUnitH.Name = "LblUnitH";
            // 
            // LblX
            // 
            resources.ApplyResources(this.LblX, "LblX");
            this.LblX.Name = "LblX";
            // 
            // TextH
            // 
            resources.ApplyResources(this.TextH, "TextH");
            this.TextH.Name = "TextH";
            this.TextH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextH_KeyDown);
            this.TextH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextH_KeyPress);
            this.TextH.Leave += new System.EventHandler(this.TextH_Leave);
            // 
            // LblHeight
            // 
            resources.ApplyResources(this.LblHeight, "LblHeight");
            this.LblHeight.Name = "LblHeight";
            // 
            // LblUnitW
            // 
            resources.ApplyResources(this.LblUnitW, "LblUnitW");
            this.LblUnitW.Name = "LblUnitW";
            // 
            // LblUnitX
            // 
            resources.ApplyResources(this.LblUnitX, "LblUnitX");
            this.LblUnitX.Name = "LblUnitX";
            // 
            // LblUnitY
            // 
            resources.ApplyResources(this.LblUnitY, "LblUnitY");
            this.LblUnitY.Name = "LblUnitY";
            // 
            // TextW
            // 
            resources.ApplyResources(this.TextW, "TextW");
            this.TextW.Name = "TextW";
            this.TextW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextW_KeyDown);
            this.TextW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextW_KeyPress);
            this.TextW.Leave += new System.EventHandler(this.TextW_Leave);
            // 
            // TextY
            // 
            resources.ApplyResources(this.TextY, "TextY");
            this.TextY.Name = "TextY";
            this.TextY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextY_KeyDown);
            this.TextY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextY_KeyPress);
            this.TextY.Leave += new System.EventHandler(this.TextY_Leave);
            // 
            // LblWidth
            // 
            resources.ApplyResources(this.LblWidth, "LblWidth");
            this.LblWidth.Name = "LblWidth";
            // 
            // LblY
            // 
            resources.ApplyResources(this.LblY, "LblY");
            this.LblY.Name = "LblY";
            // 
            // PanelToolbox
            // 
            this.PanelToolbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelToolbox.Controls.Add(this.BtnDirectSelect);
            this.PanelToolbox.Controls.Add(this.BtnCurveture);
            this.PanelToolbox.Controls.Add(this.BtnPen);
            this.PanelToolbox.Controls.Add(this.BtnPolygon);
            this.PanelToolbox.Controls.Add(this.BtnEllipse);
            this.PanelToolbox.Controls.Add(this.BtnRect);
            this.PanelToolbox.Controls.Add(this.BtnSelect);
            resources.ApplyResources(this.PanelToolbox, "PanelToolbox");
            this.PanelToolbox.Name = "PanelToolbox";
            // 
            // BtnDirectSelect
            // 
            this.BtnDirectSelect.Image = global::PeltaTec.Properties.Resources._20_directSelect;
            resources.ApplyResources(this.BtnDirectSelect, "BtnDirectSelect");
            this.BtnDirectSelect.Name = "BtnDirectSelect";
            this.BtnDirectSelect.Tag = "BTN_DIRECT_SELECT";
            this.BtnDirectSelect.UseVisualStyleBackColor = true;
            this.BtnDirectSelect.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnCurveture
            // 
            this.BtnCurveture.Image = global::PeltaTec.Properties.Resources._19_curve;
            resources.ApplyResources(this.BtnCurveture, "BtnCurveture");
            this.BtnCurveture.Name = "BtnCurveture";
            this.BtnCurveture.Tag = "BTN_CURVETURE";
            this.BtnCurveture.UseVisualStyleBackColor = true;
            this.BtnCurveture.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnPen
            // 
            this.BtnPen.Image = global::PeltaTec.Properties.Resources._18_pen;
            resources.ApplyResources(this.BtnPen, "BtnPen");
            this.BtnPen.Name = "BtnPen";
            this.BtnPen.Tag = "BTN_PEN";
            this.BtnPen.UseVisualStyleBackColor = true;
            this.BtnPen.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnPolygon
            // 
            this.BtnPolygon.Image = global::PeltaTec.Properties.Resources._06_polygon;
            resources.ApplyResources(this.BtnPolygon, "BtnPolygon");
            this.BtnPolygon.Name = "BtnPolygon";
            this.BtnPolygon.Tag = "BTN_POLYGON";
            this.BtnPolygon.UseVisualStyleBackColor = true;
            this.BtnPolygon.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnEllipse
            // 
            this.BtnEllipse.Image = global::PeltaTec.Properties.Resources._05_ellipce;
            resources.ApplyResources(this.BtnEllipse, "BtnEllipse");
            this.BtnEllipse.Name = "BtnEllipse";
            this.BtnEllipse.Tag = "BTN_ELLIPSE";
            this.BtnEllipse.UseVisualStyleBackColor = true;
            this.BtnEllipse.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnRect
            // 
            this.BtnRect.Image = global::PeltaTec.Properties.Resources._04_rectangle;
            resources.ApplyResources(this.BtnRect, "BtnRect");
            this.BtnRect.Name = "BtnRect";
            this.BtnRect.Tag = "BTN_RECT";
            this.BtnRect.UseVisualStyleBackColor = true;
            this.BtnRect.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // BtnSelect
            // 
            this.BtnSelect.Image = global::PeltaTec.Properties.Resources._03_select;
            resources.ApplyResources(this.BtnSelect, "BtnSelect");
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Tag = "BTN_SELECT";
            this.BtnSelect.UseVisualStyleBackColor = true;
            this.BtnSelect.Click += new System.EventHandler(this.EditCommand_Click);
            // 
            // PanelTools
            // 
            this.PanelTools.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelTools.Controls.Add(this.BtnPrint);
            this.PanelTools.Controls.Add(this.BtnEditMode);
            this.PanelTools.Controls.Add(this.BtnPreviewMode);
            this.PanelTools.Controls.Add(this.BtnContentsOut);
            this.PanelTools.Controls.Add(this.BtnGenerateTiff);
            this.PanelTools.Controls.Add(this.BtnContentsLink);
            this.PanelTools.Controls.Add(this.BtnPageProperty);
            this.PanelTools.Controls.Add(this.BtnSetting);
            this.PanelTools.Controls.Add(this.BtnSavePrj);
            this.PanelTools.Controls.Add(this.BtnOpenPrj);
            this.PanelTools.Controls.Add(this.BtnNewPrj);
            resources.ApplyResources(this.PanelTools, "PanelTools");
            this.PanelTools.Name = "PanelTools";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Image = global::PeltaTec.Properties.Resources._17_Print;
            resources.ApplyResources(this.BtnPrint, "BtnPrint");
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Tag = "BTN_PRINT";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnEditMode
            // 
            this.BtnEditMode.Image = global::PeltaTec.Properties.Resources._02_Button_Edit_;
            resources.ApplyResources(this.BtnEditMode, "BtnEditMode");
            this.BtnEditMode.Name = "BtnEditMode";
            this.BtnEditMode.Tag = "BTN_EDITMODE";
            this.BtnEditMode.UseVisualStyleBackColor = true;
            this.BtnEditMode.Click += new System.EventHandler(this.ModeChange_Click);
            // 
            // BtnPreviewMode
            // 
            this.BtnPreviewMode.Image = global::PeltaTec.Properties.Resources._01_Button_Plev_;
            resources.ApplyResources(this.BtnPreviewMode, "BtnPreviewMode");
            this.BtnPreviewMode.Name = "BtnPreviewMode";
            this.BtnPreviewMode.Tag = "BTN_PREVMODE";
            this.BtnPreviewMode.UseVisualStyleBackColor = true;
            this.BtnPreviewMode.Click += new System.EventHandler(this.ModeChange_Click);
            // 
            // BtnContentsOut
            // 
            this.BtnContentsOut.Image = global::PeltaTec.Properties.Resources._14_Contents;
            resources.ApplyResources(this.BtnContentsOut, "BtnContentsOut");
            this.BtnContentsOut.Name = "BtnContentsOut";
            this.BtnContentsOut.Tag = "BTN_CONTENTSOUT";
            this.BtnContentsOut.UseVisualStyleBackColor = true;
            this.BtnContentsOut.Click += new System.EventHandler(this.BtnContentsOut_Click);
            // 
            // BtnGenerateTiff
            // 
            this.BtnGenerateTiff.Image = global::PeltaTec.Properties.Resources._13_generateTiff;
            resources.ApplyResources(this.BtnGenerateTiff, "BtnGenerateTiff");
            this.BtnGenerateTiff.Name = "BtnGenerateTiff";
            this.BtnGenerateTiff.Tag = "BTN_TIFF";
            this.BtnGenerateTiff.UseVisualStyleBackColor = true;
            this.BtnGenerateTiff.Click += new System.EventHandler(this.BtnGenerateTiff_Click);
            // 
            // BtnContentsLink
            // 
            this.BtnContentsLink.Image = global::PeltaTec.Properties.Resources._08_importSound;
            resources.ApplyResources(this.BtnContentsLink, "BtnContentsLink");
            this.BtnContentsLink.Name = "BtnContentsLink";
            this.BtnContentsLink.Tag = "BTN_CONTENTS";
            this.BtnContentsLink.UseVisualStyleBackColor = true;
            this.BtnContentsLink.Click += new System.EventHandler(this.BtnContentsLink_Click);
            // 
            // BtnPageProperty
            // 
            this.BtnPageProperty.Image = global::PeltaTec.Properties.Resources._12_importImg;
            resources.ApplyResources(this.BtnPageProperty, "BtnPageProperty");
            this.BtnPageProperty.Name = "BtnPageProperty";
            this.BtnPageProperty.Tag = "BTN_PAGE";
            this.BtnPageProperty.UseVisualStyleBackColor = true;
            this.BtnPageProperty.Click += new System.EventHandler(this.BtnPageProperty_Click);
            // 
            // BtnSetting
            // 
            this.BtnSetting.Image = global::PeltaTec.Properties.Resources._11_Setting;
            resources.ApplyResources(this.BtnSetting, "BtnSetting");
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.Tag = "BTN_SETTING";
            this.BtnSetting.UseVisualStyleBackColor = true;
            this.BtnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            // 
            // BtnSavePrj
            // 
            this.BtnSavePrj.Image = global::PeltaTec.Properties.Resources._10_Save;
            resources.ApplyResources(this.BtnSavePrj, "BtnSavePrj");
            this.BtnSavePrj.Name = "BtnSavePrj";
            this.BtnSavePrj.Tag = "BTN_SAVE";
            this.BtnSavePrj.UseVisualStyleBackColor = true;
            this.BtnSavePrj.Click += new System.EventHandler(this.BtnSavePrj_Click);
            // 
            // BtnOpenPrj
            // 
            this.BtnOpenPrj.Image = global::PeltaTec.Properties.Resources._09_Open;
            resources.ApplyResources(this.BtnOpenPrj, "BtnOpenPrj");
            this.BtnOpenPrj.Name = "BtnOpenPrj";
            this.BtnOpenPrj.Tag = "BTN_OPEN";
            this.BtnOpenPrj.UseVisualStyleBackColor = true;
            this.BtnOpenPrj.Click += new System.EventHandler(this.BtnOpenPrj_Click);
            // 
            // BtnNewPrj
            // 
            this.BtnNewPrj.Image = global::PeltaTec.Properties.Resources._07_NewProjct2;
            resources.ApplyResources(this.BtnNewPrj, "BtnNewPrj");
            this.BtnNewPrj.Name = "BtnNewPrj";
            this.BtnNewPrj.Tag = "BTN_NEW";
            this.BtnNewPrj.UseVisualStyleBackColor = true;
            this.BtnNewPrj.Click += new System.EventHandler(this.BtnNewPrj_Click);
            // 
            // PanelArtboard
            // 
            resources.ApplyResources(this.PanelArtboard, "PanelArtboard");
            this.PanelArtboard.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PanelArtboard.BackgroundImage = global::PeltaTec.Properties.Resources.back;
            this.PanelArtboard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelArtboard.Controls.Add(this.PanelConvertDotcode);
            this.PanelArtboard.Controls.Add(this.PanelProgress);
            this.PanelArtboard.Controls.Add(this.PanelContentsLink);
            this.PanelArtboard.Controls.Add(this.PanelMaskInfo);
            this.PanelArtboard.Controls.Add(this.PanelMaskList);
            this.PanelArtboard.Controls.Add(this.PanelDotList);
            this.PanelArtboard.Controls.Add(this.PanelScratch);
            this.PanelArtboard.Controls.Add(this.PanelPage);
            this.PanelArtboard.Name = "PanelArtboard";
            this.PanelArtboard.SizeChanged += new System.EventHandler(this.PanelArtboard_SizeChanged);
            this.PanelArtboard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanelArtboard_MouseClick);
            // 
            // PanelConvertDotcode
            // 
            this.PanelConvertDotcode.BackColor = System.Drawing.SystemColors.Control;
            this.PanelConvertDotcode.Controls.Add(this.NboxRelative);
            this.PanelConvertDotcode.Controls.Add(this.label15);
            this.PanelConvertDotcode.Controls.Add(this.NboxAbsolute);
            this.PanelConvertDotcode.Controls.Add(this.BtnConvertDotcodeClose);
            this.PanelConvertDotcode.Controls.Add(this.label16);
            this.PanelConvertDotcode.Controls.Add(this.LabelConvertDotcode);
            resources.ApplyResources(this.PanelConvertDotcode, "PanelConvertDotcode");
            this.PanelConvertDotcode.Name = "PanelConvertDotcode";
            // 
            // NboxRelative
            // 
            this.NboxRelative.AfterStr = "";
            this.NboxRelative.Format = "";
            resources.ApplyResources(this.NboxRelative, "NboxRelative");
            this.NboxRelative.MaxValue = 1073741823D;
            this.NboxRelative.MinValue = -1D;
            this.NboxRelative.Name = "NboxRelative";
            this.NboxRelative.PermitChar = null;
            this.NboxRelative.PreStr = "";
            this.NboxRelative.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NboxRelative_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.Tag = "LBL_CONVERTDOT_ABSOLUTE";
            // 
            // NboxAbsolute
            // 
            this.NboxAbsolute.AfterStr = "";
            this.NboxAbsolute.Format = "";
            resources.ApplyResources(this.NboxAbsolute, "NboxAbsolute");
            this.NboxAbsolute.MaxValue = 1073741823D;
            this.NboxAbsolute.MinValue = -1D;
            this.NboxAbsolute.Name = "NboxAbsolute";
            this.NboxAbsolute.PermitChar = null;
            this.NboxAbsolute.PreStr = "";
            this.NboxAbsolute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NboxAbsolute_KeyPress);
            // 
            // BtnConvertDotcodeClose
            // 
            resources.ApplyResources(this.BtnConvertDotcodeClose, "BtnConvertDotcodeClose");
            this.BtnConvertDotcodeClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnConvertDotcodeClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnConvertDotcodeClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnConvertDotcodeClose.Name = "BtnConvertDotcodeClose";
            this.BtnConvertDotcodeClose.UseVisualStyleBackColor = false;
            this.BtnConvertDotcodeClose.Click += new System.EventHandler(this.BtnConvertDotcodeClose_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.Tag = "LBL_CONVERTDOT_RELATIVE";
            // 
            // LabelConvertDotcode
            // 
            this.LabelConvertDotcode.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelConvertDotcode, "LabelConvertDotcode");
            this.LabelConvertDotcode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelConvertDotcode.Name = "LabelConvertDotcode";
            // 
            // PanelProgress
            // 
            this.PanelProgress.BackColor = System.Drawing.SystemColors.Control;
            this.PanelProgress.Controls.Add(this.LabelProgressText);
            this.PanelProgress.Controls.Add(this.LabelProgressOut);
            this.PanelProgress.Controls.Add(this.BtnProgress);
            this.PanelProgress.Controls.Add(this.ProgressProgress);
            this.PanelProgress.Controls.Add(this.LabelProgress);
            this.PanelProgress.Controls.Add(this.LabelProgressWindow);
            resources.ApplyResources(this.PanelProgress, "PanelProgress");
            this.PanelProgress.Name = "PanelProgress";
            // 
            // LabelProgressText
            // 
            resources.ApplyResources(this.LabelProgressText, "LabelProgressText");
            this.LabelProgressText.Name = "LabelProgressText";
            // 
            // LabelProgressOut
            // 
            resources.ApplyResources(this.LabelProgressOut, "LabelProgressOut");
            this.LabelProgressOut.ForeColor = System.Drawing.SystemColors.Control;
            this.LabelProgressOut.Name = "LabelProgressOut";
            // 
            // BtnProgress
            // 
            resources.ApplyResources(this.BtnProgress, "BtnProgress");
            this.BtnProgress.Name = "BtnProgress";
            this.BtnProgress.Tag = "BTN_CANCEL";
            this.BtnProgress.UseVisualStyleBackColor = true;
            this.BtnProgress.Click += new System.EventHandler(this.BtnProgress_Click);
            // 
            // ProgressProgress
            // 
            resources.ApplyResources(this.ProgressProgress, "ProgressProgress");
            this.ProgressProgress.Name = "ProgressProgress";
            this.ProgressProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressProgress.Value = 50;
            // 
            // LabelProgress
            // 
            this.LabelProgress.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelProgress, "LabelProgress");
            this.LabelProgress.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelProgress.Name = "LabelProgress";
            // 
            // LabelProgressWindow
            // 
            resources.ApplyResources(this.LabelProgressWindow, "LabelProgressWindow");
            this.LabelProgressWindow.ForeColor = System.Drawing.SystemColors.Control;
            this.LabelProgressWindow.Name = "LabelProgressWindow";
            // 
            // PanelContentsLink
            // 
            this.PanelContentsLink.BackColor = System.Drawing.SystemColors.Control;
            this.PanelContentsLink.Controls.Add(this.NbCMaskId);
            this.PanelContentsLink.Controls.Add(this.TxtCMaskName);
            this.PanelContentsLink.Controls.Add(this.label3);
            this.PanelContentsLink.Controls.Add(this.label2);
            this.PanelContentsLink.Controls.Add(this.BtnContentsLinkSave);
            this.PanelContentsLink.Controls.Add(this.BtnCSubSele);
            this.PanelContentsLink.Controls.Add(this.BtnCSubDel);
            this.PanelContentsLink.Controls.Add(this.BtnCSubAdd);
            this.PanelContentsLink.Controls.Add(this.LstSubFile);
            this.PanelContentsLink.Controls.Add(this.BtnCExec);
            this.PanelContentsLink.Controls.Add(this.BtnCSele);
            this.PanelContentsLink.Controls.Add(this.TxtExecFile);
            this.PanelContentsLink.Controls.Add(this.NbCDotcode);
            this.PanelContentsLink.Controls.Add(this.CmbCCodeType);
            this.PanelContentsLink.Controls.Add(this.BtnContentsLinkClose);
            this.PanelContentsLink.Controls.Add(this.LblCExecFile);
            this.PanelContentsLink.Controls.Add(this.LblTouchNo);
            this.PanelContentsLink.Controls.Add(this.LblCCodeType);
            this.PanelContentsLink.Controls.Add(this.LabelContentsLink);
            resources.ApplyResources(this.PanelContentsLink, "PanelContentsLink");
            this.PanelContentsLink.Name = "PanelContentsLink";
            // 
            // NbCMaskId
            // 
            this.NbCMaskId.AfterStr = "";
            this.NbCMaskId.Format = "";
            resources.ApplyResources(this.NbCMaskId, "NbCMaskId");
            this.NbCMaskId.MaxValue = 1.7976931348623157E+308D;
            this.NbCMaskId.MinValue = 0D;
            this.NbCMaskId.Name = "NbCMaskId";
            this.NbCMaskId.PermitChar = null;
            this.NbCMaskId.PreStr = "";
            this.NbCMaskId.ReadOnly = true;
            // 
            // TxtCMaskName
            // 
            resources.ApplyResources(this.TxtCMaskName, "TxtCMaskName");
            this.TxtCMaskName.Name = "TxtCMaskName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "LBL_CMASKNAME";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "LBL_CMASKID";
            // 
            // BtnContentsLinkSave
            // 
            resources.ApplyResources(this.BtnContentsLinkSave, "BtnContentsLinkSave");
            this.BtnContentsLinkSave.Name = "BtnContentsLinkSave";
            this.BtnContentsLinkSave.Tag = "BTN_SAVECONTENTS";
            this.BtnContentsLinkSave.UseVisualStyleBackColor = true;
            this.BtnContentsLinkSave.Click += new System.EventHandler(this.BtnContentsLinkSave_Click);
            // 
            // BtnCSubSele
            // 
            resources.ApplyResources(this.BtnCSubSele, "BtnCSubSele");
            this.BtnCSubSele.Name = "BtnCSubSele";
            this.BtnCSubSele.UseVisualStyleBackColor = true;
            this.BtnCSubSele.Click += new System.EventHandler(this.BtnCSubSele_Click);
            // 
            // BtnCSubDel
            // 
            resources.ApplyResources(this.BtnCSubDel, "BtnCSubDel");
            this.BtnCSubDel.Name = "BtnCSubDel";
            this.BtnCSubDel.UseVisualStyleBackColor = true;
            this.BtnCSubDel.Click += new System.EventHandler(this.BtnCSubDel_Click);
            // 
            // BtnCSubAdd
            // 
            resources.ApplyResources(this.BtnCSubAdd, "BtnCSubAdd");
            this.BtnCSubAdd.Name = "BtnCSubAdd";
            this.BtnCSubAdd.UseVisualStyleBackColor = true;
            this.BtnCSubAdd.Click += new System.EventHandler(this.BtnCSubAdd_Click);
            // 
            // LstSubFile
            // 
            this.LstSubFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClmSubFileName});
            this.LstSubFile.HideSelection = false;
            resources.ApplyResources(this.LstSubFile, "LstSubFile");
            this.LstSubFile.Name = "LstSubFile";
            this.LstSubFile.UseCompatibleStateImageBehavior = false;
            this.LstSubFile.View = System.Windows.Forms.View.Details;
            // 
            // ClmSubFileName
            // 
            this.ClmSubFileName.Tag = "CLM_SUBFILENAME";
            resources.ApplyResources(this.ClmSubFileName, "ClmSubFileName");
            // 
            // BtnCExec
            // 
            this.BtnCExec.Image = global::PeltaTec.Properties.Resources._15_playMini;
            resources.ApplyResources(this.BtnCExec, "BtnCExec");
            this.BtnCExec.Name = "BtnCExec";
            this.BtnCExec.UseVisualStyleBackColor = true;
            this.BtnCExec.Click += new System.EventHandler(this.BtnCExec_Click);
            // 
            // BtnCSele
            // 
            resources.ApplyResources(this.BtnCSele, "BtnCSele");
            this.BtnCSele.Name = "BtnCSele";
            this.BtnCSele.UseVisualStyleBackColor = true;
            this.BtnCSele.Click += new System.EventHandler(this.BtnCSele_Click);
            // 
            // TxtExecFile
            // 
            resources.ApplyResources(this.TxtExecFile, "TxtExecFile");
            this.TxtExecFile.Name = "TxtExecFile";
            this.TxtExecFile.Leave += new System.EventHandler(this.TxtMaskInfoMode_Leave);
            // 
            // NbCDotcode
            // 
            this.NbCDotcode.AfterStr = "";
            this.NbCDotcode.Format = "";
            resources.ApplyResources(this.NbCDotcode, "NbCDotcode");
            this.NbCDotcode.MaxValue = 1.7976931348623157E+308D;
            this.NbCDotcode.MinValue = 0D;
            this.NbCDotcode.Name = "NbCDotcode";
            this.NbCDotcode.PermitChar = null;
            this.NbCDotcode.PreStr = "";
            // 
            // CmbCCodeType
            // 
            this.CmbCCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCCodeType.FormattingEnabled = true;
            resources.ApplyResources(this.CmbCCodeType, "CmbCCodeType");
            this.CmbCCodeType.Name = "CmbCCodeType";
            this.CmbCCodeType.SelectedIndexChanged += new System.EventHandler(this.CmbCCodeType_SelectedIndexChanged);
            // 
            // BtnContentsLinkClose
            // 
            resources.ApplyResources(this.BtnContentsLinkClose, "BtnContentsLinkClose");
            this.BtnContentsLinkClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnContentsLinkClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnContentsLinkClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnContentsLinkClose.Name = "BtnContentsLinkClose";
            this.BtnContentsLinkClose.UseVisualStyleBackColor = false;
            this.BtnContentsLinkClose.Click += new System.EventHandler(this.BtnContentsLinkClose_Click);
            // 
            // LblCExecFile
            // 
            resources.ApplyResources(this.LblCExecFile, "LblCExecFile");
            this.LblCExecFile.Name = "LblCExecFile";
            this.LblCExecFile.Tag = "LBL_CEXECFILE";
            // 
            // LblTouchNo
            // 
            resources.ApplyResources(this.LblTouchNo, "LblTouchNo");
            this.LblTouchNo.Name = "LblTouchNo";
            this.LblTouchNo.Tag = "LBL_CTOUCHNO";
            // 
            // LblCCodeType
            // 
            resources.ApplyResources(this.LblCCodeType, "LblCCodeType");
            this.LblCCodeType.Name = "LblCCodeType";
            this.LblCCodeType.Tag = "LBL_CCODETYPE";
            // 
            // LabelContentsLink
            // 
            this.LabelContentsLink.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelContentsLink, "LabelContentsLink");
            this.LabelContentsLink.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelContentsLink.Name = "LabelContentsLink";
            this.LabelContentsLink.VisibleChanged += new System.EventHandler(this.LabelContentsLink_VisibleChanged);
            // 
            // PanelMaskList
            // 
            this.PanelMaskList.BackColor = System.Drawing.SystemColors.Control;
            this.PanelMaskList.Controls.Add(this.BtnMaskListClose);
            this.PanelMaskList.Controls.Add(this.LstMaskList);
            this.PanelMaskList.Controls.Add(this.PanelMaskListSub);
            this.PanelMaskList.Controls.Add(this.PanelMaskListHeader);
            this.PanelMaskList.Controls.Add(this.LabelMaskList);
            resources.ApplyResources(this.PanelMaskList, "PanelMaskList");
            this.PanelMaskList.Name = "PanelMaskList";
            // 
            // BtnMaskListClose
            // 
            resources.ApplyResources(this.BtnMaskListClose, "BtnMaskListClose");
            this.BtnMaskListClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnMaskListClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnMaskListClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnMaskListClose.Name = "BtnMaskListClose";
            this.BtnMaskListClose.UseVisualStyleBackColor = false;
            this.BtnMaskListClose.Click += new System.EventHandler(this.BtnMaskListClose_Click);
            // 
            // LstMaskList
            // 
            this.LstMaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmPage,
            this.clmMaskID,
            this.clmCodeTypeMaskList,
            this.clmDotcodeMaskList});
            resources.ApplyResources(this.LstMaskList, "LstMaskList");
            this.LstMaskList.FullRowSelect = true;
            this.LstMaskList.HideSelection = false;
            this.LstMaskList.MultiSelect = false;
            this.LstMaskList.Name = "LstMaskList";
            this.LstMaskList.UseCompatibleStateImageBehavior = false;
            this.LstMaskList.View = System.Windows.Forms.View.Details;
            this.LstMaskList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LstMaskList_ColumnClick);
            this.LstMaskList.DoubleClick += new System.EventHandler(this.LstMaskList_DoubleClick);
            // 
            // clmPage
            // 
            this.clmPage.Tag = "CLM_PAGE";
            resources.ApplyResources(this.clmPage, "clmPage");
            // 
            // clmMaskID
            // 
            this.clmMaskID.Tag = "CLM_MASKID";
            resources.ApplyResources(this.clmMaskID, "clmMaskID");
            // 
            // clmCodeTypeMaskList
            // 
            this.clmCodeTypeMaskList.Tag = "CLM_CODETYPE";
            resources.ApplyResources(this.clmCodeTypeMaskList, "clmCodeTypeMaskList");
            // 
            // clmDotcodeMaskList
            // 
            this.clmDotcodeMaskList.Tag = "CLM_DOTCODE";
            resources.ApplyResources(this.clmDotcodeMaskList, "clmDotcodeMaskList");
            // 
            // PanelMaskListSub
            // 
            this.PanelMaskListSub.Controls.Add(this.PBoxSearch);
            this.PanelMaskListSub.Controls.Add(this.BtnSearch);
            this.PanelMaskListSub.Controls.Add(this.TxtSearch);
            this.PanelMaskListSub.Controls.Add(this.RbSeachDot);
            this.PanelMaskListSub.Controls.Add(this.RbSeachMaskId);
            resources.ApplyResources(this.PanelMaskListSub, "PanelMaskListSub");
            this.PanelMaskListSub.Name = "PanelMaskListSub";
            // 
            // PBoxSearch
            // 
            this.PBoxSearch.BackgroundImage = global::PeltaTec.Properties.Resources.Search;
            resources.ApplyResources(this.PBoxSearch, "PBoxSearch");
            this.PBoxSearch.Name = "PBoxSearch";
            this.PBoxSearch.TabStop = false;
            // 
            // BtnSearch
            // 
            resources.ApplyResources(this.BtnSearch, "BtnSearch");
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Tag = "BTN_SEARCH";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // TxtSearch
            // 
            resources.ApplyResources(this.TxtSearch, "TxtSearch");
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSearch_KeyDown);
            // 
            // RbSeachDot
            // 
            resources.ApplyResources(this.RbSeachDot, "RbSeachDot");
            this.RbSeachDot.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RbSeachDot.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.RbSeachDot.ForeColor = System.Drawing.Color.Silver;
            this.RbSeachDot.Name = "RbSeachDot";
            this.RbSeachDot.Tag = "LBL_DD";
            this.RbSeachDot.UseVisualStyleBackColor = false;
            // 
            // RbSeachMaskId
            // 
            resources.ApplyResources(this.RbSeachMaskId, "RbSeachMaskId");
            this.RbSeachMaskId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RbSeachMaskId.Checked = true;
            this.RbSeachMaskId.ForeColor = System.Drawing.Color.Black;
            this.RbSeachMaskId.Name = "RbSeachMaskId";
            this.RbSeachMaskId.TabStop = true;
            this.RbSeachMaskId.Tag = "LBL_CMASKID";
            this.RbSeachMaskId.UseVisualStyleBackColor = false;
            this.RbSeachMaskId.CheckedChanged += new System.EventHandler(this.RbSeachMaskId_CheckedChanged);
            // 
            // PanelMaskListHeader
            // 
            this.PanelMaskListHeader.Controls.Add(this.RbCurrentPage);
            this.PanelMaskListHeader.Controls.Add(this.RbAllPage);
            resources.ApplyResources(this.PanelMaskListHeader, "PanelMaskListHeader");
            this.PanelMaskListHeader.Name = "PanelMaskListHeader";
            // 
            // RbCurrentPage
            // 
            resources.ApplyResources(this.RbCurrentPage, "RbCurrentPage");
            this.RbCurrentPage.Name = "RbCurrentPage";
            this.RbCurrentPage.Tag = "RB_CURRENTPAGE";
            this.RbCurrentPage.UseVisualStyleBackColor = true;
            this.RbCurrentPage.CheckedChanged += new System.EventHandler(this.RbPage_CheckedChanged);
            // 
            // RbAllPage
            // 
            resources.ApplyResources(this.RbAllPage, "RbAllPage");
            this.RbAllPage.Checked = true;
            this.RbAllPage.Name = "RbAllPage";
            this.RbAllPage.TabStop = true;
            this.RbAllPage.Tag = "RB_ALLPAGE";
            this.RbAllPage.UseVisualStyleBackColor = true;
            this.RbAllPage.CheckedChanged += new System.EventHandler(this.RbPage_CheckedChanged);
            // 
            // LabelMaskList
            // 
            this.LabelMaskList.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelMaskList, "LabelMaskList");
            this.LabelMaskList.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelMaskList.Name = "LabelMaskList";
            this.LabelMaskList.VisibleChanged += new System.EventHandler(this.LabelMaskList_VisibleChanged);
            // 
            // PanelDotList
            // 
            this.PanelDotList.BackColor = System.Drawing.SystemColors.Control;
            this.PanelDotList.Controls.Add(this.BtnDotListClose);
            this.PanelDotList.Controls.Add(this.LstDotcode);
            this.PanelDotList.Controls.Add(this.PanelDotListSub);
            this.PanelDotList.Controls.Add(this.LabelDotList);
            resources.ApplyResources(this.PanelDotList, "PanelDotList");
            this.PanelDotList.Name = "PanelDotList";
            // 
            // BtnDotListClose
            // 
            resources.ApplyResources(this.BtnDotListClose, "BtnDotListClose");
            this.BtnDotListClose.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnDotListClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnDotListClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BtnDotListClose.Name = "BtnDotListClose";
            this.BtnDotListClose.UseVisualStyleBackColor = false;
            this.BtnDotListClose.Click += new System.EventHandler(this.BtnDotListClose_Click);
            // 
            // LstDotcode
            // 
            this.LstDotcode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmCodeType,
            this.clmDotcode,
            this.clmContents});
            resources.ApplyResources(this.LstDotcode, "LstDotcode");
            this.LstDotcode.FullRowSelect = true;
            this.LstDotcode.HideSelection = false;
            this.LstDotcode.MultiSelect = false;
            this.LstDotcode.Name = "LstDotcode";
            this.LstDotcode.UseCompatibleStateImageBehavior = false;
            this.LstDotcode.View = System.Windows.Forms.View.Details;
            this.LstDotcode.SelectedIndexChanged += new System.EventHandler(this.LstDotcode_SelectedIndexChanged);
            this.LstDotcode.DoubleClick += new System.EventHandler(this.LstDotcode_DoubleClick);
            // 
            // clmCodeType
            // 
            this.clmCodeType.Tag = "CLM_CODETYPE";
            resources.ApplyResources(this.clmCodeType, "clmCodeType");
            // 
            // clmDotcode
            // 
            this.clmDotcode.Tag = "CLM_DOTCODE";
            resources.ApplyResources(this.clmDotcode, "clmDotcode");
            // 
            // clmContents
            // 
            this.clmContents.Tag = "CLM_CONTENTS";
            resources.ApplyResources(this.clmContents, "clmContents");
            // 
            // PanelDotListSub
            // 
            this.PanelDotListSub.Controls.Add(this.UpDownDotcodeMode);
            this.PanelDotListSub.Controls.Add(this.BtnDotcodeEditList);
            this.PanelDotListSub.Controls.Add(this.BtnDotListDel);
            this.PanelDotListSub.Controls.Add(this.LblDotcodeMode);
            this.PanelDotListSub.Controls.Add(this.BtnDotListAdd);
            resources.ApplyResources(this.PanelDotListSub, "PanelDotListSub");
            this.PanelDotListSub.Name = "PanelDotListSub";
            // 
            // UpDownDotcodeMode
            // 
            resources.ApplyResources(this.UpDownDotcodeMode, "UpDownDotcodeMode");
            this.UpDownDotcodeMode.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.UpDownDotcodeMode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownDotcodeMode.Name = "UpDownDotcodeMode";
            this.UpDownDotcodeMode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownDotcodeMode.ValueChanged += new System.EventHandler(this.UpDownDotcodeMode_ValueChanged);
            // 
            // BtnDotcodeEditList
            // 
            resources.ApplyResources(this.BtnDotcodeEditList, "BtnDotcodeEditList");
            this.BtnDotcodeEditList.Name = "BtnDotcodeEditList";
            this.BtnDotcodeEditList.Tag = "BTN_DOTCODEEDIT";
            this.BtnDotcodeEditList.UseVisualStyleBackColor = true;
            this.BtnDotcodeEditList.Click += new System.EventHandler(this.BtnDotcodeEditList_Click);
            // 
            // BtnDotListDel
            // 
            resources.ApplyResources(this.BtnDotListDel, "BtnDotListDel");
            this.BtnDotListDel.Name = "BtnDotListDel";
            this.BtnDotListDel.UseVisualStyleBackColor = true;
            this.BtnDotListDel.Click += new System.EventHandler(this.BtnDotListDel_Click);
            // 
            // LblDotcodeMode
            // 
            resources.ApplyResources(this.LblDotcodeMode, "LblDotcodeMode");
            this.LblDotcodeMode.Name = "LblDotcodeMode";
            this.LblDotcodeMode.Tag = "LBL_DOTCODEMODE";
            // 
            // BtnDotListAdd
            // 
            resources.ApplyResources(this.BtnDotListAdd, "BtnDotListAdd");
            this.BtnDotListAdd.Name = "BtnDotListAdd";
            this.BtnDotListAdd.UseVisualStyleBackColor = true;
            this.BtnDotListAdd.Click += new System.EventHandler(this.BtnDotListAdd_Click);
            // 
            // LabelDotList
            // 
            this.LabelDotList.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LabelDotList, "LabelDotList");
            this.LabelDotList.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelDotList.Name = "LabelDotList";
            this.LabelDotList.VisibleChanged += new System.EventHandler(this.LabelDotList_VisibleChanged);
            // 
            // PanelScratch
            // 
            this.PanelScratch.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PanelScratch.Controls.Add(this.SuPageCtrl);
            resources.ApplyResources(this.PanelScratch, "PanelScratch");
            this.PanelScratch.Name = "PanelScratch";
            // 
            // SuPageCtrl
            // 
            this.SuPageCtrl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.SuPageCtrl, "SuPageCtrl");
            this.SuPageCtrl.Mode = TalmeRia.SuPictureCtrl.ModeType.NONE;
            this.SuPageCtrl.Name = "SuPageCtrl";
            this.SuPageCtrl.PageMan = null;
            this.SuPageCtrl.TabStop = false;
            // 
            // ArtboardTool
            // 
            resources.ApplyResources(this.ArtboardTool, "ArtboardTool");
            this.ArtboardTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ArtboardTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmbViewRatio});
            this.ArtboardTool.Name = "ArtboardTool";
            // 
            // CmbViewRatio
            // 
            this.CmbViewRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbViewRatio.Name = "CmbViewRatio";
            resources.ApplyResources(this.CmbViewRatio, "CmbViewRatio");
            this.CmbViewRatio.SelectedIndexChanged += new System.EventHandler(this.CmbViewRatio_SelectedIndexChanged);
            // 
            // SplitterMaskInfo
            // 
            this.SplitterMaskInfo.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.SplitterMaskInfo, "SplitterMaskInfo");
            this.SplitterMaskInfo.Name = "SplitterMaskInfo";
            this.SplitterMaskInfo.TabStop = false;
            // 
            // SplitterDotList
            // 
            this.SplitterDotList.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.SplitterDotList, "SplitterDotList");
            this.SplitterDotList.Name = "SplitterDotList";
            this.SplitterDotList.TabStop = false;
            // 
            // SplitterMaskList
            // 
            this.SplitterMaskList.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.SplitterMaskList, "SplitterMaskList");
            this.SplitterMaskList.Name = "SplitterMaskList";
            this.SplitterMaskList.TabStop = false;
            // 
            // SplitterContentsLink
            // 
            this.SplitterContentsLink.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.SplitterContentsLink, "SplitterContentsLink");
            this.SplitterContentsLink.Name = "SplitterContentsLink";
            this.SplitterContentsLink.TabStop = false;
            // 
            // SplitterConvertDotcode
            // 
            this.SplitterConvertDotcode.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.SplitterConvertDotcode, "SplitterConvertDotcode");
            this.SplitterConvertDotcode.Name = "SplitterConvertDotcode";
            this.SplitterConvertDotcode.TabStop = false;
            // 
            // SplitterArtboard
            // 
            this.SplitterArtboard.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.SplitterArtboard, "SplitterArtboard");
            this.SplitterArtboard.Name = "SplitterArtboard";
            this.SplitterArtboard.TabStop = false;
            // 
            // BackgroundWorkerPdf
            // 
            this.BackgroundWorkerPdf.WorkerReportsProgress = true;
            this.BackgroundWorkerPdf.WorkerSupportsCancellation = true;
            this.BackgroundWorkerPdf.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerPdf_DoWork);
            this.BackgroundWorkerPdf.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerPdf_ProgressChanged);
            this.BackgroundWorkerPdf.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerPdf_RunWorkerCompleted);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelArtboard);
            this.Controls.Add(this.SplitterArtboard);
            this.Controls.Add(this.ArtboardTool);
            this.Controls.Add(this.SubPanel);
            this.Controls.Add(this.PanelToolbox);
            this.Controls.Add(this.PanelTools);
            this.Controls.Add(this.SplitterBottom);
            this.Controls.Add(this.SplitterMaskList);
            this.Controls.Add(this.SplitterDotList);
            this.Controls.Add(this.SplitterMaskInfo);
            this.Controls.Add(this.SplitterContentsLink);
            this.Controls.Add(this.SplitterPage);
            this.Controls.Add(this.SplitterConvertDotcode);
            this.Controls.Add(this.PanelControl);
            this.Controls.Add(this.MainMenuStrip);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.MainMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.PerformLayout();
            this.PanelPage.ResumeLayout(false);
            this.TabPages.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.PanelPageSub.ResumeLayout(false);
            this.PanelMaskInfo.ResumeLayout(false);
            this.PanelMaskInfoSub.ResumeLayout(false);
            this.PanelMaskInfoSub.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.PanelControl.ResumeLayout(false);
            this.PanelControl.PerformLayout();
            this.pnlAlign.ResumeLayout(false);
            this.pnlAlign.PerformLayout();
            this.pnlTransform.ResumeLayout(false);
            this.pnlTransform.PerformLayout();
            this.PanelToolbox.ResumeLayout(false);
            this.PanelTools.ResumeLayout(false);
            this.PanelArtboard.ResumeLayout(false);
            this.PanelConvertDotcode.ResumeLayout(false);
            this.PanelConvertDotcode.PerformLayout();
            this.PanelProgress.ResumeLayout(false);
            this.PanelProgress.PerformLayout();
            this.PanelContentsLink.ResumeLayout(false);
            this.PanelContentsLink.PerformLayout();
            this.PanelMaskList.ResumeLayout(false);
            this.PanelMaskListSub.ResumeLayout(false);
            this.PanelMaskListSub.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBoxSearch)).EndInit();
            this.PanelMaskListHeader.ResumeLayout(false);
            this.PanelMaskListHeader.PerformLayout();
            this.PanelDotList.ResumeLayout(false);
            this.PanelDotListSub.ResumeLayout(false);
            this.PanelDotListSub.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownDotcodeMode)).EndInit();
            this.PanelScratch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuPageCtrl)).EndInit();
            this.ArtboardTool.ResumeLayout(false);
            this.ArtboardTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
