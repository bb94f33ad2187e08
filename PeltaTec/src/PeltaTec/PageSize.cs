/*
 * Describes one paper size for print ranges and preview, carrying its width and height in both
 * millimetres and inches. The two unit pairs are separate fields, so nothing here keeps them in
 * step with each other.
 */
using System.Windows.Forms;

namespace PeltaTec
{
	/// <summary>
	/// 印刷範囲/プレビューの用紙サイズ
	/// </summary>
	public class PageSize
	{
		/// <summary>画面表示用名称</summary>
		public string Name;
		/// <summary>幅(mm)</summary>
		public double Wmm;
		/// <summary>高さ(mm)</summary>
		public double Hmm;
		/// <summary>幅(inch)</summary>
		public double Win;
		/// <summary>高さ(inch)</summary>
		public double Hin;
		/// <summary>デフォルト指定</summary>
		public int Default;
		/// <summary>未指定時の設定</summary>
		public int NotSet;

		public PageSize()
		{
			Name = "";
			Wmm = 0;
			Hmm = 0;
			Win = 0;
			Hin = 0;
			Default = 0;
			NotSet = 0;
		}
	}
}
