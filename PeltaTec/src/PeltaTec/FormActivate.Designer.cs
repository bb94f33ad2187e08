namespace PeltaTec
{
	partial class FormActivate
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
			this.lbl_Line1 = new System.Windows.Forms.Label();
			this.lbl_Title1 = new System.Windows.Forms.Label();
			this.lbl_Email_Warning = new System.Windows.Forms.Label();
			this.txtBox_Email = new System.Windows.Forms.TextBox();
			this.lbl_Email = new System.Windows.Forms.Label();
			this.btn_Ok_Activate = new System.Windows.Forms.Button();
			this.rBtn_En = new System.Windows.Forms.RadioButton();
			this.rBtn_Jp = new System.Windows.Forms.RadioButton();
			this.btn_Back_Activate = new System.Windows.Forms.Button();
			this.btn_Step1_Activate = new System.Windows.Forms.Button();
			this.btn_Step2_Activate = new System.Windows.Forms.Button();
			this.btn_Drop_Activate = new System.Windows.Forms.Button();
			this.btn_Select_Activate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Line1
			// 
			this.lbl_Line1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Line1.Location = new System.Drawing.Point(60, 44);
			this.lbl_Line1.Name = "lbl_Line1";
			this.lbl_Line1.Size = new System.Drawing.Size(416, 1);
			this.lbl_Line1.TabIndex = 3;
			// 
			// lbl_Title1
			// 
			this.lbl_Title1.AutoSize = true;
			this.lbl_Title1.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Title1.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Title1.Location = new System.Drawing.Point(60, 21);
			this.lbl_Title1.Name = "lbl_Title1";
			this.lbl_Title1.Size = new System.Drawing.Size(147, 21);
			this.lbl_Title1.TabIndex = 0;
			this.lbl_Title1.Text = "Initial registration";
			// 
			// lbl_Email_Warning
			// 
			this.lbl_Email_Warning.AutoSize = true;
			this.lbl_Email_Warning.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Email_Warning.Font = new System.Drawing.Font("メイリオ", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Email_Warning.ForeColor = System.Drawing.Color.Red;
			this.lbl_Email_Warning.Location = new System.Drawing.Point(60, 138);
			this.lbl_Email_Warning.Name = "lbl_Email_Warning";
			this.lbl_Email_Warning.Size = new System.Drawing.Size(102, 15);
			this.lbl_Email_Warning.TabIndex = 11;
			this.lbl_Email_Warning.Text = "Inappropriate input";
			// 
			// txtBox_Email
			// 
			this.txtBox_Email.BackColor = System.Drawing.SystemColors.Window;
			this.txtBox_Email.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtBox_Email.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtBox_Email.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtBox_Email.Location = new System.Drawing.Point(60, 118);
			this.txtBox_Email.Name = "txtBox_Email";
			this.txtBox_Email.Size = new System.Drawing.Size(414, 18);
			this.txtBox_Email.TabIndex = 10;
			this.txtBox_Email.Text = "Input";
			this.txtBox_Email.Enter += new System.EventHandler(this.txtBox_Email_Enter);
			this.txtBox_Email.Leave += new System.EventHandler(this.txtBox_Email_Leave);
			// 
			// lbl_Email
			// 
			this.lbl_Email.AutoSize = true;
			this.lbl_Email.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Email.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Email.Location = new System.Drawing.Point(60, 96);
			this.lbl_Email.Name = "lbl_Email";
			this.lbl_Email.Size = new System.Drawing.Size(48, 21);
			this.lbl_Email.TabIndex = 9;
			this.lbl_Email.Text = "Email";
			// 
			// btn_Ok_Activate
			// 
			this.btn_Ok_Activate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(184)))), ((int)(((byte)(100)))));
			this.btn_Ok_Activate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(251)))));
			this.btn_Ok_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Ok_Activate.ForeColor = System.Drawing.Color.White;
			this.btn_Ok_Activate.Location = new System.Drawing.Point(384, 210);
			this.btn_Ok_Activate.Name = "btn_Ok_Activate";
			this.btn_Ok_Activate.Size = new System.Drawing.Size(92, 40);
			this.btn_Ok_Activate.TabIndex = 14;
			this.btn_Ok_Activate.Text = "OK";
			this.btn_Ok_Activate.UseVisualStyleBackColor = false;
			this.btn_Ok_Activate.Click += new System.EventHandler(this.btn_Ok_Activate_Click);
			// 
			// rBtn_En
			// 
			this.rBtn_En.AutoSize = true;
			this.rBtn_En.Checked = true;
			this.rBtn_En.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rBtn_En.Location = new System.Drawing.Point(342, 20);
			this.rBtn_En.Name = "rBtn_En";
			this.rBtn_En.Size = new System.Drawing.Size(66, 22);
			this.rBtn_En.TabIndex = 1;
			this.rBtn_En.TabStop = true;
			this.rBtn_En.Text = "English";
			this.rBtn_En.UseVisualStyleBackColor = true;
			this.rBtn_En.CheckedChanged += new System.EventHandler(this.rBtn_En_CheckedChanged);
			// 
			// rBtn_Jp
			// 
			this.rBtn_Jp.AutoSize = true;
			this.rBtn_Jp.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rBtn_Jp.Location = new System.Drawing.Point(412, 20);
			this.rBtn_Jp.Name = "rBtn_Jp";
			this.rBtn_Jp.Size = new System.Drawing.Size(62, 22);
			this.rBtn_Jp.TabIndex = 2;
			this.rBtn_Jp.Text = "日本語";
			this.rBtn_Jp.UseVisualStyleBackColor = true;
			this.rBtn_Jp.CheckedChanged += new System.EventHandler(this.rBtn_Jp_CheckedChanged);
			// 
			// btn_Back_Activate
			// 
			this.btn_Back_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Back_Activate.Location = new System.Drawing.Point(60, 210);
			this.btn_Back_Activate.Name = "btn_Back_Activate";
			this.btn_Back_Activate.Size = new System.Drawing.Size(92, 40);
			this.btn_Back_Activate.TabIndex = 13;
			this.btn_Back_Activate.Text = "Back";
			this.btn_Back_Activate.UseVisualStyleBackColor = true;
			this.btn_Back_Activate.Click += new System.EventHandler(this.btn_Back_Activate_Click);
			// 
			// btn_Step1_Activate
			// 
			this.btn_Step1_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Step1_Activate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_Step1_Activate.Location = new System.Drawing.Point(80, 256);
			this.btn_Step1_Activate.Name = "btn_Step1_Activate";
			this.btn_Step1_Activate.Size = new System.Drawing.Size(175, 175);
			this.btn_Step1_Activate.TabIndex = 4;
			this.btn_Step1_Activate.Text = "Enter serial number\r\n- Step1 -";
			this.btn_Step1_Activate.UseVisualStyleBackColor = true;
			this.btn_Step1_Activate.Click += new System.EventHandler(this.btn_Step1_Activate_Click);
			// 
			// btn_Step2_Activate
			// 
			this.btn_Step2_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Step2_Activate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_Step2_Activate.Location = new System.Drawing.Point(280, 256);
			this.btn_Step2_Activate.Name = "btn_Step2_Activate";
			this.btn_Step2_Activate.Size = new System.Drawing.Size(175, 175);
			this.btn_Step2_Activate.TabIndex = 5;
			this.btn_Step2_Activate.Text = "Import activate file\r\n- Step2 -";
			this.btn_Step2_Activate.UseVisualStyleBackColor = true;
			this.btn_Step2_Activate.Click += new System.EventHandler(this.btn_Step2_Activate_Click);
			// 
			// btn_Drop_Activate
			// 
			this.btn_Drop_Activate.AllowDrop = true;
			this.btn_Drop_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Drop_Activate.Location = new System.Drawing.Point(60, 437);
			this.btn_Drop_Activate.Name = "btn_Drop_Activate";
			this.btn_Drop_Activate.Size = new System.Drawing.Size(416, 113);
			this.btn_Drop_Activate.TabIndex = 12;
			this.btn_Drop_Activate.Text = "Drag && Drop your Activate file or";
			this.btn_Drop_Activate.UseVisualStyleBackColor = true;
			this.btn_Drop_Activate.DragDrop += new System.Windows.Forms.DragEventHandler(this.btn_Drop_Activate_DragDrop);
			this.btn_Drop_Activate.DragEnter += new System.Windows.Forms.DragEventHandler(this.btn_Drop_Activate_DragEnter);
			// 
			// btn_Select_Activate
			// 
			this.btn_Select_Activate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(184)))), ((int)(((byte)(100)))));
			this.btn_Select_Activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Select_Activate.ForeColor = System.Drawing.Color.White;
			this.btn_Select_Activate.Location = new System.Drawing.Point(222, 503);
			this.btn_Select_Activate.Name = "btn_Select_Activate";
			this.btn_Select_Activate.Size = new System.Drawing.Size(92, 35);
			this.btn_Select_Activate.TabIndex = 16;
			this.btn_Select_Activate.Text = "Select file";
			this.btn_Select_Activate.UseVisualStyleBackColor = false;
			this.btn_Select_Activate.Click += new System.EventHandler(this.btn_Select_Activate_Click);
			// 
			// FormActivate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 557);
			this.Controls.Add(this.btn_Select_Activate);
			this.Controls.Add(this.btn_Drop_Activate);
			this.Controls.Add(this.btn_Step2_Activate);
			this.Controls.Add(this.btn_Step1_Activate);
			this.Controls.Add(this.btn_Back_Activate);
			this.Controls.Add(this.rBtn_Jp);
			this.Controls.Add(this.rBtn_En);
			this.Controls.Add(this.btn_Ok_Activate);
			this.Controls.Add(this.lbl_Email_Warning);
			this.Controls.Add(this.txtBox_Email);
			this.Controls.Add(this.lbl_Email);
			this.Controls.Add(this.lbl_Line1);
			this.Controls.Add(this.lbl_Title1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormActivate";
			this.ShowIcon = false;
			this.Text = "PeltaTec";
			this.Load += new System.EventHandler(this.FormActivate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbl_Line1;
		private System.Windows.Forms.Label lbl_Title1;
		private System.Windows.Forms.Label lbl_Email_Warning;
		private System.Windows.Forms.TextBox txtBox_Email;
		private System.Windows.Forms.Label lbl_Email;
		private System.Windows.Forms.Button btn_Ok_Activate;
		private System.Windows.Forms.RadioButton rBtn_En;
		private System.Windows.Forms.RadioButton rBtn_Jp;
		private System.Windows.Forms.Button btn_Back_Activate;
		private System.Windows.Forms.Button btn_Step1_Activate;
		private System.Windows.Forms.Button btn_Step2_Activate;
		private System.Windows.Forms.Button btn_Drop_Activate;
		private System.Windows.Forms.Button btn_Select_Activate;
	}
}
