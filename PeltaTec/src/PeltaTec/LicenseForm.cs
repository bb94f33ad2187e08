using System;
using System.Text;
using System.Windows.Forms;

namespace PeltaTec
{
	/// <summary>
	/// ライセンス設定ダイアログ
	/// </summary>
	public partial class LicenseForm : TalmeRia.SuToolExForm
	{
		private const string	TITLE = "";

		private string			m_titleRsc;
		private bool			m_autoCheck;

		public string TitleRscTag
		{
			set { m_titleRsc = value; }
		}

		public bool AutoCheck
		{
			get		{ return m_autoCheck; }
			set		{ m_autoCheck = value; }
		}

		public LicenseForm()
		{
			InitializeComponent();
			m_common = new TalmeRia.Common();

			m_titleRsc = "";
			m_autoCheck = true;

			TalmeRia.ExCollection mac = new TalmeRia.ExCollection();
			m_common.GetMacAddress(ref mac);
			string str = "";
			for (int i = 0; i < mac.Count; i++)
			{
				if (((string)mac[i]).Length == 12 && (string)mac[i] != "00000000000000E0" )
				{
					if (i != 0) str += " ";
					str += mac[i];
				}
			}
			TxtMacAddressStr.Text = str;
		}

		/// <summary>
		/// ロード
		/// </summary>
		private void LicenseForm_Load(object sender, EventArgs e)
		{
			// An empty tag falls back to the "TITLE_LICENSE" resource.
			if (m_titleRsc.Length == 0)
				ChangeCulture("TITLE_LICENSE");
			else
				ChangeCulture(m_titleRsc);
			
			SetData();
		}

		/// <summary>
		/// OKボタン押下
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			m_autoCheck = ChkAuto.Checked;
			
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// コントロールデータ設定
		/// </summary>
		private void SetData()
		{
			try
			{
				// Versions 1, 2 and 3 each pick a resource string; any other value keeps the
				// designer's default text.
				switch (Program.G_appSetting.UserLicense.Version)
				{
					case 1:// ライセンスエラー
						TxtLicenseStr.Text = Program.G_appSetting.GetResourceStr("TXT_LICENSESTR");
						break;
					case 2:// シリアルキー認証
						TxtLicenseStr.Text = Program.G_appSetting.GetResourceStr("TXT_LICENSESTR2");
						// int.MaxValue marks an unlimited term, so "@" becomes "∞"; otherwise 30
						// remaining days turns "@" into "30".
						if (Program.G_appSetting.UserLicense.RemainderDays == int.MaxValue)
						{
							TxtLicenseStr.Text = TxtLicenseStr.Text.Replace("@", "∞");
						}
						else
						{
							TxtLicenseStr.Text = TxtLicenseStr.Text.Replace("@", Program.G_appSetting.UserLicense.RemainderDays.ToString());
						}

						
						break;
					case 3:// 無効なライセンス
						TxtLicenseStr.Text = Program.G_appSetting.GetResourceStr("TXT_LICENSESTR1");
						break;
				}

				// バーション表示
				LblCopyright.Text = Program.G_appSetting.Copyright;

				StringBuilder str = Program.G_appSetting.UserLicense.Infomation();
				TxtMessage.Text = str.ToString();
				// Shows the AutoCheck value the caller set before the form loaded.
				ChkAuto.Checked = m_autoCheck;
			}
			catch
			{
				// Any exception while filling the controls shows the folder error and closes the
				// dialog.
				Program.G_appSetting.Msg_Error("", Program.G_appSetting.GetResourceStr("MSG_ERR_FOLDER"));
				Close();
			}
		}

	}
}
