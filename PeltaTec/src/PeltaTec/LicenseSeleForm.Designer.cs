namespace PeltaTec
{
	partial class LicenseSeleForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.LstLicFiles = new System.Windows.Forms.ListBox();
			this.BtnAdd = new System.Windows.Forms.Button();
			this.BtnDelete = new System.Windows.Forms.Button();
			this.ChkAuto = new System.Windows.Forms.CheckBox();
			this.BtnOk = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(179, 12);
			this.label1.TabIndex = 0;
			this.label1.Tag = "LBL_SELECTLIC";
			this.label1.Text = "Please choose license to be used.";
			// 
			// LstLicFiles
			// 
			this.LstLicFiles.FormattingEnabled = true;
			this.LstLicFiles.ItemHeight = 12;
			this.LstLicFiles.Location = new System.Drawing.Point(12, 35);
			this.LstLicFiles.Name = "LstLicFiles";
			this.LstLicFiles.Size = new System.Drawing.Size(329, 196);
			this.LstLicFiles.TabIndex = 1;
			this.LstLicFiles.SelectedIndexChanged += new System.EventHandler(this.LstLicFiles_SelectedIndexChanged);
			// 
			// BtnAdd
			// 
			this.BtnAdd.Location = new System.Drawing.Point(14, 231);
			this.BtnAdd.Name = "BtnAdd";
			this.BtnAdd.Size = new System.Drawing.Size(23, 23);
			this.BtnAdd.TabIndex = 2;
			this.BtnAdd.Text = "+";
			this.BtnAdd.UseVisualStyleBackColor = true;
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(37, 231);
			this.BtnDelete.Name = "BtnDelete";
			this.BtnDelete.Size = new System.Drawing.Size(23, 23);
			this.BtnDelete.TabIndex = 3;
			this.BtnDelete.Text = "-";
			this.BtnDelete.UseVisualStyleBackColor = true;
			this.BtnDelete.Click += new System.EventHandler(this.BtnDele_Click);
			// 
			// ChkAuto
			// 
			this.ChkAuto.AutoSize = true;
			this.ChkAuto.Location = new System.Drawing.Point(14, 268);
			this.ChkAuto.Name = "ChkAuto";
			this.ChkAuto.Size = new System.Drawing.Size(316, 16);
			this.ChkAuto.TabIndex = 4;
			this.ChkAuto.Tag = "CHK_AUTOCHECK";
			this.ChkAuto.Text = "From now on, this dialog will be displayed on a start-up. ";
			this.ChkAuto.UseVisualStyleBackColor = true;
			this.ChkAuto.CheckedChanged += new System.EventHandler(this.Chk_CheckedChanged);
			// 
			// BtnOk
			// 
			this.BtnOk.Location = new System.Drawing.Point(185, 312);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.Size = new System.Drawing.Size(75, 23);
			this.BtnOk.TabIndex = 5;
			this.BtnOk.Tag = "BTN_OK";
			this.BtnOk.Text = "OK";
			this.BtnOk.UseVisualStyleBackColor = true;
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(266, 312);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 6;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// LicenseSeleForm
			// 
			this.AcceptButton = this.BtnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(353, 347);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOk);
			this.Controls.Add(this.ChkAuto);
			this.Controls.Add(this.BtnDelete);
			this.Controls.Add(this.BtnAdd);
			this.Controls.Add(this.LstLicFiles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "LicenseSeleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.LicenseSeleForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox LstLicFiles;
		private System.Windows.Forms.Button BtnAdd;
		private System.Windows.Forms.Button BtnDelete;
		private System.Windows.Forms.CheckBox ChkAuto;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.Button BtnCancel;
	}
}
