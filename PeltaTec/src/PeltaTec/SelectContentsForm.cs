/*
 * Shows a borderless list of the owner's dot codes, filled from ProjectMan.DotcodeMan when the
 * form loads and drawn by hand as two-line rows of code-type name and dot code. Selecting a row
 * looks the dot code up again and passes it to the owner's SetDotcodeInMaskInfo. OK and Cancel
 * report the choice by writing "1" or "2" into the Text of the control given to the constructor.
 * Every handler casts Owner to MainForm, so the form must be owned by one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalmeRia;

namespace PeltaTec
{
    /// <summary>
    /// マスク対象コンテンツ選択画面クラス
    /// </summary>
    public class SelectContentsForm : TalmeRia.SuToolExForm
    {
        private const string TITLE = "";

        // 選択画面に表示するコントロール
        private Control m_ctrl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox LstSelectContents;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;

        public SelectContentsForm()
        {
            InitializeComponent();
            // 選択画面に表示するコントロール
            m_ctrl = null;

            m_common = new Common();
        }

        /// <summary>
        /// Sets the owner and the control that receives the OK or Cancel result.
        /// </summary>
        public SelectContentsForm(Form f, Control ctrl)
            : this()
        {
            // 選択画面に表示するコントロール
            m_ctrl = ctrl;
            Owner = f;
        }

        /// <summary>
        /// リストボタンのセレクトイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LstSelectContents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LstSelectContents.SelectedItem == null)
                return;

            // Items are always SuCombBoxItem, because SetListbox adds only that type.
            SuCombBoxItem item = (SuCombBoxItem)this.LstSelectContents.SelectedItem;

            if (item == null)
                return;

            //コード⇔id管理クラスから対応するドットコードを抽出
            DotCodeData data = ((MainForm)this.Owner).ProjectMan.DotcodeMan.GetDotcode(item.ValueStr);

            // A key with no matching dot code leaves the owner's mask info panel unchanged.
            if (data == null)
                return;

            //キー情報表示パネルを設定
            ((MainForm)this.Owner).SetDotcodeInMaskInfo(data);
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // OK is also the AcceptButton, so pressing Enter writes "1" too.
            m_ctrl.Text = "1";
        }

        /// <summary>
        /// Cancelボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            m_ctrl.Text = "2";
        }

        private void SelectContentsForm_Load(object sender, EventArgs e)
        {
            ChangeCulture("TITLE_SETTING");

            SetListbox();
        }

        private void SetListbox()
        {
            // Clearing first means a reload lists each dot code once instead of appending to the
            // old rows.
            this.LstSelectContents.Items.Clear();

            //コード⇔id管理クラスから対応するドットコードを抽出
            for (int i = 0; i < ((MainForm)this.Owner).ProjectMan.DotcodeMan.GetDotcodeNum(); i++)
            {
                DotCodeData data = ((MainForm)this.Owner).ProjectMan.DotcodeMan.GetDotcode(i);
                if (data != null)
                {
                    // The parsed key is passed twice and the key string twice; later lookups go
                    // back to the dot code through the item's ValueStr.
                    SuCombBoxItem item = new SuCombBoxItem(m_common.ParseLong(data.GetKey()), data.GetKey(), 0, m_common.ParseLong(data.GetKey()), data.GetKey());
                    this.LstSelectContents.Items.Add(item);
                }
            }
            // The runtime height of 35 replaces the designer's 12 and leaves room for the two text
            // lines drawn in LstSelectContents_DrawItem.
            this.LstSelectContents.ItemHeight = 35;
            this.LstSelectContents.ScrollAlwaysVisible = true;
            // Only OwnerDrawFixed makes the list raise DrawItem, so each row is painted by
            // LstSelectContents_DrawItem.
            this.LstSelectContents.DrawMode = DrawMode.OwnerDrawFixed; 
            this.LstSelectContents.DrawItem += new DrawItemEventHandler(LstSelectContents_DrawItem);
        }

        private void LstSelectContents_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 comes with no item to draw, for example on an empty list, and
            // indexing Items with it would throw.
            if (e.Index == -1)
            {
                return;
            }

            ListBox lb = (ListBox)sender;
            SuCombBoxItem item = (SuCombBoxItem)lb.Items[e.Index];
            DotCodeData dotcode = ((MainForm)Owner).ProjectMan.DotcodeMan.GetDotcode(item.ValueStr);

            // Selected rows are filled with the selection back colour, then covered by a layer of
            // the same colour at alpha 128 of 255.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // 項目が選択されている場合。
                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(sb, e.Bounds);
                }

                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(Color.FromArgb(128, e.BackColor.R, e.BackColor.G, e.BackColor.B)))
                {
                    e.Graphics.FillRectangle(sb, e.Bounds);
                }
            }
            else
            {
                // 項目が選択されていない場合。
                e.DrawBackground();
            }

            // If the dot code is gone, only the background and focus rectangle are drawn.
            if (dotcode != null)
            {
                CodeType codetype = Program.G_appSetting.GetCodeType(dotcode.CodeType);
                string txt = codetype.Name + Environment.NewLine + dotcode.DotCode.ToString();
                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(e.ForeColor))
                {
                    // The text starts 22 px right and 2 px down; for bounds (0, 35, 168, 35) the
                    // rectangle is (22, 37, 146, 33).
                    Rectangle textRect = new Rectangle(
                    e.Bounds.X + 22, e.Bounds.Y + 2, e.Bounds.Width - 22, e.Bounds.Height - 2);

                    e.Graphics.DrawString(txt, e.Font, sb, textRect);
                }
            }

            e.DrawFocusRectangle();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed resources are freed when disposing is true; components stays null
            // unless the designer fills it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LstSelectContents = new System.Windows.Forms.ListBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LstSelectContents
            // 
            this.LstSelectContents.FormattingEnabled = true;
            this.LstSelectContents.ItemHeight = 12;
            this.LstSelectContents.Location = new System.Drawing.Point(9, 9);
            this.LstSelectContents.Name = "LstSelectContents";
            this.LstSelectContents.Size = new System.Drawing.Size(168, 232);
            this.LstSelectContents.TabIndex = 0;
            this.LstSelectContents.SelectedIndexChanged += new System.EventHandler(this.LstSelectContents_SelectedIndexChanged);
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(12, 247);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(80, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Tag = "BTN_OK";
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(97, 247);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(80, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // SelectContentsForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(195, 288);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LstSelectContents);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectContentsForm";
            this.Text = "SelectContentsForm";
            this.Load += new System.EventHandler(this.SelectContentsForm_Load);
            this.ResumeLayout(false);
        }

    }
}
