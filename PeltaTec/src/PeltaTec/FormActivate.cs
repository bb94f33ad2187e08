/*
 * Runs a two-step registration dialog. In step one the user types an email, and the form asks for
 * a save path, collects the machine's 12-character MAC addresses and a local timestamp, builds a
 * text body from them, DES-encrypts it, appends an MD5 digest of the ciphertext and writes the
 * result to disk. In step two the user drops or picks a file named exactly "activate", which is
 * copied over ACTIVATE_PATH and turns Result true. SetVisibles switches between the start view and
 * the two steps, and ChangeLanguage relabels the controls; it is rerun after every switch because
 * the title text depends on which step's controls are visible.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Media;
using TalmeRia;
using EncryptionLib;

namespace PeltaTec
{
	public partial class FormActivate : SuToolExForm
	{
		/// <summary>
		/// Destination in the user's Documents folder that a step-two import overwrites.
		/// </summary>
		private static readonly string ACTIVATE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\activate";
		private const int SOFTWARE_ID = 2; // 製品ID
		/// <summary>
		/// Used as both the DES key and the IV through its UTF-8 bytes, and DES accepts only an
		/// 8-byte key, so changing this string to another byte length makes EncryptText throw,
		/// which GenerateKeyFile reports as code -3.
		/// </summary>
		private const string ENCRYPTION_KEY = "CHANGEME";
		/// <summary>
		/// Placeholder texts; any box text equal to either one counts as empty input, in both
		/// languages.
		/// </summary>
		private const string INPUT_EN = "Input";
		private const string INPUT_JP = "入力";
		
		/// <summary>
		/// Set true only after a successful step-two copy; finishing step one closes the form with
		/// this still false.
		/// </summary>
		private bool m_ReturnValue = false;
		public bool Result { get { return m_ReturnValue; } }

		private Common m_Common = new Common();

		public FormActivate()
		{
			InitializeComponent();
			// Hands the same constant that EncryptText uses to the encryption library.
			Encryption.SetKey(ENCRYPTION_KEY);
		}

		private void FormActivate_Load(object sender, EventArgs e)
		{
			SetPlaceholders();

			// ラジオボタンを日本語優先でチェック
			rBtn_Jp.PerformClick();
			
			// 最初は初期表示にする
			SetVisibles(0); // 0:初期表示 1:ステップ1表示 2:ステップ2表示 3はエラー 各ページに戻る際は0相当のを通す

			// 表示バランス調整
			btn_Step1_Activate.Location = new Point(btn_Step1_Activate.Location.X, 68);
			btn_Step2_Activate.Location = new Point(btn_Step2_Activate.Location.X, btn_Step1_Activate.Location.Y);


			btn_Drop_Activate.Location = new Point(btn_Drop_Activate.Location.X, btn_Step1_Activate.Location.Y);
			// Centres the select button inside the drop area: 68 + 113 / 2 + 12 = 68 + 56 + 12 =
			// 136, with integer division.
			btn_Select_Activate.Location = new Point(btn_Select_Activate.Location.X, btn_Drop_Activate.Location.Y + btn_Drop_Activate.Size.Height / 2 + 12);

			// フォームサイズ調整
			this.Size = new Size(550, 312);

		}

		private void btn_Step1_Activate_Click(object sender, EventArgs e)
		{
			SetVisibles(1);
		}

		private void btn_Step2_Activate_Click(object sender, EventArgs e)
		{
			SetVisibles(2);
		}

		private void btn_Back_Activate_Click(object sender, EventArgs e)
		{
			SetVisibles(0);
		}

		private void rBtn_En_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on both radio buttons when the choice moves, so the Checked
			// test lets only the newly selected one relabel the form.
			if (rBtn_En.Checked) ChangeLanguage(true);
		}

		private void rBtn_Jp_CheckedChanged(object sender, EventArgs e)
		{
			if (rBtn_Jp.Checked) ChangeLanguage(false);
		}

		private void txtBox_Email_Enter(object sender, EventArgs e)
		{
			// 入力欄内のプレースホルダを削除、文字色も元に戻す
			if (txtBox_Email.Text == INPUT_EN || txtBox_Email.Text == INPUT_JP) txtBox_Email.Text = string.Empty;
			// Restores normal text colour even when real text was kept, undoing the grey set by
			// SetPlaceholders.
			txtBox_Email.ForeColor = SystemColors.WindowText;
		}

		private void txtBox_Email_Leave(object sender, EventArgs e)
		{
			// プレースホルダ 入力でNullの場合のみ表示 入力値があって入力欄からフォーカスが離れた場合 変化なし
			if (txtBox_Email.Text.Length <= 0)
			{
				SetPlaceholders();
				return;
			}

			// A box holding either placeholder, for example the other language's, is reset to the
			// current language's placeholder and grey colour.
			if (txtBox_Email.Text == INPUT_EN || txtBox_Email.Text == INPUT_JP)
			{
				SetPlaceholders();
			}
		}

		private void btn_Ok_Activate_Click(object sender, EventArgs e)
		{
			//** ステップ１ **

			if (lbl_Email.Visible) // ステップ１ならば
			{
				// Locks the box and disables OK while validation and the save dialog run, so a
				// second click cannot start another generation; each exit path below unlocks
				// again.
				SetReadOnly(true); // 問題なければ読み取り専用にする 処理を終えると再び可能になる

				// 入力値チェック
				// okならば警告非表示　不備ならば表示
				if (!InputConfirmation())
				{
					// Shows the warning label and beeps, then unlocks so the user can correct the
					// address.
					DrawBoaderTxtBox(false);
					SetReadOnly(false);
					return;
				}
				else
				{
					DrawBoaderTxtBox(true);
				}

				// 問題なければ鍵ファイル生成 ステップ２ではここを通らないようにする
				// true:正常終了 false:バリデーション失敗
				bool result = GenerateKeyFile();

				// On success the user is told what to do with the file and the form closes,
				// leaving Result false.
				if (result == true)
				{
					if (rBtn_En.Checked)
					{
						MessageBox.Show("Please submit the generated file to Sylalix.");
					}
					else
					{
						MessageBox.Show("生成されたファイルをSylalix社に提出してください。");
					}
					SetReadOnly(false);
					this.Close();
				}
				else
				{
					// Failure covers a cancelled save dialog and the coded errors, which
					// GenerateKeyFile has already reported.
					SetReadOnly(false);
				}
			}
			else if (btn_Drop_Activate.Visible) // ステップ2ならば
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btn_Select_Activate_Click(object sender, EventArgs e)
		{
			var dialog = new OpenFileDialog();
			dialog.FileName = "";
			dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			dialog.FilterIndex = 1;
			if (rBtn_En.Checked) dialog.Title = "Select Activate file";
			else dialog.Title = "Activateファイルを選択してください";
			dialog.RestoreDirectory = true;
			dialog.CheckFileExists = true;
			dialog.CheckPathExists = true;

			DialogResult result = dialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				bool isSuccess = CopyActivateFIle(dialog.FileName);

				if (isSuccess)
				{                    
                    // 生成向けにtrueを返す
                    m_ReturnValue = true;
					// Setting DialogResult on a form shown modally closes it, handing Result true
					// to the caller.
					DialogResult = DialogResult.OK;
				}
                else
                {
                    if (rBtn_En.Checked) MessageBox.Show("This is not activate file.");
                    else MessageBox.Show("これはactivateファイルではありません。");
                }
			}

		}

		// 画面内への落とし込みはコード記述が増えるため、ボタンに変更
		private void btn_Drop_Activate_DragDrop(object sender, DragEventArgs e)
		{
			string[] fn = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			// Only a single dropped path is accepted; several files are refused with a message.
			if (fn.Length != 1)
			{
				if (rBtn_En.Checked) MessageBox.Show("Please drop a file.");
				else MessageBox.Show("ファイルは１つだけドロップしてください。");
                return;
			}

			bool isSuccess = CopyActivateFIle(fn[0]);

			if (isSuccess)
			{
				m_ReturnValue = true;
				DialogResult = DialogResult.OK;
			}
            else
            {
                if (rBtn_En.Checked) MessageBox.Show("This is not activate file.");
                else MessageBox.Show("これはactivateファイルではありません。");
            }
        }

		private void btn_Drop_Activate_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops get an effect; anything else shows the no-drop cursor and DragDrop
			// is not raised.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.All;
			else e.Effect = DragDropEffects.None;
		}

		// 表示切り替え
		private void SetVisibles(int mode)
		{
			// 0 初期表示
			if (mode == 0)
			{
				// Mode 0 shows only the two step buttons, mode 1 the email fields with Back and
				// OK, mode 2 the drop area and select button with Back.
				btn_Step1_Activate.Visible = true;
				btn_Step2_Activate.Visible = true;
				btn_Back_Activate.Visible = false;
				btn_Ok_Activate.Visible = false;

				SetVisibleStep1(false);
				SetVisibleStep2(false);
			}
			else if (mode == 1) // 1 ステップ1ボタン押下
			{
				btn_Step1_Activate.Visible = false;
				btn_Step2_Activate.Visible = false;
				btn_Back_Activate.Visible = true;
				btn_Ok_Activate.Visible = true;

				SetVisibleStep1(true);
				SetVisibleStep2(false);
			}
			else if (mode == 2) // 2 ステップ2ボタン押下
			{
				btn_Step1_Activate.Visible = false;
				btn_Step2_Activate.Visible = false;
				btn_Back_Activate.Visible = true;
				// OK stays hidden in step two; the import finishes through the drop area or the
				// select button.
				btn_Ok_Activate.Visible = false;

				SetVisibleStep1(false);
				SetVisibleStep2(true);
			}
			else
			{
				// Any other mode falls back to mode 0, so the warning reset and language pass
				// below run twice.
				SetVisibles(0); // エラー時はとりあえず初期表示へ
			}
			// Hides any warning left from an earlier failed step-one attempt.
			DrawBoaderTxtBox(true); // 警告を消す

			// 言語設定 ここで言語設定をしないと元に戻る
			if (rBtn_En.Checked) ChangeLanguage(true);
			else ChangeLanguage(false);
		}

		private void SetVisibleStep1(bool visible)
		{
			lbl_Email.Visible = visible;
			txtBox_Email.Visible = visible;
		}

		private void SetVisibleStep2(bool visible)
		{
			btn_Drop_Activate.Visible = visible;
			btn_Select_Activate.Visible = visible;
		}

		private void SetReadOnly(bool readOnly)
		{
			txtBox_Email.ReadOnly = readOnly;
			btn_Ok_Activate.Enabled = !readOnly;
		}

		// 表記の言語を切り替える
		private void ChangeLanguage(bool language)
		{
			// true selects English, false Japanese.
			if (language)
			{
				// English
				this.Text = "PeltaTec";
				// The title depends on which step's controls are visible, so this must run after
				// visibility changes.
				if (lbl_Email.Visible) // ステップ１なら　タイトルとサブタイトル
				{
					lbl_Title1.Text = "Initial registration -Step1-";
				}
				else if (btn_Drop_Activate.Visible) // ステップ２なら
				{
					lbl_Title1.Text = "Initial registration -Step2-";
				}
				else
				{
					lbl_Title1.Text = "Initial registration";
				}
				btn_Step1_Activate.Text = "Enter serial code" + Environment.NewLine + " - Step1 -";
				btn_Step2_Activate.Text = "Import activate file" + Environment.NewLine + " - Step2 -";
				// After this, an empty box or the Japanese placeholder becomes the English
				// placeholder, while typed text is left unchanged.
				lbl_Email.Text = "Email";
				// プレースホルダに除外対象がないかチェック（プレースホルダならば切り替え）
				if (txtBox_Email.Text.Length <= 0 || txtBox_Email.Text == INPUT_JP) txtBox_Email.Text = INPUT_EN; 
				lbl_Email_Warning.Text = "Inappropriate input";
				btn_Drop_Activate.Text = "Drag && Drop your Activate file or";
				btn_Select_Activate.Text = "Select file";
				btn_Back_Activate.Text = "Back";
			}
			else
			{
				// 日本語
				this.Text = "GM オーサリングツール";
				if (lbl_Email.Visible) // ステップ１
				{
					lbl_Title1.Text = "初回登録 -ステップ１-";
				}
				else if (btn_Drop_Activate.Visible) // ステップ２
				{
					lbl_Title1.Text = "初回登録 -ステップ２-";
				}
				else
				{
					lbl_Title1.Text = "初回登録";
				}
				btn_Step1_Activate.Text = "シリアルコード入力" + Environment.NewLine + " - ステップ１ -";
				btn_Step2_Activate.Text = "Activateファイル 読み込み" + Environment.NewLine + " - ステップ２ -";
				lbl_Email.Text = "メールアドレス";
				// プレースホルダに除外対象がないかチェック（プレースホルダならば切り替え）
				if (txtBox_Email.Text.Length <= 0 || txtBox_Email.Text == INPUT_EN) txtBox_Email.Text = INPUT_JP;
				lbl_Email_Warning.Text = "入力が不適切です";
				btn_Drop_Activate.Text = "Activateファイルをドラッグ＆ドロップしてください または";
				btn_Select_Activate.Text = "ファイルを選択";
				btn_Back_Activate.Text = "戻る";
			}
		}

		// プレースホルダセット
		private void SetPlaceholders()
		{
			if (rBtn_En.Checked) txtBox_Email.Text = INPUT_EN;
			else txtBox_Email.Text = INPUT_JP;

			// Grey text is how the placeholder is told apart visually; Enter restores the normal
			// colour.
			txtBox_Email.ForeColor = Color.Silver;
		}

		// 入力不備の警告表示
		private void DrawBoaderTxtBox(bool border)
		{
			// false shows the warning and beeps; true hides it silently.
			lbl_Email_Warning.Visible = !border;

			// エラー音 入力不備態
			if (!border) SystemSounds.Beep.Play();

			this.Invalidate(); // 再描画
		}

		// 入力値のバリデーション
		private bool InputConfirmation()
		{
			// 空欄かプレースホルダならば入力不備とする
			if (txtBox_Email.Text.Length <= 0 || txtBox_Email.Text == INPUT_EN || txtBox_Email.Text == INPUT_JP)
			{
				return false;
			}
                return true;
		}

		// 鍵ファイル生成
		private bool GenerateKeyFile()
		{
			// Repeats the empty and placeholder check so this method also refuses bad input when
			// called without InputConfirmation.
			string mail = txtBox_Email.Text;

			// メールアドレスのエラー処理
			// DrawBoaderTxtBox(false); を呼び出すことで警告を表示する
			if (mail.Length <= 0 || mail == INPUT_EN || mail == INPUT_JP)
			{
				DrawBoaderTxtBox(false);
				return false;
			}

			// 保存ダイアログで名前を付けて保存
			// メールアドレスから　「.」以降を排除した文字列を使用 「.」がなければ頭10文字に制限
			string fileName = SaveFileDialog(mail);
			// An empty path means the dialog was cancelled, failed, or no file name could be
			// built.
			if (fileName.Length <= 0)
			{
				return false;
			}

			// MACアドレスの一覧をカンマ区切りで取得
			string mac = MyMacAddress();
			if (mac.Length <= 0)
			{
				MessageBox.Show("Unexpected error. code = -1");
				return false;
			}

			// Timeはローカル時刻 Stringで
			DateTime now = DateTime.Now;
			// Fields are not zero-padded, and the string ends with a comma.
			string time = now.Year + "/" + now.Month + "/" + now.Day + " " + now.Hour + ":" + now.Minute + ":" + now.Second + ",";

			// ファイルの中身を作る
			string body = MakeBodyText(mail, mac, time);
			if (body == null || body.Length <= 0)
			{
				MessageBox.Show("Unexpected error. code = -2");
				return false;
			}

			try
			{
				byte[] key = System.Text.Encoding.UTF8.GetBytes(ENCRYPTION_KEY);
				byte[] fileBody = EncryptText(body, key);
				// File layout is the DES ciphertext followed by its 16-byte MD5 digest, so a
				// reader can split off the last 16 bytes to check integrity.
				fileBody = fileBody.Concat(MD5CheckSum(fileBody)).ToArray();

				// 実行ディレクトリを取得して File.writeで保存の形
				string filepath = Path.Combine(Directory.GetCurrentDirectory(), fileName);
				// The dialog returns a rooted path, so Path.Combine above yields that path
				// unchanged; FileMode.Create overwrites an existing file.
				FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
				fs.Write(fileBody, 0, fileBody.Length);
				fs.Close();
			}
			catch
			{
				MessageBox.Show("Unexpected error. code = -3");
				return false;
			}

			return true;
		}

		private string SaveFileDialog(string mail)
		{
			string shortensName = mail;

			// 「.」の位置を探し 「.」以降は除外する
			int index = shortensName.IndexOf(".");
			// Cuts at the first dot, e.g. "ab.cd" gives "ab". With no dot, or a dot at index 0,
			// the whole text is kept up to 10 characters, e.g. "abcdefghijkl" gives "abcdefghij".
			if (index > 0) shortensName = shortensName.Substring(0, index);
			else
			{
				shortensName = txtBox_Email.Text;

				if(shortensName.Length > 10)
				{
					shortensName = shortensName.Substring(0, 10);
				}
			}

			if (shortensName.Length <= 0)
			{
				return string.Empty;
			}

			try
			{
				// 保存ダイアログで名前を付けて保存
				var dialog = new SaveFileDialog();
				// The user can still rename the file; the returned path is what gets written.
				dialog.FileName = "key_" + shortensName; // サルでもわかるファイル名に初期化
				dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				dialog.Filter = "";
				dialog.FilterIndex = 1;
				if (rBtn_En.Checked) dialog.Title = "Save as";
				else dialog.Title = "名前を付けて保存";
				dialog.RestoreDirectory = true;
				dialog.OverwritePrompt = true;	// 既存のファイルが選択されたときに警告を表示
				dialog.CheckPathExists = true; // 存在しないパスが指定された場合、エラーを表示して

				DialogResult result = dialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					// 選択されたファイルのパスを返す
					return dialog.FileName;
				}

				return string.Empty;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		// 生成できるようにリストにして保存し生成側で解析
		private string MyMacAddress()
		{
			string ret = string.Empty;
			List<string> macList = m_Common.GetMacAddress();
			for (int i = 0; i < macList.Count; i++)
			{
				// 12文字のみ付加 特殊なNICは12文字ではないのでここで抑える
				if (macList[i].Length == "000A35001AA9".Length)
				{
					// Only 12-character entries are kept, each followed by a comma, so two
					// addresses give "X,Y," with a trailing comma; none gives an empty string,
					// reported as code -1.
					ret += macList[i];
					ret += ",";
				}
			}
			return ret;
		}

		// ファイルの中身を作る
		private string MakeBodyText(string mail, string mac, string time)
		{
			// Builds a fixed comment header, then one "//Key = value" line each for Mail, Mac,
			// Time and Soft; the Soft line has no trailing newline.
			StringBuilder bodyBuilder = new StringBuilder();
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/      PeltaTec_activate" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";/                                      Copyright (c) 2020- Sylalix" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append(";//////////////////////////////////////////////////////////////////////////////" + Environment.NewLine);
			bodyBuilder.Append(";/" + Environment.NewLine);
			bodyBuilder.Append("" + Environment.NewLine);
			bodyBuilder.Append("//[User Info]" + Environment.NewLine);
			bodyBuilder.Append("//Mail = " + mail + Environment.NewLine);
			bodyBuilder.Append("//Mac = " + mac + Environment.NewLine);
			bodyBuilder.Append("//Time = " + time + Environment.NewLine);
			bodyBuilder.Append("//Soft = " + SOFTWARE_ID);
			return bodyBuilder.ToString();
		}

		// DESで暗号化する
		static byte[] EncryptText(string str, byte[] Key)
		{
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = Key;
			// The same bytes serve as key and IV, so decrypting needs both set to this value. The
			// default CBC mode with PKCS7 padding makes the output a multiple of 8 bytes, e.g. 300
			// input bytes give 304.
			des.IV = Key;

			byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(str);

			ICryptoTransform encryptor = des.CreateEncryptor();
			byte[] encryptedBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);

			encryptor.Dispose();

			return encryptedBytes;
		}

		// 暗号化されたデータにチェックサムを付加
		static byte[] MD5CheckSum(byte[] input)
		{
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			// The digest is always 16 bytes, whatever the input length.
			byte[] data = md5.ComputeHash(input);
			md5.Clear();

			return data;
		}

		// コピー処理
		// true : 正常終了　false : バリデーション失敗
		private bool CopyActivateFIle(string filePath)
		{
			// activateファイルかどうかを最低限のバリデーションチェック

			if (Path.GetFileName(filePath).Equals("activate"))
			{
				// コピー
				File.Copy(filePath, ACTIVATE_PATH, true);
				// The name match is exact and case-sensitive with no extension, so "activate.txt"
				// or "Activate" is refused. The copy overwrites any existing destination file.
				return true;
			}

			return false;
		}
	}
}
