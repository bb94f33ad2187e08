/*
 * A key/value pair whose ToString gives "key,value".
 */
namespace TalmeRia
{
    /// <summary>
    /// 管理LicenseBox顯示結果 -> 資料型態物件
    /// </summary>
    public class ExCollectionItem
	{
		public string Key;
		public object Value;

        public ExCollectionItem(string Key, object Value)
		{
			this.Key = Key; this.Value = Value;
		}

        public override string ToString()
		{
			return string.Format("{0},{1}", Key, Value);
		}
    }
}
