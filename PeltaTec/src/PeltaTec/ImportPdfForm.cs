using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageMagick;
using PeltaTec.Properties;

namespace PeltaTec
{
    /// <summary>
    /// Previews the pages of a PDF and writes each ticked page as a JPEG and a one-page PDF into
    /// the project image folder. The paths of the JPEGs are collected in Outputs.
    /// </summary>
    public class ImportPdfForm : Form
    {
        /// <summary>
        /// A language value of 0 sets m_language. isMultiSelect decides whether OK needs at least
        /// one ticked page or exactly one.
        /// </summary>
        public ImportPdfForm(string import, string prjImgDir, int language, bool isMultiSelect)
        {
            InitializeComponent();

            m_import = import;
            m_prjImgDir = prjImgDir;
            m_outputs = new List<string>();

            if (language == 0)
            {
                m_language = true;
            }
            else
            {
                m_language = false;
            }

            m_IsMultiSelect = isMultiSelect;
        }

        public List<string> Outputs
        {
            get { return m_outputs; }
        }

        private string m_import = String.Empty;
        private string m_prjImgDir = String.Empty;
        private List<string> m_outputs = null;
        private int m_pageNo = -1;
        private bool m_language = false;

        private bool m_IsMultiSelect = false;

        private MagickImageCollection m_MagickImageCollection = null;

        private bool m_AllCheck = false;

        private void ImportPdfForm_Load(object sender, EventArgs e)
        {
            mTxtBox_ImportPdf.ValidatingType = typeof(int);

            this.Text = Resources.MSG_NOTSELPAGE;
            btn_ImportPdf_Cancel.Text = Resources.BTN_CANCEL;

            // A non-PDF file leaves OK disabled, so ConvertPdfToJpg is never reached from this
            // dialog.
            if (Path.GetExtension(m_import).ToLower() != ".pdf")
            {
                if (m_language)
                {
                    MessageBox.Show(Resources.MSG_EXTENTION2, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_EXTENTION2, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                btn_ImportPdf_Ok.Enabled = false;
                picBox_ImportPdf.Image = null;
                return;
            }

            try
            {
                // Reads every page into memory for the preview. The collection is disposed when
                // the form closes.
                m_MagickImageCollection = new MagickImageCollection(m_import);
                if (m_MagickImageCollection.Count < 1)
                {
                    MessageBox.Show(Resources.MSG_IMPORTPDF_FAILED_IMPORT, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btn_ImportPdf_Ok.Enabled = false;
                    picBox_ImportPdf.Image = null;
                    return;
                }

                // The scroll bar runs over zero-based page indexes, while the text box shows
                // one-based page numbers.
                sBar_ImportPdf.Maximum = m_MagickImageCollection.Count - 1;
                sBar_ImportPdf.Value = 0;
                mTxtBox_ImportPdf.Text = "1";
                m_pageNo = 0;
            }
            catch (Exception)
            {
                // On a read failure, OK is disabled and the page list stays empty.
                btn_ImportPdf_Ok.Enabled = false;
                return;
            }

            /// List添加
            for (int i = 1; i <= m_MagickImageCollection.Count; i++)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = "";
                listViewItem.SubItems.Add(i.ToString());
                lView_ImportPdf.Items.Add(listViewItem);
            }
        }

        private void ImportPdfForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (null != m_MagickImageCollection)
            {
                m_MagickImageCollection.Dispose();
            }
        }

        private void mTxtBox_ImportPdf_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (!e.IsValidInput)
            {
                // Input that does not validate is put back to the page currently shown.
                mTxtBox_ImportPdf.Text = (m_pageNo + 1).ToString();
                return;
            }

            ChangePage();
        }

        private void mTxtBox_ImportPdf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                int pageNo = -1;
                bool isSendMsg = false;
                if (int.TryParse(mTxtBox_ImportPdf.Text, out pageNo))
                {
                    // Turns the typed one-based page number into the scroll bar's zero-based
                    // value. Out-of-range input is put back to the current page.
                    pageNo--;
                    if (pageNo >= sBar_ImportPdf.Minimum && pageNo <= sBar_ImportPdf.Maximum)
                    {
                        sBar_ImportPdf.Value = pageNo;
                        isSendMsg = true;
                    }
                }
                if (!isSendMsg) 
                {
                    mTxtBox_ImportPdf.Text = (sBar_ImportPdf.Value + 1).ToString();
                }
            }
        }

        private void mTxtBox_ImportPdf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Swallows Enter so the masked box does not beep. KeyDown has already handled the
                // page change.
                e.Handled = true;
            }
        }

        // プレビュー画像の設定処理
        private void sBar_ImportPdf_ValueChanged(object sender, EventArgs e)
        {
            int pageNo = sBar_ImportPdf.Value;
            // Changing Value redraws the preview and keeps the text box and m_pageNo in step. The
            // handler shows nothing while no page is loaded, as after a failed load.
            if (m_MagickImageCollection == null || pageNo >= m_MagickImageCollection.Count)
            {
                return;
            }
            picBox_ImportPdf.Image = new Bitmap(new MemoryStream(m_MagickImageCollection[pageNo].ToByteArray(MagickFormat.Bmp3)));
            mTxtBox_ImportPdf.Text = (pageNo + 1).ToString();
            m_pageNo = pageNo;
        }

        // リストの選択処理
        private void lView_ImportPdf_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the check column header ticks all rows unless all are already ticked, in
            // which case it unticks them all.
            if(0 == e.Column)
            {
                m_AllCheck = false;
                foreach (ListViewItem listViewItem in lView_ImportPdf.Items)
                {
                    if (false == listViewItem.Checked)
                    {
                        m_AllCheck = true;
                        break;
                    }
                }

                foreach (ListViewItem listViewItem in lView_ImportPdf.Items)
                {
                    listViewItem.Checked = m_AllCheck;
                }
                m_AllCheck = !m_AllCheck;
            }
        }

        private void lView_ImportPdf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 < lView_ImportPdf.SelectedItems.Count)
            {
                int index = lView_ImportPdf.SelectedItems[0].Index;
                sBar_ImportPdf.Value = index; 
            }
        }
        
        private void btn_ImportPdf_Ok_Click(object sender, EventArgs e)
        {
            bool result = false;
            int checkListSize = 0;
            foreach (ListViewItem listViewItem in lView_ImportPdf.Items)
            {
                if (true == listViewItem.Checked)
                {
                    checkListSize ++;
                }
            }
            
            if (m_IsMultiSelect)
            {
                if (0 < checkListSize)
                {
                    result = true;
                }
                else
                {
                    MessageBox.Show(Resources.MSG_IMPORTPDF_SELECT_PAGES, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (1 == checkListSize)
                {
                    result = true;
                }
                else
                {
                    MessageBox.Show(Resources.MSG_IMPORTPDF_SELECT_PAGE, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (!result)
            {
                return;
            }

            result = ConvertPdfToJpg();
            if (!result)
            {
                MessageBox.Show(Resources.MSG_IMPORTPDF_FAILED_CONVERT, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_ImportPdf_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ChangePage()
        {
            int pageNo = int.Parse(mTxtBox_ImportPdf.Text);

            if (m_MagickImageCollection == null || pageNo < 1 || pageNo > m_MagickImageCollection.Count)
            {
                mTxtBox_ImportPdf.Text = (m_pageNo + 1).ToString();
                return;
            }

            // Setting the same Value would not raise ValueChanged, so the assignment only happens
            // when the page actually changes.
            if (pageNo != m_pageNo + 1)
            {
                sBar_ImportPdf.Value = pageNo - 1;
            }
        }

        private bool ConvertPdfToJpg()
        {
            try
            {
                if (!File.Exists(m_import))
                {
                    return false;
                }

                if (Path.GetExtension(m_import).ToLower() != ".pdf")
                {
                    return false;
                }

                MagickImageInfo magickImageInfo = new MagickImageInfo(m_import);
                MagickReadSettings magickReadSettings = new MagickReadSettings();

                magickReadSettings.ColorSpace = magickImageInfo.ColorSpace;
                magickReadSettings.Density = magickImageInfo.Density;
                // Reads one frame at a time, chosen by FrameIndex, so that only the ticked pages
                // are rasterized. Density is copied from the source so that the output resolution
                // matches it.
                magickReadSettings.FrameCount = 1;
                    
                int i = 0;
                foreach (ListViewItem listViewItem in lView_ImportPdf.Items)
                {
                    if (listViewItem.Checked)
                    {
                        magickReadSettings.FrameIndex = (uint)i;

                        using (MagickImage magickImage = new MagickImage(m_import, magickReadSettings))
                        {
                            magickImage.Strip();
                            magickImage.Density = new Density(magickImageInfo.Density.X, magickImageInfo.Density.Y);

                            // The output name carries the one-based page number. A return of ""
                            // means that no free name could be found, and the whole import fails.
                            string outPath = makeNonDuplicatedFilePath(m_import, i + 1);
                            if (outPath.Length < 1)
                            {
                                return false;
                            }

                            DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(outPath + ".jpg"));
                            if (!Directory.Exists(directoryInfo.FullName))
                            {
                                directoryInfo.Create();
                            }

                            // Magick.NET writes in native code, where Mono's MONO_IOMAP does not turn the
                            // backslashes of the project path into the system's separator.
                            magickImage.Write((outPath + ".jpg").Replace('\\', Path.DirectorySeparatorChar));

                            GeneratePdf gp = new GeneratePdf(null);
                            gp.ConvertToPdf(m_import, i, outPath + ".pdf");

                            // Pages written before a failure stay on disk and remain in Outputs,
                            // because the method returns false without removing them.
                            m_outputs.Add(outPath + ".jpg");
                        }
                    }

                    i++;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private string makeNonDuplicatedFilePath(string source, int pageNo)
        {
            // Tries name_page first, then name_page_2 up to name_page_9999, until neither the .jpg
            // nor the .pdf exists. For example, with doc_3.jpg already present, the next name is
            // doc_3_2.
            string outPath = m_prjImgDir + "\\" + Path.GetFileNameWithoutExtension(source) + "_" + pageNo.ToString();
            int i = 1;
            while (File.Exists(outPath + ".jpg") || File.Exists(outPath + ".pdf"))
            {
                i++;

                if (i > 9999)
                {
                    MessageBox.Show(Resources.MSG_PROBLEM_FILE_NAME, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return String.Empty;
                }

                outPath = m_prjImgDir + "\\" + Path.GetFileNameWithoutExtension(source) + "_" + pageNo.ToString() + "_" + i.ToString();
            }

            return outPath;
        }

        #region Designer

        private IContainer components = null;
        private MaskedTextBox mTxtBox_ImportPdf;
        private VScrollBar sBar_ImportPdf;
        private PictureBox picBox_ImportPdf;
        private Button btn_ImportPdf_Cancel;
        private Button btn_ImportPdf_Ok;
        private ListView lView_ImportPdf;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mTxtBox_ImportPdf = new MaskedTextBox();
            this.sBar_ImportPdf = new VScrollBar();
            this.picBox_ImportPdf = new PictureBox();
            this.btn_ImportPdf_Cancel = new Button();
            this.btn_ImportPdf_Ok = new Button();
            this.lView_ImportPdf = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            ((ISupportInitialize)(this.picBox_ImportPdf)).BeginInit();
            this.SuspendLayout();
            // 
            // mTxtBox_ImportPdf
            // 
            this.mTxtBox_ImportPdf.Location = new Point(12, 243);
            this.mTxtBox_ImportPdf.Name = "mTxtBox_ImportPdf";
            this.mTxtBox_ImportPdf.Size = new Size(52, 19);
            this.mTxtBox_ImportPdf.TabIndex = 2;
            this.mTxtBox_ImportPdf.TypeValidationCompleted += new TypeValidationEventHandler(this.mTxtBox_ImportPdf_TypeValidationCompleted);
            this.mTxtBox_ImportPdf.KeyDown += new KeyEventHandler(this.mTxtBox_ImportPdf_KeyDown);
            this.mTxtBox_ImportPdf.KeyPress += new KeyPressEventHandler(this.mTxtBox_ImportPdf_KeyPress);
            // 
            // sBar_ImportPdf
            // 
            this.sBar_ImportPdf.LargeChange = 1;
            this.sBar_ImportPdf.Location = new Point(173, 12);
            this.sBar_ImportPdf.Name = "sBar_ImportPdf";
            this.sBar_ImportPdf.Size = new Size(20, 223);
            this.sBar_ImportPdf.TabIndex = 0;
            this.sBar_ImportPdf.Value = 1;
            this.sBar_ImportPdf.ValueChanged += new EventHandler(this.sBar_ImportPdf_ValueChanged);
            // 
            // picBox_ImportPdf
            // 
            this.picBox_ImportPdf.BorderStyle = BorderStyle.FixedSingle;
            this.picBox_ImportPdf.Location = new Point(12, 12);
            this.picBox_ImportPdf.Name = "picBox_ImportPdf";
            this.picBox_ImportPdf.Size = new Size(158, 223);
            this.picBox_ImportPdf.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBox_ImportPdf.TabIndex = 10;
            this.picBox_ImportPdf.TabStop = false;
            // 
            // btn_ImportPdf_Cancel
            // 
            this.btn_ImportPdf_Cancel.Location = new Point(202, 241);
            this.btn_ImportPdf_Cancel.Name = "btn_ImportPdf_Cancel";
            this.btn_ImportPdf_Cancel.Size = new Size(75, 23);
            this.btn_ImportPdf_Cancel.TabIndex = 4;
            this.btn_ImportPdf_Cancel.Text = "Cancel";
            this.btn_ImportPdf_Cancel.UseVisualStyleBackColor = true;
            this.btn_ImportPdf_Cancel.Click += new EventHandler(this.btn_ImportPdf_Cancel_Click);
            // 
            // btn_ImportPdf_Ok
            // 
            this.btn_ImportPdf_Ok.Location = new Point(118, 241);
            this.btn_ImportPdf_Ok.Name = "btn_ImportPdf_Ok";
            this.btn_ImportPdf_Ok.Size = new Size(75, 23);
            this.btn_ImportPdf_Ok.TabIndex = 3;
            this.btn_ImportPdf_Ok.Text = "OK";
            this.btn_ImportPdf_Ok.UseVisualStyleBackColor = true;
            this.btn_ImportPdf_Ok.Click += new EventHandler(this.btn_ImportPdf_Ok_Click);
            // 
            // lView_ImportPdf
            // 
            this.lView_ImportPdf.CheckBoxes = true;
            this.lView_ImportPdf.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lView_ImportPdf.FullRowSelect = true;
            this.lView_ImportPdf.Location = new Point(202, 12);
            this.lView_ImportPdf.MultiSelect = false;
            this.lView_ImportPdf.Name = "lView_ImportPdf";
            this.lView_ImportPdf.Size = new Size(75, 223);
            this.lView_ImportPdf.TabIndex = 1;
            this.lView_ImportPdf.UseCompatibleStateImageBehavior = false;
            this.lView_ImportPdf.View = View.Details;
            this.lView_ImportPdf.ColumnClick += new ColumnClickEventHandler(this.lView_ImportPdf_ColumnClick);
            this.lView_ImportPdf.SelectedIndexChanged += new EventHandler(this.lView_ImportPdf_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 24;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "No";
            this.columnHeader2.TextAlign = HorizontalAlignment.Right;
            this.columnHeader2.Width = 36;
            // 
            // ImportPdfForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(289, 267);
            this.Controls.Add(this.lView_ImportPdf);
            this.Controls.Add(this.mTxtBox_ImportPdf);
            this.Controls.Add(this.sBar_ImportPdf);
            this.Controls.Add(this.picBox_ImportPdf);
            this.Controls.Add(this.btn_ImportPdf_Cancel);
            this.Controls.Add(this.btn_ImportPdf_Ok);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPdfForm";
            this.Text = "Select the page";
            this.FormClosing += new FormClosingEventHandler(this.ImportPdfForm_FormClosing);
            this.Load += new EventHandler(this.ImportPdfForm_Load);
            ((ISupportInitialize)(this.picBox_ImportPdf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
