/*
 * Runs a modal dialog in which the user picks one PDF or TIFF file, by file dialog, by drag and
 * drop or by typing a path, and chooses 600 or 800 dpi. Picking a file by dialog or by drop only
 * writes the path into the text box, and its TextChanged handler enables Print only for an
 * existing file with an allowed extension. Clicking Print checks the path again, stores it in
 * Result and the dpi in Dpi, then sets DialogResult to close the form. The caller can set TempDir
 * before showing the form to choose where the file dialog opens.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PeltaTec.Properties;
using System.IO;

namespace PeltaTec
{
    public partial class PrintOutForm : TalmeRia.SuToolExForm
    {
        /// <summary>
        /// Used only as the file dialog's starting folder, and only if that folder exists when the
        /// dialog opens.
        /// </summary>
        private string m_tempDir;
        public string TempDir
        {
            set { m_tempDir = value; }
        }

        /// <summary>
        /// Written only by a successful Print click: 600 or 800, or -1 if neither radio button is
        /// checked.
        /// </summary>
        private int m_Dpi;
        public int Dpi
        {
            get { return m_Dpi; }
        }

        /// <summary>
        /// Emptied on every Load and set to the chosen path only on a successful Print click.
        /// </summary>
        private string m_result;
        public string Result
        {
            get { return m_result; }
        }

        public PrintOutForm()
        {
            InitializeComponent();
            Init("");

        }

        private void PrintOutForm_Load(object sender, EventArgs e)
        {
            ChangeCulture("TITLE_PRINTOUT");

            // Each time the form loads it starts with no path, so Print stays disabled until a
            // valid file is entered.
            m_result = string.Empty;
            Txtbox_File_Print.Text = m_result;

            Btn_Ok_Print.Enabled = false;

            rBtn1_Print.Checked = true;
            rBtn2_Print.Checked = false;
        }

        // 印刷対象ファイルの入力チェックを行う
        private void Txtbox_File_Print_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, including paths set by the file dialog or a drop, so Print is
            // enabled only while the file exists and has a .pdf, .tif or .tiff extension.
            if (m_common.ExistFile(Txtbox_File_Print.Text) && CheckPrintExtension(Txtbox_File_Print.Text))
                Btn_Ok_Print.Enabled = true;
            else
                Btn_Ok_Print.Enabled = false;
        }

        // ファイル選択
        private void Btn_Select_Print_Click(object sender, EventArgs e)
        {
            // ダイアログのインスタンスを生成
            OpenFileDialog ofd = new OpenFileDialog();

            // [ファイルの種類] ボックスに表示される選択肢を設定
            ofd.FileName = "";
            if (Directory.Exists(m_tempDir))
            {
                ofd.InitialDirectory = m_tempDir;
            }
            ofd.Filter = "Image file(*.pdf;*.tiff;*.tif)|*.pdf;*.tiff;*.tif";
            // [ファイルの種類] ボックスの初期値を設定
            ofd.FilterIndex = 1;
            // タイトルを設定
            ofd.Title = Resources.MSG_ROUGHSELECT;
            // ダイアログボックスを閉じる前に現在のディレクトリを復元
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            // ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.Txtbox_File_Print.Text = ofd.FileName;
                // Moves the caret to the end so a long path shows its file name rather than its
                // start.
                Txtbox_File_Print.SelectionStart = ofd.FileName.Length;
            }
        }

        private void Btn_DandD_Print_DragEnter(object sender, DragEventArgs e)
        {
            string[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
            // Exactly one file is accepted; a drop of two or more files is refused here.
            if (files != null && files.Length == 1)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only the extension is checked here; whether the file exists is checked when
                    // the text box changes.
                    if (CheckPrintExtension(files[0]))
                    {
                        e.Effect = DragDropEffects.All;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // ファイルのドラッグアンドドロップ
        private void Btn_DandD_Print_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files != null && files.Length == 1)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop) && CheckPrintExtension(files[0]))
                {
                    // Setting the text fires the TextChanged handler, which decides whether Print
                    // is enabled.
                    Txtbox_File_Print.Text = files[0];
                    Txtbox_File_Print.SelectionStart = Txtbox_File_Print.Text.Length;
                }
            }
        }

        // OKボタン
        // 結果を出力して、正常終了する
        private void Btn_Ok_Print_Click(object sender, EventArgs e)
        {
            // Checks the path again because the file may have been moved or deleted after Print
            // was enabled.
            if (m_common.ExistFile(Txtbox_File_Print.Text) && CheckPrintExtension(Txtbox_File_Print.Text))
            {
                m_Dpi = CheckedRadioButton(false);
                m_result = Txtbox_File_Print.Text;
                // Setting DialogResult closes the modal form and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Resources.ERR_NOTFILE, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 拡張子による判定
        private bool CheckPrintExtension(string path)
        {
            // A path with no extension gives an empty string, which falls to the default case and
            // returns false.
            path = System.IO.Path.GetExtension(path);

            // 大文字、小文字を区別しない
            path = path.ToLower();
            switch (path)
            {
                case ".pdf":
                case ".tiff":
                case ".tif":
                    return true;

                default:
                    break;
            }

            return false;
        }

        // RadioButtonの取得
        // returnIndex：true  ...インデックス(0 or 1)を返す
        //              false ...数値(600 or 800)を返す
        private int CheckedRadioButton(bool returnIndex)
        {
            if (rBtn1_Print.Checked)
            {
                if (returnIndex)
                {
                    return 0;
                }
                return 600;
            }
            else if (rBtn2_Print.Checked)
            {
                if (returnIndex)
                {
                    return 1;
                }
                return 800;
            }
            return -1;
        }

    }
}
