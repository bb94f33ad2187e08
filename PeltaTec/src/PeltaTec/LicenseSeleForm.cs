/*
 * Dialog that lists the .lic files in the folder given through FolderName and lets the user add or
 * delete them and pick one. Adding asks for a file through SelectFile and copies it into a fixed
 * license folder under the user's documents; deleting removes the file from FolderName. FileName
 * reports the selected entry and AutoCheck tracks the checkbox. FolderName must be set before the
 * form is shown, because SetData lists that folder on Load and closes the form with an error if it
 * cannot.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;



namespace PeltaTec
{
	/// <summary>
	/// ライセンス選択ダイアログ
	/// </summary>
	public partial class LicenseSeleForm : TalmeRia.SuToolExForm
	{
		private const string	TITLE = "";

		private string			m_titleRsc;
		private string			m_folder;
		private string			m_file;
		private bool			m_autoCheck;

		public string TitleRscTag
		{
			set { m_titleRsc = value; }
		}

		public string FolderName
		{
			set { m_folder = value; }
		}

		public bool AutoCheck
		{
			get { return m_autoCheck; }
			set { m_autoCheck = value; }
		}

		/// <summary>
		/// Bare file name of the selected list entry, or empty when nothing is selected.
		/// </summary>
		public string FileName
		{
			get { return m_file; }
		}
		

		public LicenseSeleForm()
		{
			InitializeComponent();
			m_common = new TalmeRia.Common();

			m_titleRsc = "";
			m_autoCheck = true;
			m_folder = "";
			m_file = "";
		}

		/// <summary>
		/// ロード
		/// </summary>
		private void LicenseSeleForm_Load(object sender, EventArgs e)
		{
			if (m_titleRsc.Length == 0)
				ChangeCulture("TITLE_LICENSESELE");
			else
				ChangeCulture(m_titleRsc);

			SetData();
		}
		
		/// <summary>
		/// OKボタン押下
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// ファイル追加
		/// </summary>
		private void BtnAdd_Click(object sender, EventArgs e)
		{
			String filename = Program.G_appSetting.SelectFile(m_folder);
			// An empty result from SelectFile ends the handler without copying.
			if (filename == String.Empty) return;

			// ファイルをライセンス保管フォルダにコピーする
			if (Program.G_appSetting.CopyFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Sylalix Inc\PeltaTec\_License", filename) == 0)
			{
				// Runs only when CopyFile returns 0. It removes the first item whose text begins
				// with the copied name, so adding the same file again does not list it twice.
				int index = LstLicFiles.FindString(Path.GetFileName(filename));
				if (index >= 0)
					LstLicFiles.Items.RemoveAt(index);
				LstLicFiles.Items.Add(Path.GetFileName(filename));
			}
		}

		/// <summary>
		/// ファイル削除
		/// </summary>
		private void BtnDele_Click(object sender, EventArgs e)
		{
			try
			{
				if (LstLicFiles.SelectedItem == null)
				{
					Program.G_appSetting.Msg_Infomation("", Program.G_appSetting.GetResourceStr("MSG_SELECTLICENSE"));
					
					return;
				}

				// The file is deleted before its entry is removed; if deletion throws, the empty
				// catch leaves the list unchanged.
				File.Delete(m_folder + @"\" + LstLicFiles.SelectedItem.ToString());
				LstLicFiles.Items.RemoveAt(LstLicFiles.SelectedIndex);
			}
			catch
			{

			}
		}

		/// <summary>
		/// リスト選択
		/// </summary>
		private void LstLicFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Cleared first so that losing the selection leaves FileName empty.
			m_file = "";
			if (LstLicFiles.SelectedItem == null) return;
			m_file = (string)LstLicFiles.SelectedItem;
		}

		/// <summary>
		/// チェック変更
		/// </summary>
		private void Chk_CheckedChanged(object sender, EventArgs e)
		{
			// Updates AutoCheck on every change rather than only on OK, so Cancel also keeps the
			// new value.
			m_autoCheck = ChkAuto.Checked;
		}

		/// <summary>
		/// コントロールデータ設定
		/// </summary>
		private void SetData()
		{
			try
			{
				// Setting Checked raises Chk_CheckedChanged, which writes the same value back to
				// m_autoCheck.
				ChkAuto.Checked = m_autoCheck;
				LstLicFiles.Items.Clear();
				
				// Only top-level files are listed, by name only; BtnDele_Click rebuilds the full
				// path from m_folder.
				String[] lic = Directory.GetFiles(m_folder, @"*.lic",System.IO.SearchOption.TopDirectoryOnly);
				foreach (String f in lic)
				{
					LstLicFiles.Items.Add(Path.GetFileName(f));
				}
			}
			catch
			{
				Program.G_appSetting.Msg_Error("", Program.G_appSetting.GetResourceStr("MSG_ERR_FOLDER"));
				Close();
			}
		}

	}
}
