/*
 * Holds the settings records a product is built from, plus the arithmetic for dotcode ranges.
 * Product records which code types and action types are enabled and keeps lists of file extensions
 * for sound, movie and other files. It turns those lists into a file-dialog filter string or into
 * one flat list of extensions. CodeType and ActionType are caption/value entries keyed by their
 * numeric value as text. DotcodeLicense maps a dotcode between its [Min, Max] range and its
 * [TruthMin, TruthMax] range by a fixed offset. The three filter arrays start null, so they must
 * be assigned, even as empty arrays, before either Product list method runs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PeltaTec
{
	/// <summary>
	/// 商材
	/// </summary>
	public class Product
	{
		/// <summary>ID</summary>
		public int ID;
		/// <summary>表示名称</summary>
		public string Name;
		/// <summary>デフォルトフラグ</summary>
		public int Default;
		/// <summary>有効な特殊コード配列</summary>
		public bool[] CodeTypeEnable;
		/// <summary>有効な起動条件配列</summary>
		public bool[] ActionTypeEnable;
		/// <summary>有効なサウンドフィルタ文字列配列</summary>
		public string[] SoundFilter;
		/// <summary>有効な動画像フィルタ文字列配列</summary>
		public string[] MovieFilter;
		/// <summary>有効な汎用ファイルフィルタ文字列配列</summary>
		public string[] OtherFilter;
		/// <summary>コンテンツ出力設定</summary>
		public ContentsOut ContentsOut;

		public Product()
		{
			ID = 0;
			Name = "";
			Default = 0;

			// Four enable slots, all cleared; the loop only restates the false default of a new
			// bool array.
			CodeTypeEnable = new bool[4];
			for (int i = 0; i < 4; i++)
			{
				CodeTypeEnable[i] = false;
			}

			// A single action-type slot, which also starts disabled.
			ActionTypeEnable = new bool[1];
			for (int i = 0; i < 1; i++)
			{
				ActionTypeEnable[i] = false;
			}

			SoundFilter = null;
			MovieFilter = null;
			OtherFilter = null;

			// ContentsOut is never null after construction, unlike the filter arrays.
			ContentsOut = new ContentsOut();
		}
		/// <summary>
		/// フィルタ文字列を生成します
		/// </summary>
		/// <returns></returns>
		public string MakeFilter()
		{
			// Each group is built as caption(*.a,*.b)|*.a;*.b, which is the description|pattern
			// pair used by Windows Forms file dialog filters. For SoundFilter {wav, mp3} this
			// gives STR_SOUNDFILTER followed by (*.wav,*.mp3)|*.wav;*.mp3. An empty array leaves
			// the group as an empty string.
			string soundFilter = "";
			if (SoundFilter.Length > 0)
			{
				soundFilter = PeltaTec.Properties.Resources.STR_SOUNDFILTER +"(";
				for (int i = 0; i < SoundFilter.Length; i++)
				{
					soundFilter = soundFilter + "*." + SoundFilter[i];
					if (i < SoundFilter.Length - 1)
					{
						soundFilter = soundFilter + ",";
					}
				}
				soundFilter = soundFilter + ")|";
				// This second pass writes the same extensions again, separated by semicolons, as
				// the pattern half of the pair.
				for (int i = 0; i < SoundFilter.Length; i++)
				{
					soundFilter = soundFilter + "*." + SoundFilter[i];
					if (i < SoundFilter.Length - 1)
					{
						soundFilter = soundFilter + ";";
					}
				}
			}

			string movieFilter = "";
			if (MovieFilter.Length > 0)
			{
				movieFilter = PeltaTec.Properties.Resources.STR_MOVIEFILTER + "(";
				for (int i = 0; i < MovieFilter.Length; i++)
				{
					movieFilter = movieFilter + "*." + MovieFilter[i];
					if (i < MovieFilter.Length - 1)
					{
						movieFilter = movieFilter + ",";
					}
				}
				movieFilter = movieFilter + ")|";
				for (int i = 0; i < MovieFilter.Length; i++)
				{
					movieFilter = movieFilter + "*." + MovieFilter[i];
					if (i < MovieFilter.Length - 1)
					{
						movieFilter = movieFilter + ";";
					}
				}
			}
			string otherFilter = "";
			if (OtherFilter.Length > 0)
			{
				otherFilter = PeltaTec.Properties.Resources.STR_OTHERFILTER +  "(";
				for (int i = 0; i < OtherFilter.Length; i++)
				{
					otherFilter = otherFilter + "*." + OtherFilter[i];
					if (i < OtherFilter.Length - 1)
					{
						otherFilter = otherFilter + ",";
					}
				}
				otherFilter = otherFilter + ")|";
				for (int i = 0; i < OtherFilter.Length; i++)
				{
					otherFilter = otherFilter + "*." + OtherFilter[i];
					if (i < OtherFilter.Length - 1)
					{
						otherFilter = otherFilter + ";";
					}
				}
			}
			// Non-empty groups are joined with |, and empty ones are skipped so that no stray
			// separator appears. With only the movie and other groups set, the result starts with
			// the movie group.
			string res = soundFilter;
			if (movieFilter.Length > 0 && res.Length > 0)
			{
				res = res + "|" + movieFilter;
			}
			else if (movieFilter.Length > 0 && res.Length == 0)
			{
				res = movieFilter;
			}
			if (otherFilter.Length > 0 && res.Length > 0)
			{
				res = res + "|" + otherFilter;
			}
			else if (otherFilter.Length > 0 && res.Length == 0)
			{
				res = otherFilter;
			}

			return res;
		}
		/// <summary>
		/// 拡張子リストを生成します
		/// </summary>
		/// <returns></returns>
		public List<string> MakeExtensionList()
		{
			// Extensions are appended in sound, movie, other order, with no dot or wildcard added
			// and no duplicates removed.
			List<string> res = new List<string>();

			if (SoundFilter.Length > 0)
			{
				for (int i = 0; i < SoundFilter.Length; i++)
				{
					res.Add( SoundFilter[i] );
				}
			}
			if (MovieFilter.Length > 0)
			{
				for (int i = 0; i < MovieFilter.Length; i++)
				{
					res.Add( MovieFilter[i] );
				}
			}
			if (OtherFilter.Length > 0)
			{
				for (int i = 0; i < OtherFilter.Length; i++)
				{
					res.Add( OtherFilter[i] );
				}
			}

			return res;
		}
	}
	/// <summary>
	/// コンテンツ出力フラグをまとめたクラス
	/// </summary>
	public class ContentsOut
	{
		public bool Format1;
		public bool Format2;
		public bool Medium1;
		public bool Medium2;
		public bool Dpi;
		public TalmeRia.ExCollection Extentions;

		public ContentsOut()
		{
			// All output flags start off.
			Format1		= false;
			Format2		= false;
			Medium1		= false;
			Medium2		= false;
			Dpi			= false;
			// Extentions is created empty rather than left null.
			Extentions	= new TalmeRia.ExCollection();
		}
	}
	/// <summary>
	/// ドットコードの種類
	/// </summary>
	public class CodeType
	{
		/// <summary>コードなし</summary>
		public const int NONE = 0;
		/// <summary>ACTIVE_CODE</summary>
		public const int ACTIVE_CODE = 1;
		/// <summary>XY_A_CODE</summary>
		public const int XY_A_CODE = 2;
		/// <summary>XY_B_CODE</summary>
		public const int XY_B_CODE = 3;
		/// <summary>タッチパネル対応コード</summary>
		public const int TOUCH = 4;

		/// <summary>システム内部名</summary>
		public string Name;
		/// <summary>保持する値</summary>
		public int Value;
		/// <summary>デフォルト指定</summary>
		public int Default;
		/// <summary>表示用名</summary>
		public string Caption;
		/// <summary>表示用タグ</summary>
		public string CaptionTag;
		/// <summary>使用の有無</summary>
		public bool Enable;

		public CodeType()
		{
			Name = "";
			Value = 0;
			Default = 0;
			Caption = "";
			CaptionTag = "";
			Enable = true;
		}
		/// <summary>
		/// The key is the numeric Value as decimal text, so entries with equal values share a key.
		/// </summary>
		public string GetKey()
		{
			return this.Value.ToString();
		}
	}
	/// <summary>
	/// 起動条件の種類
	/// </summary>
	public class ActionType
	{
		/// <summary>システム内部名</summary>
		public string Name;
		/// <summary>保持する値</summary>
		public int Value;
		/// <summary>表示用名</summary>
		public string Caption;
		/// <summary>デフォルト指定</summary>
		public int Default;
		/// <summary>表示用タグ</summary>
		public string CaptionTag;
		/// <summary>使用の有無</summary>
		public bool Enable;
		/// <summary>コンストラクタ</summary>
		public ActionType()
		{
			Name = "";
			Value = 0;
			Caption = "";
			Default = 0;
			CaptionTag = "";
			Enable = true;
		}
		/// <summary>キー用文字列を返します</summary>
		/// <returns>キー用文字列</returns>
		public string GetKey()
		{
			// Keyed the same way as CodeType, by Value as text.
			return this.Value.ToString();
		}
	}
	/// <summary>
	/// ドットコードのライセンスを管理するクラス
	/// </summary>
	public class DotcodeLicense
	{
		/// <summary>識別コードIDを管理する</summary>
		public int ID;
		/// <summary>ドットコード最小値を管理する</summary>
		public long Min;
		/// <summary>ドットコード最大値を管理する</summary>
		public long Max;
        /// <summary>ドットコード実最小値を管理する</summary>
        public long TruthMin;
        /// <summary>ドットコード実最大値を管理する</summary>
        public long TruthMax;
        /// <summary>コンストラクタ</summary>
        public DotcodeLicense()
		{
			// ID, Min and Max start at -1 and the real range at 0 to 0. Until they are set, only
			// dotcode -1 passes the range check in CalcTruthDotcode, and it maps to 0.
			ID  = -1;
			Min = -1;
			Max = -1;
            TruthMin = 0;
            TruthMax = 0;
        }
		#region public メソッド
		/// <summary>
		/// Value equality on the four range bounds. ID is not compared, so licenses with different
		/// IDs but identical ranges are equal.
		/// </summary>
		public static bool operator ==(DotcodeLicense c1, DotcodeLicense c2)
		{
			// This also covers the case where both operands are null, which counts as equal.
			if (object.ReferenceEquals(c1, c2)) 
			{
				return true;
			}
			// Casting to object keeps this null test from calling this operator again.
			if ((object)c1 == null || (object)c2 == null) 
			{
				return false;
			}

			return (c1.Min == c2.Min &&
					c1.Max == c2.Max &&
                    c1.TruthMin == c2.TruthMin &&
                    c1.TruthMax == c2.TruthMax);
		}
		public static bool operator !=(DotcodeLicense c1, DotcodeLicense c2)
		{
			return !(c1 == c2);
		}
		/// <summary>
		/// データのコピー
		/// </summary>
		/// <param name="soce"></param>
		public void Copy(DotcodeLicense soce)
		{
			// Unlike ==, the copy also carries ID over.
			ID  = soce.ID;
			Min = soce.Min;
			Max = soce.Max;
            TruthMin = soce.TruthMin;
            TruthMax = soce.TruthMax;
        }
		/// <summary>
		/// ドットコードライセンスキー用文字列を返します
		/// </summary>
		/// <returns></returns>
		public string GetKey()
		{
			// Keyed by ID as text.
			return this.ID.ToString();
		}
		/// <summary>
		/// [Min～Max]内のdotcode値を[TruthMin～TruthMax]内の値へ変換して返します
		/// 範囲外の場合は-1を返します
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public long CalcTruthDotcode(long dotcode)
		{
			// Only Min and Max are checked here. For Min 1000, Max 1999 and TruthMin 50000,
			// dotcode 1005 gives 50005 and dotcode 2000 gives -1.
			if (dotcode < this.Min || dotcode > this.Max) 
			{ 
				return -1; 
			}
			return this.TruthMin + (dotcode - this.Min);
		}
		/// <summary>
		/// [TruthMin～TruthMax]内のdotcode値を[Min～Max]内の値へ変換して返します
		/// 範囲外の場合は-1を返します
		/// </summary>
		/// <param name="dotcode"></param>
		/// <returns></returns>
		public long CalcRelativeDotcode(long dotcode)
		{
            // The reverse of CalcTruthDotcode: with the same numbers, 50005 maps back to 1005, and
            // anything outside TruthMin to TruthMax gives -1.
            if (dotcode < this.TruthMin || dotcode > this.TruthMax) { return -1; }

			return this.Min + (dotcode - this.TruthMin);
		}
		/// <summary>
		/// データ数を返します
		/// </summary>
		/// <returns></returns>
		public long Count()
		{
            // Size of the inclusive real range: TruthMin 50000 to TruthMax 50999 gives 1000, and
            // the constructor's 0 and 0 give 1.
            return this.TruthMax - this.TruthMin + 1;
        }
        #endregion
    }
}
