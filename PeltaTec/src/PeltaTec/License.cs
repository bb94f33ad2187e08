/*
 * Loads an encrypted license file from a folder under the user's Personal directory, parses its
 * INI-like sections into public fields, and decides whether the app runs as product, trial or
 * expired. OpenLicense drives the flow: it may ask for a file through a dialog, then calls
 * DecryptText, which clears state, decrypts the bytes, cuts out each section with GetSection,
 * fills fields through the per-section parsers and renumbers dotcodes with CalcRelativeCode. It
 * finally calls Check, which sets Version. Dotcode licenses sit in four collections holding both a
 * file range (TruthMin/TruthMax) and a renumbered range (Min/Max). The lookup methods at the end
 * translate codes between the two, so their answers depend on the state DecryptText and Check
 * leave behind.
 */
using System;
using System.Text;
using System.IO;
using EncryptionLib;
using System.Windows.Forms;
using TalmeRia;

namespace PeltaTec
{
	public class License
	{
		private TalmeRia.Common m_common;
		/// <summary>
		/// Stays DateTime.MaxValue when the file gives no expiry or uses the unlimited placeholder;
		/// Infomation prints that case as ∞.
		/// </summary>
		public DateTime ExpiryDate;
		/// <summary>
		/// Holds one of the VERSION_* constants; only Check moves it off VERSION_TRIAL, and
		/// Infomation and Check's finally block branch on it.
		/// </summary>
		public int Version;
		/// <summary>
		/// Whole days from now until ExpiryDate, or int.MaxValue for an unlimited license; Check
		/// treats any negative value as expired.
		/// </summary>
		public int RemainderDays;
		/// <summary>
		/// When true, OpenLicense shows the file selection dialog; when false it reuses the stored
		/// FileName without asking.
		/// </summary>
		public bool AutoCheck;
		public string Name;
		public string Mail;
		public string FolderPath;
		/// <summary>
		/// FolderName and FileName are joined under the Personal folder to build the path
		/// DecryptText opens.
		/// </summary>
		public string FolderName;
		public string FileName;
		public ExCollection MacAddresses;
		public ExCollection Companies;
		public int ID;
		/// <summary>
		/// Filled by GetGeneralSetting with up to seven bool entries keyed "1" to "7";
		/// IsProductLicense and Check read them by position.
		/// </summary>
		public ExCollection Products;
		public string BlockType;
		public long FreecodePattern;
		public long UniquecodePattern;
		public bool MultipleDotcode;
		public string MultiTurnRight;
		public string MultiTable;
		/// <summary>
		/// Free and Unique entries share one relative numbering, while XY-A and XY-B each start
		/// their own numbering at 0 (see CalcRelativeCode).
		/// </summary>
		public ExCollection FreeDotcodeLics;
		public ExCollection UniqDotcodeLics;
		public ExCollection XYADotcodeLics;
		public ExCollection XYBDotcodeLics;

		/// <summary>
		/// Check returns these values, and OpenLicense and Infomation act on them.
		/// </summary>
		public const int VERSION_TRIAL = 1;
		public const int VERSION_PRODUCT = 2;
		public const int VERSION_EXPIRE = 3;

		private SuLog m_log;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public License()
		{
			// The key has to be in place before DecryptText hands the file bytes to
			// Encryption.DecryptText.
			Encryption.SetKey("KEY_HERE");
			m_common = new TalmeRia.Common();

			//Varsion 初期設定
			ExpiryDate = DateTime.MaxValue;
			Version = VERSION_TRIAL;
			RemainderDays = 0;
			AutoCheck = true;

			//基本情報
			Name = "";						//登録者	
			Mail = "";						//登録者のメールアドレス
			FolderPath = "";				//パス
			FolderName = "";				//フォルダ名	
			FileName = "";					//ファイル名	
			MacAddresses = new ExCollection();  //対象MACアドレス
			Companies = new ExCollection();  //対象企業名
			ID = -1;						//ライセンス区分

			//製品ライセンス
			Products = new ExCollection();   //対象製品

			//ドットコードライセンス
			BlockType = "";      //Turn / Symbol
			FreecodePattern = -1;	//体験用コードの8bit表現
			UniquecodePattern = -1;	//専用コードの8bit表現
			MultipleDotcode = false;   //使用可能複数ドットコード認識
			MultiTurnRight = String.Empty; //従来ブロックで左にTurnと組合せで使用するドットコードの最大値
			MultiTable = String.Empty;     //使用可能インク
			FreeDotcodeLics = new ExCollection();		//体験用ライセンス
			UniqDotcodeLics = new ExCollection();		//自社用ライセンス
			XYADotcodeLics = new ExCollection();		//A面ライセンス
			XYBDotcodeLics = new ExCollection();		//B面ライセンス

			// Each instance writes its log to a fixed file below the Personal folder; Check and
			// OpenLicense record every failure path there.
			m_log = new TalmeRia.SuLog(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\Log.log");
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			//Varsion 初期設定
			ExpiryDate = DateTime.MaxValue;
			// Unlike the constructor, Clear leaves FolderPath, FolderName and FileName alone,
			// because DecryptText calls it right before building the path from FolderName and
			// FileName. The collections are emptied in place instead of replaced, so anyone
			// holding a reference to them sees the cleared contents.
			Version = VERSION_TRIAL;

			RemainderDays = 0;
			AutoCheck = true;

			//基本情報
			Name = "";						//登録者	
			Mail = "";						//登録者のメールアドレス
			MacAddresses.Clear();			//対象MACアドレス
			Companies.Clear();				//対象企業名
			ID = -1;						//ライセンス区分

			//製品ライセンス
			Products.Clear();				//対象製品

			//ドットコードライセンス
			BlockType = "";					//Turn / Symbol
			FreecodePattern = -1;			//体験用コードの8bit表現
			UniquecodePattern = -1;			//専用コードの8bit表現
			MultipleDotcode = false;   //使用可能複数ドットコード認識
			MultiTurnRight = String.Empty;  //従来ブロックで左にTurnと組合せで使用するドットコードの最大値
			MultiTable = String.Empty;      //使用可能インク
			FreeDotcodeLics.Clear();		//体験用ライセンス
			UniqDotcodeLics.Clear();		//自社用ライセンス
			XYADotcodeLics.Clear();			//A面ライセンス
			XYBDotcodeLics.Clear();			//B面ライセンス
		}

		/// <summary>
		/// ライセンスファイルを解析する
		/// </summary>
		/// <returns></returns>
		public int DecryptText()
		{
			try
			{
				string data = string.Empty;
				// Clearing first means a file that lacks a section leaves that part at its
				// defaults instead of keeping values from an earlier load.
				Clear();

				//暗号化
				string fn = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\" + FolderName + "\\" + FileName;
				byte[] bData = null;
				using (FileStream f = new FileStream(fn, FileMode.Open, FileAccess.Read))
				{
					// The whole file is read into one buffer sized from the stream length, and a
					// missing file throws into the catch below, returning -1.
					bData = new byte[f.Length];
					f.Read(bData, 0, bData.Length);
				}
				if (bData == null) return -1;
				int st = Encryption.DecryptText(bData, ref data);
				// The text is converted before the decrypt status is checked; any nonzero status
				// is returned as is, and OpenLicense treats it as a failed load.
				data = TalmeRia.Common.ConvUtf8ToShiftJis(data, Encoding.UTF8);
				if (st != 0) return st;

				//Section
				ExCollection col = new ExCollection();

				//[User Info]
				if (GetSection(data, "User Info", col))
				{
					GetUserInfo(col);
				}

				//一般
				//[General Setting]
				if (GetSection(data, "General Setting", col))
				{
					GetGeneralSetting(col);
				}

				//ドットコード
				//[Dotcode(Free, Active)]
				if (GetSection(data, "Dotcode(Free, Active)", col))
				{
					// The type argument (0 Free, 1 Unique, 2 XY-A, 3 XY-B) picks the target
					// collection, and the sections must be parsed in this order because GetDotcode
					// numbers IDs from the counts of the earlier collections.
					GetDotcode(col, 0);
				}

				//[Dotcode(Unique, Active)]
				if (GetSection(data, "Dotcode(Unique, Active)", col))
				{
					GetDotcode(col, 1);
				}

				//[Dotcode(Unique, XY-A)]
				if (GetSection(data, "Dotcode(Unique, XY-A)", col))
				{
					GetDotcode(col, 2);
				}

				//[Dotcode(Unique, XY-B)]
				if (GetSection(data, "Dotcode(Unique, XY-B)", col))
				{
					GetDotcode(col, 3);
				}

				//Dotcodeの相対値計算
				CalcRelativeCode();

				return st;
			}
			catch
			{ return -1; }
		}

		/// <summary>
		/// 指定したセクションの一言データからCollectionを作成
		/// </summary>
		/// <param name="data"></param>
		/// <param name="section"></param>
		/// <param name="lines"></param>
		/// <returns></returns>
		private bool GetSection(string data, string section, ExCollection lines)
		{
			// Any exception while scanning counts as a missing section.
			try
			{
				lines.Clear();

				StringReader s = new StringReader(data);
				string line = "";
				string ss = "[" + section + "]";
				bool bLoad = false;
				while ((line = s.ReadLine()) != null)
				{
					// Blank lines and lines starting with ';' are skipped everywhere, so they
					// never end a section and never become entries.
					if (line.Length == 0) continue;
					if (line.StartsWith(";")) continue;

					// The header must match the whole line exactly, with no trimming, so "[User
					// Info] " with a trailing space is not recognised. Because this test runs
					// before the end-of-section test, a repeat of the same header inside the
					// section is skipped and loading goes on.
					if (ss.Equals(line))
					{
						bLoad = true;
						continue;
					}

					if (bLoad)
					{
						// Any other bracketed line ends the section, so only the first block with
						// this name is collected. For example, "[User Info]", "Name=A", ";note",
						// "[General Setting]" yields just "Name=A".
						if (line.StartsWith("[") && line.EndsWith("]")) break;
						if (bLoad && line.Length > 0) lines.Add(line);
					}
				}

				// Returns false both when the header is absent and when it has no entries, so
				// callers never run a parser on an empty collection.
				if (lines.Count > 0)
					return true;
				else return false;
			}
			catch { return false; }
		}

		/// <summary>
		/// UserInfo情報を変換
		/// </summary>
		/// <param name="col"></param>
		private void GetUserInfo(ExCollection col)
		{
			for (int i = 0; i < col.Count; i++)
			{
				string l = (string)col[i];
				// Only the text between the first and second '=' is used as the value, so a value
				// that itself contains '=' is cut off. Lines without '=' and unknown keys are
				// ignored.
				string[] data = l.Split('=');

				if (data.Length >= 2)
				{
					data[0] = data[0].Trim();
					data[1] = data[1].Trim();

					if (data[0].Equals("ExpiryDate"))
					{
						// This placeholder marks a license with no end date.
						if (data[1] == "xxxx/xx/xx")
						{
							RemainderDays = int.MaxValue;
							ExpiryDate = DateTime.MaxValue;
						}
						else
						{
							// A date that DateTime.Parse rejects throws out to DecryptText's
							// catch, which returns -1 for the whole file.
							ExpiryDate = DateTime.Parse(data[1]);
							//残り日数を計算
							DateTime now = SuNtpClient.GetNow();
							// A zero-tick result from the time server is taken to mean no answer,
							// and the local clock is used instead.
							if (now.Ticks == 0)
								now = DateTime.Now;

							TimeSpan ts = ExpiryDate - now;
							// TimeSpan.Days truncates toward zero. An expiry 30 hours ahead gives
							// 1, and one 20 hours past gives 0, so Check sees a negative value
							// only once a full day has passed.
							RemainderDays = ts.Days;
						}
					}
					else if (data[0].Equals("Name"))
					{
						Name = data[1];
					}
					else if (data[0].Equals("Mail"))
					{
						Mail = data[1];
					}
					else if (data[0].Equals("Mac"))
					{
						// The value is a comma-separated list; each item is trimmed before it is
						// stored, so "aa-bb, cc-dd" gives two clean entries.
						string[] mac = data[1].Split(',');
						foreach (string b in mac)
						{
							MacAddresses.Add(b.Trim());
						}
					}
					else if (data[0].Equals("Company"))
					{
						string[] company = data[1].Split(',');
						foreach (string b in company)
						{
							Companies.Add(b.Trim());
						}
					}
				}
			}
		}

		/// <summary>
		/// 一般情報を変換
		/// </summary>
		/// <param name="col"></param>
		private void GetGeneralSetting(ExCollection col)
		{
			for (int i = 0; i < col.Count; i++)
			{
				string l = (string)col[i];
				string[] data = l.Split('=');

				if (data.Length >= 2)
				{
					data[0] = data[0].Trim();
					data[1] = data[1].Trim();

					// The key is matched exactly as spelled here, so a file must use the same
					// spelling.
					if (data[0].Equals("LisenceID"))
					{
						ID = m_common.ParseInt(data[1]);
					}
					else if (data[0].Equals("Products"))
					{
						// Each of the first seven characters is parsed on its own into one product
						// flag. A value shorter than seven characters adds nothing, which later
						// makes Check fall back to trial.
						if (data[1].Length >= 7)
						{
							//G-Talk
							for (int n = 0; n < 7; n++)
							{
								Products.Add((n + 1).ToString(), m_common.ParseBool(data[1].Substring(n, 1)));
							}
						}
					}
					else if (data[0].Equals("BlockType"))
					{
						BlockType = data[1];
					}
					else if (data[0].Equals("FreecodePattern"))
					{
						FreecodePattern = m_common.ParseIntFromBinary(data[1]);
					}
					else if (data[0].Equals("UniquecodePattern"))
					{
						UniquecodePattern = m_common.ParseIntFromBinary(data[1]);
					}
					else if (data[0].Equals("MultiTurnRight"))
					{
						MultiTurnRight = data[1];
					}
					else if (data[0].Equals("MultiTable"))
					{
						MultiTable = data[1];
					}

					// Recomputed after every key line, so the final value is true only when both
					// MultiTurnRight and MultiTable are non-empty once the section is fully read.
					MultipleDotcode = ((MultiTurnRight.Length <= 0) || (MultiTable.Length <= 0)) ? false : true;
				}
			}
		}

		/// <summary>
		/// ドットコード情報を変換
		/// 正規化値→絶対値
		/// </summary>
		/// <param name="col"></param>
		/// <param name="type"></param>
		private void GetDotcode(ExCollection col, int type)
		{
			// Collects Min/Max pairs in any order. A record is stored on the line that completes a
			// pair with Min not above Max, and then both flags reset for the next pair.
			bool bMin = false;
			bool bMax = false;
			long tMin = -1;
			long tMax = -1;
			for (int i = 0; i < col.Count; i++)
			{
				string l = (string)col[i];
				string[] data = l.Split('=');

				if (data.Length >= 2)
				{
					data[0] = data[0].Trim();
					data[1] = data[1].Trim();

					// Only the first Min and the first Max of each pending pair are taken. If a
					// pair has Min above Max, both flags stay set, so every later Min or Max line
					// in the section is ignored.
					if ((data[0].Equals("Min")) && (!bMin))
					{
						tMin = m_common.ParseLongFromBinary(data[1]);
						bMin = true;
					}
					if ((data[0].Equals("Max")) && (!bMax))
					{
						tMax = m_common.ParseLongFromBinary(data[1]);
						bMax = true;
					}

					if (bMax)
					{
						if ((bMin) && (tMin <= tMax))
						{
							// The ID continues the numbering across sections parsed earlier. With
							// two Free entries stored, the first Unique entry gets 2 + 0 + 1 = 3.
							int ID = 0;
							switch (type)
							{
								case 0: ID = FreeDotcodeLics.Count + 1; break;
								case 1: ID = FreeDotcodeLics.Count + UniqDotcodeLics.Count + 1; break;
								case 2: ID = FreeDotcodeLics.Count + UniqDotcodeLics.Count + XYADotcodeLics.Count + 1; break;
								case 3: ID = FreeDotcodeLics.Count + UniqDotcodeLics.Count + XYADotcodeLics.Count + XYBDotcodeLics.Count + 1; break;
							}
							DotcodeLicense c = new DotcodeLicense();
							c.ID = ID;
							c.TruthMin = tMin;
							c.TruthMax = tMax;
							switch (type)
							{
								case 0: FreeDotcodeLics.Add(c.GetKey(), c); break;
								case 1: UniqDotcodeLics.Add(c.GetKey(), c); break;
								case 2: XYADotcodeLics.Add(c.GetKey(), c); break;
								case 3: XYBDotcodeLics.Add(c.GetKey(), c); break;
							}

							bMax = bMin = false;
							tMax = tMin = -1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Dotcodeの相対値計算
		/// </summary>
		private void CalcRelativeCode()
		{
			//相対値計算のため、Minを0にずらす
			long min = 0;
			// Free ranges are packed from 0 upward, keeping each range's width. Truth 100–149
			// becomes 0–49, and the next range starts at 50.
			for (int i = 0; i < FreeDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)FreeDotcodeLics[i];
				if (c == null) continue;
				c.Min = min;
				c.Max = min + (c.TruthMax - c.TruthMin);
				min = c.Max + 1;
				FreeDotcodeLics.Set(i, c.GetKey(), c);
			}
			// Unique continues from where Free ended, so a truth range 300–309 after the example
			// above becomes 50–59; Free and Unique relative ranges never overlap.
			for (int i = 0; i < UniqDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)UniqDotcodeLics[i];
				if (c == null) continue;
				c.Min = min;
				c.Max = min + (c.TruthMax - c.TruthMin);
				min = c.Max + 1;
				UniqDotcodeLics.Set(i, c.GetKey(), c);
			}

			// XY-A restarts at 0, and XY-B below does the same, so their relative ranges can
			// coincide with each other and with Free/Unique.
			min = 0;
			for (int i = 0; i < XYADotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)XYADotcodeLics[i];
				if (c == null) continue;
				c.Min = min;
				c.Max = min + (c.TruthMax - c.TruthMin);
				min = c.Max + 1;
				XYADotcodeLics.Set(i, c.GetKey(), c);
			}

			min = 0;
			for (int i = 0; i < XYBDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)XYBDotcodeLics[i];
				if (c == null) continue;
				c.Min = min;
				c.Max = min + (c.TruthMax - c.TruthMin);
				min = c.Max + 1;
				XYBDotcodeLics.Set(i, c.GetKey(), c);
			}
		}

		/// <summary>
		/// ライセンスの内容が使用可能かチェック
		/// </summary>
		/// <returns></returns>
		public int Check()
		{
			try
			{
				//使用期間
				if (RemainderDays < 0)
				{
					Version = VERSION_EXPIRE;					//使用期限切れ
					string data = "RemainderDays = " + RemainderDays.ToString() + " , this means expirery date has passed.";
					m_log.LogWrite((int)LOGNO.G_LICENSE_EXPIRED, "Check()", data);
					return VERSION_EXPIRE;
				}

				//MacAddress
				ExCollection macAddresses = new ExCollection();
				m_common.GetMacAddress(ref macAddresses);
				bool m = false;
				for (int i = 0; i < MacAddresses.Count; i++)
				{
					if (m) break;
					string l = (string)MacAddresses[i];

					//Free Use
					if (l.Equals("FREE_CODE_GM"))
					{
						m = true;
						break;
					}

					// Both sides are lowercased, so MAC addresses match regardless of letter case.
					l = l.ToLower();
					for (int j = 0; j < macAddresses.Count; j++)
					{
						string macAddress = (string)macAddresses[j];
						macAddress = macAddress.ToLower();
						if (macAddress.Equals(l))
						{
							m = true;
							break;
						}
					}
				}

				if (!m)
				{
					//PCのMAC不一致
					string data = Version.ToString() + " is returnd, because serial code error occured.";
					m_log.LogWrite((int)LOGNO.G_LICENSE_SERIALCODE_ERROR, "Check()", data);
					Version = VERSION_TRIAL;					//Trial版
					return VERSION_TRIAL;
				}

				//PAC8の使用製品チェック
				bool b = false;
				// Passing needs at least one true product flag; an empty Products collection leads
				// to trial.
				for (int i = 0; i < Products.Count; i++)
				{
					if ((bool)Products[i])
					{
						b = true;
						break;
					}
				}
				if (!b)
				{
					//製品が未使用
					string data = Version.ToString() + " is returnd, because available products are not found.";
					m_log.LogWrite((int)LOGNO.G_LICENSE_PRODUCT_NOTFOUND, "Check()", data);
					Version = VERSION_TRIAL;					//Trial版
					return VERSION_TRIAL;
				}

				Version = VERSION_PRODUCT;						//製品版
				return VERSION_PRODUCT;
			}
			catch (Exception ex)
			{
				m_log.LogWrite((int)LOGNO.G_LICENSE_EXCEPTION_UNPROCESSED, "Check()", ex.Message);
				// Version is left as it was, and the finally block below still runs with that
				// value.
				return -1;
			}
			finally
			{
				//App起動Version情報でドットコードライセンスの初期化
				switch (Version)
				{
					case VERSION_TRIAL:		//体験版
					case VERSION_EXPIRE:	//体験版（使用期限切れ）
						FreecodePattern = 23130;
						UniquecodePattern = 23130;
						MultipleDotcode = false;
						MultiTurnRight = String.Empty;  //従来ブロックで左にTurnと組合せで使用するドットコードの最大値
						MultiTable = String.Empty;      //使用可能インク
						FreeDotcodeLics.Clear();		//体験用ライセンス
						DotcodeLicense c = new DotcodeLicense();
						c.ID = 1;
						c.Min = 0;
						c.Max = 255;
						c.TruthMin = 0;
						c.TruthMax = 255;
						UniqDotcodeLics.Clear();		//自社用ライセンス
						XYADotcodeLics.Clear();			//A面ライセンス
						XYBDotcodeLics.Clear();			//B面ライセンス
						break;
				}
			}
		}

		/// <summary>
		/// ライセンス情報文字列を返す
		/// </summary>
		/// <returns></returns>
		public StringBuilder Infomation()
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				switch (Version)
				{
					case VERSION_TRIAL:     //体験版
						string StartStr = "";
						string EndStr = "";
						// Language 1 selects the Japanese block of the reference file; any other
						// value selects the English one.
						if (Program.G_appSetting.Language == 1)
						{
							StartStr = "[StartJP]";
							EndStr = "[EndJP]";
						}
						else
						{
							StartStr = "[StartEng]";
							EndStr = "[EndEng]";
						}
						string strLicenseFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\_License\\_reference.ini";
						// The reference file is read as Shift-JIS. If it is missing, the exception
						// falls to the catch and an empty builder is returned.
						using (StreamReader sr = new StreamReader(strLicenseFilePath, Encoding.GetEncoding("Shift-JIS")))
						{
							bool bStrOutBool = false;
							string strBuffer;
							//ファイルの最後までループ
							while (sr.EndOfStream == false)
							{
								strBuffer = sr.ReadLine();	//ファイルから一行読み込む
								// Lines are copied only between an exact start-marker line and the
								// matching end-marker line; the markers themselves are not copied.
								if (strBuffer.Equals(StartStr))
								{
									bStrOutBool = true;
								}
								else if (bStrOutBool)
								{
									if (strBuffer.Equals(EndStr))
									{
										break;
									}
									else
									{
										sb.AppendLine(strBuffer);
									}
								}
							}
						}
						break;
					case VERSION_PRODUCT:   //製品版
					case VERSION_EXPIRE:    //体験版（使用期限切れ）
						//基本情報
						sb.AppendLine("FileName = " + FileName);	//ライセンスファイル名
						// MaxValue is the unlimited sentinel set by the constructor, Clear and
						// GetUserInfo.
						if (ExpiryDate == DateTime.MaxValue)
						{
							sb.AppendLine("ExpiryDate = ∞");
						}
						else
						{
							sb.AppendLine("ExpiryDate = " + ExpiryDate.ToLongDateString());
						}
						sb.AppendLine("Name = " + Name);	//名前（登録者）
						sb.AppendLine("Mail : " + Mail);	//E-Mail（登録者）

						//対象製品
						sb.Append("Products :");
						int productCount = 0;
						for (int i = 0; i < Products.Count; i++)
						{
							if ((bool)Products[i])
							{
								// productCount, not the index, decides the separator, so a list
								// that begins with a later product does not start with a comma.
								if (productCount > 0) sb.Append(",");

								switch (i)
								{
									case 0: sb.Append(" G-Talk"); break;				//0:Talk
									case 1: sb.Append(" G-Speak"); break;				//1:Speak
									case 2: sb.Append(" G-Talk3"); break;				//2:Talk3
									case 3: sb.Append(" PaperTouchPanel"); break;
								}
								productCount++;
							}
						}
						sb.AppendLine("");

						//ドットコード
						sb.AppendLine("BlockType : " + BlockType);
						if (MultipleDotcode)
						{
							sb.AppendLine("MultipleDotcode : Useble");
						}
						else
						{
							sb.AppendLine("MultipleDotcode : Unuseble");
						}
						sb.AppendLine("TurnRightValue : " + MultiTurnRight);
						sb.AppendLine("UsebleInk : " + MultiTable);
						sb.AppendLine("FreePattern = " + FreecodePattern.ToString() + ", UniquePattern = " + UniquecodePattern.ToString());

						//Free Active
						sb.Append("Free Active :");
						for (int i = 0; i < FreeDotcodeLics.Count; i++)
						{
							DotcodeLicense c = (DotcodeLicense)FreeDotcodeLics[i];
							if (c == null) continue;
							if (i > 0) sb.Append(",");
							// The setting chooses whether ranges are shown in renumbered form
							// (Min–Max) or as read from the file (TruthMin–TruthMax).
							if (Program.G_appSetting.IsRelativeDotcode)
							{
								sb.Append(" " + c.Min.ToString() + "-" + c.Max.ToString());
							}
							else
							{
								sb.Append(" " + c.TruthMin.ToString() + "-" + c.TruthMax.ToString());
							}
						}
						sb.AppendLine("");

						//Unique Active
						sb.Append("Unique Active :");
						for (int i = 0; i < UniqDotcodeLics.Count; i++)
						{
							DotcodeLicense c = (DotcodeLicense)UniqDotcodeLics[i];
							if (c == null) continue;
							if (i > 0) sb.Append(",");
							if (Program.G_appSetting.IsRelativeDotcode)
							{
								sb.Append(" " + c.Min.ToString() + "-" + c.Max.ToString());
							}
							else
							{
								sb.Append(" " + c.TruthMin.ToString() + "-" + c.TruthMax.ToString());
							}
						}
						sb.AppendLine("");

						//Unique XY-A
						sb.Append("Unique XY-A :");
						for (int i = 0; i < XYADotcodeLics.Count; i++)
						{
							DotcodeLicense c = (DotcodeLicense)XYADotcodeLics[i];
							if (c == null) continue;
							if (i > 0) sb.Append(",");
							if (Program.G_appSetting.IsRelativeDotcode)
							{
								sb.Append(" " + c.Min.ToString() + "-" + c.Max.ToString());
							}
							else
							{
								sb.Append(" " + c.TruthMin.ToString() + "-" + c.TruthMax.ToString());
							}
						}
						sb.AppendLine("");

						//Unique XY-B
						sb.Append("Unique XY-B :");
						for (int i = 0; i < XYBDotcodeLics.Count; i++)
						{
							DotcodeLicense c = (DotcodeLicense)XYBDotcodeLics[i];
							if (c == null) continue;
							if (i > 0) sb.Append(",");
							if (Program.G_appSetting.IsRelativeDotcode)
							{
								sb.Append(" " + c.Min.ToString() + "-" + c.Max.ToString());
							}
							else
							{
								sb.Append(" " + c.TruthMin.ToString() + "-" + c.TruthMax.ToString());
							}
						}
						sb.AppendLine("");
						break;
				}

				return sb;
			}
			catch
			{
				return new StringBuilder();
			}
		}

		/// <summary>
		/// 製品ライセンスが抑止されているか否か
		/// </summary>
		/// <param name="productID">■PAC8へのアクセスが存在する製品(Codeは以下のとおり):  0x01:G-Talk/0x02:G-Speak/0x04:G-Talk3/0x08:PaperTouchPanel</param>
		/// <returns></returns>
		public bool IsProductLicense(int productID)
		{
			try
			{
				// productID is used as a 1-based position in Products. Any exception from the
				// lookup or the cast, such as an ID beyond the stored entries, gives false.
				return (bool)Products[productID - 1];
			}
			catch { return false; }
		}

		/// <summary>
		/// OpenLicense
		/// </summary>
		/// <returns></returns>
		public bool OpenLicense()
		{
			try
			{
				int st = -1;
				// Repeats until a license is loaded and checked, or the user cancels the dialog.
				while (true)
				{
					//ダイアログ
					if (AutoCheck)
					{
						LicenseSeleForm f = new LicenseSeleForm();
						f.FolderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\_License";
						f.AutoCheck = AutoCheck;
						if (f.ShowDialog() == DialogResult.OK)
						{
							FileName = f.FileName;
							AutoCheck = f.AutoCheck;
						}
						else
						{
							// Cancelling ends with an empty FileName and still returns true, so
							// the caller continues in trial mode.
							m_log.LogWrite((int)LOGNO.G_LICENSE_CANCEL_SELECTLICENSE, "OpenLicense()", "Cansel is clicked. Authoringtool is booted as trial version.");
							FileName = "";
							AutoCheck = true;
							return true;
						}
					}

					//ファイル
					if (FileName.Length <= 0)
					{
						// An empty name sets AutoCheck back to true so that the next pass shows
						// the dialog again.
						m_log.LogWrite((int)LOGNO.G_LICENSE_NOTSELECT_TARGETFILE, "OpenLicense()", "Lic file is not selected, because FileName = " + FileName + ".");
						FileName = "";
						AutoCheck = true;
						continue;
					}

					//暗号解除
					st = DecryptText();
					if (DecryptText() != 0)
					{
						m_log.LogWrite((int)LOGNO.G_LICENSE_FAILED_ANALYZE_LICENSE, "OpenLicense()", "DecryptText returns " + st.ToString() + ".");
						Program.G_appSetting.DisplayLicense();
						FileName = "";
						AutoCheck = true;
						continue;
					}

					//Versionチェック
					st = Check();
					if (st != 0) break;

					//Version確認結果が体験版であれば
					FileName = "";
					AutoCheck = true;
				}

				//Appの設定標準化
				AutoCheck = false;
				Program.G_appSetting.SaveData();

				return true;
			}
			catch { return false; }
		}

		/// <summary>
		/// 真値ドットコードを取得
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public int GetTruthCodeType(long dotcode)
		{
			// Compares against the renumbered Min/Max ranges. Free and Unique both return 1,
			// because they share one numbering and cannot overlap.
			for (int i = 0; i < FreeDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)FreeDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					return 1;
				}
			}
			for (int i = 0; i < UniqDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)UniqDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					return 1;
				}
			}

			// XY-A is searched before XY-B, so a relative value inside both returns 2; -1 means no
			// range holds the value.
			for (int i = 0; i < XYADotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)XYADotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					return 2;
				}
			}

			for (int i = 0; i < XYBDotcodeLics.Count; i++)
			{
				DotcodeLicense c = (DotcodeLicense)XYBDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					return 3;
				}
			}

			return -1;
		}

		/// <summary>
		/// 真値ドットコードを取得
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public long GetTruthDotCode(int codeType, long dotcode)
		{
			bool b = false;
			long value = -1;
			// codeType 1 searches Free then Unique, 2 searches XY-A, 3 searches XY-B, and any
			// other type returns dotcode unchanged. A value outside every range gives -1.
			if (codeType == 1)
			{
				for (int i = 0; i < FreeDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)FreeDotcodeLics[i];
					if (c == null) continue;
					if (c.Min <= dotcode && c.Max >= dotcode)
					{
						value = c.CalcTruthDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;

				for (int i = 0; i < UniqDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)UniqDotcodeLics[i];
					if (c == null) continue;
					if (c.Min <= dotcode && c.Max >= dotcode)
					{
						value = c.CalcTruthDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;
			}
			else if (codeType == 2)
			{
				for (int i = 0; i < XYADotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)XYADotcodeLics[i];
					if (c == null) continue;
					if (c.Min <= dotcode && c.Max >= dotcode)
					{
						value = c.CalcTruthDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;
			}
			else if (codeType == 3)
			{
				for (int i = 0; i < XYBDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)XYBDotcodeLics[i];
					if (c == null) continue;
					if (c.Min <= dotcode && c.Max >= dotcode)
					{
						value = c.CalcTruthDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;
			}
			else
			{
				value = dotcode;
				b = true;
			}

			return value;
		}

		/// <summary>
		/// 相対値ドットコードを取得
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public long GetRelativeDotCode(int codeType, long dotcode)
		{
			bool b = false;
			long value = -1;
			if (codeType == 1)
			{
				for (int i = 0; i < FreeDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)FreeDotcodeLics[i];
					if (c == null) continue;
					// The mirror of GetTruthDotCode: it matches on the file (truth) ranges and
					// converts to the renumbered value.
					if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
					{
						value = c.CalcRelativeDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;

				for (int i = 0; i < UniqDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)UniqDotcodeLics[i];
					if (c == null) continue;
					if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
					{
						value = c.CalcRelativeDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;
			}
			else if (codeType == 2)
			{
				for (int i = 0; i < XYADotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)XYADotcodeLics[i];
					if (c == null) continue;
					if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
					{
						value = c.CalcRelativeDotcode(dotcode);
						b = true;
						break;
					}
				}
				if (b) return value;
			}
			else if (codeType == 3)
			{
				for (int i = 0; i < XYBDotcodeLics.Count; i++)
				{
					DotcodeLicense c = (DotcodeLicense)XYBDotcodeLics[i];
					if (c == null) continue;
					if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
					{
						value = c.CalcRelativeDotcode(dotcode);
						b = true;
						break;
					}
				}
			}
			else
			{
				value = dotcode;
				b = true;
			}

			if (b) return value;				//見つかった
			return value;						//見つからなかった
		}

		/// <summary>
		/// 指定した相対値ドットコード範囲にかかるライセンス情報を取得
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public DotcodeLicense GetLicenseFromRelativeDotcode(long dotcode)
		{
			// Returns the first record whose relative range holds dotcode, searching Free, Unique,
			// XY-A, XY-B in turn. Because XY-A and XY-B both start at 0, an overlapping value
			// resolves to the XY-A record.
			DotcodeLicense c = null;
			for (int i = 0; i < FreeDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)FreeDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					break;
				}
				// Resetting c after each miss keeps a non-matching record from being returned when
				// the loop ends without a match.
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < UniqDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)UniqDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < XYADotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)XYADotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < XYBDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)XYBDotcodeLics[i];
				if (c == null) continue;
				if (c.Min <= dotcode && c.Max >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			return null;		//目的の値なし
		}

		/// <summary>
		/// 指定した真値ドットコード範囲にかかるライセンス情報を取得
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public DotcodeLicense GetLicenseFromTruthDotcode(long dotcode)
		{
			// Same search as GetLicenseFromRelativeDotcode but against TruthMin/TruthMax, so the
			// result depends on the ranges as read from the file.
			DotcodeLicense c = null;
			for (int i = 0; i < FreeDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)FreeDotcodeLics[i];
				if (c == null) continue;
				if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < UniqDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)UniqDotcodeLics[i];
				if (c == null) continue;
				if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < XYADotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)XYADotcodeLics[i];
				if (c == null) continue;
				if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			for (int i = 0; i < XYBDotcodeLics.Count; i++)
			{
				c = (DotcodeLicense)XYBDotcodeLics[i];
				if (c == null) continue;
				if (c.TruthMin <= dotcode && c.TruthMax >= dotcode)
				{
					break;
				}
				c = null;
			}
			if (c != null) return c;

			return null;		//目的の値なし
		}
	}
}
