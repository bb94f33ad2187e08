namespace TalmeRia
{
    partial class _MaskParam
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

        private void InitializeComponent()
        {
            this.LblMaskID = new System.Windows.Forms.Label();
            this.NbMaskID = new TalmeRia.SuNumberBox();
            this.LblMaskName = new System.Windows.Forms.Label();
            this.TxtMaskName = new System.Windows.Forms.TextBox();
            this.LblCodeType = new System.Windows.Forms.Label();
            this.CmbCodeType = new System.Windows.Forms.ComboBox();
            this.LblDotcode = new System.Windows.Forms.Label();
            this.NbDotcode = new TalmeRia.SuNumberBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblMaskID
            // 
            this.LblMaskID.AutoSize = true;
            this.LblMaskID.Location = new System.Drawing.Point(12, 15);
            this.LblMaskID.Name = "LblMaskID";
            this.LblMaskID.Size = new System.Drawing.Size(41, 12);
            this.LblMaskID.TabIndex = 0;
            this.LblMaskID.Tag = "LBL_MASKID";
            this.LblMaskID.Text = "MaskID";
            // 
            // NbMaskID
            // 
            this.NbMaskID.Location = new System.Drawing.Point(83, 12);
            this.NbMaskID.MinValue = 0D;
            this.NbMaskID.Name = "NbMaskID";
            this.NbMaskID.Size = new System.Drawing.Size(100, 19);
            this.NbMaskID.TabIndex = 1;
            // 
            // LblMaskName
            // 
            this.LblMaskName.AutoSize = true;
            this.LblMaskName.Location = new System.Drawing.Point(12, 40);
            this.LblMaskName.Name = "LblMaskName";
            this.LblMaskName.Size = new System.Drawing.Size(53, 12);
            this.LblMaskName.TabIndex = 2;
            this.LblMaskName.Tag = "LBL_MASKNAME";
            this.LblMaskName.Text = "MaskName";
            // 
            // TxtMaskName
            // 
            this.TxtMaskName.Location = new System.Drawing.Point(83, 37);
            this.TxtMaskName.Name = "TxtMaskName";
            this.TxtMaskName.Size = new System.Drawing.Size(162, 19);
            this.TxtMaskName.TabIndex = 3;
            // 
            // LblCodeType
            // 
            this.LblCodeType.AutoSize = true;
            this.LblCodeType.Location = new System.Drawing.Point(12, 65);
            this.LblCodeType.Name = "LblCodeType";
            this.LblCodeType.Size = new System.Drawing.Size(53, 12);
            this.LblCodeType.TabIndex = 4;
            this.LblCodeType.Tag = "LBL_CODETYPE";
            this.LblCodeType.Text = "CodeType";
            // 
            // CmbCodeType
            // 
            this.CmbCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCodeType.FormattingEnabled = true;
            this.CmbCodeType.Location = new System.Drawing.Point(83, 62);
            this.CmbCodeType.Name = "CmbCodeType";
            this.CmbCodeType.Size = new System.Drawing.Size(100, 20);
            this.CmbCodeType.TabIndex = 5;
            // 
            // LblDotcode
            // 
            this.LblDotcode.AutoSize = true;
            this.LblDotcode.Location = new System.Drawing.Point(12, 90);
            this.LblDotcode.Name = "LblDotcode";
            this.LblDotcode.Size = new System.Drawing.Size(47, 12);
            this.LblDotcode.TabIndex = 6;
            this.LblDotcode.Tag = "LBL_DOTCODE";
            this.LblDotcode.Text = "Dotcode";
            // 
            // NbDotcode
            // 
            this.NbDotcode.Location = new System.Drawing.Point(83, 87);
            this.NbDotcode.MinValue = 0D;
            this.NbDotcode.Name = "NbDotcode";
            this.NbDotcode.Size = new System.Drawing.Size(100, 19);
            this.NbDotcode.TabIndex = 7;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(89, 114);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 8;
            this.BtnOk.Tag = "BTN_OK";
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(170, 114);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // _MaskParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(257, 149);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.NbDotcode);
            this.Controls.Add(this.LblDotcode);
            this.Controls.Add(this.CmbCodeType);
            this.Controls.Add(this.LblCodeType);
            this.Controls.Add(this.TxtMaskName);
            this.Controls.Add(this.LblMaskName);
            this.Controls.Add(this.NbMaskID);
            this.Controls.Add(this.LblMaskID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "_MaskParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this._MaskParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblMaskID;
        private TalmeRia.SuNumberBox NbMaskID;
        private System.Windows.Forms.Label LblMaskName;
        private System.Windows.Forms.TextBox TxtMaskName;
        private System.Windows.Forms.Label LblCodeType;
        private System.Windows.Forms.ComboBox CmbCodeType;
        private System.Windows.Forms.Label LblDotcode;
        private TalmeRia.SuNumberBox NbDotcode;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
