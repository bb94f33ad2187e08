/*
 * Holds one unit choice as an internal name, a display string and a format string, with a default
 * flag; all fields start empty or zero.
 */
namespace PeltaTec
{
	public class PageUnit
	{
		/// <summary>システム内部名称</summary>
		public string Name;
		/// <summary>表示用文字列</summary>
		public string DispStr;
		/// <summary>単位書式文字列</summary>
		public string FormatStr;
		/// <summary>デフォルト設定</summary>
		public int Default;

		public PageUnit()
		{
			Name = "";
			DispStr = "";
			FormatStr = "";
			Default = 0;
		}
	}
}
