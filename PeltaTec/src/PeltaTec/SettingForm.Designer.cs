namespace PeltaTec
{
    partial class SettingForm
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
            this.TabSetting = new System.Windows.Forms.TabControl();
            this.TabGeneral = new System.Windows.Forms.TabPage();
            this.LblLanguage = new System.Windows.Forms.Label();
            this.CmbLanguage = new System.Windows.Forms.ComboBox();
            this.ChkAutoIncrement = new System.Windows.Forms.CheckBox();
            this.ChkAutoAssign = new System.Windows.Forms.CheckBox();
            this.ChkCopyInherit = new System.Windows.Forms.CheckBox();
            this.ChkExistDotcode = new System.Windows.Forms.CheckBox();
            this.LblMaskingUnit = new System.Windows.Forms.Label();
            this.CmbMaskingUnit = new System.Windows.Forms.ComboBox();
            this.TabPrj = new System.Windows.Forms.TabPage();
            this.LblPrjLocationDef = new System.Windows.Forms.Label();
            this.TxtPrjLocationDef = new System.Windows.Forms.TextBox();
            this.BtnPrjLocationDef = new System.Windows.Forms.Button();
            this.LblPrjOutPath = new System.Windows.Forms.Label();
            this.TxtPrjOutPath = new System.Windows.Forms.TextBox();
            this.BtnPrjOutPath = new System.Windows.Forms.Button();
            this.TabTiff = new System.Windows.Forms.TabPage();
            this.LblTiffNameFormat = new System.Windows.Forms.Label();
            this.TxtTiffNameFormat = new System.Windows.Forms.TextBox();
            this.LblTiffLocationDef = new System.Windows.Forms.Label();
            this.TxtTiffLocationDef = new System.Windows.Forms.TextBox();
            this.BtnTiffLocationDef = new System.Windows.Forms.Button();
            this.TabDotcode = new System.Windows.Forms.TabPage();
            this.LblStartMaskID = new System.Windows.Forms.Label();
            this.NboxStartMaskID = new TalmeRia.SuNumberBox();
            this.LblStartDotcode = new System.Windows.Forms.Label();
            this.NboxStartDotcode = new TalmeRia.SuNumberBox();
            this.RbRelative = new System.Windows.Forms.RadioButton();
            this.RbAbsolute = new System.Windows.Forms.RadioButton();
            this.TabColor = new System.Windows.Forms.TabPage();
            this.LblBackDotColor = new System.Windows.Forms.Label();
            this.PnlBackDotColor = new System.Windows.Forms.Panel();
            this.NboxBackDotAlpha = new TalmeRia.SuNumberBox();
            this.BtnSettingOk = new System.Windows.Forms.Button();
            this.BtnSettingCancel = new System.Windows.Forms.Button();
            this.TabSetting.SuspendLayout();
            this.TabGeneral.SuspendLayout();
            this.TabPrj.SuspendLayout();
            this.TabTiff.SuspendLayout();
            this.TabDotcode.SuspendLayout();
            this.TabColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabSetting
            // 
            this.TabSetting.Controls.Add(this.TabGeneral);
            this.TabSetting.Controls.Add(this.TabPrj);
            this.TabSetting.Controls.Add(this.TabTiff);
            this.TabSetting.Controls.Add(this.TabDotcode);
            this.TabSetting.Controls.Add(this.TabColor);
            this.TabSetting.Location = new System.Drawing.Point(8, 8);
            this.TabSetting.Name = "TabSetting";
            this.TabSetting.SelectedIndex = 0;
            this.TabSetting.Size = new System.Drawing.Size(376, 200);
            this.TabSetting.TabIndex = 0;
            // 
            // TabGeneral
            // 
            this.TabGeneral.Controls.Add(this.LblLanguage);
            this.TabGeneral.Controls.Add(this.CmbLanguage);
            this.TabGeneral.Controls.Add(this.ChkAutoIncrement);
            this.TabGeneral.Controls.Add(this.ChkAutoAssign);
            this.TabGeneral.Controls.Add(this.ChkCopyInherit);
            this.TabGeneral.Controls.Add(this.ChkExistDotcode);
            this.TabGeneral.Controls.Add(this.LblMaskingUnit);
            this.TabGeneral.Controls.Add(this.CmbMaskingUnit);
            this.TabGeneral.Name = "TabGeneral";
            this.TabGeneral.TabIndex = 0;
            this.TabGeneral.Tag = "TAB_SETTINGGENERAL";
            this.TabGeneral.Text = "general";
            // 
            // LblLanguage
            // 
            this.LblLanguage.AutoSize = true;
            this.LblLanguage.Location = new System.Drawing.Point(12, 15);
            this.LblLanguage.Name = "LblLanguage";
            this.LblLanguage.TabIndex = 0;
            this.LblLanguage.Tag = "LBL_LANGUAGE";
            this.LblLanguage.Text = "language";
            // 
            // CmbLanguage
            // 
            this.CmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLanguage.Location = new System.Drawing.Point(150, 12);
            this.CmbLanguage.Name = "CmbLanguage";
            this.CmbLanguage.Size = new System.Drawing.Size(120, 20);
            this.CmbLanguage.TabIndex = 1;
            // 
            // ChkAutoIncrement
            // 
            this.ChkAutoIncrement.AutoSize = true;
            this.ChkAutoIncrement.Location = new System.Drawing.Point(14, 40);
            this.ChkAutoIncrement.Name = "ChkAutoIncrement";
            this.ChkAutoIncrement.TabIndex = 2;
            this.ChkAutoIncrement.Tag = "CHK_AUTOINCRIMENT";
            this.ChkAutoIncrement.Text = "auto increment";
            // 
            // ChkAutoAssign
            // 
            this.ChkAutoAssign.AutoSize = true;
            this.ChkAutoAssign.Location = new System.Drawing.Point(14, 63);
            this.ChkAutoAssign.Name = "ChkAutoAssign";
            this.ChkAutoAssign.TabIndex = 3;
            this.ChkAutoAssign.Tag = "CHK_AUTOASSIGN";
            this.ChkAutoAssign.Text = "auto assign";
            // 
            // ChkCopyInherit
            // 
            this.ChkCopyInherit.AutoSize = true;
            this.ChkCopyInherit.Location = new System.Drawing.Point(14, 86);
            this.ChkCopyInherit.Name = "ChkCopyInherit";
            this.ChkCopyInherit.TabIndex = 4;
            this.ChkCopyInherit.Tag = "CHK_COPY_INHERIT";
            this.ChkCopyInherit.Text = "copy inherits code";
            // 
            // ChkExistDotcode
            // 
            this.ChkExistDotcode.AutoSize = true;
            this.ChkExistDotcode.Location = new System.Drawing.Point(14, 109);
            this.ChkExistDotcode.Name = "ChkExistDotcode";
            this.ChkExistDotcode.TabIndex = 5;
            this.ChkExistDotcode.Tag = "CHK_EXIST_DOTCODE";
            this.ChkExistDotcode.Text = "check existing dot code";
            // 
            // LblMaskingUnit
            // 
            this.LblMaskingUnit.AutoSize = true;
            this.LblMaskingUnit.Location = new System.Drawing.Point(12, 137);
            this.LblMaskingUnit.Name = "LblMaskingUnit";
            this.LblMaskingUnit.TabIndex = 6;
            this.LblMaskingUnit.Tag = "LBL_MASKINGUNIT";
            this.LblMaskingUnit.Text = "masking unit";
            // 
            // CmbMaskingUnit
            // 
            this.CmbMaskingUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMaskingUnit.Items.AddRange(new object[] {
            "pix",
            "mm"});
            this.CmbMaskingUnit.Location = new System.Drawing.Point(150, 134);
            this.CmbMaskingUnit.Name = "CmbMaskingUnit";
            this.CmbMaskingUnit.Size = new System.Drawing.Size(120, 20);
            this.CmbMaskingUnit.TabIndex = 7;
            // 
            // TabPrj
            // 
            this.TabPrj.Controls.Add(this.LblPrjLocationDef);
            this.TabPrj.Controls.Add(this.TxtPrjLocationDef);
            this.TabPrj.Controls.Add(this.BtnPrjLocationDef);
            this.TabPrj.Controls.Add(this.LblPrjOutPath);
            this.TabPrj.Controls.Add(this.TxtPrjOutPath);
            this.TabPrj.Controls.Add(this.BtnPrjOutPath);
            this.TabPrj.Name = "TabPrj";
            this.TabPrj.TabIndex = 1;
            this.TabPrj.Tag = "TAB_SETTINGPRJ";
            this.TabPrj.Text = "project";
            // 
            // LblPrjLocationDef
            // 
            this.LblPrjLocationDef.AutoSize = true;
            this.LblPrjLocationDef.Location = new System.Drawing.Point(12, 15);
            this.LblPrjLocationDef.Name = "LblPrjLocationDef";
            this.LblPrjLocationDef.TabIndex = 0;
            this.LblPrjLocationDef.Tag = "LBL_PRJLOCATIONDEF";
            this.LblPrjLocationDef.Text = "project location";
            // 
            // TxtPrjLocationDef
            // 
            this.TxtPrjLocationDef.Location = new System.Drawing.Point(14, 33);
            this.TxtPrjLocationDef.Name = "TxtPrjLocationDef";
            this.TxtPrjLocationDef.Size = new System.Drawing.Size(308, 19);
            this.TxtPrjLocationDef.TabIndex = 1;
            // 
            // BtnPrjLocationDef
            // 
            this.BtnPrjLocationDef.Location = new System.Drawing.Point(328, 31);
            this.BtnPrjLocationDef.Name = "BtnPrjLocationDef";
            this.BtnPrjLocationDef.Size = new System.Drawing.Size(23, 23);
            this.BtnPrjLocationDef.TabIndex = 2;
            this.BtnPrjLocationDef.Text = "...";
            this.BtnPrjLocationDef.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // LblPrjOutPath
            // 
            this.LblPrjOutPath.AutoSize = true;
            this.LblPrjOutPath.Location = new System.Drawing.Point(12, 65);
            this.LblPrjOutPath.Name = "LblPrjOutPath";
            this.LblPrjOutPath.TabIndex = 3;
            this.LblPrjOutPath.Tag = "LBL_PRJOUTPATH";
            this.LblPrjOutPath.Text = "output folder";
            // 
            // TxtPrjOutPath
            // 
            this.TxtPrjOutPath.Location = new System.Drawing.Point(14, 83);
            this.TxtPrjOutPath.Name = "TxtPrjOutPath";
            this.TxtPrjOutPath.Size = new System.Drawing.Size(308, 19);
            this.TxtPrjOutPath.TabIndex = 4;
            // 
            // BtnPrjOutPath
            // 
            this.BtnPrjOutPath.Location = new System.Drawing.Point(328, 81);
            this.BtnPrjOutPath.Name = "BtnPrjOutPath";
            this.BtnPrjOutPath.Size = new System.Drawing.Size(23, 23);
            this.BtnPrjOutPath.TabIndex = 5;
            this.BtnPrjOutPath.Text = "...";
            this.BtnPrjOutPath.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // TabTiff
            // 
            this.TabTiff.Controls.Add(this.LblTiffNameFormat);
            this.TabTiff.Controls.Add(this.TxtTiffNameFormat);
            this.TabTiff.Controls.Add(this.LblTiffLocationDef);
            this.TabTiff.Controls.Add(this.TxtTiffLocationDef);
            this.TabTiff.Controls.Add(this.BtnTiffLocationDef);
            this.TabTiff.Name = "TabTiff";
            this.TabTiff.TabIndex = 2;
            this.TabTiff.Tag = "TAB_SETTINGGENERATETIFF";
            this.TabTiff.Text = "tiff";
            // 
            // LblTiffNameFormat
            // 
            this.LblTiffNameFormat.AutoSize = true;
            this.LblTiffNameFormat.Location = new System.Drawing.Point(12, 15);
            this.LblTiffNameFormat.Name = "LblTiffNameFormat";
            this.LblTiffNameFormat.TabIndex = 0;
            this.LblTiffNameFormat.Tag = "LBL_TIFFNAMEFORMAT";
            this.LblTiffNameFormat.Text = "name format";
            // 
            // TxtTiffNameFormat
            // 
            this.TxtTiffNameFormat.Location = new System.Drawing.Point(14, 33);
            this.TxtTiffNameFormat.Name = "TxtTiffNameFormat";
            this.TxtTiffNameFormat.Size = new System.Drawing.Size(160, 19);
            this.TxtTiffNameFormat.TabIndex = 1;
            // 
            // LblTiffLocationDef
            // 
            this.LblTiffLocationDef.AutoSize = true;
            this.LblTiffLocationDef.Location = new System.Drawing.Point(12, 65);
            this.LblTiffLocationDef.Name = "LblTiffLocationDef";
            this.LblTiffLocationDef.TabIndex = 2;
            this.LblTiffLocationDef.Tag = "LBL_TIFFLOCATIONDEF";
            this.LblTiffLocationDef.Text = "tiff location";
            // 
            // TxtTiffLocationDef
            // 
            this.TxtTiffLocationDef.Location = new System.Drawing.Point(14, 83);
            this.TxtTiffLocationDef.Name = "TxtTiffLocationDef";
            this.TxtTiffLocationDef.Size = new System.Drawing.Size(308, 19);
            this.TxtTiffLocationDef.TabIndex = 3;
            // 
            // BtnTiffLocationDef
            // 
            this.BtnTiffLocationDef.Location = new System.Drawing.Point(328, 81);
            this.BtnTiffLocationDef.Name = "BtnTiffLocationDef";
            this.BtnTiffLocationDef.Size = new System.Drawing.Size(23, 23);
            this.BtnTiffLocationDef.TabIndex = 4;
            this.BtnTiffLocationDef.Text = "...";
            this.BtnTiffLocationDef.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // TabDotcode
            // 
            this.TabDotcode.Controls.Add(this.LblStartMaskID);
            this.TabDotcode.Controls.Add(this.NboxStartMaskID);
            this.TabDotcode.Controls.Add(this.LblStartDotcode);
            this.TabDotcode.Controls.Add(this.NboxStartDotcode);
            this.TabDotcode.Controls.Add(this.RbRelative);
            this.TabDotcode.Controls.Add(this.RbAbsolute);
            this.TabDotcode.Name = "TabDotcode";
            this.TabDotcode.TabIndex = 3;
            this.TabDotcode.Tag = "TAB_SETTINGDOTCODE";
            this.TabDotcode.Text = "dot code";
            // 
            // LblStartMaskID
            // 
            this.LblStartMaskID.AutoSize = true;
            this.LblStartMaskID.Location = new System.Drawing.Point(12, 15);
            this.LblStartMaskID.Name = "LblStartMaskID";
            this.LblStartMaskID.TabIndex = 0;
            this.LblStartMaskID.Tag = "LBL_STARTMASKID";
            this.LblStartMaskID.Text = "start mask ID";
            // 
            // NboxStartMaskID
            // 
            this.NboxStartMaskID.Location = new System.Drawing.Point(150, 12);
            this.NboxStartMaskID.MaxLength = 10;
            this.NboxStartMaskID.MaxValue = 2147483647D;
            this.NboxStartMaskID.MinValue = 0D;
            this.NboxStartMaskID.Name = "NboxStartMaskID";
            this.NboxStartMaskID.Size = new System.Drawing.Size(100, 19);
            this.NboxStartMaskID.TabIndex = 1;
            // 
            // LblStartDotcode
            // 
            this.LblStartDotcode.AutoSize = true;
            this.LblStartDotcode.Location = new System.Drawing.Point(12, 42);
            this.LblStartDotcode.Name = "LblStartDotcode";
            this.LblStartDotcode.TabIndex = 2;
            this.LblStartDotcode.Tag = "LBL_STARTDOTCODE";
            this.LblStartDotcode.Text = "start dot code";
            // 
            // NboxStartDotcode
            // 
            this.NboxStartDotcode.Location = new System.Drawing.Point(150, 39);
            this.NboxStartDotcode.MaxLength = 10;
            this.NboxStartDotcode.MaxValue = 1073741823D;
            this.NboxStartDotcode.MinValue = 0D;
            this.NboxStartDotcode.Name = "NboxStartDotcode";
            this.NboxStartDotcode.Size = new System.Drawing.Size(100, 19);
            this.NboxStartDotcode.TabIndex = 3;
            // 
            // RbRelative
            // 
            this.RbRelative.AutoSize = true;
            this.RbRelative.Location = new System.Drawing.Point(14, 72);
            this.RbRelative.Name = "RbRelative";
            this.RbRelative.TabIndex = 4;
            this.RbRelative.Tag = "RB_RELATIVE";
            this.RbRelative.Text = "relative";
            // 
            // RbAbsolute
            // 
            this.RbAbsolute.AutoSize = true;
            this.RbAbsolute.Location = new System.Drawing.Point(14, 95);
            this.RbAbsolute.Name = "RbAbsolute";
            this.RbAbsolute.TabIndex = 5;
            this.RbAbsolute.Tag = "RB_ABSOLUTE";
            this.RbAbsolute.Text = "absolute";
            // 
            // TabColor
            // 
            this.TabColor.Controls.Add(this.LblBackDotColor);
            this.TabColor.Controls.Add(this.PnlBackDotColor);
            this.TabColor.Controls.Add(this.NboxBackDotAlpha);
            this.TabColor.Name = "TabColor";
            this.TabColor.TabIndex = 4;
            this.TabColor.Tag = "TAB_COLOR";
            this.TabColor.Text = "color";
            // 
            // LblBackDotColor
            // 
            this.LblBackDotColor.AutoSize = true;
            this.LblBackDotColor.Location = new System.Drawing.Point(12, 15);
            this.LblBackDotColor.Name = "LblBackDotColor";
            this.LblBackDotColor.TabIndex = 0;
            this.LblBackDotColor.Tag = "LBL_BACKDOTCOLOR";
            this.LblBackDotColor.Text = "background dot color";
            // 
            // PnlBackDotColor
            // 
            this.PnlBackDotColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlBackDotColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlBackDotColor.Location = new System.Drawing.Point(150, 12);
            this.PnlBackDotColor.Name = "PnlBackDotColor";
            this.PnlBackDotColor.Size = new System.Drawing.Size(40, 19);
            this.PnlBackDotColor.TabIndex = 1;
            this.PnlBackDotColor.Click += new System.EventHandler(this.PnlBackDotColor_Click);
            // 
            // NboxBackDotAlpha
            // 
            this.NboxBackDotAlpha.Location = new System.Drawing.Point(200, 12);
            this.NboxBackDotAlpha.MaxLength = 3;
            this.NboxBackDotAlpha.MaxValue = 255D;
            this.NboxBackDotAlpha.MinValue = 0D;
            this.NboxBackDotAlpha.Name = "NboxBackDotAlpha";
            this.NboxBackDotAlpha.Size = new System.Drawing.Size(50, 19);
            this.NboxBackDotAlpha.TabIndex = 2;
            // 
            // BtnSettingOk
            // 
            this.BtnSettingOk.Location = new System.Drawing.Point(228, 216);
            this.BtnSettingOk.Name = "BtnSettingOk";
            this.BtnSettingOk.Size = new System.Drawing.Size(75, 23);
            this.BtnSettingOk.TabIndex = 1;
            this.BtnSettingOk.Tag = "BTN_SETTINGOK";
            this.BtnSettingOk.Text = "OK";
            this.BtnSettingOk.UseVisualStyleBackColor = true;
            this.BtnSettingOk.Click += new System.EventHandler(this.BtnSettingOk_Click);
            // 
            // BtnSettingCancel
            // 
            this.BtnSettingCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnSettingCancel.Location = new System.Drawing.Point(309, 216);
            this.BtnSettingCancel.Name = "BtnSettingCancel";
            this.BtnSettingCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnSettingCancel.TabIndex = 2;
            this.BtnSettingCancel.Tag = "BTN_SETTINGCANCEL";
            this.BtnSettingCancel.Text = "Cancel";
            this.BtnSettingCancel.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AcceptButton = this.BtnSettingOk;
            this.CancelButton = this.BtnSettingCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(392, 247);
            this.Controls.Add(this.TabSetting);
            this.Controls.Add(this.BtnSettingOk);
            this.Controls.Add(this.BtnSettingCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.TabSetting.ResumeLayout(false);
            this.TabGeneral.ResumeLayout(false);
            this.TabGeneral.PerformLayout();
            this.TabPrj.ResumeLayout(false);
            this.TabPrj.PerformLayout();
            this.TabTiff.ResumeLayout(false);
            this.TabTiff.PerformLayout();
            this.TabDotcode.ResumeLayout(false);
            this.TabDotcode.PerformLayout();
            this.TabColor.ResumeLayout(false);
            this.TabColor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl TabSetting;
        private System.Windows.Forms.TabPage TabGeneral;
        private System.Windows.Forms.Label LblLanguage;
        private System.Windows.Forms.ComboBox CmbLanguage;
        private System.Windows.Forms.CheckBox ChkAutoIncrement;
        private System.Windows.Forms.CheckBox ChkAutoAssign;
        private System.Windows.Forms.CheckBox ChkCopyInherit;
        private System.Windows.Forms.CheckBox ChkExistDotcode;
        private System.Windows.Forms.Label LblMaskingUnit;
        private System.Windows.Forms.ComboBox CmbMaskingUnit;
        private System.Windows.Forms.TabPage TabPrj;
        private System.Windows.Forms.Label LblPrjLocationDef;
        private System.Windows.Forms.TextBox TxtPrjLocationDef;
        private System.Windows.Forms.Button BtnPrjLocationDef;
        private System.Windows.Forms.Label LblPrjOutPath;
        private System.Windows.Forms.TextBox TxtPrjOutPath;
        private System.Windows.Forms.Button BtnPrjOutPath;
        private System.Windows.Forms.TabPage TabTiff;
        private System.Windows.Forms.Label LblTiffNameFormat;
        private System.Windows.Forms.TextBox TxtTiffNameFormat;
        private System.Windows.Forms.Label LblTiffLocationDef;
        private System.Windows.Forms.TextBox TxtTiffLocationDef;
        private System.Windows.Forms.Button BtnTiffLocationDef;
        private System.Windows.Forms.TabPage TabDotcode;
        private System.Windows.Forms.Label LblStartMaskID;
        private TalmeRia.SuNumberBox NboxStartMaskID;
        private System.Windows.Forms.Label LblStartDotcode;
        private TalmeRia.SuNumberBox NboxStartDotcode;
        private System.Windows.Forms.RadioButton RbRelative;
        private System.Windows.Forms.RadioButton RbAbsolute;
        private System.Windows.Forms.TabPage TabColor;
        private System.Windows.Forms.Label LblBackDotColor;
        private System.Windows.Forms.Panel PnlBackDotColor;
        private TalmeRia.SuNumberBox NboxBackDotAlpha;
        private System.Windows.Forms.Button BtnSettingOk;
        private System.Windows.Forms.Button BtnSettingCancel;
    }
}
