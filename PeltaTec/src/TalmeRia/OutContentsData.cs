/*
 * Describes one output item: a mode, a dot code with its license-derived true code (always taken
 * as type 1), and source and destination file paths, keyed by the six-digit code followed by the
 * three-digit mode.
 */
using System;
using PeltaTec;

namespace TalmeRia
{
	public class OutContentsData
	{
		#region [内部変数]
		public Int32 Mode;
		#endregion
        #region [内部変数]
        public Int64 Dotcode;
        #endregion
        #region [内部変数]
        public Int64 TruthDotcode;
        #endregion
		#region [内部変数]
		public String SoceFile;
        #endregion
		#region [内部変数]
		public String DestFile;

        #endregion
		#region [コンストラクタ]
		public OutContentsData()
		{
			Mode = 0;
			Dotcode = 0;
			TruthDotcode = 0;
			SoceFile = "";
			DestFile = "";
		}
		public OutContentsData( Int32 mode , Int64 dotcode , String soce , String dest )
			:this()
		{
			Mode = mode;
			Dotcode = dotcode;
			TruthDotcode = Program.G_appSetting.UserLicense.GetTruthDotCode(1, dotcode);
			SoceFile = soce;
			DestFile = dest;
		}
		#endregion
		#region [メソッド]

        #region [取得]
        public String GetKey()
		{
			// E.g. code 42 and mode 2 give "000042002"; GetSortKey returns the same string.
			return Dotcode.ToString("000000") + Mode.ToString("000");
		}
		public string GetSortKey()
		{
			return Dotcode.ToString("000000") + Mode.ToString("000");
		}
		#endregion

		#endregion
	}
}
