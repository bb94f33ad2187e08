/*
 * Keeps DotCodeData entries in an ExCollection keyed by each entry's GetKey, writes them to XML
 * and reads them back. Read hands the project path fields to each entry before adding its sound
 * data, so PrjName, PrjPath and PrjSoundDir must be set before Read. Adding, updating and deleting
 * set the application edit flag; Clear does not. Save, Read and the add, update and delete methods
 * catch exceptions and return false instead.
 */
using System;
using System.Xml;
using PeltaTec;

namespace TalmeRia
{
    public class DotcodeManager
    {
        #region [定数]
        private const int STATUS_MAX = 2;
        #endregion
        #region [定数]
        private const int CODETYPE_MAX = 2;
        #endregion

		#region [列挙型]
		public enum LinkType
		{
			NONE = 0
			, NORMAL
			, MODECHANGE
			, RECORD
		};
		#endregion

        #region [定数]
        private const int DRAWTYPE_MAX = 2;
        #endregion

        #region [内部変数]
        /// <summary>
        /// Entries keyed by DotCodeData.GetKey; Save and GetDotcode(int) also reach them by
        /// position.
        /// </summary>
        private ExCollection m_dotCodeCol;
        #endregion
        #region [内部変数]
        private string m_prjName;			//UNICODE名称
        #endregion
        #region [内部変数]
        private string m_prjPath;			//プロジェクトパス
        #endregion
        #region [内部変数]
        private string m_prjSoundDir;		//サウンドフォルダ名

        #endregion

        #region [コンストラクタ]
        public DotcodeManager()
        {
            m_dotCodeCol = new ExCollection();
        }
        #endregion
        #region [メソッド]

        #region [ファイル関連]
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public Boolean Save(XmlWriter xml)
        {
            try
            {
                Int32 cnt;

                // Writes one DotCodeData element per entry with DotCode, CodeType, ActionType and
                // one DataN element per data item, N being the mode key; TruthDotCode is not
                // written and is recomputed on Read.
                xml.WriteStartElement("DotcodeManager");
                
                for (cnt = 0; cnt < m_dotCodeCol.Count; cnt++)
                {
                    DotCodeData dd = (DotCodeData)m_dotCodeCol[cnt];
                    // Null entries are skipped rather than written as empty elements.
                    if (dd == null)
                    {
                        continue;
                    }
                    xml.WriteStartElement("DotCodeData");
                    xml.WriteStartElement("DotCode"); xml.WriteValue(dd.DotCode.ToString()); xml.WriteEndElement();
                    xml.WriteStartElement("CodeType"); xml.WriteValue(dd.CodeType.ToString()); xml.WriteEndElement();
                    xml.WriteStartElement("ActionType"); xml.WriteValue(dd.ActionType.ToString()); xml.WriteEndElement();
                    foreach (ExCollectionItem d in dd.Data)
                    {
                        xml.WriteStartElement("Data" + d.Key.ToString()); xml.WriteValue(d.Value.ToString()); xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Boolean Read(XmlNodeList list)
        {
            // An exception partway through returns false but leaves the entries already added in
            // place.
            try
            {
                Common cmn = new Common();
                if (list == null)
                {
                    return false;
                }
                // Only the first node of the list is used, and its children are the DotCodeData
                // elements; if the list is empty this access fails and Read returns false.
                foreach (XmlNode node in list[0].ChildNodes)
                {
                    DotCodeData dd = new DotCodeData();
                    // Project fields go in first because AddData needs them to find and copy sound
                    // files.
                    dd.PrjName = m_prjName;
                    dd.PrjPath = m_prjPath;
                    dd.PrjSoundDir = m_prjSoundDir;
                    dd.CodeType = cmn.ParseInt(node.SelectSingleNode("CodeType").InnerText);
                    dd.DotCode = cmn.ParseLong(node.SelectSingleNode("DotCode").InnerText);
                    dd.TruthDotCode = Program.G_appSetting.UserLicense.GetTruthDotCode(dd.CodeType, dd.DotCode);
                    dd.ActionType = cmn.ParseInt(node.SelectSingleNode("ActionType").InnerText);
                    // Modes 1 to 99 are probed and a DataN element is read only when exactly one
                    // exists; a false from AddData, such as for a missing file, is ignored, so the
                    // entry is still added without that mode.
                    for (Int32 cnt = 1; cnt <= 99; cnt++)
                    {
                        if (node.SelectNodes("Data" + cnt.ToString()).Count == 1)
                        {
                            dd.AddData(cnt,node.SelectSingleNode("Data" + cnt.ToString()).InnerText);
                        }
                    }
                    // An entry whose key already exists is dropped without error, and each
                    // successful add sets the edit flag, so reading marks the project as edited.
                    DotcodeAdd(dd);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region [設定]
        public Int32 GetDotcodeNum()
        {
            return m_dotCodeCol.Count;
        }
        public DotCodeData GetDotcode(String key)
        {
            // Returns null on an empty collection; otherwise the lookup result comes straight from
            // ExCollection.
            if (m_dotCodeCol.Count <= 0)
            {
                return null;
            }
           return (DotCodeData)m_dotCodeCol[key];
        }
        public DotCodeData GetDotcode(Int32 index)
        {
            if (m_dotCodeCol.Count <= 0)
            {
                return null;
            }
            return (DotCodeData)m_dotCodeCol[index];
        }
        /// <summary>
        /// Removes and reinserts at the same position so the entry keeps its place while its key
        /// may change; any exception from the lookup, removal or insert returns false.
        /// </summary>
        public Boolean DotcodeUpdate(String oldKey,DotCodeData dd)
        {
            try
            {
                Int32 pos = m_dotCodeCol.GetIndex(oldKey);
                m_dotCodeCol.RemoveAt(pos);
                m_dotCodeCol.Insert(pos, dd.GetKey(), dd);
				Program.G_appSetting.IsEdit = true;
                return true;
            }
            catch
            {
                return false;
            }
      	}
        public Boolean DotcodeAdd(DotCodeData dotcode)
        {
            try
            {
				Boolean isOver = false;
				// Linear scan over existing keys, so a duplicate type and code is refused with
				// false before Add.
				for(int i = 0;i < m_dotCodeCol.Count;i++)
				{
					DotCodeData DD = (DotCodeData)m_dotCodeCol[i];
					if(DD == null) continue;
					if(dotcode.GetKey() == DD.GetKey())
					{
						isOver = true;
						break;
					}
				}
                if(isOver == true) return false;
				
                m_dotCodeCol.Add(dotcode.GetKey(), dotcode);
				Program.G_appSetting.IsEdit = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Boolean DotcodeDel(String key)
        {
            try
            {
                // Finds the position by key, then removes by that index.
                Int32 index = m_dotCodeCol.GetIndex(key);
                m_dotCodeCol.Remove(index);
				Program.G_appSetting.IsEdit = true;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region [クリア]
        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Does not set the edit flag, unlike the add, update and delete methods.
            m_dotCodeCol.Clear();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Write-only; copied into each entry that Read creates.
        /// </summary>
        public String PrjName 
        { 
            set { m_prjName = value; } 
        }
        public String PrjPath 
        { 
            set { m_prjPath = value; } 
        }
        public String PrjSoundDir 
        { 
            set { m_prjSoundDir = value; }
        }
        #endregion
        #endregion
    }
}
