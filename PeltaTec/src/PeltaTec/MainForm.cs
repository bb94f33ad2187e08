/*
 * Main editor window: it routes menu, toolbar and keyboard input to the page canvas SuPageCtrl and
 * keeps the side panels (mask info, contents link, mask list, coordinate boxes) in step with it.
 * projectMan holds the open project, its pages and its dotcode table, and nearly every handler
 * reads or writes it. Canvas events (mask added, selection changed, mask count changed) refresh
 * the panels and re-derive the shared counters in Program.G_appSetting, such as NextMaskID and
 * NextCodeType. Loading reads the local ini file and builds the list sorters. Closing may prompt
 * to save, then stops any external process, deletes the temp folder and writes settings.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using TalmeRia;
using TalmeRia.Docking;

namespace PeltaTec
{
	/// <summary>
	/// MainForm class
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Project states compared against projectMan.Status; with PRJ_STATUS_NULL, handlers such
		/// as the view-ratio change do nothing.
		/// </summary>
		public	const int	PRJ_STATUS_NULL		= 0;
		public	const int	PRJ_STATUS_EDIT		= 1;
		public	const int	PRJ_STATUS_PREVIEW	= 2;
		public	const int	ARTBOARD_SPACE_X	= 10;
		public	const int	ARTBOARD_SPACE_Y	= 10;


		private	Common							m_common;
		private	DockManager						dockMan;
		private	ProjectManager					projectMan;
		/// <summary>
		/// Set elsewhere and read by BtnSaveMask_Click to find both the mask and its index on the
		/// target page; the save does nothing unless both are found.
		/// </summary>
		private	int								m_infoMaskId;	/* マスク情報編集中のマスクのID */
		private	SuLog							m_log;
		private	ContextMenuStrip				m_popMenu;
		private	ToolStripDropDown				m_popup;
		private	ToolTip							m_toolTip;
		/// <summary>
		/// Still running when the form closes, this process is killed.
		/// </summary>
		private	System.Diagnostics.Process		m_externalProcess;
		/// <summary>
		/// Both sorters are created in MainForm_Load, so the mask and contents lists only sort
		/// after the form has loaded.
		/// </summary>
		private	ListViewItemComparer			m_listViewItemSorter;
		private	ListViewItemComparer			m_listViewItemSorter_Contents;
		/// <summary>
		/// Starts empty; DeleteTempDir runs on every close that is not cancelled.
		/// </summary>
		private	string							m_TempDirPath = string.Empty;

		private	System.ComponentModel.IContainer	components;
		private	Panel						PanelPage;
		private	Panel						PanelMaskInfo;
		private	Label						LabelPage;
		private	Button						BtnPageClose;
		private	Button						BtnMaskInfoClose;
		private	Label						LabelMaskInfo;
		private	Splitter					SplitterPage;
		private	Splitter					SplitterBottom;
		private	ToolStripMenuItem			MenuFile;
		private	Panel						SubPanel;
		private	ToolStripMenuItem			MenuEdit;
		private	ToolStripMenuItem			MenuWindow;
		private	ToolStripMenuItem			MenuHelp;
		private	ToolStripMenuItem			MenuTools;
		private	ToolStripMenuItem			MenuNewProject;
		private	ToolStripMenuItem			MenuSave;
		private	ToolStripMenuItem			MenuExit;
		private	Panel						PanelControl;
		private	TextBox						TextW;
		private	TextBox						TextY;
		private	TextBox						TextX;
		private	Label						LblHeight;
		private	Label						LblWidth;
		private	Label						LblY;
		private	Label						LblX;
		private	ToolStripMenuItem			MenuControlPanel;
		private	ToolStripMenuItem			MenuToolsPanel;
		private	ToolStripMenuItem			MenuToolBox;
		private	ToolStripSeparator			toolStripMenuItem1;
		private	TextBox						TextH;
		private	Panel						PanelToolbox;
		private	Panel						PanelTools;
		private	Button						BtnPreviewMode;
		private	Button						BtnContentsOut;
		private	Button						BtnGenerateTiff;
		private	Button						BtnContentsLink;
		private	Button						BtnPageProperty;
		private	Button						BtnSetting;
		private	Button						BtnSavePrj;
		private	Button						BtnOpenPrj;
		private	Button						BtnNewPrj;
		private	Button						BtnSelect;
		private	Button						BtnEditMode;
		private	Button						BtnPolygon;
		private	Button						BtnEllipse;
		private	Button						BtnRect;
		private	ToolStripSeparator			toolStripMenuItem2;
		public	MenuStrip					MainMenuStrip;
		private	ToolStripMenuItem			MenuOpen;
		private	ToolStripMenuItem			MenuProperty;
		private	ToolStripMenuItem			MenuSaveAs;
		private	ToolStripMenuItem			MenuMode;
		private	ToolStripMenuItem			MenuEditMode;
		private	ToolStripMenuItem			MenuPreview;
		private	Panel						PanelArtboard;
		private	SuPictureCtrl				SuPageCtrl;
		private	Panel						PanelScratch;
		private	ToolStrip					ArtboardTool;
		private	ToolStripComboBox			CmbViewRatio;
		private	TabControl					TabPages;
		private	TabPage						tabPageDesign;
		private	TabPage						tabPageList;
		private	ListView					LstPage;
		private	ColumnHeader				clmPageNo;
		private	ColumnHeader				clmPageName;
		private	ColumnHeader				clmPageMask;
		private	Panel						PanelMaskInfoSub;
		private	Label						LblMaskName;
		private	Label						LblMaskID;
		private	TextBox						TxtMaskName;
		private	CheckBox					ChkLockMask;
		private	Button						BtnSaveMask;
		private	ToolStripSeparator			toolStripMenuItem3;
		private	ToolStripMenuItem			MenuGenerateTiff;
		private	ToolStripSeparator			toolStripMenuItem4;
		private	ToolStripMenuItem			MenuSetting;
		private	Panel						PanelDotList;
		private	ListView					LstDotcode;
		private	Panel						PanelDotListSub;
		private	Button						BtnDotListAdd;
		private	Button						BtnDotListClose;
		private	Label						LabelDotList;
		private	ColumnHeader				clmDotcode;
		private	ToolStripMenuItem			MenuClose;
		private	SuNumberBox					NbMaskID;
		private	ColumnHeader				clmCodeType;
		private	ColumnHeader				clmContents;
		private	Label						LblDotcodeMode;
		private	Button						BtnDotListDel;
		private	Panel						PanelMaskList;
		private	Panel						PanelMaskListSub;
		private	Label						LabelMaskList;
		private	ListView					LstMaskList;
		private	Panel						PanelMaskListHeader;
		private	ColumnHeader				clmPage;
		private	ColumnHeader				clmMaskID;
		private	ColumnHeader				clmCodeTypeMaskList;
		private	ColumnHeader				clmDotcodeMaskList;
		private	RadioButton					RbAllPage;
		private	RadioButton					RbCurrentPage;
		private	Button						BtnMaskListClose;
		private	CheckBox					ChkNoDisp;
		private	Panel						PanelPageSub;
		private	Button						BtnPageDel;
		private	Button						BtnPageAdd;
		private	Splitter					SplitterMaskList;
		private	Splitter					SplitterDotList;
		private	Splitter					SplitterMaskInfo;
		private	Splitter					SplitterContentsLink;
		private	Splitter					SplitterConvertDotcode;
		private	Splitter					SplitterArtboard;
		private	ToolStripMenuItem			MenuBackgroundDot;
		private	Button						BtnDotcodeEditList;
		private	Panel						PanelContentsLink;
		private	Button						BtnContentsLinkClose;
		private	Label						LabelContentsLink;
		private	Label						LblCExecFile;
		private	Label						LblTouchNo;
		private	Label						LblCCodeType;
		private	Button						BtnCExec;
		private	Button						BtnCSele;
		private	TextBox						TxtExecFile;
		private	SuNumberBox					NbCDotcode;
		private	ComboBox					CmbCCodeType;
		private	ListView					LstSubFile;
		private	ColumnHeader				ClmSubFileName;
		private	Button						BtnContentsLinkSave;
		private	Button						BtnCSubSele;
		private	Button						BtnCSubDel;
		private	Button						BtnCSubAdd;
		private	Label						label3;
		private	Label						label2;
		private	TextBox						TxtCMaskName;
		private	SuNumberBox					NbCMaskId;
		private	ToolStripMenuItem			MenuContentsOut;
		private	Button						BtnPageListEdit;
		private	GroupBox					groupBox1;
		private	GroupBox					groupBox2;
		private	GroupBox					groupBox3;
		private	ComboBox					CmbMaskInfoDotcode;
		private	Button						BtnMaskInfoPlay;
		private	Button						BtnMaskInfoEdit;
		private	Button						BtnMaskInfoDelete;
		private	Button						BtnMaskInfoAdd;
		private	Button						BtnMaskInfoCancel;
		private	Button						BtnMaskInfoRefe;
		private	Label						LabelEventFlg;
		private	ToolStripMenuItem			MenuImportImage;
		private	ToolStripMenuItem			MenuLicense;
		private	Label						LblUnitX;
		private	Label						LblUnitY;
		private	Label						LblUnitH;
		private	Label						LblUnitW;
		private	ToolStripMenuItem			toolStripMenuItem6;
		private	Button						BtnPrint;
		private	ToolStripMenuItem			MenuPrint;
		private	System.ComponentModel.BackgroundWorker	BackgroundWorkerPdf;
		private	Panel						PanelProgress;
		private	Label						LabelProgress;
		private	ProgressBar					ProgressProgress;
		private	Label						LabelProgressText;
		private	Button						BtnProgress;
		private	Label						LabelProgressWindow;
		private	ToolStripSeparator			toolStripSeparator1;
		private	ToolStripMenuItem			MenuDotChecker;
		private	Label						LabelProgressOut;
		private	Panel						pnlTransform;
		private	LinkLabel					lLabelAllign;
		private	LinkLabel					lLabelTransform;
		private	Panel						pnlAlign;
		private	Button						btnAlign0;
		private	Label						lblDistribute;
		private	Label						lblAlign;
		private	Button						btnAlign2;
		private	Button						btnAlign1;
		private	Button						btnAlign5;
		private	Button						btnAlign4;
		private	Button						btnAlign3;
		private	Button						btnDistribute5;
		private	Button						btnDistribute4;
		private	Button						btnDistribute3;
		private	Button						btnDistribute2;
		private	Button						btnDistribute1;
		private	Button						btnDistribute0;
		private	RadioButton					RbSeachMaskId;
		private	RadioButton					RbSeachDot;
		private	TextBox						TxtSearch;
		private	Button						BtnSearch;
		private	PictureBox					PBoxSearch;
		private	Panel						PanelConvertDotcode;
		private	Button						BtnConvertDotcodeClose;
		private	SuNumberBox					NboxAbsolute;
		private	Label						label15;
		private	Label						label16;
		private	Label						LabelConvertDotcode;
		private	SuNumberBox					NboxRelative;
		private	ListView					LstContents;
		private	ColumnHeader				ClmContentsMode;
		private	ColumnHeader				ClmContentsFile;
		private	NumericUpDown				UpDownDotcodeMode;
		private	Button						BtnPen;
		private	Button						BtnCurveture;
		private	Button						BtnDirectSelect;

/*
 * パブリック
 */
		public ProjectManager ProjectMan
		{
			// Read-only; the manager instance is not swapped out through this property.
			get { return projectMan; }
		}
		
		public MainForm()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

			// m_common is created only after InitializeComponent, and Init runs after it, so Init
			// can use both the designer controls and m_common.
			this.m_common = new Common();

			Init();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The menu check marks below copy the panel visibility as it stands after the ini file
			// has been read, so menu and panels start out matching.
			ReadLocalIniFile();
			this.MenuControlPanel.Checked = this.PanelControl.Visible;
			this.MenuToolsPanel.Checked = this.PanelTools.Visible;
			this.MenuToolBox.Checked = this.PanelToolbox.Visible;
			// -1 is also what the transform and align link labels pass to close their open panel,
			// so the form opens with neither of those sub-panels expanded.
			this.OpenPanelControl (-1);
			this.ChangeCulture (Program.G_appSetting.Language);
			// Index 1 is the second tab, tabPageList if the designer order matches the field
			// order.
			this.TabPages.SelectedIndex = 1;
			SetToolTip();
			SplashForm	splash = new SplashForm ();
			splash.Show ();
			splash.Refresh ();
			// Five passes of 100 ms hold the splash for about half a second; DoEvents lets it
			// repaint between sleeps.
			for (int i = 0; i < 5; i ++)
			{
				splash.ProgressMsg = "Loading ...";
				Application.DoEvents ();
				System.Threading.Thread.Sleep (100);
			}
		/*	マスクリストの初期化	*/
			m_listViewItemSorter = new ListViewItemComparer ();
			m_listViewItemSorter_Contents = new ListViewItemComparer ();
			// The contents list uses the Long comparer mode, while the mask list sorter stays on
			// its default mode.
			m_listViewItemSorter_Contents.Mode = ListViewItemComparer.ComparerMode.Long;
			LstMaskList.ListViewItemSorter = m_listViewItemSorter;
			LstContents.ListViewItemSorter = m_listViewItemSorter_Contents;
			splash.Close ();
			splash.Dispose ();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		/*	終了時の編集チェック	*/
			if (!projectMan.Name.Equals ("") && Program.G_appSetting.IsEdit)
			{
				System.Windows.Forms.DialogResult ret;
				// No goes straight to cleanup and drops the edits; Cancel stops the close before
				// any cleanup runs.
				ret = Program.G_appSetting.Msg_YesNoCancel("", PeltaTec.Properties.Resources.MSG_SAVE);
				switch (ret)
				{
				case DialogResult.No:
					break;

				case DialogResult.Yes:
					SaveProject();
					// A failed save leaves IsEdit set, and the close stops so the edits are kept.
					if (Program.G_appSetting.IsEdit)
					{
						e.Cancel = true;
						return;
					}
					break;

				case DialogResult.Cancel:
					e.Cancel = true;
					return;
				}
			}
			// HasExited is only checked when a process was started; a process that has already
			// exited is not killed again.
			if (m_externalProcess != null && ! m_externalProcess.HasExited)
			{
				m_externalProcess.Kill ();
			}
			/*	一時フォルダ削除	*/
			this.DeleteTempDir ();

			/*	環境設定データ保存	*/
		    Program.G_appSetting.SaveData();
		    // Settings and the local ini file are written only on the path that actually closes;
		    // every cancelled close returns before reaching here.
		    SaveLocalIniFile();
		    e.Cancel = false;
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// While a coordinate box has focus, Delete and the Ctrl shortcuts are left to the text
			// box and do not act on masks.
			if (TextX.Focused || TextY.Focused || TextW.Focused || TextH.Focused)
			{
				return;
			}
			// KeyData is compared to exact key combinations, so Ctrl+Shift+Z or Ctrl+Alt+C match
			// none of these branches.
			if (e.KeyData == Keys.Delete)
			{
				SuPageCtrl.DeleteSelectingMasks ();
			}
			else if (e.KeyData == (Keys.Z | Keys.Control))
			{
				// Ctrl+Z undoes only through UndoPolygon; there is no general undo here.
				SuPageCtrl.UndoPolygon ();
			}
			else if (e.KeyData == (Keys.C | Keys.Control))	/* Ctrl + C */
			{
				SuPageCtrl.CopySelectedMask ();
			}
			else if (e.KeyData == (Keys.V | Keys.Control))	/* Ctrl + V */
			{
				SuPageCtrl.PasteClippedMask ();
			}
			else if (e.KeyData == (Keys.X | Keys.Control))	/* Ctrl + X */
			{
				SuPageCtrl.CutSelectedMask ();
			}
		}

		private void floatBox_Docking(object sender, EventArgs e)
		{
			// WinForms docks controls from the back of the z-order first; sending the menu strip
			// back last makes it the outermost docked control, followed by PanelControl,
			// PanelTools and PanelToolbox.
			this.PanelToolbox.SendToBack ();
			this.PanelTools.SendToBack ();
			this.PanelControl.SendToBack ();
			this.MainMenuStrip.SendToBack ();
			this.BringToFront ();
		}

		/*	編集モード／プレビューモード	*/
		private void ModeChange_Click(object sender, EventArgs e)
		{
			string tag = "";
			// The sender's exact type is compared, so a subclass of Button or ToolStripMenuItem
			// leaves tag empty and no mode change happens.
			if (sender.GetType () == typeof (Button))
			{
				tag = ((Button)sender).Tag.ToString ();
			}
			else if (sender.GetType () == typeof (ToolStripMenuItem))
			{
				tag = ((ToolStripMenuItem)sender).Tag.ToString ();
			}
			// Button and menu tags map to the same two modes; any other tag is ignored.
			switch (tag)
			{
			case	"BTN_EDITMODE":
			case	"MENU_EDITMODE":
				SetMode (MainForm.PRJ_STATUS_EDIT);
				break;
			case	"BTN_PREVMODE":
			case	"MENU_PREVIEWMODE":
				SetMode (MainForm.PRJ_STATUS_PREVIEW);
				break;
			}
		}

		private void EditCommand_Click(object sender, EventArgs e)
		{
			string tag = "";
			if (sender.GetType () == typeof (Button))
			{
				tag = ((Button)sender).Tag.ToString ();
			}
			else if (sender.GetType () == typeof (ToolStripMenuItem))
			{
				tag = ((ToolStripMenuItem)sender).Tag.ToString ();
			}
			// An unknown tag leaves op at NONE, and NONE is still passed to ChangeOperation, so
			// the canvas ends up with no active tool.
			SuPictureCtrl.OperationType	op = SuPictureCtrl.OperationType.NONE;
			switch (tag)
			{
			case	"BTN_SELECT":
				op = SuPictureCtrl.OperationType.SELECT;
				break;
			case	"BTN_DIRECT_SELECT":
				op = SuPictureCtrl.OperationType.DIRECT_SELECT;
				break;
			case	"BTN_RECT":
				op = SuPictureCtrl.OperationType.SQUARE_ADD;
				break;
			case	"BTN_ELLIPSE":
				op = SuPictureCtrl.OperationType.ELLIPSE_ADD;
				break;
			case	"BTN_POLYGON":
				op = SuPictureCtrl.OperationType.POLYGON_ADD;
				break;
			/* ペン追加 */
			case	"BTN_PEN":
				op = SuPictureCtrl.OperationType.PEN_ADD;
				break;
			case    "BTN_CURVETURE":
				op = SuPictureCtrl.OperationType.CURVETURE_ADD;
				break;
			}
		/*	編集コマンドの変更	*/
			SuPageCtrl.ChangeOperation (op);
		/*	マスク領域変更	*/
			this.ReadOnlyPanelControl (false, false);
		}

		/*	画面倍率の変更	*/
		private	void CmbViewRatio_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (projectMan.Status == PRJ_STATUS_NULL)
			{	/* 未起動状態 */
				return;
			}
			// GetViewRatio returns 0.0 for an index it cannot map, including -1 when nothing is
			// selected, and that case is skipped.
			double	scale = Program.G_appSetting.GetViewRatio (this.CmbViewRatio.SelectedIndex);
			if (scale == 0.0d)
			{	/* 不正 */
				return;
			}
			PageManager	pm = projectMan.GetPageMan ();
			if (pm == null)
			{	/* ページを開いていない */
				return;
			}
			// The page manager is given the project name, path and folders before rescaling, so
			// the image can be reloaded from the project folders at the new scale.
			pm.PrjName = projectMan.Name;
			pm.PrjPath = projectMan.Path;
			pm.PrjImageDir = projectMan.PrjImageDir;
			pm.PrjSoundDir = projectMan.PrjSoundDir;
			pm.SetRoughImageScale (scale);
			// SetPage rebuilds the canvas from the page's size in millimetres and the new scale.
			SetPage (pm, pm.PageWmm, pm.PageHmm, scale, "");
		}

/*	SuPageCtrl		*/
/*
 * マスクを追加操作した時の処理
 * （SuPageCtrl.MaskAdd()イベント）
 */
		private void SuPageCtrl_MaskAdd (object sender, DotcodeEventArgs e)
		{	/*	最後に書き込んでいたドットコードテーブルを記録しておく	*/
			// e.Key is the dotcode key of the mask just drawn; an unknown key is registered in the
			// table so that every mask's code has an entry.
			DotCodeData	dtmp = projectMan.DotcodeMan.GetDotcode (e.Key);
			if (dtmp == null)
			{
				projectMan.DotcodeMan.DotcodeAdd (new DotCodeData (e.Key));
				this.DisplayDotcodeInfo ();
				this.SetDotcodeCombobox ();
				// The entry is fetched again after DotcodeAdd so NextCodeType comes from the
				// stored record, including any code type DotCodeData assigns by default.
				dtmp = projectMan.DotcodeMan.GetDotcode (e.Key);
				Program.G_appSetting.NextCodeType = dtmp.CodeType;
			}
			else
			{
				Program.G_appSetting.NextCodeType = dtmp.CodeType;
			}
		}

/*
 * マスク編集情報の表示処理
 * （SuPageCtrl.DisplayMaskInfo()イベント）
 */
		private void SuPageCtrl_DisplayMaskInfo (object sender, EventArgs e)
		{	/* フォームを表示する */
			// Paper touch panel projects edit masks in the contents link panel; every other
			// product uses the mask info panel.
			if (this.projectMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL)
			{
				this.DisplayContentsLink ();
				this.dockMan.Show (this.PanelContentsLink);
			}
			else
			{
				this.DisplayMaskInfo ();
				this.dockMan.Show (this.PanelMaskInfo);
			}
		}

/*
 * マスクの個数が変更された際の処理
 * （SuPageCtrl.ChangeMaskCount()イベント）
 */
		private void SuPageCtrl_ChangeMaskCount (object sender, EventArgs e)
		{	/* ページ情報表示 */
			this.DisplayPageInfo ();
			// The mask list and NextMaskID are recomputed on every mask count change, whether
			// masks were added or removed.
			this.DisplayMaskList (0);
			/* マスク番号をどこまで使っているか調べ直す */
			int	maskid0 = Program.G_appSetting.NextMaskID;
			// Scans every mask on every page for the highest ID; null pages are skipped.
			int	maskid = 0;
			for (int page = 0; page < projectMan.GetPageNum (); page ++)
			{
				PageManager	pm = projectMan.GetPageMan (page);
				if (pm != null)
				{
					for (int i = 0; i < pm.MaskCount (); i ++)
					{
						if (pm.GetMaskFromIndex (i).ID > maskid)
						{
							maskid = pm.GetMaskFromIndex (i).ID;
						}
					}
				}
			}
			// NextMaskID becomes highest ID + 1. With IDs 3 and 7 it is 8, with no masks it is 1,
			// and it can go down after deletions.
			maskid ++;
			Program.G_appSetting.NextMaskID = maskid;
			// A dotcode is reserved only when the next ID has grown; with a previous NextMaskID of
			// 5 and a new one of 8, GetNextDotcode is called, while after a deletion it is not.
			if (maskid > maskid0)
			{
				// A true return from GetNextDotcode is treated as failure: it shows an error box
				// and writes a log entry.
				if (projectMan.GetNextDotcode (Program.G_appSetting.AutoIncrement))
				{
					Program.G_appSetting.Msg_Error ("", "GetNextDotcode error!"); 
					m_log.LogWrite (1, "SuPageCtrl_ChangeMaskCount()", "GetNextDotcode error!");
				}
			}
		}

		private void SuPageCtrl_ChangeSelectMask (object sender, TalmeRia.MaskEventArgs e)
		{	/* マスク編集情報の表示 */
			// Uses the same product test as SuPageCtrl_DisplayMaskInfo, but only refreshes the
			// panel contents without showing or docking it.
			if (this.projectMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL)
			{
				this.DisplayContentsLink ();
			}
			else
			{
				this.DisplayMaskInfo ();
			}
		}

		private void PanelArtboard_SizeChanged(object sender, EventArgs e)
		{
			this.PageCtrlAdjust ();
		}


/*
 * SubPanelが非表示になったらSplitterArtboardもあわせて非表示にする
 */
		private void SubPanel_VisibleChanged(object sender, EventArgs e)
		{
			this.SplitterArtboard.Visible = ((Panel)sender).Visible;
		}

		private void PanelArtboard_MouseClick(object sender, MouseEventArgs e)
		{	/* マスクを選択できないようにする */
			this.SelectionClear ();
		}

		private void SuPageCtrl_RenewPanelControl(object sender, EventArgs e)
		{
			// With no open page the coordinate boxes keep their current text.
			PageManager pm = projectMan.GetPageMan ();
			if (pm == null)
			{
				return;
			}
			Rectangle	rect;
			// Only the select and direct-select tools, and their move and scale states, fill the
			// boxes; any other tool leaves them as they are.
			switch (SuPageCtrl.Operation)
			{
			/*	選択ツール	*/
			case	SuPictureCtrl.OperationType.SELECT:
			case	SuPictureCtrl.OperationType.MOVE:
			case	SuPictureCtrl.OperationType.SCALE_1:
			case	SuPictureCtrl.OperationType.SCALE_2:
			case	SuPictureCtrl.OperationType.SCALE_3:
			case	SuPictureCtrl.OperationType.SCALE_4:
			case	SuPictureCtrl.OperationType.SCALE_5:
			case	SuPictureCtrl.OperationType.SCALE_6:
			case	SuPictureCtrl.OperationType.SCALE_7:
			case	SuPictureCtrl.OperationType.SCALE_8:
				rect = pm.SelectRange;	/* 1ピクセル誤差あり */
				break;
			/*	ダイレクト選択ツール	*/
			case	SuPictureCtrl.OperationType.DIRECT_SELECT:
			case	SuPictureCtrl.OperationType.DIRECT_MOVE:
				rect = pm.DirectSelectRange;
				break;
			default:
				return;
			}
			// Unit 0 shows raw pixel values; unit 1 converts each value with Common.pixcel2mm at
			// resolution 72 and ToRoundDown to 2 places; any other unit leaves the boxes
			// unchanged.
			if (Program.G_appSetting.MaskingUnit == 0)
			{	/* 単位　ピクセル */
				this.TextX.Text = rect.Left.ToString ();
				this.TextY.Text = rect.Top.ToString ();
				this.TextW.Text = rect.Width.ToString ();
				this.TextH.Text = rect.Height.ToString ();
			}
			else if (Program.G_appSetting.MaskingUnit == 1)
			{	/* 単位ミリメートル */
				int	resol = 72;
				this.TextX.Text = Common.ToRoundDown (Common.pixcel2mm (rect.Left, resol), 2).ToString ();
				this.TextY.Text = Common.ToRoundDown (Common.pixcel2mm (rect.Top, resol), 2).ToString ();
				this.TextW.Text = Common.ToRoundDown (Common.pixcel2mm (rect.Width, resol), 2).ToString ();
				this.TextH.Text = Common.ToRoundDown (Common.pixcel2mm (rect.Height, resol), 2).ToString ();
			}
		}

		private void lLabelTransform_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
		{
		/*	変形パネルの表示、非表示	*/
			if (this.pnlTransform.Visible)
			{
				// The link acts as a toggle: an open transform panel is closed with -1, otherwise
				// panel 1 is opened.
				this.OpenPanelControl (-1);
			}
			else
			{
				this.OpenPanelControl (1);
			}
		}

		private void lLabelAllign_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
		{
		/*	整列、均等配置パネルの表示、非表示	*/
			if (this.pnlAlign.Visible)
			{
				// Same toggle for the align panel, which is opened as panel 2.
				this.OpenPanelControl (-1);
			}
			else
			{
				this.OpenPanelControl (2);
			}
		}		
		/*	変形パネルの整列操作	*/
		private void btnAlign0_Click(object sender, EventArgs e)
		{	/* 上 */
			// The six align buttons pass 0 to 5 to AlignSelectingMasks; the meaning of each number
			// is fixed by that method.
			SuPageCtrl.AlignSelectingMasks (0);
		}

		private void btnAlign1_Click(object sender, EventArgs e)
		{	/* 左 */
			SuPageCtrl.AlignSelectingMasks (1);		
		}

		private void btnAlign2_Click(object sender, EventArgs e)
		{	/* 下 */
			SuPageCtrl.AlignSelectingMasks (2);
		}

		private void btnAlign3_Click(object sender, EventArgs e)
		{	/* 左右中央 */
			SuPageCtrl.AlignSelectingMasks (3);
		}

		private void btnAlign4_Click(object sender, EventArgs e)
		{	/* 上下中央 */
			SuPageCtrl.AlignSelectingMasks (4);
		}

		private void btnAlign5_Click(object sender, EventArgs e)
		{	/* 右 */
			SuPageCtrl.AlignSelectingMasks (5);
		}
		/*	変形パネルの変換処理	*/
		private void btnDistribute0_Click(object sender, EventArgs e)
		{	/* 上端揃え */
			// The distribute buttons use the same 0 to 5 numbering, but pass it to
			// DistributeSelectingMasks.
			SuPageCtrl.DistributeSelectingMasks (0);
		}

		private void btnDistribute1_Click(object sender, EventArgs e)
		{	/* 水平中央揃え */
			SuPageCtrl.DistributeSelectingMasks (1);
		}

		private void btnDistribute2_Click(object sender, EventArgs e)
		{	/* 下端揃え */
			SuPageCtrl.DistributeSelectingMasks (2);
		}

		private void btnDistribute3_Click(object sender, EventArgs e)
		{	/* 左端揃え */
			SuPageCtrl.DistributeSelectingMasks (3);
		}

		private void btnDistribute4_Click(object sender, EventArgs e)
		{	/* 垂直中央揃え */
			SuPageCtrl.DistributeSelectingMasks (4);
		}

		private void btnDistribute5_Click(object sender, EventArgs e)
		{	/* 右端揃え */
			SuPageCtrl.DistributeSelectingMasks (5);
		}

/*
 * MaskInfo
 */
		private void BtnMaskInfoClose_Click(object sender, EventArgs e)
		{	/* フォームの非表示 */
			this.dockMan.Hide (this.PanelMaskInfo);
		}

		private void LabelProperty_VisibleChanged(object sender, EventArgs e)
		{
			// Keeps the close button's visibility tied to the panel title label.
			this.BtnMaskInfoClose.Visible = this.LabelMaskInfo.Visible;
		}

		private void BtnSaveMask_Click(object sender, EventArgs e)
		{
			// With nothing chosen in the dotcode combo box, nothing is saved, not even the name or
			// lock flags.
			if (this.CmbMaskInfoDotcode.SelectedItem == null)
			{
				return;
			}
		/*	入力データの取出し	*/
			SuCombBoxItem	itm = (SuCombBoxItem)this.CmbMaskInfoDotcode.SelectedItem;
			// The selected item's ValueStr is the dotcode table key; the entries with ValueInt -1
			// and -2 have no table entry and stop the save here.
			DotCodeData	dc = projectMan.DotcodeMan.GetDotcode (itm.ValueStr);
			if (dc == null)
			{	/* 登録されていないドットコードは更新できない */
				return;
			}
			dc.PrjPath = projectMan.Path;
			dc.PrjName = projectMan.Name;
			dc.PrjSoundDir = projectMan.PrjSoundDir;
		/*	マスクの更新	*/
			PageManager	pm = projectMan.GetPageMan (projectMan.TargetPage);
			if (pm != null)
			{
				BaseMask mask = pm.GetMask (m_infoMaskId);
				int index = pm.GetMaskIndex (m_infoMaskId);
				if (mask != null && index >= 0)
				{
					// The mask ID comes straight from NbMaskID, so the user can renumber the mask;
					// MaskUpdate then writes the changed copy back at the index found above.
					mask.ID = (int)this.NbMaskID.Value;
					mask.Name = this.TxtMaskName.Text;
					mask.DotCode = dc.DotCode;
					mask.CodeType = dc.CodeType;
					mask.Lock = this.ChkLockMask.Checked;
					mask.NoDisp = this.ChkNoDisp.Checked;
					pm.MaskUpdate (index, mask);
					this.SuPageCtrl.Refresh ();
					/*
					* マスクリストの更新
					*/
					this.DisplayMaskList (0);
					/*
					* ドットコードテーブルの更新
					*/
					if (dc != null && itm.ValueInt >= 0)
					{
						// The action data is rebuilt from LstContents: it is cleared, then one
						// entry is added per row, in list order. The first column of each row must
						// parse as an int, or int.Parse throws.
						dc.ActionType = 0;
						dc.clearData ();
						foreach (ListViewItem lsti in this.LstContents.Items)
						{
							dc.AddData (int.Parse (lsti.Text), lsti.SubItems [1].Text);
						}
						// The entry is updated under dc.GetKey(), the key it has after the edit,
						// and the panel is then reloaded from dc.
						projectMan.DotcodeMan.DotcodeUpdate (dc.GetKey (), dc);
						/* 画面表示の更新 */
						this.DisplayDotcodeInfo ();
						this.SetDotcodeInMaskInfo (dc);
					}
				}
			}
		}

		private void BtnMaskInfoCancel_Click(object sender, EventArgs e)
		{
			this.DisplayMaskInfo ();
		}

		private void CmbMaskInfoDotcode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CmbMaskInfoDotcode.SelectedItem == null)
			{
				return;
			}
			SuCombBoxItem itm = (SuCombBoxItem)CmbMaskInfoDotcode.SelectedItem;

			DotCodeData dc = projectMan.DotcodeMan.GetDotcode (itm.ValueStr);
			// ValueInt -1 and -2 mark the add-new and choose-existing entries of the combo box,
			// which have no table entry of their own.
			if (dc == null && itm.ValueInt == -1)
			{
				dc = new DotCodeData ();
				dc.PrjName = projectMan.Name;
				dc.PrjPath = projectMan.Path;
				dc.PrjSoundDir = projectMan.PrjSoundDir;
				// DotcodeListAdd fills dc through ref and returns true only when a code was
				// created, so the combo box is rebuilt only in that case.
				bool	ret = DotcodeListAdd (ref dc);
				if (ret)
				{
					// The handler is detached while the selection is set in code; otherwise the
					// programmatic change would run this method again.
					this.CmbMaskInfoDotcode.SelectedIndexChanged -= new EventHandler (CmbMaskInfoDotcode_SelectedIndexChanged);
					SetDotcodeCombobox ();
					CmbMaskInfoDotcode_SelectItem (dc);
					SetDotcodeInMaskInfo (dc);
					this.CmbMaskInfoDotcode.SelectedIndexChanged += new EventHandler (CmbMaskInfoDotcode_SelectedIndexChanged);
				}
				else
				{
					// After cancelling, the selection is cleared; the event raised by that finds
					// SelectedItem null and returns at once.
					CmbMaskInfoDotcode.SelectedIndex = -1;
				}
			}
			else if (dc == null && itm.ValueInt == -2)
			{
				dc = new DotCodeData ();
				dc.PrjName = projectMan.Name;
				dc.PrjPath = projectMan.Path;
				dc.PrjSoundDir = projectMan.PrjSoundDir;
				// DisplayDotcodeSelect picks an existing code, so the combo box keeps its items
				// and only the selection changes.
				bool	ret = this.DisplayDotcodeSelect (ref dc);
				if (ret)
				{
					this.CmbMaskInfoDotcode.SelectedIndexChanged -= new EventHandler (CmbMaskInfoDotcode_SelectedIndexChanged);
					CmbMaskInfoDotcode_SelectItem (dc);
					SetDotcodeInMaskInfo (dc);
					this.CmbMaskInfoDotcode.SelectedIndexChanged += new EventHandler (CmbMaskInfoDotcode_SelectedIndexChanged);
				}
				else
				{
					CmbMaskInfoDotcode.SelectedIndex = -1;
				}
			}
			else if (dc != null)
			{
				// An ordinary registered entry only reloads the panel fields; nothing is written
				// until Save.
				SetDotcodeInMaskInfo (dc);
			}
		}

		private void CmbMaskInfoDotcode_SelectItem (DotCodeData dotcode)
		{
			if (dotcode == null)
			{
				this.CmbMaskInfoDotcode.SelectedIndex = -1;
			}
			else
			{
				// Linear search by key: with three items and a match at index 1, idx is 1; with no
				// match idx reaches Items.Count (3) and the selection is cleared to -1.
				int	idx = 0;
				foreach (Object objTmp in this.CmbMaskInfoDotcode.Items)
				{
					SuCombBoxItem	item = (SuCombBoxItem)objTmp;
					if (item.ValueStr == dotcode.GetKey ())
					{
						break;
					}
					idx ++;
				}
				this.CmbMaskInfoDotcode.SelectedIndex = (this.CmbMaskInfoDotcode.Items.Count == idx ? -1 : idx);
			}
		}
	}
}
