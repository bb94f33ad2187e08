/*
 * Edits one page's properties in a dialog: its name, rough sketch image and lock, page size, unit
 * and direction, and background dot code. SetData copies the caller's PageManager into a working
 * copy and fills the controls from it. The size, unit and direction handlers keep that copy and
 * the two number boxes in step, and GetPageSize writes the box values back in both millimetres and
 * inches. Those list and radio handlers are attached only through EventOn. On OK a duplicate-name
 * check runs first; the caller then reads the edited page through PageManager and the chosen image
 * through RoughPath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TalmeRia;

namespace PeltaTec
{
    public partial class PageForm : SuToolExForm
    {
        private const string TITLE = "";

        private int m_productNo;        // 製品No.
        private const int BACKGROUNDDOT_PRODUCT = 4;                // 背景ドットコード出力OKな製品No

        /** @name プロパティ 設定 フィールド */
        /*@{*/
        private PageManager m_pageMan;
        /// <summary>
        /// Read by BtnBackgroundSet_Click to pass the product to the background dot dialog. SetData
        /// takes its own product number argument for enabling that group and does not set this
        /// field.
        /// </summary>
        public int ProductNo
        {
            get { return m_productNo; }
            set { m_productNo = value; }
        }
        /// <summary>
        /// Returns the working copy built in SetData, not the object passed to it. It is null until
        /// SetData runs.
        /// </summary>
        public PageManager PageManager
        {
            get { return m_pageMan; }
        }

        private string m_projectName;
        private string m_projectPath;
        private string m_rougPath;
        /// <summary>
        /// Together with ProjectPath and PrjImageDir this forms the project image folder,
        /// ProjectPath\ProjectName\PrjImageDir, used when a rough sketch is chosen.
        /// </summary>
        public string ProjectName
        {
            set { m_projectName = value; }
        }
        /// <summary>
        /// Starts as an empty string from the constructor; it is also the starting folder of the
        /// file dialog.
        /// </summary>
        public string ProjectPath
        {
            set { m_projectPath = value; }
        }
        /// <summary>
        /// Null until a file is picked or Clear is pressed, because SetData does not fill it from
        /// the page. After OK it holds a new full path, an empty string after Clear, or null when
        /// the sketch was left untouched.
        /// </summary>
        public string RoughPath
        {
            get { return m_rougPath; }
        }

        /// <summary>
        /// The page name at SetData time. BtnOK_Click skips this entry in the name list, so keeping
        /// the old name is not reported as a duplicate.
        /// </summary>
        private string m_pageNameOrg;
        private ExCollection m_pageNameCol;
        /// <summary>
        /// Names of all pages, each cast to string in BtnOK_Click. It must be set before OK is
        /// pressed, since the check reads its Count.
        /// </summary>
        public ExCollection PageNameCol
        {
            set { m_pageNameCol = value; }
        }

        private string m_PrjImageDir;
        public string PrjImageDir
        {
            set { m_PrjImageDir = value; }
        }

        private ExCollection m_dotcodeCol;
        public ExCollection DotCodeCol
        {
            set { m_dotcodeCol = value; }
        }
        /*@}*/

        private int m_notSetIdx;
        private int m_mmIdx;                // ミリのインデックス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageForm()
        {
            InitializeComponent();

            // Both stay -1 until SetPageUnit finds the unit with Default 1 and SetPageSize finds
            // the size with NotSet 1. The handlers compare the list selections against them.
            m_notSetIdx = -1;
            m_mmIdx = -1;

            m_projectPath = "";

            //数字のみ入力できるように、基本クラスのPermitCharプロパティを設定
            char[] c = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.', ' ' };
            // Comma and space are let through as well as digits, so numbers typed with separators
            // are accepted.
            NboxPageH.PermitChar = c;
            NboxPageW.PermitChar = c;
            // Two decimal places to start with. CmbPageUnit_SelectedIndexChanged replaces this
            // with the format of the chosen unit.
            NboxPageH.Format = "{0:N2}";
            NboxPageW.Format = "{0:N2}";
        }

        private void PageForm_Load(object sender, EventArgs e)
        {
            // The size set next is far shorter than the designer's 360-high client area. The
            // background dot group at y 281 therefore lies outside the form, and the page setup
            // group at y 179 is mostly or fully cut off.
            ChangeCulture("TITLE_PAGE");
            //釣合い
            Size = new Size(280, 210);
        }

        /// <summary>
        /// ラフ画選択ボタンクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRoughSketch_Click(object sender, EventArgs e)
        {
            Program.G_appSetting.IsEvent = false;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "";
            dialog.InitialDirectory = m_projectPath;
            // The first filter entry, selected by FilterIndex 1, shows all four accepted types
            // together.
            dialog.Filter = Properties.Resources.STR_IMAGEFILTER + "(*.jpg;*.jpeg;*.bmp;*.pdf)|*.jpg;*.jpeg;*.bmp;*.pdf|JPG(*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP(*.bmp)|*.bmp|PDF(*.pdf)|*.pdf";
            dialog.FilterIndex = 1;
            dialog.Title = Properties.Resources.MSG_ROUGHSELECT;
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            dialog.RestoreDirectory = true;
            //存在しないファイルの名前が指定されたとき警告を表示する
            dialog.CheckFileExists = true;
            //存在しないパスが指定されたとき警告を表示する
            dialog.CheckPathExists = true;
            //複数の選択を不可とします
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The project image folder. Files already under it are used in place; other files
                // are copied into it.
                string imageDir = m_projectPath + "\\" + m_projectName + "\\" + m_PrjImageDir;

                List<String> outputPathes = new List<String>();

                // A PDF goes through ImportPdfForm, which is given imageDir and returns paths in
                // Outputs. Cancelling that dialog leaves the current sketch unchanged.
                if (Path.GetExtension(dialog.FileName).ToLower() == ".pdf")
                { 
                    //path select form
                    ImportPdfForm fmOut = new ImportPdfForm(dialog.FileName, imageDir, Program.G_appSetting.Language, false);
                    if (fmOut.ShowDialog() == DialogResult.OK)
                        outputPathes = fmOut.Outputs;
                    else
                        return;
                    
                }
                else if (dialog.FileName.IndexOf(imageDir) >= 0)
                {
                    // The check is a substring match on the full path, so a file anywhere below
                    // imageDir is kept where it is without copying.
                    outputPathes.Add(dialog.FileName);
                }
                else
                {
                    //プロジェクト画像フォルダに画像ファイルが存在しない場合は
                    //プロジェクトの画像フォルダにコピーして、ファイル名を変更（連番追加）する。
                    string s = imageDir + "\\" + Path.GetFileName(dialog.FileName);
                    // Name numbering: if photo.jpg exists, the first candidate tried is
                    // photo_2.jpg, then photo_3.jpg and so on, because idx is raised before each
                    // new name is built. Past 9999 an error is shown and nothing is copied.
                    int idx = 1;
                    while (File.Exists(s))
                    {
                        idx++;
                        if (idx > 9999)// 念のためにリミットを決めておく
                        {
                            MessageBox.Show(Properties.Resources.MSG_PROBLEM_FILE_NAME, Properties.Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        s = imageDir + "\\" + Path.GetFileNameWithoutExtension(dialog.FileName) + "_" + idx.ToString()   + Path.GetExtension(dialog.FileName);
                    }

                    // The target folder is created when it is missing, since File.Copy needs it to
                    // exist.
                    DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(s));
                    if (!Directory.Exists(dirInfo.FullName))
                    {
                        dirInfo.Create();
                    }

                    outputPathes.Add(s);
                    // The path chosen by the loop did not exist, so the overwrite flag does not
                    // come into play for it.
                    File.Copy(dialog.FileName, outputPathes[0], true);
                }

                // Only a single result is taken as the sketch. A PDF import returning several
                // paths, or none, leaves the current sketch and its text unchanged.
                if (outputPathes.Count == 1)
                {
                    m_rougPath = outputPathes[0];
                    // Shows the full path, whereas SetData shows only the file name of the
                    // existing sketch.
                    TxtRoughName.Text = m_rougPath;
                }
            }
        }

        /// <summary>
        /// ラフ画クリアボタンクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRoughClear_Click(object sender, EventArgs e)
        {
            // Empty string, not null, so after Clear RoughPath returns an empty string.
            TxtRoughName.Text = m_rougPath = "";
        }

        /// <summary>
        /// OKボタンクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            //*******************************************************************************
            //重複チェック
            bool isOverlap = false;
            // Example: with names A and B and original name A, keeping A passes because that entry
            // is skipped, while entering B is reported and the dialog stays open. The comparison
            // is exact and case-sensitive.
            for (int i = 0; i < m_pageNameCol.Count; i++)
            {
                string name = (string)m_pageNameCol[i];
                if (name == m_pageNameOrg)
                    continue;

                if (name == TxtPageName.Text)
                {
                    isOverlap = true;
                    break;
                }
            }
            if (isOverlap)
            {
                Program.G_appSetting.Msg_KeyOverlap("", "");
                return;
            }
            //*******************************************************************************
            
            // The checked name is the page's new name, which DisplayPageProperty reads back.
            m_pageMan.PageName = TxtPageName.Text;

            //ラフイメージのロック状態を、pageManagerにセットして、ロック状態を後のページ複写作成時に渡す様にする
            if (ChkLockRoughSketch.Checked)
            {
                m_pageMan.LockRoughImage = true;         
            }
            else
	        {
                m_pageMan.LockRoughImage = false;
	        }

            // Setting DialogResult makes ShowDialog return OK. This is reached only after the name
            // check passes.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CmbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the not-set entry leaves the boxes as typed. Any other entry loads its
            // millimetre size into the copy, using direction 1 for portrait or 2 otherwise, and
            // the boxes then show the copy's values in the current unit.
            if (CmbPageSize.SelectedIndex != m_notSetIdx)
            {
                int direction = 1;
                if (!RbPortrait.Checked)
                    direction = 2;

                PageSize pageSize = Program.G_appSetting.GetPageSize(CmbPageSize.SelectedIndex);
                if (pageSize != null)
                {
                    m_pageMan.SetPageSize(pageSize.Wmm, pageSize.Hmm, direction);
                    if (CmbPageUnit.SelectedIndex == m_mmIdx)
                    {
                        NboxPageW.SetValue(m_pageMan.PageWmm);
                        NboxPageH.SetValue(m_pageMan.PageHmm);
                    }
                    else
                    {
                        NboxPageW.SetValue(m_pageMan.PageWin);
                        NboxPageH.SetValue(m_pageMan.PageHin);
                    }
                }
            }

            // This runs even for the not-set entry, so the copy ends up holding the box values in
            // both units.
            GetPageSize();
        }

        private void CmbPageUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null unit ends the handler before anything changes.
            PageUnit pageUnit = Program.G_appSetting.GetPageUnit(CmbPageUnit.SelectedIndex);
            if (pageUnit == null)
                return;

            // Nothing is converted when the width box's suffix text already equals the unit's
            // display text.
            if (NboxPageW.AfterStr.Trim() == pageUnit.DispStr)
                return;

            NboxPageW.Format = pageUnit.FormatStr;
            NboxPageH.Format = pageUnit.FormatStr;
            LblPageUnitW.Text = pageUnit.DispStr;
            LblPageUnitH.Text = pageUnit.DispStr;

            double w = NboxPageW.Value;
            double h = NboxPageH.Value;

            // The unit index is stored in the copy before the values are converted.
            m_pageMan.PageUnit = CmbPageUnit.SelectedIndex;

            // The entry with Default 1 is the millimetre unit (see SetPageUnit), so switching to
            // it converts the boxes from inches, and switching to any other unit converts them
            // from millimetres. Example: 210 by 297 becomes mm2inch(210) by mm2inch(297).
            if (pageUnit.Default == 1)
            {
                w = Common.inch2mm(w);
                h = Common.inch2mm(h);
            }
            else
            {
                w = Common.mm2inch(w);
                h = Common.mm2inch(h);
            }

            NboxPageW.SetValue(w);
            NboxPageH.SetValue(h);

            GetPageSize();
        }


        private void PageSize_Leave(object sender, EventArgs e)
        {
            // This runs when either box loses focus. The typed size is converted to millimetres
            // and matched against the size table with the copy's direction. The size list follows
            // the match, falling back to the not-set entry when GetPageIndex returns -1.
            double w = NboxPageW.Value;
            double h = NboxPageH.Value;

            if (CmbPageUnit.SelectedIndex != m_mmIdx)
            {
                w = Common.inch2mm(w);
                h = Common.inch2mm(h);
            }

            int idx = Program.G_appSetting.GetPageIndex(w, h, m_pageMan.PageDirection);
            if (idx == -1)
                idx = m_notSetIdx;
            // With EventOn in force, this selection runs CmbPageSize_SelectedIndexChanged. The
            // boxes are rewritten with w and h afterwards.
            CmbPageSize.SelectedIndex = idx;

            // Converted back so the boxes show the unit selected in CmbPageUnit.
            if (CmbPageUnit.SelectedIndex != m_mmIdx)
            {
                w = Common.mm2inch(w);
                h = Common.mm2inch(h);
            }

            NboxPageW.SetValue(w);
            NboxPageH.SetValue(h);

            GetPageSize();

        }

        private void RbDirection_CheckedChanged(object sender, EventArgs e)
        {
            // Only RbPortrait is wired, and its CheckedChanged fires both when it is checked and
            // when it is unchecked, so checking Landscape also lands here.
            int direction = 1;
            if (!RbPortrait.Checked)
                direction = 2;

            PageSize pageSize = Program.G_appSetting.GetPageSize(CmbPageSize.SelectedIndex);
            if (pageSize != null && CmbPageSize.SelectedIndex != m_notSetIdx)
            {
                m_pageMan.SetPageSize(pageSize.Wmm, pageSize.Hmm, direction);
                if (CmbPageUnit.SelectedIndex == m_mmIdx)
                {
                    NboxPageW.SetValue(m_pageMan.PageWmm);
                    NboxPageH.SetValue(m_pageMan.PageHmm);
                }
                else
                {
                    NboxPageW.SetValue(m_pageMan.PageWin);
                    NboxPageH.SetValue(m_pageMan.PageHin);
                }
            }
            else
            {
                // For a custom size the two box values are swapped instead. Example: 100 by 150
                // becomes 150 by 100.
                double w = NboxPageW.Value;
                NboxPageW.SetValue(NboxPageH.Value);
                NboxPageH.SetValue(w);
            }

            GetPageSize();
        }

        /// <summary>
        /// 背景ドットコードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBackgroundSet_Click(object sender, EventArgs e)
        {
            // The dialog receives the copy's current code type and code; its results are written
            // back only on OK.
            BackDotcodeForm f = new BackDotcodeForm();
            f.Product = m_productNo;
            f.PageNo = m_pageMan.PageNo;
            f.PageName = m_pageMan.PageName;
            f.CodeType = m_pageMan.BackCodeType;
            f.Dotcode = m_pageMan.BackDotcode;
            f.SetData();
            // Owner is this form's own owner, not this form.
            f.Owner = this.Owner;
            if (f.ShowDialog() == DialogResult.OK)
            {
                m_pageMan.BackCodeType = f.CodeType;
                m_pageMan.BackDotcode = f.Dotcode;
                TxtBackgroundInfo.Text = m_pageMan.GetBackDotcodeInfo();
            }
        }

        /// <summary>
        /// 背景ドットコードクリアイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBackgroundClear_Click(object sender, EventArgs e)
        {
            // -1 in both fields is the cleared state that GetBackDotcodeInfo then describes.
            m_pageMan.BackCodeType = -1;
            m_pageMan.BackDotcode = -1;
            TxtBackgroundInfo.Text = m_pageMan.GetBackDotcodeInfo();
        }

        /// <summary>
        /// 各イベント取得
        /// </summary>
        public void EventOn()
        {
            // These handlers are not wired in the designer. Calling EventOn twice attaches each
            // handler twice, and EventOff removes one of each, because removal matches by target
            // and method.
            CmbPageSize.SelectedIndexChanged += new EventHandler(CmbPageSize_SelectedIndexChanged);
            CmbPageUnit.SelectedIndexChanged += new EventHandler(CmbPageUnit_SelectedIndexChanged);
            RbPortrait.CheckedChanged += new EventHandler(RbDirection_CheckedChanged);
        }

        public void EventOff()
        {
            CmbPageSize.SelectedIndexChanged -= new EventHandler(CmbPageSize_SelectedIndexChanged);
            CmbPageUnit.SelectedIndexChanged -= new EventHandler(CmbPageUnit_SelectedIndexChanged);
            RbPortrait.CheckedChanged -= new EventHandler(RbDirection_CheckedChanged);
        }

        /// <summary>
        /// データセットメソッド
        /// </summary>
        /// <param name="pageManager">ページマネージャー</param>
        /// <param name="productNo">製品No</param>
        public void SetData(PageManager pageManager, int productNo)
        {
            // A new object receives the edits, rather than the one passed in. The project fields
            // are set before Copy is called.
            m_pageMan = new PageManager();
            m_pageMan.PrjName = pageManager.PrjName;
            m_pageMan.PrjPath = pageManager.PrjPath;
            m_pageMan.PrjImageDir = pageManager.PrjImageDir;
            m_pageMan.PrjSoundDir = pageManager.PrjSoundDir;
            m_pageMan.Copy(pageManager);
            
            TxtPageNo.Text = pageManager.PageNo.ToString();

            TxtPageName.Text = pageManager.PageName;
            TxtRoughName.Text = Path.GetFileName(pageManager.RoughSketch);
            //最初に登録した名前取得
            m_pageMan.PageName = m_pageNameOrg=pageManager.PageName;

            // Units are set up first because m_mmIdx must be known before the boxes are filled
            // below. A negative stored index keeps each list's default.
            SetPageUnit(Program.G_appSetting.PageUnitCol, pageManager.PageUnit);
            SetPageSize(Program.G_appSetting.PageSizeCol, pageManager.PageSize);

            // The background dot group is enabled only for product 4. This test uses the argument,
            // while the Set button later passes ProductNo.
            if (productNo == BACKGROUNDDOT_PRODUCT)
            {
                GbBackgroundDot.Enabled = true;
            }
            else
            {
                GbBackgroundDot.Enabled = false;
            }
            TxtBackgroundInfo.Text = m_pageMan.GetBackDotcodeInfo();

            // Direction 2 checks Landscape; every other value, including 1, falls back to
            // Portrait. Both buttons are hidden in the designer.
            switch (pageManager.PageDirection)
            {
                case 1:
                default:
                    RbPortrait.Checked = true;
                    RbLandscape.Checked = false;
                    break;

                case 2:
                    RbPortrait.Checked = false;
                    RbLandscape.Checked = true;
                    break;
            }

            // The boxes are filled in the selected unit.
            if (CmbPageUnit.SelectedIndex == m_mmIdx)
            {
                NboxPageW.SetValue(pageManager.PageWmm);
                NboxPageH.SetValue(pageManager.PageHmm);
            }
            else
            {
                NboxPageW.SetValue(pageManager.PageWin);
                NboxPageH.SetValue(pageManager.PageHin);
            }

            if (pageManager.LockRoughImage)
            {
                ChkLockRoughSketch.Checked = true;
            }
            else
            {
                ChkLockRoughSketch.Checked = false;
            }
        }

        /// <summary>
        /// ページサイズ情報設定メソッド
        /// </summary>
        /// <param name="col">ページサイズ情報コレクション</param>
        /// <returns></returns>
        bool SetPageSize(ExCollection col)
        {
            // The list is cleared first, so a null or empty collection leaves it empty and returns
            // false.
            CmbPageSize.Items.Clear();
            if (col == null || col.Count <= 0)
                return false;

            int idx = 0;
            m_notSetIdx = -1;
            for (int i = 0; i < col.Count; i++)
            {
                PageSize size = (PageSize)col[i];
                CmbPageSize.Items.Add(size.Name);
                // When several entries carry Default 1 or NotSet 1, the last one wins, and with no
                // default the first entry is selected. Example: with entries 0, 1 and 2, Default
                // on 0 and NotSet on 2, idx is 0 and m_notSetIdx is 2.
                if (size.Default == 1)
                    idx = i;
                if (size.NotSet == 1)
                    m_notSetIdx = i;
            }

            CmbPageSize.SelectedIndex = idx;

            return true;
        }

        /// <summary>
        /// 指定したページサイズ情報セットメソッド
        /// </summary>
        /// <param name="col">ページサイズ情報コレクション</param>
        /// <param name="idx">選択番号</param>
        /// <returns></returns>
        bool SetPageSize(ExCollection col, int idx)
        {
            if (!SetPageSize(col))
                return false;

            // A negative index keeps the default chosen above.
            if (idx >= 0)
                CmbPageSize.SelectedIndex = idx;

            return true;
        }

        /// <summary>
        /// ページ単位情報メソッド
        /// </summary>
        /// <param name="col">ページ単位情報コレクション</param>
        /// <returns></returns>
        bool SetPageUnit(ExCollection col)
        {
            CmbPageUnit.Items.Clear();
            if (col == null || col.Count <= 0)
                return false;

            int idx = 0;
            for (int i = 0; i < col.Count; i++)
            {
                PageUnit unit = (PageUnit)col[i];
                CmbPageUnit.Items.Add(unit.Name);
                // m_mmIdx comes from the unit with Default 1, which the handlers treat as
                // millimetres. It is not reset here, so without such a unit it keeps its earlier
                // value.
                if (unit.Default == 1)
                {
                    idx = i;
                    m_mmIdx = i;
                }
            }
            CmbPageUnit.SelectedIndex = idx;

            return true;
        }

        /// <summary>
        /// 指定したページ単位情報セットメソッド
        /// </summary>
        /// <param name="col">ページ単位情報コレクション</param>
        /// <param name="idx">選択番号</param>
        /// <returns></returns>
        bool SetPageUnit(ExCollection col, int idx)
        {
            if (!SetPageUnit(col))
                return false;

            if (idx >= 0)
            {
                // idx must be a valid position in col, since the entry is read before the list
                // selection is set.
                PageUnit unit = (PageUnit)col[idx];

                if (col == null)
                    return false;

                CmbPageUnit.SelectedIndex = idx;
            }

            return true;
        }


        /// <summary>
        /// ページサイズ取得メソッド
        /// </summary>
        void GetPageSize()
        {
            double w = NboxPageW.Value;
            double h = NboxPageH.Value;

            // Index 0 is the unit treated as millimetres here; in the handlers that role is played
            // by m_mmIdx. Both units are stored on every call. Example: 210 in mm mode stores
            // PageWmm 210 and PageWin mm2inch(210).
            if (CmbPageUnit.SelectedIndex == 0)
            {
                m_pageMan.PageWmm = w;
                m_pageMan.PageHmm = h;

                m_pageMan.PageWin = Common.mm2inch(w);
                m_pageMan.PageHin = Common.mm2inch(h);
            }
            else
            {
                m_pageMan.PageWin = w;
                m_pageMan.PageHin = h;

                m_pageMan.PageWmm = Common.inch2mm(w);
                m_pageMan.PageHmm = Common.inch2mm(h);
            }
        }
    }
}
