namespace PeltaTec
{
	partial class LicenseForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.TxtLicenseStr = new System.Windows.Forms.TextBox();
			this.TxtMessage = new System.Windows.Forms.TextBox();
			this.PictureLogo = new System.Windows.Forms.PictureBox();
			this.ChkAuto = new System.Windows.Forms.CheckBox();
			this.LblCopyright = new System.Windows.Forms.Label();
			this.BtnOk = new System.Windows.Forms.Button();
			this.TxtMacAddressStr = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// TxtLicenseStr
			// 
			this.TxtLicenseStr.BackColor = System.Drawing.SystemColors.Control;
			this.TxtLicenseStr.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtLicenseStr.Location = new System.Drawing.Point(12, 12);
			this.TxtLicenseStr.Multiline = true;
			this.TxtLicenseStr.Name = "TxtLicenseStr";
			this.TxtLicenseStr.Size = new System.Drawing.Size(494, 18);
			this.TxtLicenseStr.TabIndex = 0;
			this.TxtLicenseStr.TabStop = false;
			this.TxtLicenseStr.Tag = "TXT_LICENSESTR";
			this.TxtLicenseStr.Text = "This license cannot be used. ";
			// 
			// TxtMessage
			// 
			this.TxtMessage.Location = new System.Drawing.Point(86, 45);
			this.TxtMessage.Multiline = true;
			this.TxtMessage.Name = "TxtMessage";
			this.TxtMessage.ReadOnly = true;
			this.TxtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtMessage.Size = new System.Drawing.Size(420, 121);
			this.TxtMessage.TabIndex = 1;
			// 
			// PictureLogo
			// 
			this.PictureLogo.Image = global::PeltaTec.Properties.Resources._00_appIcon;
			this.PictureLogo.Location = new System.Drawing.Point(12, 72);
			this.PictureLogo.Name = "PictureLogo";
			this.PictureLogo.Size = new System.Drawing.Size(68, 61);
			this.PictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureLogo.TabIndex = 2;
			this.PictureLogo.TabStop = false;
			// 
			// ChkAuto
			// 
			this.ChkAuto.AutoSize = true;
			this.ChkAuto.Location = new System.Drawing.Point(12, 185);
			this.ChkAuto.Name = "ChkAuto";
			this.ChkAuto.Size = new System.Drawing.Size(229, 16);
			this.ChkAuto.TabIndex = 3;
			this.ChkAuto.Tag = "CHK_AUTOCHECKLIC";
			this.ChkAuto.Text = "License selection is made at a start-up.";
			this.ChkAuto.UseVisualStyleBackColor = true;
			// 
			// LblCopyright
			// 
			this.LblCopyright.Location = new System.Drawing.Point(12, 207);
			this.LblCopyright.Name = "LblCopyright";
			this.LblCopyright.Size = new System.Drawing.Size(494, 12);
			this.LblCopyright.TabIndex = 4;
			this.LblCopyright.Text = "Copyright ...";
			this.LblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BtnOk
			// 
			this.BtnOk.Location = new System.Drawing.Point(431, 181);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.Size = new System.Drawing.Size(75, 23);
			this.BtnOk.TabIndex = 0;
			this.BtnOk.Tag = "BTN_OK";
			this.BtnOk.Text = "OK";
			this.BtnOk.UseVisualStyleBackColor = true;
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// TxtMacAddressStr
			// 
			this.TxtMacAddressStr.BackColor = System.Drawing.SystemColors.Control;
			this.TxtMacAddressStr.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TxtMacAddressStr.Location = new System.Drawing.Point(12, 27);
			this.TxtMacAddressStr.Multiline = true;
			this.TxtMacAddressStr.Name = "TxtMacAddressStr";
			this.TxtMacAddressStr.Size = new System.Drawing.Size(494, 18);
			this.TxtMacAddressStr.TabIndex = 6;
			this.TxtMacAddressStr.TabStop = false;
			this.TxtMacAddressStr.Tag = "";
			this.TxtMacAddressStr.Text = "mac";
			this.TxtMacAddressStr.Visible = false;
			// 
			// LicenseForm
			// 
			this.AcceptButton = this.BtnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(518, 231);
			this.Controls.Add(this.TxtMacAddressStr);
			this.Controls.Add(this.BtnOk);
			this.Controls.Add(this.LblCopyright);
			this.Controls.Add(this.ChkAuto);
			this.Controls.Add(this.PictureLogo);
			this.Controls.Add(this.TxtMessage);
			this.Controls.Add(this.TxtLicenseStr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "LicenseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LicenseForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.PictureLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox TxtLicenseStr;
		private System.Windows.Forms.TextBox TxtMessage;
		private System.Windows.Forms.PictureBox PictureLogo;
		private System.Windows.Forms.CheckBox ChkAuto;
		private System.Windows.Forms.Label LblCopyright;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.TextBox TxtMacAddressStr;
	}
}
