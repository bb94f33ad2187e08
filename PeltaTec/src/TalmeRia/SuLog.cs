/*
 * Appends timestamped lines to a text file whose path comes from the constructor or Init. Each
 * LogWrite call opens the file in append mode with Shift-JIS encoding, writes one line and closes
 * it, so no handle stays open between calls. Any exception while formatting or writing is
 * swallowed, and that line is lost.
 */
using System;
using System.IO;
using System.Text;

namespace TalmeRia
{
    /// <summary>
    /// ログ管理のクラス
    /// </summary>
    public class SuLog
    {
		private string logPath = "";

        /// <summary>
        /// ログファイルのパス
        /// </summary>
        public string LogPath
        {
            get { return logPath; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SuLog()
        {
   			logPath = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SuLog( string path )
        {
            Init(path);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SuLog()
        {
        }

        /// <summary>
        /// 初期化 path:出力先のログファイルのパス
        /// </summary>
        public bool Init( string path )
        {
			logPath = path;
            return true;
        }

		// ログの記録
		public void LogWrite( int id, string title, string message )
		{
            try {
				// 先頭文字列作成 時刻-ID-
				string firstStr = DateTime.Now.ToString("HH:mm:ss, ") + "ID=" + String.Format("{0:D4}", id) + ", " + title + "\t" + message ;

                // Example: id 7, title "Save" and message "ok" at 9:05:03 give the line "09:05:03,
                // ID=0007, Save<TAB>ok"; D4 pads the id to at least four digits. With the empty
                // path left by the parameterless constructor, this constructor throws and nothing
                // is written.
                StreamWriter sw = new StreamWriter(logPath, true, Encoding.GetEncoding("shift-jis"));

				// ファイルに文字列を書き込む
				sw.WriteLine( firstStr );
	        
				// 作成したStreamWriterを閉じる
				sw.Close();
            } catch {}
		}

    }
}
