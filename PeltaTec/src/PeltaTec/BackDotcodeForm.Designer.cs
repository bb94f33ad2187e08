namespace PeltaTec
{
    partial class BackDotcodeForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtPageNo = new System.Windows.Forms.TextBox();
            this.TxtPageName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbCodeType = new System.Windows.Forms.ComboBox();
            this.LblDotcode = new System.Windows.Forms.Label();
            this.NbDotcode = new TalmeRia.SuNumberBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 0;
            this.label1.Tag = "LBL_PAGENUMBER";
            this.label1.Text = "PageNo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Tag = "LBL_PAGENAME";
            this.label2.Text = "PageName";
            // 
            // TxtPageNo
            // 
            this.TxtPageNo.Location = new System.Drawing.Point(77, 6);
            this.TxtPageNo.Name = "TxtPageNo";
            this.TxtPageNo.ReadOnly = true;
            this.TxtPageNo.Size = new System.Drawing.Size(60, 19);
            this.TxtPageNo.TabIndex = 2;
            // 
            // TxtPageName
            // 
            this.TxtPageName.Location = new System.Drawing.Point(77, 31);
            this.TxtPageName.Name = "TxtPageName";
            this.TxtPageName.ReadOnly = true;
            this.TxtPageName.Size = new System.Drawing.Size(162, 19);
            this.TxtPageName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 12);
            this.label3.TabIndex = 4;
            this.label3.Tag = "LBL_CODETYPE";
            this.label3.Text = "CodeType";
            // 
            // CmbCodeType
            // 
            this.CmbCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCodeType.FormattingEnabled = true;
            this.CmbCodeType.Location = new System.Drawing.Point(77, 57);
            this.CmbCodeType.Name = "CmbCodeType";
            this.CmbCodeType.Size = new System.Drawing.Size(100, 20);
            this.CmbCodeType.TabIndex = 5;
            this.CmbCodeType.SelectedIndexChanged += new System.EventHandler(this.CmbCodeType_SelectedIndexChanged);
            // 
            // LblDotcode
            // 
            this.LblDotcode.AutoSize = true;
            this.LblDotcode.Location = new System.Drawing.Point(12, 86);
            this.LblDotcode.Name = "LblDotcode";
            this.LblDotcode.Size = new System.Drawing.Size(47, 12);
            this.LblDotcode.TabIndex = 6;
            this.LblDotcode.Tag = "LBL_DOTCODE";
            this.LblDotcode.Text = "Dotcode";
            // 
            // NbDotcode
            // 
            this.NbDotcode.AfterStr = "";
            this.NbDotcode.Format = "";
            this.NbDotcode.Location = new System.Drawing.Point(77, 83);
            this.NbDotcode.MaxValue = double.MaxValue;
            this.NbDotcode.MinValue = 0D;
            this.NbDotcode.Name = "NbDotcode";
            this.NbDotcode.PermitChar = null;
            this.NbDotcode.PreStr = "";
            this.NbDotcode.Size = new System.Drawing.Size(100, 19);
            this.NbDotcode.TabIndex = 7;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(83, 108);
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
            this.BtnCancel.Location = new System.Drawing.Point(164, 108);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(183, 81);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(47, 23);
            this.BtnEdit.TabIndex = 10;
            this.BtnEdit.Tag = "BTN_DOTCODEEDIT";
            this.BtnEdit.Text = "Edit";
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BackDotcodeForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(250, 147);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.NbDotcode);
            this.Controls.Add(this.LblDotcode);
            this.Controls.Add(this.CmbCodeType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtPageName);
            this.Controls.Add(this.TxtPageNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BackDotcodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BackDotcodeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtPageNo;
        private System.Windows.Forms.TextBox TxtPageName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CmbCodeType;
        private System.Windows.Forms.Label LblDotcode;
        private TalmeRia.SuNumberBox NbDotcode;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnEdit;
    }
}
