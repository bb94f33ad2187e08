/*
 * Dialog that shows a page's number and name read-only and lets the user choose a code type and
 * enter a non-negative whole number for it. A caller fills it through the write-only Product,
 * PageNo and PageName setters and the CodeType and Dotcode properties, calls SetData to load the
 * controls, and then shows it. After DialogResult.OK, the caller reads CodeType and Dotcode back.
 * The code type list comes from Program.G_appSetting.CodeTypeCol, and OK accepts a number only
 * when CheckDotcode approves it for the chosen type and product. Edit passes the current type and
 * number to the owning MainForm so it can display their properties.
 */
using System;
using System.Windows.Forms;
using TalmeRia;

namespace PeltaTec
{
    public partial class BackDotcodeForm : SuToolExForm
    {
        const string TITLE = "";
        /// <summary>
        /// Code type value that SetData leaves out of the combo box.
        /// </summary>
        const int NOT_CODETYPE = 4;

        private int m_product;
        private int m_pageNo;
        private string m_pageName;
        private int m_codeType;
        private long m_dotcode;

        public int Product
        {
            set { m_product = value; }
        }
        public int PageNo
        {
            set { m_pageNo = value; }
        }
        public string PageName
        {
            set { m_pageName = value; }
        }
        public int CodeType
        {
            get { return m_codeType; }
            set { m_codeType = value; }
        }
        public long Dotcode
        {
            get { return m_dotcode; }
            set { m_dotcode = value; }
        }

        public BackDotcodeForm()
        {
            InitializeComponent();
            Init(TITLE);
            // Only the ten digits can be typed, so with MinValue 0 from the designer the box holds
            // a non-negative whole number.
            char[] PermitChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            NbDotcode.PermitChar = PermitChar;
            NbDotcode.Format = "{0}";
        }

        private void BackDotcodeForm_Load(object sender, EventArgs e)
        {
            // Replaces the caption set by Init, and the text of every tagged control, with
            // resource strings.
            ChangeCulture("TITLE_BACKDOTCODE");
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected or a NONE type, the dialog stays open and the stored values
            // are left untouched.
            if (CmbCodeType.SelectedItem == null)
                return;
            SuCombBoxItem item = (SuCombBoxItem)CmbCodeType.SelectedItem;
            CodeType codeType = Program.G_appSetting.GetCodeType((int)item.ID);
            if (codeType.Value == PeltaTec.CodeType.NONE)
            {
                return;
            }

            // If the check fails, a message is shown and the dialog stays open, and m_codeType and
            // m_dotcode keep their previous values. The caller therefore only sees new values
            // after DialogResult.OK.
            if (!Program.G_appSetting.CheckDotcode(codeType.Value, (long)NbDotcode.Value, m_product))
            {
                Program.G_appSetting.Msg_NotLicense("", "");
                return;
            }
            m_codeType = codeType.Value;
            m_dotcode = (long)NbDotcode.Value;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves CodeType and Dotcode as the caller set them.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        //---- Dotcode Property ----
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (CmbCodeType.SelectedItem == null)
                return;
            SuCombBoxItem item = (SuCombBoxItem)CmbCodeType.SelectedItem;
            CodeType codeType = Program.G_appSetting.GetCodeType((int)item.ID);
            if (codeType.Value == PeltaTec.CodeType.NONE)
            {
                return;
            }
            long dotcode = (long)NbDotcode.Value;
            DotcodeProperty(codeType.Value, dotcode);
        }

        private void CmbCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbCodeType.SelectedItem == null)
                return;
            SuCombBoxItem item = (SuCombBoxItem)CmbCodeType.SelectedItem;
            CodeType codeType = Program.G_appSetting.GetCodeType((int)item.ID);
            // Relabels the number field with the resource string named by the selected type's
            // CaptionTag.
            LblDotcode.Text = Program.G_appSetting.GetResourceStr(codeType.CaptionTag);
        }

        public void SetData()
        {
            TxtPageNo.Text = m_pageNo.ToString();
            TxtPageName.Text = m_pageName;
            NbDotcode.SetValue(m_dotcode);
            // Items are appended to whatever the combo already holds. Each entry keeps the code
            // type value as its ID, which the handlers use with GetCodeType to look the type back
            // up.
            for (int i = 0; i < Program.G_appSetting.CodeTypeCol.Count; i++)
            {
                CodeType codeType = (CodeType)Program.G_appSetting.CodeTypeCol[i];
                if (codeType != null && (codeType.Value != NOT_CODETYPE))
                    CmbCodeType.Items.Add(new SuCombBoxItem(codeType.Value, codeType.Name, codeType.Default, 0, ""));
            }
            if (CmbCodeType.Items.Count <= 0)
            {
                return;
            }
            // Picks the last item whose type equals m_codeType, or the first item when none
            // matches. Changing SelectedIndex raises SelectedIndexChanged, which sets the number
            // field's caption.
            int index = 0;
            for (int i = 0; i < CmbCodeType.Items.Count; i++)
            {
                SuCombBoxItem item = (SuCombBoxItem)CmbCodeType.Items[i];
                CodeType codeType = Program.G_appSetting.GetCodeType((int)item.ID);
                if (codeType.Value == m_codeType)
                {
                    index = i;
                }
            }
            CmbCodeType.SelectedIndex = index;
        }

        private void DotcodeProperty(int codeType, long dotcode)
        {
            DotCodeData data = new DotCodeData();
            data.CodeType = codeType;
            data.DotCode = dotcode;

            string key = data.GetKey();

            // Expects the dialog to be shown with a MainForm as Owner. The property view is looked
            // up by the key that DotCodeData builds from the code type and number.
            MainForm parent = (MainForm)this.Owner;
            parent.DisplayDotcodeProperty(key,true);
        }
    }
}
