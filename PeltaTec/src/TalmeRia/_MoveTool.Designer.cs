namespace TalmeRia
{
    partial class _MoveTool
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
            this.LblHorizontal = new System.Windows.Forms.Label();
            this.LblVertical = new System.Windows.Forms.Label();
            this.NbOffX = new TalmeRia.SuNumberBox();
            this.NbOffY = new TalmeRia.SuNumberBox();
            this.LblUnitX = new System.Windows.Forms.Label();
            this.LblUnitY = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblHorizontal
            // 
            this.LblHorizontal.AutoSize = true;
            this.LblHorizontal.Location = new System.Drawing.Point(12, 15);
            this.LblHorizontal.Name = "LblHorizontal";
            this.LblHorizontal.Size = new System.Drawing.Size(55, 12);
            this.LblHorizontal.TabIndex = 0;
            this.LblHorizontal.Tag = "LBL_HORIZONTAL";
            this.LblHorizontal.Text = "Horizontal";
            // 
            // LblVertical
            // 
            this.LblVertical.AutoSize = true;
            this.LblVertical.Location = new System.Drawing.Point(12, 40);
            this.LblVertical.Name = "LblVertical";
            this.LblVertical.Size = new System.Drawing.Size(44, 12);
            this.LblVertical.TabIndex = 3;
            this.LblVertical.Tag = "LBL_VERTICAL";
            this.LblVertical.Text = "Vertical";
            // 
            // NbOffX
            // 
            this.NbOffX.Location = new System.Drawing.Point(83, 12);
            this.NbOffX.Name = "NbOffX";
            this.NbOffX.Size = new System.Drawing.Size(100, 19);
            this.NbOffX.TabIndex = 1;
            // 
            // NbOffY
            // 
            this.NbOffY.Location = new System.Drawing.Point(83, 37);
            this.NbOffY.Name = "NbOffY";
            this.NbOffY.Size = new System.Drawing.Size(100, 19);
            this.NbOffY.TabIndex = 4;
            // 
            // LblUnitX
            // 
            this.LblUnitX.AutoSize = true;
            this.LblUnitX.Location = new System.Drawing.Point(189, 15);
            this.LblUnitX.Name = "LblUnitX";
            this.LblUnitX.Size = new System.Drawing.Size(23, 12);
            this.LblUnitX.TabIndex = 2;
            // 
            // LblUnitY
            // 
            this.LblUnitY.AutoSize = true;
            this.LblUnitY.Location = new System.Drawing.Point(189, 40);
            this.LblUnitY.Name = "LblUnitY";
            this.LblUnitY.Size = new System.Drawing.Size(23, 12);
            this.LblUnitY.TabIndex = 5;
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
            // _MoveTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(224, 103);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblUnitY);
            this.Controls.Add(this.NbOffY);
            this.Controls.Add(this.LblVertical);
            this.Controls.Add(this.LblUnitX);
            this.Controls.Add(this.NbOffX);
            this.Controls.Add(this.LblHorizontal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "_MoveTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this._MoveTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblHorizontal;
        private System.Windows.Forms.Label LblVertical;
        private TalmeRia.SuNumberBox NbOffX;
        private TalmeRia.SuNumberBox NbOffY;
        private System.Windows.Forms.Label LblUnitX;
        private System.Windows.Forms.Label LblUnitY;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
