/*
 * Holds small shared types: a comparer for sorting ListView rows by one column, two plain structs,
 * and enums and constants. Several enum members and constants take their values from AppSetting or
 * License constants, so they always match those values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PeltaTec
{
	/// <summary>
	/// ListViewの列でソートする比較クラス
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>比較方法</summary>
		public enum ComparerMode
		{
			/// <summary>文字列として比較</summary>
			String,
			/// <summary>数値として比較</summary>
			Long
		}

		/// <summary>比較する列</summary>
		public int Column { get; set; }

		/// <summary>比較方法</summary>
		public ComparerMode Mode { get; set; }

		/// <summary>
		/// Column must be a valid index into each item's SubItems. Long mode compares the parsed
		/// numbers; otherwise the texts are compared with string.Compare, which is
		/// culture-sensitive and case-sensitive.
		/// </summary>
		public int Compare( object x, object y )
		{
			string textX = ( ( ListViewItem )x ).SubItems[Column].Text;
			string textY = ( ( ListViewItem )y ).SubItems[Column].Text;
			if( Mode == ComparerMode.Long )
			{
				long valX, valY;
				// TryParse leaves 0 when parsing fails, so "", "abc" and "0" all compare equal,
				// and "-3" sorts before "".
				long.TryParse( textX, out valX );
				long.TryParse( textY, out valY );
				return valX.CompareTo( valY );
			}
			return string.Compare( textX, textY );
		}
	}

	/// <summary>
	/// ドットコード表示位置とサイズ
	/// </summary>
	public struct DotPosSize
	{
		public Point p;
		public Size s;
	}

	/// <summary>
	/// コード情報（モードとファイル）
	/// </summary>
	public struct Data
	{
		public int mode;
		public string file;
	}

	/// <summary>
	/// ログID（1～24はリテラルで使用済み）
	/// </summary>
	public enum LOGNO
	{
		/// <summary>
		/// Later members count up from 25, so the seven IDs run from 25 to 31, with
		/// G_LICENSE_FAILED_ANALYZE_LICENSE being 31.
		/// </summary>
		G_LICENSE_EXPIRED = 25,
		G_LICENSE_SERIALCODE_ERROR,
		G_LICENSE_PRODUCT_NOTFOUND,
		G_LICENSE_EXCEPTION_UNPROCESSED,
		G_LICENSE_CANCEL_SELECTLICENSE,
		G_LICENSE_NOTSELECT_TARGETFILE,
		G_LICENSE_FAILED_ANALYZE_LICENSE
	}

	/// <summary>
	/// 起動条件（AppSetting.ACTIONTYPE_*）
	/// </summary>
	public class ActType
	{
		/// <summary>
		/// These are const copies of the AppSetting constants, so changing those constants changes
		/// these values as well.
		/// </summary>
		public const int LinkVideo = AppSetting.ACTIONTYPE_FILE_EXEC;
		public const int LinkSite = AppSetting.ACTIONTYPE_URL_EXEC;
	}

	/// <summary>
	/// 作成ページ（AppSetting.GENERATE_PAGE_*）
	/// </summary>
	public enum EGENETAREA
	{
		ALL = AppSetting.GENERATE_PAGE_ALL,
		NOW = AppSetting.GENERATE_PAGE_NOW,
		USERDEFINED = AppSetting.GENERATE_PAGE_USER
	}

	/// <summary>
	/// 出力形式（GenerateTiffForm.Target の順）
	/// </summary>
	public enum ImgFmt
	{
		/// <summary>
		/// These explicit values tie each format to its position in the order the enum's comment
		/// names.
		/// </summary>
		Tiff = 0,
		Pdf = 1,
		Jpeg = 2
	}

	/// <summary>
	/// GeneratePdf の戻り値
	/// </summary>
	public enum TiffSetError
	{
		NoErr = 0,
		Cancel1 = 6
	}

	/// <summary>
	/// 製品ID（_Product.ini）
	/// </summary>
	public enum ProductType
	{
		Scan = 4
	}

	public class Lang
	{
		/// <summary>言語（AppSetting.Language）</summary>
		public enum LangID
		{
			/// <summary>
			/// Ja is the only named language; SettingForm treats every other Language value as
			/// English.
			/// </summary>
			Ja = 1
		}
	}

	public class LicenseManager
	{
		/// <summary>ライセンスの種類（License.VERSION_*）</summary>
		public enum ProductVersion
		{
			PROD = License.VERSION_PRODUCT
		}
	}
}
