/*
 * Sets up and maintains the main form's docking panels, menus, combo boxes and tooltips, and
 * switches which controls can be used in each project state. Init builds dockMan around SubPanel,
 * attaches six panels, adds one Window menu entry per float box (tagged with that box), creates
 * projectMan, fills the view-ratio and dotcode combo boxes, and applies the starting state through
 * SetCtrlEnable and SetMode. SetAllCtrlEnable uses LabelProgressWindow.Text as a scratch string of
 * '0'/'1' flags: disabling records which Window entries were checked and hides the panels, and
 * enabling reshows them from those flags. ChangeCulture sets the thread's UI culture, then
 * relabels the title, float boxes, Tag-keyed controls, list columns, tooltips and menus from the
 * resources. It dereferences projectMan and m_toolTip, which Init creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text;
using ImageMagick;
using PeltaTec;
using PeltaTec.Properties;
using TalmeRia;
using TalmeRia.Docking;

namespace PeltaTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 컨트롤 Enable 절환 메소드
        /// </summary>
        private void SetAllCtrlEnable(Boolean enable)
        {
            // i walks the characters of the flag string; j walks the Window menu's drop-down items
            // when the flags are recorded.
            int i, j;
            ToolStripMenuItem item;

            //Bar를 정상적으로 표시 처리
            if (enable == true)
            {
                // Replays the flags written by the disable branch below: character i belongs to
                // the i-th non-separator Window entry, and a '1' reshows the panel this switch
                // maps to position i. The mapping is fixed here, so it depends on the Window
                // menu's order; positions 0–2 have no case and reshow nothing. Example: "0001001"
                // reshows PanelPage (position 3) and PanelMaskList (position 6). With an empty
                // string the loop does nothing.
                for (i = 0; i < this.LabelProgressWindow.Text.Length; i++)
                {
                    if (this.LabelProgressWindow.Text[i] == '1')
                    {
                        switch (i)
                        {
                            case 3: dockMan.Show(PanelPage); break;
                            case 4: dockMan.Show(PanelMaskInfo); break;
                            case 5: dockMan.Show(PanelContentsLink); break;
                            case 6: dockMan.Show(PanelMaskList); break;
                            case 7: dockMan.Show(PanelDotList); break;
                            case 8: dockMan.Show(PanelConvertDotcode); break;
                        }
                    }
                }

                // The flags are consumed once, so a second enable with no disable in between
                // reshows no panels.
                LabelProgressWindow.Text = String.Empty;
            }

            // Enabling forces edit mode and disabling forces preview mode, before the controls
            // themselves are switched.
            if (enable == true)
            {
                //편집모드로 강제 변경
                SetMode(PRJ_STATUS_EDIT);
            }
            else
            {
                //미리보기모드로 강제 변경
                SetMode(PRJ_STATUS_PREVIEW);
            }
            this.CmbViewRatio.Enabled = enable;

            // Only the direct children of these three panels are switched; the panels themselves
            // keep their own Enabled value.
            AllCtrlEnableSub(this.PanelControl, enable);
            AllCtrlEnableSub(this.PanelTools, enable);
            AllCtrlEnableSub(this.PanelToolbox, enable);

            //메뉴 바
            foreach (ToolStripMenuItem subItem in this.MainMenuStrip.Items)
            {
                // Switches every drop-down entry under each top-level menu, recursively, while the
                // top-level headers stay as they are.
                AllMenuEnableSub(subItem, enable);
            }

            //Bar 일시 표시
            if (enable == false)
            {
                // Cleared first so the string holds exactly one character per non-separator Window
                // entry from this pass only.
                LabelProgressWindow.Text = String.Empty;

                foreach (ToolStripMenuItem subItem in this.MainMenuStrip.Items)
                {
                    // The Window menu is found by comparing its display text with the MENU_WINDOW
                    // resource string for the current culture; if no header matches, no flags are
                    // recorded and the next enable reshows nothing.
                    if (subItem.Text == PeltaTec.Properties.Resources.MENU_WINDOW)
                    {
                        for(j=0; j < subItem.DropDownItems.Count; j++)
                        {
                            // Separators are skipped so that they take no flag position and never
                            // reach the cast below. Any other non-menu item here would make that
                            // cast throw.
                            if (subItem.DropDownItems[j].GetType() == typeof(ToolStripSeparator))
                            {
                                continue;
                            }

                            item = (ToolStripMenuItem)subItem.DropDownItems[j];
                            // A checked entry records '1' and any other records '0', in the same
                            // order the enable branch reads them back.
                            if (item.Checked == true)
                            {
                                LabelProgressWindow.Text += "1";
                            }
                            else
                            {
                                LabelProgressWindow.Text += "0";
                            }
                        }
                    }
                }

                // After the state is recorded, all six docked panels are hidden whatever their
                // flags were.
                dockMan.Hide(PanelMaskList);
                dockMan.Hide(PanelDotList);
                dockMan.Hide(PanelMaskInfo);
                dockMan.Hide(PanelPage);
                dockMan.Hide(PanelContentsLink);
                dockMan.Hide(PanelConvertDotcode);
            }
        }
        
        /// <summary>
        /// 폼 초기 설정
        /// </summary>
        private void Init()
        {
            // SubPanel starts hidden, and the DockManager is built from the form and SubPanel
            // before any panel is attached to it.
            SubPanel.Visible = false;
            this.dockMan = new DockManager(this, SubPanel);

            LabelPage.Text = PeltaTec.Properties.Resources.TITLE_PAGEFORM;
            // Each Attach registers a panel with its caption label and splitter and returns its
            // float box. All six boxes share floatBox_Docking, and each caption is set from
            // resources before its Attach call.
            IFloatBox floatBox = dockMan.Attach(PanelPage, LabelPage, SplitterPage);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            LabelMaskInfo.Text = PeltaTec.Properties.Resources.TITLE_MASKINFOFORM;
            floatBox = dockMan.Attach(PanelMaskInfo, LabelMaskInfo, SplitterMaskInfo);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            LabelContentsLink.Text = PeltaTec.Properties.Resources.TITLE_CONTENTSLINK;
            floatBox = dockMan.Attach(PanelContentsLink, LabelContentsLink, SplitterContentsLink);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            LabelMaskList.Text = PeltaTec.Properties.Resources.TITLE_MASKLIST;
            floatBox = dockMan.Attach(PanelMaskList, LabelMaskList, SplitterMaskList);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            LabelDotList.Text = PeltaTec.Properties.Resources.TITLE_DOTLIST;
            floatBox = dockMan.Attach(PanelDotList, LabelDotList, SplitterDotList);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            LabelConvertDotcode.Text = PeltaTec.Properties.Resources.TITLE_CONVERTDOT;
            floatBox = dockMan.Attach(PanelConvertDotcode, LabelConvertDotcode, SplitterConvertDotcode);
            floatBox.Docking += new EventHandler(floatBox_Docking);

            // One array of allowed characters (digits, comma, period and space) is shared by the
            // five number boxes set up in Init, each with the plain "{0}" format.
            char[] permitchar = new char[] {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.', ' '};
            NboxAbsolute.PermitChar = permitchar;
            NboxAbsolute.Format = "{0}";

            NboxRelative.PermitChar = permitchar;
            NboxRelative.Format = "{0}";

            ToolStripItem menuItem;
            // Adds one Window menu entry per float box, captioned with the box text and with the
            // box itself stored in Tag. ChangeCultureDockMenu later finds the entry through that
            // Tag, and item_MouseUp handles clicks on it.
            foreach (FloatBox box in dockMan.Floats)
            {
                menuItem = MenuWindow.DropDownItems.Add(box.Text);
                menuItem.MouseUp +=new MouseEventHandler(item_MouseUp);
                menuItem.Tag = box;
            }

            // All docked panels start hidden; SetAllCtrlEnable and the Window entries show them
            // later.
            dockMan.Hide(PanelMaskInfo);
            dockMan.Hide(PanelPage);
            dockMan.Hide(PanelDotList);
            dockMan.Hide(PanelMaskList);
            dockMan.Hide(PanelContentsLink);
            dockMan.Hide(PanelConvertDotcode);

            //SuPictureCtrl 이벤트 핸들러 등록
            SuPageCtrl.EventChangeMaskCount += new EventHandler(SuPageCtrl_ChangeMaskCount);
            // Hooks the page control's mask events (count change, selection, info display, add,
            // panel refresh) to this form's handlers.
            SuPageCtrl.SelectMask += new TalmeRia.SuPictureCtrl.ChangeSelectMaskHandler(SuPageCtrl_ChangeSelectMask);
            SuPageCtrl.EventDisplayMaskInfo += new EventHandler(SuPageCtrl_DisplayMaskInfo);
            SuPageCtrl.EventMaskAdd += new TalmeRia.SuPictureCtrl.MaskAddHandler(SuPageCtrl_MaskAdd);
            SuPageCtrl.EventRenewPanelControl += new EventHandler(SuPageCtrl_RenewPanelControl);

            // projectMan must exist before SetDotcodeCombobox, SetCtrlEnable and ChangeCulture,
            // which read its name, path, dotcode manager and status.
            projectMan = new ProjectManager();


            // defIdx stays 0 when no view ratio is flagged Default == 1; if several are flagged,
            // the last one wins. Items are added in collection order, so combo index i always
            // matches ViewRatioCol[i], which ChangeCultureCmbViewRatio relies on.
            int defIdx = 0;
            int i;
            ViewRatio viewRatio;
            string tmp;
            for (i = 0; i < Program.G_appSetting.ViewRatioCol.Count; i++)
            {
                viewRatio = (ViewRatio)Program.G_appSetting.ViewRatioCol[i];
                // A caption that has no resource string (null) is shown as the raw caption.
                tmp = Program.G_appSetting.GetResourceStr(viewRatio.Caption);
                if (tmp == null)
                {
                    this.CmbViewRatio.Items.Add(viewRatio.Caption);
                }
                else
                {
                    this.CmbViewRatio.Items.Add(tmp);
                }

                if (viewRatio.Default == 1)
                {
                    defIdx = i;
                }
            }

            // With an empty ViewRatioCol the combo has no items, and setting index 0 throws
            // ArgumentOutOfRangeException.
            this.CmbViewRatio.SelectedIndex = defIdx;

            // Runs after projectMan is created because the dotcode list is read from it.
            SetDotcodeCombobox();

            UpDownDotcodeMode.Value = 1;

            NbMaskID.PermitChar = permitchar;
            NbMaskID.Format = "{0}";

            NbCDotcode.PermitChar = permitchar;
            NbCDotcode.Format = "{0}";

            NbCMaskId.PermitChar = permitchar;
            NbCMaskId.Format = "{0}";

            //데이터 로딩(옵션설정)
            SetCtrlEnable(projectMan.Status);

            //편집모드로
            SetMode(PRJ_STATUS_NULL);

            //조작성 설정
            SetModeOnProduct(0);

            //Popup Menu 설정
            m_popMenu = new ContextMenuStrip();
            m_popMenu.ShowImageMargin = false;
            this.ContextMenuStrip = m_popMenu;

            string strLogDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Sylalix Inc\PeltaTec\Log.log";
            m_log = new SuLog(strLogDir);

            //툴 팁 텍스트
            m_toolTip = new ToolTip();
        }
        #region 도트코드 관련 처리
        /// <summary>
        /// Rebuilds the mask-info dotcode combo: two fixed rows with values -1 and -2 come first,
        /// followed by one row per non-null dotcode in the project's dotcode manager. Those rows
        /// are keyed by the dotcode's key string, parsed to a long through m_common.ParseLong.
        /// cmb_DrawItem uses the -1 and -2 values to draw those rows as special entries.
        /// </summary>
        private void SetDotcodeCombobox()
        {
            CmbMaskInfoDotcode.Items.Clear();
            DotCodeData data = new DotCodeData();
            data.PrjName = projectMan.Name;
            data.PrjPath = projectMan.Path;
            data.PrjSoundDir = projectMan.PrjSoundDir;
            // Only DotCode of these DotCodeData objects feeds the combo item. The project name,
            // path and sound folder set just above are not passed to it.
            data.DotCode = -1;

            SuCombBoxItem sItem = new SuCombBoxItem(data.DotCode, string.Empty, 0, data.DotCode, data.DotCode.ToString());
            this.CmbMaskInfoDotcode.Items.Add(sItem);

            data = new DotCodeData();
            data.PrjName = projectMan.Name;
            data.PrjPath = projectMan.Path;
            data.PrjSoundDir = projectMan.PrjSoundDir;
            data.DotCode = -2;
            sItem = new SuCombBoxItem(data.DotCode, string.Empty, 0, data.DotCode, data.DotCode.ToString());
            this.CmbMaskInfoDotcode.Items.Add(sItem);

            int i;
            for (i = 0; i < projectMan.DotcodeMan.GetDotcodeNum(); i++)
            {
                data = projectMan.DotcodeMan.GetDotcode(i);
                if (data != null)
                {
                    sItem = new SuCombBoxItem(m_common.ParseLong(data.GetKey()), data.GetKey(), 0, m_common.ParseLong(data.GetKey()), data.GetKey());
                    this.CmbMaskInfoDotcode.Items.Add(sItem);
                }
            }

            // Switches the combo to owner-draw so each row is rendered by cmb_DrawItem.
            this.SetDotcodeCombobox(this.CmbMaskInfoDotcode);
        }

        /// <summary>
        /// 도트코드 콤보박스 설정
        /// </summary>
        /// <param name="cmb">콤보박스</param>
        private void SetDotcodeCombobox(ComboBox cmb)
        {
            // DropDownList blocks typed text, so only listed rows can be chosen. Fixed owner-draw
            // with a 28-pixel row leaves room for the two-line code-type/code text drawn in
            // cmb_DrawItem.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.DrawMode = DrawMode.OwnerDrawFixed;
            cmb.ItemHeight = 28;
            //이벤트
            cmb.DrawItem += new DrawItemEventHandler(cmb_DrawItem);
        }

        /// <summary>
        /// ComboBox Owner 그리기
        /// </summary>
        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            // WinForms can ask to draw with index -1 when there is no item, such as for an empty
            // combo. Nothing is painted then, not even the focus rectangle.
            if (e.Index == -1)
            {
                return;
            }

            ComboBox cmb = (ComboBox)sender;
            SuCombBoxItem item = (SuCombBoxItem)cmb.Items[e.Index];
            // Looks up the dotcode by the row's text value. The two fixed rows are expected to
            // find no entry, and the branches below rely on null there.
            DotCodeData data = projectMan.DotcodeMan.GetDotcode(item.ValueStr);

            // A selected row is filled with its back colour, then overlaid with the same RGB at
            // alpha 128. Other rows use the default background.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                using (SolidBrush backgroundColor = new SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(backgroundColor, e.Bounds);
                }

                using (SolidBrush backgroundColor = new SolidBrush(Color.FromArgb(128, e.BackColor.R, e.BackColor.G, e.BackColor.B)))
                {
                    e.Graphics.FillRectangle(backgroundColor, e.Bounds);
                }
            }
            else
            {
                e.DrawBackground();
            }

            //新しいものは赤(ff0000)
            if (data == null && item.ValueInt == -1)
            {
                // The "new" row is drawn in red with the NEWITEM resource text, centred
                // vertically: h = (row height − text height) / 2. For example, with a 28-pixel row
                // and 16-pixel text, h = 6, so the text starts 6 pixels below the row top.
                using (SolidBrush brush = new SolidBrush(Color.Red))
                {
                    float h = e.Bounds.Height - e.Graphics.MeasureString(Program.G_appSetting.GetResourceStr("NEWITEM"), cmb.Font).Height;
                    h /= 2;
                    e.Graphics.DrawString(Program.G_appSetting.GetResourceStr("NEWITEM"), e.Font, brush, e.Bounds.X, e.Bounds.Y + h);
                }
            }
            else if (data == null && item.ValueInt == -2)
            {
                // The "direct" row is drawn the same way in blue with the DIRECTITEM resource
                // text.
                using (SolidBrush brush = new SolidBrush(Color.Blue))
                {
                    float h = e.Bounds.Height - e.Graphics.MeasureString(Program.G_appSetting.GetResourceStr("DIRECTITEM"), cmb.Font).Height;
                    h /= 2;
                    e.Graphics.DrawString(Program.G_appSetting.GetResourceStr("DIRECTITEM"), e.Font, brush, e.Bounds.X, e.Bounds.Y + h);
                }
            }
            else if (data != null)
            {
                // A real dotcode draws two lines, its code type name and its number. In relative
                // mode the stored DotCode is shown; otherwise the license's GetTruthDotCode
                // converts it using the code type.
                CodeType ct = Program.G_appSetting.GetCodeType(data.CodeType);
                string str = string.Empty;

                if (Program.G_appSetting.IsRelativeDotcode)
                {
                    str = ct.Name + Environment.NewLine + data.DotCode.ToString();
                }
                else
                {
                    str = ct.Name + Environment.NewLine + Program.G_appSetting.UserLicense.GetTruthDotCode(data.CodeType, data.DotCode).ToString();
                }

                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    // The text box is indented 22 pixels from the left and 2 from the top inside
                    // the row.
                    Rectangle rect = new Rectangle(e.Bounds.X + 22, e.Bounds.Y + 2, e.Bounds.Width - 22, e.Bounds.Height - 2);
                    e.Graphics.DrawString(str, e.Font, brush, rect);
                }
            }

            // Drawn for every row index that reaches here. A row that matches no branch gets only
            // its background and this rectangle.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// 指定道据の項目のアイテムを設定
        /// </summary>
        /// <param name="dotcode"></param>
        public void SetDotcodeInMaskInfo(DotCodeData dotcode)
        {
            // Clearing first means a null dotcode leaves the contents list empty rather than
            // showing the previous dotcode's entries.
            LstContents.Items.Clear();//항상 초기화

            if (dotcode != null)
            {
                ListViewItem item;

                // Each data entry becomes one row: its key as text, plus its value as a second
                // column. The value is cast to string, so a non-string value throws
                // InvalidCastException.
                foreach (ExCollectionItem colItem in dotcode.Data)
                {
                    item = new ListViewItem();
                    item.Text = colItem.Key.ToString();
                    item.SubItems.Add((string)colItem.Value);
                    LstContents.Items.Add(item);
                }
            }
        }
        #endregion

        /// <summary>
        /// Japanese selects ja-JP, and every other number falls back to en-US. Only the current
        /// thread's UI culture changes, which is what the Resources lookups below read.
        /// </summary>
        private void ChangeCulture(int cultureNo)
        {

            switch (cultureNo)
            {
                //日本語
                case (int)Lang.LangID.Ja:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
                    break;

                default:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    break;
            }

            // The title is built as the product or trial title, then " -name-" when the project
            // has a name, then a space and the version string. For a project named "Book":
            // TITLE_MAIN + " -Book- " + VerStr.
            if (Program.G_appSetting.UserLicense.Version == (int)LicenseManager.ProductVersion.PROD)
            {
                this.Text = Resources.TITLE_MAIN;
            }
            else
            {
                this.Text = Resources.TITLE_MAIN_TRIAL;
            }

            if (projectMan.Name.Length > 0)
            {
                this.Text += " -" + projectMan.Name + "-";
            }

            this.Text += " " + Program.G_appSetting.VerStr;

            // Skipped while dockMan has not been created.
            if (dockMan != null)
            {
                foreach (FloatBox box in dockMan.Floats)
                {
                    // Each float box is recognised by comparing its text with the caption label
                    // still holding the old language. The Window entry is renamed first because
                    // ChangeCultureDockMenu finds it through the box's old text; renaming the box
                    // first would make that lookup miss.
                    if (LabelPage.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_PAGEFORM);
                        box.Text = LabelPage.Text = Resources.TITLE_PAGEFORM;
                    }
                    else if (LabelMaskInfo.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_MASKINFOFORM);
                        box.Text = LabelMaskInfo.Text = Resources.TITLE_MASKINFOFORM;
                    }
                    else if (LabelDotList.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_DOTLIST);
                        box.Text = LabelDotList.Text = Resources.TITLE_DOTLIST;
                    }
                    else if (LabelMaskList.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_MASKLIST);
                        box.Text = LabelMaskList.Text = Resources.TITLE_MASKLIST;
                    }
                    else if (LabelContentsLink.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_CONTENTSLINK);
                        box.Text = LabelContentsLink.Text = Resources.TITLE_CONTENTSLINK;
                    }
                    else if (this.LabelConvertDotcode.Text == box.Text)
                    {
                        ChangeCultureDockMenu(box.Text, Resources.TITLE_CONVERTDOT);
                        box.Text = LabelConvertDotcode.Text = Resources.TITLE_CONVERTDOT;
                    }
                }
            }

            // Fixed labels, tooltips and the view-ratio combo come first, then the Tag-keyed
            // panels, then the menus.
            ChangeCulturePnlControl();

            SetToolTip();

            ChangeCultureCmbViewRatio();

            ChangeCulturePanel(PanelTools);
            ChangeCulturePanel(PanelToolbox);
            ChangeCulturePanel(PanelPage);
            ChangeCulturePanel(PanelMaskInfo);
            ChangeCulturePanel(PanelDotList);
            ChangeCulturePanel(PanelMaskList);
            ChangeCulturePanel(PanelConvertDotcode);
            // Called once the mask list panel's captions are already in the new language.
            AdjustSizeOfPanelMaskList();
            ChangeCulturePanel(PanelContentsLink);

            foreach (ToolStripMenuItem menuItem in this.MainMenuStrip.Items)
            {
                ChangeCultureMenu(menuItem);
            }
        }

        /// <summary>
        /// Relabels each view-ratio entry in place. Combo index i is read against ViewRatioCol[i],
        /// so the combo must keep the order Init filled it in. The selected index is saved first
        /// because removing the selected item clears the selection.
        /// </summary>
        private void ChangeCultureCmbViewRatio()
        {
            int i;
            ViewRatio viewRatio;
            string tmp;

            //選択している項目インデックスを記憶
            int idx = this.CmbViewRatio.SelectedIndex;
            for (i = 0; i < CmbViewRatio.Items.Count; i++)
            {
                viewRatio = (ViewRatio)Program.G_appSetting.ViewRatioCol[i];
                if (viewRatio != null)
                {
                    tmp = Program.G_appSetting.GetResourceStr(viewRatio.Caption);
                    if (tmp == null)
                    {
                        tmp = viewRatio.Caption;
                    }

                    //Insert前にRemoveする
                    this.CmbViewRatio.Items.RemoveAt(i);
                    // Removing and then inserting at the same index swaps the text without
                    // shifting the other entries.
                    this.CmbViewRatio.Items.Insert(i, tmp);
                }
            }

            //選択していたインデックスに戻す
            this.CmbViewRatio.SelectedIndex = idx;
        }

        /// <summary>
        /// ウィンドウメニュー
        /// </summary>
        /// <param name="oldText"></param>
        /// <param name="newText"></param>
        private void ChangeCultureDockMenu(string oldText, string newText)
        {
            // Only Window entries whose Tag is exactly a FloatBox are considered. The first one
            // whose box text equals oldText is renamed and the search stops, so a duplicate title
            // renames only the first entry.
            foreach (ToolStripItem item in this.MenuWindow.DropDownItems)
            {
                if (item.Tag != null && item.Tag.GetType() == typeof(FloatBox) && ((FloatBox)item.Tag).Text == oldText)
                {
                    item.Text = newText;
                    break;
                }
            }
        }

        /// <summary>
        /// Each direct child with a Tag gets its text from the resource whose key is the Tag's
        /// string; a key missing from the resources gives null from GetString. Children are walked
        /// regardless of whether the parent has a Tag. ListView columns with a Tag are relabeled
        /// the same way.
        /// </summary>
        private void ChangeCulturePanel(Panel panel)
        {
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl.Tag != null)
                {
                    ctrl.Text = Resources.ResourceManager.GetString(ctrl.Tag.ToString());
                }

                if (ctrl.Controls.Count > 0)
                {
                    ChangeCultureControls(ctrl);
                }

                // The exact-type test means a class derived from ListView does not get its columns
                // relabeled.
                if (ctrl.GetType() == typeof(ListView))
                {
                    ListView view = (ListView)ctrl;
                    foreach (ColumnHeader colHeader in view.Columns)
                    {
                        if (colHeader.Tag != null)
                        {
                            colHeader.Text = Resources.ResourceManager.GetString(colHeader.Tag.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Below the panel's direct children, a control is only descended into when it has a Tag
        /// itself. Descendants of an untagged control at this level are not relabeled.
        /// </summary>
        private void ChangeCultureControls(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (control.Tag != null)
                {
                    control.Text = Resources.ResourceManager.GetString(control.Tag.ToString());
                    if (control.Controls.Count > 0)
                    {
                        ChangeCultureControls(control);
                    }
                }

                if (control.GetType() == typeof(ListView))
                {
                    ListView view = (ListView)control;
                    foreach (ColumnHeader colHeader in view.Columns)
                    {
                        if (colHeader.Tag != null)
                        {
                            colHeader.Text = Resources.ResourceManager.GetString(colHeader.Tag.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only menus whose Tag is a string are relabeled, keyed by that string. Submenus are
        /// walked recursively, and entries tagged with a FloatBox keep the text
        /// ChangeCultureDockMenu gave them.
        /// </summary>
        private void ChangeCultureMenu(ToolStripMenuItem menu)
        {
            if (menu.Tag != null && menu.Tag.GetType() == typeof(string))
            {
                menu.Text = Resources.ResourceManager.GetString(menu.Tag.ToString());
            }

            for (int i = 0; i < menu.DropDownItems.Count; i++)
            {
                // Separators are skipped so they never reach the cast below. Any other non-menu
                // item would make that cast throw.
                if (menu.DropDownItems[i].GetType() == typeof(ToolStripSeparator))
                {
                    continue;
                }

                ToolStripMenuItem item = (ToolStripMenuItem)menu.DropDownItems[i];
                if (item.Tag != null && item.Tag.GetType() == typeof(String))
                {
                    item.Text = Resources.ResourceManager.GetString(item.Tag.ToString());
                }

                if (item.DropDownItems.Count > 0)
                {
                    ChangeCultureMenu(item);
                }
            }
        }

        /// <summary>
        /// These four labels are read without a null check, so each must carry a Tag naming its
        /// resource key.
        /// </summary>
        private void ChangeCulturePnlControl()
        {
            this.lLabelTransform.Text = Resources.ResourceManager.GetString(lLabelTransform.Tag.ToString());
            this.lLabelAllign.Text = Resources.ResourceManager.GetString(lLabelAllign.Tag.ToString());
            this.lblAlign.Text = Resources.ResourceManager.GetString(lblAlign.Tag.ToString());
            this.lblDistribute.Text = Resources.ResourceManager.GetString(lblDistribute.Tag.ToString());

            OpenPanelControl(0);
        }

        /// <summary>
        /// ツールの説明
        /// </summary>
        private void SetToolTip()
        {
            // Delays come from AppSetting constants, and ShowAlways makes tips appear even when
            // the form is not active. Because ChangeCulture calls this again, each SetToolTip
            // replaces the previous text with the new language's string.
            m_toolTip.InitialDelay = AppSetting.TOOLTIP_INITIAL_DELAY;
            m_toolTip.ReshowDelay = AppSetting.TOOLTIP_RESHOW_DELAY;
            m_toolTip.AutoPopDelay = AppSetting.TOOLTIP_AUTOPOP_DELAY;
            m_toolTip.ShowAlways = true;

            m_toolTip.SetToolTip(this.BtnNewPrj, Program.G_appSetting.GetResourceStr("MENU_NEWPROJECT"));
            m_toolTip.SetToolTip(this.BtnOpenPrj, Program.G_appSetting.GetResourceStr("MENU_OPENPROJECT"));
            m_toolTip.SetToolTip(this.BtnSavePrj, Program.G_appSetting.GetResourceStr("MENU_SAVE"));
            m_toolTip.SetToolTip(this.BtnSetting, Program.G_appSetting.GetResourceStr("MENU_SETTING"));
            m_toolTip.SetToolTip(this.BtnPageProperty, Program.G_appSetting.GetResourceStr("MENU_IMPORTIMAGE"));
            m_toolTip.SetToolTip(this.BtnContentsLink, Program.G_appSetting.GetResourceStr("MENU_CONTENTSLINK"));
            m_toolTip.SetToolTip(this.BtnGenerateTiff, Program.G_appSetting.GetResourceStr("MENU_GENERATETIFF"));
            m_toolTip.SetToolTip(this.BtnContentsOut, Program.G_appSetting.GetResourceStr("MENU_CONTENTSOUT"));
            m_toolTip.SetToolTip(this.BtnPreviewMode, Program.G_appSetting.GetResourceStr("MENU_PREVIEWMODE"));
            m_toolTip.SetToolTip(this.BtnEditMode, Program.G_appSetting.GetResourceStr("MENU_EDITMODE"));
            m_toolTip.SetToolTip(this.BtnPrint, Program.G_appSetting.GetResourceStr("MENU_PRINT"));
            m_toolTip.SetToolTip(this.BtnSelect, Program.G_appSetting.GetResourceStr("MENU_SELECT"));
            m_toolTip.SetToolTip(this.BtnRect, Program.G_appSetting.GetResourceStr("MENU_RECT"));
            m_toolTip.SetToolTip(this.BtnEllipse, Program.G_appSetting.GetResourceStr("MENU_ELLIPSE"));
            m_toolTip.SetToolTip(this.BtnPolygon, Program.G_appSetting.GetResourceStr("MENU_POLYGON"));
            m_toolTip.SetToolTip(this.BtnPen, Program.G_appSetting.GetResourceStr("MENU_PEN"));
            m_toolTip.SetToolTip(this.BtnCurveture, Program.G_appSetting.GetResourceStr("MENU_CURVETURE"));

            m_toolTip.SetToolTip(this.btnAlign0, Program.G_appSetting.GetResourceStr("BTN_ALIGN_0"));
            m_toolTip.SetToolTip(this.btnAlign1, Program.G_appSetting.GetResourceStr("BTN_ALIGN_1"));
            m_toolTip.SetToolTip(this.btnAlign2, Program.G_appSetting.GetResourceStr("BTN_ALIGN_2"));
            m_toolTip.SetToolTip(this.btnAlign3, Program.G_appSetting.GetResourceStr("BTN_ALIGN_3"));
            m_toolTip.SetToolTip(this.btnAlign4, Program.G_appSetting.GetResourceStr("BTN_ALIGN_4"));
            m_toolTip.SetToolTip(this.btnAlign5, Program.G_appSetting.GetResourceStr("BTN_ALIGN_5"));

            m_toolTip.SetToolTip(this.btnDistribute0, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_0"));
            m_toolTip.SetToolTip(this.btnDistribute1, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_1"));
            m_toolTip.SetToolTip(this.btnDistribute2, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_2"));
            m_toolTip.SetToolTip(this.btnDistribute3, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_3"));
            m_toolTip.SetToolTip(this.btnDistribute4, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_4"));
            m_toolTip.SetToolTip(this.btnDistribute5, Program.G_appSetting.GetResourceStr("BTN_DISTRIBUTE_5"));
        }

        /// <summary>
        /// メニューチェック
        /// </summary>
        public void CheckedMenu(string text, bool check)
        {
            // Matches by display text, so the caller must pass the text in the current language.
            foreach (ToolStripMenuItem subItem in this.MainMenuStrip.Items)
            {
                CheckedMenu(subItem, text, check);
            }
        }

        /// <summary>
        /// Checks only this menu and its direct drop-down entries; deeper submenus are not
        /// searched. Every entry at those two levels whose text matches is updated, so duplicate
        /// texts all change.
        /// </summary>
        private void CheckedMenu(ToolStripMenuItem menu, string text, bool check)
        {
            if (menu.Text == text)
            {
                menu.Checked = check;
            }

            for (int i = 0; i < menu.DropDownItems.Count; i++)
            {
                if (menu.DropDownItems[i].GetType() == typeof(ToolStripSeparator))
                {
                    continue;
                }

                ToolStripMenuItem item = (ToolStripMenuItem)menu.DropDownItems[i];
                if (item.Text == text)
                {
                    item.Checked = check;
                }
            }
        }

        //「～」メニュー（ウィンドウ）や「T」などのアイコンが選択可能かどうか
        private void SetCtrlEnable(Int32 status)
        {
            int i;
            ToolStripMenuItem menu;
            string tag;

            // Edit and preview enable everything, show PanelScratch and allow image import. The
            // null state and any unknown value disable everything, then re-enable only the Window
            // entries tagged with the three panel-toggle keys, plus the open-project button and
            // menu. PanelScratch is hidden in that state.
            switch (status)
            {
                //プロジェクトデータ
                case PRJ_STATUS_EDIT:
                case PRJ_STATUS_PREVIEW:
                    AllCtrlEnable(true);
                    PanelScratch.Visible = true;
                    MenuImportImage.Enabled = true;
                    break;
                
                //プロジェクト未登録
                case PRJ_STATUS_NULL:
                default:
                    AllCtrlEnable(false);

                    for (i = 0; i < MenuWindow.DropDownItems.Count; i++)
                    {
                        if (MenuWindow.DropDownItems[i].GetType() == typeof(ToolStripSeparator))
                        {
                            continue;
                        }

                        menu = (ToolStripMenuItem)MenuWindow.DropDownItems[i];
                        // Calls ToString on every non-separator Window entry's Tag, so each entry
                        // needs a non-null Tag. The float box entries carry their box, and any
                        // entry whose Tag text is not one of the three keys stays disabled.
                        tag = menu.Tag.ToString();
                        switch (tag)
                        {
                            case "MENU_TOOLBOX":
                            case "MENU_TOOLSPANEL":
                            case "MENU_CONTROLPANEL":
                                menu.Enabled = true;
                                break;
                        }
                    }

                    BtnOpenPrj.Enabled = true;
                    MenuOpen.Enabled = true;
                    PanelScratch.Visible = false;
                    break;
            }

            // Settings, exit, new project and license stay usable in every state, including the
            // null state.
            MenuSetting.Enabled = true;
            BtnSetting.Enabled = true;
            MenuExit.Enabled = true;
            BtnNewPrj.Enabled = true;
            MenuNewProject.Enabled = true;
            MenuLicense.Enabled = true;
        }

        #region AllControlEnable
        /// <summary>
        /// Switches the same panels and menus as SetAllCtrlEnable, without changing the mode or
        /// touching the panel flags.
        /// </summary>
        private void AllCtrlEnable(Boolean flg)
        {
            AllCtrlEnableSub(this.PanelControl, flg);
            AllCtrlEnableSub(this.PanelTools, flg);
            AllCtrlEnableSub(this.PanelToolbox, flg);

            //メニューバー
            foreach (ToolStripMenuItem subItem in this.MainMenuStrip.Items)
            {
                AllMenuEnableSub(subItem, flg);
            }
        }

        /// <summary>
        /// Sets Enabled only on direct children. Deeper controls are still unusable while their
        /// parent is disabled, by the usual WinForms rule.
        /// </summary>
        private void AllCtrlEnableSub(Control ctrl, Boolean flg)
        {
            if (ctrl.Controls.Count > 0)
            {
                foreach (Control subCtrl in ctrl.Controls)
                {
                    subCtrl.Enabled = flg;
                }
            }
        }

        /// <summary>
        /// Recursively switches every non-separator entry under this menu, but not the menu itself,
        /// so top-level headers still open while their entries are disabled.
        /// </summary>
        private void AllMenuEnableSub(ToolStripMenuItem menu, Boolean flg)
        {
            for (int i = 0; i < menu.DropDownItems.Count; i++)
            {
                if (menu.DropDownItems[i].GetType() == typeof(ToolStripSeparator))
                {
                    continue;
                }

                ToolStripMenuItem subMenu = (ToolStripMenuItem)menu.DropDownItems[i];
                subMenu.Enabled = flg;

                if (subMenu.DropDownItems.Count > 0)
                {
                    AllMenuEnableSub(subMenu, flg);
                }
            }
        }
        #endregion
    }
}
