/*
 * Holds one page of a mask-drawing project: the page geometry, an optional rough sketch image, a
 * background dot code, and a list of BaseMask shapes whose list position is the stacking order, so
 * later entries are drawn over earlier ones and are found first by the hit tests. Geometry edits
 * clone a mask, change the clone, put it in the original's place with MaskUpdate, and log the old
 * and new objects to Program.G_appSetting.OperationMan, raising IsEdit. Selection state has three
 * layers: selected mask IDs with a bounding range and eight handles, directly selected vertices
 * with their own range, and a separate rough-image selection. SelectAdd, SelectDel and SelectClear
 * rebuild the ranges and handles through CalcSelectRange, and DrawPage and the cursor and hit-test
 * methods read them back. Save and Read move the page and its masks to and from XML.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PeltaTec;

namespace TalmeRia
{
	/// <summary>
	/// ページデータ管理クラス
	/// </summary>
	public class PageManager
	{
		#region 定数
		/// <summary>
		/// デフォルトマスク名
		/// </summary>
		const string DEFAULT_MASKNAME = "Mask_";

		/// <summary>
		/// 頂点アンカー半径
		/// </summary>
		private const int SELECT_POINT_R = 3;            // 選択頂点半径
		#endregion

		#region メンバ変数
		// プロジェクトに関する情報
		string m_prjName;         // プロジェクト名
		/// <summary>
		/// Together with m_prjName and m_prjImageDir this forms the folder SetRoughImage reads
		/// from, joined with backslashes as m_prjPath\m_prjName\m_prjImageDir\fileName.
		/// </summary>
		string m_prjPath;         // プロジェクト保存パス
		string m_prjImageDir;     // プロジェクト画像配置ディレクトリ
		string m_prjSoundDir;     // プロジェクト音声配置ディレクトリ
		/// <summary>
		/// Handed to the mask parameter dialog in MaskAdd; the constructor sets 0.
		/// </summary>
		int m_product;            // 対象製品

		int m_pageNo;             // ページ番号
		string m_name;            // ページ名

		/// <summary>
		/// Size and unit codes start at -1 and are only stored and saved here; SetPageSize fills
		/// the millimetre and inch fields but leaves these codes and the pixel fields unchanged.
		/// </summary>
		int m_pageSize;				// 用紙サイズ
		int m_pageUnit;				// 単位
		double m_pageWmm;			// 幅(mm)
		double m_pageHmm;			// 高さ(mm)
		double m_pageWin;			// 幅(inch)
		double m_pageHin;			// 高さ(inch)
		double m_pageWpx;			// 幅(pixel)
		double m_pageHpx;			// 高さ(pixel)
		/// <summary>
		/// SetPageSize treats 1 as unswapped; any other value makes it exchange width and height.
		/// </summary>
		int m_pageDirection;	// 向き

		// ラフ画像情報
		string m_roughSkecth;			// ラフ画像ファイル
		/// <summary>
		/// Owned by this class: disposed in Dispose, RoughClear and when SetRoughImage finds no
		/// file.
		/// </summary>
		Image m_roughImage;						// ラフ画像
		/// <summary>
		/// Screen-pixel placement of the rough image: the millimetre bound converted at 72 dpi and,
		/// after SetRoughImageScale, multiplied by the view ratio.
		/// </summary>
		Rectangle m_roughBound;				// ラフ画像範囲
		/// <summary>
		/// Millimetre placement; this is what Save writes, and SetRoughImageScale and
		/// CalcRoughRealRect convert between it and m_roughBound.
		/// </summary>
		RectangleF m_realRoughBound;	// ラフ画像実寸範囲

		/// <summary>
		/// DrawPage draws this box only while no mask is selected and both sides are positive.
		/// </summary>
		Rectangle m_selectRoughRange;	// 選択ラフ画像範囲
		bool m_selectedRough;					// 選択状態か
		/// <summary>
		/// Eight handle points of m_selectRoughRange in CalcSelectPoints order;
		/// SelectRoughRangeAtPoint reports them as -11 to -18.
		/// </summary>
		Point[] m_seleRoughPoint;   // 選択点pixel
		bool m_lockRoughImage;				// ラフ画像は固定する

		// 背景ドットコード
		int m_backCodeType;
		/// <summary>
		/// Both kind and value start at -1; GetBackDotcodeInfo joins the kind's caption with this
		/// value.
		/// </summary>
		long m_backDotcode;

		// マスク情報
		List<BaseMask> MaskList;			// マスク一覧
		/// <summary>
		/// Holds mask IDs, read back with an (int) cast; MaskList itself holds the masks in
		/// stacking order, index 0 at the bottom.
		/// </summary>
		ExCollection m_selectList;		// 選択ID一覧
		bool m_selected;							// 選択状態か
		/// <summary>
		/// Union of the Bounds of the selected masks, rebuilt by CalcSelectRange; Rectangle.Empty
		/// when nothing is selected.
		/// </summary>
		Rectangle m_selectRange;			// 選択範囲
		/// <summary>
		/// Eight handles around m_selectRange: index 0 top-left, then clockwise through top middle,
		/// top-right, right middle, bottom-right, bottom middle, bottom-left and left middle.
		/// </summary>
		Point[] m_selePoint;					// 選択点pixel
		/// <summary>
		/// Size.Empty means no scaling preview; otherwise DrawPage inflates the drawn selection box
		/// by this size truncated to whole pixels.
		/// </summary>
		SizeF m_scaleSize;						// スケーリングサイズ
		/// <summary>
		/// Set by SetViewRatio; CalcRoughRealRect divides by it, so it needs a nonzero value before
		/// the rough image is moved, resized or cleared.
		/// </summary>
		double m_viewRatio;						// 表示倍率

		// 描画用
		Pen m_rangePen;								// 選択範囲ペン
		/// <summary>
		/// m_seleBrush fills and m_selePen outlines every handle circle, while m_rangePen draws the
		/// dotted selection boxes.
		/// </summary>
		Brush m_seleBrush;						// 選択点ブラシ
		Pen m_selePen;								// 選択点ペン

		// 直接選択
		List<DirectSelectPoint> m_directSelectList;	// 直接選択状態の頂点一覧
		/// <summary>
		/// Bounding box of the directly selected vertices, rebuilt by CalcDirectSelectRange;
		/// Rectangle.Empty when none are selected.
		/// </summary>
		Rectangle m_directSelectRange;							// 直接選択状態の頂点内包範囲
		#endregion

		#region 公開プロパティ
		/// <summary>
		/// プロジェクト名
		/// </summary>
		public string PrjName
		{
			get { return m_prjName; }
			set { m_prjName = value; }
		}

		/// <summary>
		/// プロジェクト保存パス
		/// </summary>
		public string PrjPath
		{
			get { return m_prjPath; }
			set { m_prjPath = value; }
		}

		/// <summary>
		/// プロジェクト画像配置ディレクトリ
		/// </summary>
		public string PrjImageDir
		{
			get { return m_prjImageDir; }
			set { m_prjImageDir = value; }
		}

		/// <summary>
		/// プロジェクト音声配置ディレクトリ
		/// </summary>
		public string PrjSoundDir
		{
			get { return m_prjSoundDir; }
			set { m_prjSoundDir = value; }
		}

		/// <summary>
		/// 対象製品
		/// </summary>
		public int Product
		{
			get { return m_product; }
			set { m_product = value; }
		}

		/// <summary>
		/// ページNo
		/// </summary>
		public int PageNo
		{
			get { return m_pageNo; }
			set { m_pageNo = value; }
		}

		/// <summary>
		/// ページ名
		/// </summary>
		public string PageName
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// ラフ画像ファイル
		/// </summary>
		public string RoughSketch
		{
			get { return m_roughSkecth; }
			set { m_roughSkecth = value; }
		}

		/// <summary>
		/// ラフ画像
		/// </summary>
		public Image RoughImage
		{
			// Assigning replaces the reference without disposing the previous image.
			get { return m_roughImage; }
			set { m_roughImage = value; }
		}

		/// <summary>
		/// ラフ画像範囲
		/// </summary>
		public Rectangle RoughBound
		{
			get { return m_roughBound; }
			set { m_roughBound = value; }
		}

		/// <summary>
		/// ラフ画像実寸範囲
		/// </summary>
		public RectangleF RealRoughBound
		{
			get { return m_realRoughBound; }
			set { m_realRoughBound = value; }
		}

		/// <summary>
		/// 新選択ラフ画像範囲
		/// </summary>
		public Rectangle SelectRoughRange
		{
			// Read-only here; SetSelectRough and ClearSelectRough change it.
			get { return m_selectRoughRange; }
		}

		/// <summary>
		/// 選択状態か
		/// </summary>
		public bool SelectedRough
		{
			get { return m_selectedRough; }
		}

		/// <summary>
		/// ラフ画像は固定する
		/// </summary>
		public bool LockRoughImage
		{
			get { return m_lockRoughImage; }
			set { m_lockRoughImage = value; }
		}

		/// <summary>
		/// 選択状態か
		/// </summary>
		public bool Selected
		{
			get { return m_selected; }
		}

		/// <summary>
		/// 選択ID一覧
		/// </summary>
		public ExCollection SelectList
		{
			// Returns the live collection, so changes made through it skip the CalcSelectRange
			// call that SelectAdd and SelectDel make.
			get { return m_selectList; }
		}

		/// <summary>
		/// スケーリングサイズ
		/// </summary>
		public SizeF ScaleSize
		{
			get { return m_scaleSize; }
			set { m_scaleSize = value; }
		}

		/// <summary>
		/// 選択範囲
		/// </summary>
		public Rectangle SelectRange
		{
			get { return m_selectRange; }
		}

		/// <summary>
		/// 表示倍率
		/// </summary>
		public double ViewRatio
		{
			get { return m_viewRatio; }
		}

		/// <summary>
		/// 用紙サイズ
		/// </summary>
		public int PageSize
		{
			get { return m_pageSize; }
			set { m_pageSize = value; }
		}

		/// <summary>
		/// 単位
		/// </summary>
		public int PageUnit
		{
			get { return m_pageUnit; }
			set { m_pageUnit = value; }
		}

		/// <summary>
		/// 幅(mm)
		/// </summary>
		public double PageWmm
		{
			get { return m_pageWmm; }
			set { m_pageWmm = value; }
		}

		/// <summary>
		/// 高さ(mm)
		/// </summary>
		public double PageHmm
		{
			get { return m_pageHmm; }
			set { m_pageHmm = value; }
		}

		/// <summary>
		/// 幅(inch)
		/// </summary>
		public double PageWin
		{
			get { return m_pageWin; }
			set { m_pageWin = value; }
		}

		/// <summary>
		/// 高さ(inch)
		/// </summary>
		public double PageHin
		{
			get { return m_pageHin; }
			set { m_pageHin = value; }
		}

		/// <summary>
		/// 幅(pixel)
		/// </summary>
		public double PageWpx
		{
			get { return m_pageWpx; }
			set { m_pageWpx = value; }
		}

		/// <summary>
		/// 高さ(pixel)
		/// </summary>
		public double PageHpx
		{
			get { return m_pageHpx; }
			set { m_pageHpx = value; }
		}

		/// <summary>
		/// ページ方向
		/// </summary>
		public int PageDirection
		{
			get { return m_pageDirection; }
			set { m_pageDirection = value; }
		}

		/// <summary>
		/// 背景コードの種類
		/// </summary>
		public int BackCodeType
		{
			get { return m_backCodeType; }
			set { m_backCodeType = value; }
		}

		/// <summary>
		/// 背景コード値
		/// </summary>
		public long BackDotcode
		{
			get { return m_backDotcode; }
			set { m_backDotcode = value; }
		}

		/// <summary>
		/// 直接選択状態の頂点一覧
		/// </summary>
		public List<DirectSelectPoint> DirectSelectPointList
		{
			// Live list, not a copy; DirectSelectRange is not refreshed until
			// CalcDirectSelectRange runs.
			get { return m_directSelectList; }
		}

		/// <summary>
		/// 直接選択状態の頂点内包範囲
		/// </summary>
		public Rectangle DirectSelectRange
		{
			get { return m_directSelectRange; }
		}
		#endregion

		#region 公開メソッド
		#region コンストラクタ
		/// <summary>
		/// The collections must exist before SelectClear runs, because it walks MaskList and clears
		/// m_selectList and m_directSelectList.
		/// </summary>
		public PageManager()
		{
			m_product = 0;   // とりあえず既定の製品

			m_selectRoughRange = new Rectangle();
			m_seleRoughPoint = new Point[8];
			for (int i = 0; i < 8; i++)
			{
				m_seleRoughPoint[i] = new Point();
			}

			MaskList = new List<BaseMask>();

			m_selectList = new ExCollection();
			m_directSelectList = new List<DirectSelectPoint>();

			m_selectRange = new Rectangle();
			m_directSelectRange = new Rectangle();
			// SelectClear ends in CalcSelectRange, whose CalcSelectPoints allocates m_selePoint
			// while it is still null; the array is replaced again just below.
			SelectClear();

			m_scaleSize = Size.Empty;

			m_selePoint = new Point[8];
			for (int i = 0; i < 8; i++)
			{
				m_selePoint[i] = new Point();
			}

			// A pen width of 0 draws one device pixel wide whatever the Graphics transform, so the
			// box stays thin at every zoom.
			m_rangePen = new Pen(Color.DarkSlateGray, 0);
			m_rangePen.DashStyle = DashStyle.Dot;

			m_selePen = new Pen(Color.Black, 0);
			m_seleBrush = new SolidBrush(Color.FromArgb(255, Color.White));

			m_roughSkecth = "";
			m_name = "";
			m_roughImage = null;

			m_selected = false;
			m_selectedRough = false;

			// Size and unit codes start at -1 and every dimension at 0; direction 1 is the value
			// SetPageSize leaves unswapped.
			m_pageSize = -1;
			m_pageUnit = -1;
			m_pageWmm = 0;
			m_pageHmm = 0;
			m_pageWin = 0;
			m_pageHin = 0;
			m_pageWpx = 0;
			m_pageHpx = 0;
			m_pageDirection = 1;

			m_backCodeType = -1;
			m_backDotcode = -1;
		}
		#endregion

		#region インスタンス解放
		/// <summary>
		/// インスタンス解放
		/// </summary>
		public void Dispose()
		{
			// Releases the GDI+ pen and brush and the rough image; DrawPage cannot be used on the
			// instance afterwards.
			m_rangePen.Dispose();
			m_seleBrush.Dispose();
			m_selePen.Dispose();
			if (m_roughImage != null)
			{
				m_roughImage.Dispose();
			}
		}
		#endregion

		#region マスク名チェック
		/// <summary>
		/// マスク名チェック
		/// </summary>
		/// <param name="name">マスク名</param>
		/// <returns>true:なし false:あり</returns>
		private bool IsName(string name)
		{
			// Linear scan with exact, case-sensitive comparison; true means no mask on the page
			// uses the name.
			bool bResult = true;

			foreach (BaseMask mask in MaskList)
			{
				if (mask.Name.Equals(name))
				{ // 同じ名前がある
					bResult = false;
					break;
				}
			}
			return bResult;
		}
		#endregion

		#region ZOrderに従ってソート
		public void SortByZ()
		{
			// Ascending by ZOrder through subtraction; List.Sort is not stable, so masks with
			// equal ZOrder may change places.
			MaskList.Sort((a, b) => (a.ZOrder - b.ZOrder));
		}

		public void SortDescByZ()
		{
			// Same comparison reversed, putting the highest ZOrder first.
			MaskList.Sort((a, b) => (b.ZOrder - a.ZOrder));
		}
		#endregion

		#region 設定コピー
		/// <summary>
		/// 設定コピー
		/// </summary>
		/// <param name="soce">コピー元</param>
		public void Copy(PageManager soce)
		{
			// Copies page identity, rough file name, dimensions, direction and background code
			// only; masks, selection, size and unit codes, the rough image and its bounds keep
			// this instance's values.
			m_pageNo = soce.m_pageNo;
			m_name = soce.m_name;
			m_roughSkecth = soce.m_roughSkecth;

			m_pageWmm = soce.m_pageWmm;
			m_pageWin = soce.m_pageWin;
			m_pageWpx = soce.m_pageWpx;
			m_pageHmm = soce.m_pageHmm;
			m_pageHin = soce.m_pageHin;
			m_pageHpx = soce.m_pageHpx;
			PageDirection = soce.m_pageDirection;

			m_backCodeType = soce.m_backCodeType;
			m_backDotcode = soce.m_backDotcode;
		}
		#endregion

		#region マスクのIDをリストのNoに振りなおす
		/// <summary>
		/// マスクのIDをリストのNoに振りなおす
		/// </summary>
		public void MaskZOrderToArray()
		{
			// Sets each mask's ZOrder to its list index. MaskUpdate removes and reinserts the same
			// object at the same index, so the order is unchanged and IsEdit is raised. Example:
			// ZOrders 0, 2, 3 after a removal become 0, 1, 2. An exception ends the loop silently,
			// leaving later masks unnumbered.
			try
			{
				for (int i = 0; i < MaskList.Count; i++)
				{
					BaseMask mask = MaskList[i];
					mask.ZOrder = i;

					// マスクを更新(ZOrder)
					MaskUpdate(i, mask);
				}
			}
			catch
			{
			}
		}
		#endregion

		#region マスクの追加
		/// <summary>
		/// マスクの追加
		/// </summary>
		/// <param name="mask">追加する図形</param>
		public void MaskAdd(BaseMask mask)
		{
			// Adds a mask only while the next mask ID from the settings is unused on this page;
			// otherwise an error message is shown and nothing changes. ID, dot code, code type and
			// ZOrder equal to the current count are preset, then kept as they are under AutoAssign
			// or replaced by the dialog's values. Any exception ends the method silently.
			try
			{
				// Example: with NextMaskID 12 an unnamed mask becomes Mask_12.
				if (mask.Name.Equals(""))
				{ // 名前が空文字の場合はデフォルト名とする
					mask.Name = DEFAULT_MASKNAME + Program.G_appSetting.NextMaskID.ToString();
				}

				if (IsMaskID(Program.G_appSetting.NextMaskID))
				{ // はじめに次のID、ドットコードを設定しておく
					mask.ID = Program.G_appSetting.NextMaskID;
					mask.DotCode = Program.G_appSetting.NextDotcode;
					mask.ZOrder = MaskList.Count;			// マスクリストの順番に
					mask.CodeType = Program.G_appSetting.NextCodeType;
					bool wResult = true;

					// With AutoAssign off the user edits ID, dot code, name and code type; Cancel
					// leaves wResult false and the mask is not added.
					if (!Program.G_appSetting.AutoAssign)
					{ // マスク割り当てダイアログを表示する
						_MaskParam dlg = new _MaskParam();
						dlg.Product = m_product;
						dlg.MaskIDCol = MakeMaskIDCol();

						// ダイアログのデータを設定する
						long tmpDotCode = Program.G_appSetting.NextDotcode;
						// When dot codes are not shown as relative values, the dialog receives the
						// code converted by UserLicense.GetTruthDotCode for the code type.
						if (!Program.G_appSetting.IsRelativeDotcode)
						{
							tmpDotCode = Program.G_appSetting.UserLicense.GetTruthDotCode(Program.G_appSetting.NextCodeType, tmpDotCode);
						}

						dlg.SetData(Program.G_appSetting.NextMaskID,
												tmpDotCode,
												mask.Name,
												Program.G_appSetting.NextCodeType);
						if (dlg.ShowDialog() == DialogResult.OK)
						{
							mask.ID = dlg.MaskID;
							mask.DotCode = dlg.Dotcode;
							mask.Name = dlg.MaskName;
							mask.CodeType = dlg.CodeTypeValue;
						}
						else
						{
							wResult = false;
						}
					}

					// The new mask's key comes from its dot code and code type, and the same kind
					// of key is built for each existing mask to compare.
					if (wResult)
					{ // マスクの情報が決まったのでマスクを追加する
						// ドットコードデータ管理クラスを作る
						DotCodeData obj = new DotCodeData();
						obj.PrjName = m_prjName;
						obj.PrjPath = m_prjPath;
						obj.PrjSoundDir = m_prjSoundDir;
						obj.DotCode = mask.DotCode;
						obj.CodeType = mask.CodeType;

						// keyを作る
						string key = obj.GetKey();

						// ドットコードの重複チェックオプション
						if (Program.G_appSetting.CheckExistDotcode)
						{ // ドットコードが重複しているかチェックする
							// On the first matching key the user is asked: Yes ends the scan and
							// the mask is added anyway, No returns without adding it or changing
							// the settings.
							foreach (BaseMask wMask in MaskList)
							{
								DotCodeData wObj = new DotCodeData();
								wObj.DotCode = wMask.DotCode;
								wObj.CodeType = wMask.CodeType;

								string wKey = wObj.GetKey();
								if (wKey.Equals(key))
								{ // ドットコードが重複している
									bool wKeyResult = Program.G_appSetting.Msg_YesNo_bool(String.Empty, PeltaTec.Properties.Resources.MSG_ALREADYEXIST_DOTCODE);
									if (wKeyResult)
									{ // Yesの時は処理を続行する
										break;
									}
									else
									{ // Noの時は中断する
										return;
									}
								}
							}
						}

						// ドットコードの重複がない、又は重複チェックしない場合は
						// 次回のドットコードを設定する
						Program.G_appSetting.NextDotcode = obj.DotCode;
						// m_dotcodeKey is set to the key of the code just used, alongside
						// NextDotcode just above, before the list changes.
						Program.G_appSetting.m_dotcodeKey = obj.GetKey();

						// The mask object itself is appended, and the ADD record holds that same
						// object as both its before and after state.
						MaskList.Add(mask);
						Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.ADD, mask, mask));
						Program.G_appSetting.IsEdit = true;
					}
				}
				else
				{
					Program.G_appSetting.Msg_Error(PeltaTec.Properties.Resources.MSG_ERROR, PeltaTec.Properties.Resources.MSG_REGISTERED_MASKID);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// マスクの追加(実寸表示用)
		/// </summary>
		/// <param name="mask">追加する図形</param>
		public void MaskAdd(BaseMask mask, long code, int type)
		{
			// Variant without dialog or duplicate check: the caller supplies dot code and code
			// type, the mask is appended at once, and only m_dotcodeKey is updated, not
			// NextDotcode.
			try
			{
				if (mask.Name.Equals(""))
				{ // 名前が空文字の場合はデフォルト名とする
					mask.Name = DEFAULT_MASKNAME + Program.G_appSetting.NextMaskID.ToString();
				}

				if (IsMaskID(Program.G_appSetting.NextMaskID))
				{ // はじめに次のID、ドットコードを設定しておく
					mask.ID = Program.G_appSetting.NextMaskID;
					mask.DotCode = code;
					mask.ZOrder = MaskList.Count;			// マスクリストの順番に
					mask.CodeType = type;

					// Appended before the key is built, so the mask stays in the list even if
					// building the key throws.
					MaskList.Add(mask);

					// ドットコードデータ管理クラスを作る
					// keyを作る(エクスプローラパネル表示のため)
					DotCodeData obj = new DotCodeData();
					obj.PrjName = m_prjName;
					obj.PrjPath = m_prjPath;
					obj.PrjSoundDir = m_prjSoundDir;
					obj.DotCode = mask.DotCode;
					obj.CodeType = mask.CodeType;
					Program.G_appSetting.m_dotcodeKey = obj.GetKey();

					Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.ADD, mask, mask));
					Program.G_appSetting.IsEdit = true;
				}
				else
				{
					Program.G_appSetting.Msg_Error(PeltaTec.Properties.Resources.MSG_ERROR, PeltaTec.Properties.Resources.MSG_REGISTERED_MASKID);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Undoマスクの挿入
		/// </summary>
		/// <param name="index"></param>
		/// <param name="Mask"></param>
		public void MaskInsert(int index, BaseMask mask)
		{
			// Inserts at a position without touching ZOrder, the operation log or IsEdit; a mask
			// whose ID is already on the page is silently left out. An index outside 0..Count
			// makes List.Insert throw, which the catch swallows.
			try
			{
				if (mask.Name.Equals(""))
				{ // 名前が空文字の場合はデフォルト名とする
					// The default name here counts masks: with 4 masks on the page an unnamed one
					// becomes Mask_5.
					mask.Name = DEFAULT_MASKNAME + (MaskList.Count + 1).ToString();
				}

				if (IsMaskID(mask.ID))
				{
					MaskList.Insert(index, mask);
				}
			}
			catch
			{
			}
		}
		#endregion

		#region マスクを置き換え
		/// <summary>
		/// マスクを置き換え
		/// </summary>
		/// <param name="index">マスクインデックス</param>
		/// <param name="Mask">追加する図形</param>
		public void MaskUpdate(int index, BaseMask mask)
		{
			// Removal comes before insertion because MaskInsert refuses an ID still present, and a
			// replacement with the same ID as the mask it replaces would otherwise be rejected.
			try
			{
				// A negative index, such as GetMaskIndex's -1 for an unknown ID, is ignored.
				if (index < 0)
				{
					return;
				}
				MaskRemoveAt(index);
				MaskInsert(index, mask);
				Program.G_appSetting.IsEdit = true;
			}
			catch
			{
			}
		}
		#endregion

		#region マスクの削除(コピーインスタンス)
		/// <summary>
		/// マスクの削除(コピーインスタンス)
		/// </summary>
		/// <param name="Mask">削除する図形(BaseMask)</param>
		public void MaskRemove(BaseMask mask)
		{
			// Matches by Name rather than by reference, so a copy of the mask finds the stored
			// one; only the first match is removed, ZOrders are not renumbered and nothing is
			// logged.
			try
			{
				for (int i = 0; i < MaskList.Count; i++)
				{
					BaseMask m = MaskList[i];

					if (m.Name.Equals(mask.Name))
					{
						MaskList.RemoveAt(i);
						Program.G_appSetting.IsEdit = true;
						break;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// マスクの削除
		/// </summary>
		/// <param name="Mask">削除する図形(Index)</param>
		public void MaskRemove(int id)
		{
			try
			{
				// GetMaskIndex gives -1 for an unknown ID, which the range check turns into a
				// no-op.
				int index = GetMaskIndex(id);
				if (index < 0 || index >= MaskList.Count)
				{
					return;
				}

				MaskRemoveAt(index);
				// The Z orders are renumbered to the list positions again: the order menu and the
				// next MaskAdd take a mask's ZOrder as its index.
				MaskZOrderToArray();
				Program.G_appSetting.IsEdit = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// マスクの削除
		/// </summary>
		/// <param name="Mask">削除する図形(BaseMask)</param>
		public void MaskRemoveAt(int index)
		{
			// Bare removal by position; an out-of-range index is swallowed by the catch.
			try
			{
				MaskList.RemoveAt(index);
				Program.G_appSetting.IsEdit = true;
			}
			catch
			{
			}
		}
		#endregion

		#region マスクの順番を変更
		/// <summary>
		/// マスクの順番を変更
		/// </summary>
		/// <param name="oldIndex">変更前</param>
		/// <param name="newIndex">変更後</param>
		public void MaskChange(int oldIndex, int newIndex)
		{
			// newIndex counts positions after the removal: in [A, B, C], MaskChange(0, 2) removes
			// A to give [B, C] and inserts at 2, giving [B, C, A]. ZOrder values are left as they
			// were.
			if (oldIndex == newIndex || oldIndex < 0 || newIndex < 0)
			{
				return;
			}
			// Both indexes must be below Count, which also rejects an empty list.
			if (MaskList.Count <= 0 || MaskList.Count <= oldIndex || MaskList.Count <= newIndex)
			{
				return;
			}

			try
			{
				BaseMask mask = MaskList[oldIndex];
				if (mask == null)
				{
					return;
				}
				MaskRemoveAt(oldIndex);
				MaskInsert(newIndex, mask);
				Program.G_appSetting.IsEdit = true;
			}
			catch
			{
			}
		}
		#endregion

		#region マスクのスケール変更
		/// <summary>
		/// マスクのスケール変更
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="scale">スケーリングサイズ</param>
		/// <param name="baseNum">固定ポイント(0:左上～8:右下)</param>
		public bool MaskScale(int id, SizeF scale, int baseNum)
		{
			// Factors of zero or below are refused, and so is exactly 1 by 1, which would change
			// nothing; both return false.
			try
			{
				bool bResult = false;
				if (scale.Width <= 0 || scale.Height <= 0 || scale.Width == 1 && scale.Height == 1)
				{
					return bResult;
				}

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							// The stored mask stays untouched as the before-state of the EDIT
							// record while the scaled clone takes its place at the same index.
							PolygonMask p = (PolygonMask)mask.Clone();
							p.Scale(scale, baseNum);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask b = (BezieCurveMask)mask.Clone();
							b.Scale(scale, baseNum);
							MaskUpdate(wIndex, b);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, b));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask c = (CurvetureMask)mask.Clone();
							c.Scale(scale, baseNum);
							MaskUpdate(wIndex, c);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, c));
							break;
						}
					case BaseMask.DrawTypeDef.ELLIPSE:
						{
							EllipseMask e = (EllipseMask)mask.Clone();
							e.Scale(scale, baseNum);
							MaskUpdate(wIndex, e);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, e));
							break;
						}
				}
				// Draw types other than these four leave the list unchanged and return false.
				return bResult;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region マスクのオフセット移動
		/// <summary>
		/// マスクのオフセット移動
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="offset">移動オフセット</param>
		public bool MaskMove(int id, Point offset)
		{
			// Same clone, replace and log sequence as MaskScale, with the offset applied to the
			// clone through Move; the offset itself is not checked.
			try
			{
				bool bResult = false;

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask p = (PolygonMask)mask.Clone();
							p.Move(offset);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask p = (BezieCurveMask)mask.Clone();
							p.Move(offset);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask p = (CurvetureMask)mask.Clone();
							p.Move(offset);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.ELLIPSE:
						{
							EllipseMask p = (EllipseMask)mask.Clone();
							p.Move(offset);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
				}
				return bResult;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// マスクのオフセット移動
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="offset">移動オフセット</param>
		public bool MaskMove(int id, float offsetX, float offsetY)
		{
			// Takes the offset as two floats and hands both to each type's float Move overload.
			try
			{
				bool bResult = false;

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask p = (PolygonMask)mask.Clone();
							p.Move(offsetX, offsetY);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask p = (BezieCurveMask)mask.Clone();
							p.Move(offsetX, offsetY);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask p = (CurvetureMask)mask.Clone();
							p.Move(offsetX, offsetY);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.ELLIPSE:
						{
							EllipseMask p = (EllipseMask)mask.Clone();
							p.Move(offsetX, offsetY);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
				}
				return bResult;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region 直接選択状態の選択点のオフセット移動
		/// <summary>
		/// 直接選択状態の選択点のオフセット移動
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="offset">移動オフセット</param>
		public bool SelectingPointsMove(int id, Point offset)
		{
			// Moves only the vertices of this mask that are in m_directSelectList and returns
			// false when it has none there. Ellipse masks have no case and return false as well.
			try
			{
				bool bResult = false;

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 選択点のインデックスを取得
				List<int> indexList = new List<int>();
				// Indexes are collected in the order of the direct-selection list, one per entry
				// for this mask.
				foreach (var dsp in m_directSelectList)
				{
					if (dsp.maskID == mask.ID)
					{
						indexList.Add(dsp.pointIndex);
					}
				}

				// 選択点がなければ終了
				if (indexList.Count <= 0)
				{
					return bResult;
				}

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask p = (PolygonMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask p = (BezieCurveMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask p = (CurvetureMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
				}
				return bResult;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 直接選択状態の選択点のオフセット移動
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="pointIndex">マスクポイントのインデックス</param>
		/// <param name="offset">移動オフセット</param>
		public bool SelectingPointsMove(int id, int pointIndex, Point offset)
		{
			// Moves one named vertex whether or not it is in the direct selection; pointIndex goes
			// to MovePoint unchecked.
			try
			{
				bool bResult = false;

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 選択点インデックスを指定する
				List<int> indexList = new List<int>();
				indexList.Add(pointIndex);

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask p = (PolygonMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask p = (BezieCurveMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask p = (CurvetureMask)mask.Clone();
							p.MovePoint(offset, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
				}
				return bResult;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 直接選択状態の選択点のオフセット移動
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <param name="offset">移動オフセット</param>
		public bool SelectingPointsMove(int id, float offsetX, float offsetY)
		{
			// Float-offset version of the first overload, collecting the selected vertex indexes
			// the same way.
			try
			{
				bool bResult = false;

				// マスクの取得
				BaseMask mask = GetMask(id);
				if (mask == null)
				{
					return bResult;
				}

				// インデックス取得
				int wIndex = GetMaskIndex(id);
				if (wIndex == -1)
				{
					return bResult;
				}

				// 選択点のインデックスを取得
				List<int> indexList = new List<int>();
				foreach (var dsp in m_directSelectList)
				{
					if (dsp.maskID == mask.ID)
					{
						indexList.Add(dsp.pointIndex);
					}
				}

				// 選択点がなければ終了
				if (indexList.Count <= 0)
				{
					return bResult;
				}

				// 描画タイプによって分ける
				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask p = (PolygonMask)mask.Clone();
							p.MovePoint(offsetX, offsetY, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask p = (BezieCurveMask)mask.Clone();
							p.MovePoint(offsetX, offsetY, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask p = (CurvetureMask)mask.Clone();
							p.MovePoint(offsetX, offsetY, indexList);
							MaskUpdate(wIndex, p);
							bResult = true;
							Program.G_appSetting.OperationMan.Add(new MaskOperation(m_pageNo, MaskOperation.Cmd.EDIT, mask, p));
							break;
						}
				}
				return bResult;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region マスク全削除
		/// <summary>
		/// マスク全削除
		/// </summary>
		public void MaskClear()
		{
			// Empties the masks together with the mask and vertex selections; m_selectRange and
			// its handles are not recomputed here and IsEdit is not raised.
			try
			{
				MaskList.Clear();

				if (m_selectList != null)
				{
					m_selectList.Clear();
					SelectPointClear();
				}
			}
			catch
			{
			}
		}
		#endregion

		#region マスクの数を求める
		/// <summary>
		/// マスクの数を求める
		/// </summary>
		/// <returns></returns>
		public int MaskCount()
		{
			return MaskList.Count;
		}
		#endregion

		#region ドットコードの最大値を求める
		/// <summary>
		/// ドットコードの最大値を求める
		/// </summary>
		/// <returns></returns>
		public long MaxDotcode(int codeType)
		{
			// Starts at 0, so a page with no mask of this code type, or only negative codes,
			// yields 0.
			long maxValue = 0;

			for (int i = 0; i < MaskList.Count; i++)
			{
				BaseMask m = MaskList[i];

				if (codeType == m.CodeType)
				{
					if (maxValue < m.DotCode)
					{
						maxValue = m.DotCode;
					}
				}
			}
			return maxValue;
		}
		#endregion

		#region マスクIDの最大値を求める
		/// <summary>
		/// マスクIDの最大値を求める
		/// </summary>
		/// <returns></returns>
		public int MaxMaskID()
		{
			// Starts at 0, so an empty page or one with only negative IDs yields 0.
			int iRet = 0;

			for (int i = 0; i < MaskList.Count; i++)
			{
				BaseMask m = MaskList[i];

				if (iRet < m.ID)
				{
					iRet = m.ID;
				}
			}

			return iRet;
		}
		#endregion

		#region マスクIDは登録されていないID or IDチェック
		/// <summary>
		/// マスクIDは登録されていないID or IDチェック
		/// </summary>
		/// <param name="maskId">MaskId</param>
		/// <returns>true:ID未使用 false:ID使用済み</returns>
		public bool IsMaskID(int maskId)
		{
			// true when no mask has the ID; the catch answers false, which reads as "in use".
			try
			{
				bool bResult = true;
				for (int i = 0; i < MaskList.Count; i++)
				{
					BaseMask m = MaskList[i];

					if (m.ID == maskId)
					{
						bResult = false;
						break;
					}
				}

				return bResult;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region 指定したインデックスにあるマスクを取得
		/// <summary>
		/// 指定したインデックスにあるマスクを取得
		/// </summary>
		/// <param name="Index">マスクのインデックス</param>
		/// <returns></returns>
		public BaseMask GetMaskFromIndex(int index)
		{
			// No range check: List's indexer throws ArgumentOutOfRangeException outside
			// 0..Count-1.
			return MaskList[index];
		}
		#endregion

		#region 指定したマスク番号のBaseMaskを取得
		/// <summary>
		/// 指定したマスクIDのBaseMaskを取得
		/// </summary>
		/// <param name="MaskID">マスクID</param>
		/// <returns></returns>
		public BaseMask GetMask(int id)
		{
			// First mask with the ID, or null when none has it.
			BaseMask m = null;

			foreach (BaseMask mask in MaskList)
			{
				if (mask.ID == id)
				{
					m = mask;
					break;
				}
			}

			return m;
		}
		#endregion

		#region 指定したマスクのInedxを取得
		/// <summary>
		/// 指定したマスクのInedxを取得
		/// </summary>
		/// <param name="id">マスクID</param>
		/// <returns></returns>
		public int GetMaskIndex(int id)
		{
			// Position of the first mask with the ID, or -1.
			int index = -1;

			for (int i = 0; i < MaskList.Count; i++)
			{
				BaseMask mask = MaskList[i];

				if (id == mask.ID)
				{
					index = i;
					break;
				}
			}

			return index;
		}
		#endregion

		#region ヒットチェック
		/// <summary>
		/// 指定座標にマスクがないか
		/// </summary>
		/// <param name="point">クリック座標</param>
		/// <returns></returns>
		public int GetHitMask(int x, int y)
		{
			// Scans from the end of the list, the topmost drawn mask, so the front-most shape
			// under the point wins; 0 means nothing was hit. Hidden masks are tested too.
			int id = 0;
			Point point = new Point(x, y);

			for (int i = MaskList.Count - 1; i >= 0; i--)
			{
				BaseMask m = MaskList[i];
				if (m.HitTest(point))
				{ // 指定位置にマスクあり
					id = m.ID;
					break;
				}
			}
			return id;
		}

		/// <summary>
		/// ラフスケッチへのヒットチェック
		/// </summary>
		/// <param name="p">座標</param>
		/// <returns>True:何かあった</returns>
		public bool HitTestRoughSkecth(int x, int y)
		{
			// All four edges count as inside: with X 10 and Width 100, any x from 10 through 110
			// hits.
			bool wResult = false;
			Point p = new Point(x, y);
			if (m_roughBound.Left <= x && m_roughBound.X + m_roughBound.Width >= x 
				&& m_roughBound.Top <= y && m_roughBound.Top + m_roughBound.Height >= y)
			{
				wResult = true;
			}
			return wResult;
		}

		/// <summary>
		/// 指定範囲内に含まれるマスク一覧を取得する(rubberband)
		/// </summary>
		/// <param name="point">範囲点</param>
		/// <returns></returns>
		public ExCollection GetHitArea(Point p1, Point p2)
		{
			// Collects every mask whose HitTest accepts the corners from Common.GetRange, listed
			// topmost first.
			ExCollection selectList = new ExCollection();
			Point[] points = Common.GetRange(p1, p2);

			for (int i = MaskList.Count - 1; i >= 0; i--)
			{
				BaseMask m = MaskList[i];
				if (m.HitTest(points))
				{ // 指定範囲にマスクあり
					selectList.Add(m.ID);
				}
			}
			return selectList;
		}

		/// <summary>
		/// 指定範囲内に含まれる頂点一覧を取得する
		/// </summary>
		/// <param name="p1">矩形範囲の開始点</param>
		/// <param name="p2">矩形範囲の終了点</param>
		/// <returns></returns>
		public List<DirectSelectPoint> GetHitAnchor(Point p1, Point p2)
		{
			// Pairs each vertex index from HitAnchorTest with its mask's ID; masks are visited
			// topmost first.
			List<DirectSelectPoint> selectList = new List<DirectSelectPoint>();
			Point[] points = Common.GetRange(p1, p2);

			for (int i = MaskList.Count - 1; i >= 0; i--)
			{
				BaseMask m = MaskList[i];
				var idxList = m.HitAnchorTest(points);

				foreach (int idx in idxList)
				{
					selectList.Add(new DirectSelectPoint(m.ID, idx));
				}
			}
			return selectList;
		}
		#endregion

		#region マスクステータスをクリア
		public void MaskStatusClear()
		{
			// Every mask, hidden ones included, goes back to status NONE.
			foreach (BaseMask mask in MaskList)
			{
				mask.SetStatus(BaseMask.StatusDef.NONE);
			}
		}
		#endregion

		#region マスク名リスト作成
		/// <summary>
		/// マスク名リスト作成
		/// </summary>
		private ExCollection MakeMaskNameCol()
		{
			ExCollection maskNameCol = new ExCollection();
			for (int i = 0; i < this.MaskList.Count; i++)
			{
				BaseMask mask = this.MaskList[i];
				maskNameCol.Add(mask.Name);
			}
			return maskNameCol;
		}
		#endregion

		#region マスクID一覧作成
		/// <summary>
		/// マスクID一覧作成
		/// </summary>
		private ExCollection MakeMaskIDCol()
		{
			// IDs as strings, the form the mask dialog receives in MaskAdd.
			ExCollection maskIDCol = new ExCollection();
			for (int i = 0; i < this.MaskList.Count; i++)
			{
				BaseMask mask = this.MaskList[i];
				maskIDCol.Add(mask.ID.ToString());
			}
			return maskIDCol;
		}
		#endregion

		/// <summary>
		/// Only Bezier masks convert, others give null. The smoothness override goes to a clone, so
		/// the stored mask's Smoothness is unchanged; zero or below keeps the mask's own value.
		/// </summary>
		public Point[] ConvertCurveToPolygon(BaseMask mask, int smoothness)
		{
			if (mask == null || mask.DrawType != BaseMask.DrawTypeDef.BEZIE)
			{
				return null;
			}
			BezieCurveMask m = (BezieCurveMask)mask.Clone();
			// スムーズネスが指定された時はその値で置き換える
			if (smoothness > 0)
			{
				m.Smoothness = smoothness;
			}
			return m.ConvertCurveToPolygon().ToArray();
		}


		#region カーソルの状態取得
		/// <summary>
		/// カーソルの状態取得
		/// </summary>
		/// <param name="point">現在の座標</param>
		/// <param name="pos">
		/// 1    以外 中
		/// -1～-4 四隅のいずれか(時計回りの順)
		/// -5～-8 辺のいずれか(上から時計回りの順)
		/// </param>
		/// <returns>明示的に変更するカーソルタイプ</returns>
		public Cursor NowCursor(Point point, ref int pos)
		{
			// pos -1 to -8 follow m_selePoint order clockwise from the top-left, so odd values are
			// corners and even values side midpoints, each given the resize cursor of its diagonal
			// or axis.
			Cursor ret;
			try
			{
				// Mask handles are tested first; any result other than a handle or 1 moves on to
				// the rough-image test, which overwrites pos.
				pos = SelectRangeAtPoint(point);

				switch (pos)
				{
					case -1:
						ret = Cursors.SizeNWSE;
						break;
					case -2:
						ret = Cursors.SizeNS;
						break;
					case -3:
						ret = Cursors.SizeNESW;
						break;
					case -4:
						ret = Cursors.SizeWE;
						break;
					case -5:
						ret = Cursors.SizeNWSE;
						break;
					case -6:
						ret = Cursors.SizeNS;
						break;
					case -7:
						ret = Cursors.SizeNESW;
						break;
					case -8:
						ret = Cursors.SizeWE;
						break;
					// 1 is the inside of the mask selection range, shown with the move cursor.
					case 1:
						ret = Cursors.SizeAll;
						break;
					// ラフスケッチ用矩形
					default:
						pos = SelectRoughRangeAtPoint(point);
						switch (pos)
						{
							case -11:
								ret = Cursors.SizeNWSE;
								break;
							case -12:
								ret = Cursors.SizeNS;
								break;
							case -13:
								ret = Cursors.SizeNESW;
								break;
							case -14:
								ret = Cursors.SizeWE;
								break;
							case -15:
								ret = Cursors.SizeNWSE;
								break;
							case -16:
								ret = Cursors.SizeNS;
								break;
							case -17:
								ret = Cursors.SizeNESW;
								break;
							case -18:
								ret = Cursors.SizeWE;
								break;
							// SelectRoughRangeAtPoint raises PointInRange's nonzero results by
							// one, so 2 is the inside of the rough range.
							case 2:
								ret = Cursors.SizeAll;
								break;
							default:
								ret = Cursors.Default;
								break;
						}
						break;
				}
			}
			catch
			{
				// On any exception the caller gets pos 0 and the default cursor.
				pos = 0;
				ret = Cursors.Default;
			}
			return ret;
		}
		#endregion

		#region 指定の座標が図形選択範囲内に存在するか
		/// <summary>
		/// 指定の座標が図形選択範囲内に存在するか
		/// </summary>
		/// <param name="point">座標</param>
		/// <returns>
		/// 指定範囲にひっかかっている場合はその点の位置
		/// -1～-4 四隅のいずれか(時計回りの順)
		/// -5～-8 辺のいずれか(上から時計回りの順)
		/// 2 辺の上
		/// 1 辺内
		/// 0         辺外
		/// </returns>
		public int SelectRangeAtPoint(Point point)
		{
			// Stays 0 unless masks are selected.
			int pos = 0;
			if (m_selectList.Count > 0)
			{
				// 8点の中に含まれないかまず確認
				double min = Double.MaxValue;
				double distance = 0.0;
				// Every handle within SELECT_POINT_R + 6 = 9 pixels qualifies and the nearest one
				// wins: at distance 4 from handle 0 and 7 from handle 1 the result is -1.
				for (int i = 0; i < 8; i++)
				{
					Point sele = m_selePoint[i];
					distance = Common.CalcDistance(point.X, point.Y, sele.X, sele.Y);
					if (distance <= (SELECT_POINT_R + 6))
					{ // 適当に6ドット広く取る(操作しやすいように)
						if (min > distance)
						{ // 一番近い点を保持
							min = distance;
							pos = i + 1;	// iの+1がそのままposと対応する
						}
					}
				}
				// 8点の中に含まれなかったのか確認
				if (pos != 0)
				{
					pos *= -1;	// -1～-8のマイナスにして返す
				}
				else
				{
					// With no handle nearby, Common.PointInRange's answer for m_selectRange is
					// returned unchanged.
					pos = Common.PointInRange(point, m_selectRange); // 辺上にあるのか辺内か辺外かを返す
				}
			}
			return pos;
		}

		/// <summary>
		/// 新矩形の選択範囲内に指定座標が存在するかどうか
		/// </summary>
		/// <param name="point">座標</param>
		/// <returns></returns>
		/// <remarks>
		/// 指定範囲にひっかかっている場合はその点の位置
		/// -11～-14 四隅のいずれか(時計回りの順)
		/// -15～-18 辺のいずれか(上から時計回りの順)
		/// 2 辺の上
		/// 1 辺内
		/// 0         辺外
		/// </remarks>
		public int SelectRoughRangeAtPoint(Point point)
		{
			// Same scheme for the rough image, active only while m_selectedRough is set; handle i
			// maps to -(i + 11), so the top-left handle gives -11.
			int pos = 0;
			if (m_selectedRough == true)
			{
				// 8点の中に含まれないかまず確認
				double min = Double.MaxValue;
				double distance = 0.0;
				for (int i = 0; i < 8; i++)
				{
					Point sele = m_seleRoughPoint[i];
					distance = Common.CalcDistance(point.X, point.Y, sele.X, sele.Y);
					if (distance <= (SELECT_POINT_R + 6))
					{ // 適当に6ドット広く取る(操作しやすいように)
						if (min > distance)
						{ // 一番近い点を保持
							min = distance;
							pos = i + 11;	// iの+11がそのままposと対応する
						}
					}
				}
				// 8点の中に含まれなかったのか確認
				if (pos != 0)
				{
					pos *= -1;	// -11～-18のマイナスにして返す
				}
				else
				{
					pos = Common.PointInRange(point, m_selectRoughRange); // 辺上にあるのか辺内か辺外かを返す
					if (pos != 0)
					{
						// Nonzero results are raised by one so they differ from
						// SelectRangeAtPoint's values for the same kind of position.
						pos++;
					}
				}
			}
			return pos;
		}
		#endregion

		#region 直接選択状態で描かれているアンカーをヒットテストする
		/// <summary>
		/// 直接選択状態で描かれているアンカーをヒットテストする
		/// </summary>
		/// <param name="point">座標</param>
		/// <returns>
		/// int [0] マスクID
		/// int [1] アンカーのインデックス
		/// </returns>
		public int[] SelectPointAtPoint(Point point)
		{
			// -1, -1 means no vertex was hit.
			int[] hitAnchor = new int[2] { -1, -1 };

			double distance = 0.0;
			int index = 0;

			// Every visible mask is visited with no early exit, so a hit in a later mask
			// overwrites an earlier one and the topmost mask's vertex is returned; inside one mask
			// the first vertex closer than 9 pixels wins. Spline and ellipse masks are not tested.
			foreach (var m in MaskList)
			{
				distance = 0.0;
				index = 0;

				// 表示/非表示
				if (m.NoDisp)
				{ // 表示しない
					continue;
				}

				// 直接選択状態で描かれているアンカー
				switch (m.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask mask = (PolygonMask)m.Clone();
							foreach (Point p in mask.Points)
							{
								distance = Common.CalcDistance(point.X, point.Y, p.X, p.Y);
								if (distance < 9)
								{
									hitAnchor[0] = mask.ID;
									hitAnchor[1] = index;
									break;
								}
								index++;
							}
							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask mask = (BezieCurveMask)m.Clone();
							foreach (Point p in mask.Points)
							{
								distance = Common.CalcDistance(point.X, point.Y, p.X, p.Y);
								if (distance < 9)
								{
									hitAnchor[0] = mask.ID;
									hitAnchor[1] = index;
									break;
								}
								index++;
							}
							break;
						}
				}
			}
			return hitAnchor;
		}
		#endregion

		#region 選択表示用の点を計算する
		/// <summary>
		/// 選択表示用の点を計算する
		/// </summary>
		/// <param name="points">結果の配列</param>
		/// <param name="rect">矩形図形</param>
		private void CalcSelectPoints(ref Point[] points, Rectangle rect)
		{
			// Midpoints use integer division: rect (10, 20, 7, 5) gives top middle (13, 20) and
			// right middle (17, 22).
			try
			{
				// An empty rect puts all eight handles at (0, 0), allocating the array first when
				// it is null.
				if (rect.IsEmpty)
				{
					if (points == null)
					{
						points = new Point[8];
					}
					for (int i = 0; i < 8; i++)
					{
						points[i] = Point.Empty;
					}
				}
				else
				{
					points[0].X = rect.X;
					points[0].Y = rect.Y;

					points[1].X = rect.X + rect.Width / 2;
					points[1].Y = rect.Y;

					points[2].X = rect.X + rect.Width;
					points[2].Y = rect.Y;

					points[3].X = rect.X + rect.Width;
					points[3].Y = rect.Y + rect.Height / 2;

					points[4].X = rect.X + rect.Width;
					points[4].Y = rect.Y + rect.Height;

					points[5].X = rect.X + rect.Width / 2;
					points[5].Y = rect.Y + rect.Height;

					points[6].X = rect.X;
					points[6].Y = rect.Y + rect.Height;

					points[7].X = rect.X;
					points[7].Y = rect.Y + rect.Height / 2;
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 選択表示点を明示的に取得する
		/// <summary>
		/// 選択表示点を明示的に取得する
		/// </summary>
		/// <param name="num">0～7で取得する点を指定する</param>
		/// <returns>取得された点の座標</returns>
		public Point GetSelectPoint(int num)
		{
			try
			{
				// Returns a copy of one mask handle; Point is a struct, so the caller cannot move
				// the stored handle through it.
				if (num > 8 || num < 0)
				{
					return Point.Empty;
				}
				else
				{
					return m_selePoint[num];
				}
			}
			catch
			{
				return Point.Empty;
			}
		}
		#endregion

		#region マスク選択範囲の更新
		/// <summary>
		/// マスク選択範囲の更新
		/// </summary>
		public void CalcSelectRange()
		{
			// Rebuilds the mask range, then the vertex range and the handles, so all three agree;
			// with nothing selected the range becomes Rectangle.Empty and every handle (0, 0).
			if (m_selectList.Count <= 0)
			{
				m_selectRange = Rectangle.Empty;
			}
			else
			{
				// 選択時に回転したり変形したりするかもしれないので
				// 選択している図形を包含するような範囲をとる
				int min_x = int.MaxValue;
				int min_y = int.MaxValue;
				int max_x = int.MinValue;
				int max_y = int.MinValue;
				// IDs no longer on the page are skipped. Example: bounds (10, 10)-(50, 40) and
				// (30, 20)-(80, 60) give X 10, Y 10, width 70, height 50.
				for (int i = 0; i < m_selectList.Count; i++)
				{
					BaseMask mask = GetMask((int)m_selectList[i]);
					if (mask != null)
					{
						if (min_x > mask.Bounds.Left) min_x = mask.Bounds.Left;
						if (min_y > mask.Bounds.Top) min_y = mask.Bounds.Top;
						if (max_x < mask.Bounds.Right) max_x = mask.Bounds.Right;
						if (max_y < mask.Bounds.Bottom) max_y = mask.Bounds.Bottom;
					}
				}
				m_selectRange.X = min_x;
				m_selectRange.Y = min_y;
				m_selectRange.Width = max_x - min_x;
				m_selectRange.Height = max_y - min_y;
			}
			// 直接選択用座標範囲計算
			this.CalcDirectSelectRange();
			// 選択範囲表示点の計算
			this.CalcSelectPoints(ref this.m_selePoint, this.m_selectRange);
		}
		#endregion

		#region 直接選択状態で選択中のアンカーの範囲を再計算する
		/// <summary>
		/// 直接選択状態で選択中のアンカーの範囲を再計算する
		/// </summary>
		public void CalcDirectSelectRange()
		{
			// An empty vertex selection gives Rectangle.Empty.
			if (m_directSelectList.Count <= 0)
			{
				m_directSelectRange = Rectangle.Empty;
				return;
			}
			else
			{
				int min_x = int.MaxValue;
				int min_y = int.MaxValue;
				int max_x = int.MinValue;
				int max_y = int.MinValue;
				// Only vertices of masks that are also in m_selectList count; entries of other
				// masks do not widen the range, and ellipse masks yield no points.
				for (int i = 0; i < m_selectList.Count; i++)
				{
					BaseMask mask = GetMask((int)m_selectList[i]);
					if (mask != null)
					{
						// 指定マスクの選択点を取得
						List<int> indexList = new List<int>();
						foreach (var dsp in m_directSelectList)
						{
							if (dsp.maskID == mask.ID)
							{
								indexList.Add(dsp.pointIndex);
							}
						}

						// 選択点のPoint取得
						if (indexList.Count > 0)
						{
							List<Point> points = new List<Point>();
							switch (mask.DrawType)
							{
								case BaseMask.DrawTypeDef.POLYGON:
									PolygonMask maskPoly = (PolygonMask)mask.Clone();
									points = maskPoly.Points;
									break;
								case BaseMask.DrawTypeDef.BEZIE:
									BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
									points = maskBezi.Points;
									break;
								case BaseMask.DrawTypeDef.SPLINE:
									CurvetureMask maskSpli = (CurvetureMask)mask.Clone();
									points = maskSpli.Points;
									break;
							}

							if (points.Count > 0)
							{
								// 包含判定
								foreach (int idx in indexList)
								{
									// Example: selected vertices (5, 8) and (20, 3) give X 5, Y 3,
									// width 15, height 5.
									if (min_x > points[idx].X) min_x = points[idx].X;
									if (min_y > points[idx].Y) min_y = points[idx].Y;
									if (max_x < points[idx].X) max_x = points[idx].X;
									if (max_y < points[idx].Y) max_y = points[idx].Y;
								}
							}
						}
					}
				}
				m_directSelectRange.X = min_x;
				m_directSelectRange.Y = min_y;
				m_directSelectRange.Width = max_x - min_x;
				m_directSelectRange.Height = max_y - min_y;
			}
		}
		#endregion

		#region マスクがロック状態か
		/// <summary>
		/// マスクがロック状態か
		/// </summary>
		/// <param name="mask">対象のマスク</param>
		/// <returns></returns>
		public bool IsLockMask(BaseMask mask)
		{
			// Reads the mask's Lock flag directly; a null mask throws.
			return mask.Lock;
		}

		/// <summary>
		/// マスクがロック状態か
		/// </summary>
		/// <param name="id">対象のマスクID</param>
		/// <returns></returns>
		public bool IsLockMask(int id)
		{
			try
			{
				// An ID not on the page counts as unlocked.
				bool ret = false;
				for (int i = 0; i < MaskList.Count; i++)
				{
					BaseMask m = MaskList[i];

					if (m.ID == id)
					{
						ret = IsLockMask(m);
						break;
					}
				}
				return ret;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region 指定されたマスクの選択状態を取得
		/// <summary>
		/// 指定されたマスクが選択中にあるかどうかを返す
		/// </summary>
		/// <param name="mask">マスク</param>
		/// <returns></returns>
		public bool IsSelect(BaseMask mask)
		{
			// Membership by ID, comparing each stored entry after an int cast.
			bool selected = false;
			for (int i = 0; i < m_selectList.Count; i++)
			{
				int id = (int)m_selectList[i];
				if (id == mask.ID)
				{
					selected = true;
					break;
				}
			}
			return selected;
		}
		#endregion

		#region 選択リストに指定idのマスクを追加
		/// <summary>
		/// 選択リストに指定idのマスクを追加
		/// </summary>
		/// <param name="mask">マスク</param>
		/// <param name="status">マスクのステータス（標準 or 直接選択）</param>
		public void SelectAdd(BaseMask mask, BaseMask.StatusDef status)
		{
			// Status is set first, since DrawPage chooses between box handles and vertex handles
			// from mask status; then the ID is stored under its string form and the range and
			// handles are rebuilt.
			mask.SetStatus(status);
			m_selectList.Add(mask.ID.ToString(), mask.ID);

			// 選択されていたら、選択状態として返す
			if (m_selectList.Count > 0)
			{
				m_selected = true;
			}

			// 選択範囲の再計算
			CalcSelectRange();
		}
		#endregion

		#region 選択リストから指定idのマスクを削除
		/// <summary>
		/// 選択リストから指定idのマスクを削除
		/// </summary>
		/// <param name="mask">マスク</param>
		public void SelectDel(BaseMask mask)
		{
			// Status and the mask's selected vertices are cleared before its ID leaves the list;
			// the mask must not be null, as its status and ID are read directly.
			mask.SetStatus(BaseMask.StatusDef.NONE);
			// 該当マスクの選択点を削除
			SelectDelPoint(mask.ID, -1);

			for (int i = 0; i < m_selectList.Count; i++)
			{
				int id = (int)m_selectList[i];
				if (id == mask.ID)
				{
					m_selectList.Remove(i);
					break;
				}
			}

			// 選択されていたら、選択状態として返す
			if (m_selectList.Count <= 0)
			{
				// m_selected follows whether any ID remains.
				m_selected = false;
			}
			else
			{
				m_selected = true;
			}

			// 選択範囲の再計算
			CalcSelectRange();
		}

		/// <summary>
		/// 選択リストから指定idのマスクを削除
		/// </summary>
		/// <param name="id">マスクID</param>
		public void SelectDel(int id)
		{
			// GetMask returns null for an unknown ID, which the other overload then dereferences,
			// so the ID has to be on the page.
			BaseMask mask = GetMask(id);
			SelectDel(mask);
		}
		#endregion

		#region 選択リストをクリア
		/// <summary>
		/// 選択リストをクリア
		/// </summary>
		public void SelectClear()
		{
			// Clears in order: statuses, IDs, vertices, scaling preview and rough selection, and
			// CalcSelectRange last so the range and handles reflect the empty selection.
			MaskStatusClear();
			this.m_selectList.Clear();

			// 直接選択済み頂点リストをクリア
			SelectPointClear();

			m_selected = false;
			m_scaleSize = Size.Empty;

			// ラフ選択解除
			ClearSelectRough();

			// 選択範囲の再計算
			CalcSelectRange();
		}
		#endregion

		#region SelectPoint管理関数
		/// <summary>
		/// SelectPoint管理関数
		/// </summary>
		/// <param name="maskId">マスクID</param>
		/// <param name="index">ポイントインデックス(-1の場合は、マスク指定)</param>
		/// <returns></returns>
		public bool IsSelectPoint(int maskId, int index)
		{
			// A negative index asks whether any vertex of the mask is selected.
			if (index >= 0)
			{
				foreach (DirectSelectPoint selP in m_directSelectList)
				{
					if (selP.maskID == maskId
							&& selP.pointIndex == index)
					{
						return true;
					}
				}
			}
			else
			{
				foreach (DirectSelectPoint selP in m_directSelectList)
				{
					if (selP.maskID == maskId)
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion

		#region マスクの各頂点をすべて選択中か
		/// <summary>
		/// マスクの各頂点をすべて選択中か
		/// </summary>
		/// <param name="maskId">マスクID</param>
		/// <returns></returns>
		public bool IsSelectAllPoint(int maskId)
		{
			// 指定マスクの取得
			BaseMask mask = GetMask(maskId);

			if (mask == null)
			{
				return false;
			}

			// 頂点の選択状態確認
			if (mask.DrawType == BaseMask.DrawTypeDef.POLYGON)
			{
				// Every index 0..Count-1 must be selected; a polygon or Bezier with no points
				// gives true, and other draw types give false.
				PolygonMask maskPoly = (PolygonMask)mask.Clone();
				for (int i = 0; i < maskPoly.Points.Count; i++)
				{
					if (!IsSelectPoint(maskId, i))
					{
						return false;
					}
				}
			}
			else if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
			{
				BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
				for (int i = 0; i < maskBezi.Points.Count; i++)
				{
					if (!IsSelectPoint(maskId, i))
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}
		#endregion

		#region 直接選択済み頂点リストに指定idのマスク、インデックスを追加
		/// <summary>
		/// 直接選択済み頂点リストに指定idのマスク、インデックスを追加
		/// </summary>
		/// <param name="maskId">マスクID</param>
		/// <param name="index">インデックス(-1の場合はマスク全体)</param>
		public void SelectPointAdd(int maskId, int index)
		{
			// 指定マスクを取得
			if (index < 0)
			{ // 指定idのマスクを全指定
				// index below 0 replaces the mask's entries with one per point of a polygon or
				// Bezier; other types return after their old entries were removed.
				BaseMask mask = GetMask(maskId);
				if (mask == null)
				{
					return;
				}

				// 篩い落し
				SelectDelPoint(maskId, -1);

				// 全頂点を選択中に変更
				if (mask.DrawType == BaseMask.DrawTypeDef.POLYGON)
				{
					PolygonMask maskPoly = (PolygonMask)mask.Clone();

					for (int i = 0; i < maskPoly.Points.Count; i++)
					{
						m_directSelectList.Add(new DirectSelectPoint(maskId, i));
					}
				}
				else if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
				{
					BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
					for (int i = 0; i < maskBezi.Points.Count; i++)
					{
						m_directSelectList.Add(new DirectSelectPoint(maskId, i));
					}
				}
				else
				{
					return;
				}

			}
			else
			{ // 指定マスクの指定ポイントを選択
				// 追加してあったら一度削除してから再度追加
				int num = 0;
				// A non-negative index toggles: an entry already present is removed, and the
				// return right after RemoveAt keeps the foreach off the changed list, which would
				// throw; that path ends before CalcDirectSelectRange runs.
				foreach (DirectSelectPoint selP in m_directSelectList)
				{
					if (selP.maskID == maskId
							&& selP.pointIndex == index)
					{
						m_directSelectList.RemoveAt(num);
						return;
					}
					num++;
				}

				// Not yet present, so it is appended and the range is recomputed below.
				m_directSelectList.Add(new DirectSelectPoint(maskId, index));

			}
			CalcDirectSelectRange();
		}
		#endregion

		#region 直接選択済み頂点リストから指定したマスクの頂点を削除
		/// <summary>
		/// 直接選択済み頂点リストから指定したマスクの頂点を削除する
		/// </summary>
		/// <param name="maskId">取り除かれるマスクID</param>
		/// <param name="index">削除するポイントインデックス(-1の場合は、マスク指定)</param>
		public void SelectDelPoint(int maskId, int index)
		{
			// Walks backwards so RemoveAt does not shift entries still to be visited; with index
			// below 0 all of the mask's entries go, otherwise only the last-listed matching entry.
			for (int i = m_directSelectList.Count - 1; i >= 0; i--)
			{
				if (m_directSelectList[i].maskID == maskId)
				{
					if (index < 0)
					{
						m_directSelectList.RemoveAt(i);
					}
					else
					{
						if (m_directSelectList[i].pointIndex == index)
						{
							m_directSelectList.RemoveAt(i);
							CalcDirectSelectRange();
							return;
						}
					}
				}
			}
			CalcDirectSelectRange();
		}
		#endregion

		#region 直接選択済み頂点リストをクリア
		/// <summary>
		/// 直接選択済み頂点リストをクリア
		/// </summary>
		public void SelectPointClear()
		{
			// Clearing is followed by CalcDirectSelectRange, which sets the vertex range to
			// Rectangle.Empty.
			m_directSelectList.Clear();
			CalcDirectSelectRange();
		}
		#endregion

		#region マスクの最上位、最下位Indexを取得
		public void GetZMinMax_Select(ref int min, ref int max)
		{
			// Lowest and highest ZOrder among selected masks, or -1 and -1 when none is selected;
			// every selected ID must be on the page, since ZOrder is read without a null check.
			min = int.MaxValue;
			max = int.MinValue;
			bool bSel = false;
			for (int i = 0; i < m_selectList.Count; i++)
			{
				int id = (int)m_selectList[i];
				BaseMask mask = GetMask(id);

				int z = mask.ZOrder;
				if (min > z) min = z;
				if (max < z) max = z;
				bSel = true;
			}
			if (!bSel)
			{
				min = max = -1;
			}
		}
		#endregion

		#region 選択しているドラッグ先移動量を取得
		public void GetSelectZOrders(ref int[] zOrders)
		{
			// ZOrders of selected masks in ascending order, e.g. 5, 2, 7 give [2, 5, 7]; with no
			// match zOrders is left as passed.
			ArrayList list = new ArrayList();
			for (int i = 0; i < m_selectList.Count; i++)
			{
				int id = (int)m_selectList[i];
				BaseMask mask = GetMask(id);
				if (mask != null)
				{
					list.Add(mask.ZOrder);
				}
			}
			list.Sort();

			if (list.Count == 0)
			{
				return;
			}

			zOrders = new int[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				zOrders[i] = (int)list[i];
			}
		}
		#endregion

		#region マスクを一方向にソート
		/// <summary>
		/// マスクを一方向にソート
		/// </summary>
		/// <param name="index">座標軸</param>
		/// <param name="idList">ID一覧</param>
		/// <param name="distances">座標間隔距離</param>
		public void SortMaskForDistribute(int index, ref List<int> idList, ref decimal distance)
		{
			// Takes one key per unlocked selected mask from its Bounds (0 top, 1 vertical centre,
			// 2 bottom, 3 left, 4 horizontal centre, 5 right), sorts the keys, appends the IDs to
			// idList in key order and sets distance to the even gap between the outermost keys.
			List<int> sourceList = new List<int>();
			List<int> maskIdList = new List<int>(); // 配列参照対応

			for (int i = 0; i < m_selectList.Count; i++)
			{
				int id = (int)m_selectList[i];
				if (!IsLockMask(id))	// ロック状態のマスタは整列対象外
				{
					BaseMask mask = GetMask(id);
					if (mask == null)
					{
						continue;
					}

					// An index outside 0..5 returns before idList and distance are touched.
					switch (index)
					{
						case 0:	// 上揃え
							sourceList.Add(mask.Bounds.Top);
							break;

						case 1:	// 上下中央揃え
							sourceList.Add(mask.Bounds.Top + mask.Bounds.Height / 2);
							break;

						case 2:	// 下揃え
							sourceList.Add(mask.Bounds.Top + mask.Bounds.Height);
							break;

						case 3:	// 左揃え
							sourceList.Add(mask.Bounds.Left);
							break;

						case 4:	// 左右中央揃え
							sourceList.Add(mask.Bounds.Left + mask.Bounds.Width / 2);
							break;

						case 5:	// 右揃え
							sourceList.Add(mask.Bounds.Left + mask.Bounds.Width);
							break;

						default:
							{
								// ここには絶対来ない
								return;
							}
					}

					maskIdList.Add(id);
				}
			}

			// 整列
			sourceList.Sort();

			// idListを整列
			foreach (int val in sourceList)
			{
				// Each sorted key is matched to the first remaining mask with that key, which is
				// then removed, so equal keys are taken once each. Example: tops 10, 50, 30 on
				// masks A, B, C sort to 10, 30, 50 and give idList A, C, B.
				for (int i = 0; i < maskIdList.Count; i++)
				{
					BaseMask mask = GetMask(maskIdList[i]);
					if (mask == null)
					{
						continue;
					}

					int tempVal = int.MinValue;

					switch (index)
					{
						case 0:	// 上揃え
							tempVal = mask.Bounds.Top;
							break;

						case 1:	// 上下中央揃え
							tempVal = mask.Bounds.Top + mask.Bounds.Height / 2;
							break;

						case 2:	// 下揃え
							tempVal = mask.Bounds.Top + mask.Bounds.Height;
							break;

						case 3:	// 左揃え
							tempVal = mask.Bounds.Left;
							break;

						case 4:	// 左右中央揃え
							tempVal = mask.Bounds.Left + mask.Bounds.Width / 2;
							break;

						case 5:	// 右揃え
							tempVal = mask.Bounds.Left + mask.Bounds.Width;
							break;
					}

					if (val == tempVal)
					{
						idList.Add(maskIdList[i]);
						maskIdList.RemoveAt(i);
						break;
					}
				}
			}

			// 指定範囲にする座標値を求める
			int min = int.MaxValue;
			int max = int.MinValue;
			// idList is not cleared first, so earlier entries count too. Cases 2 and 5 use Bottom
			// and Right, equal to Top+Height and Left+Width above. With keys 10, 30, 50, distance
			// is (50 - 10) / 2 = 20; one or no entry gives 0.
			foreach (int maskId in idList)
			{
				BaseMask mask = GetMask(maskId);
				if (mask == null)
				{
					continue;
				}

				switch (index)
				{
					case 0:	// 上揃え
						if (mask.Bounds.Top < min) min = mask.Bounds.Top;
						if (mask.Bounds.Top > max) max = mask.Bounds.Top;
						break;

					case 1:	// 上下中央揃え
						if (mask.Bounds.Top + mask.Bounds.Height / 2 < min) min = mask.Bounds.Top + mask.Bounds.Height / 2;
						if (mask.Bounds.Top + mask.Bounds.Height / 2 > max) max = mask.Bounds.Top + mask.Bounds.Height / 2;
						break;

					case 2:	// 下揃え
						if (mask.Bounds.Bottom < min) min = mask.Bounds.Bottom;
						if (mask.Bounds.Bottom > max) max = mask.Bounds.Bottom;
						break;

					case 3:	// 左揃え
						if (mask.Bounds.Left < min) min = mask.Bounds.Left;
						if (mask.Bounds.Left > max) max = mask.Bounds.Left;
						break;

					case 4:	// 左右中央揃え
						if (mask.Bounds.Left + mask.Bounds.Width / 2 < min) min = mask.Bounds.Left + mask.Bounds.Width / 2;
						if (mask.Bounds.Left + mask.Bounds.Width / 2 > max) max = mask.Bounds.Left + mask.Bounds.Width / 2;
						break;

					case 5:	// 右揃え
						if (mask.Bounds.Right < min) min = mask.Bounds.Right;
						if (mask.Bounds.Right > max) max = mask.Bounds.Right;
						break;
				}
			}

			// 距離を求める
			distance = idList.Count > 1 ? ((decimal)(max - min)) / ((decimal)(idList.Count - 1)) : 0;
		}

		/// <summary>
		/// 直接選択状態のマスクを一方向にソート
		/// </summary>
		/// <param name="index">座標軸</param>
		/// <param name="idList">ID一覧</param>
		/// <param name="distances">座標間隔距離</param>
		public void SortDirectSelectPointForDistribute(int index, ref List<DirectSelectPoint> idList, ref decimal distance)
		{
			// Vertex version: index 0 to 2 sorts selected vertices of unlocked polygon, Bezier and
			// spline masks by Y, 3 to 5 by X; ellipse entries are skipped by the continue.
			// Matching, appending and the gap work as in SortMaskForDistribute.
			List<int> sourceList = new List<int>();
			List<DirectSelectPoint> maskIdList = new List<DirectSelectPoint>(); // 配列参照対応

			foreach (var selP in m_directSelectList)
			{
				if (!IsLockMask(selP.maskID))	// ロック状態のマスタは整列対象外
				{
					BaseMask mask = GetMask(selP.maskID);
					if (mask == null)
					{
						continue;
					}

					switch (mask.DrawType)
					{
						case BaseMask.DrawTypeDef.POLYGON:
							{
								PolygonMask maskPoly = (PolygonMask)mask.Clone();
								if (index > 2)
								{
									sourceList.Add(maskPoly.Points[selP.pointIndex].X);
								}
								else
								{
									sourceList.Add(maskPoly.Points[selP.pointIndex].Y);
								}
								break;
							}
						case BaseMask.DrawTypeDef.BEZIE:
							{
								BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
								if (index > 2)
								{
									sourceList.Add(maskBezi.Points[selP.pointIndex].X);
								}
								else
								{
									sourceList.Add(maskBezi.Points[selP.pointIndex].Y);
								}
								break;
							}
						case BaseMask.DrawTypeDef.SPLINE:
							{
								CurvetureMask maskSpli = (CurvetureMask)mask.Clone();
								if (index > 2)
								{
									sourceList.Add(maskSpli.Points[selP.pointIndex].X);
								}
								else
								{
									sourceList.Add(maskSpli.Points[selP.pointIndex].Y);
								}
								break;
							}
						default:
							continue;
					}

					maskIdList.Add(selP);
				}
			}

			// 整列
			sourceList.Sort();

			// idListを整列
			foreach (int val in sourceList)
			{
				// Matching by value takes the first remaining vertex with that coordinate, so
				// vertices sharing a coordinate are taken once per key.
				for (int i = 0; i < maskIdList.Count; i++)
				{
					BaseMask mask = GetMask(maskIdList[i].maskID);
					if (mask == null)
					{
						continue;
					}

					int tempVal = int.MinValue;

					switch (mask.DrawType)
					{
						case BaseMask.DrawTypeDef.POLYGON:
							{
								PolygonMask maskPoly = (PolygonMask)mask.Clone();

								if (index > 2)
								{
									tempVal = maskPoly.Points[maskIdList[i].pointIndex].X;
								}
								else
								{
									tempVal = maskPoly.Points[maskIdList[i].pointIndex].Y;
								}

								break;
							}
						case BaseMask.DrawTypeDef.BEZIE:
							{
								BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
								if (index > 2)
								{
									tempVal = maskBezi.Points[maskIdList[i].pointIndex].X;
								}
								else
								{
									tempVal = maskBezi.Points[maskIdList[i].pointIndex].Y;
								}
								break;
							}
						case BaseMask.DrawTypeDef.SPLINE:
							{
								CurvetureMask maskSpli = (CurvetureMask)mask.Clone();
								if (index > 2)
								{
									tempVal = maskSpli.Points[maskIdList[i].pointIndex].X;
								}
								else
								{
									tempVal = maskSpli.Points[maskIdList[i].pointIndex].Y;
								}
								break;
							}
						default:
							continue;
					}

					if (val == tempVal)
					{
						idList.Add(maskIdList[i]);
						maskIdList.RemoveAt(i);
						break;
					}
				}
			}

			// 指定範囲にする座標値を求める
			int min = int.MaxValue;
			// Example: Y values 40, 10, 25 sort to 10, 25, 40, and over three vertices distance is
			// (40 - 10) / 2 = 15.
			int max = int.MinValue;
			foreach (DirectSelectPoint selP in idList)
			{
				BaseMask mask = GetMask(selP.maskID);
				if (mask == null)
				{
					continue;
				}

				switch (mask.DrawType)
				{
					case BaseMask.DrawTypeDef.POLYGON:
						{
							PolygonMask maskPoly = (PolygonMask)mask.Clone();
							if (index > 2)
							{
								if (maskPoly.Points[selP.pointIndex].X < min)
								{
									min = maskPoly.Points[selP.pointIndex].X;
								}

								if (maskPoly.Points[selP.pointIndex].X > max)
								{
									max = maskPoly.Points[selP.pointIndex].X;
								}
							}
							else
							{
								if (maskPoly.Points[selP.pointIndex].Y < min)
								{
									min = maskPoly.Points[selP.pointIndex].Y;
								}

								if (maskPoly.Points[selP.pointIndex].Y > max)
								{
									max = maskPoly.Points[selP.pointIndex].Y;
								}
							}

							break;
						}
					case BaseMask.DrawTypeDef.BEZIE:
						{
							BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
							if (index > 2)
							{
								if (maskBezi.Points[selP.pointIndex].X < min)
								{
									min = maskBezi.Points[selP.pointIndex].X;
								}

								if (maskBezi.Points[selP.pointIndex].X > max)
								{
									max = maskBezi.Points[selP.pointIndex].X;
								}
							}
							else
							{
								if (maskBezi.Points[selP.pointIndex].Y < min)
								{
									min = maskBezi.Points[selP.pointIndex].Y;
								}

								if (maskBezi.Points[selP.pointIndex].Y > max)
								{
									max = maskBezi.Points[selP.pointIndex].Y;
								}
							}

							break;
						}
					case BaseMask.DrawTypeDef.SPLINE:
						{
							CurvetureMask maskSpli = (CurvetureMask)mask.Clone();
							if (index > 2)
							{
								if (maskSpli.Points[selP.pointIndex].X < min)
								{
									min = maskSpli.Points[selP.pointIndex].X;
								}

								if (maskSpli.Points[selP.pointIndex].X > max)
								{
									max = maskSpli.Points[selP.pointIndex].X;
								}
							}
							else
							{
								if (maskSpli.Points[selP.pointIndex].Y < min)
								{
									min = maskSpli.Points[selP.pointIndex].Y;
								}

								if (maskSpli.Points[selP.pointIndex].Y > max)
								{
									max = maskSpli.Points[selP.pointIndex].Y;
								}
							}
							break;
						}
				}
			}

			// 距離を求める
			distance = idList.Count > 1 ? ((decimal)(max - min)) / ((decimal)(idList.Count - 1)) : 0;
		}
		#endregion

		#region マスクの描画
		/// <summary>
		/// Paints visible masks in list order, so later ones cover earlier ones, then the
		/// selection: box and handles in standard mode, vertex handles once any visible mask is in
		/// DIRECT_SELECT status, or the rough-image box when no mask is selected.
		/// </summary>
		public void DrawPage(Graphics g)
		{
			bool bMode = true;
			foreach (BaseMask mask in MaskList)
			{
				// 表示/非表示
				if (mask.NoDisp)
				{ // 表示しない
					continue;
				}
				mask.DrawMask(g);
				if (mask.Status == BaseMask.StatusDef.DIRECT_SELECT)
				{ // 直接選択状態
					bMode = false;
				}
			}

			if (m_selectList.Count > 0)
			{ // 選択中マスクあり
				if (bMode)
				{ // 標準選択状態
					if (m_scaleSize.IsEmpty)
					{
						// The box and handles come straight from m_selectRange and m_selePoint.
						g.DrawRectangle(m_rangePen, m_selectRange);

						// 選択頂点の描画(選択範囲の四隅と四辺の中点)
						foreach (Point p in this.m_selePoint)
						{
							Rectangle rectSel = new Rectangle(p.X - SELECT_POINT_R, p.Y - SELECT_POINT_R,
																				SELECT_POINT_R * 2, SELECT_POINT_R * 2);
							g.FillEllipse(this.m_seleBrush, rectSel);
							g.DrawEllipse(this.m_selePen, rectSel);
						}
					}
					else
					{ // スケーリング中
						// Rectangle.Inflate grows each side by the truncated size, so a 100x50
						// range with m_scaleSize (10, 5) is drawn 120x60, moved 10 left and 5 up;
						// its handles go to a local array and m_selePoint is untouched.
						Rectangle drawRect = m_selectRange;
						Size resize = new Size();
						if (!m_scaleSize.IsEmpty)
						{
							resize.Width = (int)m_scaleSize.Width;
							resize.Height = (int)m_scaleSize.Height;
						}
						drawRect.Inflate(resize);

						// 選択頂点の描画(選択範囲の四隅と四辺の中点)
						Point[] drawSelePoints = new Point[8];
						CalcSelectPoints(ref drawSelePoints, drawRect);

						g.DrawRectangle(m_rangePen, drawRect);

						// 選択頂点の描画(選択範囲の四隅と四辺の中点)
						foreach (Point p in drawSelePoints)
						{
							Rectangle rectSel = new Rectangle(p.X - SELECT_POINT_R, p.Y - SELECT_POINT_R,
																				SELECT_POINT_R * 2, SELECT_POINT_R * 2);
							g.FillEllipse(this.m_seleBrush, rectSel);
							g.DrawEllipse(this.m_selePen, rectSel);
						}
					}
				}
				else
				{ // 直接選択状態
					// 全点
					foreach (BaseMask mask in MaskList)
					{
						if (mask.NoDisp)
						{ // 表示しない
							continue;
						}
						// Polygons show every vertex; Bezier masks show only some of their points.
						if (mask.Status == BaseMask.StatusDef.DIRECT_SELECT)
						{ // 直接選択状態
							switch (mask.DrawType)
							{
								case BaseMask.DrawTypeDef.POLYGON:
									{
										PolygonMask maskPoly = (PolygonMask)mask.Clone();
										foreach (Point p in maskPoly.Points)
										{
											Rectangle rectSel = new Rectangle(p.X - SELECT_POINT_R, p.Y - SELECT_POINT_R,
																								SELECT_POINT_R * 2, SELECT_POINT_R * 2);
											g.FillEllipse(this.m_seleBrush, rectSel);
											g.DrawEllipse(this.m_selePen, rectSel);
										}
										break;
									}
								case BaseMask.DrawTypeDef.BEZIE:
									{
										BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
										// Indexes 0, 3, 6 and so on are drawn; the points between
										// them get no handle here.
										int cusor = 0;
										foreach (Point p in maskBezi.Points)
										{
											if ((cusor % 3) == 0)
											{ // アンカー点のみ表示
												Rectangle rectSel = new Rectangle(p.X - SELECT_POINT_R, p.Y - SELECT_POINT_R,
																									SELECT_POINT_R * 2, SELECT_POINT_R * 2);
												g.FillEllipse(this.m_seleBrush, rectSel);
												g.DrawEllipse(this.m_selePen, rectSel);
											}
											cusor++;
										}
										break;
									}
							}
						}
					}

					// 直接選択している点
					foreach (var selP in this.m_directSelectList)
					{
						// Directly selected vertices are drawn again in red; the loop stops at the
						// first entry whose mask is no longer on the page.
						BaseMask mask = GetMask(selP.maskID);
						if (mask == null)
						{
							break;
						}

						// 表示中のみ
						if (!mask.NoDisp)
						{
							// int.MinValue marks no point found, as for splines, ellipses and
							// masks not in DIRECT_SELECT status.
							Point pDraw = new Point(int.MinValue, int.MinValue);

							// 直接選択状態のマスクのみ
							if (mask.Status == BaseMask.StatusDef.DIRECT_SELECT)
							{
								// ポイント取得
								switch (mask.DrawType)
								{
									case BaseMask.DrawTypeDef.POLYGON:
										{
											PolygonMask maskPoly = (PolygonMask)mask.Clone();
											pDraw = maskPoly.Points[selP.pointIndex];
											break;
										}
									case BaseMask.DrawTypeDef.BEZIE:
										{
											BezieCurveMask maskBezi = (BezieCurveMask)mask.Clone();
											pDraw = maskBezi.Points[selP.pointIndex];
											break;
										}
								}
							}

							// 選択点の描画
							if (pDraw.X > int.MinValue)
							{
								Rectangle rectSel = new Rectangle(pDraw.X - SELECT_POINT_R, pDraw.Y - SELECT_POINT_R,
																	SELECT_POINT_R * 2, SELECT_POINT_R * 2);
								g.FillEllipse(new SolidBrush(Color.FromArgb(255, Color.Red)), rectSel);
								g.DrawEllipse(this.m_selePen, rectSel);
							}
						}
					}
				}
			}
			else
			{ // 選択中マスクなしだがラフ画像が選択された
				// Reached only with no mask selected; a rough range with positive sides draws its
				// box and the handles from m_seleRoughPoint.
				if (m_selectRoughRange.Width > 0 && m_selectRoughRange.Height > 0)
				{
					g.DrawRectangle(m_rangePen, m_selectRoughRange);

					foreach (Point p in this.m_seleRoughPoint)
					{
						Rectangle rectSel = new Rectangle(p.X - SELECT_POINT_R, p.Y - SELECT_POINT_R,
																			SELECT_POINT_R * 2, SELECT_POINT_R * 2);
						g.FillEllipse(this.m_seleBrush, rectSel);
						g.DrawEllipse(this.m_selePen, rectSel);
					}
				}
			}
		}
		#endregion

		#region マスクの外見を描画
		/// <summary>
		/// マスクの外見を描画
		/// </summary>
		/// <param name="g"></param>
		/// <param name="resHorz">パラレル描画の実寸に伴う縦スケール</param>
		/// <param name="resVert">パラレル描画の実寸に伴う横スケール</param>
		public void DrawPageOutline(Graphics g, float resHorz, float resVert)
		{
			// Outline pass over visible masks; the horizontal and vertical scales go to each mask
			// unchanged.
			foreach (BaseMask mask in MaskList)
			{
				// 表示/非表示
				if (mask.NoDisp)
				{ // 表示しない
					continue;
				}
				mask.DrawMaskOutline(g, resHorz, resVert);
			}
		}
		#endregion

		#region 表示倍率を通知する
		public void SetViewRatio(double ratio)
		{
			// Stored before the masks are told, so ViewRatio already holds the new factor during
			// ChangeViewRatio; the rough bounds are rescaled separately by SetRoughImageScale.
			m_viewRatio = ratio;
			foreach (BaseMask mask in MaskList)
			{
				mask.ChangeViewRatio(ratio);
			}
		}
		#endregion

		#region マスク一覧CSVを書き出し
		public int MakeListCSV(StreamWriter sw, int productNo)
		{
			int iRet;
			try
			{
				// Returns the number of CSV lines written, or -1 when an exception stops the
				// export part-way; lines already written stay in sw.
				int iCnt = 0;
				for (int i = 0; i < MaskList.Count; i++)
				{
					// Masks with CodeType 0 and hidden masks are skipped; a code rejected by
					// CheckDotcode for productNo adds an entry to ErrStrings instead of a line,
					// and an empty MakeCSV result is not counted.
					BaseMask mask = MaskList[i];

					// コードタイプ無し(ドット無し)と
					// ドットコードが0は一時図形扱いで出力しない
					if (mask.CodeType != 0)
					{
						// 非表示と図面保存選択の場合はろく情報を出力しない
						if (mask.NoDisp)
						{
							continue;
						}

						// 重複ドットコードチェック
						if (Program.G_appSetting.CheckDotcode(mask.CodeType, mask.DotCode, productNo))
						{
							string tmpStr = mask.MakeCSV();
							if (tmpStr != String.Empty)
							{
								sw.WriteLine(tmpStr);
								iCnt++;
							}
						}
						else
						{
							Program.G_appSetting.ErrStrings.Add("MSG_DOTCODE=[" + mask.DotCode + "]");
						}
					}
				}
				iRet = iCnt;
			}
			catch
			{
				iRet = -1;
			}
			return iRet;
		}
		#endregion

		#region 選択ラフ画像の設定
		/// <summary>
		/// 選択ラフ画像の設定
		/// </summary>
		/// <param name="rect">範囲</param>
		public void SetSelectRough(Rectangle rect)
		{
			// Stores the range, fills its eight handles and marks the rough image selected, which
			// lets SelectRoughRangeAtPoint test it.
			m_selectRoughRange = rect;
			CalcSelectPoints(ref m_seleRoughPoint, rect);
			m_selectedRough = true;
		}

		/// <summary>
		/// 選択ラフ画像の解除
		/// </summary>
		public void ClearSelectRough()
		{
			// Only the range and flag reset; m_seleRoughPoint keeps its old positions, which are
			// not tested while the flag is false.
			m_selectRoughRange = new Rectangle();
			m_selectedRough = false;
		}
		#endregion


		#region ラフ画像ファイル名を通知する
		/// <summary>
		/// ラフ画像ファイル名を設定する
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool SetRoughImage(string fileName)
		{
			// On an empty name or missing file every rough field is cleared and false returned. A
			// millimetre bound set beforehand is kept; only a zero width or height is filled from
			// the image's own size.
			Common common = new Common();

			string sRoughFileName = m_prjPath + @"\" + m_prjName + @"\" + m_prjImageDir + @"\" + fileName;
			if (fileName.Length <= 0 || !common.ExistFile(sRoughFileName))
			{ // 指定されたラフ画像がなければ
				if (m_roughImage != null)
				{
					m_roughImage.Dispose();
				}
				m_roughImage = null;
				m_roughSkecth = "";
				m_roughBound = new Rectangle();
				m_realRoughBound = new RectangleF();
				return false;
			}

			if (m_roughImage != null)
			{
				m_roughImage = null;
			}
			m_roughSkecth = fileName;
			Stream fs = null;
			try
			{
				fs = new FileStream(sRoughFileName, FileMode.Open, FileAccess.Read);
				// The file is copied into a MemoryStream so the FileStream can close in finally;
				// GDI+ reads from the stream an Image was made from for the image's whole life, so
				// that stream has to stay open.
				m_roughImage = Image.FromStream(new MemoryStream(new BinaryReader(fs).ReadBytes((int)fs.Length)));

				// 指定位置、サイズがセットされていない時の計算
				// An image that stores no resolution reads as 0 dpi under Mono, where Windows reports 96.
				double mmW = Common.pixcel2mm((double)(m_roughImage.Width), m_roughImage.HorizontalResolution > 0 ? m_roughImage.HorizontalResolution : 96);
				double mmH = Common.pixcel2mm((double)(m_roughImage.Height), m_roughImage.VerticalResolution > 0 ? m_roughImage.VerticalResolution : 96);
				// Only sides still at 0 take the image's natural size, so a size given through the
				// two-argument overload or set earlier is preserved.
				if (m_realRoughBound.Width == 0)
				{
					m_realRoughBound.Width = (float)mmW;
				}
				if (m_realRoughBound.Height == 0)
				{
					m_realRoughBound.Height = (float)mmH;
				}

				// Pixel bound at 72 dpi without the zoom; SetRoughImageScale applies the view
				// ratio later.
				m_roughBound = new Rectangle();
				m_roughBound.X = (int)Common.mm2pixcel(m_realRoughBound.X, 72);
				m_roughBound.Y = (int)Common.mm2pixcel(m_realRoughBound.Y, 72);
				m_roughBound.Width = (int)Common.mm2pixcel(m_realRoughBound.Width, 72);
				m_roughBound.Height = (int)Common.mm2pixcel(m_realRoughBound.Height, 72);

				return true;
			}
			catch
			{
				// A file that fails to decode leaves no image and an empty file name, while both
				// bounds keep their values.
				if (m_roughImage != null)
				{
					m_roughImage.Dispose();
				}
				m_roughImage = null;
				m_roughSkecth = "";
				return false;
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		/// <summary>
		/// ラフ画像ファイル名と実寸範囲を設定する
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="rectF">実寸範囲</param>
		/// <remarks>ファイル読み込みをしていない段階で、図面設定から呼ばれる</remarks>
		/// <returns>true:成功 false:失敗</returns>
		public bool SetRoughImage(string fileName, RectangleF rectF)
		{
			// The millimetre bound is set first so the loader sees nonzero sides and keeps them.
			m_realRoughBound = rectF;
			return SetRoughImage(fileName);
		}
		#endregion

		#region ラフ画像の拡大率を通知する
		/// <summary>
		/// ラフ画像の拡大率を通知する
		/// </summary>
		/// <param name="ratio">倍率</param>
		public void SetRoughImageScale(double ratio)
		{
			// Rebuilds the pixel bound from the millimetre bound at 72 dpi times ratio, rounded
			// with Common.RoundEx; skipped while no image is loaded or the bound has no area.
			if (m_roughImage != null && m_roughBound.Width > 0 && m_roughBound.Height > 0)
			{
				int x = (int)Common.RoundEx(Common.mm2pixcel(m_realRoughBound.X, 72) * ratio, 0);
				int y = (int)Common.RoundEx(Common.mm2pixcel(m_realRoughBound.Y, 72) * ratio, 0);
				int width = (int)Common.RoundEx(Common.mm2pixcel(m_realRoughBound.Width, 72) * ratio, 0);
				int height = (int)Common.RoundEx(Common.mm2pixcel(m_realRoughBound.Height, 72) * ratio, 0);

				m_roughBound.X = x;
				m_roughBound.Y = y;
				m_roughBound.Width = width;
				m_roughBound.Height = height;
			}
		}
		#endregion

		#region ラフスケッチ移動
		/// <summary>
		/// ラフスケッチ移動
		/// </summary>
		/// <param name="offset">移動オフセット</param>
		public bool RoughMove(Point offset)
		{
			try
			{
				// Offset in screen pixels; the millimetre bound is then derived from the moved
				// pixel bound so Save writes the new position.
				m_roughBound.Offset(offset);

				// 実寸対比のrectの更新
				CalcRoughRealRect();

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// ラフスケッチリサイズ
		/// </summary>
		/// <param name="rect">モニター上での範囲</param>
		public bool RoughResize(Rectangle rect)
		{
			try
			{
				// The new screen rectangle replaces the pixel bound, and the millimetre bound
				// follows through CalcRoughRealRect.
				m_roughBound = rect;

				// 実寸対比のrectの更新
				CalcRoughRealRect();

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// ラフスケッチクリア
		/// </summary>
		public void RoughClear()
		{
			// Unlike SetRoughImage's failure path this also resets the selection range; the
			// millimetre bound is recomputed from the emptied pixel bound.
			if (m_roughImage != null)
			{
				m_roughImage.Dispose();
			}
			m_roughImage = null;
			m_roughSkecth = "";

			m_selectRoughRange = new Rectangle();
			m_roughBound = new Rectangle();

			// リセット
			CalcRoughRealRect();
		}

		/// <summary>
		/// 実寸対比のrectの更新
		/// </summary>
		private void CalcRoughRealRect()
		{
			// Inverse of SetRoughImageScale: the zoom is divided out, then pixels are converted to
			// millimetres at 72 dpi.
			double x = m_roughBound.X / ViewRatio;
			double y = m_roughBound.Y / ViewRatio;
			double width = m_roughBound.Width / ViewRatio;
			double height = m_roughBound.Height / ViewRatio;
			m_realRoughBound.X = (float)Common.pixcel2mm(x, 72);
			m_realRoughBound.Y = (float)Common.pixcel2mm(y, 72);
			m_realRoughBound.Width = (float)Common.pixcel2mm(width, 72);
			m_realRoughBound.Height = (float)Common.pixcel2mm(height, 72);
		}
		#endregion

		#region 背景ドットコード情報の取得
		/// <summary>
		/// 背景ドットコード情報の取得
		/// </summary>
		/// <returns></returns>
		public string GetBackDotcodeInfo()
		{
			// Empty when the settings return no code type for m_backCodeType; otherwise the
			// caption is followed directly by the number, with no separator.
			CodeType codeType = Program.G_appSetting.GetCodeType(m_backCodeType);
			if (codeType == null)
			{
				return "";
			}
			
			return codeType.Caption + m_backDotcode;
		}
		#endregion


		#region XML書き出し
		/// <summary>
		/// XML書き出し
		/// </summary>
		/// <param name="xml">XMLの出力先</param>
		/// <returns>戻り値:true=成功 false=失敗</returns>
		public bool Save(XmlWriter xml)
		{
			bool bRet;

			try
			{
				// Writes one Page element with RoughSkecth and BackDotcode children and a MaskList
				// into which each mask writes itself in list order. Doubles and floats use the
				// invariant culture, so the decimal separator is a period in every locale. A throw
				// returns false and can leave an element half written.
				xml.WriteStartElement("Page");

				// ページの基本設定
				xml.WriteAttributeString("No", m_pageNo.ToString());
				// Only millimetre width and height are stored; inch and pixel fields are not
				// written.
				xml.WriteAttributeString("Name", m_name);
				xml.WriteAttributeString("PageSize", m_pageSize.ToString());
				xml.WriteAttributeString("PageUnit", m_pageUnit.ToString());
				xml.WriteAttributeString("PageW", m_pageWmm.ToString(CultureInfo.InvariantCulture));
				xml.WriteAttributeString("PageH", m_pageHmm.ToString(CultureInfo.InvariantCulture));
				xml.WriteAttributeString("PageDirection", m_pageDirection.ToString());

				// 作図ラフスケッチ
				xml.WriteStartElement("RoughSkecth");
				// ラフ画像は、プロジェクトフォルダ下の画像ディレクトリに入っているのが前提なのでファイル名部分だけを残す
				xml.WriteAttributeString("Image", Path.GetFileName(m_roughSkecth));
				// The millimetre bound is saved, not the zoom-dependent pixel bound.
				xml.WriteAttributeString("Left", m_realRoughBound.Left.ToString(CultureInfo.InvariantCulture));
				xml.WriteAttributeString("Top", m_realRoughBound.Top.ToString(CultureInfo.InvariantCulture));
				xml.WriteAttributeString("Width", m_realRoughBound.Width.ToString(CultureInfo.InvariantCulture));
				xml.WriteAttributeString("Height", m_realRoughBound.Height.ToString(CultureInfo.InvariantCulture));
				xml.WriteEndElement();	// RoughSkecth

				// 背景ドットコードの設定
				xml.WriteStartElement("BackDotcode");
				xml.WriteAttributeString("CodeType", m_backCodeType.ToString());
				xml.WriteAttributeString("Dotcode", m_backDotcode.ToString());
				xml.WriteEndElement();	// BackDotcode

				// マスクリストの作成
				xml.WriteStartElement("MaskList");

				foreach (BaseMask mask in MaskList)
				{
					mask.SaveXml(xml);
				}

				xml.WriteEndElement();	// MaskList
				xml.WriteEndElement();	// Page
				bRet = true;
			}
			catch
			{
				bRet = false;
			}
			return bRet;
		}
		#endregion

		#region XML読み込み
		/// <summary>
		/// XML読み込み
		/// </summary>
		/// <param name="list">読み込みデータ</param>
		/// <returns>戻り値:true=成功 false=失敗</returns>
		public bool Read(XmlNodeList list)
		{
			try
			{
				// Reads masks only, from the children of the first node in list, appending to
				// MaskList without clearing it; page attributes are not read here.
				Common common = new Common();
				if (list == null)
				{
					return false;
				}

				#region マスクリスト読み込み
				foreach (XmlNode node in list[0].ChildNodes)
				{
					// id, name, codeType, dotcode, zorder, lock, noDisp and drawType are required:
					// a missing one throws on .Value, the catch returns false, and masks read
					// before it stay in the list.
					int id = common.ParseInt(node.Attributes["id"].Value);
					string name = node.Attributes["name"].Value;
					int codeType = common.ParseInt(node.Attributes["codeType"].Value);
					long dotcode = common.ParseLong(node.Attributes["dotcode"].Value);
					int zorder = common.ParseInt(node.Attributes["zorder"].Value);
					bool lockVal = common.ParseBool(node.Attributes["lock"].Value);
					bool noDisp = common.ParseBool(node.Attributes["noDisp"].Value);
					int ptpActionType = -1;
					// The ptp attributes are optional, defaulting to -1 and empty strings.
					if (node.Attributes["ptpActionType"] != null)
					{
						ptpActionType = common.ParseInt(node.Attributes["ptpActionType"].Value);
					}
					string ptpExecFile = "";
					if (node.Attributes["ptpExecFile"] != null)
					{
						ptpExecFile = node.Attributes["ptpExecFile"].Value;
					}
					string ptpSubFile = "";
					ExCollection subFile = new ExCollection();
					if (node.Attributes["ptpSubFile"] != null)
					{
						// Split on commas, one entry per part; an empty value gives one empty
						// entry.
						ptpSubFile = node.Attributes["ptpSubFile"].Value;
						// split
						string[] sepFile = ptpSubFile.Split(new char[] { ',' });
						foreach (string sep in sepFile)
						{
							subFile.Add(sep);
						}
					}

					// Unknown drawType values are skipped without error; each case sets the shared
					// attributes, then the mask reads its own geometry from the node.
					switch (node.Attributes["drawType"].Value)
					{
						case "POLYGON":
							{
								PolygonMask mask = new PolygonMask();
								mask.ID = id;
								mask.Name = name;
								mask.CodeType = codeType;
								mask.DotCode = dotcode;
								mask.ZOrder = zorder;
								mask.Lock = lockVal;
								mask.NoDisp = noDisp;
								mask.PtpActionType = ptpActionType;
								mask.PtpExecFile = ptpExecFile;
								mask.PtpSubFile = subFile;

								mask.ReadXml(node);
								MaskList.Add(mask);
								break;
							}
						case "BEZIE":
							{
								BezieCurveMask mask = new BezieCurveMask();
								mask.ID = id;
								mask.Name = name;
								mask.CodeType = codeType;
								mask.DotCode = dotcode;
								mask.ZOrder = zorder;
								mask.Lock = lockVal;
								mask.NoDisp = noDisp;
								mask.PtpActionType = ptpActionType;
								mask.PtpExecFile = ptpExecFile;
								mask.PtpSubFile = subFile;

								mask.ReadXml(node);
								MaskList.Add(mask);
								break;
							}
						case "SPLINE":
							{
								CurvetureMask mask = new CurvetureMask();
								mask.ID = id;
								mask.Name = name;
								mask.CodeType = codeType;
								mask.DotCode = dotcode;
								mask.ZOrder = zorder;
								mask.Lock = lockVal;
								mask.NoDisp = noDisp;
								mask.PtpActionType = ptpActionType;
								mask.PtpExecFile = ptpExecFile;
								mask.PtpSubFile = subFile;

								mask.ReadXml(node);
								MaskList.Add(mask);
								break;
							}
						case "ELLIPSE":
							{
								EllipseMask mask = new EllipseMask();
								mask.ID = id;
								mask.Name = name;
								mask.CodeType = codeType;
								mask.DotCode = dotcode;
								mask.ZOrder = zorder;
								mask.Lock = lockVal;
								mask.NoDisp = noDisp;
								mask.PtpActionType = ptpActionType;
								mask.PtpExecFile = ptpExecFile;
								mask.PtpSubFile = subFile;

								mask.ReadXml(node);
								MaskList.Add(mask);
								break;
							}
					}
				}
				#endregion

				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		
		#region ページサイズを直接設定
		/// <summary>
		/// ページサイズを直接設定
		/// </summary>
		/// <param name="width">幅</param>
		/// <param name="height">高さ</param>
		/// <param name="direction">方向 １：縦 ０：横</param>
		public void SetPageSize(double width, double height, int direction)
		{
			// Any direction other than 1 swaps the values: (210, 297, 0) stores width 297 and
			// height 210.
			if (direction != 1)
			{ // 横長の用紙
				double temp = width;
				width = height;
				height = temp;
			}
			m_pageWmm = width;
			m_pageHmm = height;

			// Inch values follow from the millimetres through Common.mm2inch; the pixel fields and
			// the size code are not touched.
			m_pageWin = Common.mm2inch(m_pageWmm);
			m_pageHin = Common.mm2inch(m_pageHmm);

			m_pageDirection = direction;
		}
		#endregion
		#endregion
	}
}
