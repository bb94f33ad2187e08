namespace PeltaTec
{
    partial class PageForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows フォーム デザイナを使用して生成されたコード
        /// </summary>
        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナのサポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。 
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.GbBackgroundDot = new System.Windows.Forms.GroupBox();
            this.BtnBackgroundClear = new System.Windows.Forms.Button();
            this.TxtBackgroundInfo = new System.Windows.Forms.TextBox();
            this.BtnBackgroundSet = new System.Windows.Forms.Button();
            this.GbPageSetup = new System.Windows.Forms.GroupBox();
            this.LblPageUnitH = new System.Windows.Forms.Label();
            this.LblPageUnitW = new System.Windows.Forms.Label();
            this.RbLandscape = new System.Windows.Forms.RadioButton();
            this.RbPortrait = new System.Windows.Forms.RadioButton();
            this.LblPageDirect = new System.Windows.Forms.Label();
            this.NboxPageH = new TalmeRia.SuNumberBox();
            this.NboxPageW = new TalmeRia.SuNumberBox();
            this.CmbPageUnit = new System.Windows.Forms.ComboBox();
            this.CmbPageSize = new System.Windows.Forms.ComboBox();
            this.LblPageHeight = new System.Windows.Forms.Label();
            this.LblPageWidth = new System.Windows.Forms.Label();
            this.LblUnit = new System.Windows.Forms.Label();
            this.LblSize = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkLockRoughSketch = new System.Windows.Forms.CheckBox();
            this.TxtRoughName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BtnRoughClear = new System.Windows.Forms.Button();
            this.BtnRoughSketch = new System.Windows.Forms.Button();
            this.TxtPageName = new System.Windows.Forms.TextBox();
            this.TxtPageNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GbBackgroundDot.SuspendLayout();
            this.GbPageSetup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(88, 142);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 5;
            this.BtnOK.Tag = "BTN_OK";
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // GbBackgroundDot
            // 
            this.GbBackgroundDot.Controls.Add(this.BtnBackgroundClear);
            this.GbBackgroundDot.Controls.Add(this.TxtBackgroundInfo);
            this.GbBackgroundDot.Controls.Add(this.BtnBackgroundSet);
            this.GbBackgroundDot.Location = new System.Drawing.Point(12, 281);
            this.GbBackgroundDot.Name = "GbBackgroundDot";
            this.GbBackgroundDot.Size = new System.Drawing.Size(240, 74);
            this.GbBackgroundDot.TabIndex = 8;
            this.GbBackgroundDot.TabStop = false;
            this.GbBackgroundDot.Tag = "GB_BACKGROUNDDOT";
            this.GbBackgroundDot.Text = "Background dot";
            // 
            // BtnBackgroundClear
            // 
            this.BtnBackgroundClear.Location = new System.Drawing.Point(157, 43);
            this.BtnBackgroundClear.Name = "BtnBackgroundClear";
            this.BtnBackgroundClear.Size = new System.Drawing.Size(75, 23);
            this.BtnBackgroundClear.TabIndex = 2;
            this.BtnBackgroundClear.Tag = "BTN_BACKGROUNDCLEAR";
            this.BtnBackgroundClear.Text = "Clear";
            this.BtnBackgroundClear.UseVisualStyleBackColor = true;
            this.BtnBackgroundClear.Click += new System.EventHandler(this.BtnBackgroundClear_Click);
            // 
            // TxtBackgroundInfo
            // 
            this.TxtBackgroundInfo.Location = new System.Drawing.Point(6, 18);
            this.TxtBackgroundInfo.Name = "TxtBackgroundInfo";
            this.TxtBackgroundInfo.ReadOnly = true;
            this.TxtBackgroundInfo.Size = new System.Drawing.Size(228, 19);
            this.TxtBackgroundInfo.TabIndex = 0;
            // 
            // BtnBackgroundSet
            // 
            this.BtnBackgroundSet.Location = new System.Drawing.Point(76, 43);
            this.BtnBackgroundSet.Name = "BtnBackgroundSet";
            this.BtnBackgroundSet.Size = new System.Drawing.Size(75, 23);
            this.BtnBackgroundSet.TabIndex = 1;
            this.BtnBackgroundSet.Tag = "BTN_BACKGROUNDSET";
            this.BtnBackgroundSet.Text = "Set";
            this.BtnBackgroundSet.UseVisualStyleBackColor = true;
            this.BtnBackgroundSet.Click += new System.EventHandler(this.BtnBackgroundSet_Click);
            // 
            // GbPageSetup
            // 
            this.GbPageSetup.Controls.Add(this.LblPageUnitH);
            this.GbPageSetup.Controls.Add(this.LblPageUnitW);
            this.GbPageSetup.Controls.Add(this.RbLandscape);
            this.GbPageSetup.Controls.Add(this.RbPortrait);
            this.GbPageSetup.Controls.Add(this.LblPageDirect);
            this.GbPageSetup.Controls.Add(this.NboxPageH);
            this.GbPageSetup.Controls.Add(this.NboxPageW);
            this.GbPageSetup.Controls.Add(this.CmbPageUnit);
            this.GbPageSetup.Controls.Add(this.CmbPageSize);
            this.GbPageSetup.Controls.Add(this.LblPageHeight);
            this.GbPageSetup.Controls.Add(this.LblPageWidth);
            this.GbPageSetup.Controls.Add(this.LblUnit);
            this.GbPageSetup.Controls.Add(this.LblSize);
            this.GbPageSetup.Location = new System.Drawing.Point(12, 179);
            this.GbPageSetup.Name = "GbPageSetup";
            this.GbPageSetup.Size = new System.Drawing.Size(240, 100);
            this.GbPageSetup.TabIndex = 7;
            this.GbPageSetup.TabStop = false;
            this.GbPageSetup.Tag = "GB_PAGESETUP";
            this.GbPageSetup.Text = "Page Setup";
            // 
            // LblPageUnitH
            // 
            this.LblPageUnitH.AutoSize = true;
            this.LblPageUnitH.Location = new System.Drawing.Point(211, 51);
            this.LblPageUnitH.Name = "LblPageUnitH";
            this.LblPageUnitH.Size = new System.Drawing.Size(23, 12);
            this.LblPageUnitH.TabIndex = 9;
            this.LblPageUnitH.Tag = "";
            this.LblPageUnitH.Text = "mm";
            // 
            // LblPageUnitW
            // 
            this.LblPageUnitW.AutoSize = true;
            this.LblPageUnitW.Location = new System.Drawing.Point(211, 27);
            this.LblPageUnitW.Name = "LblPageUnitW";
            this.LblPageUnitW.Size = new System.Drawing.Size(23, 12);
            this.LblPageUnitW.TabIndex = 6;
            this.LblPageUnitW.Tag = "";
            this.LblPageUnitW.Text = "mm";
            // 
            // RbLandscape
            // 
            this.RbLandscape.AutoSize = true;
            this.RbLandscape.Location = new System.Drawing.Point(133, 73);
            this.RbLandscape.Name = "RbLandscape";
            this.RbLandscape.Size = new System.Drawing.Size(77, 16);
            this.RbLandscape.TabIndex = 12;
            this.RbLandscape.TabStop = true;
            this.RbLandscape.Tag = "RB_LANDSCAPE";
            this.RbLandscape.Text = "Landscape";
            this.RbLandscape.UseVisualStyleBackColor = true;
            this.RbLandscape.Visible = false;
            // 
            // RbPortrait
            // 
            this.RbPortrait.AutoSize = true;
            this.RbPortrait.Location = new System.Drawing.Point(66, 74);
            this.RbPortrait.Name = "RbPortrait";
            this.RbPortrait.Size = new System.Drawing.Size(61, 16);
            this.RbPortrait.TabIndex = 11;
            this.RbPortrait.TabStop = true;
            this.RbPortrait.Tag = "RB_PORTRAIT";
            this.RbPortrait.Text = "Portrait";
            this.RbPortrait.UseVisualStyleBackColor = true;
            this.RbPortrait.Visible = false;
            // 
            // LblPageDirect
            // 
            this.LblPageDirect.AutoSize = true;
            this.LblPageDirect.Location = new System.Drawing.Point(9, 76);
            this.LblPageDirect.Name = "LblPageDirect";
            this.LblPageDirect.Size = new System.Drawing.Size(51, 12);
            this.LblPageDirect.TabIndex = 10;
            this.LblPageDirect.Tag = "LBL_DIRECTION";
            this.LblPageDirect.Text = "Direction";
            this.LblPageDirect.Visible = false;
            // 
            // NboxPageH
            // 
            this.NboxPageH.AfterStr = "";
            this.NboxPageH.Format = "";
            this.NboxPageH.Location = new System.Drawing.Point(157, 48);
            this.NboxPageH.MaxValue = 1.7976931348623157E+308D;
            this.NboxPageH.MinValue = 0D;
            this.NboxPageH.Name = "NboxPageH";
            this.NboxPageH.PermitChar = null;
            this.NboxPageH.PreStr = "";
            this.NboxPageH.Size = new System.Drawing.Size(54, 19);
            this.NboxPageH.TabIndex = 8;
            this.NboxPageH.Leave += new System.EventHandler(this.PageSize_Leave);
            // 
            // NboxPageW
            // 
            this.NboxPageW.AfterStr = "";
            this.NboxPageW.Format = "";
            this.NboxPageW.Location = new System.Drawing.Point(157, 24);
            this.NboxPageW.MaxValue = 1.7976931348623157E+308D;
            this.NboxPageW.MinValue = 0D;
            this.NboxPageW.Name = "NboxPageW";
            this.NboxPageW.PermitChar = null;
            this.NboxPageW.PreStr = "";
            this.NboxPageW.Size = new System.Drawing.Size(54, 19);
            this.NboxPageW.TabIndex = 5;
            this.NboxPageW.Leave += new System.EventHandler(this.PageSize_Leave);
            // 
            // CmbPageUnit
            // 
            this.CmbPageUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPageUnit.FormattingEnabled = true;
            this.CmbPageUnit.Location = new System.Drawing.Point(41, 48);
            this.CmbPageUnit.Name = "CmbPageUnit";
            this.CmbPageUnit.Size = new System.Drawing.Size(71, 20);
            this.CmbPageUnit.TabIndex = 3;
            // 
            // CmbPageSize
            // 
            this.CmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPageSize.FormattingEnabled = true;
            this.CmbPageSize.Location = new System.Drawing.Point(41, 22);
            this.CmbPageSize.Name = "CmbPageSize";
            this.CmbPageSize.Size = new System.Drawing.Size(71, 20);
            this.CmbPageSize.TabIndex = 1;
            // 
            // LblPageHeight
            // 
            this.LblPageHeight.AutoSize = true;
            this.LblPageHeight.Location = new System.Drawing.Point(118, 51);
            this.LblPageHeight.Name = "LblPageHeight";
            this.LblPageHeight.Size = new System.Drawing.Size(38, 12);
            this.LblPageHeight.TabIndex = 7;
            this.LblPageHeight.Tag = "LBL_PAGEHEIGHT";
            this.LblPageHeight.Text = "Height";
            // 
            // LblPageWidth
            // 
            this.LblPageWidth.AutoSize = true;
            this.LblPageWidth.Location = new System.Drawing.Point(118, 27);
            this.LblPageWidth.Name = "LblPageWidth";
            this.LblPageWidth.Size = new System.Drawing.Size(33, 12);
            this.LblPageWidth.TabIndex = 4;
            this.LblPageWidth.Tag = "LBL_PAGEWIDTH";
            this.LblPageWidth.Text = "Width";
            // 
            // LblUnit
            // 
            this.LblUnit.AutoSize = true;
            this.LblUnit.Location = new System.Drawing.Point(9, 51);
            this.LblUnit.Name = "LblUnit";
            this.LblUnit.Size = new System.Drawing.Size(26, 12);
            this.LblUnit.TabIndex = 2;
            this.LblUnit.Tag = "LBL_PAGEUNIT";
            this.LblUnit.Text = "Unit";
            // 
            // LblSize
            // 
            this.LblSize.AutoSize = true;
            this.LblSize.Location = new System.Drawing.Point(9, 27);
            this.LblSize.Name = "LblSize";
            this.LblSize.Size = new System.Drawing.Size(26, 12);
            this.LblSize.TabIndex = 0;
            this.LblSize.Tag = "LBL_PAGESIZE";
            this.LblSize.Text = "Size";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(169, 142);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ChkLockRoughSketch);
            this.groupBox1.Controls.Add(this.TxtRoughName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.BtnRoughClear);
            this.groupBox1.Controls.Add(this.BtnRoughSketch);
            this.groupBox1.Location = new System.Drawing.Point(12, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 74);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "GB_ROUGHSKETCH";
            this.groupBox1.Text = "Rough sketch";
            // 
            // ChkLockRoughSketch
            // 
            this.ChkLockRoughSketch.AutoSize = true;
            this.ChkLockRoughSketch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ChkLockRoughSketch.Location = new System.Drawing.Point(8, 47);
            this.ChkLockRoughSketch.Name = "ChkLockRoughSketch";
            this.ChkLockRoughSketch.Size = new System.Drawing.Size(48, 16);
            this.ChkLockRoughSketch.TabIndex = 2;
            this.ChkLockRoughSketch.Tag = "CHK_LOCKMASK";
            this.ChkLockRoughSketch.Text = "Lock";
            this.ChkLockRoughSketch.UseVisualStyleBackColor = true;
            // 
            // TxtRoughName
            // 
            this.TxtRoughName.Location = new System.Drawing.Point(72, 18);
            this.TxtRoughName.Name = "TxtRoughName";
            this.TxtRoughName.ReadOnly = true;
            this.TxtRoughName.Size = new System.Drawing.Size(162, 19);
            this.TxtRoughName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 12);
            this.label3.TabIndex = 0;
            this.label3.Tag = "LBL_ROUGHNAME";
            this.label3.Text = "Name";
            // 
            // BtnRoughClear
            // 
            this.BtnRoughClear.Location = new System.Drawing.Point(157, 43);
            this.BtnRoughClear.Name = "BtnRoughClear";
            this.BtnRoughClear.Size = new System.Drawing.Size(75, 23);
            this.BtnRoughClear.TabIndex = 4;
            this.BtnRoughClear.Tag = "BTN_ROUGHCLEAR";
            this.BtnRoughClear.Text = "Clear";
            this.BtnRoughClear.UseVisualStyleBackColor = true;
            this.BtnRoughClear.Click += new System.EventHandler(this.BtnRoughClear_Click);
            // 
            // BtnRoughSketch
            // 
            this.BtnRoughSketch.Location = new System.Drawing.Point(76, 43);
            this.BtnRoughSketch.Name = "BtnRoughSketch";
            this.BtnRoughSketch.Size = new System.Drawing.Size(75, 23);
            this.BtnRoughSketch.TabIndex = 3;
            this.BtnRoughSketch.Tag = "BTN_ROUGHSKETCH";
            this.BtnRoughSketch.Text = "Rough sketch";
            this.BtnRoughSketch.UseVisualStyleBackColor = true;
            this.BtnRoughSketch.Click += new System.EventHandler(this.BtnRoughSketch_Click);
            // 
            // TxtPageName
            // 
            this.TxtPageName.Location = new System.Drawing.Point(86, 35);
            this.TxtPageName.Name = "TxtPageName";
            this.TxtPageName.Size = new System.Drawing.Size(160, 19);
            this.TxtPageName.TabIndex = 3;
            // 
            // TxtPageNo
            // 
            this.TxtPageNo.Location = new System.Drawing.Point(86, 10);
            this.TxtPageNo.Name = "TxtPageNo";
            this.TxtPageNo.ReadOnly = true;
            this.TxtPageNo.Size = new System.Drawing.Size(100, 19);
            this.TxtPageNo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Tag = "LBL_PAGENAME";
            this.label2.Text = "PageName";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 0;
            this.label1.Tag = "LBL_PAGENUMBER";
            this.label1.Text = "PageNo";
            // 
            // PageForm
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(264, 360);
            this.Controls.Add(this.GbBackgroundDot);
            this.Controls.Add(this.GbPageSetup);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TxtPageName);
            this.Controls.Add(this.TxtPageNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PageForm_Load);
            this.GbBackgroundDot.ResumeLayout(false);
            this.GbBackgroundDot.PerformLayout();
            this.GbPageSetup.ResumeLayout(false);
            this.GbPageSetup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtPageNo;
        private System.Windows.Forms.TextBox TxtPageName;
        private System.Windows.Forms.Button BtnRoughSketch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnRoughClear;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TextBox TxtRoughName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GbPageSetup;
        private TalmeRia.SuNumberBox NboxPageW;
        private System.Windows.Forms.ComboBox CmbPageUnit;
        private System.Windows.Forms.ComboBox CmbPageSize;
        private System.Windows.Forms.Label LblPageHeight;
        private System.Windows.Forms.Label LblPageWidth;
        private System.Windows.Forms.Label LblUnit;
        private System.Windows.Forms.Label LblSize;
        private System.Windows.Forms.Label LblPageDirect;
        private TalmeRia.SuNumberBox NboxPageH;
        private System.Windows.Forms.RadioButton RbPortrait;
        private System.Windows.Forms.RadioButton RbLandscape;
        private System.Windows.Forms.GroupBox GbBackgroundDot;
        private System.Windows.Forms.TextBox TxtBackgroundInfo;
        private System.Windows.Forms.Button BtnBackgroundSet;
        private System.Windows.Forms.Button BtnBackgroundClear;
        private System.Windows.Forms.CheckBox ChkLockRoughSketch;
        private System.Windows.Forms.Label LblPageUnitH;
        private System.Windows.Forms.Label LblPageUnitW;
    }
}
