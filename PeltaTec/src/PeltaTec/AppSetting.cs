/*
 * Keeps the program's settings and lookup lists in one object whose fields the rest of the code
 * reads through properties. ReadIni has to run first: it loads PeltaTec.ini (falling back to the
 * copy in My Documents), sets the thread's UI culture, fills each list from its ini section, seeds
 * the Next values from the start values and then calls ReadProductIni for the product list.
 * SaveData later writes the general, project, TIFF, colour and license keys back to the My
 * Documents copy. CheckDotcode draws on three stores of state: the bit-string constants, the
 * license's dot code ranges and the product's enabled code types. It, GetPID and GetPatternCode
 * reach the license through the global Program.G_appSetting rather than this instance's field. The
 * file name, dialog and message helpers share m_tiffNameFormat, PrjLocationDef and the m_isEvent
 * flag, which the file dialogs clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Text;
using TalmeRia;

namespace PeltaTec
{
	/// <summary>
	/// Holds the program's settings and the lists loaded from PeltaTec.ini and the product ini. It
	/// also checks dot codes against the licence and product, builds output file names, and shows
	/// the app's dialogs and message boxes.
	/// </summary>
	public class AppSetting
	{
		//定数
		public const long PATTERNCODE_DEFAULT	= 23130;		//デフォルトのパターンコード
		/// <summary>
		/// CheckDotcode compares the license's pattern code only with PATTERNCODE_CHINA1: for that
		/// value XY-A codes use the MIN2/MAX2 bounds, and XY-B codes are rejected outright.
		/// </summary>
		public const long PATTERNCODE_CHINA1	= 15420;		//中国向けのパターンコード1
		public const long PATTERNCODE_CHINA2	= 50115;		//中国向けのパターンコード2

		public const long FREEDOTCODE_DEFAULT_MIN		= 0;	//未設定時にデフォルトで設定するドットコードの最小値
		public const long FREEDOTCODE_DEFAULT_MAX		= 255;	//未設定時にデフォルトで設定するドットコードの最大値
		public const long FREEDOTCODE_DEFAULT_TRUTH_MIN = 0;	//未設定時にデフォルトで設定する真のドットコードの最小値
		public const long FREEDOTCODE_DEFAULT_TRUTH_MAX = 255;	//未設定時にデフォルトで設定する真のドットコードの最大値

		/// <summary>
		/// GetProduct and CheckDotcode look products up by the decimal string of an ID, so a value
		/// here finds a product only if the same number is the first field of a PRODUCTS entry in
		/// the product ini.
		/// </summary>
		public const int PRODUCT_GTALK			= 1;			//製品：ｇトーク
		public const int PRODUCT_GSPEAK			= 2;			//製品：ｇスピーク
		public const int PRODUCT_GTALK3			= 3;			//製品：ｇトーク３
		public const int PRODUCT_PAPERTOUCHPANEL= 4;			//製品：ペーパータッチパネル

		public const int ACTIONTYPE_MAX					= 1;	//コード情報の最大種類数
		/// <summary>
		/// CodeTypeEnable holds one flag per code type and ActionTypeEnable is filled from the
		/// product ini, so these values index lookups rather than count entries.
		/// </summary>
		public const int ACTIONTYPE_PLAY_SOUND			= 0;	//コード情報：音声再生
		public const int ACTIONTYPE_RECORD_SOUND		= 1;	//コード情報：音声録音
		public const int ACTIONTYPE_ERASE_SOUND			= 2;	//コード情報：音声消去
		public const int ACTIONTYPE_ERASE_ALL_SOUND		= 3;	//コード情報：音声全消去
		public const int ACTIONTYPE_FILE_OPEN			= 4;	//コード情報：ファイルを開く
		public const int ACTIONTYPE_CHANGE_MODE_1		= 5;	//コード情報：モード移行１
		public const int ACTIONTYPE_CHANGE_MODE_2		= 6;	//コード情報：モード移行２
		public const int ACTIONTYPE_CHANGE_MODE_3		= 7;	//コード情報：モード移行３
		public const int ACTIONTYPE_CHANGE_MODE_4		= 8;	//コード情報：モード移行４
		public const int ACTIONTYPE_FILE_EXEC			= 9;	//コード情報：ファイルを実行
		public const int ACTIONTYPE_URL_EXEC			= 10;	//コード情報：URL 

		/// <summary>
		/// ReadProductIni reads four code-type flags per product into CodeTypeEnable, and
		/// CheckDotcode indexes that array directly with code types 1 to 3.
		/// </summary>
		public const int CODETYPE_MAX			= 4;			//コードタイプの最大種類数

		/// <summary>
		/// Looked for in the PERSONAL folder under My Documents by CheckRequiredFile and ReadIni.
		/// </summary>
		private const string PRODUCT_INI = "_Product.ini";		//プロダクトファイル
		public const string LOGNAME = "Log.log";				//ログファイル
		public const string DOTCHECKER = "DotChecker\\DotChecker.exe";	//DotCheckerファイル（とりあえず同一フォルダ内使用）
		private const string PAGENAME = "Page";					//画像のファイル名のベース名

		/// <summary>
		/// Starts and ends with a backslash so it can sit between the My Documents path and a
		/// following file or folder name.
		/// </summary>
		public const string PERSONAL = "\\Sylalix Inc\\PeltaTec\\";	//ユーザーマイドキュメントのパス
		/// <summary>
		/// ReadIni falls back to this folder name when the License/Folder key is missing or holds
		/// an empty value.
		/// </summary>
		public const string LICENSE	= "_License";					//default license folder name

		//ドットコード生成周り
		public const int GENERATE_PAGE_ALL	= 0;					//ページを作成する	全ページ
		public const int GENERATE_PAGE_NOW	= 1;					//ページを作成する	現在の表示ページ
		public const int GENERATE_PAGE_USER	= 2;					//ページを作成する	ユーザー指定

		/// <summary>
		/// CreateFileName appends only EXTENSION_TIFF or EXTENSION_PDF.
		/// </summary>
		public const string EXTENSION_TIFF = ".tiff";
		public const string EXTENSION_TIF = ".tif";
		public const string EXTENSION_PDF = ".pdf";
		public const string EXTENSION_JPG = ".jpg";
		public const string EXTENSION_JPEG = ".jpeg";
		public const string EXTENSION_BMP = ".bmp";

		//各コードタイプのドットコード範囲のStringよるパターン
		public const string DOTCODE_AREA_ACTIVE_MIN = "000000000000000000000000000000";	//フリードットコード種類１の最小値のBit
		/// <summary>
		/// Each MIN/MAX pair is a binary string that CheckDotcode parses with ParseLongFromBinary
		/// into an inclusive range; the string's length sets how many bits a code of that type may
		/// use, so XY-B codes, with four characters, stay within four bits.
		/// </summary>
		public const string DOTCODE_AREA_ACTIVE_MAX = "111111111111111111111111111111";	//フリードットコード種類１の最大値のBit
		public const string DOTCODE_AREA_XYB_MIN	= "0000";							//XYドットコードB（3×3カードサイズ)の最小値のBit
		public const string DOTCODE_AREA_XYB_MAX	= "1111";							//XYドットコードB（3×3カードサイズ)の最大値のBit
		public const string DOTCODE_AREA_XYA_MIN	= "0000000000";						//XYドットコードA（4×4カードサイズ)の最小値のBit
		public const string DOTCODE_AREA_XYA_MAX	= "1111111111";						//XYドットコードA（4×4カードサイズ)の最大値のBit
		public const string DOTCODE_AREA_XYA_MIN2	= "0000000000000";					//XYドットコードA（4×4カードサイズ)の最小値のBit
		public const string DOTCODE_AREA_XYA_MAX2	= "1111111111111";					//XYドットコードA（4×4カードサイズ)の最大値のBit

		//XYドットコードＡ　ＸＹ情報
		public const string XY_A		= "111100000000000000000000000000";
		/// <summary>
		/// Used by GetDotcode_XYcodeTypeA and GetDotcode_XYcodeTypeB, which shift the number left
		/// by the matching SIFT value and then OR in the pattern parsed from XY_A or XY_B.
		/// </summary>
		public const string XY_B		= "001100000000000000000000000000";
		public const string XY_A_MASK	= "000011111111110000000000000000";
		public const string XY_B_MASK	= "000000000011110000000000000000";
		public const int XY_A_SIFT		= 16;
		public const int XY_B_SIFT		= 16;

		public const int TOOLTIP_INITIAL_DELAY	= 1000;
		public const int TOOLTIP_RESHOW_DELAY	= 1000;
		public const int TOOLTIP_AUTOPOP_DELAY	= 10000;

		//PeltaTecフォルダ上で定義
		private string m_verStr;						//バージョン情報
		private string m_copyright;						//著作権情報
		/// <summary>
		/// Supplies the parsing, path and file-name checks used throughout; ReadIni creates a
		/// second Common of its own for GetRealPath.
		/// </summary>
		private Common m_common;						//汎用ファンクション群　
		/// <summary>
		/// Each ExCollection below is empty after construction and is rebuilt from one ini section
		/// by ReadIni, or by ReadProductIni for products.
		/// </summary>
		private ExCollection m_tiffDpiCol;				//Tiffファイル作成の為のDpiリスト
		private ExCollection m_pageSizeCol;				//ページサイズを設定するリスト
		private ExCollection m_pageUnitCol;				//ユニットを設定するリスト
		private ExCollection m_viewRatioCol;			//ビュー拡大率
		private ExCollection m_genePageCol;				//生成するページ設定リスト
		private ExCollection m_productCol;				//選択できる製品リスト
		private ExCollection m_codeTypeCol;				//コードタイプのリスト
		private ExCollection m_actionTypeCol;			//アクションタイプのリスト

		//PeltaTecフォルダ内のファイル名
		private string m_basePath;						//このプログラムの実行環境のフォルダパス
		/// <summary>
		/// Set by ReadIni to local\local.ini below the My Documents folder.
		/// </summary>
		private string m_localIni;						//ローカル設定保存ファイル

		//PeltaTec.ini["General Setting"]での設定
		private int m_nextMaskID;						//マスクの次の番号 (初期値）
		private int m_nextCodeType;						//コードタイプの設定 (初期値）
		private long m_nextDotcode;						//ドットコードの設定 (初期値）
		/// <summary>
		/// ReadIni maps Lang.LangID.Ja to the ja-JP UI culture and any other value to en-US.
		/// </summary>
		private int m_language;							//0:英語 1:日本語
		private bool m_autoIncrement;					//自動インクリメント
		private bool m_autoAssign;						//自動アサイン
		private bool m_copyMaskInheritCode;				//マスク生成時は、対象マスクのコード情報を引き継ぐ
		private bool m_checkExistDotcode;				//セット時にドットコードの重複チェック
		private int m_startMaskId;						//マスクIDの采番開始
		private long m_startDotcode;					//ドットコードの采番開始
		/// <summary>
		/// Read from and written to the Dotcode/IsRelative key, defaulting to true when the key is
		/// absent.
		/// </summary>
		private bool m_isRelativeDotcode;				//ドットコードの表示方法

		//PeltaTec.ini["Project Setting"]での設定
		private string m_prjLocationDef;				//プロジェクトのデフォルト表示場所定義

		//PeltaTec.ini["Product Setting"]での設定域
		private string m_prjOutPath;					//プロジェクト出力先定義

		//PeltaTec.ini["GenerateTiff Setting"]での設定域
		private string m_tiffNameFormat;				//Tiffファイルの出力形式
		private string m_tiffLocationDef;				//Tiffファイルの出力先定義

		//PeltaTec.ini["Color"]での設定域
		private System.Drawing.Color m_backDotColor;	//無限ドットの色情報
		/// <summary>
		/// Kept apart from m_backDotColor, whose own alpha ReadIni fixes at 85 whatever this value
		/// is.
		/// </summary>
		private int m_backDotAlpha;						//アルファチャンネル $ff 〜$00

		//PeltaTec.ini["Masking"]での設定域
		private int m_maskingUnit;						//マスキングの大きさの単位(mm:0〜. inch:0 〜.)

		//その他
		private bool m_IsEdit;

		/// <summary>
		/// Cleared by each SelectFile and SelectFiles call and not set back there.
		/// </summary>
		private bool m_isEvent;							//イベント処理を行うかどうか

		/// <summary>
		/// Created and cleared once in the constructor; only a getter is exposed, so the same
		/// instance serves for the object's whole life.
		/// </summary>
		private OperationManager m_operationMan;		//元に戻す、やり直し　を管理するクラス

		/// <summary>
		/// ReadIni fills its folder, file and AutoCheck values, and SaveData writes them back; the
		/// whole object can be replaced through UserLicense.
		/// </summary>
		private License m_userLicense;					//ユーザー固有のライセンス情報

		//コード情報
		private List<Data> m_data = new List<Data>();

		public string m_dotcodeKey;						//使用するドットコードのキー
		/// <summary>
		/// Holds strings of the form KEY=value that Error_ContentsOutMsg turns into one message.
		/// </summary>
		public ExCollection ErrStrings;					//エラー情報を一次的に入れる場所

		//Property
		public string VerStr
		{
			set	{ m_verStr = value; }
			get	{ return m_verStr; }
		}
		public string Copyright
		{
			set { m_copyright = value; }
			get { return m_copyright; }
		}
		public ExCollection TiffDpiCol
		{
			set { m_tiffDpiCol = value; }
			get { return m_tiffDpiCol; }
		}
		public ExCollection PageSizeCol
		{
			set	{ m_pageSizeCol = value; }
			get	{ return m_pageSizeCol; }
		}
		public ExCollection PageUnitCol
		{
			set	{ m_pageUnitCol = value; }
			get	{ return m_pageUnitCol; }
		}
		public ExCollection ViewRatioCol
		{
			set { m_viewRatioCol = value; }
			get { return m_viewRatioCol; }
		}
		public ExCollection GenePageCol
		{
			set	{ m_genePageCol = value; }
			get	{ return m_genePageCol; }
		}
		public ExCollection ProductCol
		{
			set	{ m_productCol = value; }
			get	{ return m_productCol; }
		}
		public ExCollection CodeTypeCol
		{
			set	{ m_codeTypeCol = value; }
			get	{ return m_codeTypeCol; }
		}
		public ExCollection ActionTypeCol
		{
			set	{ m_actionTypeCol = value; }
			get	{ return m_actionTypeCol; }
		}
		public string BasePath
		{
			set	{ m_basePath = value; }
			get	{ return m_basePath; }
		}
		public string LocalIni
		{
			set	{ m_localIni = value; }
			get	{ return m_localIni; }
		}
		public Color BackDotColor
		{
			set	{ m_backDotColor = value; }
			get	{ return m_backDotColor; }
		}
		public int BackDotAlpha
		{
			set	{ m_backDotAlpha = value; }
			get	{ return m_backDotAlpha; }
		}
		public int MaskingUnit
		{
			set	{ m_maskingUnit = value; }
			get	{ return m_maskingUnit; }
		}
		public int NextMaskID
		{
			set	{ m_nextMaskID = value; }
			get	{ return m_nextMaskID; }
		}
		public int NextCodeType
		{
			set	{ m_nextCodeType = value; }
			get	{ return m_nextCodeType; }
		}
		public long NextDotcode
		{
			set	{ m_nextDotcode = value; }
			get	{ return m_nextDotcode; }
		}
		public int Language
		{
			set	{ m_language = value; }
			get	{ return m_language; }
		}
		public bool AutoIncrement
		{
			set	{ m_autoIncrement = value; }
			get	{ return m_autoIncrement; }
		}
		public bool AutoAssign
		{
			set { m_autoAssign = value; }
			get { return m_autoAssign; }
		}
		public bool CopyMaskInheritCode
		{
			set { m_copyMaskInheritCode = value; }
			get { return m_copyMaskInheritCode; }
		}
		public bool CheckExistDotcode
		{
			set { m_checkExistDotcode = value; }
			get { return m_checkExistDotcode; }
		}
		public int StartMaskID
		{
			set	{ m_startMaskId = value; }
			get	{ return m_startMaskId; }
		}
		public long StartDotcode
		{
			set	{ m_startDotcode = value; }
			get	{ return m_startDotcode; }
		}
		public bool IsRelativeDotcode
		{
			set	{ m_isRelativeDotcode = value; }
			get	{ return m_isRelativeDotcode; }
		}
		public string PrjLocationDef
		{
			set	{ m_prjLocationDef = value; }
			get	{ return m_prjLocationDef; }
		}
		public string PrjOutPath
		{
			set	{ m_prjOutPath = value; }
			get	{ return m_prjOutPath; }
		}
		public string TiffNameFormat
		{
			set	{ m_tiffNameFormat = value; }
			get	{ return m_tiffNameFormat; }
		}
		public string TiffLocationDef
		{
			set	{ m_tiffLocationDef = value; }
			get	{ return m_tiffLocationDef; }
		}
		public bool IsEdit
		{
			set	{ m_IsEdit = value; }
			get	{ return m_IsEdit; }
		}
		public bool IsEvent
		{
			set	{ m_isEvent = value; }
			get	{ return m_isEvent; }
		}
		public OperationManager OperationMan
		{
			get { return m_operationMan; }
		}
		public License UserLicense
		{
			set { m_userLicense = value; }
			get { return m_userLicense; }
		}
		/// <summary>
		/// m_data keeps insertion order, so DataMode and DataFile, each building a new list on
		/// every read, line up index for index; changing a returned list does not touch m_data.
		/// </summary>
		public List<int> DataMode
		{
			get
			{
				List<int> mode = new List<int>();
				foreach (Data data in m_data)
				{
					mode.Add(data.mode);
				}
				return mode;
			}
		}
		public List<string> DataFile
		{
			get
			{
				List<string> file = new List<string>();
				foreach (Data data in m_data)
				{
					file.Add(data.file);
				}
				return file;
			}
		}

		//コード情報
		//コード情報追加
		public void addData(int mode, string file)
		{
			Data data = default(Data);
			data.mode = mode;
			data.file = file;
			// No duplicate check is made, so adding the same mode and file twice keeps both
			// entries.
			m_data.Add(data);
		}
		//コード情報 クリア
		public void clearData()
		{
			m_data.Clear();
		}
		//生成関数
		public AppSetting()
		{
			// These defaults hold until ReadIni runs, and some differ from ReadIni's fallbacks:
			// AutoIncrement starts true here but becomes false when the ini lacks the key.
			m_common = new Common();
			m_tiffDpiCol = new ExCollection();
			m_pageSizeCol = new ExCollection();
			m_pageUnitCol = new ExCollection();
			m_viewRatioCol = new ExCollection();
			m_genePageCol = new ExCollection();
			m_productCol = new ExCollection();
			m_codeTypeCol = new ExCollection();
			m_actionTypeCol = new ExCollection();

			m_basePath = "";
			m_localIni = "";

			m_nextMaskID = 0;
			m_nextCodeType = CodeType.ACTIVE_CODE;
			m_nextDotcode = 0;
			m_language = 0;
			m_autoIncrement = true;
			m_autoAssign = true;
			m_copyMaskInheritCode	= true;
			m_checkExistDotcode = false;
			m_startDotcode = 0;
			m_startMaskId = 0;
			m_isRelativeDotcode = true;

			m_prjLocationDef = "";
			m_prjOutPath = "";

			m_tiffNameFormat = "";
			m_tiffLocationDef = "";

			m_backDotColor = Color.White;
			// 0x55 is 85, the same alpha ReadIni applies to a configured BackDotColor.
			m_backDotAlpha = 0x55;
			m_maskingUnit = 0;

			m_IsEdit = false;

			//この辺イベントの処理をするかしないかとか・・・・
			m_isEvent = true;

			m_operationMan = new OperationManager();
			m_operationMan.Clear();
		
			m_userLicense = new License();
			ErrStrings = new ExCollection();
		}

		//ソフト起動時に必要なファイルの存在チェック
		public bool CheckRequiredFile(ref ExCollection files)
		{
			// files is replaced with a new collection, so names already in the caller's collection
			// are dropped; if an exception occurs the method returns false with files holding
			// whatever was collected so far.
			try
			{
				//プログラムの起動ファイル位置を求める
				string ap = Application.StartupPath;

				//チェックの結果を格納するコレクション
				files = new ExCollection();

				//ファイルの確認
				string fileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\PeltaTec.ini";
				// The settings and menu ini files are looked for under My Documents, while
				// DotChecker.exe, CIF_4x4.ini and GridPenManager.dll are looked for next to the
				// executable.
				if (!File.Exists(fileName))
				{
					files.Add("PeltaTec.ini");
				}

				fileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\" + PRODUCT_INI;
				if (!File.Exists(fileName))
				{
					files.Add(PRODUCT_INI);
				}

				fileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\_MenuEn.ini";
				if (!File.Exists(fileName))
				{
					files.Add("_MenuEn.ini");
				}

				fileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\_MenuJp.ini";
				if (!File.Exists(fileName))
				{
					files.Add("_MenuJp.ini");
				}

				fileName = ap + "\\DotChecker.exe";
				if (!File.Exists(fileName))
				{
					files.Add("DotChecker.exe");
				}

				fileName = ap + "\\CIF_4x4.ini";
				if (!File.Exists(fileName))
				{
					files.Add("CIF_4x4.ini");
				}

				fileName = ap + "\\GridPenManager.dll";
				if (!File.Exists(fileName))
				{
					files.Add("GridPenManager.dll");
				}

				// True only when nothing was found missing.
				return (files.Count > 0 ? false : true);
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Checks the four libraries in a fixed order and returns the name of the first missing
		/// one, or string.Empty when all exist, so one call reports at most one missing file.
		/// </summary>
		public string CheckRequiredDllFile()
		{
			//プログラムの起動ファイル位置を求める
			string ap = Application.StartupPath;

			string dllName = "GridBlockGeneratorAndGridTiffMaker.dll";
			if (!File.Exists(ap + "\\" + dllName))
			{
				return dllName;
			}
			dllName = "GridBlockGeneratorAndGridTiffMaker3x3.dll";
			if (!File.Exists(ap + "\\" + dllName))
			{
				return dllName;
			}
			dllName = "Magick.NET-Q8-AnyCPU.dll";
			if (!File.Exists(ap + "\\" + dllName))
			{
				return dllName;
			}
			dllName = "iTextSharp.LGPLv2.Core.dll";
			if (!File.Exists(ap + "\\" + dllName))
			{
				return dllName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Loads settings and every list from PeltaTec.ini and then from the product ini; lookups
		/// such as GetProduct or CheckDotcode find nothing before it runs. The result is false only
		/// when ReadProductIni returns false.
		/// </summary>
		public bool ReadIni()
		{
			IniData iniData = new IniData();

			// The first Init("") is tried; only when it yields no sections is the folder under My
			// Documents checked or created and PeltaTec.ini there loaded.
			iniData.Init("");

			if (iniData.colSection.Count <= 0)
			{
				//在る場所チェック
				m_common.ExitsFolderFromFolder(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + PERSONAL, true);
				iniData.Init(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + PERSONAL + "\\PeltaTec.ini");
			}

			string s = "";
			Common cWork = new Common();

			//カレントディレクトリ情報(ファイルを開くダイアログで何度もディレクトリを変更されるので取得)
			m_basePath = cWork.GetRealPath(Application.ExecutablePath, ".\\");

			//ローカル設定ファイル
			m_localIni = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\" + "local\\local.ini";

			//言語設定（日本語かどうかは、地域情報を使用する方法あり）
			m_language = iniData.GetInteger("General Setting", "Language", 0);
			// The culture is set on the current thread only, and ResourceManager lookups such as
			// GetResourceStr on that thread follow it.
			switch (m_language)
			{
				default:	Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US"); break;
				case (int)Lang.LangID.Ja:	Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP"); break;
			}
			//開始ドットコードの自動インクリメント
			int i = iniData.GetInteger("General Setting", "AutoIncrement", 0);
			// Only the value 1 turns this and the next three flags on; a missing key, 0 or any
			// other number leaves them off.
			if (i == 1)	m_autoIncrement	= true;
			else		m_autoIncrement	= false;
			//コード情報の自動割当(デフォルト値)
			i = iniData.GetInteger("General Setting", "AutoAssign", 0);
			if (i == 1)	m_autoAssign	= true;
			else		m_autoAssign	= false;
			//マスク生成時、対象マスクのコード情報を継承
			i = iniData.GetInteger("General Setting", "CopyMaskInheritCode", 0);
			if (i == 1)	m_copyMaskInheritCode	= true;
			else		m_copyMaskInheritCode	= false;
			//セット時にドットコードの重複チェック
			i = iniData.GetInteger("General Setting", "CheckExistDotcode", 0);
			if (i == 1) m_checkExistDotcode = true;
			else m_checkExistDotcode = false;
			//ドットコードの開始番号
			m_startDotcode = iniData.GetLong("General Setting", "StartDotcode", 0);
			//MaskIDの開始番号
			m_startMaskId = iniData.GetInteger("General Setting", "StartMaskID", 0);

			//個別の設定
			NextCodeType = CodeType.ACTIVE_CODE;
			// The Next values are reseeded from the start values on every ReadIni call, discarding
			// any values reached before it.
			NextDotcode = m_startDotcode;
			NextMaskID = m_startMaskId;

			//ドットコードの表示方法
			i = iniData.GetInteger("Dotcode", "IsRelative", 1);
			// Unlike the General Setting flags, IsRelative defaults to 1, so a missing key keeps
			// relative display on.
			if (i == 1) m_isRelativeDotcode = true;
			else m_isRelativeDotcode = false;

			//プロジェクトの標準の配置場所
			m_prjLocationDef = iniData.GetDataDQ("Project Setting", "LocationDef", "");
			//プロジェクトの標準出力場所
			m_prjOutPath = iniData.GetDataDQ("Project Setting", "OutPathDef", "");
			//Tiffファイルの出力形式
			m_tiffNameFormat = iniData.GetDataDQ("GenerateTiff Setting", "NameFormat", "");
			//Tiffファイルの出力場所
			m_tiffLocationDef = iniData.GetDataDQ("GenerateTiff Setting", "LocationDef", "");

			//背景ドットの色情報
			s = iniData.GetDataDQ("Color", "BackDotColor", "");
			// Only a seven-character value in the #RRGGBB form is applied, with alpha fixed at 85;
			// any other length keeps the previous colour. SaveData writes the colour in this same
			// form, so a save and reload round-trips.
			if (s.Length == 7)
			{
				m_backDotColor = Color.FromArgb(85, ColorTranslator.FromHtml(s));
			}
			//背景ドットのアルファチャンネル情報
			m_backDotAlpha = iniData.GetInteger("Color", "BackDotAlpha");
			//マスクティング単位
			m_maskingUnit = 0;

			//license
			m_userLicense.FolderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + PERSONAL;

			m_userLicense.FolderName = iniData.GetDataDQ("License", "Folder", LICENSE);
			// The default passed to GetDataDQ covers a missing key; this length check also covers
			// a key that is present with an empty value.
			if (m_userLicense.FolderName.Length == 0)
			{
				m_userLicense.FolderName = LICENSE;
			}
			m_userLicense.FileName = iniData.GetDataDQ("License", "File", "");
			i = iniData.GetInteger("License", "AutoCheck", 1);
			if (i == 1) m_userLicense.AutoCheck = true;
			else m_userLicense.AutoCheck = false;


			//用紙情報リストの作成
			m_pageSizeCol.Clear();
			// Each PAPER_SIZE value is a comma list of name, width in mm, height in mm, default
			// flag and not-set flag. Entries with fewer than five fields are skipped, and the ini
			// key becomes the collection key.
			ExCollection col = iniData.GetSection("PAPER_SIZE");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 5)
				{
					PageSize data = new PageSize();

					data.Name = strs[0].Trim();
					data.Wmm = m_common.ParseDouble(strs[1], true)[1];
					data.Hmm = m_common.ParseDouble(strs[2], true)[1];
					data.Default = m_common.ParseInt(strs[3]);
					data.NotSet = m_common.ParseInt(strs[4]);

					// The inch sizes are derived once here from the millimetre values and are not
					// reread later.
					data.Win = Common.mm2inch(data.Wmm);
					data.Hin = Common.mm2inch(data.Hmm);

					m_pageSizeCol.Add(col.GetKey(i0), data);
				}
			}
			col.Clear();

			//単位情報リストの作成
			m_pageUnitCol.Clear();
			// UNIT values need four fields: name, display text, format text and default flag.
			col = iniData.GetSection("UNIT");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 4)
				{
					PageUnit data = new PageUnit();

					data.Name = strs[0].Trim();
					data.DispStr = strs[1].Trim();
					data.FormatStr = strs[2].Trim();
					data.Default = m_common.ParseInt(strs[3]);

					m_pageUnitCol.Add(col.GetKey(i0), data);
				}
			}
			col.Clear();

			//画面拡大率情報リストの作成
			m_viewRatioCol.Clear();
			// VIEWRATIO values need three fields: caption, ratio and default flag; GetViewRatio
			// later returns the ratio by position.
			col = iniData.GetSection("VIEWRATIO");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 3)
				{
					ViewRatio data = new ViewRatio();

					data.Caption = strs[0].Trim();
					data.Ratio = m_common.ParseDouble(strs[1], true)[1];
					data.Default = m_common.ParseInt(strs[2]);

					m_viewRatioCol.Add(col.GetKey(i0), data);
				}
			}
			col.Clear();

			//TiffDpi情報リストの作成
			m_tiffDpiCol.Clear();
			// TIFF_DPI and TIFF_GENEPAGE share one layout: caption, integer value and default
			// flag.
			col = iniData.GetSection("TIFF_DPI");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 3)
				{
					TiffDpi data = new TiffDpi();

					data.Caption = strs[0].Trim();
					data.Value = m_common.ParseInt(strs[1]);
					data.Default = m_common.ParseInt(strs[2]);

					m_tiffDpiCol.Add(col.GetKey(i0), data);
				}
			}
			col.Clear();

			//生成ページ情報リストの作成
			m_genePageCol.Clear();
			col = iniData.GetSection("TIFF_GENEPAGE");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 3)
				{
					GenePage data = new GenePage();

					data.Caption = strs[0].Trim();
					data.Value = m_common.ParseInt(strs[1]);
					data.Default = m_common.ParseInt(strs[2]);

					m_genePageCol.Add(col.GetKey(i0), data);
				}
			}
			col.Clear();

			//コードタイプ情報リストの作成
			m_codeTypeCol.Clear();
			// Code types and action types are keyed by their own GetKey result rather than the ini
			// key. GetCodeType and GetActionType look them up by value.ToString(), so both must
			// produce the same string for a lookup to succeed.
			col = iniData.GetSection("CODETYPE");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 5)
				{
					CodeType data = new CodeType();

					data.Name = strs[0].Trim();
					data.Value = m_common.ParseInt(strs[1]);
					data.Default = m_common.ParseInt(strs[2]);
					data.Caption = strs[3].Trim();
					data.CaptionTag = strs[4].Trim();

					m_codeTypeCol.Add(data.GetKey(), data);
				}
			}
			col.Clear();

			//アクションタイプ情報リストの作成
			m_actionTypeCol.Clear();
			// ACTION uses the same five-field layout as CODETYPE.
			col = iniData.GetSection("ACTION");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 5)
				{
					ActionType data = new ActionType();

					data.Name = strs[0].Trim();
					data.Value = m_common.ParseInt(strs[1]);
					data.Default = m_common.ParseInt(strs[2]);
					data.Caption = strs[3].Trim();
					data.CaptionTag = strs[4].Trim();

					m_actionTypeCol.Add(data.GetKey(), data);
				}
			}

			//製品情報リストの作成
			if (!ReadProductIni(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\"+ PRODUCT_INI))
			{
				return false;
			}

			return true;
		}

		//製品情報リストの作成
		public bool ReadProductIni(string file)
		{
			// Rebuilds m_productCol from the PRODUCTS section of the given file. Lines with fewer
			// than eight comma fields are skipped.
			IniData iniData=new IniData();

			iniData.Init(file);

			//製品情報リストの作成
			m_productCol.Clear();
			ExCollection col = iniData.GetSection("PRODUCTS");
			for (int i0 = 0; i0 < col.Count; i0++)
			{
				object val = ((IniDataItem)col[i0]).Data;
				string[] strs = val.ToString().Split(',');
				if (strs.Length >= 8)
				{
					Product data = new Product();

					//製品ＩＤ
					data.ID = m_common.ParseInt(strs[0]);
					//製品名
					data.Name = strs[1].Trim();
					//使用できるアイテム
					string items = strs[2].Trim();
					// The code-type field is slash-separated. With fewer than four parts
					// CodeTypeEnable keeps the values Product created it with, and parts past the
					// fourth are ignored.
					string[] strs2 = items.Split('/');
					if (strs2.Length >= 4)
					{
						for (int i1 = 0; i1 < 4; i1++)
						{
							data.CodeTypeEnable[i1] = m_common.ParseBool(strs2[i1]);
						}
					}
					//アクションタイプ
					items = strs[3].Trim();
					strs2 = items.Split('/');
					// Only the first slash-separated action flag is read into ActionTypeEnable.
					if (strs2.Length >= 1)
					{
						for (int i1 = 0; i1 < 1; i1++)
						{
							data.ActionTypeEnable[i1] = m_common.ParseBool(strs2[i1]);
						}
					}
					//デフォルト値
					data.Default = m_common.ParseInt(strs[4]);
					//製品ファイルフィルター
					data.SoundFilter = strs[5].Trim().Split('|');
					data.MovieFilter = strs[6].Trim().Split('|');
					data.OtherFilter = strs[7].Trim().Split('|');

					// Splitting an empty field yields one empty string, so a filter list whose
					// parts add up to zero characters becomes an empty array. An empty field gives
					// no filters, while "a|" keeps both of its parts.
					int cnt = 0;
					foreach (string s in data.SoundFilter) { cnt += s.Length; }
					if (cnt == 0) data.SoundFilter = new string[0];
					cnt = 0;
					foreach (string s in data.MovieFilter) { cnt += s.Length; }
					if (cnt == 0) data.MovieFilter = new string[0];
					cnt = 0;
					foreach (string s in data.OtherFilter) { cnt += s.Length; }
					if (cnt == 0) data.OtherFilter = new string[0];
					//製品コンテンツ条件
					{
						// CONTENTSOUTセクションを繰り返し全て読む。IDで判別する
						ExCollection col2 = iniData.GetSection("CONTENTSOUT");
						// For each product the whole CONTENTSOUT section is scanned, and only the
						// first line with eight or more fields and a matching ID in field 0 is
						// applied; a product with no such line keeps Product's defaults.
						for (int j0 = 0; j0 < col2.Count; j0++)
						{
							// val and strs are reused here, so after this block strs no longer
							// holds the PRODUCTS fields.
							val = ((IniDataItem)col2[j0]).Data;
							strs = val.ToString().Split(',');
							if (strs.Length >= 8 && data.ID == m_common.ParseInt(strs[0]))
							{
								data.ContentsOut.Format1 = m_common.ParseBool(strs[2]);
								data.ContentsOut.Format2 = m_common.ParseBool(strs[3]);
								data.ContentsOut.Medium1 = m_common.ParseBool(strs[4]);
								data.ContentsOut.Medium2 = m_common.ParseBool(strs[5]);
								data.ContentsOut.Dpi = m_common.ParseBool(strs[6]);
								foreach (string s2 in strs[7].Split('|'))
								{
									// Extensions are trimmed and lower-cased before storing, so "
									// .MP3" is kept as ".mp3".
									data.ContentsOut.Extentions.Add(s2.Trim().ToLower());
								}
								break;
							}
						}
					}
					// Keyed by the decimal ID, the key that GetProduct and CheckDotcode use.
					m_productCol.Add(data.ID.ToString(), data);
				}
			}
			return true;
		}

		//PeltaTec.iniを変更する
		public bool SaveData()
		{
			// Writes back the settings that ReadIni reads from General Setting, Dotcode, Project
			// Setting, GenerateTiff Setting, Color and License; any exception makes it return
			// false.
			try
			{
				IniData iniData = new IniData();
				// Always opens the My Documents copy, even when ReadIni took its settings from the
				// Init("") call.
				iniData.Init(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Sylalix Inc\\PeltaTec\\"+"PeltaTec.ini");

				//言語
				iniData.SetData("General Setting", "Language", m_language);
				//自動インクリメント
				if (m_autoIncrement) iniData.SetData("General Setting", "AutoIncrement", 1);
				else				 iniData.SetData("General Setting", "AutoIncrement", 0);
				//コード情報の自動割当(デフォルト値)
				if (m_autoAssign) iniData.SetData("General Setting", "AutoAssign", 1);
				else iniData.SetData("General Setting", "AutoAssign", 0);
				//マスク生成時、対象マスクのコード情報を継承
				if (m_copyMaskInheritCode) iniData.SetData("General Setting", "CopyMaskInheritCode", 1);
				else				 iniData.SetData("General Setting", "CopyMaskInheritCode", 0);
				//セット時にドットコードの重複チェック
				if (m_checkExistDotcode) iniData.SetData("General Setting", "CheckExistDotcode", 1);
				else iniData.SetData("General Setting", "CheckExistDotcode", 0);
				//MaskIDの開始番号
				iniData.SetData("General Setting", "StartMaskID", m_startMaskId);
				//ドットコードの開始番号
				iniData.SetData("General Setting", "StartDotcode", m_startDotcode);
				//ドットコードの表示方法
				if (m_isRelativeDotcode) iniData.SetData("Dotcode", "IsRelative", 1);
				else iniData.SetData("Dotcode", "IsRelative", 0);

				//保存用変数設定域
				string dir;

				//プロジェクトの標準の配置場所
				iniData.SetData("Project Setting", "LocationDef", m_prjLocationDef);
				
				//プロジェクトの標準出力場所
				iniData.SetData("Project Setting", "OutPathDef", m_prjOutPath);

				//Tiffファイルの出力形式
				iniData.SetData("GenerateTiff Setting", "NameFormat", m_tiffNameFormat);

				//Tiffファイルの出力場所
				// The TIFF location is resolved against the program folder and then stored
				// relative to it. The field itself is overwritten with the relative form.
				dir = m_common.GetRealPath(m_basePath, m_tiffLocationDef);
				m_tiffLocationDef = m_common.GetRelativePath(m_basePath, dir);
				iniData.SetData("GenerateTiff Setting", "LocationDef", m_tiffLocationDef);

				//背景ドットの色情報
				iniData.SetData("Color", "BackDotColor", "#" + m_backDotColor.R.ToString("X2") + m_backDotColor.G.ToString("X2") + m_backDotColor.B.ToString("X2"));
				//背景ドットのアルファチャンネル情報
				iniData.SetData("Color", "BackDotAlpha", m_backDotAlpha);

				//license
				iniData.SetData("License", "Folder", m_userLicense.FolderName);
				// The license folder and file are written as they stand; if the folder is saved
				// empty, ReadIni puts the LICENSE default back on the next load.
				iniData.SetData("License", "File", m_userLicense.FileName);
				if (m_userLicense.AutoCheck) iniData.SetData("License", "AutoCheck", 1);
				else iniData.SetData("License", "AutoCheck", 0);

				iniData.Save();
			}
			catch
			{
				{ return false; }
			}

			return true;
		}

		/// <summary>
		/// Returns null when the lookup or the cast throws; for a missing key the result otherwise
		/// depends on what the ExCollection indexer returns.
		/// </summary>
		public ActionType GetActionType(int value)
		{
			try
			{
				ActionType action = (ActionType)m_actionTypeCol[value.ToString()];
				return action;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Walks in collection order and returns the Value of the first enabled action whose
		/// Default is 1, or 0 when none qualifies, so ini order decides between several defaults.
		/// </summary>
		public int DefaultActionType()
		{
			int value = 0;

			for (int i = 0; i < m_actionTypeCol.Count; i++)
			{
				ActionType action = (ActionType)m_actionTypeCol[i];
				if (action.Enable && action.Default == 1)
				{
					value = action.Value;
					break;
				}
			}
			return value;
		}
		/// <summary>
		/// A key that finds nothing is ignored; otherwise the changed item is written back at that
		/// key's position with Set.
		/// </summary>
		public void SetActionTypeEnable(string key, bool flg)
		{
			ActionType action = (ActionType)m_actionTypeCol[key];
			if (action == null) return;

			action.Enable = flg;
			m_actionTypeCol.Set(m_actionTypeCol.GetIndex(key), action);
		}
		public void SetActionTypeEnable(int index, bool flg)
		{
			ActionType action = (ActionType)m_actionTypeCol[index];
			if (action == null) return;

			action.Enable = flg;
			m_actionTypeCol.Set(index, action);
		}

		public CodeType GetCodeType(int value)
		{
			try
			{
				CodeType cntp = (CodeType)m_codeTypeCol[value.ToString()];
				return cntp;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Same rule as DefaultActionType: the first enabled code type with Default 1 wins,
		/// otherwise 0.
		/// </summary>
		public int DefaultCodeType()
		{
			int value = 0;

			for (int i = 0; i < m_codeTypeCol.Count; i++)
			{
				CodeType cntp = (CodeType)m_codeTypeCol[i];
				if (cntp.Enable && cntp.Default == 1)
				{
					value = cntp.Value;
					break;
				}
			}
			return value;
		}
		public void SetCodeTypeEnable(string key, bool flg)
		{
			CodeType cntp = (CodeType)m_codeTypeCol[key];
			if (cntp == null) return; 

			cntp.Enable = flg;
			m_codeTypeCol.Set(m_codeTypeCol.GetIndex(key), cntp);
		}
		public void SetCodeTypeEnable(int index, bool flg)
		{
			CodeType cntp = (CodeType)m_codeTypeCol[index];
			if (cntp == null) return;

			cntp.Enable = flg;
			m_codeTypeCol.Set(index, cntp);
		}
		/// <summary>
		/// Unlike the type defaults, Enable is not checked here: the first product with Default 1
		/// wins, and 0 means none was marked.
		/// </summary>
		public int DefaultProduct()
		{
			int value = 0;

			for (int i = 0; i < m_productCol.Count; i++)
			{
				Product product = (Product)m_productCol[i];
				if (product.Default == 1)
				{
					value = product.ID;
					break;
				}
			}
			return value;
		}
		public Product GetProduct(int value)
		{
			try
			{
				// Looked up by the decimal ID string that ReadProductIni used as key; a throwing
				// lookup or cast yields null.
				Product product = (Product)m_productCol[value.ToString()];
				return product;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Position-based, in the order the PAPER_SIZE entries were added; any failure returns
		/// null.
		/// </summary>
		public PageSize GetPageSize(int index)
		{
			try
			{
				PageSize size = (PageSize)m_pageSizeCol[index];
				return size;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Finds the first paper whose millimetre size equals the given one after RoundEx to zero
		/// digits, skipping entries whose NotSet is 1; -1 means no match. When direction is not 1
		/// the sides are swapped first, so width 297 and height 210 with direction 0 are looked up
		/// as 210 by 297.
		/// </summary>
		public int GetPageIndex(double width, double height, int direction)
		{
			try
			{
				double w = width;
				double h = height;
				if (direction != 1)
				{
					w = height;
					h = width;
				}

				//丸めこみ
				w = Common.RoundEx(w, 0);
				h = Common.RoundEx(h, 0);
				int index = -1;

				for (int i = 0; i < m_pageSizeCol.Count; i++)
				{
					PageSize size = (PageSize)m_pageSizeCol[i];
					if (size.Wmm == w && size.Hmm == h && size.NotSet != 1)
					{
						index = i;
						break;
					}
				}
				return index;
			}
			catch
			{
				return -1;
			}
		}
		public PageUnit GetPageUnit(int index)
		{
			try
			{
				PageUnit unit = (PageUnit)m_pageUnitCol[index];
				return unit;
			}
			catch
			{
				return null;
			}
		}
		public double GetViewRatio(int index)
		{
			// A null entry gives 0.0; there is no try here, so an exception from the indexer
			// reaches the caller.
			ViewRatio view = (ViewRatio)m_viewRatioCol[index];
			return (view == null ? 0.0 : view.Ratio);
		}
		/// <summary>
		/// Splits format at '#': text before the first '#' is the prefix, a single digit right
		/// after it sets the zero-padded page width, and the rest up to any next '#' is the suffix.
		/// For "Page#3_x" it yields prefix "Page", page format "{0:D3}" and suffix "_x".
		/// </summary>
		private bool SetNameFormat(string format, ref string preStr, ref string pageFmt, ref string aftStr)
		{
			try
			{
				string[] strs = format.Split('#');
				preStr = strs[0];

				//ファイル名の＃がなければヌルを返す
				if (strs.Length <= 1)
				{
					// Without any '#' the page format is empty and aftStr keeps the value the
					// caller passed in.
					pageFmt = "";
				}
				else
				{
					// Substring(0, 1) throws when '#' ends the format; the catch then returns
					// false with preStr already set.
					string cntStr = strs[1].Substring(0, 1);
					//出力する文字列を入れるため、""で初期化
					aftStr = "";

					switch (cntStr)
					{
						case "0":
						case "1":
						case "2":
						case "3":
						case "4":
						case "5":
						case "6":
						case "7":
						case "8":
						case "9":
							{
								// Only one digit is read, so "#12" gives width 1 and suffix "2".
								for (int j = 1; j < strs[1].Length; j++)
								{
									aftStr += strs[1].Substring(j, 1);
								}
							}
							break;
						default:
							{
								// A non-digit after '#' means no padding: the whole remainder
								// becomes the suffix, and since cnt is 0 pageFmt is left unset.
								cntStr = "0";
								aftStr = strs[1];
							}
							break;
					}
					int cnt = m_common.ParseInt(cntStr);
					// A width of 0, as in "#0", also leaves pageFmt unset, so string.Format with
					// an empty format drops the page number from the name.
					if (cnt > 0)
					{
						pageFmt = "{0:D" + cnt + "}";
					}
				}
			}
			catch
			{
				{ return false; }
			}
			return true;
		}
		/// <summary>
		/// Builds prefix, padded page, suffix and extension from m_tiffNameFormat. Extension 1
		/// gives .pdf and any other value .tiff, and a negative page omits both the page and the
		/// suffix. With format "Page#3_x", page 7 and extension 0 the result is "Page007_x.tiff".
		/// </summary>
		public string CreateFileName(int page, int extension)
		{
			string pre = "";
			string after = "";
			string pgFmt = "";

			SetNameFormat(this.m_tiffNameFormat, ref pre, ref pgFmt, ref after);

			if (page >= 0)
			{
				if (extension == 1)
				{
					return pre + string.Format(pgFmt, page) + after + AppSetting.EXTENSION_PDF;
				}
				else
				{
					return pre + string.Format(pgFmt, page) + after + AppSetting.EXTENSION_TIFF;
				}
			}
			
			if (extension == 1)
			{
				return pre + AppSetting.EXTENSION_PDF;
			}
			else
			{
				return pre + AppSetting.EXTENSION_TIFF;
			}
		}
		/// <summary>
		/// Same rules as the other overload but with the format passed in; for "#2", page 5 and
		/// extension 1 it returns "05.pdf".
		/// </summary>
		public string CreateFileName(int page, string format, int extension)
		{
			string pre = "";
			string after = "";
			string pgFmt = "";

			SetNameFormat(format, ref pre, ref pgFmt, ref after);

			if (page >= 0)
			{
				if (extension == 1)
				{
					return pre + string.Format(pgFmt, page) + after + AppSetting.EXTENSION_PDF;
				}
				else
				{
					return pre + string.Format(pgFmt, page) + after + AppSetting.EXTENSION_TIFF;
				}
			}

			if (extension == 1)
			{
				return pre + AppSetting.EXTENSION_PDF;
			}
			else
			{
				return pre + AppSetting.EXTENSION_TIFF;
			}
		}
		/// <summary>
		/// Looks the tag up for the current UI culture; ResourceManager.GetString gives null for an
		/// unknown tag.
		/// </summary>
		public string GetResourceStr(string tag)
		{
			return PeltaTec.Properties.Resources.ResourceManager.GetString(tag);
		}
		/// <summary>
		/// Writes resource tag to path\tag.ext, overwriting any existing file: strings as Shift_JIS
		/// text, byte arrays as raw bytes. Any other resource type writes nothing yet still returns
		/// true, and a missing resource throws inside the try and returns false.
		/// </summary>
		public bool GetResourceFile(string tag, string ext, string path)
		{
			try
			{
				string fileName = path + "\\" + tag + "." + ext;
				Object obj = PeltaTec.Properties.Resources.ResourceManager.GetObject(tag);
				if (obj.GetType() == typeof(System.String))
				{
					string res = (string)obj;
					using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
					{
						writer.Write(res);
					}
				}
				else if (obj.GetType() == typeof(System.Byte[]))
				{
					byte[] bytes = (byte[])PeltaTec.Properties.Resources.ResourceManager.GetObject(tag);
					using (FileStream writer = new FileStream(fileName, FileMode.Create))
					{
						writer.Write(bytes, 0, bytes.Length);
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		//タイプＡのドットコードを生成
		public long GetDotcode_XYcodeTypeA(long number)
		{
			//少し大きめの数にして、それから演算する
			long code = (number << XY_A_SIFT);
			// The number is shifted before the pattern is ORed in; for example 3 becomes 3 << 16 =
			// 196608.
			code |= m_common.ParseLongFromBinary(XY_A);
			return code;
		}
		//タイプＢのドットコードを生成
		public long GetDotcode_XYcodeTypeB(long number)
		{
			//少し大きめの数にして、それから演算する
			long code = (number << XY_B_SIFT);
			// Same layout as type A, using the XY_B pattern and XY_B_SIFT.
			code |= m_common.ParseLongFromBinary(XY_B);
			return code;
		}

		//指定したDotcodeが有効かどうか
		public bool CheckDotcode(int codeType, long dotcode, int productNo)
		{
			// Three gates run in order, and the first that fails returns false: the code must lie
			// in the bit-string range for its type, inside one of the license's ranges for that
			// type, and the product must enable that type. Code types 0 and 4 pass the second and
			// third gates unconditionally, and any code type outside 0 to 4 fails the first gate.
			bool flg = false;
			long dotMin, dotMax;
			Product objProduct;
			long patterncode = -1;

			//パターンコードの判定
			if (m_userLicense.FreecodePattern > 0) patterncode = m_userLicense.FreecodePattern;
			else patterncode = m_userLicense.UniquecodePattern;

			//パターンコードによるドットコードチェック
			switch (codeType)
			{
				// Types 1, 0 and 4 share the full ACTIVE range.
				case 1:		//フリードットコード種類A
					{
						dotMin = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_ACTIVE_MIN);
						dotMax = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_ACTIVE_MAX);
						if ((dotMin <= dotcode) && (dotcode <= dotMax))
						{
							flg = true;
						}
					}
					break;
				case 2:		//XYドットコードA
					{
						//中国向けの場合
						if (patterncode == AppSetting.PATTERNCODE_CHINA1)
						{
							// Only PATTERNCODE_CHINA1 selects the MIN2/MAX2 bounds; every other
							// pattern code, including -1, uses MIN/MAX.
							dotMin = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYA_MIN2);
							dotMax = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYA_MAX2);
						}
						else
						{
							dotMin = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYA_MIN);
							dotMax = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYA_MAX);
						}
						if ((dotMin <= dotcode) && (dotcode <= dotMax))
						{
							flg = true;
						}
					}
					break;
				case 3:		//XYドットコードB
					{
						//ここでパターンコードを参照する
						if (m_userLicense.FreecodePattern > 0) patterncode = m_userLicense.FreecodePattern;
						else patterncode = m_userLicense.UniquecodePattern;
						//中国向けの場合「XY-B」コードなし
						if (patterncode != AppSetting.PATTERNCODE_CHINA1)
						{
							// Under PATTERNCODE_CHINA1 this block is skipped, so flg stays false
							// and every XY-B code is rejected.
							dotMin = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYB_MIN);
							dotMax = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_XYB_MAX);
							
							if ((dotMin <= dotcode) && (dotcode <= dotMax))
							{
								flg = true;
							}
						}
					}
					break;

				case 0:
				case 4:
					{
						dotMin = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_ACTIVE_MIN);
						dotMax = m_common.ParseLongFromBinary(AppSetting.DOTCODE_AREA_ACTIVE_MAX);
						if ((dotMin <= dotcode) && (dotcode <= dotMax))
						{
							flg = true;
						}
					}
					break;
			}
			// When the range gate fails, no license or product lookup runs.
			if(!flg) return flg;

			//ライセンスのドットコードの範囲にあるか判定
			flg = false;
			switch (codeType)
			{
				case 1:
					{
						// A code passes if any range's CalcTruthDotcode returns 0 or more; null
						// entries are skipped. The license is read through Program.G_appSetting
						// here, not through m_userLicense.
						int i;
						int len = Program.G_appSetting.UserLicense.FreeDotcodeLics.Count;
						DotcodeLicense obj;
						long l;

						for (i = 0; i < len; i++)
						{
							obj = (DotcodeLicense)Program.G_appSetting.UserLicense.FreeDotcodeLics[i];
							if (obj == null) continue;

							l = obj.CalcTruthDotcode(dotcode);
							if (l >= 0)
							{
								flg = true;
								break;
							}
						}
						//7722 無限ドットの場合の処理を追加
						if (!flg)
						{
							// Free codes that match no free range are tried against the unique
							// ranges as well.
							len = Program.G_appSetting.UserLicense.UniqDotcodeLics.Count;
							for (i = 0; i < len; i++)
							{
								obj = (DotcodeLicense)Program.G_appSetting.UserLicense.UniqDotcodeLics[i];
								if (obj == null) continue;

								l = obj.CalcTruthDotcode(dotcode);
								if (l >= 0)
								{
									flg = true;
									break;
								}
							}
						}
					}
					break;
				case 2:
					{
						int i;
						int len = Program.G_appSetting.UserLicense.XYADotcodeLics.Count;
						DotcodeLicense obj;
						long l;

						for (i = 0; i < len; i++)
						{
							obj = (DotcodeLicense)Program.G_appSetting.UserLicense.XYADotcodeLics[i];
							if (obj == null) continue;

							l = obj.CalcTruthDotcode(dotcode);
							if (l >= 0)
							{
								flg = true;
								break;
							}
						}
					}
					break;
				case 3:
					{
						int i;
						int len = Program.G_appSetting.UserLicense.XYBDotcodeLics.Count;
						DotcodeLicense obj;
						long l;

						for (i = 0; i < len; i++)
						{
							obj = (DotcodeLicense)Program.G_appSetting.UserLicense.XYBDotcodeLics[i];
							if (obj == null) continue;

							l = obj.CalcTruthDotcode(dotcode);
							if (l >= 0)
							{
								flg = true;
								break;
							}
						}
					}
					break;

				case 0:
				case 4:
					{
						//範囲さえ考薦すればよいので、ドットコードの範囲はライセンス不問とするようにした
						flg = true;
					}
					break;
			}
			// Without a matching license range the product is not consulted.
			if (!flg) return false;

			//Productデータ上の、コードタイプ使用あり　を使用範囲に含むか。
			flg = false;
			switch (codeType)
			{
				case 1:
				case 2:
				case 3:
					// A product ID missing from ProductCol fails the check; otherwise the result
					// is the product's flag at index codeType.
					objProduct = (Product)Program.G_appSetting.ProductCol[productNo.ToString()];
					if (objProduct == null)
					{
						flg = false;
					}
					else
					{
						flg = objProduct.CodeTypeEnable[codeType];
					}
					break;

				case 0:
				case 4:
					{
						//範囲さえ考薦すればよいので、ドットコードの範囲はライセンス不問とするようにした
						flg = true;
					}
					break;
			}

			// At this point types 0 and 4 are true and types 1 to 3 carry the product's flag.
			return flg;
		}

		//PID情報の取得
		public string GetPID()
		{
			// Returns the pattern code (FreecodePattern if positive, else UniquecodePattern if
			// positive, else -1) as a binary string zero-padded to 16 digits for block type "4x4"
			// or 9 for "3x3"; any other BlockType gives an empty string. Code 5 with "3x3" gives
			// "000000101", and -1 converts to its two's-complement form of 64 ones.
			string str = string.Empty;

			long code = -1;
			if (Program.G_appSetting.UserLicense.FreecodePattern > 0)
			{
				code = Program.G_appSetting.UserLicense.FreecodePattern;
			}
			else if (Program.G_appSetting.UserLicense.UniquecodePattern > 0)
			{
				code = Program.G_appSetting.UserLicense.UniquecodePattern;
			}

			if(Program.G_appSetting.UserLicense.BlockType == "4x4")
			{
				str = Convert.ToString(code, 2);
				// Padding only lengthens; a code already wider than the width is returned in full.
				while (str.Length < 16)
				{
					str = "0" + str;
				}
			}
			else if (Program.G_appSetting.UserLicense.BlockType == "3x3")
			{
				str = Convert.ToString(code, 2);
				while (str.Length < 9)
				{
					str = "0" + str;
				}
			}
			return str;
		}

		//PatternCode
		public long GetPatternCode()
		{
			// Chooses the pattern code the same way as GetPID but returns it as a number; -1 means
			// neither pattern is positive.
			long code = -1;
			if (Program.G_appSetting.UserLicense.FreecodePattern > 0)
			{
				code = Program.G_appSetting.UserLicense.FreecodePattern;
			}
			else if (Program.G_appSetting.UserLicense.UniquecodePattern > 0)
			{
				code = Program.G_appSetting.UserLicense.UniquecodePattern;
			}
			return code;
		}

		//ペーパータッチパネルトライアル時に出るダイアログ
		public void Msg_Trial()
		{
			// Shown for every license Version other than 2.
			if (m_userLicense.Version != 2)
			{
				MessageBox.Show(PeltaTec.Properties.Resources.MSG_NOTBUSINESSUSE, "Traial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return;
		}
		public void Error_NotSelePage(string title)
		{
			MessageBox.Show(PeltaTec.Properties.Resources.MSG_NOTSELPAGE, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}

		public string Error_ContentsOutMsg()
		{
			// Builds one string from ErrStrings entries of the form KEY=value. For MSG_DOTCODE,
			// MSG_MAPCODE, MSG_EXTENTION and MSG_COUNT0, matched after trimming and upper-casing,
			// it appends a newline, the resource text for the key and the trimmed value; other
			// keys and entries without '=' are dropped. "msg_dotcode = 12" adds NewLine +
			// GetResourceStr("MSG_DOTCODE") + "12", and text after a second '=' is not included.
			string s = "";
			for (int i = 0; i < ErrStrings.Count; i++)
			{
				string item = (string)ErrStrings[i];
				string[] item2 = item.Split('=');
				if (item2.Length >= 2)
				{
					item = "";
					switch (item2[0].Trim().ToUpper())
					{
						case "MSG_DOTCODE":
						case "MSG_MAPCODE":
						case "MSG_EXTENTION":
						case "MSG_COUNT0":
							item = Environment.NewLine + GetResourceStr(item2[0].Trim().ToUpper()) + item2[1].Trim();
							break;
					}
					if (item.Length > 0)
					{
						s += item;
					}
				}
			}
			return s;
		}
		public void Msg_Infomation(string title, string msg)
		{
			MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//認証情報にキーが被ってた場合
		public void Msg_KeyOverlap(string title, string msg)
		{
			string s = "";
			// The ':' separator is added only when msg is non-empty, so an empty msg shows the
			// resource text alone; Msg_NotLicense and Msg_Error follow the same rule.
			if (msg.Length > 0) s=":" + msg;
			MessageBox.Show(PeltaTec.Properties.Resources.MSG_ALREADYEXIST + s, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//認証情報が正しいかダメな場合
		public void Msg_NotLicense(string title, string msg)
		{
			string s = "";
			if (msg.Length > 0) s = ":" + msg;
			MessageBox.Show(PeltaTec.Properties.Resources.MSG_NOTLICENSE + s, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//認証情報のファイルをセットさせる
		public void Msg_SetLicenseFile(string fileName)
		{
			string msg = PeltaTec.Properties.Resources.MSG_LICENSE_SET;
			// Every '@' in the resource text is replaced by fileName.
			msg = msg.Replace("@", fileName);
			MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		public void Msg_Error(string title, string msg)
		{
			string s = "";
			if (msg.Length > 0) s = ":" + msg;
			MessageBox.Show(PeltaTec.Properties.Resources._ERROR + s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		public void Msg_Warning(string title, string msg)
		{
			MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		public DialogResult Msg_YesNoCancel(string title, string msg)
		{
			DialogResult btn = MessageBox.Show(msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			return btn;
		}
		public DialogResult Msg_YesNo(string title, string msg)
		{
			DialogResult btn = DialogResult.No;

			string s = "";
			if (msg.Length > 0) s = ":" + msg;

			btn = MessageBox.Show( s, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			return btn;
		}
		public bool Msg_YesNo_bool(string title, string msg)
		{
			// Only a Yes answer returns true.
			DialogResult btn = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (btn == DialogResult.Yes) return true;
			return false;
		}
		//ライセンス設定の表示
		public void DisplayLicense()
		{
			// Only AutoCheck is copied back, and only when the dialog returns OK with a changed
			// value; SaveData must run for the change to reach PeltaTec.ini.
			LicenseForm frmLicense = new LicenseForm();

			//ライセンスの自動更新をセット
			frmLicense.AutoCheck = m_userLicense.AutoCheck;

			if(frmLicense.ShowDialog() == DialogResult.OK && m_userLicense.AutoCheck != frmLicense.AutoCheck)
			{
				m_userLicense.AutoCheck = frmLicense.AutoCheck;
			}
			return;
		}
		//製品在るいはコンテンツアウトへの適合を確認してコードファイルの選択
		public bool SelectFile(int product, TextBox tbox)
		{
			// m_isEvent is cleared on entry and is not restored on any path through this method.
			m_isEvent = false;
			Product objProduct = GetProduct(product);
			string filter = objProduct.MakeFilter();
			// When MakeFilter returns an empty filter, the dialog is not shown and false is
			// returned.
			if (filter.Length <= 0)
			{
				Program.G_appSetting.Msg_Infomation("SelectFile", "Can not select file");
				return false;
			}

			OpenFileDialog dlg = new OpenFileDialog();

			dlg.FileName = "";
			// The dialog opens in the project location; RestoreDirectory puts the process's
			// current directory back after the dialog closes.
			dlg.InitialDirectory = this.PrjLocationDef;
			dlg.Filter = filter;
			dlg.FilterIndex = 1;
			dlg.Title = PeltaTec.Properties.Resources.MSG_SELECTDOCUMENT;
			dlg.RestoreDirectory = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;

			DialogResult rslt = dlg.ShowDialog();
			if (rslt == DialogResult.OK)
			{
				// A path that fails DontIncludeInvalidChar is rejected with a message, and the
				// text box is left unchanged.
				if (!m_common.DontIncludeInvalidChar(dlg.FileName))
				{
					Msg_Infomation("Error", PeltaTec.Properties.Resources.MSG_NOT_VALID_CHAR);
					return false;
				}

				//パスを取得できる
				string path = dlg.FileName;

				tbox.Text = path;
				// Moving the caret to the end keeps the end of a long path in view.
				tbox.SelectionStart = tbox.Text.Length;
			}
			else
			{
				return false;
			}
			return true;
		}
		//製品在るいはコンテンツアウトへの適合を確認してコードファイルの選択
		public bool SelectFile(int product, ListView list, int index)
		{
			m_isEvent = false;
			Product objProduct = GetProduct(product);
			string filter = objProduct.MakeFilter();
			if (filter.Length <= 0)
			{
				Program.G_appSetting.Msg_Infomation("SelectFile", "Can not select file");
				return false;
			}

			OpenFileDialog dlg = new OpenFileDialog();

			dlg.FileName = "";
			dlg.InitialDirectory = this.PrjLocationDef;
			dlg.Filter = filter;
			dlg.FilterIndex = 1;
			dlg.Title = PeltaTec.Properties.Resources.MSG_SELECTDOCUMENT;
			dlg.RestoreDirectory = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;

			DialogResult rslt = dlg.ShowDialog();
			if (rslt == DialogResult.OK)
			{
				if (!m_common.DontIncludeInvalidChar(dlg.FileName))
				{
					Msg_Infomation("Error", PeltaTec.Properties.Resources.MSG_NOT_VALID_CHAR);
					return false;
				}

				//パスを取得できる
				string path = dlg.FileName;
				// Index -1 appends, and an index below the item count replaces that item in place;
				// any other index changes nothing, yet true is still returned.
				if(index == -1)
				{
					list.Items.Add(path);
				}
				else if(list.Items.Count > index)
				{
					list.Items.RemoveAt(index);
					list.Items.Insert(index, path);
				}
				list.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
			else
			{
				return false;
			}
			return true;
		}
		//製品在るいはコンテンツアウトへの適合を確認してコードファイルの選択
		public void SelectFiles(int product, ListView list)
		{
			m_isEvent = false;
			Product objProduct = GetProduct(product);
			string filter = objProduct.MakeFilter();
			if (filter.Length <= 0)
			{
				Program.G_appSetting.Msg_Infomation("SelectFile", "Can not select file");
				return;
			}

			OpenFileDialog dlg = new OpenFileDialog();

			dlg.FileName = "";
			dlg.InitialDirectory = this.PrjLocationDef;
			dlg.Multiselect = true;
			dlg.Filter = filter;
			dlg.FilterIndex = 1;
			dlg.Title = PeltaTec.Properties.Resources.MSG_SELECTDOCUMENT;
			dlg.RestoreDirectory = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;

			DialogResult rslt = dlg.ShowDialog();
			if (rslt == DialogResult.OK)
			{
				// Each selected name is checked on its own: a rejected name gets its own message,
				// and the remaining names are still added.
				foreach (string name in dlg.FileNames)
				{
					if (!m_common.DontIncludeInvalidChar(name))
					{
						Msg_Infomation("Error", PeltaTec.Properties.Resources.MSG_NOT_VALID_CHAR);
						continue;
					}

					//パスを取得できる
					string path = name;
					list.Items.Add(path);
				}
				list.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}
		//licenseファイルの選択
		public string SelectFile(string folder)
		{
			// Returns the chosen .lic path, or string.Empty when the dialog is cancelled.
			OpenFileDialog dlg = new OpenFileDialog();

			dlg.FileName = "";
			dlg.InitialDirectory = folder;
			dlg.Filter = "License file(*.lic)|*.lic";
			dlg.FilterIndex = 1;
			dlg.Title = PeltaTec.Properties.Resources.MSG_SELECTLICENSE;
			dlg.RestoreDirectory = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;

			DialogResult rslt = dlg.ShowDialog();
			if (rslt == DialogResult.OK)
			{
				return dlg.FileName;
			}

			return string.Empty;
		}
		//warking urlを開く
		public void OpenURL(string url)
		{
			// An empty url is ignored, and any failure from Process.Start below is swallowed
			// without a message.
			if (url.Length <= 0)
			{
				return;
			}
			try
			{
				if (url.StartsWith("http"))
				{
					System.Diagnostics.Process.Start(url);
				}
				else
				{
					System.Diagnostics.Process.Start("http://" + url);
				}
			}
			catch
			{
			}
		}
		//指定されたファイルを実行する
		public void ExecuteFile(string file)
		{
			if (file.Length <= 0)
			{
				return;
			}
            // A missing file gets an error box; failures from Process.Start are swallowed
            // silently.
            if (!File.Exists(file))
            {
                Program.G_appSetting.Msg_Error("Dotcode", "File not found!");
                return;
            }
			try
			{
				System.Diagnostics.Process.Start(file);
			}
			catch
			{
			}
		}

		//TargetフォルダにsoceNameの名前でコピーする
		public int CopyFile(string folder, string soceName)
		{
			// Returns 0 after copying soceName into folder under its own file name, 1 when the
			// source does not exist and 2 on any exception. The folder is created when needed, and
			// an existing target is overwritten.
			try
			{
				if (!File.Exists(soceName))
				{
					return 1;
				}
				if (!Directory.Exists(folder))
				{
					Directory.CreateDirectory(folder);
				}
				string destName = folder + "\\" + Path.GetFileName(soceName);
				File.Copy(soceName, destName, true);
				return 0;
			}
			catch
			{
				return 2;
			}
		}

		//TargetフォルダにdestNameの名前でコピーする
		public int CopyFile(string folder, string soceName, string destName)
		{
			//もしsouceNameのファイルが存在しなければ、エラー
			try
			{
				// Same return codes as the other overload, with the copy named destName inside
				// folder.
				if (!File.Exists(soceName))
				{
					return 1;
				}
				if (!Directory.Exists(folder))
				{
					Directory.CreateDirectory(folder);
				}
				string dName = folder + "\\" + destName;
				File.Copy(soceName, dName, true);
				return 0;
			}
			catch
			{
				return 2;
			}
		}

	}
}
