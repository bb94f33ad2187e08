namespace TalmeRia
{
    partial class _ScaleTool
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
            this.LblScaleW = new System.Windows.Forms.Label();
            this.LblScaleH = new System.Windows.Forms.Label();
            this.NbScaleW = new TalmeRia.SuNumberBox();
            this.NbScaleH = new TalmeRia.SuNumberBox();
            this.LblUnitX = new System.Windows.Forms.Label();
            this.LblUnitY = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblScaleW
            // 
            this.LblScaleW.AutoSize = true;
            this.LblScaleW.Location = new System.Drawing.Point(12, 15);
            this.LblScaleW.Name = "LblScaleW";
            this.LblScaleW.Size = new System.Drawing.Size(55, 12);
            this.LblScaleW.TabIndex = 0;
            this.LblScaleW.Tag = "TXTBOX_TEXTW";
            this.LblScaleW.Text = "Width";
            // 
            // LblScaleH
            // 
            this.LblScaleH.AutoSize = true;
            this.LblScaleH.Location = new System.Drawing.Point(12, 40);
            this.LblScaleH.Name = "LblScaleH";
            this.LblScaleH.Size = new System.Drawing.Size(44, 12);
            this.LblScaleH.TabIndex = 3;
            this.LblScaleH.Tag = "TXTBOX_TEXTH";
            this.LblScaleH.Text = "Height";
            // 
            // NbScaleW
            // 
            this.NbScaleW.MinValue = 1D;
            this.NbScaleW.Location = new System.Drawing.Point(83, 12);
            this.NbScaleW.Name = "NbScaleW";
            this.NbScaleW.Size = new System.Drawing.Size(100, 19);
            this.NbScaleW.TabIndex = 1;
            // 
            // NbScaleH
            // 
            this.NbScaleH.MinValue = 1D;
            this.NbScaleH.Location = new System.Drawing.Point(83, 37);
            this.NbScaleH.Name = "NbScaleH";
            this.NbScaleH.Size = new System.Drawing.Size(100, 19);
            this.NbScaleH.TabIndex = 4;
            // 
            // LblUnitX
            // 
            this.LblUnitX.AutoSize = true;
            this.LblUnitX.Location = new System.Drawing.Point(189, 15);
            this.LblUnitX.Name = "LblUnitX";
            this.LblUnitX.Size = new System.Drawing.Size(23, 12);
            this.LblUnitX.TabIndex = 2;
            this.LblUnitX.Text = "%";
            // 
            // LblUnitY
            // 
            this.LblUnitY.AutoSize = true;
            this.LblUnitY.Location = new System.Drawing.Point(189, 40);
            this.LblUnitY.Name = "LblUnitY";
            this.LblUnitY.Size = new System.Drawing.Size(23, 12);
            this.LblUnitY.TabIndex = 5;
            this.LblUnitY.Text = "%";
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(56, 68);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 6;
            this.BtnOk.Tag = "BTN_OK";
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(137, 68);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // _ScaleTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(224, 103);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblUnitY);
            this.Controls.Add(this.NbScaleH);
            this.Controls.Add(this.LblScaleH);
            this.Controls.Add(this.LblUnitX);
            this.Controls.Add(this.NbScaleW);
            this.Controls.Add(this.LblScaleW);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "_ScaleTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this._ScaleTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblScaleW;
        private System.Windows.Forms.Label LblScaleH;
        private TalmeRia.SuNumberBox NbScaleW;
        private TalmeRia.SuNumberBox NbScaleH;
        private System.Windows.Forms.Label LblUnitX;
        private System.Windows.Forms.Label LblUnitY;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
