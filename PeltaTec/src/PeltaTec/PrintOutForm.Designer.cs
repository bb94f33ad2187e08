namespace PeltaTec
{
    partial class PrintOutForm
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

        private void InitializeComponent()
        {
            this.Btn_Cancel_Print = new System.Windows.Forms.Button();
            this.Btn_Ok_Print = new System.Windows.Forms.Button();
            this.Btn_Select_Print = new System.Windows.Forms.Button();
            this.Txtbox_File_Print = new System.Windows.Forms.TextBox();
            this.Btn_DandD_Print = new System.Windows.Forms.Button();
            this.Lbl_Or_Print = new System.Windows.Forms.Label();
            this.gBox1_Print = new System.Windows.Forms.GroupBox();
            this.gBox2_Print = new System.Windows.Forms.GroupBox();
            this.rBtn2_Print = new System.Windows.Forms.RadioButton();
            this.rBtn1_Print = new System.Windows.Forms.RadioButton();
            this.gBox1_Print.SuspendLayout();
            this.gBox2_Print.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Cancel_Print
            // 
            this.Btn_Cancel_Print.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel_Print.Location = new System.Drawing.Point(248, 142);
            this.Btn_Cancel_Print.Name = "Btn_Cancel_Print";
            this.Btn_Cancel_Print.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel_Print.TabIndex = 11;
            this.Btn_Cancel_Print.Tag = "BTN_CANCEL";
            this.Btn_Cancel_Print.Text = "Cancel";
            this.Btn_Cancel_Print.UseVisualStyleBackColor = true;
            // 
            // Btn_Ok_Print
            // 
            this.Btn_Ok_Print.Location = new System.Drawing.Point(167, 142);
            this.Btn_Ok_Print.Name = "Btn_Ok_Print";
            this.Btn_Ok_Print.Size = new System.Drawing.Size(75, 23);
            this.Btn_Ok_Print.TabIndex = 10;
            this.Btn_Ok_Print.Tag = "BTN_PRINTOUT";
            this.Btn_Ok_Print.Text = "Print";
            this.Btn_Ok_Print.UseVisualStyleBackColor = true;
            this.Btn_Ok_Print.Click += new System.EventHandler(this.Btn_Ok_Print_Click);
            // 
            // Btn_Select_Print
            // 
            this.Btn_Select_Print.Location = new System.Drawing.Point(13, 19);
            this.Btn_Select_Print.Name = "Btn_Select_Print";
            this.Btn_Select_Print.Size = new System.Drawing.Size(75, 23);
            this.Btn_Select_Print.TabIndex = 1;
            this.Btn_Select_Print.Tag = "BTN_SELECT_PRINT";
            this.Btn_Select_Print.Text = "select";
            this.Btn_Select_Print.UseVisualStyleBackColor = true;
            this.Btn_Select_Print.Click += new System.EventHandler(this.Btn_Select_Print_Click);
            // 
            // Txtbox_File_Print
            // 
            this.Txtbox_File_Print.Location = new System.Drawing.Point(98, 21);
            this.Txtbox_File_Print.Name = "Txtbox_File_Print";
            this.Txtbox_File_Print.Size = new System.Drawing.Size(211, 19);
            this.Txtbox_File_Print.TabIndex = 2;
            this.Txtbox_File_Print.TextChanged += new System.EventHandler(this.Txtbox_File_Print_TextChanged);
            // 
            // Btn_DandD_Print
            // 
            this.Btn_DandD_Print.AllowDrop = true;
            this.Btn_DandD_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Btn_DandD_Print.FlatAppearance.BorderSize = 0;
            this.Btn_DandD_Print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Btn_DandD_Print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Btn_DandD_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_DandD_Print.Location = new System.Drawing.Point(13, 53);
            this.Btn_DandD_Print.Name = "Btn_DandD_Print";
            this.Btn_DandD_Print.Size = new System.Drawing.Size(296, 55);
            this.Btn_DandD_Print.TabIndex = 4;
            this.Btn_DandD_Print.Tag = "BTN_DANDD_PRINT";
            this.Btn_DandD_Print.Text = "Drag && Drop File";
            this.Btn_DandD_Print.UseVisualStyleBackColor = false;
            this.Btn_DandD_Print.DragDrop += new System.Windows.Forms.DragEventHandler(this.Btn_DandD_Print_DragDrop);
            this.Btn_DandD_Print.DragEnter += new System.Windows.Forms.DragEventHandler(this.Btn_DandD_Print_DragEnter);
            // 
            // Lbl_Or_Print
            // 
            this.Lbl_Or_Print.AutoSize = true;
            this.Lbl_Or_Print.Location = new System.Drawing.Point(43, 46);
            this.Lbl_Or_Print.Name = "Lbl_Or_Print";
            this.Lbl_Or_Print.Size = new System.Drawing.Size(15, 12);
            this.Lbl_Or_Print.TabIndex = 3;
            this.Lbl_Or_Print.Tag = "LBL_OR_PRINT";
            this.Lbl_Or_Print.Text = "or";
            // 
            // gBox1_Print
            // 
            this.gBox1_Print.Controls.Add(this.Lbl_Or_Print);
            this.gBox1_Print.Controls.Add(this.Btn_DandD_Print);
            this.gBox1_Print.Controls.Add(this.Btn_Select_Print);
            this.gBox1_Print.Controls.Add(this.Txtbox_File_Print);
            this.gBox1_Print.Location = new System.Drawing.Point(7, 7);
            this.gBox1_Print.Name = "gBox1_Print";
            this.gBox1_Print.Size = new System.Drawing.Size(324, 117);
            this.gBox1_Print.TabIndex = 12;
            this.gBox1_Print.TabStop = false;
            this.gBox1_Print.Tag = "LBL_DESCROPTION_PRINT";
            this.gBox1_Print.Text = "Please select pdf file which you want to print.";
            // 
            // gBox2_Print
            // 
            this.gBox2_Print.Controls.Add(this.rBtn2_Print);
            this.gBox2_Print.Controls.Add(this.rBtn1_Print);
            this.gBox2_Print.Location = new System.Drawing.Point(7, 130);
            this.gBox2_Print.Name = "gBox2_Print";
            this.gBox2_Print.Size = new System.Drawing.Size(148, 40);
            this.gBox2_Print.TabIndex = 13;
            this.gBox2_Print.TabStop = false;
            this.gBox2_Print.Text = "DPI";
            // 
            // rBtn2_Print
            // 
            this.rBtn2_Print.AutoSize = true;
            this.rBtn2_Print.Location = new System.Drawing.Point(81, 16);
            this.rBtn2_Print.Name = "rBtn2_Print";
            this.rBtn2_Print.Size = new System.Drawing.Size(56, 16);
            this.rBtn2_Print.TabIndex = 1;
            this.rBtn2_Print.Text = "800dpi";
            this.rBtn2_Print.UseVisualStyleBackColor = true;
            // 
            // rBtn1_Print
            // 
            this.rBtn1_Print.AutoSize = true;
            this.rBtn1_Print.Checked = true;
            this.rBtn1_Print.Location = new System.Drawing.Point(15, 16);
            this.rBtn1_Print.Name = "rBtn1_Print";
            this.rBtn1_Print.Size = new System.Drawing.Size(56, 16);
            this.rBtn1_Print.TabIndex = 0;
            this.rBtn1_Print.TabStop = true;
            this.rBtn1_Print.Text = "600dpi";
            this.rBtn1_Print.UseVisualStyleBackColor = true;
            // 
            // PrintOutForm
            // 
            this.AcceptButton = this.Btn_Ok_Print;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 177);
            this.Controls.Add(this.Btn_Ok_Print);
            this.Controls.Add(this.gBox2_Print);
            this.Controls.Add(this.Btn_Cancel_Print);
            this.Controls.Add(this.gBox1_Print);
            this.Name = "PrintOutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrintOutForm";
            this.Load += new System.EventHandler(this.PrintOutForm_Load);
            this.gBox1_Print.ResumeLayout(false);
            this.gBox1_Print.PerformLayout();
            this.gBox2_Print.ResumeLayout(false);
            this.gBox2_Print.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button Btn_Cancel_Print;
        private System.Windows.Forms.Button Btn_Ok_Print;
        private System.Windows.Forms.Button Btn_Select_Print;
        private System.Windows.Forms.TextBox Txtbox_File_Print;
        private System.Windows.Forms.Button Btn_DandD_Print;
        private System.Windows.Forms.Label Lbl_Or_Print;
        private System.Windows.Forms.GroupBox gBox1_Print;
        private System.Windows.Forms.GroupBox gBox2_Print;
        private System.Windows.Forms.RadioButton rBtn1_Print;
        private System.Windows.Forms.RadioButton rBtn2_Print;
    }
}
