/*
 * Pairs a page-size key with the file name to generate for that page; both start as empty strings.
 */
namespace PeltaTec
{
	/// <summary>
	/// 明示設定Tiffのクラス
	/// </summary>
	public class GenerateTiff
	{
		/// <summary>ページサイズのキー</summary>
		public string PageKey;
		/// <summary>生成ファイル名称</summary>
		public string FileName;

		public GenerateTiff()
		{
			PageKey = "";
			FileName = "";
		}
	}
}
