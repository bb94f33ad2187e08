/*
 * Decides whether the program is activated by reading an encrypted activation file, decrypting it
 * with the configured key and checking its lines for one of this machine's MAC values and a "Soft
 * = 2" entry. IsActivate warns the user and opens the activation dialog when the check fails.
 * After a confirmed dialog it runs the whole check again, so the cycle repeats until the file
 * passes or the user stops. DecryptText returns 0 on success, the decryption library's nonzero
 * code, 3 when no MAC matches, 4 when the software entry is missing, or -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PeltaTec
{
	class Instantiate
	{
		String path;

		TalmeRia.Common m_Common;

		public Instantiate()
		{
			m_Common = new TalmeRia.Common();
			path = m_Common.ActivateFilePath;
		}

		public bool IsActivate()
		{
			bool ret = false;

			// Activation succeeds only when the file exists and DecryptText returns exactly 0.
			if (File.Exists(path))
			{
				if (DecryptText() == 0)
					ret = true;
			}

			if (!ret)
			{
				MessageBox.Show("未登録の場合は新規登録が必要です。\r\nPlease register if you are not already.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				FormActivate frm = new FormActivate();
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// Recursing re-reads the file the dialog just wrote and can show the dialog
					// again if it still fails.
					if (frm.Result)
						ret = IsActivate();
				}
			}

			
			return ret;
		}

		private int DecryptText()
		{
			try
			{
				string strData = string.Empty;
			
				// Activationファイル復号化
				byte[] fileData = null;
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					fileData = new byte[fs.Length];
					fs.Read(fileData, 0, fileData.Length);
				}
				if (fileData == null) return -1;

				EncryptionLib.Encryption.SetKey(Properties.Settings.Default.ENCRYPTION_KEY);
				int ret = EncryptionLib.Encryption.DecryptText(fileData, ref strData);
				if (ret != 0)
					return ret;

				strData = TalmeRia.Common.ConvUtf8ToShiftJis(strData, Encoding.UTF8);
				
				//-- Activationファイル内容を解析
				bool[] bl = { false, false };
				// Splits the text on CRLF one line at a time; a last line without CRLF is taken
				// whole.
				while (strData.Length > 0)
				{
					string str = string.Empty;
					int ind = strData.IndexOf("\r\n");

					if (ind < 0)
					{
						str = strData.Substring(0);
						strData = string.Empty;
					}
					else
					{
						str = strData.Substring(0, ind);
						strData = strData.Substring(ind + 2);
					}

					//-- マックアドレス認証
					ind = str.IndexOf("Mac = ");
					if (ind >= 0)
					{
						// 6 is the length of "Mac = ", so str keeps only the comma-separated MAC
						// list.
						str = str.Substring(ind + 6);

						List<String> mac = new List<string>();
						mac = m_Common.GetMacAddress();
						String[] mac2 = str.Split(',');

						foreach (String me in mac2)
						{
							// Entries of any length other than 12 are skipped without comparison.
							if (me.Length == 12)
							{
								for (int i = 0; i < mac.Count; i++)
								{
									if (me == mac[i])
									{
										bl[0] = true;
										break;
									}
								}
							}
							if (bl[0])
								break;
						}
					}

					//-- ソフト名認証
					ind = str.IndexOf("Soft = ");
					if (ind >= 0)
					{
						str = str.Substring(ind + 7);
						if (str == "2")
						{
							bl[1] = true;
							// This break leaves the whole line loop, so lines after "Soft = 2" are
							// never parsed and a later Mac line cannot set bl[0].
							break;
						}
					}
				}
				if (!bl[0])
					return 3;
				if (!bl[1])
					return 4;

				// ret is 0 here because decryption succeeded.
				return ret;
			}
			catch
			{
				// Any failure while reading, decrypting or parsing is reported as -1.
				return -1;
			}
		}

	}
}
