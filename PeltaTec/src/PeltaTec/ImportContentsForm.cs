/*
 * A dialog that collects an import mode number and a sound file path, letting the user type,
 * browse for or drag in one file and play it before confirming. The caller sets Mode, FilePath,
 * Common, Product and the project name, path and sound folder before the form loads, because Load
 * copies those fields into the controls. OK accepts only when GetSoundFilePath resolves the text
 * to an existing file, then copies the spinner and text back into Mode and FilePath. A bare file
 * name is looked up in the project's sound folder, and browsing shortens paths already in that
 * folder to bare names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TalmeRia;

namespace PeltaTec
{
    public class ImportContentsForm : Form
    {
        public ImportContentsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to 1, the spinner's minimum, and must fit the range Load gives the spinner.
        /// </summary>
        private int m_mode = 1;
        public int Mode
        {
            set { m_mode = value; }
            get { return m_mode; }
        }

        private string m_file;
        public string FilePath	// rev.3
        {
            set { m_file = value; }
            get { return m_file; }
        }
		
        private Common m_common;
        public Common Common
        {
            set { m_common = value; }
        }
		
        private int m_product;
        public int Product
        {
            set { m_product = value; }
        }

		#region { F10 } save information for sound setting.
        private string m_prjName;
        public string PrjName
        {
            set { m_prjName = value; }
        }
        private string m_prjPath;
        public string PrjPath
        {
            set { m_prjPath = value; }
        }
        private string m_prjSoundDir;
        public string PrjSoundDir
        {
            set { m_prjSoundDir = value; }
        }
		#endregion
		
		#region Method
		
        /// <summary>
        /// Deplayed when form is loaded
        /// </summary>
        private void ImportContentsForm_Load(object sender, EventArgs e)
        {
            // Each Tag set in InitializeComponent holds a resource key, and the string found under
            // it replaces the designer text.
            this.Text = Properties.Resources.ResourceManager.GetString(this.Tag.ToString());
            lbl_ImportMode.Text = Properties.Resources.ResourceManager.GetString(lbl_ImportMode.Tag.ToString());
            lbl_ImportFile.Text = Properties.Resources.ResourceManager.GetString(lbl_ImportFile.Tag.ToString());
            btn_ImportCancel.Text = Properties.Resources.ResourceManager.GetString(btn_ImportCancel.Tag.ToString());

            // The maximum is set before Value on the next lines, so the mode is placed in the
            // product's range: 1 to 99 for this product, 1 to 4 for any other.
            if (m_product == AppSetting.PRODUCT_GTALK3)
            {
                UpDown_Mode.Maximum = 99;
            }
            else
            {
                UpDown_Mode.Maximum = 4;
            }

            UpDown_Mode.Value = m_mode;
            Txt_File.Text = m_file;
        }

        private void btn_ImportOK_Click(object sender, EventArgs e)
        {
				// Mode and FilePath change only on success; FilePath keeps the text as entered,
				// which may be a bare name rather than the resolved path.
				if (!GetSoundFilePath(Txt_File.Text).Equals(""))
				{
					m_mode = (int)UpDown_Mode.Value;
					m_file = Txt_File.Text;
					
					DialogResult = DialogResult.OK;
					Close();
				}
				else
				    MessageBox.Show(Properties.Resources.ERR_NOTFILE, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
		
		/// <summary>
		/// File selection dialog is open.
		/// </summary>
        private void btn_FileSel_Click(object sender, EventArgs e)
        {
            string result = Txt_File.Text;
            // result holds the text from before browsing, so ExistUTF8Mac can pass back a
            // replacement through ref.
            if (Program.G_appSetting.SelectFile(m_product, Txt_File) && Txt_File.Text.Length > 0)
            {
                // When ExistUTF8Mac returns true, the warning is shown, the text box takes the
                // value left in result, and the shortening below is skipped.
                if (m_common.ExistUTF8Mac(Txt_File.Text, false, ref result))
                {
                    MessageBox.Show(Properties.Resources.MSG_WARNING_UTF8MAC, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Txt_File.Text = result;
                    return;
                }

                result = Path.GetFileName(Txt_File.Text);
                // A file already inside project\name\sound\ is reduced to its bare name, which
                // GetSoundFilePath later resolves back. For example, "C:\p\A\snd\x.wav" with the
                // sound folder "C:\p\A\snd" becomes "x.wav". The test is an exact, case-sensitive
                // prefix match against the folder as the system writes it.
                if (Txt_File.Text.IndexOf(Path.Combine(m_prjPath, m_prjName, m_prjSoundDir) + Path.DirectorySeparatorChar) == 0)
                    Txt_File.Text = result;
            }
        }
        /// <summary> Execute file. </summary>
        private void btn_Play_Click(object sender, EventArgs e)
        {
			// An empty result means no file was found, so nothing is executed; the path is
			// resolved once to test and again to run.
			if (GetSoundFilePath(Txt_File.Text) != "")
				Program.G_appSetting.ExecuteFile(GetSoundFilePath(Txt_File.Text));
				
        }

        private void Txt_File_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            
			// Only a single dropped file is accepted.
			if (files.Length != 1) 
                MessageBox.Show(Properties.Resources.MSG_CANNOT_LINK_FILES, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
				Product product = Program.G_appSetting.GetProduct(m_product);
				List<string> exts = product.MakeExtensionList();
				// An empty extension list ignores the drop and leaves the text unchanged.
				if (exts.Count > 0)
				{
					// The extension is normalized before comparison: "Voice.WAV" gives ".WAV",
					// then ".wav", then "wav", so it matches only entries written in lowercase
					// without a dot.
					string ext = Path.GetExtension(files[0]);
					ext = ext.ToLower();
					ext = ext.Replace(".", "");
					bool isFind = false;
					foreach (string allowedExt in exts)
					{
						if (ext == allowedExt)
						{
							isFind = true;
							break;
						}
					}
					if (isFind)
					{
						Txt_File.Text = files[0];
						Txt_File.SelectionStart = Txt_File.Text.Length;
					}
					else
						MessageBox.Show(Properties.Resources.MSG_EXTENTION2, Properties.Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
        }

        private void Txt_File_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop is allowed here; the count and extension are checked only in DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
		

		/// <summary> Returns a to be played sound file path. Returns empty string if the file does not exist. </summary>
		public string GetSoundFilePath(string str)
		{
			// Text without a slash or backslash is a bare name joined with backslashes: "x.wav"
			// with path "C:\p", name "A" and folder "snd" gives "C:\p\A\snd\x.wav". Other text is
			// tested as given, so a relative path resolves against the current directory. Empty
			// input becomes the folder path ending in a backslash, which File.Exists rejects.
			if (str.IndexOfAny(new[] { '\\', '/' }) < 0 )
			{
				str = m_prjPath + @"\" + m_prjName + @"\" + m_prjSoundDir + @"\" + str;
				if (!File.Exists(str) )
					str = "";
			}
			else
			{
				if (!File.Exists(str))
					str = "";
			}
			
			return str;
		}
		
		#endregion

        #region Designer

        private IContainer components = null;
        private Label lbl_ImportMode;
        private NumericUpDown UpDown_Mode;
        private Label lbl_ImportFile;
        private TextBox Txt_File;
        private Button btn_FileSel;
        private Button btn_Play;
        private Button btn_ImportOK;
        private Button btn_ImportCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel and so closes the dialog without a
        /// handler, while OK has none and closes only through btn_ImportOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportContentsForm));
            this.lbl_ImportMode = new Label();
            this.UpDown_Mode = new NumericUpDown();
            this.lbl_ImportFile = new Label();
            this.Txt_File = new TextBox();
            this.btn_FileSel = new Button();
            this.btn_Play = new Button();
            this.btn_ImportOK = new Button();
            this.btn_ImportCancel = new Button();
            ((ISupportInitialize)(this.UpDown_Mode)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ImportMode
            // 
            this.lbl_ImportMode.AutoSize = true;
            this.lbl_ImportMode.Location = new Point(14, 16);
            this.lbl_ImportMode.Name = "lbl_ImportMode";
            this.lbl_ImportMode.Size = new Size(32, 12);
            this.lbl_ImportMode.TabIndex = 0;
            this.lbl_ImportMode.Tag = "LBL_IMPORT_CONTENTS_MODE";
            this.lbl_ImportMode.Text = "Mode";
            // 
            // UpDown_Mode
            // 
            this.UpDown_Mode.Location = new Point(60, 13);
            this.UpDown_Mode.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.UpDown_Mode.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UpDown_Mode.Name = "UpDown_Mode";
            this.UpDown_Mode.Size = new Size(75, 19);
            this.UpDown_Mode.TabIndex = 1;
            this.UpDown_Mode.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbl_ImportFile
            // 
            this.lbl_ImportFile.AutoSize = true;
            this.lbl_ImportFile.Location = new Point(14, 41);
            this.lbl_ImportFile.Name = "lbl_ImportFile";
            this.lbl_ImportFile.Size = new Size(24, 12);
            this.lbl_ImportFile.TabIndex = 2;
            this.lbl_ImportFile.Tag = "LBL_IMPORT_CONTENTS_FILE";
            this.lbl_ImportFile.Text = "File";
            // 
            // Txt_File
            // 
            this.Txt_File.AllowDrop = true;
            this.Txt_File.Location = new Point(60, 38);
            this.Txt_File.Name = "Txt_File";
            this.Txt_File.Size = new Size(156, 19);
            this.Txt_File.TabIndex = 3;
            this.Txt_File.DragDrop += new DragEventHandler(this.Txt_File_DragDrop);
            this.Txt_File.DragEnter += new DragEventHandler(this.Txt_File_DragEnter);
            // 
            // btn_FileSel
            // 
            this.btn_FileSel.Location = new Point(222, 36);
            this.btn_FileSel.Name = "btn_FileSel";
            this.btn_FileSel.Size = new Size(23, 23);
            this.btn_FileSel.TabIndex = 4;
            this.btn_FileSel.Text = "...";
            this.btn_FileSel.UseVisualStyleBackColor = true;
            this.btn_FileSel.Click += new EventHandler(this.btn_FileSel_Click);
            // 
            // btn_Play
            // 
            this.btn_Play.Image = ((Image)(resources.GetObject("btn_Play.Image")));
            this.btn_Play.Location = new Point(251, 36);
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Size = new Size(23, 23);
            this.btn_Play.TabIndex = 5;
            this.btn_Play.UseVisualStyleBackColor = true;
            this.btn_Play.Click += new EventHandler(this.btn_Play_Click);
            // 
            // btn_ImportOK
            // 
            this.btn_ImportOK.Location = new Point(60, 68);
            this.btn_ImportOK.Name = "btn_ImportOK";
            this.btn_ImportOK.Size = new Size(75, 23);
            this.btn_ImportOK.TabIndex = 6;
            this.btn_ImportOK.Text = "Ok";
            this.btn_ImportOK.UseVisualStyleBackColor = true;
            this.btn_ImportOK.Click += new EventHandler(this.btn_ImportOK_Click);
            // 
            // btn_ImportCancel
            // 
            this.btn_ImportCancel.DialogResult = DialogResult.Cancel;
            this.btn_ImportCancel.Location = new Point(149, 68);
            this.btn_ImportCancel.Name = "btn_ImportCancel";
            this.btn_ImportCancel.Size = new Size(75, 23);
            this.btn_ImportCancel.TabIndex = 7;
            this.btn_ImportCancel.Tag = "BTN_CANCEL";
            this.btn_ImportCancel.Text = "Cancel";
            this.btn_ImportCancel.UseVisualStyleBackColor = true;
            // 
            // ImportContentsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 104);
            this.Controls.Add(this.btn_ImportCancel);
            this.Controls.Add(this.btn_ImportOK);
            this.Controls.Add(this.btn_Play);
            this.Controls.Add(this.btn_FileSel);
            this.Controls.Add(this.Txt_File);
            this.Controls.Add(this.lbl_ImportFile);
            this.Controls.Add(this.UpDown_Mode);
            this.Controls.Add(this.lbl_ImportMode);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportContentsForm";
            this.Tag = "TITLE_IMPORT_CONTENTS";
            this.Text = "ImportContentsForm";
            this.Load += new EventHandler(this.ImportContentsForm_Load);
            ((ISupportInitialize)(this.UpDown_Mode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
