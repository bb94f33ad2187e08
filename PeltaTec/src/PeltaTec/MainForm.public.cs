/*
 * Lets the user position and size the selected mask by typing values into the X, Y, W and H text
 * boxes, and manages a per-project temporary working directory. Keystrokes are filtered on
 * KeyPress. A value is applied when Enter is pressed or the box loses focus, but only if the box's
 * Modified flag is set. Move and resize read the current rectangle from the page manager for the
 * active operation and express it in the unit set by Program.G_appSetting.MaskingUnit: 0 for raw
 * pixel values, 1 for pixcel2mm with 72, rounded down to two decimals. They skip the call when the
 * typed value equals the shown one. The temp directory path is held in m_TempDirPath, which
 * MakeTempDir fills, ClearTempDir empties of contents and DeleteTempDir removes and resets.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalmeRia;

namespace PeltaTec
{
    public partial class MainForm : Form
    {
        #region Code 2008/08/08 座標入力欄による操作
        /// <summary>
        /// Applies the typed X coordinate (isX true) or Y coordinate to the current selection.
        /// CalculateInputText parses the text: element 0 decides whether the entry is applied, and
        /// element 1 is the new coordinate. The axis not being edited is taken unchanged from the
        /// current rectangle, so only one coordinate moves.
        /// </summary>
        private void MoveMaskByUserInput(bool isX)
        {
            float[] floatPrm;
            if (isX)
            {
                floatPrm = CalculateInputText(TextX.Text);
            }
            else
            {
                floatPrm = CalculateInputText(TextY.Text);
            }

            // Without a page manager there is no selection to move, so the input is ignored and
            // the box keeps what was typed.
            PageManager page = projectMan.GetPageMan();
            if (page == null) return;
            Rectangle masksRect;
            // SELECT and MOVE act on the page's SelectRange, and the two DIRECT modes act on
            // DirectSelectRange. In any other operation nothing is moved and the text stays as
            // typed.
            switch (SuPageCtrl.Operation)
            {
                case SuPictureCtrl.OperationType.SELECT:
                case SuPictureCtrl.OperationType.MOVE:
                    masksRect = page.SelectRange;
                    break;
                case SuPictureCtrl.OperationType.DIRECT_SELECT:
                case SuPictureCtrl.OperationType.DIRECT_MOVE:
                    masksRect = page.DirectSelectRange;
                    break;
                default:
                    return;
            }

            //平文が入力された時
            if (floatPrm[0] == 0)
            {
                // When element 0 is zero, the entry is not applied and the box is overwritten with
                // the current Left or Top in the active unit. With unit 0 and Left 120, the box
                // shows 120 again. A MaskingUnit other than 0 or 1 leaves the text unchanged.
                if (isX)
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        TextX.Text = masksRect.Left.ToString();
                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        TextX.Text = (Common.ToRoundDown(Common.pixcel2mm(masksRect.Left, 72), 2)).ToString();
                    }
                }
                else
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        TextY.Text = masksRect.Top.ToString();
                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        TextY.Text = (Common.ToRoundDown(Common.pixcel2mm(masksRect.Top, 72), 2)).ToString();
                    }
                }
            }
            else
            {
                // The typed value is compared with the rectangle in the same unit and rounding
                // that the box displays, so confirming the value already shown causes no move. In
                // unit 1 the comparison uses the float cast of the rounded millimetre value.
                if (isX)
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        if (floatPrm[1] == masksRect.Left)
                        {
                            return;
                        }

                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        if (floatPrm[1] ==
                                   (float)(Common.ToRoundDown(Common.pixcel2mm(masksRect.Left, 72), 2)))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        if (floatPrm[1] == masksRect.Top)
                        {
                            return;
                        }
                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        if (floatPrm[1] ==
                            (float)(Common.ToRoundDown(Common.pixcel2mm(masksRect.Top, 72), 2)))
                        {
                            return;
                        }
                    }
                }


                // Both coordinates are passed in the active unit, so in unit 1 the unchanged axis
                // is converted and rounded like the displayed value. Example in unit 0: with Left
                // 120, Top 40 and X entered as 150, the call gets (150, 40). The direct modes move
                // the anchor point instead of the whole mask.
                if (isX)
                {
                    // MOVE and DIRECT_MOVE are handled the same way as SELECT and DIRECT_SELECT.
                    switch (SuPageCtrl.Operation)
                    {
                        case SuPictureCtrl.OperationType.SELECT:
                        case SuPictureCtrl.OperationType.MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.MoveMask(floatPrm[1], masksRect.Top);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.MoveMask(floatPrm[1], (float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Top, 72), 2));
                            }
                            break;
                        case SuPictureCtrl.OperationType.DIRECT_SELECT:
                        case SuPictureCtrl.OperationType.DIRECT_MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.MoveAnchorPoint(floatPrm[1], masksRect.Top);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.MoveAnchorPoint(floatPrm[1], (float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Top, 72), 2));
                            }
                            break;
                        default:
                            break;
                    }


                }
                else
                {
                    switch (SuPageCtrl.Operation)
                    {
                        case SuPictureCtrl.OperationType.SELECT:
                        case SuPictureCtrl.OperationType.MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.MoveMask(masksRect.Left, floatPrm[1]);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.MoveMask((float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Left, 72), 2), floatPrm[1]);
                            }
                            break;
                        case SuPictureCtrl.OperationType.DIRECT_SELECT:
                        case SuPictureCtrl.OperationType.DIRECT_MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.MoveAnchorPoint(masksRect.Left, floatPrm[1]);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.MoveAnchorPoint((float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Left, 72), 2), floatPrm[1]);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the typed width (isW true) or height to the current selection, using the same
        /// parse, compare and dispatch steps as MoveMaskByUserInput. Only SELECT and MOVE are
        /// resized. Every other operation returns before any range is read.
        /// </summary>
        private void ResizeMaskByUserInput(bool isW)
        {
            float[] floatPrm;
            if (isW)
            {
                floatPrm = CalculateInputText(TextW.Text);
            }
            else
            {
                floatPrm = CalculateInputText(TextH.Text);
            }

            PageManager page = projectMan.GetPageMan();
            if (page == null) return;
            Rectangle masksRect;
            // The DIRECT_MOVE and DIRECT_SELECT labels fall through to default, so those modes
            // return here and nothing is resized.
            switch (SuPageCtrl.Operation)
            {
                case SuPictureCtrl.OperationType.SELECT:
                case SuPictureCtrl.OperationType.MOVE:
                    masksRect = page.SelectRange;
                    break;

                case SuPictureCtrl.OperationType.DIRECT_MOVE:
                case SuPictureCtrl.OperationType.DIRECT_SELECT:

                default:
                    return;
            }

            //平文が入力された時
            if (floatPrm[0] == 0)
            {
                // As with moving, a zero in element 0 rewrites the box with the current Width or
                // Height in the active unit instead of applying the entry.
                if (isW)
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        TextW.Text = (masksRect.Width).ToString();
                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        TextW.Text = (Common.ToRoundDown(Common.pixcel2mm(masksRect.Width, 72), 2)).ToString();
                    }
                }
                else
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        TextH.Text = (masksRect.Height).ToString();
                    }
                    else if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        TextH.Text = (Common.ToRoundDown(Common.pixcel2mm(masksRect.Height, 72), 2)).ToString();
                    }
                }
            }
            else
            {
                if (isW)
                {
                    // A size of zero or less is rejected silently and the text stays as typed. A
                    // positive size equal to the displayed size also returns, so ScaleMask is not
                    // called when nothing would change.
                    if (floatPrm[1] > 0)
                    {
                        if (Program.G_appSetting.MaskingUnit == 0)
                        {
                            if (floatPrm[1] == masksRect.Width)
                            {
                                return;
                            }

                        }
                        else if (Program.G_appSetting.MaskingUnit == 1)
                        {
                            if (floatPrm[1] ==
                                       (float)(Common.ToRoundDown(Common.pixcel2mm(masksRect.Width, 72), 2)))
                            {
                                return;
                            }
                        }

                    }
                    else
                    {
                        return;
                    }

                }
                else
                {
                    if (floatPrm[1] > 0)
                    {
                        if (Program.G_appSetting.MaskingUnit == 0)
                        {
                            if (floatPrm[1] == masksRect.Height)
                            {
                                return;
                            }
                        }
                        else if (Program.G_appSetting.MaskingUnit == 1)
                        {
                            if (floatPrm[1] ==
                                (float)(Common.ToRoundDown(Common.pixcel2mm(masksRect.Height, 72), 2)))
                            {
                                return;
                            }
                        }

                    }
                    else
                    {
                        return;
                    }

                }


                // The new size is paired with the unchanged other dimension, both in the active
                // unit. Example in unit 0: for a 200 by 80 selection with W entered as 250,
                // ScaleMask gets (250, 80).
                if (isW)
                {
                    switch (SuPageCtrl.Operation)
                    {
                        case SuPictureCtrl.OperationType.SELECT:
                        case SuPictureCtrl.OperationType.MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.ScaleMask(floatPrm[1], masksRect.Height);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.ScaleMask(floatPrm[1],
                                (float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Height, 72), 2));
                            }
                            break;
                        case SuPictureCtrl.OperationType.DIRECT_SELECT:
                        case SuPictureCtrl.OperationType.DIRECT_MOVE:
                            break;
                    }
                }
                else
                {
                    switch (SuPageCtrl.Operation)
                    {
                        case SuPictureCtrl.OperationType.SELECT:
                        case SuPictureCtrl.OperationType.MOVE:
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                SuPageCtrl.ScaleMask(masksRect.Width, floatPrm[1]);
                            }
                            else if (Program.G_appSetting.MaskingUnit == 1)
                            {
                                SuPageCtrl.ScaleMask(
                                    (float)Common.ToRoundDown(Common.pixcel2mm(masksRect.Width, 72), 2),
                                    floatPrm[1]);
                            }
                            break;
                        case SuPictureCtrl.OperationType.DIRECT_SELECT:
                        case SuPictureCtrl.OperationType.DIRECT_MOVE:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// A character rejected by CheckInputChar is swallowed by setting Handled. An accepted one
        /// is then passed to inputPanelControl with the text as it was before this key, and that
        /// call can block it too. The Y, W and H handlers repeat this pattern for their own boxes.
        /// </summary>
        private void TextX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckInputChar(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (!inputPanelControl(TextX.Text, e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void TextY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckInputChar(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (!inputPanelControl(TextY.Text, e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void TextW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckInputChar(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (!inputPanelControl(TextW.Text, e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void TextH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!CheckInputChar(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (!inputPanelControl(TextH.Text, e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows the digits 0 to 9, backspace and the characters + - * /. Every other character,
        /// including letters and spaces, is rejected.
        /// </summary>
        private bool CheckInputChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            //バックスペース
            if (c == '\b') { return true; }
            if (c == '+') { return true; }
            if (c == '-') { return true; }
            if (c == '*') { return true; }
            if (c == '/') { return true; }

            // The separators '.' and ',' are accepted only in unit 1, so pixel entries typed from
            // the keyboard cannot include a fraction.
            if (Program.G_appSetting.MaskingUnit == 1)
            {
                if (c == '.' || c == ',') { return true; }
            }

            return false;
        }

        /// <summary>
        /// Enter applies the X value only when the box is marked Modified, so pressing Enter on an
        /// untouched box does not move anything. The other KeyDown handlers do the same for Y, W
        /// and H.
        /// </summary>
        private void TextX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TextX.Modified)
                {
                    MoveMaskByUserInput(true);
                }
            }
        }

        private void TextY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TextY.Modified)
                {
                    MoveMaskByUserInput(false);
                }
            }
        }

        private void TextW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TextW.Modified)
                {
                    ResizeMaskByUserInput(true);
                }
            }
        }

        private void TextH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TextH.Modified)
                {
                    ResizeMaskByUserInput(false);
                }
            }
        }

        /// <summary>
        /// Losing focus also applies the value when Modified is set, so an edit takes effect
        /// without Enter. If Modified is still set after an Enter, the apply method runs again
        /// here, and its unchanged-value check stops a second move.
        /// </summary>
        private void TextX_Leave(object sender, EventArgs e)
        {
            if (TextX.Modified)
            {
                MoveMaskByUserInput(true);
            }
        }

        private void TextY_Leave(object sender, EventArgs e)
        {
            if (TextY.Modified)
            {
                MoveMaskByUserInput(false);
            }
        }

        private void TextW_Leave(object sender, EventArgs e)
        {
            if (TextW.Modified)
            {
                ResizeMaskByUserInput(true);
            }
        }

        private void TextH_Leave(object sender, EventArgs e)
        {
            if (TextH.Modified)
            {
                ResizeMaskByUserInput(false);
            }
        }

        #endregion

        #region アライン関係

        /// <summary>
        /// アラインボタン有効・無効状態を変更
        /// </summary>
        private void SetEnableAllignButtons(bool flg)
        {
            // All six align buttons and all six distribute buttons always receive the same state
            // together.
            btnAlign0.Enabled = flg;
            btnAlign1.Enabled = flg;
            btnAlign2.Enabled = flg;
            btnAlign3.Enabled = flg;
            btnAlign4.Enabled = flg;
            btnAlign5.Enabled = flg;
            btnDistribute0.Enabled = flg;
            btnDistribute1.Enabled = flg;
            btnDistribute2.Enabled = flg;
            btnDistribute3.Enabled = flg;
            btnDistribute4.Enabled = flg;
            btnDistribute5.Enabled = flg;


        }

        #endregion

        /// <summary>
        /// 指定の文字列がパスだったらそのパスを返す
        /// サウンド名のみの場合はプロジェクト内の対応するパスを返す
        /// ファイルが存在しない場合は空の文字列を返す
        /// </summary>
        public string GetSoundFilePath(string str)
        {
            //フルパスの場合
            if (str.IndexOfAny(new[] { '\\', '/' }) >= 0)
            {
                // Any string that contains a path separator is treated as a full path and returned as
                // it is, or as an empty string when no such file exists.
                if (!File.Exists(str))
                {
                    // A path that does not exist is reported as String.Empty rather than null. A
                    // null str throws at the IndexOfAny call before this point is reached.
                    str = String.Empty;
                }
                return str;
            }
            else
            {//サウンド名のみの場合
                // A bare sound name is looked up in the project's sound folder, built by joining
                // projectMan.Path, projectMan.Name, PrjSoundDir and the name with backslashes.
                str =
                    projectMan.Path +
                      @"\" + projectMan.Name + @"\" + this.projectMan.PrjSoundDir + @"\" + str;
                if (!File.Exists(str))
                {
                    str = String.Empty;
                }
                return str;
            }
        }

        /// <summary>
        /// 作業用テンポラリディレクトリ作成
        /// </summary>
        /// <returns>成功＆存在したらtrue</returns>
        public bool MakeTempDir()
        {
            //存在してたら何もしない
            if (Directory.Exists(m_TempDirPath))
            {
                // An existing directory is reused as it is, so repeated calls keep the same path
                // until DeleteTempDir resets it.
                return (true);
            }
            // A path that is already set but missing on disk is created under that same name. Only
            // an empty path gets a generated one.
            try
            {
                //パス指定が無い場合は、更新部分名追記
                if (m_TempDirPath == String.Empty)
                {
                    // The generated name is temp_ plus the current date and time down to
                    // ten-thousandths of a second, placed in the project folder under Path and
                    // Name.
                    m_TempDirPath = projectMan.Path + @"\" + projectMan.Name + @"\temp_" +
                    DateTime.Now.ToString("yyyyMMdd_HHmmssffff");
                }
                Directory.CreateDirectory(m_TempDirPath);
            }
            //かぶった場合はタイムアップで書き込む
            catch (Exception)
            {
                // If creation fails, a fresh timestamped name replaces the previous path and
                // creation is tried once more. An exception from this second attempt is not caught
                // and reaches the caller.
                m_TempDirPath =
                    projectMan.Path + @"\" + projectMan.Name + @"\temp_" +
                    DateTime.Now.ToString("yyyyMMdd_HHmmssffff");
                Directory.CreateDirectory(m_TempDirPath);
            }
            // The result is checked on disk, so true means a directory exists at m_TempDirPath.
            if (Directory.Exists(m_TempDirPath))
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// 作業用テンポラリディレクトリ削除
        /// </summary>
        public void DeleteTempDir()
        {
            if (Directory.Exists(m_TempDirPath))
            {
                // The recursive delete removes the directory together with all its files and
                // subfolders.
                Directory.Delete(m_TempDirPath, true);
                // Clearing the path makes the next MakeTempDir generate a new timestamped
                // directory. When the directory did not exist, the path is kept unchanged.
                m_TempDirPath = string.Empty;
            }
        }

        /// <summary>
        /// テンポラリディレクトリ内のファイルを削除
        /// プロジェクトを保存したときに処理が重すぎる時があるため
        /// </summary>
        public void ClearTempDir()
        {
            if (Directory.Exists(m_TempDirPath))
            {
                // Unlike DeleteTempDir, this keeps the directory itself and m_TempDirPath, so
                // later work reuses the same location. Files are deleted first, then each
                // subdirectory recursively.
                DirectoryInfo info = new DirectoryInfo(m_TempDirPath);

                foreach (FileInfo file in info.GetFiles())
                {
                    file.Delete();
                }

                foreach (DirectoryInfo dir in info.GetDirectories())
                {
                    dir.Delete(true);
                }
            }
        }

        /// <summary>
        /// On an explicit dispose, this disposes the designer components container if one exists,
        /// then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
