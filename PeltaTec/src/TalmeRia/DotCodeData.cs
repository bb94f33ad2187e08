/*
 * Holds one dot code entry: its code type, stored code, a true code taken from the user license,
 * an action type, and sound file names keyed by mode number. AddData brings sound files into the
 * project sound folder built from PrjPath, PrjName and PrjSoundDir, so those three setters must be
 * called first. GetKey and SetFromKey turn the type and code into a string key and back. The two
 * GetOutName methods derive output folder and file names for one mode from TruthDotCode and the
 * application pattern code.
 */
using System;
using System.IO;
using PeltaTec;

namespace TalmeRia
{
    public class DotCodeData
    {
        #region [内部変数]
        public Int64 DotCode;
        #endregion
        #region [内部変数]
        /// <summary>
        /// Result of UserLicense.GetTruthDotCode for CodeType and DotCode; the two-argument and key
        /// constructors, SetFromKey and Copy keep it in step, but assigning DotCode directly does
        /// not.
        /// </summary>
        public Int64 TruthDotCode;
        #endregion
		#region [内部変数]
        public Int32 CodeType;
        #endregion
        #region [内部変数]
        public Int32 ActionType;
		#endregion
        #region [内部変数]
        /// <summary>
        /// Sound file names keyed by the mode number as a string; AddData stores only bare file
        /// names and the GetOutName methods read them by mode.
        /// </summary>
        private ExCollection m_data;
        #endregion
		#region [内部変数]
		/// <summary>
		/// These three project fields are joined with backslashes into the sound folder path and
		/// can only be set through the write-only properties below.
		/// </summary>
		private String m_prjName;			//UNICODE名称
        #endregion
        #region [内部変数]
        private String m_prjPath;			//プロジェクトパス
        #endregion
        #region [内部変数]
        private String m_prjSoundDir;		//サウンドフォルダ名

        #endregion

        #region [コンストラクタ]
        public DotCodeData()
        {
            this.CodeType = 0;
            this.DotCode = 0;
            this.TruthDotCode = 0;
            this.ActionType = 0;
            this.m_data = new ExCollection();
        }

        public DotCodeData(Int32 codeType, Int64 dotcode)
            : this()
        {
            this.CodeType = codeType;
            this.DotCode = dotcode;
            this.TruthDotCode = Program.G_appSetting.UserLicense.GetTruthDotCode(codeType, dotcode);
        }

        public DotCodeData(String key)
            : this()
        {
            this.SetFromKey(key);
        }
        #endregion
        #region [メソッド]

        #region [設定]
        public Boolean AddData(Int32 num,String dat)
        {
            // An empty name skips all file checks and copying and is stored as an empty entry.
            if (dat.Length > 0)
            {
                // A name without a path separator is taken as a file already in the project sound
                // folder and must exist there.
                if (dat.IndexOfAny(new[] { '\\', '/' }) < 0)
                {
                    dat = m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir + "\\" + dat;
                    if (!File.Exists(dat))
                    {
                        return false;
                    }
                }
               
                else
                {
                    if (!File.Exists(dat))
                    {
                        return false;
                    }
                    // A file of the same name already in the sound folder means the copy gets a
                    // numbered name: for voice.wav the loop first tests the source itself, then
                    // voice1.wav, voice2.wav and so on, taking the first free one and giving up
                    // with false after 1000 tries.
                    if (File.Exists(m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir + "\\" + Path.GetFileName(dat)))
                    {
                        Int32 cnt = 0;
                        String chgDat = dat;
                        while (File.Exists(chgDat))
                        {
                            cnt++;
                            if (cnt > 1000)
                            {
                                return false;
                            }
                            chgDat = m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir + "\\" + Path.GetFileNameWithoutExtension(dat) + cnt.ToString() + Path.GetExtension(dat);
                        }
                        File.Copy(dat, chgDat, false);
                        dat = chgDat;
                    }
                    else
                    {
                        // The sound folder is created on the first copy; File.Copy is called with
                        // overwrite false, and any exception it raises leaves AddData unhandled.
                        if(!Directory.Exists(m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir))
                        {
                            Directory.CreateDirectory(m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir);
                        }
                        File.Copy(dat, m_prjPath + "\\" + m_prjName + "\\" + m_prjSoundDir + "\\" + Path.GetFileName(dat), false);
                    }
                }
                // Only the bare name is kept, so every stored entry resolves against the project
                // sound folder.
                dat = Path.GetFileName(dat);
           }
            m_data.Add(num.ToString(), dat);
			return true;
        }

        /// <summary>
        /// データクリア
        /// </summary>
        public void clearData()
        {
            m_data.Clear();
        }

        public String GetKey()
        {
            // Key is the code type followed by DotCode padded to at least six digits, e.g. type 1
            // and code 42 give "1000042"; SetFromKey reads it back assuming a one-character type.
            return CodeType.ToString() + DotCode.ToString("000000");
        }

        public void SetFromKey(String key)
        {
            Common cmn = new Common();
            // The first character is the type and the rest the code; an empty key makes Substring
            // throw.
            CodeType = cmn.ParseInt(key.Substring(0, 1));
            DotCode = cmn.ParseLong(key.Substring(1, key.Length - 1));
            TruthDotCode = Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
        }

        /// <summary>
        /// Copies the code fields and rebuilds m_data from the source items as strings; the project
        /// path fields are not copied.
        /// </summary>
        public void Copy(DotCodeData source)
        {
            DotCode = source.DotCode;
            TruthDotCode = source.TruthDotCode;
            CodeType = source.CodeType;
            ActionType = source.ActionType;
            m_data.Clear();
            foreach (ExCollectionItem DATA in source.m_data)
            {
                m_data.Add(DATA.Key, DATA.Value.ToString());
            }

        }
        #endregion

        #region [取得]
		/// <summary>
		/// Returns 0 on success, -1 when the mode's file name is empty, and -2 when no pattern code
		/// is available or any exception occurs.
		/// </summary>
		public int GetOutName_GTalk(ref string folder,ref string file,ref string extension,int mode)
		{
			try
			{
				folder = "";
				file = "";
				string orgFile = (string)m_data[mode.ToString()];
				if (orgFile.Length <= 0)
				{
					return -1;
				}
				extension = Path.GetExtension(orgFile);
				extension = extension.ToLower();
				Int64 bookCode = TruthDotCode;
				Int64 bookSerDec = 0;
				Int64 bookNoDec = 0;
				if(bookCode > 0)
				{
					// The true code splits into a book number (code / 128) and a serial within it
					// (code % 128), e.g. 300 gives book 2, serial 44 and file DS044 plus the
					// lower-cased extension; a code of zero or below leaves both at 0.
					bookNoDec = bookCode / 128;
					bookSerDec = bookCode % 128;
				}
				file = "DS" + bookSerDec.ToString("000") + extension;
				Int64 patternCode = Program.G_appSetting.GetPatternCode();
				if (patternCode < 0)
				{
					return -2;
				}
				
				// Folder is D, the pattern code padded to five digits, then the book number padded
				// to seven, e.g. pattern 12 and book 2 give D000120000002.
				folder = "D" + patternCode.ToString("00000") + bookNoDec.ToString("0000000");
                // Modes 2 to 9 add a digit suffix and 10 to 35 map to letters A to Z (mode 12
                // gives _C); other modes, including 1, add nothing.
                if (mode >= 2
                    && mode <= 9)
                {
                    folder +=  "_" + mode.ToString(); 
                }          
                else if (mode >= 10
                    && mode <= 35)
                {
                    char fname = 'A';
                    int tmp = fname + (mode - 10);
                    fname = (char)tmp;
                    folder += "_" + fname;
                }
                
                return 0;
			}
			catch
			{
				return -2;
			}
		}

		/// <summary>
		/// Builds a three-level folder of machine, mode and dot parts plus an .mp3 file name; the
		/// passed book code goes through the license with type 1 first. Returns 0, -1 for an empty
		/// file name or an out-of-range true code, or -2 on any exception; extension is still set
		/// from the source though the file name always ends in .mp3.
		/// </summary>
		public int GetOutName_GTalk3(ref string folder, ref string file, ref string extension, int mode,long bookcode)
		{
			try
			{
				folder = "";
				file = "";
				string orgFile = (string)m_data[mode.ToString()];
				if (orgFile.Length <= 0)
				{
					return -1;
				}
				extension = Path.GetExtension(orgFile);
				extension = extension.ToLower();
				// Machine part is B plus the pattern code in upper-case hex padded to four digits,
				// e.g. 255 gives B00FF.
				String machineCode = "B" + Convert.ToString(Program.G_appSetting.GetPatternCode(), 16).PadLeft(4, '0').ToUpper();                        
				
				bookcode = Program.G_appSetting.UserLicense.GetTruthDotCode(1, bookcode);
				// Book part is the converted book code in upper-case hex padded to eight digits,
				// e.g. 1000 gives 000003E8.
				String bookCode = Convert.ToString(bookcode, 16).PadLeft(8, '0').ToUpper();            
                String modeCode = "M" + (mode - 1).ToString("00").ToUpper();     //モード2を、M01として書き出す
                Int64 dotCode = TruthDotCode;
                String dotCodeStr = String.Empty;
                // Codes 1 to 65535 give D plus code / 128 as three digits (300 gives D002); 0 and
                // 65536 to 1073740799 give D000; 1073740800 to 1073741823 give C plus the offset
                // from 1073740800 divided by 128 (1073740900 gives C000); anything else, such as a
                // negative code, returns -1.
                if (dotCode >= 1 && dotCode <= 65535)
                {
                    dotCodeStr = ("D" + (((dotCode & 65535)
                            / 128).ToString("000"))).ToUpper();
                }
                else if (dotCode >= 65536 && dotCode <= 1073740799 || dotCode == 0)
                {
                    dotCodeStr = "D000";
                }
				else if(dotCode >= 1073740800 && dotCode <= 1073741823)
                {
                    dotCodeStr = ("C" + ((dotCode - 1073740800 & 65535) / 128).ToString("000")).ToUpper();
                }
				else
				{
					return -1;
				}
				folder = machineCode + bookCode + "\\"  + modeCode + "\\" + dotCodeStr;
				
				dotCode = TruthDotCode;
				// The file number is the low 16 bits of the code modulo 128, e.g. 300 gives
				// DS044.mp3, while the middle range always gets DS000.mp3.
				if (dotCode >= 65536 && dotCode <= 1073740799)
				{
					file = "DS000.mp3";
				}
				else
				{
                    file = ("DS" + ((dotCode & 65535) % 128).ToString("000")).ToUpper() + ".mp3";					
				}

				return 0;
			}
			catch
			{
				return -2;
			}
		}

        #endregion

        #region プロパティ
        /// <summary>
        /// Exposes the live collection rather than a copy; DotcodeManager.Save iterates it
        /// directly.
        /// </summary>
        public ExCollection Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// Write-only; must be set before AddData resolves names, as DotcodeManager.Read does.
        /// </summary>
        public String PrjName 
        { 
            set { m_prjName = value; } 
        }
        public String PrjPath
        {
            set { m_prjPath = value; }
        }
        public String PrjSoundDir
        {
            set { m_prjSoundDir = value; }
        }

        #endregion
    
        #endregion
    }
}
