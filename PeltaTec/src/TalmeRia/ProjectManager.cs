using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using PeltaTec;

namespace TalmeRia
{
    /// <summary>
    /// Holds one print project: page managers keyed by page name, the dotcode manager, page
    /// geometry and the licence data (product, pattern codes, block type, code ranges) the project
    /// was saved with. The edited page is tracked by index, not by name.
    /// </summary>
    public class ProjectManager
    {
        private const String PRJ_EXTENTSION = ".GMA";
        private const String PRJ_ELEMENT = "GMA_PROJECT";
        private const String PAGENAME = "Page";
        private const String PTP_URL_FOLDER = "\\TouchPanelURL";
        public const String PRJ_IMAGE_DIR = "img";
        public const String PRJ_SOUND_DIR = "sound";

        private Common m_common;
        private String m_name;
        private String m_path;
        private String m_tiffLocation;
        private int m_pageSize;
        private int m_pageUnit;
        private double m_pageWmm;
        private double m_pageHmm;
        private double m_pageWin;
        private double m_pageHin;
        private double m_pageWpx;
        private double m_pageHpx;
        private int m_pageDirection;
        private bool m_pageMultipleDotcode;
        private string m_PageMultiTurnRight;
        private string m_PageMultiTable;
        private int m_codeDispFlg;
        private ExCollection m_freeDotcodeLics;
        private ExCollection m_uniqDotcodeLics;
        private ExCollection m_xyaDotcodeLics;
        private ExCollection m_xybDotcodeLics;
        private long m_freePattern;
        private long m_uniqPattern;
        private string m_blockType;
        private int m_soundNum;
        private UInt64 m_maxSize;
        private int m_target;
        private int m_productNo;
        private long m_bookCode;
        private String m_licenseFile;
        private int m_status;
        private int m_targetPage;
        private ExCollection m_pageMans;
        private DotcodeManager m_dotcodeMan;

        // 通出しステータス
        public int Status
        {
            set { m_status = value; }
            get { return m_status; }
        }

        // プロジェクト名
        public String Name
        {
            set { m_name = value; }
            get { return m_name; }
        }
        // プロジェクトPath
        public String Path
        {
            set { m_path = value; }
            get { return m_path; }
        }
        // ページ一辺サイズ
        public int PageSize
        {
            set { m_pageSize = value; }
            get { return m_pageSize; }
        }
        // ページ単位
        public int PageUnit
        {
            set { m_pageUnit = value; }
            get { return m_pageUnit; }
        }
        // ページ横サイズmm
        public double PageWmm
        {
            set { m_pageWmm = value; }
            get { return m_pageWmm; }
        }
        // ページ縦サイズmm
        public double PageHmm
        {
            set { m_pageHmm = value; }
            get { return m_pageHmm; }
        }
        // ページ横サイズinch
        public double PageWin
        {
            set { m_pageWin = value; }
            get { return m_pageWin; }
        }
        // ページ縦サイズinch
        public double PageHin
        {
            set { m_pageHin = value; }
            get { return m_pageHin; }
        }
        // ページ横サイズpixcel
        public double PageWpx
        {
            set { m_pageWpx = value; }
            get { return m_pageWpx; }
        }
        // ページ縦サイズpixcel
        public double PageHpx
        {
            set { m_pageHpx = value; }
            get { return m_pageHpx; }
        }
        // ページ方向
        public int PageDirection
        {
            set { m_pageDirection = value; }
            get { return m_pageDirection; }
        }
        // ページにマルチコードを行うかどうか
        public bool PageMultipleDotcode
        {
            set { m_pageMultipleDotcode = value; }
            get { return m_pageMultipleDotcode; }
        }
        // ページにマルチコードを行うか右回転か(ライセンス)
        public string PageMultiTurnRight
        {
            set { m_PageMultiTurnRight = value; }
            get { return m_PageMultiTurnRight; }
        }
        // ページにマルチコードを行うかテーブルか(ライセンス)
        public string PageMultiTable
        {
            set { m_PageMultiTable = value; }
            get { return m_PageMultiTable; }
        }
        // ドットコード情報表示方法
        public int CodeDispFlg
        {
            set { m_codeDispFlg = value; }
            get { return m_codeDispFlg; }
        }
        // 体験コード模様
        public long UniquePattern
        {
            get { return m_uniqPattern; }
        }
        // ブロック形式
        public string BlockType
        {
            get { return m_blockType; }
        }
        // 読み上げ音数
        public int SoundNum
        {
            set { m_soundNum = value; }
            get { return m_soundNum; }
        }
        // 書き出し対象
        public int Target
        {
            set { m_target = value; }
            get { return m_target; }
        }
        // 最大容量
        public UInt64 MaxSize
        {
            set { m_maxSize = value; }
            get { return m_maxSize; }
        }
        // 出力製品
        public int ProductNo
        {
            set { m_productNo = value; }
            get { return m_productNo; }
        }
        public long BookCode
        {
            set { m_bookCode = value; }
            get { return m_bookCode; }
        }
        // ラインセス
        public String LicenseFile
        {
            set { m_licenseFile = value; }
            get { return m_licenseFile; }
        }
        // 編集中ページ
        public int TargetPage
        {
            get { return m_targetPage; }
        }
        // ドットコードマネージャ
        public DotcodeManager DotcodeMan
        {
            get { return m_dotcodeMan; }
        }
        // プロジェクト画像格納フォルダ
        public String PrjImageDir
        {
            get { return PRJ_IMAGE_DIR; }
        }
        // プロジェクト音声格納フォルダ
        public String PrjSoundDir
        {
            get { return PRJ_SOUND_DIR; }
        }

        public ProjectManager()
        {
            Init();
        }

        /// <summary>
        /// Does nothing; the page images and masks are not released here.
        /// </summary>
        public void Dispose()
        {
        }

        private void Init()
        {
            m_status = 0;
            m_common = new Common();

            m_name = "";
            m_path = "";
            m_pageSize = -1;
            m_pageUnit = -1;
            m_pageWmm = 0;
            m_pageHmm = 0;
            m_pageWin = 0;
            m_pageHin = 0;
            m_pageWpx = 0;
            m_pageHpx = 0;
            m_pageDirection = 1;
            // Multi-code page settings start from the user licence, so a new project follows the
            // licence currently loaded.
            m_pageMultipleDotcode = Program.G_appSetting.UserLicense.MultipleDotcode;
            m_PageMultiTurnRight = Program.G_appSetting.UserLicense.MultiTurnRight;
            m_PageMultiTable = Program.G_appSetting.UserLicense.MultiTable;
            m_codeDispFlg = 2;
            m_soundNum = 0;
            m_maxSize = 0;
            // Defaults: page direction 1 (sizes not swapped), code display mode 2, output target
            // 2. Page size and unit of -1 mean not chosen yet.
            m_target = 2;
            m_targetPage = -1;
            m_pageMans = new ExCollection();
            m_dotcodeMan = new DotcodeManager();
            // Runs while Name and Path are still empty strings. The real values are handed to the
            // dotcode manager at save, read and clear time.
            if (Name != null)
            {
                m_dotcodeMan.PrjName = Name;
            }
            if (Path != null)
            {
                m_dotcodeMan.PrjPath = Path;
            }
            m_dotcodeMan.PrjSoundDir = PRJ_SOUND_DIR;

            // 書き出し時に取得するライセンス
            m_productNo = 0;
            m_bookCode = 0;
            m_licenseFile = "";
            m_freeDotcodeLics = new ExCollection();
            m_uniqDotcodeLics = new ExCollection();
            m_xyaDotcodeLics = new ExCollection();
            m_xybDotcodeLics = new ExCollection();
            m_freePattern = 0;
            m_uniqPattern = 0;
            m_blockType = "";
        }

        #region xmlファイル保存・読込
        // プロジェクトファイルの保存
        public bool SaveProject()
        {
            String filename = //
                m_path + "\\" + m_name + "\\" + m_name +
                PRJ_EXTENTSION;
            return SaveProject(filename);
        }

        // プロジェクトファイルの保存
        public bool SaveProject(String file)
        {
            bool ret = true;
            XmlTextWriter x = null;

            try
            {
                // Encoding.Default is the system ANSI code page, so a project saved on one locale
                // may not read the same on another.
                x = new XmlTextWriter(file, System.Text.Encoding.Default);

                x.Formatting = Formatting.Indented;
                x.WriteStartDocument(true);
                x.WriteStartElement(PRJ_ELEMENT);

                // プロジェクト設定を書込み
                x.WriteStartElement("ProjectSetting");
                // プロジェクト名を書込み
                x.WriteElementString("Name", System.IO.Path.GetFileNameWithoutExtension(file));
                // TIFF格納場所を書込み
                x.WriteElementString("TiffLocation", m_tiffLocation);
                x.WriteEndElement();

                // ページ設定を書込み
                x.WriteStartElement("PageSetting");
                // PageUnit and pixel sizes are not written. After loading they keep their Init
                // values of -1 and 0.
                x.WriteElementString("PageSize", m_pageSize.ToString());
                x.WriteElementString("PageW", m_pageWmm.ToString(System.Globalization.CultureInfo.InvariantCulture));
                x.WriteElementString("PageH", m_pageHmm.ToString(System.Globalization.CultureInfo.InvariantCulture));
                x.WriteElementString("PageDirection", m_pageDirection.ToString());
                x.WriteElementString("PageMultipleDotcode", m_common.ParseStringFromBool(m_pageMultipleDotcode,0));
                x.WriteElementString("PageMultiTurnRight", m_PageMultiTurnRight);
                x.WriteElementString("PageMultiTable", m_PageMultiTable);
                x.WriteEndElement();

                // ライセンスファイル名
                x.WriteStartElement("License");
                x.WriteElementString("FileName", m_licenseFile);
                x.WriteEndElement();

                // ドットコード設定を書込み
                x.WriteStartElement("DotcodeSetting");
                x.WriteElementString("DotcodeFlg", m_codeDispFlg.ToString());
                // Pattern codes, block type and all four range lists are written from the current
                // user licence, not from the values loaded with the project. Saving therefore
                // binds the project to the licence in use.
                x.WriteElementString(
                    "FreePatternCode", Program.G_appSetting.UserLicense
                    .FreecodePattern.ToString());
                x.WriteElementString(
                    "UniqPatternCode", Program.G_appSetting.UserLicense
                    .UniquecodePattern.ToString());
                x.WriteElementString(
                    "BlockType", Program.G_appSetting.UserLicense.BlockType);
                x.WriteEndElement();

                // 汎用コードの範囲情報
                x.WriteStartElement("FreeCodeSetting");
                for (int i = 0;
                    i < Program.G_appSetting.UserLicense.FreeDotcodeLics.Count;
                    i++)
                {
                    DotcodeLicense lic = (DotcodeLicense)
                        Program.G_appSetting.UserLicense.FreeDotcodeLics[i];
                    if (lic != null)
                    {
                        x.WriteStartElement("Data");
                        x.WriteElementString("Min", lic.Min.ToString());
                        x.WriteElementString("Max", lic.Max.ToString());
                        x.WriteElementString("TruthMin", lic.TruthMin.ToString());
                        x.WriteElementString("TruthMax", lic.TruthMax.ToString());
                        x.WriteEndElement();
                    }
                }
                x.WriteEndElement();
                // 体験コードの範囲情報
                x.WriteStartElement("UniqCodeSetting");
                for (int i = 0;
                    i < Program.G_appSetting.UserLicense.UniqDotcodeLics.Count;
                    i++)
                {
                    DotcodeLicense lic = (DotcodeLicense)
                        Program.G_appSetting.UserLicense.UniqDotcodeLics[i];
                    if (lic != null)
                    {
                        x.WriteStartElement("Data");
                        x.WriteElementString("Min", lic.Min.ToString());
                        x.WriteElementString("Max", lic.Max.ToString());
                        x.WriteElementString("TruthMin", lic.TruthMin.ToString());
                        x.WriteElementString("TruthMax", lic.TruthMax.ToString());
                        x.WriteEndElement();
                    }
                }
                x.WriteEndElement();
                // XYAコードの範囲情報
                x.WriteStartElement("XYACodeSetting");
                for (int i = 0;
                    i < Program.G_appSetting.UserLicense.XYADotcodeLics.Count;
                    i++)
                {
                    DotcodeLicense lic = (DotcodeLicense)
                        Program.G_appSetting.UserLicense.XYADotcodeLics[i];
                    if (lic != null)
                    {
                        x.WriteStartElement("Data");
                        x.WriteElementString("Min", lic.Min.ToString());
                        x.WriteElementString("Max", lic.Max.ToString());
                        x.WriteElementString("TruthMin", lic.TruthMin.ToString());
                        x.WriteElementString("TruthMax", lic.TruthMax.ToString());
                        x.WriteEndElement();
                    }
                }
                x.WriteEndElement();
                // XYBコードの範囲情報
                x.WriteStartElement("XYBCodeSetting");
                for (int i = 0;
                    i < Program.G_appSetting.UserLicense.XYBDotcodeLics.Count;
                    i++)
                {
                    DotcodeLicense lic = (DotcodeLicense)
                        Program.G_appSetting.UserLicense.XYBDotcodeLics[i];
                    if (lic != null)
                    {
                        x.WriteStartElement("Data");
                        x.WriteElementString("Min", lic.Min.ToString());
                        x.WriteElementString("Max", lic.Max.ToString());
                        x.WriteElementString("TruthMin", lic.TruthMin.ToString());
                        x.WriteElementString("TruthMax", lic.TruthMax.ToString());
                        x.WriteEndElement();
                    }
                }
                x.WriteEndElement();


                // 再生ボタン設定を書込み
                x.WriteStartElement("SoundSetting");
                x.WriteElementString("SoundNum", m_soundNum.ToString());
                x.WriteEndElement();

                // 縮小化設定
                x.WriteStartElement("ProductSetting");
                x.WriteElementString("ProductNumber", m_productNo.ToString());
                x.WriteElementString("BookCode", m_bookCode.ToString());
                x.WriteElementString("MaxSize", m_maxSize.ToString());
                x.WriteElementString("Target", m_target.ToString());
                x.WriteEndElement();

                // ドットコードマネージャを作成
                m_dotcodeMan.PrjName = m_name;
                m_dotcodeMan.PrjPath = m_path;
                m_dotcodeMan.Save(x);

                x.WriteStartElement("Pages");
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager pm = (PageManager)m_pageMans[i];
                    if (!pm.Save(x))
                    {
                        ret = false;
                    }
                }
                x.WriteEndElement();

                x.WriteEndElement();
                x.WriteEndDocument();

                // Setting x to null stops the finally block from closing the writer a second time.
                x.Close();
                x = null;
            }
            catch
            {
                // Any failure, including a missing directory, only returns false. A partly written
                // file may remain.
                ret = false;
            }
            finally
            {
                if (x != null)
                {
                    x.Close();
                }
            }
            return ret;
        }

        // プロジェクトファイルの読取り
        public bool ReadProject(String filename)
        {
            bool ret = true;
            XmlDocument doc = null;
            XmlTextReader x = null;
            try
            {
                // Clears every field first, so a failed read leaves a reset project behind, not
                // the previous one.
                SafeClear();

                doc = new XmlDocument();
                doc.Load(filename);
                XmlNode root = doc.DocumentElement;
                XmlNodeList nodeList = null;
                XmlElement elm = doc.DocumentElement;

                try
                {
                    #region プロジェクト設定情報を読み出し
                    m_name = //
                        root.SelectSingleNode("ProjectSetting/Name").InnerText;
                    m_path = System.IO.Path.GetDirectoryName(filename);
                    // The project file must sit in a folder with the same name as the project, for
                    // example C:\Work\BookA\BookA.GMA. Otherwise loading stops and returns false.
                    if (m_name != m_path.Substring(m_path.LastIndexOfAny(new[] { '\\', '/' }) + 1))
                    {
                        ret = false;
                        return ret;
                    }
                    // フォルダ名を除去する
                    m_path = m_path.Substring(0, m_path.LastIndexOfAny(new[] { '\\', '/' }));

                    // TIFF格納場所(参照用)
                    m_tiffLocation = //
                        root.SelectSingleNode("ProjectSetting/TiffLocation").InnerText;
                    #endregion

                    #region ページ設定情報を読み出し
                    // ページサイズ
                    m_pageSize = //
                        m_common.ParseInt(
                        root.SelectSingleNode("PageSetting/PageSize").InnerText);
                    // ParseDouble returns an array and element 1 holds the value. Sizes are
                    // written with the invariant culture, so a decimal point is expected whatever
                    // the locale.
                    m_pageWmm = //
                        m_common.ParseDouble(
                        root.SelectSingleNode("PageSetting/PageW").InnerText, 
                        true)[1];
                    m_pageWin = Common.mm2inch(m_pageWmm);
                    m_pageHmm = //
                        m_common.ParseDouble(
                        root.SelectSingleNode("PageSetting/PageH").InnerText, 
                        true)[1];
                    m_pageHin = Common.mm2inch(m_pageHmm);
                    // ページ方向
                    m_pageDirection =  //
                        m_common.ParseInt(
                        root.SelectSingleNode("PageSetting/PageDirection").InnerText);

                    XmlNode node;

                    // ページにマルチコードを行うかどうか
                    node = root.SelectSingleNode("PageSetting/PageMultipleDotcode");
                    string ex = string.Empty;
                    // These three page settings are optional in the file. When an element is
                    // missing, the values Init copied from the user licence are kept.
                    if (node != null)
                    {
                        m_pageMultipleDotcode = m_common.ParseBool(node.InnerText);
                    }

                    // マルチコードのページ上での配置列び
                    node = root.SelectSingleNode("PageSetting/PageMultiTurnRight");
                    if (node != null)
                    {
                        m_PageMultiTurnRight = node.InnerText;
                    }

                    // マルチコードがテーブルとして登録出来るか
                    node = root.SelectSingleNode("PageSetting/PageMultiTable");
                    if (node != null)
                    {
                        m_PageMultiTable = node.InnerText;
                    }

                    #endregion

                    #region ライセンスファイル設定
                    m_licenseFile = //
                        root.SelectSingleNode("License/FileName").InnerText;
                    #endregion

                    #region ドットコード設定
                    // ドットコード情報表示方法
                    m_codeDispFlg = //
                        m_common.ParseInt(
                        root.SelectSingleNode("DotcodeSetting/DotcodeFlg").InnerText);
                    // 汎用コード模様を取得
                    m_freePattern = //
                        m_common.ParseInt(
                        root.SelectSingleNode("DotcodeSetting/FreePatternCode").InnerText);
                    // 体験コード模様を取得
                    m_uniqPattern = //
                        m_common.ParseInt(
                        root.SelectSingleNode("DotcodeSetting/UniqPatternCode").InnerText);
                    // ブロック形式名を取得
                    m_blockType = //
                        root.SelectSingleNode("DotcodeSetting/BlockType").InnerText;

                    // 汎用コードの範囲情報を取得
                    int foo = 1;
                    nodeList = elm.GetElementsByTagName("FreeCodeSetting");
                    ReadDotcode(nodeList, ref m_freeDotcodeLics, ref foo);
                    // 体験コードの範囲情報を取得
                    nodeList = elm.GetElementsByTagName("UniqCodeSetting");
                    ReadDotcode(nodeList, ref m_uniqDotcodeLics, ref foo);
                    // XYAコードの範囲情報を取得
                    nodeList = elm.GetElementsByTagName("XYACodeSetting");
                    ReadDotcode(nodeList, ref m_xyaDotcodeLics, ref foo);
                    // XYBコードの範囲情報を取得
                    nodeList = elm.GetElementsByTagName("XYBCodeSetting");
                    ReadDotcode(nodeList, ref m_xybDotcodeLics, ref foo);
                    #endregion

                    #region 再生ボタン音数設定
                    m_soundNum = //
                        m_common.ParseInt(
                        root.SelectSingleNode("SoundSetting/SoundNum").InnerText);
                    #endregion

                    #region 縮小化設定
                    m_productNo = //
                        m_common.ParseInt(
                        root.SelectSingleNode("ProductSetting/ProductNumber").InnerText);
                    // BookCode is read only for product 3. Every other product gets 1 and ignores
                    // the saved value.
                    if (m_productNo == 3)
                    {
                        // G-Talkのときのみ
                        m_bookCode = //
                            m_common.ParseInt(
                            root.SelectSingleNode("ProductSetting/BookCode").InnerText);
                    }
                    else
                    {
                        m_bookCode = 1;
                    }
                    m_maxSize = //
                        (UInt64)m_common.ParseLong(
                        root.SelectSingleNode("ProductSetting/MaxSize").InnerText);
                    m_target = //
                        m_common.ParseInt(
                        root.SelectSingleNode("ProductSetting/Target").InnerText);
                    #endregion

                    #region ドットコードマネージャ取得
                    // ドットコードマネージャを作成
                    nodeList = elm.GetElementsByTagName("DotcodeManager");
                    m_dotcodeMan.PrjName = m_name;
                    m_dotcodeMan.PrjPath = m_path;
                    // The return value is overwritten here, so a dotcode manager failure is lost
                    // if ReadPages throws afterwards. ReadPages itself only returns true or
                    // throws.
                    ret = m_dotcodeMan.Read(nodeList);
                    #endregion

                    #region ページを読み出し
                    nodeList = elm.GetElementsByTagName("Pages");
                    // Pages must be read after m_name, m_path and m_productNo are set, because
                    // each PageManager copies them.
                    ReadPages(nodeList, m_productNo);
                    #endregion
                }
                catch
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                if (x != null)
                {
                    x.Close();
                }
            }
            return ret;
        }
        // 許可ドットコードの読み込み
        private bool ReadDotcode(
            XmlNodeList list, ref ExCollection col, ref int id)
        {
            try
            {
                col.Clear();
                if (list == null)
                {
                    return false;
                }
                // Uses only the first matching element. An empty node list makes list[0] null and
                // throws, and the catch then clears the collection.
                foreach (XmlNode node in list[0].ChildNodes)
                {
                    DotcodeLicense lic = new DotcodeLicense();
                    lic.ID = id;
                    lic.Min = m_common.ParseLong(node.SelectSingleNode("Min").InnerText);
                    lic.Max = m_common.ParseLong(node.SelectSingleNode("Max").InnerText);
                    lic.TruthMin = m_common.ParseLong(node.SelectSingleNode("TruthMin").InnerText);
                    lic.TruthMax = m_common.ParseLong(node.SelectSingleNode("TruthMax").InnerText);
                    col.Add(lic.GetKey(), lic);
                    id++;
                }
                return true;
            }
            catch
            {
                col.Clear();
                return false;
            }
        }
        // ページの読み込み
        private bool ReadPages(XmlNodeList list, int productNo)
        {
            if (list == null)
            {
                return false;
            }

            // Every page node must have RoughSkecth and BackDotcode children. If either is
            // missing, the attribute access throws.
            foreach (XmlNode node in list[0].ChildNodes)
            {
                PageManager pm = new PageManager();
                pm.PrjName = //
                    Name;
                pm.PrjPath = //
                    Path;
                pm.PrjImageDir = //
                    PRJ_IMAGE_DIR;
                pm.PrjSoundDir = //
                    PRJ_SOUND_DIR;
                pm.Product = productNo;

                // ページ番号を取得
                if (node.Attributes["No"] != null)
                {
                    pm.PageNo = m_common.ParseInt(node.Attributes["No"].Value);
                }
                // ページ名を取得
                if (node.Attributes["Name"] != null)
                {
                    pm.PageName = node.Attributes["Name"].Value;
                }
                // ページサイズを取得
                if (node.Attributes["PageSize"] != null)
                {
                    pm.PageSize = m_common.ParseInt(node.Attributes["PageSize"].Value);
                }
                // ページ単位を取得
                if (node.Attributes["PageUnit"] != null)
                {
                    pm.PageUnit = m_common.ParseInt(node.Attributes["PageUnit"].Value);
                }
                // ページﾈｲﾁｬｰｲﾒｰｼﾞW(mm)を取得
                if (node.Attributes["PageW"] != null)
                {
                    pm.PageWmm = m_common.ParseDouble(node.Attributes["PageW"].Value, true)[1];
                }
                // ページﾈｲﾁｬｰｲﾒｰｼﾞH(mm)を取得
                if (node.Attributes["PageH"] != null)
                {
                    pm.PageHmm = m_common.ParseDouble(node.Attributes["PageH"].Value, true)[1];
                }
                // ページ方向を取得
                if (node.Attributes["PageDirection"] != null)
                {
                    pm.PageDirection =
                        m_common.ParseInt(node.Attributes["PageDirection"].Value);
                }
                // ラフスケッチパスを取得
                XmlNode elmRS = node.SelectSingleNode("RoughSkecth");
                if (elmRS.Attributes["Image"] != null)
                {
                    // The sketch image is kept only if the file exists under <project>\img. It is
                    // then stored as the bare file name, or as an empty string if the file is
                    // missing.
                    pm.RoughSketch = //
                        m_path + "\\" + m_name + "\\img\\" +
                        elmRS.Attributes["Image"].Value;
                    if (!m_common.ExistFile(pm.RoughSketch))
                    {
                        pm.RoughSketch = string.Empty;
                    }
                    else
                    {
                        // 画像ファイル名に変更
                        pm.RoughSketch = //
                            elmRS.Attributes["Image"].Value;
                    }
                }

                // ラフスケッチサイズを取得
                System.Drawing.RectangleF rf = new System.Drawing.RectangleF();
                rf.X = 0;
                rf.Y = 0;
                rf.Width = 0;
                rf.Height = 0;
                if (elmRS.Attributes["Left"] != null)
                {
                    rf.X = m_common.ParseFloat(elmRS.Attributes["Left"].Value, true)[1];
                }
                if (elmRS.Attributes["Top"] != null)
                {
                    rf.Y = m_common.ParseFloat(elmRS.Attributes["Top"].Value, true)[1];
                }
                if (elmRS.Attributes["Width"] != null)
                {
                    rf.Width = m_common.ParseFloat(elmRS.Attributes["Width"].Value, true)[1];
                }
                if (elmRS.Attributes["Height"] != null)
                {
                    rf.Height =
                        m_common.ParseFloat(elmRS.Attributes["Height"].Value, true)[1];
                }
                pm.RealRoughBound = rf;

                // 背景ドットコードを取得
                XmlNode elmBK = node.SelectSingleNode("BackDotcode");
                if (elmBK.Attributes["CodeType"] != null)
                {
                    pm.BackCodeType =
                        m_common.ParseInt(elmBK.Attributes["CodeType"].Value);
                }
                if (elmBK.Attributes["Dotcode"] != null)
                {
                    pm.BackDotcode =
                        m_common.ParseLong(elmBK.Attributes["Dotcode"].Value);
                }

                pm.Read(((XmlElement)node).GetElementsByTagName("MaskList"));
                m_pageMans.Add(pm.PageName, pm);
            }
            // Pages are added in file order. A duplicate page name makes ExCollection.Add reject
            // the page, and ReadProject then returns false through its catch.
            return true;
        }
        #endregion

        // ライセンスファイルとの整合性をチェック
        public bool LicenseCheck(License license)
        {
            bool ret = false;
            // ライセンスファイル名のチェック
            ret = (license.FileName == m_licenseFile);
            if (!ret)
            {
                return ret;
            }
            // 出力製品のチェック
            ret = (bool)license.Products[m_productNo - 1];
            if (!ret)
            {
                return ret;
            }
            // ブロック形式のチェック
            ret = m_blockType.Equals(license.BlockType);
            if (!ret)
            {
                return ret;
            }
            // 汎用ドットコードの模様情報をチェック
            ret = (m_freePattern == license.FreecodePattern);
            if (!ret)
            {
                return ret;
            }
            // 体験ドットコードの模様情報をチェック
            ret = (m_uniqPattern == license.UniquecodePattern);
            if (!ret)
            {
                return ret;
            }
            // 汎用ドットコード範囲のチェック
            ret = subDotcodeCkeck(m_freeDotcodeLics, license.FreeDotcodeLics);
            if (!ret)
            {
                return ret;
            }
            // 体験ドットコード範囲のチェック
            ret = subDotcodeCkeck(m_uniqDotcodeLics, license.UniqDotcodeLics);
            if (!ret)
            {
                return ret;
            }
            // XYAコード範囲のチェック
            ret = subDotcodeCkeck(m_xyaDotcodeLics, license.XYADotcodeLics);
            if (!ret)
            {
                return ret;
            }
            // XYBコード範囲のチェック
            ret = subDotcodeCkeck(m_xybDotcodeLics, license.XYBDotcodeLics);
            if (!ret)
            {
                return ret;
            }
            return ret;
        }

        // ライセンスファイルからの使用範囲情報のチェック
        private bool subDotcodeCkeck(ExCollection prjCol, ExCollection orgCol)
        {
            // プロジェクトのドットコード範囲設定が無ければ素通り
            if (prjCol.Count == 0)
            {
                return true;
            }
            bool[] final = new bool[prjCol.Count];
            for (int i = 0; i < final.Length; i++)
            {
                final[i] = false;
            }
            // プロジェクトが要求するドットコード範囲に対して
            for (int i = 0; i < prjCol.Count; i++)
            {
                // 要求されるドットコード範囲を抽出する
                DotcodeLicense tgt = (DotcodeLicense)prjCol[i];
                if (tgt == null)
                {
                    final[i] = false;
                    continue;
                }

                // ライセンスが要求するドットコード範囲情報に対して
                for (int j = 0; j < orgCol.Count; j++)
                {
                    // ライセンスが要求するドットコード範囲を抽出する
                    DotcodeLicense org = (DotcodeLicense)orgCol[j];
                    if (org == null)
                    {
                        continue;
                    }

                    // ライセンス情報が等しいかチェック
                    if (tgt == org)
                    {
                        final[i] = true;
                        break;
                    }
                }
            }
            for (int i = 0; i < final.Length; i++)
            {
                if (!final[i])
                {
                    return false;
                }
            }
            return true;
        }

        // 安全なクリア
        public void SafeClear()
        {
            // The dotcode manager receives the old name and path before Clear, presumably so it
            // clears against that project location.
            m_dotcodeMan.PrjName = m_name;
            m_dotcodeMan.PrjPath = m_path;
            m_dotcodeMan.Clear();

            for (int i = 0; i < m_pageMans.Count; i++)
            {
                PageManager pm = (PageManager)m_pageMans[i];
            }
            m_pageMans.Clear();

            // Init replaces the dotcode manager and page collection with new objects, so old
            // references held elsewhere stop being live.
            Init();
        }

        // プロジェクト環境のコピー
        public void Copy(ProjectManager soce)
        {
            m_name = soce.Name;
            m_path = soce.Path;
            m_pageSize = soce.PageSize;
            m_pageUnit = soce.PageUnit;
            m_pageWmm = soce.PageWmm;
            m_pageHmm = soce.PageHmm;
            m_pageWin = soce.PageWin;
            m_pageHin = soce.PageHin;
            m_pageWpx = soce.PageWpx;
            m_pageHpx = soce.PageHpx;
            m_pageDirection = soce.PageDirection;
            m_pageMultipleDotcode = soce.PageMultipleDotcode;
            m_PageMultiTurnRight = soce.PageMultiTurnRight;
            m_PageMultiTable = soce.PageMultiTable;
            m_codeDispFlg = soce.CodeDispFlg;
            m_productNo = soce.ProductNo;
            m_bookCode = soce.BookCode;
            m_soundNum = soce.SoundNum;
            m_maxSize = soce.MaxSize;
            m_target = soce.Target;
            m_licenseFile = soce.LicenseFile;
        }

        // ProjectPath
        public String GetProjectPath()
        {
            return m_path + "\\" + m_name + "\\";
        }

        // ページ管理オブジェクト取得(key指定)
        public PageManager GetPageMan(String key)
        {
            if (m_pageMans.Count <= 0)
            {
                return null;
            }
            return (PageManager)m_pageMans[key];
        }

        // ページ管理オブジェクト取得(番号指定)
        public PageManager GetPageMan(int index)
        {
            if (m_pageMans.Count <= 0)
            {
                return null;
            }
            return (PageManager)m_pageMans[index];
        }

        // ページ管理オブジェクト取得(現在のページ)
        public PageManager GetPageMan()
        {
            if (m_targetPage < 0 || m_targetPage >= m_pageMans.Count)
            {
                return null;
            }
            return (PageManager)m_pageMans[m_targetPage];
        }

        // ページの移動
        public void MovePage(int from, int to)
        {
            // Both from and to are indexes in the collection after removal. Pages are then
            // renumbered 1..n in order. m_targetPage is not adjusted.
            PageManager pm = (PageManager)m_pageMans[from];
            m_pageMans.RemoveAt(from);
            m_pageMans.Insert(to, pm.PageName, pm);
            for (int i = 0; i < m_pageMans.Count; i++)
            {
                PageManager tgt = (PageManager)m_pageMans[i];
                tgt.PageNo = i + 1;
            }
        }

        // ページサイズの変更
        public void SetPageSize(
            double width, double height, int direction, bool pageMultipleDotcode)
        {
            // A direction other than 1 swaps width and height, so the arguments are always given
            // as for direction 1. For 210 x 297 with direction 2, the stored page is 297 wide and
            // 210 high.
            if (direction != 1)
            {
                double wk = width;
                width = height;
                height = wk;
            }
            m_pageWmm = width; ;
            m_pageHmm = height;
            m_pageWin = Common.mm2inch(m_pageWmm);
            m_pageHin = Common.mm2inch(m_pageHmm);
            m_pageDirection = direction;
            m_pageMultipleDotcode = pageMultipleDotcode;
        }

        // ページ数取得
        public int GetPageNum()
        {
            return m_pageMans.Count;
        }

        // ページの追加
        public int PageAdd()
        {
            int ret = -1;

            try
            {
                PageManager pm = new PageManager();
                pm.Product = m_productNo;
                // The default name is Page plus the count plus one. If that name exists, a suffix
                // is added: Page3 becomes Page3-1, then Page3-1-2, because the suffix is added to
                // the already extended name.
                pm.PageNo = m_pageMans.Count + 1;
                pm.PageName = PAGENAME + pm.PageNo.ToString();
                int idx = 0;
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager pgmn = (PageManager)m_pageMans[i];
                    if (pm.PageName == pgmn.PageName)
                    {
                        idx++;
                        pm.PageName = //
                            pm.PageName + "-" + idx.ToString();
                        // Restarting at 0 means the loop then begins at index 1, so a clash with
                        // the first page is not rechecked after renaming.
                        i = 0;
                    }
                }
                pm.PageWmm = m_pageWmm;
                pm.PageWin = m_pageWin;
                pm.PageWpx = m_pageWpx;
                pm.PageHmm = m_pageHmm;
                pm.PageHin = m_pageHin;
                pm.PageHpx = m_pageHpx;
                pm.PageSize = m_pageSize;
                pm.PageUnit = m_pageUnit;
                pm.PageDirection = m_pageDirection;
                pm.PrjName = Name;
                pm.PrjPath = Path;
                pm.PrjImageDir = PRJ_IMAGE_DIR;
                pm.PrjSoundDir = PRJ_SOUND_DIR;
                m_pageMans.Add(pm.PageName, pm);

                ret = m_pageMans.GetIndex(pm.PageName);
                Program.G_appSetting.IsEdit = true;
            }
            catch
            {
                ret = -1;
            }

            return ret;
        }

        // ページの削除
        public int PageDelete(String key)
        {
            try
            {
                // The last remaining page can never be deleted.
                if (GetPageNum() <= 1)
                {
                    return -1;
                }
                PageManager pm = GetPageMan(key);
                if (pm == null)
                {
                    return -1;
                }
                int index = m_pageMans.GetIndex(key);
                pm.MaskClear();
                if (pm.RoughImage != null)
                {
                    pm.RoughImage.Dispose();
                    pm.RoughImage = null;
                }

                m_pageMans.Remove(index);
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager tgt = (PageManager)m_pageMans[i];
                    // Compares PageNo with the 0-based index, but PageNo is 1-based, so in
                    // practice every page is renumbered to i + 1.
                    if (tgt.PageNo != i)
                    {
                        tgt.PageNo = i + 1;
                    }
                }
                // 対象を再設定
                if (index == TargetPage)
                {
                    if (index == 0)
                    {
                        m_targetPage = 0;
                    }
                    else
                    {
                        m_targetPage--;
                    }
                }
                else if (index < this.TargetPage)
                {
                    m_targetPage--;
                }
                // Returns the new edited-page index, or -1 on failure or when fewer than two pages
                // exist.
                return TargetPage;
            }
            catch
            {
                return -1;
            }
        }

        // 編集ページの切替
        public bool SetTargetPage(int index)
        {
            try
            {
                if (index < 0 || index >= m_pageMans.Count)
                {
                    return false;
                }
                m_targetPage = index;
                return true;
            }
            catch
            {
                return false;
            }
        }

        // 編集ページの切替
        public bool SetTargetPage(string key)
        {
            try
            {
                int index = m_pageMans.GetIndex(key);
                if (index < 0)
                {
                    return false;
                }
                m_targetPage = index;
                return true;
            }
            catch
            {
                return false;
            }
        }

        // 指定キーが編集ページか
        public bool IsTargetPage(string key)
        {
            bool ret = false;
            PageManager pm = GetPageMan(key);
            if (pm == null)
            {
                return ret;
            }
            int index = m_pageMans.GetIndex(key);
            if (index == this.TargetPage)
            {
                ret = true;
            }
            return ret;
        }

        // 編集ページの切替
        public bool SetTargetPage(int id, bool flg)
        {
            try
            {
                int index = -1;
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager pm = (PageManager)m_pageMans[i];
                    if (pm != null)
                    {
                        BaseMask ms = pm.GetMask(id);
                        if (ms != null)
                        {
                            index = i;
                            break;
                        }
                    }
                }

                if (index == -1)
                {
                    return false;
                }
                m_targetPage = index;
                return true;
            }
            catch
            {
                return false;
            }
        }

        // マスクが所属するページキーの取得
        public int GetPageKeyOfMask(int id)
        {
            try
            {
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager pm = (PageManager)m_pageMans[i];
                    if (pm != null)
                    {
                        BaseMask ms = pm.GetMask(id);
                        if (ms != null)
                        {
                            // Despite the name, this returns the 1-based PageNo, not a collection
                            // key. It returns -1 when no page holds the mask.
                            return pm.PageNo;
                        }
                    }
                }
            }
            catch
            {
                return -1;
            }
            return -1;
        }

        // ページ管理オブジェクトの更新
        public bool PageUpdate(String oldKey, PageManager pm)
        {
            try
            {
                int index = m_pageMans.GetIndex(oldKey);
                // The page is stored under its new name at the old position, so renaming keeps the
                // page order.
                m_pageMans.SetPage(index, pm.PageName, pm);
                Program.G_appSetting.IsEdit = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        // 編集中のマスクのライセンスチェック
        public bool LicenseCheckAllMask()
        {
            bool ret = false;
            // ページ目録ループ
            for (int i = 0; i < m_pageMans.Count; i++)
            {
                PageManager pm = (PageManager)m_pageMans[i];
                if (pm != null)
                {
                    // ページマスク目録ループ
                    for (int j = 0; j < pm.MaskCount(); j++)
                    {
                        BaseMask mask = pm.GetMaskFromIndex(j);

                        // ライセンスチェック
                        if (!Program.G_appSetting.CheckDotcode(
                            mask.CodeType, mask.DotCode, ProductNo))
                        {
                            ret = true;
                            break;
                        }
                    }
                    if (ret)
                    {
                        // ライセンスエラーが１つでもあればそこは抜ける
                        break;
                    }
                }
            }
            // True when every mask on every page passes CheckDotcode for the project product. The
            // first failing mask stops the scan.
            return (!ret);
        }

        // 次のドットコードを抽出
        public void ExtractNextDotcode()
        {
            long newDotcode = Program.G_appSetting.NextDotcode;

            // 存在チェックループを準備
            List<int> chkOrder = new List<int>();
            for (int i = 0; i < Program.G_appSetting.CodeTypeCol.Count; i++)
            {
                chkOrder.Add(i);
            }
            // Rotates the check order so the first code type is tried last. With types 0,1,2,3 the
            // order becomes 1,2,3,0.
            chkOrder.Add(chkOrder[0]);
            chkOrder.RemoveAt(0);

            // 存在チェックループのWHERE準備
            bool nextTypecheck = false;
            //存在チェックループ
            for (int k = 0; k < chkOrder.Count; k++)
            {
                // ページ目録ループ
                for (int i = 0; i < m_pageMans.Count; i++)
                {
                    PageManager pm = (PageManager)m_pageMans[i];
                    // Only raises the candidate. Across all pages, NextDotcode ends as the largest
                    // code already in use for this type, if that is at least the stored value.
                    long pageMax = pm.MaxDotcode(chkOrder[k]);
                    if (newDotcode <= pageMax)
                    {
                        newDotcode = pageMax;
                        // 存在チェックを抜けた合図
                        nextTypecheck = true;
                    }
                }
                // Stops at the first code type in the rotated order that already has a code at or
                // above the candidate. Later types are not examined, so NextCodeType becomes that
                // type.
                if (nextTypecheck)
                {
                    // 存在チェックを抜ける
                    Program.G_appSetting.NextCodeType = chkOrder[k];
                    break;
                }
            }
            Program.G_appSetting.NextDotcode = newDotcode;
            if (nextTypecheck)
            {
                // GetNextDotcode returns true on failure, so the error message shows only when it
                // threw. The increment goes past the highest code found.
                if (GetNextDotcode(Program.G_appSetting.AutoIncrement))
                {
                    Program.G_appSetting.Msg_Error("", "GetNextDotcode error!");
                }
            }
        }

        // 次のマスクIDを抽出
        public void ExtractNextMaskID()
        {
            int newMaskID = Program.G_appSetting.NextMaskID;
            bool nextcheck = false;

            // ページ目録ループ
            for (int i = 0; i < m_pageMans.Count; i++)
            {
                PageManager pm = (PageManager)m_pageMans[i];
                int pageMax = pm.MaxMaskID();
                if (newMaskID <= pageMax)
                {
                    newMaskID = pageMax;
                    nextcheck = true;
                }
            }

            Program.G_appSetting.NextMaskID = newMaskID;
            if (nextcheck)
            {
                // Same pattern for mask IDs. GetNextMaskID(true) first steps past the largest ID
                // found, then skips any ID that some page does not accept.
                if (GetNextMaskID(true))
                {
                    Program.G_appSetting.Msg_Error("", "GetNextDotcode error!");
                }
            }
        }

        // 該当ドットコードの使用状況を検査
        public bool UseDotcode(DotCodeData dotcode)
        {
            bool ret = false;

            // ページ目録ループ
            for (int i = 0; i < m_pageMans.Count; i++)
            {
                if (ret) break;

                PageManager pm = (PageManager)m_pageMans[i];
                if (pm != null)
                {
                    for (int j = 0; j < pm.MaskCount(); j++)
                    {
                        BaseMask mask = pm.GetMaskFromIndex(j);
                        if (dotcode.CodeType == mask.CodeType &&
                            dotcode.DotCode == mask.DotCode)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        // ドットコードの再取得
        public bool GetNextDotcode(bool increment)
        {
            try
            {
                bool ret = false;

                // Does nothing, and reports success, unless auto-increment is on and increment is
                // requested.
                if (Program.G_appSetting.AutoIncrement)
                {
                    if (increment)
                    {
                        int nowType = -1;
                        int nextType = -1;
                        // For type 1 the next code must fall in the same licensed range as the
                        // current one. If the two lookups differ, NextDotcode is not advanced.
                        if (Program.G_appSetting.NextCodeType == 1)
                        {
                            nowType = Program.G_appSetting.UserLicense.GetTruthCodeType(
                                Program.G_appSetting.NextDotcode);
                            nextType = Program.G_appSetting.UserLicense.GetTruthCodeType(
                                Program.G_appSetting.NextDotcode + 1);
                        }
                        else if (
                            Program.G_appSetting.NextCodeType == 2
                            || Program.G_appSetting.NextCodeType == 3)
                        {
                            // Types 2 and 3 advance only when the next code also passes
                            // CheckDotcode for this product. Otherwise nextType stays -1 and
                            // differs from nowType.
                            nowType = Program.G_appSetting.NextCodeType;
                            if (Program.G_appSetting.CheckDotcode(
                                nowType, Program.G_appSetting.NextDotcode + 1, m_productNo))
                            {
                                nextType = nowType;
                            }
                        }
                        else if (
                            Program.G_appSetting.NextCodeType == 0)
                        {
                            nowType = 0;
                            nextType = 0;
                        }

                        if (nowType == nextType)
                        {
                            if (nowType == 0)
                            {
                                Program.G_appSetting.NextDotcode += 1;
                            }
                            else
                            {
                                if (nowType >= 1 && nowType <= 3)
                                {
                                    // Even within one range, the code is advanced only when the
                                    // current code maps to a non-negative real code.
                                    if (Program.G_appSetting.UserLicense.GetTruthDotCode(
                                        nowType,
                                        Program.G_appSetting.NextDotcode) >= 0)
                                    {
                                        Program.G_appSetting.NextDotcode += 1;
                                    }
                                }
                            }
                        }
                    }
                }
                // The return value is an error flag, not a success flag: false means no exception
                // was raised. Callers test it for true.
                return ret;
            }
            catch
            {
                // Any exception is reported as true, meaning an error occurred.
                return true;
            }
        }

        // マスクＩＤの再取得
        public bool GetNextMaskID(bool increment)
        {
            try
            {
                bool ret = false;
                if (increment)
                {
                    Program.G_appSetting.NextMaskID += 1;
                }

                // 最大マスクID取得
                uint mid = 0;

                // Tries at most 1000 consecutive IDs. If none is accepted by every page, the
                // method returns true (failure) and NextMaskID is left 999 steps past its starting
                // point.
                for (uint i = 0; i < 1000; i++)
                {
                    // 有効なマスクＩＤかチェック
                    bool mlchk = true;

                    for (int j = 0; j < m_pageMans.Count; j++)
                    {
                        PageManager pm = (PageManager)m_pageMans[j];
                        if (pm != null)
                        {
                            // An ID counts as free only if every non-null page accepts it. The
                            // first page that rejects it ends the inner loop.
                            mlchk = pm.IsMaskID(Program.G_appSetting.NextMaskID);
                            if (!mlchk)
                            {
                                break;
                            }
                        }
                    }
                    mid++;
                    if (mlchk)
                    {
                        break;
                    }
                    if (mid == 1000U)
                    {
                        ret = true;
                        break;
                    }
                    Program.G_appSetting.NextMaskID += 1;
                }

                return ret;
            }
            catch
            {
                return true;
            }
        }

        // パラメータのチェック
        public bool CheckParams(ref int errNo)
        {
            errNo = 0;
            // errNo becomes 1, 2 or 3 for the first three failures. A book code that fails the
            // type-1 check returns false with errNo left at 0.
            if (m_name.Length <= 0)
            {
                errNo = 1;
                return false;
            }
            if (m_path.Length <= 0)
            {
                errNo = 2;
                return false;
            }
            if (m_productNo < 0)
            {
                errNo = 3;
                return false;
            }
            // 書契番号チェック
            if (!Program.G_appSetting.CheckDotcode(1, m_bookCode, ProductNo))
            {
                return false;
            }
            return true;
        }

        // PTP用の書き出し
        public bool PtpOutput(
            String fileName, int dpi, Object progressCtrl, Object progressLbl)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // Link lists are written in Shift-JIS and the file is overwritten. The writer is
                // closed in finally even when the export fails.
                sw = new System.IO.StreamWriter(
                    fileName, false, System.Text.Encoding.GetEncoding("shift-jis"));

                ProgressBar pb = null;
                if (progressCtrl != null)
                {
                    if (progressCtrl.GetType() == typeof(ProgressBar))
                    {
                        pb = (ProgressBar)progressCtrl;
                        pb.Minimum = 0;
                        pb.Maximum = GetPageNum();
                        pb.Value = 0;
                    }
                }
                Label pl = null;
                if (progressLbl != null)
                {
                    if (progressLbl.GetType() == typeof(Label))
                    {
                        pl = (Label)progressLbl;
                    }
                }
                for (int i = 0; i < GetPageNum(); i++)
                {
                    PageManager pm = GetPageMan(i);
                    if (pm == null)
                    {
                        continue;
                    }
                    // 背景ドットコード変換
                    long backDotcode = pm.BackDotcode;
                    // For XY codes, the page value is converted before output. Other types are
                    // written as stored.
                    switch (pm.BackCodeType)
                    {
                        case 2: // XYAコード
                            backDotcode = //
                                Program.G_appSetting.GetDotcode_XYcodeTypeA(
                                backDotcode);
                            break;
                        case 3: // XYBコード
                            backDotcode = //
                                Program.G_appSetting.GetDotcode_XYcodeTypeB(
                                backDotcode);
                            break;
                    }
                    // バックコードの出力
                    if (pm.BackDotcode > 0)
                    {
                        DotCodeData data = new DotCodeData();
                        data.PrjName = m_name;
                        data.PrjPath = m_path;
                        data.PrjSoundDir = PRJ_IMAGE_DIR;
                        data.CodeType = pm.BackCodeType;
                        data.DotCode = pm.BackDotcode;

                        // バックコードからデータ抽出
                        data = //
                            DotcodeMan.GetDotcode(data.GetKey());

                        // バックコードのURLを取得
                        if (data != null
                            && ((String)data.Data["1"]).Length > 0)
                        {
                            switch (data.ActionType)
                            {
                                case 9: // URL
                                    {
                                        sw.WriteLine("[URL]=" + System.IO.Path.GetFileName((String)data.Data["1"]));
                                        sw.WriteLine("Active Code=" + backDotcode);
                                    }
                                    break;
                                case 10: // メール
                                    {
                                        sw.WriteLine("[URL]=" + System.IO.Path.GetFileName((String)data.Data["1"]));
                                        sw.WriteLine("Active Code=" + backDotcode);
                                    }
                                    break;
                            }
                            if (pl != null)
                            {
                                pl.Text = (String)data.Data["1"];
                                pl.Update();
                            }
                        }

                        // Masks are written in reverse collection order, from last to first.
                        for (int j = pm.MaskCount() - 1; j >= 0; j--)
                        {
                            BaseMask mask = pm.GetMaskFromIndex((j));
                            if (mask == null || mask.NoDisp)
                            {
                                continue;
                            }
                            string[] outData = //
                                mask.MakeContentsOutStr(
                                backDotcode,
                                mask.PtpActionType, dpi);
                            if (outData != null)
                            {
                                foreach (string outDt in outData)
                                {
                                    if (outDt.Length > 0)
                                    {
                                        sw.WriteLine(outDt);
                                    }
                                    if (pl != null)
                                    {
                                        pl.Text = outDt;
                                        pl.Update();
                                    }
                                }
                            }
                        }
                    }
                    if (pb != null)
                    {
                        pb.Value = i + 1;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        // PTP用のコンテンツコピー
        public bool PtpContentsCopy(
            String folderName, Object progressCtrl, Object progressLbl)
        {
            // Copies each page's background URL target and, for masks with a URL action, the
            // executable and its supporting files. The first missing or failed copy shows an error
            // and stops the copy.
            try
            {
                ProgressBar pb = null;
                if (progressCtrl != null)
                {
                    if (progressCtrl.GetType() == typeof(ProgressBar))
                    {
                        pb = (ProgressBar)progressCtrl;
                        pb.Minimum = 0;
                        pb.Maximum = GetPageNum();
                        pb.Value = 0;
                    }
                }
                Label pl = null;
                if (progressLbl != null)
                {
                    if (progressLbl.GetType() == typeof(Label))
                    {
                        pl = (Label)progressLbl;
                    }
                }

                for (int i = 0; i < GetPageNum(); i++)
                {
                    PageManager pm = GetPageMan(i);
                    if (pm == null)
                    {
                        continue;
                    }

                    if (pm.BackDotcode > 0)
                    {
                        // ドットコードのデータを生成
                        DotCodeData data = new DotCodeData();
                        data.PrjName = m_name;
                        data.PrjPath = m_path;
                        data.PrjSoundDir = PRJ_IMAGE_DIR;
                        data.CodeType = pm.BackCodeType;
                        data.DotCode = pm.BackDotcode;

                        // ドットコードからデータ抽出
                        data = //
                            DotcodeMan.GetDotcode(data.GetKey());

                        // バックコードのURLを取得
                        if (data != null)
                        {
                            switch (data.ActionType)
                            {
                                case 9: // URL
                                    {
                                        int ret0 = Program.G_appSetting.CopyFile(
                                            folderName,
                                            (String)data.Data["1"]);
                                        switch (ret0)
                                        {
                                            case 0:
                                                {
                                                    // 正常
                                                }
                                                break;
                                            case 1:
                                                {
                                                    // 転送ファイルが存在しない
                                                    Program.G_appSetting.Msg_Error(
                                                        "",
                                                        PeltaTec.Properties.Resources.ERR_NOTFILE
                                                        + ":"
                                                        + (String)data.Data["1"]);
                                                    return false;
                                                }
                                            default:
                                                {
                                                    // ファイル転送失敗
                                                    Program.G_appSetting.Msg_Error(
                                                        "",
                                                        PeltaTec.Properties.Resources.ERR_NOTCOPY);
                                                    return false;
                                                }
                                        }
                                        if (pl != null)
                                        {
                                            pl.Text = (String)data.Data["1"];
                                            pl.Update();
                                        }
                                    }
                                    break;
                            }
                        }

                        for (int j = 0; j < pm.MaskCount(); j++)
                        {
                            BaseMask mask = pm.GetMaskFromIndex((j));
                            if (mask == null || mask.NoDisp)
                            {
                                continue;
                            }

                            switch (mask.PtpActionType)
                            {
                                case 9: // URL
                                    {
                                        // 実行ファイルのコピー
                                        if (mask.PtpExecFile.Length > 0)
                                        {
                                            if (pl != null)
                                            {
                                                pl.Text = mask.PtpExecFile;
                                                pl.Update();
                                            }
                                            int ret0 = Program.G_appSetting.CopyFile(
                                                folderName,
                                                mask.PtpExecFile);
                                            switch (ret0)
                                            {
                                                case 0:
                                                    {
                                                        // 正常
                                                    }
                                                    break;
                                                case 1:
                                                    {
                                                        // 転送ファイルが存在しない
                                                        Program.G_appSetting.Msg_Error(
                                                            "",
                                                            PeltaTec.Properties.Resources.ERR_NOTFILE
                                                            + ":"
                                                            + mask.PtpExecFile);
                                                        return false;
                                                    }
                                                default:
                                                    {
                                                        // ファイル転送失敗
                                                        Program.G_appSetting.Msg_Error(
                                                            "",
                                                            PeltaTec.Properties.Resources.ERR_NOTCOPY);
                                                        return false;
                                                    }
                                            }
                                        }

                                        // 付随ファイルのコピー
                                        for (int k = 0; k < mask.PtpSubFile.Count; k++)
                                        {
                                            String subFile = (String)mask.PtpSubFile[k];
                                            if (pl != null)
                                            {
                                                pl.Text = subFile;
                                                pl.Update();
                                            }
                                            int ret0 = Program.G_appSetting.CopyFile(
                                                folderName,
                                                subFile);
                                            switch (ret0)
                                            {
                                                case 0:
                                                    {
                                                        // 正常
                                                    }
                                                    break;
                                                case 1:
                                                    {
                                                        // 転送ファイルが存在しない
                                                        Program.G_appSetting.Msg_Error(
                                                            "",
                                                            PeltaTec.Properties.Resources.ERR_NOTFILE
                                                            + ":"
                                                            + subFile);
                                                        return false;
                                                    }
                                                default:
                                                    {
                                                        // ファイル転送失敗
                                                        Program.G_appSetting.Msg_Error(
                                                            "",
                                                            PeltaTec.Properties.Resources.ERR_NOTCOPY);
                                                        return false;
                                                    }
                                            }
                                        }

                                    }
                                    break;
                            }
                        }
                    }
                    if (pb != null)
                    {
                        pb.Value = i + 1;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        // G-TALK用の書き出し(G-TALK2.0)
        public bool GTalkOutput(
            ref ExCollection contentsCol, 
            String fileName, Object progressCtrl, Object progressLbl)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // ProductCol is keyed by the product number as a string. Without an entry, nothing
                // is written and no file is created.
                Product prod = (Product)
                    Program.G_appSetting.ProductCol[ProductNo.ToString()];
                if (prod == null)
                {
                    return false;
                }

                sw = new System.IO.StreamWriter(
                    fileName, false, System.Text.Encoding.GetEncoding("shift-jis"));

                ProgressBar pb = null;
                if (progressCtrl != null)
                {
                    if (progressCtrl.GetType() == typeof(ProgressBar))
                    {
                        pb = (ProgressBar)progressCtrl;
                        pb.Minimum = 0;
                        pb.Maximum = GetPageNum();
                        pb.Value = 0;
                    }
                }
                if (progressLbl != null)
                {
                    if (progressLbl.GetType() == typeof(Label))
                    {
                        Label pl = (Label)progressLbl;
                    }
                }

                ExCollection codesCol = new ExCollection();
                for (int i = 0; i < GetPageNum(); i++)
                {
                    PageManager pm = GetPageMan(i);
                    if (pm == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < pm.MaskCount(); j++)
                    {
                        BaseMask bm = pm.GetMaskFromIndex((j));

                        if (bm.NoDisp)
                        {
                            continue;
                        }

                        // G-Talkは汎用ｺｰﾄﾞのみ出力
                        if (!Program.G_appSetting.CheckDotcode(
                            bm.CodeType, bm.DotCode, ProductNo))
                        {
                            Program.G_appSetting.ErrStrings.Add(//
                                "MSG_DOTCODE=" + bm.DotCode);
                            continue;
                        }
                        if (bm.CodeType == 1)
                        {
                            DotCodeData dotCode = new DotCodeData(
                                bm.CodeType, bm.DotCode);
                            // 有効ｺｰﾄﾞかチェック
                            if (((String)codesCol[dotCode.GetKey()]) == null)
                            {
                                codesCol.Add(dotCode.GetKey(), dotCode.GetKey());
                            }
                        }
                    }
                }

                if (codesCol.Count <= 0)
                {
                    return false;
                }

                contentsCol = new ExCollection();
                ArrayList lstCol = new ArrayList();
                for (int j = 0; j < codesCol.Count; j++)
                {
                    DotCodeData dotCode = DotcodeMan.GetDotcode(
                        (String)codesCol[j]);
                    if (dotCode != null)
                    {
                        foreach (ExCollectionItem cdicol in dotCode.Data)
                        {
                            if (cdicol.Value.ToString() == null
                                || cdicol.Value.ToString().Length <= 0)
                            {
                                continue;
                            }

                            String file;
                            String fol;
                            String ext;
                            file = fol = ext = "";
                            // The extension is lower-cased while it is still empty, so the value
                            // from GetOutName_GTalk is compared with the licence list with its
                            // case unchanged.
                            ext = ext.ToLower();
                            dotCode.TruthDotCode = //
                                Program.G_appSetting.UserLicense.GetTruthDotCode(
                                dotCode.CodeType, dotCode.DotCode);

                            // G-Talk出力名を取得
                            dotCode.GetOutName_GTalk(
                                ref fol, ref file, ref ext, int.Parse(cdicol.Key.ToString()));

                            // "."消し
                            ext = ext.Replace(".", "");
                            // G-Talk.2.0のライセンスに
                            // 書かれている拡張子か？
                            bool extFlg = false;
                            // Only the extensions listed for the product are exported. Others go
                            // to ErrStrings and the export goes on.
                            for (int n = 0;
                                n < prod.ContentsOut.Extentions.Count; n++)
                            {
                                String cmpExt = //
                                    (String)prod.ContentsOut.Extentions[n];
                                if (cmpExt == ext)
                                {
                                    extFlg = true;
                                    break;
                                }
                            }
                            // 書かれてなければ、書き出しはしない
                            if (!extFlg)
                            {
                                Program.G_appSetting.ErrStrings.Add(//
                                    "MSG_EXTENTION=[" + dotCode.DotCode.ToString() + "]"
                                    + cdicol.Value.ToString());
                                continue;
                            }
                            // ｺﾝﾃﾝﾂ目録に格納
                            OutContentsData outData = new OutContentsData(
                                int.Parse(cdicol.Key.ToString()),
                                dotCode.DotCode,
                                cdicol.Value.ToString(),
                                fol + "\\" + file);
                            // A duplicate key from OutContentsData throws, and the catch returns
                            // false for the whole export.
                            contentsCol.Add(outData.GetKey(), outData);
                            lstCol.Add(outData.GetSortKey());
                        }
                    }
                }
                if (contentsCol.Count <= 0)
                {
                    return false;
                }

                // G-Talkの挙動不審を読み上げ順序で補正
                lstCol.Sort();
                foreach (String key in lstCol)
                {
                    OutContentsData outData = (OutContentsData)contentsCol[key];
                    if (outData != null)
                    {
                        sw.WriteLine(//
                            outData.Mode + "," + outData.Dotcode + "," + outData.SoceFile);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        // G-TALK用の書き出し(G-TALK3.0)
        public bool GTalk3Output(
            ref ExCollection contentsCol, 
            String fileName, Object progressCtrl, Object progressLbl)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                Product prod = (Product)
                    Program.G_appSetting.ProductCol[ProductNo.ToString()];
                if (prod == null)
                {
                    return false;
                }

                sw = new System.IO.StreamWriter(
                    fileName, false, System.Text.Encoding.GetEncoding("shift-jis"));

                ProgressBar pb = null;
                if (progressCtrl != null)
                {
                    if (progressCtrl.GetType() == typeof(ProgressBar))
                    {
                        pb = (ProgressBar)progressCtrl;
                        pb.Minimum = 0;
                        pb.Maximum = GetPageNum();
                        pb.Value = 0;
                    }
                }
                if (progressLbl != null)
                {
                    if (progressLbl.GetType() == typeof(Label))
                    {
                        Label pl = (Label)progressLbl;
                    }
                }

                ExCollection codesCol = new ExCollection();
                for (int i = 0; i < GetPageNum(); i++)
                {
                    PageManager pm = GetPageMan(i);
                    if (pm == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < pm.MaskCount(); j++)
                    {
                        BaseMask bm = pm.GetMaskFromIndex((j));

                        if (bm.NoDisp)
                        {
                            continue;
                        }

                        // G-Talkは汎用ｺｰﾄﾞのみ出力
                        if (!Program.G_appSetting.CheckDotcode(
                            bm.CodeType, bm.DotCode, ProductNo))
                        {
                            Program.G_appSetting.ErrStrings.Add(//
                                "MSG_DOTCODE=" + bm.DotCode);
                            continue;
                        }
                        if (bm.CodeType == 1)
                        {
                            DotCodeData dotCode = new DotCodeData(
                                bm.CodeType, bm.DotCode);
                            // 有効ｺｰﾄﾞかチェック
                            if (((String)codesCol[dotCode.GetKey()]) == null)
                            {
                                codesCol.Add(dotCode.GetKey(), dotCode.GetKey());
                            }
                        }
                    }
                }

                if (codesCol.Count <= 0)
                {
                    return false;
                }

                contentsCol = new ExCollection();
                ArrayList lstCol = new ArrayList();
                for (int j = 0; j < codesCol.Count; j++)
                {
                    DotCodeData dotCode = DotcodeMan.GetDotcode(
                        (String)codesCol[j]);
                    if (dotCode != null)
                    {
                        foreach (ExCollectionItem cdicol in dotCode.Data)
                        {
                            if (cdicol.Value.ToString() == null
                                || cdicol.Value.ToString().Length <= 0)
                            {
                                continue;
                            }

                            String file;
                            String fol;
                            String ext;
                            file = fol = ext = "";
                            ext = ext.ToLower();
                            dotCode.TruthDotCode = //
                                Program.G_appSetting.UserLicense.GetTruthDotCode(
                                dotCode.CodeType, dotCode.DotCode);

                            // G-Talk出力名を取得
                            if (dotCode.GetOutName_GTalk3(
                                ref fol, ref file, ref ext,
                                int.Parse(cdicol.Key.ToString()),m_bookCode) == -1)
                            {
                                return false;
                            }
                            // "."消し
                            ext = ext.Replace(".", "");
                            // G-Talk.3.0のライセンスに
                            // 書かれている拡張子か？
                            bool extFlg = false;
                            for (int n = 0;
                                n < prod.ContentsOut.Extentions.Count; n++)
                            {
                                String cmpExt = //
                                    (String)prod.ContentsOut.Extentions[n];
                                if (cmpExt == ext)
                                {
                                    extFlg = true;
                                    break;
                                }
                            }
                            // 書かれてなければ、書き出しはしない
                            if (!extFlg)
                            {
                                Program.G_appSetting.ErrStrings.Add(//
                                    "MSG_EXTENTION=[" + dotCode.DotCode.ToString() + "]"
                                    + cdicol.Value.ToString());
                                continue;
                            }
                            // ｺﾝﾃﾝﾂ目録に格納
                            OutContentsData outData = new OutContentsData(
                                int.Parse(cdicol.Key.ToString()),
                                dotCode.DotCode,
                                cdicol.Value.ToString(),
                                fol + "\\" + file);
                            contentsCol.Add(outData.GetKey(), outData);
                            lstCol.Add(outData.GetSortKey());
                        }
                    }
                }
                if (contentsCol.Count <= 0)
                {
                    return false;
                }

                // G-Talkの挙動不審を読み上げ順序で補正
                lstCol.Sort();
                foreach (String key in lstCol)
                {
                    OutContentsData outData = (OutContentsData)contentsCol[key];
                    if (outData != null)
                    {
                        sw.WriteLine(//
                            outData.Mode + "," + outData.Dotcode + "," + outData.SoceFile);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        // G-TALK用の書き出し(コンテンツコピー)
        public bool GTalkContentsCopy(
            ExCollection contentsCol,
            String folderName, List<Boolean> convert,
            Object progressCtrl, Object progressLbl)
        {
            try
            {
                ProgressBar pb = null;
                if (progressCtrl != null)
                {
                    if (progressCtrl.GetType() == typeof(ProgressBar))
                    {
                        pb = (ProgressBar)progressCtrl;
                        pb.Minimum = 0;
                        pb.Maximum = GetPageNum();
                        pb.Value = 0;
                    }
                }
                if (progressLbl != null)
                {
                    if (progressLbl.GetType() == typeof(Label))
                    {
                        Label pl = (Label)progressLbl;
                    }
                }

                if (pb != null)
                {
                    pb.Minimum = 0;
                    // The progress range is reset here to the number of content files, since the
                    // loop counts files rather than pages.
                    pb.Maximum = contentsCol.Count;
                }
                for (int i = 0; i < contentsCol.Count; i++)
                {
                    OutContentsData outData = (OutContentsData)contentsCol[i];
                    if (outData != null)
                    {
                        String desFol = System.IO.Path.GetDirectoryName(outData.DestFile);
                        String desFile = System.IO.Path.GetFileName(outData.DestFile);
                        // Rewrites SoceFile in the shared collection to a full path, so calling
                        // this twice on the same collection nests the prefix.
                        outData.SoceFile = Path + "\\" + Name + "\\" + PrjSoundDir + "\\" + outData.SoceFile;
                        int isMp3 = -1;
                        try
                        {
                            String fil;
                            fil = desFile;

                            fil = System.IO.Path.GetExtension(outData.SoceFile);
                            fil = fil.ToLower();
                            fil = fil.Replace(".", "");

                            // Only WAV sources are converted. convert[0] selects MP3 and takes
                            // priority over convert[1], which selects WMA, and both go through
                            // ConvertByLame. All other files are copied under the destination
                            // name.
                            if (fil == "wav")
                            {
                                if (convert[0])
                                {
                                    fil = System.IO.Path.GetFileNameWithoutExtension(desFile) + ".mp3";
                                    desFile = fil;
                                    isMp3 = 0;
                                }
                                else if (convert[1])
                                {
                                    fil = System.IO.Path.GetFileNameWithoutExtension(desFile) + ".wma";
                                    desFile = fil;
                                    isMp3 = 1;
                                }
                            }
                        }
                        catch
                        {
                            isMp3 = -1;
                        }
                        int ret0 = -1;
                        if (isMp3 == 0 || isMp3 == 1)
                        {
                            ret0 = m_common.ConvertByLame(
                                outData.SoceFile,
                                folderName + "\\" + desFol + "\\" + desFile);
                        }
                        else
                        {
                            ret0 = Program.G_appSetting.CopyFile(
                                folderName + "\\" + desFol,
                                outData.SoceFile,
                                 desFile);
                        }
                        switch (ret0)
                        {
                            case 0:
                                {
                                    // 正常
                                }
                                break;
                            case 1:
                                {
                                    // 転送ファイルが存在しない
                                    Program.G_appSetting.Msg_Error(
                                        "",
                                        PeltaTec.Properties.Resources.ERR_NOTFILE + ":" + outData.SoceFile);
                                    return false;
                                }
                            // Return code 3 comes only from ConvertByLame, meaning the converter
                            // executable was not found.
                            case 3:
                                {
                                    // lame.exeが存在しない
                                    Program.G_appSetting.Msg_Error(
                                        "",
                                        "lame.exe" + PeltaTec.Properties.Resources.ERR_NOT_FOUND);
                                    return false;
                                }
                            default:
                                {
                                    // ファイル転送失敗
                                    Program.G_appSetting.Msg_Error(
                                        "",
                                        PeltaTec.Properties.Resources.ERR_NOTCOPY);
                                    return false;
                                }
                        }

                        if (pb != null)
                        {
                            pb.Value = i + 1;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
