/*
 * Edits a working copy of a ProjectManager through a dialog. SetDataFromProject copies the
 * caller's project into m_prjMan and fills the controls. The page-size, unit and orientation
 * handlers recompute the width and height boxes, and GetPageSize writes the shown values back into
 * m_prjMan in both millimetres and inches. Those three handlers are not wired by the designer, so
 * they run only after EventOn. On OK, SetNewProject copies the controls into m_prjMan and
 * validates it; the caller reads the result through NewPrjMan. SetDataFromProject must run before
 * the form is shown, because every handler dereferences m_prjMan.
 */
using System;
using System.Windows.Forms;
using TalmeRia;
using PeltaTec.Properties;

namespace PeltaTec
{
    public partial class NewPrjForm : SuToolExForm
    {
        private const string TITLE = "";
        private const string SIZE_GB = "GB";
        private const string SIZE_MB = "MB";
        /// <summary>
        /// Resource tag passed to ChangeCulture when the form loads. An empty value means the
        /// default "TITLE_NEWPRJ" tag is used.
        /// </summary>
        private string m_titleRsc;
        /// <summary>
        /// Working copy created by SetDataFromProject and filled by SetNewProject. It stays null
        /// until SetDataFromProject runs.
        /// </summary>
        private TalmeRia.ProjectManager m_prjMan;
        /// <summary>
        /// Index of the page-size entry whose NotSet flag is 1, or -1 when the collection has none.
        /// Selecting this entry means the width and height come from the boxes, not from the table.
        /// </summary>
        int m_notSetIdx;
        /// <summary>
        /// Index of the page unit whose Default flag is 1. Handlers compare
        /// CmbPageUnit.SelectedIndex against it to choose between millimetre and inch values.
        /// </summary>
        int m_mmIdx;

        public string TitleRscTag
        {
            set
            {
                m_titleRsc = value;
            }
        }

        public ProjectManager NewPrjMan
        {
            get
            {
                return m_prjMan;
            }
        }

        /// <summary>
        /// Runs InitializeComponent first so the number boxes exist before their permitted
        /// characters and formats are set. The page boxes use two decimals, while the book code is
        /// shown as a plain number.
        /// </summary>
        public NewPrjForm() :   
            base()
        {
            InitializeComponent();

            m_common = new Common();

            // TextBox、NumerTextBoxの入力可能文字を制限。
            char[] charPermit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.', ' ' };
            NboxPageW.PermitChar = charPermit;
            NboxPageH.PermitChar = charPermit;

            NboxPageW.Format = "{0:N2}";
            NboxPageH.Format = "{0:N2}";
            NboxBook.PermitChar = charPermit;
            NboxBook.Format = "{0}";

            m_notSetIdx = -1;

            m_titleRsc = "";
        }

        /// <summary>
        /// ChangeCulture receives either the tag set through TitleRscTag or the default tag, so
        /// TitleRscTag only has an effect if it is set before the form loads.
        /// </summary>
        private void NewPrjForm_Load(object sender, EventArgs e)
        {
            if (m_titleRsc.Length == 0)
            {
                ChangeCulture("TITLE_NEWPRJ");
            }
            else
            {
                ChangeCulture(m_titleRsc);
            }

            // Check product licence
            // Multiple dotcode
            CboxPrjMulti.Enabled = Program.G_appSetting.UserLicense.MultipleDotcode;
            // The checkbox and the settings button are enabled only when the user licence grants
            // multiple dotcode, but the values filled in by SetDataFromProject are kept either
            // way.
            BtnNewPrjMulti.Enabled = Program.G_appSetting.UserLicense.MultipleDotcode;
        }

        /// <summary>
        /// Passes m_prjMan itself to SetNewProject, so that object is updated even when validation
        /// fails.
        /// </summary>
        private void BtnNewPrjOk_Click(object sender, EventArgs e)
        {
            int errNo = 0;
            if (SetNewProject(m_prjMan, ref errNo))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string GM_msg = "";
                // Codes 1 to 3 come from ProjectManager.CheckParams. Any other non-zero code, or
                // an exception inside SetNewProject, which leaves errNo at 0, shows a message with
                // empty text.
                switch (errNo)
                {
                    case 1:
                        GM_msg = "No project name";
                        break;

                    case 2:
                        GM_msg = "No project path";
                        break;

                    case 3:
                        GM_msg = "No target product";
                        break;
                }
                Program.G_appSetting.Msg_Infomation("", GM_msg);
            }
        }

        private void BtnNewPrjCancel_Click(object sender, EventArgs e)
        {

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Attached only by EventOn. For a table entry, it asks m_prjMan to set the size for the
        /// chosen orientation (1 portrait, 2 landscape) and shows the result in the current unit.
        /// For the not-set entry, the boxes are left as they are. Either way, GetPageSize stores
        /// the shown values.
        /// </summary>
        private void CmbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (CmbPageSize.SelectedIndex != m_notSetIdx)
            {
                int dir = 1;   //縦倍
                if (RbPortrait.Checked != true)
                {
                    dir = 2;    //横倍          
                }
                PageSize pSize = Program.G_appSetting.GetPageSize(CmbPageSize.SelectedIndex);
                if (pSize != null)
                {
                    m_prjMan.SetPageSize(pSize.Wmm, pSize.Hmm, dir, m_prjMan.PageMultipleDotcode);

                    if (CmbPageUnit.SelectedIndex == m_mmIdx)
                    {
                        //mm
                        NboxPageW.SetValue(m_prjMan.PageWmm);
                        NboxPageH.SetValue(m_prjMan.PageHmm);
                    }
                    else
                    {
                        //inch
                        NboxPageW.SetValue(m_prjMan.PageWin);
                        NboxPageH.SetValue(m_prjMan.PageHin);
                    }
                }
            }
            GetPageSize();
        }

        /// <summary>
        /// Attached only to RbPortrait, but it still runs when landscape is chosen, because the two
        /// buttons share a group box and clicking one unchecks the other. Standard sizes are
        /// recomputed from the table. Otherwise the two boxes are swapped, so 210 by 297 becomes
        /// 297 by 210.
        /// </summary>
        private void RbDirection_CheckedChanged(object sender, EventArgs e)
        {
            int dir = 1;   //縦倍
            if (RbPortrait.Checked != true)
            {
                dir = 2;    //横倍          
            }
            PageSize pSize = Program.G_appSetting.GetPageSize(CmbPageSize.SelectedIndex);
            if ((pSize != null)&&(CmbPageSize.SelectedIndex != m_notSetIdx))
            {
                m_prjMan.SetPageSize(pSize.Wmm, pSize.Hmm, dir, m_prjMan.PageMultipleDotcode);
                if (CmbPageUnit.SelectedIndex == m_mmIdx)
                {
                    //mm
                    NboxPageW.SetValue(m_prjMan.PageWmm);
                    NboxPageH.SetValue(m_prjMan.PageHmm);
                }
                else
                {
                    //inch
                    NboxPageW.SetValue(m_prjMan.PageWin);
                    NboxPageH.SetValue(m_prjMan.PageHin);
                }
            }
            else
            {
                double tmpD = NboxPageW.Value;
                NboxPageW.SetValue(NboxPageH.Value);
                NboxPageH.SetValue(tmpD);
            }
            GetPageSize();
        }

        /// <summary>
        /// Runs when either page box loses focus. It converts the typed size to millimetres, looks
        /// for a matching table entry for the current orientation, and selects it or the not-set
        /// entry. If m_notSetIdx is -1, the combo ends up with no selection.
        /// </summary>
        private void PageSize_Leave(object sender, EventArgs e)
        {
            double W = NboxPageW.Value;
            double H = NboxPageH.Value;
            if (CmbPageUnit.SelectedIndex != m_mmIdx) //inch
            {
                W = TalmeRia.Common.inch2mm(W);
                H = TalmeRia.Common.inch2mm(H);
            }

            int idx = Program.G_appSetting.GetPageIndex(W, H, m_prjMan.PageDirection);
            if (idx == -1)
            {
                idx = m_notSetIdx;
            }
            // With events on, this selection can run CmbPageSize_SelectedIndexChanged and
            // overwrite the boxes from the table. The two SetValue calls below then put back the
            // typed values converted to the display unit.
            this.CmbPageSize.SelectedIndex = idx;
            if (CmbPageUnit.SelectedIndex != m_mmIdx) //inch
            {
                W = TalmeRia.Common.mm2inch(W);
                H = TalmeRia.Common.mm2inch(H);
            }
            NboxPageW.SetValue(W);
            NboxPageH.SetValue(H);
            GetPageSize();
        }

        /// <summary>
        /// Returns early if the unit is unknown, or if the width box's suffix already shows this
        /// unit's display string.
        /// </summary>
        private void CmbPageUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageUnit punit = Program.G_appSetting.GetPageUnit(CmbPageUnit.SelectedIndex);
            if (punit == null)
            {
                return;
            }

            if (NboxPageW.AfterStr.Trim() == punit.DispStr)
            {
                return;
            }

            NboxPageW.Format = punit.FormatStr;
            NboxPageH.Format = punit.FormatStr;
            LblPageUnitW.Text = punit.DispStr;
            LblPageUnitH.Text = punit.DispStr;

            double W = NboxPageW.Value;
            double H = NboxPageH.Value;

            m_prjMan.PageUnit = CmbPageUnit.SelectedIndex;

            // The unit whose Default flag is 1 is treated as millimetres. Switching to it converts
            // the current values from inches, and switching to any other unit converts them from
            // millimetres.
            if (punit.Default == 1)   //Inch --> mm
            {
                W = TalmeRia.Common.inch2mm(W);
                H = TalmeRia.Common.inch2mm(H);
            }
            else //mm --> inch
            {
                W = TalmeRia.Common.mm2inch(W);
                H = TalmeRia.Common.mm2inch(H);
            }
            NboxPageW.SetValue(W);
            NboxPageH.SetValue(H);

            GetPageSize();
        }

        /// <summary>
        /// TxtPrjLocation is read-only, so this dialog is the only way the user can change the
        /// location. The text changes only when the dialog returns OK.
        /// </summary>
        private void BtnNewPrjSele_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdlg = new FolderBrowserDialog();
            fdlg.Description = Resources.MSG_SELECTFOLDER;
            fdlg.RootFolder = System.Environment.SpecialFolder.Desktop;
            fdlg.SelectedPath = TxtPrjLocation.Text;
            fdlg.ShowNewFolderButton = true;

            if (fdlg.ShowDialog(this) == DialogResult.OK)
            {
                TxtPrjLocation.Text = fdlg.SelectedPath;
            }
        }

        /// <summary>
        /// Parses BlockType such as "6X8" by lower-casing it and splitting at the first "x", giving
        /// 6 and 8. Without an "x" the block stays 4 by 4, and any exception (a null BlockType or a
        /// bad number) also resets it to 4 by 4.
        /// </summary>
        private void BtnNewPrjMulti_Click(object sender, EventArgs e)
        {
            // Multiple Dotcode Setting.
            int[] block = { 4, 4 };
            try
            {
                string tmpsv;
                tmpsv = m_prjMan.BlockType.ToLower();
                int p = tmpsv.IndexOf("x");
                if (p >= 0)
                {
                    block[0] = m_common.ParseInt(tmpsv.Substring(0, p));
                    block[1] = m_common.ParseInt(tmpsv.Substring(p + 1));
                }
            }
            catch
            {
                block[0] = 4;
                block[1] = 4;
            }

            // A licence with a unique-code pattern above zero uses that pattern. Otherwise the
            // free-code pattern is used.
            int Pattern = -1;
            if (Program.G_appSetting.UserLicense.UniquecodePattern > 0)
            {
                Pattern = (int)Program.G_appSetting.UserLicense.UniquecodePattern;
            }
            else
            {
                Pattern = (int)Program.G_appSetting.UserLicense.FreecodePattern;
            }

            MultipleDotForm frm = new MultipleDotForm();
            frm.Pattern = Pattern;
            frm.Block = block;
            frm.TurnRight = TxtPrjMulti2.Text;
            frm.Table = TxtPrjMulti1.Text;
            frm.EnableMultipleDotcode = CboxPrjMulti.Checked;
            // The dialog's results are copied back into the three controls only on OK. They reach
            // the project later, in SetNewProject.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CboxPrjMulti.Checked = frm.EnableMultipleDotcode;
                TxtPrjMulti1.Text = frm.Table;
                TxtPrjMulti2.Text = frm.TurnRight;
            }
        }

        /// <summary>
        /// The book code box is editable only when the selected product's name is "G-Talk3". This
        /// also runs when SetProducts sets the selection, because the designer wires this handler.
        /// </summary>
        private void CmbProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            TalmeRia.SuCombBoxItem cbi = (TalmeRia.SuCombBoxItem)CmbProducts.SelectedItem;
            Product prd = Program.G_appSetting.GetProduct((int)cbi.ID);
            if (prd == null)
            {
                return;
            }
            // For GT-3 Sample set
            if (prd.Name.Equals("G-Talk3"))
            {
                NboxBook.ReadOnly = false;
            }
            else
            {
                NboxBook.ReadOnly = true;
            }
        }

        /// <summary>
        /// Checks a typed book code for the "G-Talk3" product only. When the settings show codes in
        /// their non-relative form, the value is first converted to the relative code that
        /// CheckDotcode is given. A rejected value is replaced by m_prjMan.BookCode, shown in the
        /// same form the box uses. An accepted value is left as typed.
        /// </summary>
        private void NboxBook_Leave(object sender, EventArgs e)
        {
            // Truth value to relative value
            // Find product
            TalmeRia.SuCombBoxItem cbi = (TalmeRia.SuCombBoxItem)CmbProducts.SelectedItem;
            Product prd = Program.G_appSetting.GetProduct((int)cbi.ID);
            if (prd == null)
            {
                return;
            }
            // For GT-3 Sample set
            if (prd.Name.Equals("G-Talk3"))
            {
                long tmpL = (long)NboxBook.Value;
                if (!Program.G_appSetting.IsRelativeDotcode)
                {
                    tmpL = Program.G_appSetting.UserLicense.GetRelativeDotCode(1, tmpL);
                }
                if (!Program.G_appSetting.CheckDotcode(1, tmpL, prd.ID))
                {
                    if (Program.G_appSetting.IsRelativeDotcode)
                    {
                        NboxBook.SetValue(m_prjMan.BookCode);
                    }
                    else
                    {
                        NboxBook.SetValue(Program.G_appSetting.UserLicense.GetTruthDotCode(1, m_prjMan.BookCode));
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Each call to EventOn should be matched by one call to EventOff. Removal works with a new
        /// delegate because delegates compare by target and method, but calling EventOn twice makes
        /// each handler run twice.
        /// </summary>
        public void EventOn()
        {
            this.CmbPageSize.SelectedIndexChanged += new System.EventHandler(this.CmbPageSize_SelectedIndexChanged);
            this.CmbPageUnit.SelectedIndexChanged += new System.EventHandler(this.CmbPageUnit_SelectedIndexChanged);
            this.RbPortrait.CheckedChanged += new System.EventHandler(this.RbDirection_CheckedChanged);
        }

        public void EventOff()
        {
            this.CmbPageSize.SelectedIndexChanged -= new System.EventHandler(this.CmbPageSize_SelectedIndexChanged);
            this.CmbPageUnit.SelectedIndexChanged -= new System.EventHandler(this.CmbPageUnit_SelectedIndexChanged);
            this.RbPortrait.CheckedChanged -= new System.EventHandler(this.RbDirection_CheckedChanged);
        }
        /// <summary>
        /// Fills unit before size before product, so m_mmIdx and m_notSetIdx are set before any
        /// page handler can read them. Direction 2 selects landscape, and any other value selects
        /// portrait.
        /// </summary>
        public void SetDataFromProject(ProjectManager prj, bool newPrj)
        {
            m_prjMan = new ProjectManager();
            m_prjMan.Copy(prj);

            this.TxtPrjName.Text = prj.Name;
            this.TxtPrjLocation.Text = prj.Path;
            SetPageUnit(Program.G_appSetting.PageUnitCol, prj.PageUnit);
            SetPageSize(Program.G_appSetting.PageSizeCol, prj.PageSize);
            SetProducts(Program.G_appSetting.ProductCol, prj.ProductNo);
            switch (prj.PageDirection)
            {
                case 1:
                default:
                    this.RbPortrait.Checked = true;
                    this.RbLandscape.Checked = false;
                    break;

                case 2:
                    this.RbPortrait.Checked = false;
                    this.RbLandscape.Checked = true;
                    break;
            }

            // Only an existing project's width and height are loaded into the boxes. A new project
            // keeps whatever the boxes already hold. PageUnit 1 selects the inch values.
            if (!newPrj) //Projectから作る時
            {
                if (prj.PageUnit == 1)
                {
                    this.NboxPageW.SetValue(prj.PageWin);
                    this.NboxPageH.SetValue(prj.PageHin);
                }
                else
                {
                    this.NboxPageW.SetValue(prj.PageWmm);
                    this.NboxPageH.SetValue(prj.PageHmm);
                }
            }
            // In relative mode the stored book code is shown directly. Otherwise it is converted
            // to its non-relative form for display, and SetNewProject converts it back.
            if (Program.G_appSetting.IsRelativeDotcode)
            {
                NboxBook.SetValue(prj.BookCode);
            }
            else
            {
                NboxBook.SetValue(Program.G_appSetting.UserLicense.GetTruthDotCode(1, prj.BookCode));
            }
            // Multiple dotcode
            CboxPrjMulti.Checked = prj.PageMultipleDotcode;
            TxtPrjMulti1.Text = prj.PageMultiTable;
            TxtPrjMulti2.Text = prj.PageMultiTurnRight;

        }

        /// <summary>
        /// 新規プロジェクト情報をセット
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="errNo"></param>
        /// <returns></returns>
        private bool SetNewProject(ProjectManager pm, ref int errNo)
        {
            try
            {

                pm.Name = this.TxtPrjName.Text;
                pm.Path = this.TxtPrjLocation.Text;
                // Page size and unit are stored as combo indexes, so they depend on the order of
                // the settings collections.
                pm.PageSize = this.CmbPageSize.SelectedIndex;
                pm.PageUnit = this.CmbPageUnit.SelectedIndex;
                if (this.RbPortrait.Checked == true)
                {
                    pm.PageDirection = 1;
                }
                else
                {
                    pm.PageDirection = 2;
                }

                // The dimensions come from m_prjMan, which GetPageSize updates after every page
                // edit, rather than from re-reading the boxes.
                pm.PageWmm = m_prjMan.PageWmm;
                pm.PageHmm = m_prjMan.PageHmm;
                pm.PageWin = m_prjMan.PageWin;
                pm.PageHin = m_prjMan.PageHin;

                pm.SoundNum = 0; // 音声ファイルは0固定

                // Product
                TalmeRia.SuCombBoxItem cbi = (TalmeRia.SuCombBoxItem)CmbProducts.SelectedItem;
                Product prd = Program.G_appSetting.GetProduct((int)cbi.ID);
                // If no product matches the selected item's ID, ProductNo and BookCode keep their
                // previous values.
                if (prd != null)
                {
                    pm.ProductNo = prd.ID;
                    if (Program.G_appSetting.IsRelativeDotcode)
                    {
                        pm.BookCode = (long)NboxBook.Value;
                    }
                    else
                    {
                        pm.BookCode = Program.G_appSetting.UserLicense.GetRelativeDotCode(1, (long)NboxBook.Value);
                    }
                }
                pm.Target = 2; // PC(G)
                pm.MaxSize = 0;

                // Multiple dotcode
                {
                    pm.PageMultipleDotcode = CboxPrjMulti.Checked;
                    pm.PageMultiTable = TxtPrjMulti1.Text;
                    pm.PageMultiTurnRight = TxtPrjMulti2.Text;
                }
                // errNo is reset so that a passing check leaves 0. CheckParams sets the code that
                // BtnNewPrjOk_Click turns into a message.
                errNo = 0;
                if (!pm.CheckParams(ref errNo))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                pm = null;
                return false;
            }
        }

        /// <summary>
        /// Lists only products the licence allows. It selects the first allowed product whose
        /// Default flag is 1, or index 0 when none is marked. It returns false, leaving the combo
        /// empty, when the collection is null or empty.
        /// </summary>
        private bool SetProducts(ExCollection col)
        {
            this.CmbProducts.Items.Clear();
            if (col == null || col.Count <= 0)
            {
                return false;
            }
            int result = 0;
            int count = 0;
            for (int i = 0; i < col.Count; i++)
            {
                Product prd = ((Product)col[i]);
                if (Program.G_appSetting.UserLicense.IsProductLicense(prd.ID))
                {
                    this.CmbProducts.Items.Add(new SuCombBoxItem(prd.ID, prd.Name, prd.Default, 0, ""));
                    if ((prd.Default == 1) && (result == 0))
                    {
                        result = count;
                    }
                    count++;
                }
            }
            this.CmbProducts.SelectedIndex = result;
            return true;
        }

        /// <summary>
        /// Selects the item whose ID equals value. If none matches, the default selection made by
        /// the overload stays.
        /// </summary>
        private bool SetProducts(ExCollection col, int value)
        {
            if (!SetProducts(col))
            {
                return false;
            }
            int cnt = this.CmbProducts.SelectedIndex;
            for (int i = 0; i < this.CmbProducts.Items.Count; i++)
            {
                SuCombBoxItem cbi = (SuCombBoxItem)this.CmbProducts.Items[i];
                if (cbi.ID == value)
                {
                    cnt = i;
                    break;
                }
            }
            this.CmbProducts.SelectedIndex = cnt;
            return true;
        }

        /// <summary>
        /// Adds every entry's name in collection order. When several entries are flagged, the last
        /// default and the last not-set entry win.
        /// </summary>
        private bool SetPageSize(ExCollection col)
        {
            this.CmbPageSize.Items.Clear();
            if ((col == null) || (col.Count <= 0))
            {
                return false;
            }
            int result = 0;
            m_notSetIdx = -1;
            for (int i = 0; i < col.Count; i++)
            {
                PageSize pgSize = (PageSize)col[i];
                CmbPageSize.Items.Add(pgSize.Name);
                if (pgSize.Default == 1)
                {
                    result = i;
                }
                if (pgSize.NotSet == 1)
                {
                    m_notSetIdx = i;
                }

            }
            this.CmbPageSize.SelectedIndex = result;
            return true;
        }

        /// <summary>
        /// A negative idx keeps the default entry. Setting SelectedIndex here does not recompute
        /// the boxes unless EventOn was already called.
        /// </summary>
        private bool SetPageSize(ExCollection col, int idx)
        {
            if (!SetPageSize(col))
            {
                return false;
            }
            if (idx < 0)
            {
                return true;
            }
            CmbPageSize.SelectedIndex = idx;
            return true;
        }

        /// <summary>
        /// m_mmIdx becomes the index of the last unit whose Default flag is 1, which every handler
        /// treats as millimetres.
        /// </summary>
        private bool SetPageUnit(ExCollection col)
        {
            this.CmbPageUnit.Items.Clear();
            if ((col == null) || (col.Count <= 0))
            {
                return false;
            }
            int result = 0;
            for (int i = 0; i < col.Count; i++)
            {
                PageUnit unit = (PageUnit)col[i];
                this.CmbPageUnit.Items.Add(unit.Name);
                if (unit.Default == 1)
                {
                    result = i;
                    m_mmIdx = i;
                }
            }
            this.CmbPageUnit.SelectedIndex = result;
            return true;
        }

        /// <summary>
        /// Fills the list like the overload above, but only a null collection returns false. An idx
        /// that is non-negative and differs from the default replaces the default selection.
        /// </summary>
        private bool SetPageUnit(ExCollection col, int idx)
        {
            CmbPageUnit.Items.Clear();
            if (col == null)
            {
                return false;
            }
            int result = 0;
            for (int i = 0; i < col.Count; i++)
            {
                PageUnit unit = (PageUnit)col[i];
                this.CmbPageUnit.Items.Add(unit.Name);
                if (unit.Default == 1)
                {
                    result = i;
                    m_mmIdx = i;
                }
            }
            if ((idx >= 0)&&(idx != result))
            { 
                PageUnit unit = (PageUnit)col[idx];
                result = idx;
                string disp = unit.DispStr;
            }
            this.CmbPageUnit.SelectedIndex = result;
            return true;
        }

        /// <summary>
        /// Locks the name, location, folder button and product combo. The page, multiple-dotcode
        /// and book-code controls keep their current state.
        /// </summary>
        public void SetProperty()
        {
            this.TxtPrjName.ReadOnly = true;
            this.TxtPrjLocation.ReadOnly = true;
            this.BtnNewPrjSele.Enabled = false;
            this.CmbProducts.Enabled = false;
        }

        /// <summary>
        /// 定形サイズ情報取得
        /// </summary>
        private void GetPageSize()
        {
            // Treats unit index 0 as millimetres. It stores the shown values in that unit and
            // their conversions in the other, so all four dimensions in m_prjMan stay consistent.
            double W = NboxPageW.Value;
            double H = NboxPageH.Value;
            if (CmbPageUnit.SelectedIndex == 0) //mm
            {
                m_prjMan.PageWmm = W;
                m_prjMan.PageHmm = H;
                m_prjMan.PageWin = TalmeRia.Common.mm2inch(W);
                m_prjMan.PageHin = TalmeRia.Common.mm2inch(H);
            }
            else //inch
            {
                m_prjMan.PageWin = W;
                m_prjMan.PageHin = H;
                m_prjMan.PageWmm = TalmeRia.Common.inch2mm(W);
                m_prjMan.PageHmm = TalmeRia.Common.inch2mm(H);
            }
        }

    }
}
