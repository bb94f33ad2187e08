/*
 * Edits one dot code entry: a code type chosen from the enabled types, a numeric code, and a list
 * of mode-to-file rows. The caller sets the project and product properties, the key collection and
 * SelectMode, then calls SetData before showing the dialog. SetData loads the entry into a private
 * DotCodeData and into the controls. Rows are added, replaced or removed through
 * ImportContentsForm, file drops and the side buttons. On OK the code is converted and
 * license-checked, and outside select mode it is checked for duplicates; the result is then
 * written into that DotCodeData, which the caller reads through Dotcode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PeltaTec.Properties;
using TalmeRia;

namespace PeltaTec;

public class DotcodeForm : SuToolExForm
{
	private const string TITLE = "";

	/// <summary>
	/// Key of the entry as loaded by SetData. BtnOk skips it in the duplicate scan, so saving an
	/// entry with its own unchanged code is not counted as a clash.
	/// </summary>
	private string m_keyOrg;

	private int m_product;

	/// <summary>
	/// Keys of all stored dot codes, read by BtnOk and CheckIsDotcode, so it must be set before OK
	/// is pressed outside select mode.
	/// </summary>
	private ExCollection m_dotcodeKeyCol;

	private DotCodeData m_dotcode;

	/// <summary>
	/// When true, typing a code or changing the type rebuilds the list from the input, OK skips the
	/// duplicate scan, and SetData disables the edit button.
	/// </summary>
	private bool m_selectMode;

	private string m_prjName;

	private string m_prjPath;

	private string m_prjSoundDir;

	private ListViewItemComparer m_listViewItemSorter_Contents;

	private IContainer components;

	private Label label1;

	private SuNumberBox NbDD;

	private GroupBox GbParams;

	private Button BtnOk;

	private Button BtnCancel;

	private Label label7;

	private ComboBox CmbCodeType;

	private Button BtnDDPlay;

	private Button BtnDDEdit;

	private Button BtnDDDelete;

	private Button BtnDDAdd;

	private ListView LstDDContents;

	private ColumnHeader ClmContentsMode;

	private ColumnHeader ClmContentsFile;

	public ExCollection DotcodeKeyCol
	{
		set
		{
			m_dotcodeKeyCol = value;
		}
	}

	public DotCodeData Dotcode => m_dotcode;

	public int Product
	{
		set
		{
			m_product = value;
		}
	}

	public bool SelectMode
	{
		get
		{
			return m_selectMode;
		}
		set
		{
			m_selectMode = value;
		}
	}

	public string PrjName
	{
		set
		{
			m_prjName = value;
		}
	}

	public string PrjPath
	{
		set
		{
			m_prjPath = value;
		}
	}

	public string PrjSoundDir
	{
		set
		{
			m_prjSoundDir = value;
		}
	}

	public DotcodeForm(System.Windows.Forms.Form f)
		: this()
	{
		base.Owner = f;
	}

	public DotcodeForm()
	{
		InitializeComponent();
		Init("");
		m_dotcode = new DotCodeData();
		m_dotcode.PrjName = m_prjName;
		m_dotcode.PrjPath = m_prjPath;
		m_dotcode.PrjSoundDir = m_prjSoundDir;
		char[] permitChar = new char[10] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
		NbDD.PermitChar = permitChar;
		NbDD.Format = "{0}";
	}

	private void DotcodeForm_Load(object sender, EventArgs e)
	{
		ChangeCulture("TITLE_DOTCODEFORM");
		// Sorts rows by the Mode column as numbers, so mode 10 comes after 2 rather than before it
		// as text sorting would put it.
		m_listViewItemSorter_Contents = new ListViewItemComparer();
		m_listViewItemSorter_Contents.Mode = ListViewItemComparer.ComparerMode.Long;
		LstDDContents.ListViewItemSorter = m_listViewItemSorter_Contents;
	}

	private void BtnOk_Click(object sender, EventArgs e)
	{
		SuCombBoxItem suCombBoxItem = (SuCombBoxItem)CmbCodeType.SelectedItem;
		long num = (long)NbDD.Value;
		// When the setting holds true codes, the entered number is first turned into a relative
		// code, and the license check and the stored value both use that form. SetData does the
		// reverse for display.
		if (!Program.G_appSetting.IsRelativeDotcode)
		{
			num = Program.G_appSetting.UserLicense.GetRelativeDotCode((int)suCombBoxItem.ID, num);
		}
		if (!Program.G_appSetting.CheckDotcode((int)suCombBoxItem.ID, num, m_product))
		{
			Program.G_appSetting.Msg_NotLicense("", "");
			return;
		}
		// The scan casts the owner to MainForm and compares the type and code of every other
		// stored entry; any match blocks saving.
		if (!m_selectMode)
		{
			bool flag = false;
			DotCodeData dotCodeData;
			for (int i = 0; i < m_dotcodeKeyCol.Count; i++)
			{
				string text = (string)m_dotcodeKeyCol[i];
				if (text == m_keyOrg)
				{
					continue;
				}
				dotCodeData = ((MainForm)base.Owner).ProjectMan.DotcodeMan.GetDotcode(text);
				if (dotCodeData.CodeType == suCombBoxItem.ID && dotCodeData.DotCode == num)
				{
					flag = true;
					break;
				}
			}
			if (flag)
			{
				MessageBox.Show(Resources.MSG_REGISTERED_DOTCODE, Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}
		m_dotcode.DotCode = num;
		m_dotcode.CodeType = (int)suCombBoxItem.ID;
		m_dotcode.ActionType = 0;
		m_dotcode.PrjPath = m_prjPath;
		m_dotcode.PrjName = m_prjName;
		m_dotcode.PrjSoundDir = m_prjSoundDir;
		// Contents are rebuilt from the list rows, with column 0 parsed as the mode and column 1
		// taken as the file, so the saved data matches the list exactly.
		m_dotcode.clearData();
		foreach (ListViewItem item in LstDDContents.Items)
		{
			m_dotcode.AddData(int.Parse(item.Text), item.SubItems[1].Text);
		}
		base.DialogResult = System.Windows.Forms.DialogResult.OK;
		Close();
	}

	private void BtnCancel_Click(object sender, EventArgs e)
	{
		base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		Close();
	}

	private void BtnDDAdd_Click(object sender, EventArgs e)
	{
		openImportContentsForm(-1, 1, string.Empty);
	}

	private void BtnDDDelete_Click(object sender, EventArgs e)
	{
		if (LstDDContents.SelectedItems.Count != 1)
		{
			return;
		}
		ListViewItem listViewItem = LstDDContents.SelectedItems[0];
		LstDDContents.Items.RemoveAt(listViewItem.Index);
	}

	private void BtnDDEdit_Click(object sender, EventArgs e)
	{
		if (LstDDContents.SelectedItems.Count == 1)
		{
			ListViewItem listViewItem = LstDDContents.SelectedItems[0];
			openImportContentsForm(listViewItem.Index, int.Parse(listViewItem.Text), listViewItem.SubItems[1].Text);
		}
	}

	private void BtnDDPlay_Click(object sender, EventArgs e)
	{
		if (LstDDContents.SelectedItems.Count != 1)
		{
			return;
		}
		ListViewItem listViewItem = LstDDContents.SelectedItems[0];
		// An empty path from the owner means no file was resolved, so nothing is run.
		string soundFilePath = ((MainForm)base.Owner).GetSoundFilePath(listViewItem.SubItems[1].Text);
		if (soundFilePath != string.Empty)
		{
			Program.G_appSetting.ExecuteFile(soundFilePath);
		}
	}

	/// <summary>
	/// Index -1 adds a new row; any other index replaces the row at that position. For example,
	/// editing row 2 compares the new mode against every row except row 2.
	/// </summary>
	private void openImportContentsForm(int index, int mode, string file)
	{
		ImportContentsForm importContentsForm = new ImportContentsForm();
		importContentsForm.Mode = mode;
		importContentsForm.FilePath = file;
		importContentsForm.Common = m_common;
		importContentsForm.Product = m_product;
		importContentsForm.PrjName = m_prjName;
		importContentsForm.PrjPath = m_prjPath;
		importContentsForm.PrjSoundDir = m_prjSoundDir;
		if (importContentsForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			int num = -1;
			foreach (ListViewItem item in LstDDContents.Items)
			{
				num++;
				// Modes must be unique. A clash shows an error and reopens the dialog with what
				// the user entered, recursing until the mode is unique or the dialog is cancelled.
				if (index != num && int.Parse(item.Text) == importContentsForm.Mode)
				{
					MessageBox.Show(Resources.MSG_REGISTERED_MODE, Resources.MSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					openImportContentsForm(index, importContentsForm.Mode, importContentsForm.FilePath);
					return;
				}
			}
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Text = importContentsForm.Mode.ToString();
			listViewItem.SubItems.Add(importContentsForm.FilePath);
			if (index < 0)
			{
				LstDDContents.Items.Add(listViewItem);
			}
			else
			{
				LstDDContents.Items.RemoveAt(index);
				LstDDContents.Items.Insert(index, listViewItem);
			}
			LstDDContents.Sort();
		}
	}

	private void LstDDContents_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		// Any header click sorts by the Mode column numerically, whichever column was clicked.
		m_listViewItemSorter_Contents.Column = 0;
		m_listViewItemSorter_Contents.Mode = ListViewItemComparer.ComparerMode.Long;
		LstDDContents.Sort();
	}

	private void LstDDContents_DoubleClick(object sender, EventArgs e)
	{
		if (LstDDContents.SelectedItems.Count == 1)
		{
			ListViewItem listViewItem = LstDDContents.SelectedItems[0];
			openImportContentsForm(listViewItem.Index, int.Parse(listViewItem.Text), listViewItem.SubItems[1].Text);
		}
	}

	private void LstDDContents_DragDrop(object sender, DragEventArgs e)
	{
		string[] array = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, autoConvert: false);
		if (array.Length != 1)
		{
			MessageBox.Show(Resources.MSG_CANNOT_LINK_FILES, Program.G_appSetting.GetResourceStr("_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		Product product = Program.G_appSetting.GetProduct(m_product);
		System.Collections.Generic.List<string> list = product.MakeExtensionList();
		// If the product has no extensions, the drop is ignored without a message.
		if (list.Count <= 0)
		{
			return;
		}
		// The extension is lowercased and its dot removed before matching, so "a.WAV" becomes
		// "wav".
		string text = System.IO.Path.GetExtension(array[0]);
		text = text.ToLower();
		text = text.Replace(".", "");
		bool flag = false;
		foreach (string item in list)
		{
			if (text == item)
			{
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			MessageBox.Show(Resources.MSG_EXTENTION2, Program.G_appSetting.GetResourceStr("_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else
		{
			// A matching file opens the add dialog with mode 1 and the file path filled in.
			openImportContentsForm(-1, 1, array[0]);
		}
	}

	private void LstDDContents_DragEnter(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
		{
			e.Effect = DragDropEffects.All;
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}

	private void CmbCodeType_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (m_selectMode)
		{
			SetDataFromInput();
		}
	}

	private void NbDD_TextChanged(object sender, EventArgs e)
	{
		if (m_selectMode)
		{
			SetDataFromInput();
		}
	}

	private void SetDataFromInput()
	{
		// Builds a fresh DotCodeData from the typed code and the selected type, with unparsable
		// text giving 0, then refills the list from that object's Data.
		DotCodeData dotCodeData = new DotCodeData();
		m_dotcode.PrjName = m_prjName;
		m_dotcode.PrjPath = m_prjPath;
		m_dotcode.PrjSoundDir = m_prjSoundDir;
		try
		{
			dotCodeData.DotCode = long.Parse(NbDD.Text);
		}
		catch
		{
			dotCodeData.DotCode = 0L;
		}
		SuCombBoxItem suCombBoxItem = (SuCombBoxItem)CmbCodeType.SelectedItem;
		dotCodeData.CodeType = (int)suCombBoxItem.ID;
		LstDDContents.Items.Clear();
		if (dotCodeData == null)
		{
			return;
		}
		foreach (ExCollectionItem datum in dotCodeData.Data)
		{
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Text = datum.Key.ToString();
			listViewItem.SubItems.Add((string)datum.Value);
			LstDDContents.Items.Add(listViewItem);
		}
	}

	/// <summary>
	/// Searches the stored keys for the key of dotcode; on a match it replaces dotcode with the
	/// stored entry from the owner's manager and returns true.
	/// </summary>
	private bool CheckIsDotcode(ref DotCodeData dotcode)
	{
		bool result = false;
		string key = dotcode.GetKey();
		for (int i = 0; i < m_dotcodeKeyCol.Count; i++)
		{
			string text = (string)m_dotcodeKeyCol[i];
			if (text == key)
			{
				dotcode = ((MainForm)base.Owner).ProjectMan.DotcodeMan.GetDotcode(key);
				result = true;
				break;
			}
		}
		return result;
	}

	public void SetData(DotCodeData dd)
	{
		SetCodeType(Program.G_appSetting.CodeTypeCol);
		m_dotcode.Copy(dd);
		m_keyOrg = m_dotcode.GetKey();
		// A relative setting shows the stored code as it is; otherwise the code is turned back
		// into the true code through the license.
		if (Program.G_appSetting.IsRelativeDotcode)
		{
			NbDD.SetValue(m_dotcode.DotCode);
		}
		else
		{
			NbDD.SetValue(Program.G_appSetting.UserLicense.GetTruthDotCode(m_dotcode.CodeType, m_dotcode.DotCode));
		}
		// Counts combo positions until an item's ID matches the entry's code type.
		int num = 0;
		foreach (object item in CmbCodeType.Items)
		{
			SuCombBoxItem suCombBoxItem = (SuCombBoxItem)item;
			if (suCombBoxItem.ID == m_dotcode.CodeType)
			{
				break;
			}
			num++;
		}
		CmbCodeType.SelectedIndex = num;
		// The list is filled after the combo selection because, in select mode, changing the
		// selection runs SetDataFromInput, which clears the list.
		LstDDContents.Items.Clear();
		if (m_dotcode != null)
		{
			foreach (ExCollectionItem datum in m_dotcode.Data)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = datum.Key.ToString();
				listViewItem.SubItems.Add((string)datum.Value);
				LstDDContents.Items.Add(listViewItem);
			}
		}
		if (m_selectMode)
		{
			BtnDDEdit.Enabled = false;
		}
	}

	private bool SetCodeType(ExCollection col)
	{
		CmbCodeType.Items.Clear();
		// The combo is cleared before this check, so a null or empty collection leaves it empty
		// and returns false.
		if (col == null || col.Count <= 0)
		{
			return false;
		}
		int num = -1;
		int num2 = 0;
		for (int i = 0; i < col.Count; i++)
		{
			CodeType codeType = (CodeType)col[i];
			// Only enabled types are listed. num2 counts listed items, so the default index
			// matches the combo position rather than the collection position. The first type with
			// Default 1 is selected; if there is none, -1 leaves nothing selected.
			if (codeType.Enable)
			{
				CmbCodeType.Items.Add(new SuCombBoxItem(codeType.Value, codeType.Name, codeType.Default, 0L, ""));
				if (codeType.Default == 1 && num == -1)
				{
					num = num2;
				}
				num2++;
			}
		}
		CmbCodeType.SelectedIndex = num;
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.NbDD = new TalmeRia.SuNumberBox();
		this.GbParams = new System.Windows.Forms.GroupBox();
		this.LstDDContents = new System.Windows.Forms.ListView();
		this.ClmContentsMode = new System.Windows.Forms.ColumnHeader();
		this.ClmContentsFile = new System.Windows.Forms.ColumnHeader();
		this.BtnDDPlay = new System.Windows.Forms.Button();
		this.BtnDDEdit = new System.Windows.Forms.Button();
		this.BtnDDDelete = new System.Windows.Forms.Button();
		this.BtnDDAdd = new System.Windows.Forms.Button();
		this.BtnOk = new System.Windows.Forms.Button();
		this.BtnCancel = new System.Windows.Forms.Button();
		this.label7 = new System.Windows.Forms.Label();
		this.CmbCodeType = new System.Windows.Forms.ComboBox();
		this.GbParams.SuspendLayout();
		base.SuspendLayout();
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(11, 35);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(47, 12);
		this.label1.TabIndex = 0;
		this.label1.Tag = "LBL_DD";
		this.label1.Text = "Dotcode";
		this.NbDD.AfterStr = "";
		this.NbDD.Format = "";
		this.NbDD.Location = new System.Drawing.Point(73, 32);
		this.NbDD.MaxLength = 10;
		this.NbDD.MaxValue = 1073741823.0;
		this.NbDD.MinValue = 0.0;
		this.NbDD.Name = "NbDD";
		this.NbDD.PermitChar = null;
		this.NbDD.PreStr = "";
		this.NbDD.Size = new System.Drawing.Size(100, 19);
		this.NbDD.TabIndex = 1;
		this.NbDD.TextChanged += new System.EventHandler(NbDD_TextChanged);
		this.GbParams.Controls.Add(this.LstDDContents);
		this.GbParams.Controls.Add(this.BtnDDPlay);
		this.GbParams.Controls.Add(this.BtnDDEdit);
		this.GbParams.Controls.Add(this.BtnDDDelete);
		this.GbParams.Controls.Add(this.BtnDDAdd);
		this.GbParams.Location = new System.Drawing.Point(11, 60);
		this.GbParams.Name = "GbParams";
		this.GbParams.Size = new System.Drawing.Size(250, 138);
		this.GbParams.TabIndex = 3;
		this.GbParams.TabStop = false;
		this.GbParams.Tag = "GB_DDPARAMS";
		this.GbParams.Text = "Params";
		this.LstDDContents.AllowDrop = true;
		this.LstDDContents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2] { this.ClmContentsMode, this.ClmContentsFile });
		this.LstDDContents.FullRowSelect = true;
		this.LstDDContents.Location = new System.Drawing.Point(5, 18);
		this.LstDDContents.MultiSelect = false;
		this.LstDDContents.Name = "LstDDContents";
		this.LstDDContents.Size = new System.Drawing.Size(207, 110);
		this.LstDDContents.Sorting = System.Windows.Forms.SortOrder.Ascending;
		this.LstDDContents.TabIndex = 20;
		this.LstDDContents.UseCompatibleStateImageBehavior = false;
		this.LstDDContents.View = System.Windows.Forms.View.Details;
		this.LstDDContents.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(LstDDContents_ColumnClick);
		this.LstDDContents.DragDrop += new System.Windows.Forms.DragEventHandler(LstDDContents_DragDrop);
		this.LstDDContents.DragEnter += new System.Windows.Forms.DragEventHandler(LstDDContents_DragEnter);
		this.LstDDContents.DoubleClick += new System.EventHandler(LstDDContents_DoubleClick);
		this.ClmContentsMode.Text = "Mode";
		this.ClmContentsMode.Width = 40;
		this.ClmContentsFile.Text = "File";
		this.ClmContentsFile.Width = 160;
		this.BtnDDPlay.Image = PeltaTec.Properties.Resources._15_playMini;
		this.BtnDDPlay.Location = new System.Drawing.Point(218, 105);
		this.BtnDDPlay.Name = "BtnDDPlay";
		this.BtnDDPlay.Size = new System.Drawing.Size(23, 23);
		this.BtnDDPlay.TabIndex = 13;
		this.BtnDDPlay.Tag = "";
		this.BtnDDPlay.UseVisualStyleBackColor = true;
		this.BtnDDPlay.Click += new System.EventHandler(BtnDDPlay_Click);
		this.BtnDDEdit.Location = new System.Drawing.Point(218, 76);
		this.BtnDDEdit.Name = "BtnDDEdit";
		this.BtnDDEdit.Size = new System.Drawing.Size(23, 23);
		this.BtnDDEdit.TabIndex = 12;
		this.BtnDDEdit.Tag = "";
		this.BtnDDEdit.Text = "...";
		this.BtnDDEdit.UseVisualStyleBackColor = true;
		this.BtnDDEdit.Click += new System.EventHandler(BtnDDEdit_Click);
		this.BtnDDDelete.Location = new System.Drawing.Point(218, 47);
		this.BtnDDDelete.Name = "BtnDDDelete";
		this.BtnDDDelete.Size = new System.Drawing.Size(23, 23);
		this.BtnDDDelete.TabIndex = 11;
		this.BtnDDDelete.Tag = "";
		this.BtnDDDelete.Text = "-";
		this.BtnDDDelete.UseVisualStyleBackColor = true;
		this.BtnDDDelete.Click += new System.EventHandler(BtnDDDelete_Click);
		this.BtnDDAdd.Location = new System.Drawing.Point(218, 18);
		this.BtnDDAdd.Name = "BtnDDAdd";
		this.BtnDDAdd.Size = new System.Drawing.Size(23, 23);
		this.BtnDDAdd.TabIndex = 10;
		this.BtnDDAdd.Tag = "";
		this.BtnDDAdd.Text = "+";
		this.BtnDDAdd.UseVisualStyleBackColor = true;
		this.BtnDDAdd.Click += new System.EventHandler(BtnDDAdd_Click);
		this.BtnOk.Location = new System.Drawing.Point(101, 204);
		this.BtnOk.Name = "BtnOk";
		this.BtnOk.Size = new System.Drawing.Size(75, 23);
		this.BtnOk.TabIndex = 6;
		this.BtnOk.Tag = "BTN_OK";
		this.BtnOk.Text = "OK";
		this.BtnOk.UseVisualStyleBackColor = true;
		this.BtnOk.Click += new System.EventHandler(BtnOk_Click);
		this.BtnCancel.Location = new System.Drawing.Point(186, 204);
		this.BtnCancel.Name = "BtnCancel";
		this.BtnCancel.Size = new System.Drawing.Size(75, 23);
		this.BtnCancel.TabIndex = 7;
		this.BtnCancel.Tag = "BTN_CANCEL";
		this.BtnCancel.Text = "Cancel";
		this.BtnCancel.UseVisualStyleBackColor = true;
		this.BtnCancel.Click += new System.EventHandler(BtnCancel_Click);
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(12, 9);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(56, 12);
		this.label7.TabIndex = 8;
		this.label7.Tag = "LBL_DDCODETYPE";
		this.label7.Text = "CodeType";
		this.CmbCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.CmbCodeType.FormattingEnabled = true;
		this.CmbCodeType.Location = new System.Drawing.Point(73, 6);
		this.CmbCodeType.Name = "CmbCodeType";
		this.CmbCodeType.Size = new System.Drawing.Size(150, 20);
		this.CmbCodeType.TabIndex = 0;
		this.CmbCodeType.SelectedIndexChanged += new System.EventHandler(CmbCodeType_SelectedIndexChanged);
		base.AcceptButton = this.BtnOk;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.ClientSize = new System.Drawing.Size(274, 234);
		base.Controls.Add(this.CmbCodeType);
		base.Controls.Add(this.label7);
		base.Controls.Add(this.BtnCancel);
		base.Controls.Add(this.BtnOk);
		base.Controls.Add(this.GbParams);
		base.Controls.Add(this.NbDD);
		base.Controls.Add(this.label1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Name = "DotcodeForm";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		base.Load += new System.EventHandler(DotcodeForm_Load);
		this.GbParams.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
