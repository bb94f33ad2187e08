/*
 * Pairs a DPI value with the caption shown for it and a default flag, all starting empty or zero.
 */
namespace PeltaTec
{
	/// <summary>
	/// DPIと画面表示用文字列を管理するクラス
	/// </summary>
	public class TiffDpi
	{
		/// <summary>表示用名称</summary>
		public string Caption;
		/// <summary>DPI値</summary>
		public int Value;
		/// <summary>デフォルト指定</summary>
		public int Default;

		public TiffDpi()
		{
			Caption = "";
			Value = 0;
			Default = 0;
		}
    }
}
