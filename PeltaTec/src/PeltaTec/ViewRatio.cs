/*
 * Holds one display or print scale as a caption and a multiplier; the ratio starts at zero until
 * it is assigned.
 */
namespace PeltaTec
{
	/// <summary>
	/// 表示/印刷の縮尺
	/// </summary>
	public class ViewRatio
	{
		/// <summary>画面表示用文字列</summary>
		public string Caption;
		/// <summary>倍率</summary>
		public double Ratio;
		/// <summary>デフォルト指定</summary>
		public int Default;

		public ViewRatio()
		{
			Caption = "";
			Ratio = 0;
			Default = 0;
		}
	}
}
