/*
 * Holds one selectable page-generation count, pairing a display caption with its per-unit page
 * count and a default flag, all starting empty or zero.
 */
namespace PeltaTec
{
	/// <summary>
	/// ページ生成数のクラス
	/// </summary>
	public class GenePage
	{
        /// <summary>表示用名称</summary>
        public string Caption;
		///<summary>単位ページ数</summary>
		public int Value;
		/// <summary>デフォルト指定</summary>
		public int Default;

		public GenePage()
		{
			Caption = "";
			Value = 0;
			Default = 0;
		}
    }
}
