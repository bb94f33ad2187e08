namespace PeltaTec
{
    partial class ContentsOutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.LblOutProduct = new System.Windows.Forms.Label();
            this.TxtOutProduct = new System.Windows.Forms.TextBox();
            this.LblPrefix = new System.Windows.Forms.Label();
            this.NboxBookcode = new TalmeRia.SuNumberBox();
            this.LblOutContentsPath = new System.Windows.Forms.Label();
            this.TxtOutPath = new System.Windows.Forms.TextBox();
            this.BtnOutSele = new System.Windows.Forms.Button();
            this.GbOutContentsFmt = new System.Windows.Forms.GroupBox();
            this.RbFormat1 = new System.Windows.Forms.RadioButton();
            this.RbFormat2 = new System.Windows.Forms.RadioButton();
            this.GbOutContentsMedium = new System.Windows.Forms.GroupBox();
            this.RbMedium1 = new System.Windows.Forms.RadioButton();
            this.RbMedium2 = new System.Windows.Forms.RadioButton();
            this.LblDpi = new System.Windows.Forms.Label();
            this.CmbDpi = new System.Windows.Forms.ComboBox();
            this.PbOut = new System.Windows.Forms.ProgressBar();
            this.LblProgress = new System.Windows.Forms.Label();
            this.BtnOut = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.GbOutContentsFmt.SuspendLayout();
            this.GbOutContentsMedium.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblOutProduct
            // 
            this.LblOutProduct.AutoSize = true;
            this.LblOutProduct.Location = new System.Drawing.Point(12, 15);
            this.LblOutProduct.Name = "LblOutProduct";
            this.LblOutProduct.TabIndex = 0;
            this.LblOutProduct.Tag = "LBL_OUTPRODUCT";
            this.LblOutProduct.Text = "product";
            // 
            // TxtOutProduct
            // 
            this.TxtOutProduct.Location = new System.Drawing.Point(110, 12);
            this.TxtOutProduct.Name = "TxtOutProduct";
            this.TxtOutProduct.ReadOnly = true;
            this.TxtOutProduct.Size = new System.Drawing.Size(120, 19);
            this.TxtOutProduct.TabIndex = 1;
            // 
            // LblPrefix
            // 
            this.LblPrefix.AutoSize = true;
            this.LblPrefix.Location = new System.Drawing.Point(12, 42);
            this.LblPrefix.Name = "LblPrefix";
            this.LblPrefix.TabIndex = 2;
            this.LblPrefix.Tag = "LBL_PREFIX";
            this.LblPrefix.Text = "book code";
            // 
            // NboxBookcode
            // 
            this.NboxBookcode.Location = new System.Drawing.Point(110, 39);
            this.NboxBookcode.MaxLength = 10;
            this.NboxBookcode.MaxValue = 1073741823D;
            this.NboxBookcode.MinValue = -1D;
            this.NboxBookcode.Name = "NboxBookcode";
            this.NboxBookcode.Size = new System.Drawing.Size(100, 19);
            this.NboxBookcode.TabIndex = 3;
            // 
            // LblOutContentsPath
            // 
            this.LblOutContentsPath.AutoSize = true;
            this.LblOutContentsPath.Location = new System.Drawing.Point(12, 69);
            this.LblOutContentsPath.Name = "LblOutContentsPath";
            this.LblOutContentsPath.TabIndex = 4;
            this.LblOutContentsPath.Tag = "LBL_OUTCONTENTSPATH";
            this.LblOutContentsPath.Text = "output folder";
            // 
            // TxtOutPath
            // 
            this.TxtOutPath.Location = new System.Drawing.Point(110, 66);
            this.TxtOutPath.Name = "TxtOutPath";
            this.TxtOutPath.ReadOnly = true;
            this.TxtOutPath.Size = new System.Drawing.Size(227, 19);
            this.TxtOutPath.TabIndex = 5;
            // 
            // BtnOutSele
            // 
            this.BtnOutSele.Location = new System.Drawing.Point(343, 64);
            this.BtnOutSele.Name = "BtnOutSele";
            this.BtnOutSele.Size = new System.Drawing.Size(23, 23);
            this.BtnOutSele.TabIndex = 6;
            this.BtnOutSele.Text = "...";
            this.BtnOutSele.UseVisualStyleBackColor = true;
            this.BtnOutSele.Click += new System.EventHandler(this.BtnOutSele_Click);
            // 
            // GbOutContentsFmt
            // 
            this.GbOutContentsFmt.Controls.Add(this.RbFormat1);
            this.GbOutContentsFmt.Controls.Add(this.RbFormat2);
            this.GbOutContentsFmt.Location = new System.Drawing.Point(12, 96);
            this.GbOutContentsFmt.Name = "GbOutContentsFmt";
            this.GbOutContentsFmt.Size = new System.Drawing.Size(175, 70);
            this.GbOutContentsFmt.TabIndex = 7;
            this.GbOutContentsFmt.TabStop = false;
            this.GbOutContentsFmt.Tag = "GB_OUTCONTENTSFMT";
            this.GbOutContentsFmt.Text = "format";
            // 
            // RbFormat1
            // 
            this.RbFormat1.AutoSize = true;
            this.RbFormat1.Location = new System.Drawing.Point(12, 20);
            this.RbFormat1.Name = "RbFormat1";
            this.RbFormat1.TabIndex = 0;
            this.RbFormat1.Text = "format 1";
            // 
            // RbFormat2
            // 
            this.RbFormat2.AutoSize = true;
            this.RbFormat2.Location = new System.Drawing.Point(12, 43);
            this.RbFormat2.Name = "RbFormat2";
            this.RbFormat2.TabIndex = 1;
            this.RbFormat2.Text = "format 2";
            // 
            // GbOutContentsMedium
            // 
            this.GbOutContentsMedium.Controls.Add(this.RbMedium1);
            this.GbOutContentsMedium.Controls.Add(this.RbMedium2);
            this.GbOutContentsMedium.Location = new System.Drawing.Point(193, 96);
            this.GbOutContentsMedium.Name = "GbOutContentsMedium";
            this.GbOutContentsMedium.Size = new System.Drawing.Size(175, 70);
            this.GbOutContentsMedium.TabIndex = 8;
            this.GbOutContentsMedium.TabStop = false;
            this.GbOutContentsMedium.Tag = "GB_OUTCONTENTSMEDIUM";
            this.GbOutContentsMedium.Text = "medium";
            // 
            // RbMedium1
            // 
            this.RbMedium1.AutoSize = true;
            this.RbMedium1.Location = new System.Drawing.Point(12, 20);
            this.RbMedium1.Name = "RbMedium1";
            this.RbMedium1.TabIndex = 0;
            this.RbMedium1.Tag = "RB_OUTCONTENTSMEDIUM1";
            this.RbMedium1.Text = "mp3";
            // 
            // RbMedium2
            // 
            this.RbMedium2.AutoSize = true;
            this.RbMedium2.Location = new System.Drawing.Point(12, 43);
            this.RbMedium2.Name = "RbMedium2";
            this.RbMedium2.TabIndex = 1;
            this.RbMedium2.Tag = "RB_OUTCONTENTSMEDIUM2";
            this.RbMedium2.Text = "wma";
            // 
            // LblDpi
            // 
            this.LblDpi.AutoSize = true;
            this.LblDpi.Location = new System.Drawing.Point(12, 178);
            this.LblDpi.Name = "LblDpi";
            this.LblDpi.TabIndex = 9;
            this.LblDpi.Tag = "LBL_TIFFDPI";
            this.LblDpi.Text = "dpi";
            // 
            // CmbDpi
            // 
            this.CmbDpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDpi.Location = new System.Drawing.Point(110, 175);
            this.CmbDpi.Name = "CmbDpi";
            this.CmbDpi.Size = new System.Drawing.Size(100, 20);
            this.CmbDpi.TabIndex = 10;
            // 
            // PbOut
            // 
            this.PbOut.Location = new System.Drawing.Point(12, 205);
            this.PbOut.Name = "PbOut";
            this.PbOut.Size = new System.Drawing.Size(356, 16);
            this.PbOut.TabIndex = 11;
            // 
            // LblProgress
            // 
            this.LblProgress.AutoEllipsis = true;
            this.LblProgress.Location = new System.Drawing.Point(12, 225);
            this.LblProgress.Name = "LblProgress";
            this.LblProgress.Size = new System.Drawing.Size(356, 14);
            this.LblProgress.TabIndex = 12;
            // 
            // BtnOut
            // 
            this.BtnOut.Location = new System.Drawing.Point(212, 248);
            this.BtnOut.Name = "BtnOut";
            this.BtnOut.Size = new System.Drawing.Size(75, 23);
            this.BtnOut.TabIndex = 13;
            this.BtnOut.Tag = "BTN_OUT";
            this.BtnOut.Text = "out";
            this.BtnOut.UseVisualStyleBackColor = true;
            this.BtnOut.Click += new System.EventHandler(this.BtnOut_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(293, 248);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 14;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // ContentsOutForm
            // 
            this.AcceptButton = this.BtnOut;
            this.CancelButton = this.BtnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(380, 280);
            this.Controls.Add(this.LblOutProduct);
            this.Controls.Add(this.TxtOutProduct);
            this.Controls.Add(this.LblPrefix);
            this.Controls.Add(this.NboxBookcode);
            this.Controls.Add(this.LblOutContentsPath);
            this.Controls.Add(this.TxtOutPath);
            this.Controls.Add(this.BtnOutSele);
            this.Controls.Add(this.GbOutContentsFmt);
            this.Controls.Add(this.GbOutContentsMedium);
            this.Controls.Add(this.LblDpi);
            this.Controls.Add(this.CmbDpi);
            this.Controls.Add(this.PbOut);
            this.Controls.Add(this.LblProgress);
            this.Controls.Add(this.BtnOut);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ContentsOutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ContentsOutForm_Load);
            this.GbOutContentsFmt.ResumeLayout(false);
            this.GbOutContentsFmt.PerformLayout();
            this.GbOutContentsMedium.ResumeLayout(false);
            this.GbOutContentsMedium.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblOutProduct;
        private System.Windows.Forms.TextBox TxtOutProduct;
        private System.Windows.Forms.Label LblPrefix;
        private TalmeRia.SuNumberBox NboxBookcode;
        private System.Windows.Forms.Label LblOutContentsPath;
        private System.Windows.Forms.TextBox TxtOutPath;
        private System.Windows.Forms.Button BtnOutSele;
        private System.Windows.Forms.GroupBox GbOutContentsFmt;
        private System.Windows.Forms.RadioButton RbFormat1;
        private System.Windows.Forms.RadioButton RbFormat2;
        private System.Windows.Forms.GroupBox GbOutContentsMedium;
        private System.Windows.Forms.RadioButton RbMedium1;
        private System.Windows.Forms.RadioButton RbMedium2;
        private System.Windows.Forms.Label LblDpi;
        private System.Windows.Forms.ComboBox CmbDpi;
        private System.Windows.Forms.ProgressBar PbOut;
        private System.Windows.Forms.Label LblProgress;
        private System.Windows.Forms.Button BtnOut;
        private System.Windows.Forms.Button BtnCancel;
    }
}
