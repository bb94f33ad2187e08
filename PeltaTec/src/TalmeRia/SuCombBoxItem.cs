/*
 * Holds one selectable entry: an id, a display name, a default flag and a value kept both as a
 * long and as a string. All of these are fixed at construction and only read through getters.
 * ToString returns just the name, so a list control that shows items through ToString displays the
 * name while callers read ID, ValueInt or ValueStr.
 */
namespace TalmeRia
{
    /// <summary>
    /// 値+文字列を格納するクラス
    /// </summary>
    public class SuCombBoxItem
    {
        // Default
        private bool m_default;

		// 内部で使用するのはintだけどlongにキャストしても問題ないように、
		// 戻り値はlongにしている（スプシに記述する場合はlongの数値型を使用する）
		private long m_valueInt;
	
		// メンバ変数
        private long	m_id = -1;
        private string	m_name = "";
        private string	m_valueStr = "";

        /// <summary>
        /// id
        /// </summary>
		public long ID	{ get { return m_id; } }

        /// <summary>
        /// Default
        /// </summary>
        public bool Default { get { return m_default; } }

        /// <summary>
        /// value int
        /// </summary>
		public long ValueInt { get { return m_valueInt; } }

        /// <summary>
        /// value string
        /// </summary>
		public string ValueStr { get { return m_valueStr; } }


        // コンストラクタ
        public SuCombBoxItem()
        {
			m_id		= -1;
			m_default	= false;
			m_name		= "";
			m_valueInt	= 0;
			m_valueStr	= "";
        }

        public SuCombBoxItem( long id, string name, int def, long valueInt, string valueStr )
        {
			m_id		= id;
            // Only def equal to 1 marks the item as default; 0, 2 or any other value gives false.
            m_default   = (def == 1) ? true : false;
			m_name		= name;
			m_valueInt	= valueInt;
			m_valueStr	= valueStr;
        }

        // デストラクタ
        ~SuCombBoxItem()
		{
		}


        // 表示を行う
        public override string ToString()
        {
			return m_name;
		}
	}
}
