namespace PeltaTec
{
    partial class NewPrjForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnNewPrjOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NboxBook = new TalmeRia.SuNumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CmbProducts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPrjLocation = new System.Windows.Forms.TextBox();
            this.LblPrjName = new System.Windows.Forms.Label();
            this.BtnNewPrjSele = new System.Windows.Forms.Button();
            this.TxtPrjName = new System.Windows.Forms.TextBox();
            this.LblPrjLocation = new System.Windows.Forms.Label();
            this.GbMultipleDot = new System.Windows.Forms.GroupBox();
            this.CboxPrjMulti = new System.Windows.Forms.CheckBox();
            this.BtnNewPrjMulti = new System.Windows.Forms.Button();
            this.TxtPrjMulti2 = new System.Windows.Forms.TextBox();
            this.LblPrjMulti1 = new System.Windows.Forms.Label();
            this.TxtPrjMulti1 = new System.Windows.Forms.TextBox();
            this.LblPrjMulti2 = new System.Windows.Forms.Label();
            this.BtnNewPrjCancel = new System.Windows.Forms.Button();
            this.GbPageSetup = new System.Windows.Forms.GroupBox();
            this.LblPageUnitH = new System.Windows.Forms.Label();
            this.LblPageUnitW = new System.Windows.Forms.Label();
            this.RbLandscape = new System.Windows.Forms.RadioButton();
            this.RbPortrait = new System.Windows.Forms.RadioButton();
            this.LblDirection = new System.Windows.Forms.Label();
            this.NboxPageH = new TalmeRia.SuNumberBox();
            this.NboxPageW = new TalmeRia.SuNumberBox();
            this.LblPageHeight = new System.Windows.Forms.Label();
            this.LblPageWidth = new System.Windows.Forms.Label();
            this.CmbPageUnit = new System.Windows.Forms.ComboBox();
            this.LblPageUnit = new System.Windows.Forms.Label();
            this.CmbPageSize = new System.Windows.Forms.ComboBox();
            this.LblPageSize = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.GbMultipleDot.SuspendLayout();
            this.GbPageSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnNewPrjOk
            // 
            this.BtnNewPrjOk.Location = new System.Drawing.Point(222, 338);
            this.BtnNewPrjOk.Name = "BtnNewPrjOk";
            this.BtnNewPrjOk.Size = new System.Drawing.Size(75, 23);
            this.BtnNewPrjOk.TabIndex = 3;
            this.BtnNewPrjOk.Tag = "BTN_NEWPRJOK";
            this.BtnNewPrjOk.Text = "newprojOk";
            this.BtnNewPrjOk.UseVisualStyleBackColor = true;
            this.BtnNewPrjOk.Click += new System.EventHandler(this.BtnNewPrjOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.NboxBook);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.CmbProducts);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtPrjLocation);
            this.groupBox1.Controls.Add(this.LblPrjName);
            this.groupBox1.Controls.Add(this.BtnNewPrjSele);
            this.groupBox1.Controls.Add(this.TxtPrjName);
            this.groupBox1.Controls.Add(this.LblPrjLocation);
            this.groupBox1.Location = new System.Drawing.Point(11, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "GB_PROJECTSETUP";
            this.groupBox1.Text = "Project setting";
            // 
            // NboxBook
            // 
            this.NboxBook.AfterStr = "";
            this.NboxBook.Format = "";
            this.NboxBook.Location = new System.Drawing.Point(254, 18);
            this.NboxBook.MaxLength = 10;
            this.NboxBook.MaxValue = 1073741823D;
            this.NboxBook.MinValue = -1D;
            this.NboxBook.Name = "NboxBook";
            this.NboxBook.PermitChar = null;
            this.NboxBook.PreStr = "";
            this.NboxBook.Size = new System.Drawing.Size(100, 19);
            this.NboxBook.TabIndex = 3;
            this.NboxBook.Leave += new System.EventHandler(this.NboxBook_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 12);
            this.label5.TabIndex = 0;
            this.label5.Tag = "LBL_PRODUCT";
            this.label5.Text = "product";
            // 
            // CmbProducts
            // 
            this.CmbProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbProducts.FormattingEnabled = true;
            this.CmbProducts.Items.AddRange(new object[] {
            "A4",
            "A3",
            "Letter",
            "Custom"});
            this.CmbProducts.Location = new System.Drawing.Point(98, 17);
            this.CmbProducts.Name = "CmbProducts";
            this.CmbProducts.Size = new System.Drawing.Size(69, 20);
            this.CmbProducts.TabIndex = 1;
            this.CmbProducts.SelectedIndexChanged += new System.EventHandler(this.CmbProducts_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(194, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Tag = "LBL_PRJBOOK";
            this.label1.Text = "book code";
            // 
            // TxtPrjLocation
            // 
            this.TxtPrjLocation.Location = new System.Drawing.Point(98, 73);
            this.TxtPrjLocation.Name = "TxtPrjLocation";
            this.TxtPrjLocation.ReadOnly = true;
            this.TxtPrjLocation.Size = new System.Drawing.Size(227, 19);
            this.TxtPrjLocation.TabIndex = 7;
            // 
            // LblPrjName
            // 
            this.LblPrjName.AutoSize = true;
            this.LblPrjName.Location = new System.Drawing.Point(12, 47);
            this.LblPrjName.Name = "LblPrjName";
            this.LblPrjName.Size = new System.Drawing.Size(71, 12);
            this.LblPrjName.TabIndex = 4;
            this.LblPrjName.Tag = "LBL_PRJNAME";
            this.LblPrjName.Text = "project name";
            // 
            // BtnNewPrjSele
            // 
            this.BtnNewPrjSele.Location = new System.Drawing.Point(331, 71);
            this.BtnNewPrjSele.Name = "BtnNewPrjSele";
            this.BtnNewPrjSele.Size = new System.Drawing.Size(23, 23);
            this.BtnNewPrjSele.TabIndex = 8;
            this.BtnNewPrjSele.Text = "...";
            this.BtnNewPrjSele.UseVisualStyleBackColor = true;
            this.BtnNewPrjSele.Click += new System.EventHandler(this.BtnNewPrjSele_Click);
            // 
            // TxtPrjName
            // 
            this.TxtPrjName.Location = new System.Drawing.Point(98, 46);
            this.TxtPrjName.Name = "TxtPrjName";
            this.TxtPrjName.Size = new System.Drawing.Size(256, 19);
            this.TxtPrjName.TabIndex = 5;
            // 
            // LblPrjLocation
            // 
            this.LblPrjLocation.AutoSize = true;
            this.LblPrjLocation.Location = new System.Drawing.Point(12, 76);
            this.LblPrjLocation.Name = "LblPrjLocation";
            this.LblPrjLocation.Size = new System.Drawing.Size(45, 12);
            this.LblPrjLocation.TabIndex = 6;
            this.LblPrjLocation.Tag = "LBL_PRJLOCATION";
            this.LblPrjLocation.Text = "location";
            // 
            // GbMultipleDot
            // 
            this.GbMultipleDot.Controls.Add(this.CboxPrjMulti);
            this.GbMultipleDot.Controls.Add(this.BtnNewPrjMulti);
            this.GbMultipleDot.Controls.Add(this.TxtPrjMulti2);
            this.GbMultipleDot.Controls.Add(this.LblPrjMulti1);
            this.GbMultipleDot.Controls.Add(this.TxtPrjMulti1);
            this.GbMultipleDot.Controls.Add(this.LblPrjMulti2);
            this.GbMultipleDot.Location = new System.Drawing.Point(11, 233);
            this.GbMultipleDot.Name = "GbMultipleDot";
            this.GbMultipleDot.Size = new System.Drawing.Size(367, 95);
            this.GbMultipleDot.TabIndex = 2;
            this.GbMultipleDot.TabStop = false;
            this.GbMultipleDot.Tag = "TITLE_MULTI";
            this.GbMultipleDot.Text = "Multiple dotcode setting";
            // 
            // CboxPrjMulti
            // 
            this.CboxPrjMulti.AutoSize = true;
            this.CboxPrjMulti.Location = new System.Drawing.Point(12, 21);
            this.CboxPrjMulti.Name = "CboxPrjMulti";
            this.CboxPrjMulti.Size = new System.Drawing.Size(132, 16);
            this.CboxPrjMulti.TabIndex = 0;
            this.CboxPrjMulti.Tag = "CHK_MULTI";
            this.CboxPrjMulti.Text = "Use multiple dotcode";
            this.CboxPrjMulti.UseVisualStyleBackColor = true;
            // 
            // BtnNewPrjMulti
            // 
            this.BtnNewPrjMulti.Location = new System.Drawing.Point(331, 64);
            this.BtnNewPrjMulti.Name = "BtnNewPrjMulti";
            this.BtnNewPrjMulti.Size = new System.Drawing.Size(23, 23);
            this.BtnNewPrjMulti.TabIndex = 5;
            this.BtnNewPrjMulti.Text = "...";
            this.BtnNewPrjMulti.UseVisualStyleBackColor = true;
            this.BtnNewPrjMulti.Click += new System.EventHandler(this.BtnNewPrjMulti_Click);
            // 
            // TxtPrjMulti2
            // 
            this.TxtPrjMulti2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtPrjMulti2.Location = new System.Drawing.Point(112, 66);
            this.TxtPrjMulti2.Name = "TxtPrjMulti2";
            this.TxtPrjMulti2.ReadOnly = true;
            this.TxtPrjMulti2.Size = new System.Drawing.Size(213, 19);
            this.TxtPrjMulti2.TabIndex = 4;
            // 
            // LblPrjMulti1
            // 
            this.LblPrjMulti1.AutoSize = true;
            this.LblPrjMulti1.Location = new System.Drawing.Point(12, 44);
            this.LblPrjMulti1.Name = "LblPrjMulti1";
            this.LblPrjMulti1.Size = new System.Drawing.Size(70, 12);
            this.LblPrjMulti1.TabIndex = 1;
            this.LblPrjMulti1.Tag = "LBL_MULTI_INK";
            this.LblPrjMulti1.Text = "Effective ink";
            // 
            // TxtPrjMulti1
            // 
            this.TxtPrjMulti1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TxtPrjMulti1.Location = new System.Drawing.Point(112, 38);
            this.TxtPrjMulti1.Name = "TxtPrjMulti1";
            this.TxtPrjMulti1.ReadOnly = true;
            this.TxtPrjMulti1.Size = new System.Drawing.Size(242, 19);
            this.TxtPrjMulti1.TabIndex = 2;
            // 
            // LblPrjMulti2
            // 
            this.LblPrjMulti2.AutoSize = true;
            this.LblPrjMulti2.Location = new System.Drawing.Point(12, 66);
            this.LblPrjMulti2.Name = "LblPrjMulti2";
            this.LblPrjMulti2.Size = new System.Drawing.Size(94, 12);
            this.LblPrjMulti2.TabIndex = 3;
            this.LblPrjMulti2.Tag = "LBL_MULTI_RIGHTTURN";
            this.LblPrjMulti2.Text = "A right-hand turn";
            // 
            // BtnNewPrjCancel
            // 
            this.BtnNewPrjCancel.Location = new System.Drawing.Point(303, 338);
            this.BtnNewPrjCancel.Name = "BtnNewPrjCancel";
            this.BtnNewPrjCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnNewPrjCancel.TabIndex = 4;
            this.BtnNewPrjCancel.Tag = "BTN_NEWPRJCANCEL";
            this.BtnNewPrjCancel.Text = "newprjCancel";
            this.BtnNewPrjCancel.UseVisualStyleBackColor = true;
            this.BtnNewPrjCancel.Click += new System.EventHandler(this.BtnNewPrjCancel_Click);
            // 
            // GbPageSetup
            // 
            this.GbPageSetup.Controls.Add(this.LblPageUnitH);
            this.GbPageSetup.Controls.Add(this.LblPageUnitW);
            this.GbPageSetup.Controls.Add(this.RbLandscape);
            this.GbPageSetup.Controls.Add(this.RbPortrait);
            this.GbPageSetup.Controls.Add(this.LblDirection);
            this.GbPageSetup.Controls.Add(this.NboxPageH);
            this.GbPageSetup.Controls.Add(this.NboxPageW);
            this.GbPageSetup.Controls.Add(this.LblPageHeight);
            this.GbPageSetup.Controls.Add(this.LblPageWidth);
            this.GbPageSetup.Controls.Add(this.CmbPageUnit);
            this.GbPageSetup.Controls.Add(this.LblPageUnit);
            this.GbPageSetup.Controls.Add(this.CmbPageSize);
            this.GbPageSetup.Controls.Add(this.LblPageSize);
            this.GbPageSetup.Location = new System.Drawing.Point(11, 119);
            this.GbPageSetup.Name = "GbPageSetup";
            this.GbPageSetup.Size = new System.Drawing.Size(367, 110);
            this.GbPageSetup.TabIndex = 1;
            this.GbPageSetup.TabStop = false;
            this.GbPageSetup.Tag = "GB_PAGESETUP";
            this.GbPageSetup.Text = "Page setting";
            // 
            // LblPageUnitH
            // 
            this.LblPageUnitH.AutoSize = true;
            this.LblPageUnitH.Location = new System.Drawing.Point(331, 49);
            this.LblPageUnitH.Name = "LblPageUnitH";
            this.LblPageUnitH.Size = new System.Drawing.Size(23, 12);
            this.LblPageUnitH.TabIndex = 9;
            this.LblPageUnitH.Tag = "";
            this.LblPageUnitH.Text = "mm";
            // 
            // LblPageUnitW
            // 
            this.LblPageUnitW.AutoSize = true;
            this.LblPageUnitW.Location = new System.Drawing.Point(331, 22);
            this.LblPageUnitW.Name = "LblPageUnitW";
            this.LblPageUnitW.Size = new System.Drawing.Size(23, 12);
            this.LblPageUnitW.TabIndex = 6;
            this.LblPageUnitW.Tag = "";
            this.LblPageUnitW.Text = "mm";
            // 
            // RbLandscape
            // 
            this.RbLandscape.AutoSize = true;
            this.RbLandscape.Location = new System.Drawing.Point(203, 80);
            this.RbLandscape.Name = "RbLandscape";
            this.RbLandscape.Size = new System.Drawing.Size(74, 16);
            this.RbLandscape.TabIndex = 12;
            this.RbLandscape.TabStop = true;
            this.RbLandscape.Tag = "RB_LANDSCAPE";
            this.RbLandscape.Text = "landscape";
            this.RbLandscape.UseVisualStyleBackColor = true;
            // 
            // RbPortrait
            // 
            this.RbPortrait.AutoSize = true;
            this.RbPortrait.Location = new System.Drawing.Point(98, 80);
            this.RbPortrait.Name = "RbPortrait";
            this.RbPortrait.Size = new System.Drawing.Size(60, 16);
            this.RbPortrait.TabIndex = 11;
            this.RbPortrait.TabStop = true;
            this.RbPortrait.Tag = "RB_PORTRAIT";
            this.RbPortrait.Text = "portrait";
            this.RbPortrait.UseVisualStyleBackColor = true;
            // 
            // LblDirection
            // 
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new System.Drawing.Point(12, 82);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new System.Drawing.Size(49, 12);
            this.LblDirection.TabIndex = 10;
            this.LblDirection.Tag = "LBL_DIRECTION";
            this.LblDirection.Text = "direction";
            // 
            // NboxPageH
            // 
            this.NboxPageH.AfterStr = "";
            this.NboxPageH.Format = "";
            this.NboxPageH.Location = new System.Drawing.Point(254, 46);
            this.NboxPageH.MaxValue = 1.7976931348623157E+308D;
            this.NboxPageH.MinValue = 0D;
            this.NboxPageH.Name = "NboxPageH";
            this.NboxPageH.PermitChar = null;
            this.NboxPageH.PreStr = "";
            this.NboxPageH.Size = new System.Drawing.Size(77, 19);
            this.NboxPageH.TabIndex = 8;
            this.NboxPageH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NboxPageH.Leave += new System.EventHandler(this.PageSize_Leave);
            // 
            // NboxPageW
            // 
            this.NboxPageW.AfterStr = "";
            this.NboxPageW.Format = "";
            this.NboxPageW.Location = new System.Drawing.Point(254, 19);
            this.NboxPageW.MaxValue = 1.7976931348623157E+308D;
            this.NboxPageW.MinValue = 0D;
            this.NboxPageW.Name = "NboxPageW";
            this.NboxPageW.PermitChar = null;
            this.NboxPageW.PreStr = "";
            this.NboxPageW.Size = new System.Drawing.Size(77, 19);
            this.NboxPageW.TabIndex = 5;
            this.NboxPageW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NboxPageW.Leave += new System.EventHandler(this.PageSize_Leave);
            // 
            // LblPageHeight
            // 
            this.LblPageHeight.AutoSize = true;
            this.LblPageHeight.Location = new System.Drawing.Point(201, 49);
            this.LblPageHeight.Name = "LblPageHeight";
            this.LblPageHeight.Size = new System.Drawing.Size(36, 12);
            this.LblPageHeight.TabIndex = 7;
            this.LblPageHeight.Tag = "LBL_PAGEHEIGHT";
            this.LblPageHeight.Text = "height";
            // 
            // LblPageWidth
            // 
            this.LblPageWidth.AutoSize = true;
            this.LblPageWidth.Location = new System.Drawing.Point(201, 22);
            this.LblPageWidth.Name = "LblPageWidth";
            this.LblPageWidth.Size = new System.Drawing.Size(32, 12);
            this.LblPageWidth.TabIndex = 4;
            this.LblPageWidth.Tag = "LBL_PAGEWIDTH";
            this.LblPageWidth.Text = "width";
            // 
            // CmbPageUnit
            // 
            this.CmbPageUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPageUnit.FormattingEnabled = true;
            this.CmbPageUnit.Items.AddRange(new object[] {
            "MM",
            "INCH"});
            this.CmbPageUnit.Location = new System.Drawing.Point(98, 45);
            this.CmbPageUnit.Name = "CmbPageUnit";
            this.CmbPageUnit.Size = new System.Drawing.Size(69, 20);
            this.CmbPageUnit.TabIndex = 3;
            // 
            // LblPageUnit
            // 
            this.LblPageUnit.AutoSize = true;
            this.LblPageUnit.Location = new System.Drawing.Point(12, 49);
            this.LblPageUnit.Name = "LblPageUnit";
            this.LblPageUnit.Size = new System.Drawing.Size(24, 12);
            this.LblPageUnit.TabIndex = 2;
            this.LblPageUnit.Tag = "LBL_PAGEUNIT";
            this.LblPageUnit.Text = "unit";
            // 
            // CmbPageSize
            // 
            this.CmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPageSize.FormattingEnabled = true;
            this.CmbPageSize.Items.AddRange(new object[] {
            "A4",
            "A3",
            "Letter",
            "Custom"});
            this.CmbPageSize.Location = new System.Drawing.Point(98, 18);
            this.CmbPageSize.Name = "CmbPageSize";
            this.CmbPageSize.Size = new System.Drawing.Size(69, 20);
            this.CmbPageSize.TabIndex = 1;
            // 
            // LblPageSize
            // 
            this.LblPageSize.AutoSize = true;
            this.LblPageSize.Location = new System.Drawing.Point(12, 22);
            this.LblPageSize.Name = "LblPageSize";
            this.LblPageSize.Size = new System.Drawing.Size(25, 12);
            this.LblPageSize.TabIndex = 0;
            this.LblPageSize.Tag = "LBL_PAGESIZE";
            this.LblPageSize.Text = "size";
            // 
            // NewPrjForm
            // 
            this.AcceptButton = this.BtnNewPrjOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(389, 369);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GbMultipleDot);
            this.Controls.Add(this.BtnNewPrjCancel);
            this.Controls.Add(this.BtnNewPrjOk);
            this.Controls.Add(this.GbPageSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewPrjForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.NewPrjForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbMultipleDot.ResumeLayout(false);
            this.GbMultipleDot.PerformLayout();
            this.GbPageSetup.ResumeLayout(false);
            this.GbPageSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblPrjName;
        private System.Windows.Forms.TextBox TxtPrjName;
        private System.Windows.Forms.Label LblPrjLocation;
        private System.Windows.Forms.TextBox TxtPrjLocation;
        private System.Windows.Forms.Button BtnNewPrjSele;
        private System.Windows.Forms.GroupBox GbPageSetup;
        private System.Windows.Forms.Label LblPageSize;
        private System.Windows.Forms.Label LblDirection;
        private TalmeRia.SuNumberBox NboxPageH;
        private TalmeRia.SuNumberBox NboxPageW;
        private System.Windows.Forms.Label LblPageHeight;
        private System.Windows.Forms.Label LblPageWidth;
        private System.Windows.Forms.ComboBox CmbPageUnit;
        private System.Windows.Forms.Label LblPageUnit;
        private System.Windows.Forms.ComboBox CmbPageSize;
        private System.Windows.Forms.RadioButton RbLandscape;
        private System.Windows.Forms.RadioButton RbPortrait;
        private System.Windows.Forms.GroupBox GbMultipleDot;
        private System.Windows.Forms.Button BtnNewPrjOk;
        private System.Windows.Forms.Button BtnNewPrjCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CmbProducts;
        private System.Windows.Forms.CheckBox CboxPrjMulti;
        private System.Windows.Forms.Button BtnNewPrjMulti;
        private System.Windows.Forms.TextBox TxtPrjMulti2;
        private System.Windows.Forms.Label LblPrjMulti1;
        private System.Windows.Forms.TextBox TxtPrjMulti1;
        private System.Windows.Forms.Label LblPrjMulti2;
        private System.Windows.Forms.Label label1;
        private TalmeRia.SuNumberBox NboxBook;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LblPageUnitH;
        private System.Windows.Forms.Label LblPageUnitW;
    }
}
