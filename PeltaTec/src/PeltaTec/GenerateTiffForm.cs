/*
 * Collects the options for producing TIFF and PDF output in a modal dialog and exposes them
 * through read-only properties once it closes with OK. A caller sets OutFolder and MaxPageCount,
 * calls Setting to fill the DPI and page-range lists from Program.G_appSetting, and then shows the
 * form. The target combo rebuilds the extension combo. The chosen extension and the name format
 * box together drive the generated name shown in the read-only file name box. The OK handler
 * copies control values into the m_ fields and parses a user-defined page list into Pages. It
 * closes the form only when the page choice and name format pass its checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using TalmeRia;
using EncryptionLib;

namespace PeltaTec
{
    public class GenerateTiffForm : SuToolExForm
    {
        #region member

        // Query parameter
        private string m_nameFmt;
        private int m_pageSele;
        private string m_pageStr;
        /// <summary>
        /// Holds the selected index of CmbDpi, not the DPI number itself.
        /// </summary>
        private int m_dpi;
        private string m_location;
        private bool m_background;
        /// <summary>
        /// Set from the custom dot size box (1 to 3) when custom settings are checked, otherwise 0.
        /// </summary>
        private int m_Dotsize;
        private int m_target;
        /// <summary>
        /// 0 when .tiff is selected and 1 when .pdf is selected; the OK handler sets it and leaves
        /// it unchanged for any other entry.
        /// </summary>
        private int m_extension;

        /// <summary>
        /// Zero-based page indices parsed from the user-defined page string; refilled by each
        /// GetPages call.
        /// </summary>
        private ExCollection m_pages;

        /// <summary>
        /// Upper bound, exclusive, for the zero-based pages GetPages accepts, and the count checked
        /// when every page is selected.
        /// </summary>
        private int m_maxPageCount;

        /// <summary>
        /// Released through CloseProcess on OK, when the form closes, and when the process exits.
        /// </summary>
        private Process m_Process;

        #endregion

        #region controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ChkBackdot;
        private System.Windows.Forms.Button BtnGenerateTiffOK;
        private System.Windows.Forms.Button BtnGenerateTiffCancel;
        private System.Windows.Forms.TextBox TxtTiffName;
        private System.Windows.Forms.TextBox TxtTiffLocation;
        private System.Windows.Forms.TextBox TxtPage;
        private System.Windows.Forms.Button BtnTiffLocation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CmbDpi;
        private System.Windows.Forms.TextBox TxtFileFormat;
        private System.Windows.Forms.ComboBox CmbPageSel;
        private System.Windows.Forms.PictureBox PictureInfo;
        private System.Windows.Forms.Button BtnCheckVersionOfDll;
        private System.Windows.Forms.Button BtnCheckVersionOfDll2;
        private System.Windows.Forms.ComboBox CmbTargetTiff;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CmbExtensionTiff;
        private System.Windows.Forms.GroupBox gBox_Pro;
        private System.Windows.Forms.CheckBox cBox_Custom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown UpDown_Dotsize;

        #endregion

        #region property

        public int PageSele { get { return m_pageSele; } }

        public string PageStr { get { return m_pageStr; } }

        public string NameFmt { get { return m_nameFmt; } }

        public int Dpi { get { return m_dpi; } }

        /// <summary>
        /// Must be assigned before Setting, which copies m_location into the location box.
        /// </summary>
        public string OutFolder { get { return m_location; } set { m_location = value; } }

        public bool Background { get { return m_background; } }

        public int Dotsize { get { return m_Dotsize; } }

        public int Target { get { return m_target; } }

        public int Extension { get { return m_extension; } }

        public ExCollection Pages { get { return m_pages; } }

        public int MaxPageCount { set { m_maxPageCount = value; } }

        #endregion

        #region constructor

        /// <summary>
        /// The target entries are added here without a selection, so the extension list keeps its
        /// designer entries until Setting selects target 0.
        /// </summary>
        public GenerateTiffForm()
        {
            InitializeComponent();

            Init("");
            this.CmbTargetTiff.Items.Add(PeltaTec.Properties.Resources.CMB_TARGET_DOTONLY);
            this.CmbTargetTiff.Items.Add(PeltaTec.Properties.Resources.CMB_TARGET_DOT_BACKIMAGE);
            this.CmbTargetTiff.Items.Add(PeltaTec.Properties.Resources.CMB_TARGET_OUTLINE);
            this.m_pages = new ExCollection();
        }

        private void GenerateTiffForm_Load(object sender, EventArgs e)
        {
            ChangeCulture("TITLE_GENERATETIFF");

            ToolTip tp = new ToolTip();
            tp.InitialDelay = AppSetting.TOOLTIP_INITIAL_DELAY;
            tp.ReshowDelay = AppSetting.TOOLTIP_RESHOW_DELAY;
            tp.AutoPopDelay = AppSetting.TOOLTIP_AUTOPOP_DELAY;
            tp.ShowAlways = true;
            tp.SetToolTip(this.PictureInfo, Program.G_appSetting.GetResourceStr("MSG_USERPAGE"));
        }

        private void GenerateTiffForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Process != null)
            {
                CloseProcess(true);
            }
        }

        #endregion

        #region control event

        /// <summary>
        /// Replaces the extension choices to match the target: index 0 offers .tiff and .pdf, index
        /// 1 only .pdf, and index 2 only .tiff; any other index leaves the list alone.
        /// </summary>
        private void CmbTargetTiff_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = CmbTargetTiff.SelectedIndex;

            if(idx == 0)
            {
                // New entries are appended before the old ones are removed from the front, so the
                // list is never empty in between. For example, the three designer entries plus
                // .tiff and .pdf make five, and removing three leaves [.tiff, .pdf].
                idx = CmbExtensionTiff.Items.Count;
                CmbExtensionTiff.Items.Add(".tiff");
                CmbExtensionTiff.Items.Add(".pdf");
                for(int i=0; i<idx; i++)
                {
                    CmbExtensionTiff.Items.RemoveAt(0);
                }
            }
            else if (idx == 1)
            {
                idx = CmbExtensionTiff.Items.Count;
                CmbExtensionTiff.Items.Add(".pdf");
                for (int i = 0; i < idx; i++)
                {
                    CmbExtensionTiff.Items.RemoveAt(0);
                }
            }
            else if (idx == 2)
            {
                idx = CmbExtensionTiff.Items.Count;
                CmbExtensionTiff.Items.Add(".tiff");
                for (int i = 0; i < idx; i++)
                {
                    CmbExtensionTiff.Items.RemoveAt(0);
                }
            }
            else
            {
                return;
            }

            // Selecting the first remaining entry fires the extension change handler, which
            // rebuilds the file name for the new extension.
            CmbExtensionTiff.SelectedIndex = 0;
        }

        private void CmbExtensionTiff_SelectedValueChanged(object sender, EventArgs e)
        {
            // Mono also raises this while CmbTargetTiff_SelectedIndexChanged removes the selected
            // entry, with no item selected; the name is rebuilt when it selects index 0.
            if (CmbExtensionTiff.SelectedItem?.ToString() == ".pdf")
            {
                // The last argument picks the name style: 1 for PDF and 0 for TIFF, the same codes
                // stored in m_extension.
                TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, TxtFileFormat.Text, 1);
            }
            else if (CmbExtensionTiff.SelectedItem?.ToString() == ".tiff")
            {
                TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, TxtFileFormat.Text, 0);
            }
        }

        private void TxtFileFormat_TextChanged(object sender, EventArgs e)
        {
            // While no extension is selected, for example when Setting assigns the format text
            // before choosing an extension, the TIFF form of the name is used.
            if (CmbExtensionTiff.SelectedIndex < 0)
            {
                TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, TxtFileFormat.Text, 0);
            }
            else if (CmbExtensionTiff.SelectedItem.ToString() == ".pdf")
            {
                TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, TxtFileFormat.Text, 1);
            }
            else if (CmbExtensionTiff.SelectedItem.ToString() == ".tiff")
            {
                TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, TxtFileFormat.Text, 0);
            }
        }

        private void CmbPageSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo was filled from GenePageCol in the same order, so the combo index
            // addresses the matching GenePage.
            GenePage gp = (GenePage)Program.G_appSetting.GenePageCol[CmbPageSel.SelectedIndex];
            if (gp == null)
            {
                return;
            }
            // Only the user-defined choice makes the page box editable; values from ALL up to, but
            // not including, USERDEFINED lock it, and any other value leaves it as it is.
            if (gp.Value == (int)EGENETAREA.USERDEFINED)
            {
                this.TxtPage.ReadOnly = false;
            }
            else if (gp.Value >= (int)EGENETAREA.ALL && gp.Value < (int)EGENETAREA.USERDEFINED)
            {
                this.TxtPage.ReadOnly = true;
            }
        }

        private void BtnTiffLocation_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = PeltaTec.Properties.Resources.MSG_SELECTFOLDER;
            folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            folderDialog.SelectedPath = this.TxtTiffLocation.Text;
            folderDialog.ShowNewFolderButton = true;
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.TxtTiffLocation.Text = folderDialog.SelectedPath;
                this.TxtTiffLocation.SelectionStart = this.TxtTiffLocation.Text.Length;
            }
        }

        private void cBox_Custom_CheckedChanged(object sender, EventArgs e)
        {
            UpDown_Dotsize.Enabled = cBox_Custom.Checked;

            if (cBox_Custom.Checked == false)
            {
                // The DPI caption must parse as an integer, or Int32.Parse throws; unchecking
                // resets the dot size to the default for that DPI.
                SetDefaultCustomSetting(Int32.Parse(CmbDpi.Text));
            }
        }

        private void CmbDpi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The default dot size follows the DPI only while custom settings are off, so a custom
            // value survives a DPI change.
            if (cBox_Custom.Checked == false)
            {
                SetDefaultCustomSetting(Int32.Parse(CmbDpi.Text));
            }
        }

        private void BtnCheckVersionOfDll_Click(object sender, EventArgs e)
        {
            string ver = String.Empty;
            if (Program.G_appSetting.UserLicense.BlockType == "3x3")
            {
                Int32 verInt3x3 = Program.GetVersionInfoOfTiffDll3x3();
                ver = verInt3x3.ToString();
            }
            else
            {
                Int32 verIntAll = Program.GetVersionInfoOfTiffDll();
                ver = verIntAll.ToString();
            }

            string aboutDllText = "GridBlockGeneratorAndGridTiffMaker.dll Ver ";
            // Puts a dot after each digit of the version number and then drops the trailing one,
            // so a version of 123 is shown as "1.2.3".
            foreach (char num in ver)
            {
                aboutDllText += (num + ".");
            }
            aboutDllText = aboutDllText.Remove(aboutDllText.Length - 1);
            MessageBox.Show(aboutDllText, "About tiff dll", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void BtnCheckVersionOfDll2_Click(object sender, EventArgs e)
        {
            DisplayLicense();
        }

        private void BtnGenerateTiffCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtnGenerateTiffOK_Click(object sender, EventArgs e)
        {
            // Guarantees a trailing backslash, so the stored folder can be joined directly with a
            // file name.
            if (TxtTiffLocation.Text.EndsWith("\\") == false)
            {
                TxtTiffLocation.Text += "\\";
            }
            this.m_nameFmt = this.TxtFileFormat.Text;
            this.m_pageSele = this.CmbPageSel.SelectedIndex;
            this.m_pageStr = this.TxtPage.Text;
            // Stores the index, so the order of TiffDpiCol determines what each value means.
            this.m_dpi = this.CmbDpi.SelectedIndex;
            this.m_location = this.TxtTiffLocation.Text;
            this.m_background = this.ChkBackdot.Checked;
            if (cBox_Custom.Checked == true)
            {
                this.m_Dotsize = (Int32)UpDown_Dotsize.Value;
            }
            else
            {
                this.m_Dotsize = 0;
            }
            this.m_target = this.CmbTargetTiff.SelectedIndex;
            if (CmbExtensionTiff.SelectedItem.ToString() == ".tiff")
            {
                this.m_extension = 0;
            }
            else if (CmbExtensionTiff.SelectedItem.ToString() == ".pdf")
            {
                this.m_extension = 1;
            }

            bool checkPageString = false;
            // The combo index is compared directly with EGENETAREA values, so GenePageCol must
            // list its entries in the order of those values.
            if (this.m_pageSele == (Int32)EGENETAREA.USERDEFINED)
            {
                if (GetPages() == true)
                {
                    if (this.m_extension == 0)
                    {
                        // A TIFF name for several pages must pass FindSharpN, otherwise a message
                        // is shown and the dialog stays open; PDF output and single pages skip
                        // this check.
                        if (this.m_pages.Count >= 2)
                        {
                            if (this.m_common.FindSharpN(m_nameFmt) == true)
                            {
                                checkPageString = true;
                            }
                            else
                            {
                                MessageBox.Show(PeltaTec.Properties.Resources.MSG_SHARP_N, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        else
                        {
                            checkPageString = true;
                        }
                    }
                    else
                    {
                        checkPageString = true;
                    }
                }
            }
            else if (this.m_pageSele == (Int32)EGENETAREA.ALL)
            {
                if (this.m_extension == 0)
                {
                    // With every page selected, the page count given by the caller decides whether
                    // the name format check applies.
                    if (this.m_maxPageCount >= 2)
                    {
                        if (this.m_common.FindSharpN(m_nameFmt) == true)
                        {
                            checkPageString = true;
                        }
                        else
                        {
                            MessageBox.Show(PeltaTec.Properties.Resources.MSG_SHARP_N, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    else
                    {
                        checkPageString = true;
                    }
                }
                else
                {
                    checkPageString = true;
                }
            }
            else
            {
                // Any other page choice needs no page-string or name check.
                checkPageString = true;
            }
            
            if (checkPageString)
            {
                // Any attached process is killed and released before the dialog reports OK.
                CloseProcess(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Reached only when a user-defined page string fails GetPages.
                MessageBox.Show(PeltaTec.Properties.Resources.MSG_PAGESTR, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region public method

        /// <summary>
        /// Prepares the controls before the form is shown; returns false when either lookup
        /// collection is null or empty, or when any step throws.
        /// </summary>
        public bool Setting()
        {
            try
            {
                if (!SetTiffDpi(Program.G_appSetting.TiffDpiCol))
                {
                    return false;
                }
                if (!SetPageSel(Program.G_appSetting.GenePageCol))
                {
                    return false;
                }
                // The format text is set before the name is built, and setting it also fires
                // TxtFileFormat_TextChanged.
                this.TxtFileFormat.Text = Program.G_appSetting.TiffNameFormat;
                this.TxtTiffLocation.Text = this.m_location;
                this.TxtTiffName.Text = Program.G_appSetting.CreateFileName(1, this.TxtFileFormat.Text, 0);
                // Moving from no selection to target 0 fires the rebuild of the extension list,
                // which already leaves index 0 selected; the next line repeats that selection.
                CmbTargetTiff.SelectedIndex = 0;
                CmbExtensionTiff.SelectedIndex = 0;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Fills the page-range combo with localized captions and selects the last entry whose
        /// Default is 1, or the first entry if none has it.
        /// </summary>
        private bool SetPageSel(ExCollection col)
        {
            this.CmbPageSel.Items.Clear();
            if (col == null || col.Count <= 0)
            {
                return false;
            }
            int select = 0;
            for (int i = 0; i < col.Count; i++)
            {
                GenePage gp = (GenePage)col[i];
                CmbPageSel.Items.Add(Program.G_appSetting.GetResourceStr(gp.Caption));
                if (gp.Default == 1)
                {
                    select = i;
                }
            }
            CmbPageSel.SelectedIndex = select;
            return true;
        }

        /// <summary>
        /// Fills the DPI combo and selects a default the same way as SetPageSel. A caption with no
        /// resource string is shown as it is, so it can still be parsed as a number by the dot size
        /// handlers.
        /// </summary>
        private bool SetTiffDpi(ExCollection col)
        {
            CmbDpi.Items.Clear();
            if (col == null || col.Count <= 0)
            {
                return false;
            }
            int select = 0;
            for (int i = 0; i < col.Count; i++)
            {
                TiffDpi td = (TiffDpi)col[i];
                string strLang = Program.G_appSetting.GetResourceStr(td.Caption);
                if (strLang == null)
                {
                    CmbDpi.Items.Add(td.Caption);
                }
                else
                {
                    CmbDpi.Items.Add(strLang);
                }
                if (td.Default == 1)
                {
                    select = i;
                }
            }
            CmbDpi.SelectedIndex = select;
            return true;
        }

        /// <summary>
        /// Parses the comma-separated page string, where each part is a page number or a dash
        /// range, into zero-based indices. For example, "1,3-5" with a maximum of 10 gives [0, 2,
        /// 3, 4]. Duplicates are kept, so "2,2" gives [1, 1]. Returns false when any page falls
        /// outside 1 to MaxPageCount or when nothing is collected.
        /// </summary>
        private bool GetPages()
        {
            this.m_pages.Clear();
            try
            {
                string[] pages = this.m_pageStr.Split(',');
                foreach (string page in pages)
                {
                    string[] items = page.Split('-');
                    if (items.Length > 1)
                    {
                        int first = this.m_common.ParseInt(items[0]) - 1;
                        int last = this.m_common.ParseInt(items[1]) - 1;
                        // A reversed range such as "5-3" adds no pages and is not rejected on its
                        // own.
                        if (first <= last)
                        {
                            for (int i = first; i <= last; i++)
                            {
                                if ((i < 0) || (i >= this.m_maxPageCount))
                                {
                                    return false;
                                }
                                this.m_pages.Add(i);
                            }
                        }
                    }
                    else
                    {
                        int p = this.m_common.ParseInt(page) - 1;
                        if ((p < 0) || (p >= this.m_maxPageCount))
                        {
                            return false;
                        }
                        this.m_pages.Add(p);
                    }
                }
                bool rc = true;
                // An empty result, for example from a string made only of reversed ranges, is
                // rejected.
                if (this.m_pages.Count <= 0)
                {
                    rc = false;
                }
                for (int i = 0; i < this.m_pages.Count; i++)
                {
                    int p = (Int32)(this.m_pages[i]);
                    if (p < 0)
                    {
                        rc = false;
                        break;
                    }
                }
                return rc;
            }
            catch
            {
                // Any parse exception leaves Pages empty and reports failure.
                this.m_pages.Clear();
                return false;
            }
        }
        #endregion

        #region Display license

        /// <summary>
        /// Opens the Magick.NET help form modally, so control returns here only after it closes.
        /// </summary>
        private void DisplayLicense()
        {
                   
            MagickNetHelpForm magickForm = new MagickNetHelpForm();

            magickForm.ShowDialog();            
        }
        #endregion
        #region Set default value of dot size

        /// <summary>
        /// Maps the DPI to a default dot size: 400, 600 and 720 give 1, 800 gives 2, and 1200 gives
        /// 3. Any other DPI leaves the current value, which the designer sets within 1 to 3.
        /// </summary>
        private void SetDefaultCustomSetting(Int32 dpi)
        {            
            switch (dpi)
            {
                case 400:
                case 600:
                case 720:
                    UpDown_Dotsize.Value = 1;
                    break;

                case 800:
                    UpDown_Dotsize.Value = 2;
                    break;

                case 1200:
                    UpDown_Dotsize.Value = 3;
                    break;

                 default:
                    break;
            }
        }
        #endregion

        #region close process

        /// <summary>
        /// The process has already exited, so it is only released, not killed.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            CloseProcess(false);
        }

        #endregion

        /// <summary>
        /// Optionally kills the process, then closes and disposes it, and clears the field so later
        /// calls do nothing.
        /// </summary>
        private void CloseProcess(bool kill)
        {
            if (m_Process != null)
            {
                if (kill)
                {
                    m_Process.Kill();
                }
                m_Process.Close();
                m_Process.Dispose();
                m_Process = null;
            }
        }

        #region designer

        /// <summary>
        /// Disposes the designer component container, if any, before the base form cleanup.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ChkBackdot = new System.Windows.Forms.CheckBox();
            this.BtnGenerateTiffOK = new System.Windows.Forms.Button();
            this.BtnGenerateTiffCancel = new System.Windows.Forms.Button();
            this.TxtTiffName = new System.Windows.Forms.TextBox();
            this.TxtTiffLocation = new System.Windows.Forms.TextBox();
            this.TxtPage = new System.Windows.Forms.TextBox();
            this.BtnTiffLocation = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbDpi = new System.Windows.Forms.ComboBox();
            this.TxtFileFormat = new System.Windows.Forms.TextBox();
            this.CmbPageSel = new System.Windows.Forms.ComboBox();
            this.PictureInfo = new System.Windows.Forms.PictureBox();
            this.BtnCheckVersionOfDll = new System.Windows.Forms.Button();
            this.BtnCheckVersionOfDll2 = new System.Windows.Forms.Button();
            this.CmbTargetTiff = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CmbExtensionTiff = new System.Windows.Forms.ComboBox();
            this.gBox_Pro = new System.Windows.Forms.GroupBox();
            this.UpDown_Dotsize = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cBox_Custom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureInfo)).BeginInit();
            this.gBox_Pro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDown_Dotsize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Tag = "LBL_TIFFNAME";
            this.label1.Text = "FileName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 9;
            this.label2.Tag = "LBL_PAGENO";
            this.label2.Text = "PageNo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 6;
            this.label3.Tag = "LBL_TIFFLOCATION";
            this.label3.Text = "Location";
            // 
            // ChkBackdot
            // 
            this.ChkBackdot.AutoSize = true;
            this.ChkBackdot.Location = new System.Drawing.Point(225, 125);
            this.ChkBackdot.Name = "ChkBackdot";
            this.ChkBackdot.Size = new System.Drawing.Size(102, 16);
            this.ChkBackdot.TabIndex = 15;
            this.ChkBackdot.Tag = "CHK_BACKGROUNDDOT";
            this.ChkBackdot.Text = "background dot";
            this.ChkBackdot.UseVisualStyleBackColor = true;
            // 
            // BtnGenerateTiffOK
            // 
            this.BtnGenerateTiffOK.Location = new System.Drawing.Point(256, 221);
            this.BtnGenerateTiffOK.Name = "BtnGenerateTiffOK";
            this.BtnGenerateTiffOK.Size = new System.Drawing.Size(75, 23);
            this.BtnGenerateTiffOK.TabIndex = 18;
            this.BtnGenerateTiffOK.Tag = "BTN_GENERATETIFFOK";
            this.BtnGenerateTiffOK.Text = "Generate";
            this.BtnGenerateTiffOK.UseVisualStyleBackColor = true;
            this.BtnGenerateTiffOK.Click += new System.EventHandler(this.BtnGenerateTiffOK_Click);
            // 
            // BtnGenerateTiffCancel
            // 
            this.BtnGenerateTiffCancel.Location = new System.Drawing.Point(333, 221);
            this.BtnGenerateTiffCancel.Name = "BtnGenerateTiffCancel";
            this.BtnGenerateTiffCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnGenerateTiffCancel.TabIndex = 19;
            this.BtnGenerateTiffCancel.Tag = "BTN_CANCEL";
            this.BtnGenerateTiffCancel.Text = "Cancel";
            this.BtnGenerateTiffCancel.UseVisualStyleBackColor = true;
            this.BtnGenerateTiffCancel.Click += new System.EventHandler(this.BtnGenerateTiffCancel_Click);
            // 
            // TxtTiffName
            // 
            this.TxtTiffName.Location = new System.Drawing.Point(80, 46);
            this.TxtTiffName.Name = "TxtTiffName";
            this.TxtTiffName.ReadOnly = true;
            this.TxtTiffName.Size = new System.Drawing.Size(126, 19);
            this.TxtTiffName.TabIndex = 3;
            // 
            // TxtTiffLocation
            // 
            this.TxtTiffLocation.Location = new System.Drawing.Point(80, 71);
            this.TxtTiffLocation.Name = "TxtTiffLocation";
            this.TxtTiffLocation.Size = new System.Drawing.Size(300, 19);
            this.TxtTiffLocation.TabIndex = 7;
            // 
            // TxtPage
            // 
            this.TxtPage.Location = new System.Drawing.Point(212, 96);
            this.TxtPage.Name = "TxtPage";
            this.TxtPage.Size = new System.Drawing.Size(168, 19);
            this.TxtPage.TabIndex = 11;
            // 
            // BtnTiffLocation
            // 
            this.BtnTiffLocation.Location = new System.Drawing.Point(385, 69);
            this.BtnTiffLocation.Name = "BtnTiffLocation";
            this.BtnTiffLocation.Size = new System.Drawing.Size(23, 23);
            this.BtnTiffLocation.TabIndex = 8;
            this.BtnTiffLocation.Text = "...";
            this.BtnTiffLocation.UseVisualStyleBackColor = true;
            this.BtnTiffLocation.Click += new System.EventHandler(this.BtnTiffLocation_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 13;
            this.label4.Tag = "LBL_TIFFDPI";
            this.label4.Text = "DPI";
            // 
            // CmbDpi
            // 
            this.CmbDpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDpi.FormattingEnabled = true;
            this.CmbDpi.Location = new System.Drawing.Point(80, 123);
            this.CmbDpi.Name = "CmbDpi";
            this.CmbDpi.Size = new System.Drawing.Size(67, 20);
            this.CmbDpi.TabIndex = 14;
            this.CmbDpi.SelectedIndexChanged += new System.EventHandler(this.CmbDpi_SelectedIndexChanged);
            // 
            // TxtFileFormat
            // 
            this.TxtFileFormat.Location = new System.Drawing.Point(212, 46);
            this.TxtFileFormat.Name = "TxtFileFormat";
            this.TxtFileFormat.Size = new System.Drawing.Size(134, 19);
            this.TxtFileFormat.TabIndex = 4;
            this.TxtFileFormat.TextChanged += new System.EventHandler(this.TxtFileFormat_TextChanged);
            // 
            // CmbPageSel
            // 
            this.CmbPageSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPageSel.FormattingEnabled = true;
            this.CmbPageSel.Location = new System.Drawing.Point(80, 95);
            this.CmbPageSel.Name = "CmbPageSel";
            this.CmbPageSel.Size = new System.Drawing.Size(126, 20);
            this.CmbPageSel.TabIndex = 10;
            this.CmbPageSel.SelectedIndexChanged += new System.EventHandler(this.CmbPageSel_SelectedIndexChanged);
            // 
            // PictureInfo
            // 
            this.PictureInfo.Image = PeltaTec.Properties.Resources._16_info;
            this.PictureInfo.Location = new System.Drawing.Point(388, 95);
            this.PictureInfo.Name = "PictureInfo";
            this.PictureInfo.Size = new System.Drawing.Size(20, 20);
            this.PictureInfo.TabIndex = 14;
            this.PictureInfo.TabStop = false;
            // 
            // BtnCheckVersionOfDll
            // 
            this.BtnCheckVersionOfDll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCheckVersionOfDll.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.BtnCheckVersionOfDll.Location = new System.Drawing.Point(14, 222);
            this.BtnCheckVersionOfDll.Name = "BtnCheckVersionOfDll";
            this.BtnCheckVersionOfDll.Size = new System.Drawing.Size(105, 20);
            this.BtnCheckVersionOfDll.TabIndex = 16;
            this.BtnCheckVersionOfDll.Tag = "BTN_ABOUT_TIFFDLL_VER";
            this.BtnCheckVersionOfDll.Text = "About tiff dll";
            this.BtnCheckVersionOfDll.UseVisualStyleBackColor = true;
            this.BtnCheckVersionOfDll.Click += new System.EventHandler(this.BtnCheckVersionOfDll_Click);
            // 
            // BtnCheckVersionOfDll2
            // 
            this.BtnCheckVersionOfDll2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCheckVersionOfDll2.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.BtnCheckVersionOfDll2.Location = new System.Drawing.Point(123, 222);
            this.BtnCheckVersionOfDll2.Name = "BtnCheckVersionOfDll2";
            this.BtnCheckVersionOfDll2.Size = new System.Drawing.Size(105, 20);
            this.BtnCheckVersionOfDll2.TabIndex = 17;
            this.BtnCheckVersionOfDll2.Tag = "BTN_ABOUT_PDFDLL";
            this.BtnCheckVersionOfDll2.Text = "About Magick.NET";
            this.BtnCheckVersionOfDll2.UseVisualStyleBackColor = true;
            this.BtnCheckVersionOfDll2.Click += new System.EventHandler(this.BtnCheckVersionOfDll2_Click);
            // 
            // CmbTargetTiff
            // 
            this.CmbTargetTiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTargetTiff.FormattingEnabled = true;
            this.CmbTargetTiff.Location = new System.Drawing.Point(80, 12);
            this.CmbTargetTiff.Name = "CmbTargetTiff";
            this.CmbTargetTiff.Size = new System.Drawing.Size(171, 20);
            this.CmbTargetTiff.TabIndex = 1;
            this.CmbTargetTiff.SelectedIndexChanged += new System.EventHandler(this.CmbTargetTiff_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 0;
            this.label5.Tag = "LBL_TIFFTARGET";
            this.label5.Text = "Target";
            // 
            // CmbExtensionTiff
            // 
            this.CmbExtensionTiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbExtensionTiff.FormattingEnabled = true;
            this.CmbExtensionTiff.Items.AddRange(new object[] {
            ".tiff",
            ".pdf",
            ".tiff & .pdf"});
            this.CmbExtensionTiff.Location = new System.Drawing.Point(352, 45);
            this.CmbExtensionTiff.Name = "CmbExtensionTiff";
            this.CmbExtensionTiff.Size = new System.Drawing.Size(56, 20);
            this.CmbExtensionTiff.TabIndex = 5;
            this.CmbExtensionTiff.SelectedValueChanged += new System.EventHandler(this.CmbExtensionTiff_SelectedValueChanged);
            // 
            // gBox_Pro
            // 
            this.gBox_Pro.Controls.Add(this.UpDown_Dotsize);
            this.gBox_Pro.Controls.Add(this.label6);
            this.gBox_Pro.Controls.Add(this.cBox_Custom);
            this.gBox_Pro.Location = new System.Drawing.Point(16, 157);
            this.gBox_Pro.Name = "gBox_Pro";
            this.gBox_Pro.Size = new System.Drawing.Size(392, 50);
            this.gBox_Pro.TabIndex = 19;
            this.gBox_Pro.TabStop = false;
            this.gBox_Pro.Tag = "";
            // 
            // UpDown_Dotsize
            // 
            this.UpDown_Dotsize.Enabled = false;
            this.UpDown_Dotsize.Location = new System.Drawing.Point(80, 22);
            this.UpDown_Dotsize.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.UpDown_Dotsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDown_Dotsize.Name = "UpDown_Dotsize";
            this.UpDown_Dotsize.Size = new System.Drawing.Size(51, 19);
            this.UpDown_Dotsize.TabIndex = 2;
            this.UpDown_Dotsize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 1;
            this.label6.Tag = "LBL_DOTSIZE";
            this.label6.Text = "Dot size";
            // 
            // cBox_Custom
            // 
            this.cBox_Custom.AutoSize = true;
            this.cBox_Custom.Location = new System.Drawing.Point(8, 0);
            this.cBox_Custom.Name = "cBox_Custom";
            this.cBox_Custom.Size = new System.Drawing.Size(110, 16);
            this.cBox_Custom.TabIndex = 0;
            this.cBox_Custom.Tag = "CBOX_CUSTOM_SETTING";
            this.cBox_Custom.Text = "Custom settings.";
            this.cBox_Custom.UseVisualStyleBackColor = true;
            this.cBox_Custom.CheckedChanged += new System.EventHandler(this.cBox_Custom_CheckedChanged);
            // 
            // GenerateTiffForm
            // 
            this.AcceptButton = this.BtnGenerateTiffOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(424, 253);
            this.Controls.Add(this.gBox_Pro);
            this.Controls.Add(this.CmbExtensionTiff);
            this.Controls.Add(this.CmbTargetTiff);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BtnCheckVersionOfDll2);
            this.Controls.Add(this.BtnCheckVersionOfDll);
            this.Controls.Add(this.PictureInfo);
            this.Controls.Add(this.CmbPageSel);
            this.Controls.Add(this.TxtFileFormat);
            this.Controls.Add(this.CmbDpi);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BtnTiffLocation);
            this.Controls.Add(this.TxtPage);
            this.Controls.Add(this.TxtTiffLocation);
            this.Controls.Add(this.TxtTiffName);
            this.Controls.Add(this.BtnGenerateTiffCancel);
            this.Controls.Add(this.BtnGenerateTiffOK);
            this.Controls.Add(this.ChkBackdot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "GenerateTiffForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenerateTiffForm_FormClosing);
            this.Load += new System.EventHandler(this.GenerateTiffForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureInfo)).EndInit();
            this.gBox_Pro.ResumeLayout(false);
            this.gBox_Pro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDown_Dotsize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
