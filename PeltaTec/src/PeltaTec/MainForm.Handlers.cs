/*
 * Event handlers for the main form, grouped by the docked panel or menu they serve. The contents
 * list in LstContents holds mode/file pairs. The pairs are edited through ImportContentsForm,
 * copied into Program.G_appSetting before the SelectContentsForm popup opens, and read back from
 * those settings when the popup closes, unless LabelEventFlg reads "1". The page, mask, dot code
 * and contents-link panels read and write the project through projectMan and its PageManager
 * objects. Most menu and toolbar handlers pass straight to form methods defined elsewhere, and
 * several pairs share one method. Shared state includes m_popup, m_popMenu, the list sorters and
 * m_infoMaskId.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using System.IO;
using TalmeRia;

using EncryptionLib;

namespace PeltaTec
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region フォーム初期化時

        /// <summary>
        /// Handles a change to LabelEventFlg's text. This label is handed to SelectContentsForm
        /// when the popup is built, and here it acts as a signal to dismiss the popup and, unless
        /// the text is "1", rebuild the contents list from settings.
        /// </summary>
        private void LabelEventFlg_TextChanged(Object sender, EventArgs e)
        {
            // Runs only while a popup is held, so text changes made when no popup exists leave the
            // list alone.
            if (m_popup != null)
            {
                //ポップアップの解除
                m_popup.Close(ToolStripDropDownCloseReason.CloseCalled);
                // Clearing the reference makes a second text change a no-op. Close also raises
                // m_popup_Closing, which runs the same reload switch on its own.
                m_popup = null;

                int i;
                ListViewItem listViewItem;
                switch (LabelEventFlg.Text)
                {
                    // "1" leaves LstContents exactly as it was; any other text, including empty,
                    // discards the rows and reloads them from G_appSetting.
                    case "1":
                        break;
                    default:
                        // The list is emptied before the count check, so if DataMode and DataFile
                        // differ in length the list stays empty rather than showing a partial set.
                        LstContents.Items.Clear();

                        List<int> modeList = Program.G_appSetting.DataMode;
                        List<string> fileList = Program.G_appSetting.DataFile;
                        if (modeList.Count == fileList.Count)
                        {
                            for (i = 0; i < modeList.Count; i++)
                            {
                                listViewItem = new ListViewItem();
                                // Column 0 is written from an int and column 1 holds the file
                                // path. The edit handlers rely on this layout when they call
                                // int.Parse on item.Text and read SubItems[1].
                                listViewItem.Text = modeList[i].ToString();
                                listViewItem.SubItems.Add(fileList[i]);
                                LstContents.Items.Add(listViewItem);
                            }
                        }
                        break;
                }
            }
        }

        private void BtnMaskInfoAdd_Click(Object sender, EventArgs e)
        {
            // Index -1 tells openImportContentsForm to append a new row. The dialog starts with
            // mode 1 and an empty file path.
            openImportContentsForm(-1, 1, String.Empty);
        }

        private void BtnMaskInfoDelete_Click(Object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; zero or several selections do nothing.
            if (LstContents.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem item = LstContents.SelectedItems[0];
            // Only the on-screen list changes here. G_appSetting picks up the removal the next
            // time BtnMaskInfoRefe_Click copies the list into it.
            LstContents.Items.RemoveAt(item.Index);
        }

        private void BtnMaskInfoEdit_Click(Object sender, EventArgs e)
        {
            if (LstContents.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem item = LstContents.SelectedItems[0];
            // Passes the row's index so the dialog result replaces that row, and seeds the dialog
            // with the row's current mode and file.
            this.openImportContentsForm(item.Index, int.Parse(item.Text), item.SubItems[1].Text);
        }

        private void BtnMaskInfoPlay_Click(Object sender, EventArgs e)
        {
            if (LstContents.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem item = LstContents.SelectedItems[0];

            // Resolves the file column through GetSoundFilePath. An empty result means nothing is
            // executed.
            string filePath = GetSoundFilePath(item.SubItems[1].Text);

            if (filePath != string.Empty)
            {
                Program.G_appSetting.ExecuteFile(filePath);
            }
        }

        /// <summary>
        /// Shows ImportContentsForm for adding a row (index &lt; 0) or replacing the row at index.
        /// On OK it checks that the mode is not already used by another row, then inserts or
        /// replaces and re-sorts.
        /// </summary>
        private void openImportContentsForm(int index, int mode, String file)
        {
            //コンテンツ情報の選択画面を開く
            ImportContentsForm frm = new ImportContentsForm();

            // Mode and FilePath are the dialog's starting values, and on OK they are read back as
            // the user's choice. The project fields below give the dialog its product, name, path
            // and sound folder.
            frm.Mode = mode;
            frm.FilePath = file;


            frm.Common = m_common;

            frm.Product = projectMan.ProductNo;
            frm.PrjName = projectMan.Name;
            frm.PrjPath = projectMan.Path;
            frm.PrjSoundDir = projectMan.PrjSoundDir;

            // Any result other than OK, such as a cancel, leaves the list untouched.
            if (DialogResult.OK == frm.ShowDialog())
            {
                //リストの変更
                int i = -1;
                foreach (ListViewItem item in LstContents.Items)
                {
                    i++;
                    // i follows each row's position, so the row being edited is skipped. Example:
                    // modes 1,2,3 with row 1 (mode 2) being edited: keeping mode 2 passes because
                    // i==1 is skipped, but choosing 3 matches at i=2 and is rejected. When adding,
                    // index is -1, so any existing match is rejected.
                    if ((index != i) && (int.Parse(item.Text) == frm.Mode))
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_REGISTERED_MODE, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Reopens the dialog with the rejected mode and file so the user can
                        // correct them. The return stops this call from also adding the duplicate,
                        // and cancelling the reopened dialog ends the chain with no change.
                        this.openImportContentsForm(index, frm.Mode, frm.FilePath);
                        return;
                    }
                }
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = frm.Mode.ToString();
                listViewItem.SubItems.Add(frm.FilePath);
                // A negative index appends. Otherwise the old row is removed and the new one
                // inserted at the same position before sorting.
                if (index < 0)
                {
                    LstContents.Items.Add(listViewItem);
                }
                else
                {
                    LstContents.Items.RemoveAt(index);
                    LstContents.Items.Insert(index, listViewItem);
                }
                // Re-sorts with whatever comparer LstContents has assigned, so a new row does not
                // stay at the end.
                LstContents.Sort();
            }
        }

        private void LstContents_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // Whichever column header is clicked, the list is sorted by column 0, the mode, using
            // the comparer's Long mode.
            m_listViewItemSorter_Contents.Column = 0;
            m_listViewItemSorter_Contents.Mode = ListViewItemComparer.ComparerMode.Long;
            //ListViewの表示をソートする
            LstContents.Sort();
        }

        private void LstContents_DoubleClick(Object sender, EventArgs e)
        {
            if (LstContents.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem item = LstContents.SelectedItems[0];
            // Same behaviour as the edit button: edits the single selected row in place.
            this.openImportContentsForm(item.Index, int.Parse(item.Text), item.SubItems[1].Text);
        }

        private void LstContents_DragDrop(Object sender, DragEventArgs e)
        {
            // DragEnter admits only file drops, so the data here is the array of dropped paths.
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);

            // Exactly one file may be dropped. Any other count shows an error and nothing is
            // added.
            if (files.Length != 1)
            {
                MessageBox.Show(Properties.Resources.MSG_CANNOT_LINK_FILES, Program.G_appSetting.GetResourceStr("_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Product product = Program.G_appSetting.GetProduct(projectMan.ProductNo);
            List<string> list = product.MakeExtensionList();
            // If the current product lists no extensions, the drop is ignored without a message.
            if (list.Count <= 0)
            {
                return;
            }

            // Normalised to the bare lower-case form the list is compared against. Example:
            // "C:\a\Song.WAV" gives ".WAV", then ".wav", then "wav".
            string ext = Path.GetExtension(files[0]);
            ext = ext.ToLower();
            ext = ext.Replace(".", "");

            bool find = false;
            foreach (string ext_in in list)
            {
                if (ext == ext_in)
                {
                    find = true;
                    break;
                }
            }

            // The comparison is exact and case-sensitive against the product's list. A file with
            // no extension yields "" and is rejected unless the list contains "".
            if (find == false)
            {
                MessageBox.Show(Properties.Resources.MSG_EXTENTION2, Program.G_appSetting.GetResourceStr("_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An accepted file opens the add dialog with mode 1 and the dropped path already
            // filled in.
            this.openImportContentsForm(-1, 1, files[0]);
        }

        private void LstContents_DragEnter(Object sender, DragEventArgs e)
        {
            // Any file drop shows a drop cursor here. The count and extension checks wait until
            // DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void BtnMaskInfoRefe_Click(Object sender, EventArgs e)
        {
            // Setting the flag to empty raises TextChanged only if the text was not already empty.
            // This runs before clearData, so any reload it triggers reads the settings as they
            // were.
            LabelEventFlg.Text = "";
            // G_appSetting is refilled from the rows now on screen, in list order, so
            // SelectContentsForm works from the same mode/file pairs the user sees.
            Program.G_appSetting.clearData();

            foreach (ListViewItem item in LstContents.Items)
            {
                Program.G_appSetting.addData(int.Parse(item.Text), item.SubItems[1].Text);
            }
            //選択用フォームを表示する
            m_popup = new ToolStripDropDown();
            // The drop-down is built fresh on each click with zero margin and padding so it wraps
            // the hosted form tightly. Its Closing event routes to m_popup_Closing, and
            // SelectContentsForm is hosted with TopLevel false so it can sit inside a
            // ToolStripControlHost.
            m_popup.Margin = Padding.Empty;
            m_popup.Padding = Padding.Empty;

            //ポップアップメニューの閉じられる直前のイベントハンドラを設定
            m_popup.Closing += new ToolStripDropDownClosingEventHandler(m_popup_Closing);
            //SelectContentsFormをホストするToolStripControlHost
            ToolStripControlHost host = new ToolStripControlHost(new SelectContentsForm(this, LabelEventFlg) { TopLevel = false, Visible = true });

            // Zero host spacing too, so the popup is the size of the form. It is shown at the
            // button's top-right corner, converted to screen coordinates.
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;

            //ポップアップメニューに、SelectContentsFormをホストするToolStripControlHostを追加
            m_popup.Items.Add(host);

            //ボタンの右端上に表示
            Point point =
                BtnMaskInfoRefe.PointToScreen(new System.Drawing.Point(BtnMaskInfoRefe.Width, 0));

            //ポップアップメニューを表示
            m_popup.Show(point);
        }

        private void TxtMaskInfoMode_Leave(Object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Moves the caret to the end of the text when focus leaves. The cast assumes the
            // handler is attached only to TextBox controls.
            tb.SelectionStart = tb.Text.Length;
        }

        private void m_popup_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Runs whenever the popup begins to close, whether through Close(CloseCalled) from
            // LabelEventFlg_TextChanged or through the user clicking away. It applies the same
            // reload rule as that handler.
            int i;
            ListViewItem listViewItem;

            //現在のテキストボックスの値を取得
            string eventFlag = LabelEventFlg.Text;
            // The flag is read when closing starts. "1" keeps the current rows, and anything else
            // replaces them with G_appSetting's DataMode/DataFile pairs.
            switch (eventFlag)
            {
                case "1":
                    break;
                default:
                    LstContents.Items.Clear();

                    List<int> modeList = Program.G_appSetting.DataMode;
                    List<string> fileList = Program.G_appSetting.DataFile;
                    // As in LabelEventFlg_TextChanged, mismatched list lengths leave LstContents
                    // empty after the Clear above.
                    if (modeList.Count == fileList.Count)
                    {
                        for (i = 0; i < modeList.Count; i++)
                        {
                            listViewItem = new ListViewItem();
                            listViewItem.Text = modeList[i].ToString();
                            listViewItem.SubItems.Add(fileList[i]);
                            LstContents.Items.Add(listViewItem);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region ページリスト

        /// <summary>
        /// ページリストを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnPageClose_Click(Object sender, EventArgs e)
        {
            // Hides the page list's docked panel through dockMan rather than by setting Visible
            // directly.
            dockMan.Hide(PanelPage);
        }


        /// <summary>
        /// ページリストの表示状態が変化した時のハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LabelPage_VisibleChanged(Object sender, EventArgs e)
        {
            // The close button is visible only while the page panel's caption label is visible.
            BtnPageClose.Visible = LabelPage.Visible;
        }

        /// <summary>
        /// ページリスト上でマウスボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント個別領域</param>
        /// <param name="e">マウスイベント引数</param>
        /// <remarks></remarks>
        private void LstPage_MouseClick(Object sender, MouseEventArgs e)
        {
            // Only a right click builds the context menu; left clicks fall through.
            if (e.Button == MouseButtons.Right)
            {
                //右クリック
                if (LstPage.SelectedItems[0] == null)
                {
                    return;
                }

                //右クリックのされた位置のページアイテムとページ番号を取得しておく
                ListViewItem item = LstPage.SelectedItems[0];
                // The page file name comes from column 1 and travels to the menu item's Tag for
                // ItemPageProperty_Click.
                string pageFile = item.SubItems[1].Text;

                //ポップアップメニューを作る
                ContextMenuStrip menu = new ContextMenuStrip();
                // The menu has a single text-only entry, so the image column is turned off.
                menu.ShowImageMargin = false;
                ToolStripItemCollection menu_items = menu.Items;

                //ページ設定を作成し、ページ設定を作成し、ページ情報をTagプロパティに設定
                ToolStripMenuItem itemProperty = new ToolStripMenuItem(Properties.Resources.POPMENU_PAGEPROPERTY);
                // Storing the page file in Tag lets the click handler act on the row that was
                // right-clicked, even if the selection changes later.
                itemProperty.Tag = pageFile;
                itemProperty.Click += new EventHandler(this.ItemPageProperty_Click);
                menu_items.Add(itemProperty);

                //コンテキストメニュー
                this.m_popMenu = menu;
                // The menu is kept in m_popMenu and opened at the current mouse position in screen
                // coordinates.
                m_popMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// ページリストのポアップメニューの「プロパティ」を選択した
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void ItemPageProperty_Click(Object sender, EventArgs e)
        {
            // Reads back the page file name stored in Tag when the menu was built.
            String pageFile = ((ToolStripMenuItem)sender).Tag.ToString();
            DisplayPageProperty(pageFile);
        }

        /// <summary>
        /// ページリストアイテムが選択された時の処理
        /// </summary>
        /// <param name="sender">イベント生成了</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LstPage_DoubleClick(Object sender, EventArgs e)
        {
            if (LstPage.SelectedItems[0] == null)
            {
                return;
            }

            //指定のページアイテムを画面表示する
            ListViewItem item = LstPage.SelectedItems[0];
            string pageFile = item.SubItems[1].Text;
            int pageNew = -1;
            try
            {
                // Column 0 is the page number. Non-numeric text falls back to -1, which skips the
                // rough-image release below.
                pageNew = int.Parse(item.SubItems[0].Text);
            }
            catch
            {
                pageNew = -1;
            }

            // Clears the current selection before switching pages.
            SelectionClear();

            //ラフ画像が存在し、現在のページ番号が範囲内の場合
            PageManager pageMan = projectMan.GetPageMan();
            if (pageMan != null)
            {
                if (pageMan.RoughImage != null)
                {
                    if (pageMan.PageNo >= 0)
                    {
                        if (pageNew >= 0)
                        {
                            // The rough image is disposed only when the current page has an image,
                            // both page numbers are valid and they differ. Example: on page 2,
                            // opening page 5 releases page 2's image; opening page 2 again keeps
                            // it.
                            if (pageMan.PageNo != pageNew)
                            {
                                //古いラフデータは削除
                                pageMan.RoughImage.Dispose();
                                pageMan.RoughImage = null;
                            }
                        }
                    }
                }
            }

            //表示
            DisplayPage(pageFile);

            //コンテンツリンクのフォームに表示されたコードを消す
            SetDotcodeInMaskInfo(null);
        }


        /// <summary>
        /// ページリストのドラッグが開始された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成了</param>
        /// <param name="e">ドラッグ開始時のイベント引数</param>
        /// <remarks></remarks>
        private void LstPage_ItemDrag(Object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            //ドラッグで移動にする
            LstPage.DoDragDrop((ListViewItem)e.Item, DragDropEffects.Move);
        }

        /// <summary> 
        /// ページリストへのドラッグが開始された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成了</param>
        /// <param name="e">ドラッグ開始時のイベント引数</param>
        /// <remarks></remarks>
        private void LstPage_DragEnter(Object sender, System.Windows.Forms.DragEventArgs e)
        {
            //ページリストアイテムの移動なら、カーソルを可能とする
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // Only ListViewItem data, such as a page row being dragged, gets the Move cursor.
                // Other data keeps the default effect, so it cannot be dropped.
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// ページリストへドロップされた時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">ドロップ時のイベント引数</param>
        private void LstPage_DragDrop(Object sender, System.Windows.Forms.DragEventArgs e)
        {
            //ドラッグ元となるアイテムを取得
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // The dragged row is taken from the current selection rather than from e.Data. i
                // is its index before the move.
                ListViewItem itemDrag = LstPage.SelectedItems[0];
                int i = LstPage.Items.IndexOf(itemDrag);

                //ドロップされた位置のアイテムを取得
                System.Drawing.Point pointClient = LstPage.PointToClient(new System.Drawing.Point(e.X, e.Y));
                ListViewItem itemDrop = LstPage.GetItemAt(pointClient.X, pointClient.Y);
                int j = LstPage.Items.IndexOf(itemDrop);
                // A drop on empty space below the rows finds no item, so the row goes to the last
                // position.
                if (j == -1)
                {
                    j = LstPage.Items.Count - 1;
                }

                //移動元アイテムは削除し、代わりに移動先に挿入
                LstPage.Items.Remove(itemDrag);
                // Removing the row before inserting shifts the target. Example: [A,B,C,D,E],
                // dragging B (i=1) onto D (j=3) gives [A,C,D,B,E], so downward drops land after
                // the target. Dragging D onto B gives [A,D,B,C,E], so upward drops land before it.
                ListViewItem itemMoved = LstPage.Items.Insert(j, itemDrag);
                itemMoved.Selected = true;

                //ページコードリストの移動
                projectMan.MovePage(i, j);
                // projectMan.MovePage(i, j) applies the same before/after indexes to the project's
                // page order so it matches the list, and the page information is then redrawn.
                DisplayPageInfo();
            }
        }

        /// <summary>
        /// ページリスト追加ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnPageAdd_Click(Object sender, EventArgs e)
        {
            // Adding a page is handled entirely by PageAdd.
            PageAdd();
        }


        /// <summary>
        /// ページリスト削除ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnPageDel_Click(Object sender, EventArgs e)
        {
            // The count check comes first so the [0] access below is made only when something is
            // selected. Both failures report through Error_NotSelePage.
            if (LstPage.SelectedItems.Count <= 0)
            {
                Program.G_appSetting.Error_NotSelePage("");
                return;
            }
            if (LstPage.SelectedItems[0] == null)
            {
                Program.G_appSetting.Error_NotSelePage("");
                return;
            }

            ListViewItem item = LstPage.SelectedItems[0];
            // Unlike the other page handlers, which read column 1, delete identifies the page by
            // the row's Tag.
            String pageFile = item.Tag.ToString();
            PageDel(pageFile);
        }

        /// <summary>
        /// ページ編集ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        private void BtnPageListEdit_Click(Object sender, EventArgs e)
        {
            if (LstPage.SelectedItems.Count <= 0)
            {
                Program.G_appSetting.Error_NotSelePage("");
                return;
            }
            if (LstPage.SelectedItems[0] == null)
            {
                Program.G_appSetting.Error_NotSelePage("");
                return;
            }

            //指定のページアイテムを画面表示する
            ListViewItem item = LstPage.SelectedItems[0];
            // Opens the properties of the page named in column 1, like the context menu's property
            // entry.
            string pageFile = item.SubItems[1].Text;

            //表示
            DisplayPageProperty(pageFile);

        }
        #endregion

        #region マスクリスト

        /// <summary>
        /// マスクリストを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnMaskListClose_Click(Object sender, EventArgs e)
        {
            // Hides the mask list panel through dockMan.
            dockMan.Hide(this.PanelMaskList);
        }

        /// <summary>
        /// マスクリストウィンドウの表示状態が変化した時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LabelMaskList_VisibleChanged(Object sender, EventArgs e)
        {
            // Keeps the close button's visibility in step with the mask list caption.
            BtnMaskListClose.Visible = LabelMaskList.Visible;
        }

        /// <summary>
        /// カラがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LstMaskList_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // Sorts by the clicked column, choosing the comparison for it below.
            m_listViewItemSorter.Column = e.Column;

            //タイプ毎に比較方法を変える
            switch (e.Column)
            {
                // Columns 2 and 4 are compared as strings and 0, 1 and 3 in Long mode. Any other
                // column keeps whichever mode was set before.
                case 2:
                case 4:
                    m_listViewItemSorter.Mode = ListViewItemComparer.ComparerMode.String;
                    break;
                case 0:
                case 1:
                case 3:
                    m_listViewItemSorter.Mode = ListViewItemComparer.ComparerMode.Long;
                    break;
            }

            //ListViewの表示をソートする
            //なお、Sortメソッドをそのまままてよぶだけでは、表示順序に関係なく
            //昇順になる。
            LstMaskList.Sort();
        }


        /// <summary>
        /// マスクリスト上でアイテムがダブルクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        private void LstMaskList_DoubleClick(Object sender, EventArgs e)
        {
            if (LstMaskList.SelectedItems[0] == null)
            {
                return;
            }

            //指定のマスクを含むページを表示
            ListViewItem item = LstMaskList.SelectedItems[0];
            // The row's Tag holds the mask ID as text, parsed with m_common.ParseInt.
            int maskId = m_common.ParseInt(item.Tag.ToString());
            int pageKeyNew;
            int pageKeyOld;

            //マスクのあるページを取得
            pageKeyNew = projectMan.GetPageKeyOfMask(maskId);

            //ラフ画像が存在し、現在のページ番号が範囲内の場合
            PageManager pageMan = projectMan.GetPageMan();
            if (pageMan != null)
            {
                if (pageMan.RoughImage != null)
                {
                    // The old page number is compared with the page that holds the mask. The rough
                    // image is released only if both are valid and they differ, as in
                    // LstPage_DoubleClick.
                    pageKeyOld = pageMan.PageNo;

                    if (pageKeyOld >= 0)
                    {
                        if (pageKeyNew >= 0)
                        {
                            if (pageKeyOld != pageKeyNew)
                            {
                                //古いラフデータは削除
                                pageMan.RoughImage.Dispose();
                                pageMan.RoughImage = null;
                            }
                        }
                    }
                }
            }

            //ページを選択
            projectMan.SetTargetPage(maskId, true);

            //表示
            DisplayPage();

            // The page manager is fetched again after SetTargetPage and DisplayPage so the paths
            // and selection below apply to the page now shown, not the one read earlier.
            pageMan = projectMan.GetPageMan();
            pageMan.PrjName = projectMan.Name;
            pageMan.PrjPath = projectMan.Path;
            pageMan.PrjImageDir = projectMan.PrjImageDir;
            pageMan.PrjSoundDir = projectMan.PrjSoundDir;

            // The selection is reset so that only the double-clicked mask is selected.
            BaseMask maskBase = pageMan.GetMask(maskId);
            pageMan.SelectClear();
            // The selection state follows the page control's current tool: DIRECT_SELECT under
            // direct selection, otherwise SELECT.
            if (SuPageCtrl.Operation == SuPictureCtrl.OperationType.DIRECT_SELECT)
            {
                pageMan.SelectAdd(maskBase, BaseMask.StatusDef.DIRECT_SELECT);
            }
            else
            {
                pageMan.SelectAdd(maskBase, BaseMask.StatusDef.SELECT);
            }
            // Redraws the page, then runs the panel-control refresh handler as if the page control
            // had raised it.
            SuPageCtrl.Refresh();
            SuPageCtrl_RenewPanelControl(this, EventArgs.Empty);

            //マスク設定の表示
            if (projectMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL)
            {
                // The paper touch panel product edits masks in the contents-link panel. Every
                // other product uses the mask-info panel.
                DisplayContentsLink();
            }
            else
            {
                DisplayMaskInfo();
            }
        }

        /// <summary>
        /// ページごとにリストを表示するタイプのラジオボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成管</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void RbPage_CheckedChanged(Object sender, EventArgs e)
        {
            //マスクリストの再表示
            DisplayMaskList(0);
        }

        /// <summary>
        /// マスクID検索ラジオボタンがチェックされた時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void RbSeachMaskId_CheckedChanged(Object sender, EventArgs e)
        {
            // Styles the two search mode buttons as a pair. The checked one gets black text and a
            // blue border, and the other gets silver text and a gray border.
            if (RbSeachMaskId.Checked == true)
            {
                RbSeachMaskId.ForeColor = Color.Black;
                RbSeachMaskId.FlatAppearance.BorderColor = Color.FromArgb(128, 128, 255);
                RbSeachDot.ForeColor = Color.Silver;
                RbSeachDot.FlatAppearance.BorderColor = Color.Gray;
            }
            else
            {
                RbSeachMaskId.ForeColor = Color.Silver;
                RbSeachMaskId.FlatAppearance.BorderColor = Color.Gray;
                RbSeachDot.ForeColor = Color.Black;
                RbSeachDot.FlatAppearance.BorderColor = Color.FromArgb(128, 128, 255);
            }
        }

        /// <summary>
        /// TxtSearchでキーが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void TxtSearch_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops the Enter key from reaching the text box as
                // input. Enter runs the same search as the button.
                e.SuppressKeyPress = true;
                SearchMasksFromPanelMaskList();
            }
        }

        /// <summary>
        /// マスク検索ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnSearch_Click(Object sender, EventArgs e)
        {
            // Shares the search with Enter in TxtSearch.
            SearchMasksFromPanelMaskList();
        }
        #endregion

        #region ドットコードリスト

        /// <summary>
        /// ドットリストを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnDotListClose_Click(Object sender, EventArgs e)
        {
            // Hides the dot code list panel through dockMan.
            dockMan.Hide(PanelDotList);
        }


        /// <summary>
        /// ドットコードのリストウィンドウの表示状態が変化した時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LabelDotList_VisibleChanged(Object sender, EventArgs e)
        {
            // Keeps the close button's visibility in step with the dot code list caption.
            this.BtnDotListClose.Visible = this.LabelDotList.Visible;
        }

        /// <summary>
        /// ドットコードリストアイテムが選択された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void LstDotcode_DoubleClick(Object sender, EventArgs e)
        {
            if (LstDotcode.SelectedItems.Count <= 0)
            {
                return;
            }
            if (LstDotcode.SelectedItems[0] == null)
            {
                return;
            }


            //指定のページアイテムを画面表示する
            ListViewItem item = LstDotcode.SelectedItems[0];
            // The row's Tag is the dot code key passed to DisplayDotcodeProperty. The false
            // argument is passed through unchanged.
            string idString = item.Tag.ToString();   //ドットコードを保持しておく

            //表示
            this.DisplayDotcodeProperty(idString, false);
        }


        /// <summary>
        /// ドットコードリスト追加ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnDotListAdd_Click(Object sender, EventArgs e)
        {
            // Adding a dot code is handled entirely by DotcodeListAdd.
            DotcodeListAdd();
        }


        /// <summary>
        /// ドットコードリスト削除ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnDotListDel_Click(Object sender, EventArgs e)
        {
            if (LstDotcode.SelectedItems.Count <= 0)
            {
                return;
            }
            if (LstDotcode.SelectedItems[0] == null)
            {
                return;
            }
            ListViewItem item = LstDotcode.SelectedItems[0];
            // The row's Tag identifies the dot code to DotcodeListDel.
            String id = item.Tag.ToString();
            this.DotcodeListDel(id);
        }


        /// <summary>
        /// 「ドットコード登録一覧」のSelectedIndexChangedイベント
        /// （リストアイテムが選択も懐再選択もされた時に呼ばれる）を処理します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void LstDotcode_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Delete and edit are enabled only while a row is selected, so their handlers seldom
            // see an empty selection.
            if (LstDotcode.SelectedItems.Count <= 0)
            {
                BtnDotListDel.Enabled = false;
                BtnDotcodeEditList.Enabled = false;
                return;
            }
            BtnDotListDel.Enabled = true;
            BtnDotcodeEditList.Enabled = true;
        }


        /// <summary>
        /// 「リストを基準化）の数値が変更された時
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void UpDownDotcodeMode_ValueChanged(Object sender, EventArgs e)
        {
            //ドットコードリスト上げ下げ時の処理
            foreach (ListViewItem item in LstDotcode.Items)
            {
                //指定のドットアイテムを取得
                string keyValue = item.Tag.ToString();
                TalmeRia.DotCodeData dotcode;
                dotcode = projectMan.DotcodeMan.GetDotcode(keyValue);

                // Each row's dot code is looked up by its Tag, and its Data entry is read using
                // the up-down value as a string key. Example: a value of 3 reads Data["3"].
                string p = (string)dotcode.Data[UpDownDotcodeMode.Value.ToString()];

                // The value read goes into column 2, the third column, of every row.
                item.SubItems[2].Text = p;
            }
        }




        /// <summary>
        /// ドットコードリスト編集ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnDotcodeEditList_Click(Object sender, EventArgs e)
        {
            // Clears the selection first, so it is cleared even when the guards below return.
            SelectionClear();

            if (LstDotcode.SelectedItems.Count <= 0)
            {
                return;
            }
            if (LstDotcode.SelectedItems[0] == null)
            {
                return;
            }


            //指定のページアイテムを画面表示する
            ListViewItem item = LstDotcode.SelectedItems[0];
            string keyValue = item.Tag.ToString();   //ドットコードを保持しておく
            TalmeRia.DotCodeData dotcode;
            dotcode = projectMan.DotcodeMan.GetDotcode(keyValue);
            // The original code type and code are captured before the edit dialog. The mask loop
            // finds masks by these old values and then copies the values the dialog leaves in the
            // same dotcode object.
            int orgCodeType = dotcode.CodeType;
            long orgDotCode = dotcode.DotCode;

            //コンテンツ情報の編集
            TalmeRia.SuCombBoxItem item_contents = (TalmeRia.SuCombBoxItem)this.CmbMaskInfoDotcode.SelectedItem;

            //表示
            this.DisplayDotcodeProperty(keyValue, false);

            //マスクにドットコードが使われている場合は、
            //全てのマスクを変更する。
            for (int indexPage = 0; indexPage < projectMan.GetPageNum(); indexPage++)
            {
                // Every page in the project is visited. Pages whose manager is null are skipped.
                PageManager pageMan = projectMan.GetPageMan(indexPage);
                if (pageMan != null)
                {
                    //現在のページの全てのマスクについて
                    for (int index = 0; index < pageMan.MaskCount(); index++)
                    {
                        // Masks are read by position. A mask matches only when both code type and
                        // dot code equal the originals. Example: editing type 1, code 100 to 200
                        // changes every type 1 mask with code 100, while a type 2 mask with code
                        // 100 is untouched.
                        BaseMask maskBase = pageMan.GetMaskFromIndex(index);

                        //マスクの中から,
                        //コードタイプが一致し、
                        //コードが一致する物を探して
                        if ((maskBase.CodeType == orgCodeType) && (maskBase.DotCode == orgDotCode))
                        {
                            //編集したドットコードに変更する
                            maskBase.CodeType = dotcode.CodeType;
                            maskBase.DotCode = dotcode.DotCode;

                            // Each changed mask is written back by index so the page manager holds
                            // the new values.
                            pageMan.MaskUpdate(index, maskBase);
                        }
                    }

                    //専用ボタンと同じ機能
                    DisplayMaskList(0);
                }
            }

            // One redraw after all pages are updated. The mask list is redisplayed once per
            // non-null page inside the loop.
            SuPageCtrl.Refresh();
        }

        #endregion

        #region コンテンツリンク

        /// <summary>
        /// コンテンツリンクを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void BtnContentsLinkClose_Click(Object sender, EventArgs e)
        {
            // Hides the contents-link panel through dockMan.
            dockMan.Hide(PanelContentsLink);
        }

        /// <summary>
        /// 「コンテンツリンクのドックウィンドウ」のVisibleChangedイベントを処理します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void LabelContentsLink_VisibleChanged(Object sender, EventArgs e)
        {
            // Keeps the close button's visibility in step with the contents-link caption.
            this.BtnContentsLinkClose.Visible = this.LabelContentsLink.Visible;
        }

        /// <summary>
        /// 「コンテンツリンクの更新」ボタンのクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnContentsLinkSave_Click(Object sender, EventArgs e)
        {
            //マスクの現在の設定を保持しておく

            PageManager pageMan = projectMan.GetPageMan();
            if (pageMan != null)
            {
                // The project name, path and image and sound folders are copied to the page
                // manager before the mask is read and updated.
                pageMan.PrjName = projectMan.Name;
                pageMan.PrjPath = projectMan.Path;
                pageMan.PrjImageDir = projectMan.PrjImageDir;
                pageMan.PrjSoundDir = projectMan.PrjSoundDir;

                //指定のインデックスのマスクを取得する
                BaseMask maskBase = pageMan.GetMask(m_infoMaskId);
                // m_infoMaskId names the mask the panel is showing. Both the mask and its index
                // must be found, or nothing is saved.
                int indexMask = pageMan.GetMaskIndex(m_infoMaskId);

                if ((maskBase != null))
                {
                    // The mask is written back by index, not by ID, so changing the ID through
                    // NbCMaskId still updates the same mask.
                    if (indexMask >= 0)
                    {
                        //マスク設定の更新
                        maskBase.ID = (int)this.NbCMaskId.Value;
                        maskBase.Name = this.TxtCMaskName.Text;
                        maskBase.DotCode = (long)this.NbCDotcode.Value;

                        //タッチタイプの更新
                        TalmeRia.SuCombBoxItem item_touch = (TalmeRia.SuCombBoxItem)this.CmbCCodeType.SelectedItem;
                        // The code type combo's selected item ID is mapped through GetCodeType to
                        // the value stored on the mask. This assumes an item is selected.
                        CodeType wCodeType = Program.G_appSetting.GetCodeType((int)(item_touch.ID));
                        maskBase.CodeType = wCodeType.Value;

                        //アクションタイプの更新
                        ActionType wActionType = Program.G_appSetting.GetActionType(0);
                        // The action type always comes from GetActionType(0), whatever the action
                        // combo shows.
                        maskBase.PtpActionType = wActionType.Value;

                        //選択アクションの更新
                        maskBase.PtpExecFile = this.TxtExecFile.Text;
                        // The sub file list is replaced wholesale, in LstSubFile's on-screen
                        // order.
                        maskBase.PtpSubFile.Clear();
                        foreach (ListViewItem item in this.LstSubFile.Items)
                        {
                            maskBase.PtpSubFile.Add(item.Text);
                        }

                        //変更したマスクをページ管理クラスに反映
                        pageMan.MaskUpdate(indexMask, maskBase);
                        // Redraws the page and refreshes the mask list so the saved ID, name and
                        // code appear at once.
                        SuPageCtrl.Refresh();

                        //マスクリストの再表示
                        DisplayMaskList(0);
                    }
                }
            }
        }

        /// <summary>
        /// 「アクションファイル選択」ボタンをクリック対象として規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnCSele_Click(Object sender, EventArgs e)
        {
            // Lets the product-specific file picker fill TxtExecFile.
            Program.G_appSetting.SelectFile(projectMan.ProductNo, TxtExecFile);
        }


        /// <summary>
        /// 「実行」ボタンをクリック対象として規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnCExec_Click(Object sender, EventArgs e)
        {
            // A missing action type entry makes the button do nothing.
            ActionType actionItem = (ActionType)Program.G_appSetting.ActionTypeCol[""];
            if (actionItem == null)
            {
                return;
            }

            // Runs only when an exec file has been entered.
            if (this.TxtExecFile.Text.Length > 0)
            {
                ExecuteFile(this.TxtExecFile.Text, actionItem);
            }
        }

        /// <summary>
        /// 「サブファイル追加」ボタンをクリック対象として規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        private void BtnCSubAdd_Click(Object sender, EventArgs e)
        {
            // The product-specific picker adds chosen files to LstSubFile.
            Program.G_appSetting.SelectFiles(projectMan.ProductNo, LstSubFile);
        }


        /// <summary>
        /// 「サブファイル削除」ボタンをクリック対象として規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnCSubDel_Click(Object sender, EventArgs e)
        {
            if (LstSubFile.SelectedItems.Count <= 0)
            {
                return;
            }
            // Removes only the first selected row, then resizes the columns to their headers.
            LstSubFile.Items.Remove(LstSubFile.SelectedItems[0]);
            LstSubFile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 「サブファイル選択」ボタンをクリック対象として規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnCSubSele_Click(Object sender, EventArgs e)
        {
            //アクションタイプ毎にサブファイル1件参照の処理
            //ファイルリストを返す
            if (LstSubFile.SelectedItems.Count > 0)
            {
                // Replaces the file in the first selected row through the product-specific picker.
                // With nothing selected, nothing happens.
                Program.G_appSetting.SelectFile(projectMan.ProductNo, LstSubFile, LstSubFile.SelectedIndices[0]);
            }
        }


        /// <summary>
        ///  「トリガ選択肢」コンボをクリック対象としてSelectedIndexChangedイベントを規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void CmbCCodeType_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, and the null check stops the
            // cast from failing then.
            if (CmbCCodeType.SelectedItem == null)
            {
                return;
            }

            TalmeRia.SuCombBoxItem itemTrigger = (TalmeRia.SuCombBoxItem)CmbCCodeType.SelectedItem;
            // The combo item's ID is mapped to a code type, whose CaptionTag resource becomes the
            // caption for the touch number label.
            CodeType wCodeType = Program.G_appSetting.GetCodeType((int)itemTrigger.ID);
            LblTouchNo.Text = Program.G_appSetting.GetResourceStr(wCodeType.CaptionTag);
        }

        /// <summary>
        /// 「アクション選択肢」SelectedIndexChangedイベントを規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void CmbCAction_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Like the save handler, this always uses action type 0, so the combo's actual
            // selection does not change the outcome.
            ActionType actionItem = Program.G_appSetting.GetActionType(0);
            LblCExecFile.Text = Program.G_appSetting.GetResourceStr(actionItem.CaptionTag);

            // With the URL_EXEC action the exec field holds a URL, so the file picker button is
            // disabled. Any other action enables it.
            if (actionItem.Name.Equals("URL_EXEC"))
            {
                //URLを実行する場合、ファイル選択ボタンを選択不可にする
                BtnCSele.Enabled = false;
            }
            else
            {
                //それ以外のアクションを実行する場合、ファイル選択ボタンを選択可能にする
                BtnCSele.Enabled = true;
            }
        }
        #endregion

        #region ドットコード変換

        /// <summary>
        /// 閉じるボタンに対して規定のイベント処理をします。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnConvertDotcodeClose_Click(Object sender, EventArgs e)
        {
            // Hides the dot code conversion panel through dockMan.
            dockMan.Hide(PanelConvertDotcode);
        }


        /// <summary>
        /// 絶対値の入力欄に対して規定のイベント処理をします。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void NboxAbsolute_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Handled stops the Enter character from reaching the box. Conversion happens only
                // on Enter, not on each keystroke.
                e.Handled = true;

                long valTrue = m_common.ParseLong(NboxAbsolute.Text);
                // The absolute value is converted to the relative form by the user license and
                // written into the relative box. The first argument is passed as 1.
                long valBase = Program.G_appSetting.UserLicense.GetRelativeDotCode(1, valTrue);
                NboxRelative.SetValue(valBase);
            }
        }


        /// <summary>
        /// 基準値の入力欄に対して規定のイベント処理をします。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void NboxRelative_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;

                long valBase = m_common.ParseLong(NboxRelative.Text);
                // The reverse of the absolute box: a relative value is converted back through the
                // license and shown in the absolute box.
                long valTrue = Program.G_appSetting.UserLicense.GetTruthDotCode(1, valBase);
                NboxAbsolute.SetValue(valTrue);
            }
        }
        #endregion

        #region メニュー処理

        /// <summary>
        /// 「パネル」の各メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        private void item_MouseUp(Object sender, MouseEventArgs e)
        {
            //対応表示する物がない場合は無処理
            ToolStripItem itemMenu = (ToolStripItem)sender;
            // Menu items with no Tag do nothing, and their check mark is not toggled either.
            if (itemMenu.Tag == null)
            {
                return;
            }

            //対応する表示部分の表示,非表示を切り替える
            if (itemMenu.Tag.GetType() == typeof(TalmeRia.Docking.FloatBox))
            {
                TalmeRia.Docking.FloatBox floatBox = (TalmeRia.Docking.FloatBox)itemMenu.Tag;
                // The check state before the click decides the action. Unchecked shows the
                // FloatBox and checked hides it and calls IsSubHostInControl(true). The mark is
                // then flipped, for any non-null Tag.
                if (((ToolStripMenuItem)sender).Checked == false)
                {
                    floatBox.Show();
                }
                else
                {
                    floatBox.Hide();
                    dockMan.IsSubHostInControl(true);
                }
            }

            //表示中のチェックマークを更新
            ((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked;
        }

        /// <summary>
        /// 「操作パネル」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuControlPanel_Click(Object sender, EventArgs e)
        {
            // Panel visibility follows the menu item's Checked state as it is when this handler
            // runs.
            PanelControl.Visible = MenuControlPanel.Checked;
        }


        /// <summary>
        /// 「ツールパネル」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuToolsPanel_Click(Object sender, EventArgs e)
        {
            // Same pattern for the tools panel: visibility follows MenuToolsPanel.Checked.
            PanelTools.Visible = MenuToolsPanel.Checked;
        }

        /// <summary>
        /// 「ツールボックス」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuToolBox_Click(Object sender, EventArgs e)
        {
            // Same pattern for the toolbox panel: visibility follows MenuToolBox.Checked.
            PanelToolbox.Visible = MenuToolBox.Checked;
        }

        /// <summary>
        /// 「新規プロジェクト作成」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void newProjectToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // The menu and the toolbar button both go through NewProject.
            NewProject();
        }


        /// <summary>
        /// 「新規に作成ツールアイコン」クリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnNewPrj_Click(Object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// 「プロジェクト途中終了」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuClose_Click(Object sender, EventArgs e)
        {
            // The true argument is passed through to CloseProject unchanged.
            CloseProject(true);
        }


        /// <summary>
        /// 「開くツールアイコン」クリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnOpenPrj_Click(Object sender, EventArgs e)
        {
            // Results 0, 1 and 2 end the handler with no further change. Only 3 reloads the
            // license and rebuilds the title, and any other value does nothing.
            switch (OpenProject())
            {
                case 0:
                case 1:
                case 2:
                    return;
                case 3:
                    // The license is cleared, set to check automatically and reopened before its
                    // Version is read for the title.
                    Program.G_appSetting.UserLicense.Clear();
                    Program.G_appSetting.UserLicense.AutoCheck = true;
                    Program.G_appSetting.UserLicense.OpenLicense();
                    // Version 2 gets the full title and any other version the trial title.
                    if (Program.G_appSetting.UserLicense.Version == 2)
                    {
                        this.Text = Properties.Resources.TITLE_MAIN;
                    }
                    else
                    {
                        this.Text = Properties.Resources.TITLE_MAIN_TRIAL;
                    }
                    // The project name is added only when non-empty, then the version string.
                    // Example: a project named "Sample" gives the title, then " -Sample- ", then
                    // VerStr.
                    if (projectMan.Name.Length > 0)
                    {
                        this.Text += " -" + projectMan.Name + "-";
                    }
                    this.Text += " " + Program.G_appSetting.VerStr;
                    break;
            }
        }

        /// <summary>
        /// 「ファイルをひらく」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuOpen_Click(Object sender, EventArgs e)
        {
            // Same logic as BtnOpenPrj_Click. Changes made to one should be copied to the other.
            switch (OpenProject())
            {
                case 0:
                case 1:
                case 2:
                    return;
                case 3:
                    Program.G_appSetting.UserLicense.Clear();
                    Program.G_appSetting.UserLicense.AutoCheck = true;
                    Program.G_appSetting.UserLicense.OpenLicense();
                    if (Program.G_appSetting.UserLicense.Version == 2)
                    {
                        this.Text = Properties.Resources.TITLE_MAIN;
                    }
                    else
                    {
                        this.Text = Properties.Resources.TITLE_MAIN_TRIAL;
                    }
                    if (projectMan.Name.Length > 0)
                    {
                        this.Text += " -" + projectMan.Name + "-";
                    }
                    this.Text += " " + Program.G_appSetting.VerStr;
                    break;
            }
        }

        /// <summary>
        /// 「上書き保存ツールアイコン」クリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnSavePrj_Click(Object sender, EventArgs e)
        {
            // The toolbar button and MenuSave both go through SaveProject.
            SaveProject();
        }


        /// <summary>
        /// 「上書き保存」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuSave_Click(Object sender, EventArgs e)
        {
            SaveProject();
        }


        /// <summary>
        /// 「名前を付けて保存」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuSaveAs_Click(Object sender, EventArgs e)
        {
            // Save As goes through SaveAsProject.
            SaveAsProject();
        }

        /// <summary>
        /// 「プロジェクト設定」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuProperty_Click(Object sender, EventArgs e)
        {
            // The project settings dialog is handled by ProjectProperty.
            ProjectProperty();
        }


        /// <summary>
        /// 「終了」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuExit_Click(Object sender, EventArgs e)
        {
            // Closes the main form, which also raises its closing events.
            Close();
        }


        /// <summary>
        /// 「背景ドットコード」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuBackgroundDot_Click(Object sender, EventArgs e)
        {
            // Opens the background dot code view through DisplayBackDotcode.
            this.DisplayBackDotcode();
        }

        /// <summary>
        /// 「リンク」ボタンをクリック対象をして規定のイベント処理メソッドです。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnContentsLink_Click(Object sender, EventArgs e)
        {
            // The same product check as the mask list double-click picks the panel, which is
            // filled before dockMan shows it.
            if (projectMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL)
            {
                DisplayContentsLink();
                dockMan.Show(PanelContentsLink);
            }
            else
            {
                DisplayMaskInfo();
                dockMan.Show(PanelMaskInfo);
            }

        }


        /// <summary>
        /// 「出力」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuGenerateTiff_Click(Object sender, EventArgs e)
        {
            // The menu item and BtnGenerateTiff both go through GenerateTiff.
            this.GenerateTiff();
        }


        /// <summary>
        /// 「生成」ツールアイコンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnGenerateTiff_Click(Object sender, EventArgs e)
        {
            this.GenerateTiff();
        }



        /// <summary>
        /// 「出力」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuContentsOut_Click(Object sender, EventArgs e)
        {
            // The menu item and BtnContentsOut both go through ContentsOut.
            this.ContentsOut();
        }

        /// <summary>
        /// 「出力」ツールアイコンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnContentsOut_Click(Object sender, EventArgs e)
        {
            this.ContentsOut();
        }


        /// <summary>
        /// 「印刷」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成了</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuPrint_Click(Object sender, EventArgs e)
        {
            // The menu item and BtnPrint both go through PrintOut.
            PrintOut();
        }


        /// <summary>
        /// 「プリンタ」ツールアイコンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnPrint_Click(Object sender, EventArgs e)
        {
            PrintOut();
        }


        /// <summary>
        /// 「環境設定」メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void MenuSetting_Click(Object sender, EventArgs e)
        {
            // The menu item and BtnSetting both go through DisplaySetting.
            DisplaySetting();
        }


        /// <summary>
        /// 「設定」ツールアイコンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">規定のイベント引数</param>
        /// <remarks></remarks>
        private void BtnSetting_Click(Object sender, EventArgs e)
        {
            DisplaySetting();
        }

        #endregion
    }
}
