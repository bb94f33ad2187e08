/*
 * Creates, opens, closes, saves and re-saves the editing project held in projectMan, and refreshes
 * the form's page, dot code, mask and link views from it. NewProject and OpenProject both call
 * CloseProject first and stop when it returns 1. They then switch the controls to edit mode
 * through SetCtrlEnable, SetMode and SetModeOnProduct, fill the lists, and lay out the current
 * page with SetPage. SetModeOnProduct copies per-product flags into the shared
 * Program.G_appSetting, and the list builders read that object for code type names, dot code
 * conversion and the next-ID counters. Window position and size are written to and read back from
 * a local ini section.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using TalmeRia;

namespace PeltaTec
{
	public partial class MainForm : System.Windows.Forms.Form
    {
        #region メンバー
        /// <summary>
        /// Sets projectMan.Status and the enabled and checked state of the mode buttons and menus.
        /// Edit mode enables the toolbox and puts the page control in EDIT. Preview mode disables
        /// the toolbox, puts the page control in VIEW and passes -1 to OpenPanelControl, as
        /// CloseProject does. The result is always true.
        /// </summary>
        private bool SetMode( int mode )
        {
			switch( mode )	// 現在のモードにあわせて各ボタン、メニューの状態等を変更する
			{
				case PRJ_STATUS_EDIT:	// 編集モード
					projectMan.Status = mode;
					AllCtrlEnableSub( PanelToolbox, true );
					MenuEditMode.Checked = true;
					MenuPreview.Checked = false;
					BtnEditMode.Enabled = false;
					MenuPreview.Enabled = true;
					BtnPreviewMode.Enabled = true;
					this.SuPageCtrl.ChangeMode( SuPictureCtrl.ModeType.EDIT );
					this.ReadOnlyPanelControl( false, false );
					this.EnablePanelMaskInfo();
                    this.CmbViewRatio.Enabled = true;
					break;
				
                case PRJ_STATUS_PREVIEW:	// プレビューモード
					projectMan.Status = mode;
					AllCtrlEnableSub( PanelToolbox, false );
					MenuEditMode.Checked = false;
					MenuPreview.Checked = true;
					BtnEditMode.Enabled = true;
					BtnPreviewMode.Enabled = false;
					this.SuPageCtrl.ChangeMode( SuPictureCtrl.ModeType.VIEW );
					this.OpenPanelControl( -1 );
					this.ReadOnlyPanelControl( false, false );
					this.EnablePanelMaskInfo();
                    this.CmbViewRatio.Enabled = true;
					break;
				
                // Any unrecognised mode takes the PRJ_STATUS_NULL branch, but projectMan.Status
                // still stores the value that was passed in.
                default:
				case PRJ_STATUS_NULL: 
					BtnEditMode.Enabled = false;
					BtnPreviewMode.Enabled = false;
					projectMan.Status = mode;
                    this.CmbViewRatio.Enabled = false;
					break;
            }
            return( true );
        }

        /// <summary>
        /// Applies the settings of a product number. Its action-type and code-type enable flags are
        /// copied into the application settings, product-specific menus and buttons are toggled,
        /// and the dot code mode range is set. The finally block rebuilds the code type combo on
        /// every path, including the early return for an unknown product and any swallowed
        /// exception. In those cases the combo reflects whatever flags were already stored.
        /// </summary>
        private void SetModeOnProduct( int product )
        {
			try
			{
				Product productObj = Program.G_appSetting.GetProduct( product );
				if( productObj == null ){ return; }

				// Index i of the product's array is written to index i of the application setting,
				// so both arrays must list action types in the same order. The code type loop
				// below relies on the same pairing.
				for( int i = 0; i < productObj.ActionTypeEnable.Length; i++ )
				{
					Program.G_appSetting.SetActionTypeEnable( i, productObj.ActionTypeEnable[ i ] );
				}
				
				for( int i = 0; i < productObj.CodeTypeEnable.Length; i++ )
				{
					Program.G_appSetting.SetCodeTypeEnable( i, productObj.CodeTypeEnable[ i ] );
				}

				// Only the paper touch panel product gets the background-dot menu, and for it the
				// ellipse tool is disabled. Every other product gets the reverse.
				if( productObj.ID == AppSetting.PRODUCT_PAPERTOUCHPANEL )
				{
					MenuBackgroundDot.Enabled = true;
					BtnEllipse.Enabled = false;
				}
				else
				{
					MenuBackgroundDot.Enabled = false;
					BtnEllipse.Enabled = true;
				}

				for( int i = 0; i < MenuWindow.DropDownItems.Count; i++ )
				{
					// Separators are skipped because the cast on the next line only holds for
					// ToolStripMenuItem entries.
					if( MenuWindow.DropDownItems[ i ].GetType() != typeof( ToolStripSeparator ) )
					{
						ToolStripMenuItem menuItem = ( ToolStripMenuItem )MenuWindow.DropDownItems[ i ];
						if( menuItem.Tag != null && menuItem.Tag.GetType() == typeof( TalmeRia.Docking.FloatBox ) )
						{
							TalmeRia.Docking.FloatBox panel = ( TalmeRia.Docking.FloatBox )menuItem.Tag;
							// Panels are identified by comparing their title text with resource
							// strings. Renaming a panel's Text, or changing the UI language so the
							// strings differ, stops the match. The contents-link entry shows only
							// for the paper touch panel product, and the mask-info entry shows for
							// every other product.
							if( panel.Text == PeltaTec.Properties.Resources.TITLE_CONTENTSLINK )
							{
								if( productObj.ID == AppSetting.PRODUCT_PAPERTOUCHPANEL )
								{
									menuItem.Visible = menuItem.Enabled = true;
								}
								else
								{
									menuItem.Visible = menuItem.Enabled = false;
								}
							}
							else if( panel.Text == PeltaTec.Properties.Resources.TITLE_MASKINFOFORM )
							{
								if( productObj.ID == AppSetting.PRODUCT_PAPERTOUCHPANEL )
								{
									menuItem.Visible = menuItem.Enabled = false;
								}
								else
								{
									menuItem.Visible = menuItem.Enabled = true;
								}
							}
						}
					}
				}

				// The up-down control that picks the dot code data slot allows 0 to 99 for the
				// GTALK3 product and 0 to 4 otherwise. DisplayDotcodeInfo uses its value as the
				// Data key.
				if( productObj.ID == AppSetting.PRODUCT_GTALK3 )
				{
					UpDownDotcodeMode.Maximum = 99;
				}
				else
				{
					UpDownDotcodeMode.Maximum = 4;
				}
			}
			catch
			{}
			finally
			{
				// コード種別コンボボックスのアイテムを更新
				CmbCCodeType.Items.Clear();
				// count is the next index inside the combo, which holds only enabled types. select
				// becomes the combo index of an enabled type whose Default is 1. For example,
				// types A (enabled, default 0), B (disabled, default 1) and C (enabled, default 1)
				// give combo items A and C, and C at index 1 is selected.
				int select = 0;
				int count = 0;
				for( int i = 0; i < Program.G_appSetting.CodeTypeCol.Count; i++ )
				{
					CodeType codeType = ( CodeType )Program.G_appSetting.CodeTypeCol[ i ];
					if( codeType.Enable )
					{
						CmbCCodeType.Items.Add( new SuCombBoxItem( codeType.Value, codeType.Name, codeType.Default, 0, "" ) );
						if( codeType.Default == 1 && select == 0 )
						{
	                        if( codeType.Enable )
							{
		                        select = count;
							}
						}
						count++;
					}
				}
				CmbCCodeType.SelectedIndex = select;
			}
        }

		// ページ状態をセットアップ
        private bool SetPage( TalmeRia.PageManager pm, double width, double height, double ratio )
        {
            try
            {
				SuPageCtrl.PageMan = null;
				SuPageCtrl.PageMan = pm;
				// The page is laid out at a resolution of 72 times the view ratio, truncated to an
				// int. A ratio of 1.5 passes 108, and a ratio of 0.5 passes 36. The pixel size is
				// then floored to whole pixels.
				double w = Common.mm2pixcel( width, ( int )( 72d * ratio ) );
				double h = Common.mm2pixcel( height, ( int )( 72d * ratio ) );
				int sw = ( int )Math.Floor( w );
				int sh = ( int )Math.Floor( h );
                SuPageCtrl.SetViewRatio( ratio );
				// The control sits at 10,10 inside PanelScratch, and the panel is made 20 pixels
				// larger in each direction. This leaves a 10-pixel margin on every side.
				SuPageCtrl.SetBounds( 10, 10, sw, sh );
                PanelScratch.Width = sw + 20;
                PanelScratch.Height = sh + 20;
                PageCtrlAdjust();
				SuPageCtrl.BackColor = Color.White;
                return( true );
            }
            catch
            {
                // Any exception here returns false. The callers in this file do not check the
                // result.
                return( false );
            }
        }

        /// <summary>
        /// Lays out the page, then loads the rough sketch image named imageName into pm when the
        /// name is non-empty, scales that image by the same view ratio and repaints. A null
        /// imageName throws at Length and is caught. The layout from the first SetPage call stays
        /// in place, but the method returns false.
        /// </summary>
        private bool SetPage( TalmeRia.PageManager pm, double width, double height, double ratio, string imageName )
        {
            try
            {
                this.SetPage( pm, width, height, ratio );
                if( imageName.Length > 0 )
                {
                    this.SetPageRough( pm, imageName );
					pm.SetRoughImageScale( ratio );
                }
				SuPageCtrl.Refresh();
                return( true );
            }
            catch
            {
                return( false );
            }
        }

        /// <summary>
        /// Returns pm.SetRoughImage's result unchanged and turns any exception into false. The
        /// overload above ignores this value.
        /// </summary>
        private bool SetPageRough( TalmeRia.PageManager pm, string imageName )
        {
            try
            {
                bool retStat = pm.SetRoughImage( imageName );
                return( retStat );
            }
            catch
            {
                return( false );
            }
        }

        // ページ情報リストの表示
        private void DisplayPageInfo()
        {
            // Rebuilds the page list with one row per non-null page: page number, page name and
            // mask count. The Tag holds the page name, not the index.
            LstPage.Items.Clear();

            for( int pageNo = 0; pageNo < projectMan.GetPageNum(); pageNo++ )
            {
                PageManager pmWk = projectMan.GetPageMan( pageNo );
                if( pmWk != null )
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = pmWk.PageNo.ToString();
                    item.SubItems.Add( pmWk.PageName );
                    item.SubItems.Add( pmWk.MaskCount().ToString() );
                    item.Tag = pmWk.PageName;
                    LstPage.Items.Add( item );
                }
            }
        }

        /// <summary>
        /// Renders the whole control at full size into a temporary bitmap, then scales it to width
        /// by height with GetThumbnailImage. The temporary bitmap is disposed here, and the caller
        /// owns the returned image. Any failure gives null, including a control with zero width or
        /// height, because Bitmap rejects zero dimensions.
        /// </summary>
        private Image CreateThumbnail( Control c, int width, int height )
        {
            try
            {
                Bitmap bmp = new Bitmap( c.Width, c.Height );
                c.DrawToBitmap( bmp, new Rectangle( 0, 0, c.Width, c.Height ) );
                Image img = bmp.GetThumbnailImage( width, height, null, IntPtr.Zero );
                bmp.Dispose();
                return( img );
            }
            catch
            {
                return( null );
            }
        }

        private Image CreateThumbnail( Control c, double ratio )
        {
            // Both sides are scaled by ratio and truncated. A 801 by 600 control at 0.25 gives 200
            // by 150.
            int width = ( int )( c.Width * ratio );
            int height = ( int )( c.Height * ratio );
            return( this.CreateThumbnail( c, width, height ) );
        }

        #region ドットコード情報リストの表示
        /**************************************************************

			ドットコード情報リストの表示

		**************************************************************/
        private void DisplayDotcodeInfo()
        {
            // Rebuilds the dot code list from projectMan.DotcodeMan. Each row shows the code type
            // name, then the dot code, then the data string stored under the slot picked by
            // UpDownDotcodeMode. The dot code is the stored relative value when IsRelativeDotcode
            // is set, and is otherwise converted through the user license. The Tag holds the entry
            // key, which SelectDotcodeList uses to look each row up again.
            LstDotcode.Items.Clear();

			for( int i = 0; i < projectMan.DotcodeMan.GetDotcodeNum(); i++ )
			{
				DotCodeData dotcode = projectMan.DotcodeMan.GetDotcode( i );
				if( dotcode != null )
				{
					ListViewItem item = new ListViewItem();
					CodeType codeType = Program.G_appSetting.GetCodeType( dotcode.CodeType );
					item.Text = codeType.Name;
					item.Tag = dotcode.GetKey();

					if( Program.G_appSetting.IsRelativeDotcode )
					{
						item.SubItems.Add( dotcode.DotCode.ToString() );
					}
					else
					{
						item.SubItems.Add( Program.G_appSetting.UserLicense.GetTruthDotCode( dotcode.CodeType, dotcode.DotCode ).ToString() );
					}
					

					// Data is keyed by the slot number as text. Slot 2 reads Data["2"], and the
					// result is cast to string.
					item.SubItems.Add((string)dotcode.Data[UpDownDotcodeMode.Value.ToString()]);
					LstDotcode.Items.Add( item );
				}
			}
        }

        /// <summary>
        /// Compares each row's stored code type and stored dot code with the arguments, so dotcode
        /// must be the stored value, not the license-converted one shown in the list. Every
        /// matching row is selected and scrolled into view, and other rows are deselected. A row
        /// whose key no longer resolves keeps its selection state.
        /// </summary>
        private void SelectDotcodeList( int codeType, long dotcode )
        {
			DotCodeData dotcodeData = null;
            foreach (ListViewItem item in LstDotcode.Items)
            {
				dotcodeData = projectMan.DotcodeMan.GetDotcode( item.Tag.ToString() );
				if( dotcodeData != null )
				{
					if( dotcodeData.CodeType == codeType && dotcodeData.DotCode == dotcode )
					{
						item.Focused  = true;
						item.Selected = true;
						item.EnsureVisible();
					}
					else
					{
						item.Selected = false;
					}
				}
            }
            LstDotcode.Focus();
        }
        #endregion

        #region 遷移先フォームの表示

        /// <summary>
        /// Refreshes the mask info panel first, clears the link fields, then fills them from the
        /// first mask in the current page's selection. The fields are its executable file and its
        /// list of sub files.
        /// </summary>
        private void DisplayContentsLink()
        {
            this.DisplayMaskInfo();

            TxtExecFile.Text = "";
            LstSubFile.Items.Clear();

            TalmeRia.PageManager pm = projectMan.GetPageMan( projectMan.TargetPage );
            if( pm != null )
            {
				// Returning here also skips the column resize at the end, so the emptied list
				// keeps its old column widths.
				if ( pm.SelectList == null || pm.SelectList.Count <= 0 ) { return; }

				int index = ( int )pm.SelectList[ 0 ];
                TalmeRia.BaseMask mask = pm.GetMask( index );
                if( mask != null )
                {
                    TxtExecFile.Text = mask.PtpExecFile;
                    // Moving the caret to the end keeps the end of a long path in view inside the
                    // text box.
                    TxtExecFile.SelectionStart = TxtExecFile.Text.Length;

                    LstSubFile.Items.Clear();
                    for( int i = 0; i < mask.PtpSubFile.Count; i++ )
                    {
                        LstSubFile.Items.Add( ( string )mask.PtpSubFile[ i ] );
                    }
                }
            }
            LstSubFile.AutoResizeColumns( ColumnHeaderAutoResizeStyle.HeaderSize );
        }
        #endregion

		#region マスク情報の表示

		/// <summary>
		/// Fills both mask info areas only when exactly one mask is selected on the current page.
		/// Otherwise they show ID 0, an empty name, dot code 0, and both flags cleared.
		/// m_infoMaskId holds the ID of the mask being shown, or 0, and 0 disables the mask info
		/// and contents-link panels further down.
		/// </summary>
		private void DisplayMaskInfo()
		{
			int maskId = 0;
			string name = "";
			int codeType = 0;
			long dotcode = 0;
			bool lockFlag = false;
			bool noDispFlag = false;

            m_infoMaskId = 0;
            TalmeRia.PageManager pm = projectMan.GetPageMan( projectMan.TargetPage );
            if( pm != null && pm.SelectList.Count == 1 )
            {
				// The selection list holds the value passed to GetMask. The mask's own ID is read
				// back from the mask and can differ, which is why maskId is reassigned on the next
				// lines.
				maskId = ( int )pm.SelectList[ 0 ];
				TalmeRia.BaseMask mask = pm.GetMask( maskId );
				if( mask != null )
				{
					m_infoMaskId = maskId = mask.ID;
					name = mask.Name;
					codeType = mask.CodeType;
					dotcode = mask.DotCode;
					lockFlag = mask.Lock;
					noDispFlag = mask.NoDisp;
				}
			}

			NbMaskID.SetValue( maskId );		// コード情報欄にマスク情報を表示
			NbCMaskId.SetValue( maskId );	// ドットコードの一括登録欄にマスク情報を表示
			NbCDotcode.SetValue( dotcode );	// ドットコードの一括登録欄にマスク情報を表示
			TxtMaskName.Text = name;			// コード情報欄にマスク情報を表示
			TxtCMaskName.Text = name;		// ドットコードの一括登録欄にマスク情報を表示
			ChkLockMask.Checked = lockFlag;	// コード情報欄にマスク情報を表示
			ChkNoDisp.Checked = noDispFlag;	// コード情報欄にマスク情報を表示

			this.SetDotcodeCombobox();

			// A temporary DotCodeData filled with the project fields, the code type and the dot
			// code is used only to build the lookup key. The entry found under that key replaces
			// it and may be null. The result is passed on unchanged.
			DotCodeData dotCodeData = new DotCodeData();
			dotCodeData.PrjName = projectMan.Name;
			dotCodeData.PrjPath = projectMan.Path;
			dotCodeData.PrjSoundDir = projectMan.PrjSoundDir;
			dotCodeData.DotCode = dotcode;
			dotCodeData.CodeType = codeType;
			string key = dotCodeData.GetKey();
			dotCodeData = projectMan.DotcodeMan.GetDotcode( key );
			this.CmbMaskInfoDotcode_SelectItem( dotCodeData ); // ドットコードコンボボックス選択時コード種別コンボボックスのコードタイプも更新する
			this.SetDotcodeInMaskInfo( dotCodeData ); // ドットコードに設定されている画像ファイルやサウンドファイルを設定
			if( m_infoMaskId == 0 )
			{
				this.PanelMaskInfoSub.Enabled = false;
				this.PanelContentsLink.Enabled = false;
			}
			else
			{
				this.PanelMaskInfoSub.Enabled = true;
				this.PanelContentsLink.Enabled = true;
			}

			// Read-only state and align buttons follow the current tool and selection size. With
			// SELECT or MOVE and two masks selected, the panel is read-only with the second flag
			// true and align is enabled. With one mask the panel is also read-only but align is
			// off. Direct point selection passes false as the second flag. Any other tool, or an
			// empty selection, clears both.
			if( pm != null )
			{
				if( SuPageCtrl.Operation == SuPictureCtrl.OperationType.SELECT ||
					SuPageCtrl.Operation == SuPictureCtrl.OperationType.MOVE )
				{
					if( pm.SelectList.Count > 1 )
					{
						this.ReadOnlyPanelControl( true, true );
						this.SetEnableAllignButtons( true );
					}
					else if( pm.SelectList.Count == 1 )
					{
						this.ReadOnlyPanelControl( true, true );
						this.SetEnableAllignButtons( false );
					}
					else
					{
						this.ReadOnlyPanelControl( false, false );
						this.SetEnableAllignButtons( false );
					}
				}
				else if( SuPageCtrl.Operation == SuPictureCtrl.OperationType.DIRECT_SELECT ||
					SuPageCtrl.Operation == SuPictureCtrl.OperationType.DIRECT_MOVE )
				{
					if( pm.DirectSelectPointList.Count > 1 )
					{
						this.ReadOnlyPanelControl( true, false );
						this.SetEnableAllignButtons( true );
					}
					else if( pm.DirectSelectPointList.Count == 1 )
					{
						this.ReadOnlyPanelControl( true, false );
						this.SetEnableAllignButtons( false );
					}
					else
					{
						this.ReadOnlyPanelControl( false, false );
						this.SetEnableAllignButtons( false );
					}
				}
				else
				{
					this.ReadOnlyPanelControl( false, false );
					this.SetEnableAllignButtons( false );
				}
			}
		}
		#endregion

		#region マスクリストの表示

		// マスクリスト作成
		private void DisplayMaskList( int mode )
		{
            LstMaskList.Items.Clear();

            for( int pageNo = 0; pageNo < projectMan.GetPageNum(); pageNo++ )
            {
                TalmeRia.PageManager pm = projectMan.GetPageMan( pageNo );
                if( pm != null )
                {
                    if( !RbCurrentPage.Checked || projectMan.TargetPage == pageNo )
                    {
                        for( int maskIndex = 0; maskIndex < pm.MaskCount() ; maskIndex++ )
                        {
	                        TalmeRia.BaseMask mask = pm.GetMaskFromIndex( maskIndex );
							ListViewItem item = new ListViewItem();
							item.Tag = mask.ID.ToString();
							item.Text = ( pageNo + 1 ).ToString();
							item.SubItems.Add( mask.ID.ToString() );
                            if( mode == 1 )	// mask id
                            {
                                // The test is exact string equality on the untrimmed text. "05"
                                // does not match mask 5, and neither does " 5".
                                if( !TxtSearch.Text.Equals( mask.ID.ToString() ) )
                                {
                                    continue;
                                }
                            }

                            CodeType codeType = Program.G_appSetting.GetCodeType( mask.CodeType );
							item.SubItems.Add( codeType.Name );
                            
                            long dotcode = mask.DotCode;
							if( Program.G_appSetting.IsRelativeDotcode )
							{
								item.SubItems.Add( dotcode.ToString() );
							}
							else
							{
								// Without relative dot codes, the list shows the license-converted
								// value. The mode 2 filter below compares against that same value.
								dotcode = Program.G_appSetting.UserLicense.GetTruthDotCode( mask.CodeType, mask.DotCode ); 
								item.SubItems.Add( dotcode.ToString() );
							}

							if( mode == 2 )	// dotcode
							{
								if( !Program.G_appSetting.IsRelativeDotcode )
								{
									dotcode = Program.G_appSetting.UserLicense.GetTruthDotCode( mask.CodeType, mask.DotCode );
								}	
								if( !TxtSearch.Text.Equals( dotcode.ToString() ) )
								{
									continue;
								}
							}
							LstMaskList.Items.Add( item );
						}	// end of for
					}
				}
            }

		}

		// マスクリストのサイズ調整
		private void AdjustSizeOfPanelMaskList()
		{
			// The dot-code radio button is placed directly after the mask ID button, overlapping
			// it by one pixel.
			RbSeachDot.Location = new Point( RbSeachMaskId.Location.X + RbSeachMaskId.Size.Width - 1, RbSeachDot.Location.Y );

			// サーチ用テキストボックスの右側をボタンの左にあわせる
            TxtSearch.Location = new Point( RbSeachDot.Location.X + RbSeachDot.Size.Width + 3, TxtSearch.Location.Y );
			// The search box starts 3 pixels after the radio button and stretches to 3 pixels
			// before BtnSearch. With the box at x 150 and the button at x 200, the width becomes
			// 47.
			TxtSearch.Size = new Size( BtnSearch.Location.X - TxtSearch.Location.X - 3, TxtSearch.Size.Height );
		}

		/// <summary>
		/// An empty search box restores the full list. Text that does not parse as a long after
		/// trimming leaves the list as it is. Numeric text filters by mask ID or by dot code,
		/// depending on the radio buttons.
		/// </summary>
		private void SearchMasksFromPanelMaskList()
		{
			// テキストボックスの中身が何もなかったら通常の表示
			if( TxtSearch.Text.Length <= 0 )
			{
				DisplayMaskList( 0 );
				return;
			}

			// テキストボックスの値が数値ではない場合は何もしない
			string text = TxtSearch.Text;
			long checkRet;
			bool valTest = long.TryParse( text.Trim(), out checkRet );
			if( !valTest ){ return; }

			// 注意: 単体マスク検索モードで、マスク登録していないページは、マスク一覧に表示されません
            // マスクIDモードか、ドットモードか判定する
            if( RbSeachMaskId.Checked )
            {
                // マスクIDモード
                this.DisplayMaskList( 1 ); // 指定IDマスク表示
            }
            else
            {
                // ドットモード
                this.DisplayMaskList( 2 ); // 指定ドットコード情報表示
            }
		}

		#endregion

        /**************************************************************

			ローカル設定ファイルの保存

		**************************************************************/
		private bool SaveLocalIniFile()
		{
			// Writes the window's desktop size and top-left position to the Position section of
			// the Local ini data. It first ensures the local settings folder under the user's
			// Personal folder, using the same helper NewProject uses for the project folders. Any
			// exception returns false.
			try
			{
				TalmeRia.IniData iniData = new TalmeRia.IniData();
                m_common.ExitsFolderFromFolder( System.Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + "\\Sylalix Inc\\PeltaTec\\local", true );
            	iniData.Init( "Local" );

				iniData.SetData( "Position", "SizeWidth",	DesktopBounds.Size.Width  );
				iniData.SetData( "Position", "SizeHeight",	DesktopBounds.Size.Height );
				iniData.SetData( "Position", "PosiTop",		DesktopLocation.Y );
				iniData.SetData( "Position", "PosiLeft",	DesktopLocation.X );
				iniData.Save();
				return( true );
			}
			catch
			{
				return( false );
			}
		}

        /**************************************************************

			ローカル設定ファイルから読み込み

		**************************************************************/
		private bool ReadLocalIniFile()
		{
			// Reads the saved position and size, falling back to the current values for missing
			// keys. A saved position too far right or down on the primary screen is replaced by a
			// centred one.
			try
			{
				TalmeRia.IniData iniData = new TalmeRia.IniData();
                m_common.ExitsFolderFromFolder( System.Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + "\\Sylalix Inc\\PeltaTec\\local", true );
            	iniData.Init( "Local" );

            	int posiLeft = iniData.GetInteger( "Position", "PosiLeft" , DesktopLocation.X );
            	int posiTop  = iniData.GetInteger( "Position", "PosiTop"  , DesktopLocation.Y );
            	int sizeWidth  = iniData.GetInteger( "Position", "SizeWidth"  , DesktopBounds.Size.Width  );
            	int sizeHeight = iniData.GetInteger( "Position", "SizeHeight" , DesktopBounds.Size.Height );

				Rectangle screen = Screen.PrimaryScreen.Bounds;		// チェック用プライマリスクリーンの領域
				int primeWidth = screen.Width;
				int primeHeight = Screen.PrimaryScreen.Bounds.Height;
				
				// Only the right and bottom limits are checked. On a 1920 by 1080 primary screen,
				// a saved left of 1900 exceeds 1880, so with a width of 1000 the left becomes
				// (1920 - 1000) / 2 = 460.
				if( posiLeft > primeWidth - 40 )
				{
					posiLeft = ( primeWidth - sizeWidth ) / 2;
				}
				if( posiTop > primeHeight - 100 )
				{
					posiTop  = ( primeHeight - sizeHeight ) / 2;
				}
				this.SetBounds( posiLeft, posiTop, sizeWidth, sizeHeight );
				return( true );
			}
			catch
			{
				return( false );
			}
		}
        #endregion

        #region プロジェクトの保存、プロジェクトを開く

        /// <summary>
        /// Closes the current project, asking to save if needed, and shows the new-project dialog
        /// pre-filled with the default product, start dot code and license file. On OK it copies
        /// the dialog's project, enters edit mode, adds and shows the first page, and resets the ID
        /// and dot code counters. It then creates the project folders, sets the title and unit
        /// labels, and saves the project once. Any exception returns the form to the no-project
        /// state.
        /// </summary>
        private void NewProject()
        {
            try
            {
                Program.G_appSetting.Msg_Trial();
                // A return value of 1 means the user cancelled the save prompt or the save failed,
                // and the current project is kept.
                if( CloseProject( true ) == 1 )
				{
					return;
				}

                // メンバー変数がある場合は作り直す
                if( projectMan != null )
                {
                    projectMan = new TalmeRia.ProjectManager();
                }

                NewPrjForm form = new NewPrjForm();
				projectMan.ProductNo = Program.G_appSetting.DefaultProduct();
				projectMan.BookCode = Program.G_appSetting.StartDotcode;
				projectMan.LicenseFile = Program.G_appSetting.UserLicense.FileName;
				
                form.EventOn();
                // true marks the dialog as creating a new project. ProjectProperty passes false
                // and calls SetProperty.
                form.SetDataFromProject( projectMan, true );
                if( form.ShowDialog() == DialogResult.OK )
                {
                    projectMan.Copy( form.NewPrjMan );

                    SetCtrlEnable( PRJ_STATUS_EDIT );
					SetMode( PRJ_STATUS_EDIT );
					SetModeOnProduct( projectMan.ProductNo );

                    // A negative result means no page was added, and the rest of the setup is
                    // skipped.
                    int targetPage = projectMan.PageAdd();
                    if( targetPage < 0 )
                    {
                        return;
                    }
					projectMan.SetTargetPage( targetPage );
                    DisplayPageInfo();
                    DisplayMaskList( 0 );
					DisplayDotcodeInfo();
					SetDotcodeCombobox();		// コンボボックスにドットコードを設定

					double ratio = Program.G_appSetting.GetViewRatio( CmbViewRatio.SelectedIndex );
					PageManager pageMan = projectMan.GetPageMan();
                    // The page manager gets the project name, path and image and sound folder
                    // names before SetPage. SetPage may load the page's rough sketch.
                    pageMan.PrjName = projectMan.Name;
					pageMan.PrjPath = projectMan.Path;
					pageMan.PrjImageDir = projectMan.PrjImageDir;
					pageMan.PrjSoundDir = projectMan.PrjSoundDir;
					SetPage( pageMan, pageMan.PageWmm, pageMan.PageHmm, ratio, pageMan.RoughSketch );

					// The shared counters are reset to their start values before being advanced. A
					// true return from GetNextMaskID or GetNextDotcode is reported and logged as
					// an error.
					Program.G_appSetting.NextMaskID = Program.G_appSetting.StartMaskID;
					Program.G_appSetting.NextCodeType = CodeType.ACTIVE_CODE;
					Program.G_appSetting.NextDotcode = Program.G_appSetting.StartDotcode;

					if( projectMan.GetNextMaskID( false ) )
					{
						Program.G_appSetting.Msg_Error( "", "GetNextMaskID error!" );
                        m_log.LogWrite( 2, "NewProject", "GetNextMaskID error!" );
                    }

					if( projectMan.GetNextDotcode( false ) )
					{
						Program.G_appSetting.Msg_Error( "", "GetNextDotcode error!" );
                        m_log.LogWrite( 3, "NewProject", "GetNextDotcode error!" );
                    }
					
					// 個人プロジェクトフォルダを作成
					m_common.ExitsFolderFromFolder( projectMan.Path + "\\" + projectMan.Name, true );
					// The image and sound folders are created inside the project folder Path\Name,
					// which the line above creates.
					m_common.ExitsFolderFromFolder( projectMan.Path + "\\" + projectMan.Name + "\\" + projectMan.PrjImageDir, true );
					m_common.ExitsFolderFromFolder( projectMan.Path + "\\" + projectMan.Name + "\\" + projectMan.PrjSoundDir, true );

					Program.G_appSetting.IsEdit = false;
					// License version 2 gets the full title, and anything else gets the trial
					// title. A project named Book1 then reads as the title, " -Book1-" and the
					// version string.
					if( Program.G_appSetting.UserLicense.Version == 2 )
					{
						this.Text = PeltaTec.Properties.Resources.TITLE_MAIN;
					}
					else
					{
						this.Text = PeltaTec.Properties.Resources.TITLE_MAIN_TRIAL;
					}
					if( projectMan.Name.Length > 0 )
					{
	                    this.Text = this.Text + " -" + projectMan.Name + "-";
					}
					this.Text = this.Text + " " + Program.G_appSetting.VerStr;

					// MaskingUnit 0 shows pixels and 1 shows millimetres. Any other value leaves
					// the labels unchanged.
					if( Program.G_appSetting.MaskingUnit == 0 )
					{
						LblUnitX.Text = "pix";
						LblUnitY.Text = "pix";
						LblUnitW.Text = "pix";
						LblUnitH.Text = "pix";
					}
					else if( Program.G_appSetting.MaskingUnit == 1 )
					{
						LblUnitX.Text = "mm";
						LblUnitY.Text = "mm";
						LblUnitW.Text = "mm";
						LblUnitH.Text = "mm";
					}

					SetEnableAllignButtons( false );
					
					// The temp directory is created and the new project is written to disk
					// straight away, with the edit flag cleared.
					MakeTempDir();
					Program.G_appSetting.IsEdit = false;
                    SaveProject();
					SuPageCtrl.ChangeOperation( SuPictureCtrl.OperationType.SELECT );
					this.BtnSelect.Focus();
				}
            }
            catch
            {
				SetCtrlEnable( PRJ_STATUS_NULL );
                SetMode( PRJ_STATUS_NULL );
				SetModeOnProduct( 0 );
			}
        }

		/// <summary>
		/// Asks to save only when isWarningMsg is true and there are unsaved edits. It then deletes
		/// the temp directory, kills a still-running external process and replaces projectMan with
		/// an empty manager. It also hides the project panels, returns the controls to the
		/// no-project state with product 0, and resets the counters and the window title.
		/// </summary>
		private int CloseProject( bool isWarningMsg )
        {
            if( isWarningMsg )
            {
                try
                {
                    if( Program.G_appSetting.IsEdit )
                    {
                        DialogResult ret = Program.G_appSetting.Msg_YesNoCancel( "", Program.G_appSetting.GetResourceStr( "MSG_SAVE" ) );
                        switch ( ret )
                        {
							case DialogResult.Yes:
                                if( !projectMan.SaveProject() )
                                {
                                    Program.G_appSetting.Msg_Error( "Error", "Save project error." );
                                    return 1;
                                }
							    break;
							
                            case DialogResult.No:
							    break;
							
                            case DialogResult.Cancel:
							    return 1;
                        }
                    }
                }
                catch
                {
                }
            }

            // The temp directory is deleted and projectMan is replaced even when there was no
            // project. An exception from the save on Yes is swallowed by the catch, and closing
            // continues anyway.
            DeleteTempDir();

			try
			{

				// The external process is killed only if one was started and has not exited.
				if( m_externalProcess != null && !m_externalProcess.HasExited )
				{
					m_externalProcess.Kill();
				}

		        projectMan = new TalmeRia.ProjectManager();
				
				this.dockMan.Hide( this.PanelMaskList );
				this.dockMan.Hide( this.PanelDotList );
				this.dockMan.Hide( this.PanelMaskInfo );
				this.dockMan.Hide( this.PanelPage );

                this.dockMan.Hide( this.PanelContentsLink );
                this.dockMan.Hide( this.PanelConvertDotcode );

				this.OpenPanelControl( -1 );

				SetCtrlEnable( PRJ_STATUS_NULL );
				SetMode( PRJ_STATUS_NULL );
				SetModeOnProduct( 0 );

				Program.G_appSetting.IsEdit = false;
				Program.G_appSetting.NextMaskID = Program.G_appSetting.StartMaskID;
				Program.G_appSetting.NextCodeType = CodeType.ACTIVE_CODE;
				Program.G_appSetting.NextDotcode = Program.G_appSetting.StartDotcode;

				if( Program.G_appSetting.UserLicense.Version == 2 )
				{
					this.Text = PeltaTec.Properties.Resources.TITLE_MAIN;
				}
				else
				{
					this.Text = PeltaTec.Properties.Resources.TITLE_MAIN_TRIAL;
				}
				if( projectMan.Name.Length > 0 )
				{
					this.Text = this.Text + " -" + projectMan.Name + "-";
				}
				this.Text = this.Text + " " + Program.G_appSetting.VerStr;
			}
			catch
			{
			}
            // 0 means closed. The only other value is 1, for cancel or a failed save.
            return( 0 );
    }

        /// <summary>
        /// Saves to the project's current location. On failure an error is shown and IsEdit is left
        /// as it was, so the unsaved-changes prompt still appears. Exceptions are swallowed.
        /// </summary>
        private void SaveProject()
        {
            try
            {
                if( projectMan == null ){ return; }
                if( !projectMan.SaveProject() )
                {
                    Program.G_appSetting.Msg_Error( "Error", "Save project error." );
                    return;
                }
				Program.G_appSetting.IsEdit = false;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Saves the project under a new .GMA name in its own folder, copies the image and sound
        /// files, then reopens the copy without a save prompt. It finally returns to the page that
        /// was showing.
        /// </summary>
        private void SaveAsProject()
        {
            try
            {
                if( projectMan == null ){ return; }

                // 作業中のページ情報を保存
                string currentPageName = projectMan.GetPageMan().PageName;

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = projectMan.Name;
                saveFileDialog.InitialDirectory = projectMan.Path + "\\" + projectMan.Name;
                saveFileDialog.Filter = "PeltaTec project(*.GMA)|*.GMA";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.Title = PeltaTec.Properties.Resources.MSG_SAVEASPROJECT;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;
                if( saveFileDialog.ShowDialog() != DialogResult.OK )
                {
                    return;
                }

                // The project folder is the chosen file name without its extension. Choosing
                // Book2.GMA in folder X gives folder X\Book2 and project file X\Book2\Book2.GMA.
                string prjDir = Path.GetDirectoryName( saveFileDialog.FileName ) + "\\" + Path.GetFileNameWithoutExtension( saveFileDialog.FileName );
                if( prjDir.Length > 0 )
                {
                    if( !Directory.Exists( prjDir ) )
                    {
                        try
                        {
                            Directory.CreateDirectory( prjDir );
                        }
                        catch
                        {
                            return;
                        }
                    }
                }
                if( !projectMan.SaveProject( prjDir + "\\" + Path.GetFileName( saveFileDialog.FileName ) ) )
                {
                    Program.G_appSetting.Msg_Error( "Error", "Save project error." );
                    return;
                }

                // The source and destination folder names are the literals img and sound. Files
                // are collected from the current project's folder.
                string[] dirList = { "img", "sound" };
                ArrayList flst = new System.Collections.ArrayList();
                for( int i = 0; i < 2; i++ )
                {
                    string srcDir = projectMan.Path + "\\" + projectMan.Name + "\\" + dirList[ i ];
                    flst.AddRange( m_common.GetAllFiles( srcDir ) );
                }

                for( int i = 0; i < 2; i++ )
                {
                    string dstDir = prjDir + "\\" + dirList[ i ];
                    try
                    {
                        Directory.CreateDirectory( dstDir );
                    }
                    catch
                    {
                    }
                }

                foreach( string srcFilePath in flst )
                {
                    // The old project root is cut from the front of each path and the rest is
                    // appended to the new folder. For old root R, R\img\a.png is copied to
                    // prjDir\img\a.png, overwriting any existing file. A file that fails to copy
                    // is skipped.
                    string copy = srcFilePath.Substring( ( projectMan.Path + "\\" + projectMan.Name ).Length );
                    try
                    {
                        File.Copy( srcFilePath, prjDir + copy, true );
                    }
                    catch
                    {
                    }
                }

                // プロジェクトを開く
				if( this.OpenProject( prjDir + "\\" + Path.GetFileName( saveFileDialog.FileName ), false ) != 0 )
				{
					return;
				}
				DisplayPage( currentPageName );

				this.SetDotcodeInMaskInfo( null );
            }
			catch
			{
			}
        }

        /// <summary>
        /// Clears IsEvent before showing the file dialog. The result is 1 when the dialog is
        /// cancelled, and otherwise whatever the path overload returns.
        /// </summary>
        private int OpenProject()
        {
			Program.G_appSetting.IsEvent = false;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "";
            openFileDialog.InitialDirectory = Program.G_appSetting.PrjLocationDef;
            // Both cases: the project is written as .GMA, and the pattern is case-sensitive under Mono.
            openFileDialog.Filter = "PeltaTec project(*.GMA)|*.gma;*.GMA";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Title = PeltaTec.Properties.Resources.MSG_OPENPROJECT;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            if( openFileDialog.ShowDialog() != DialogResult.OK )
            {
                return 1;
            }

            return( OpenProject( openFileDialog.FileName, true ) );
        }

        /// <summary>
        /// Return codes: 0 means opened; 1 means the close was cancelled or its save failed; 2
        /// means the file could not be read; 3 means the project does not match the user license;
        /// -1 means an exception occurred. After codes 2, 3 and -1, projectMan is cleared with
        /// SafeClear and the form stays in the no-project state set by CloseProject.
        /// </summary>
        private int OpenProject( string path, bool isWarningMsg )
        {
            try
            {
                if( CloseProject( isWarningMsg ) == 1 )
                {
                    return 1;
                }
                if( !projectMan.ReadProject( path ) )
                {
                    Program.G_appSetting.Msg_Error( "", Program.G_appSetting.GetResourceStr( "MSG_PRJOPENERROR" ) );
                    projectMan.SafeClear();
                    return 2;
                }

				// ライセンスファイルとのチェック
				if( !projectMan.LicenseCheck( Program.G_appSetting.UserLicense ) )
				{
					Program.G_appSetting.Msg_SetLicenseFile( projectMan.LicenseFile );
					projectMan.SafeClear();
                    return 3;
				}

				SetCtrlEnable( PRJ_STATUS_EDIT );
				SetMode( PRJ_STATUS_EDIT );
				SetModeOnProduct( projectMan.ProductNo );

                // Opening always starts on the first page.
                projectMan.SetTargetPage( 0 );
				DisplayPageInfo();
				DisplayMaskList( 0 );
				DisplayDotcodeInfo();
				SetDotcodeCombobox();		// コンボボックスにドットコードを設定

				double ratio = Program.G_appSetting.GetViewRatio( CmbViewRatio.SelectedIndex );
				PageManager pageMan = projectMan.GetPageMan();
                pageMan.PrjName = projectMan.Name;
				pageMan.PrjPath = projectMan.Path;
				pageMan.PrjImageDir = projectMan.PrjImageDir;
				pageMan.PrjSoundDir = projectMan.PrjSoundDir;
				SetPage( pageMan, pageMan.PageWmm, pageMan.PageHmm, ratio, pageMan.RoughSketch );

				Program.G_appSetting.IsEdit = false;

				// The next dot code and mask ID are taken from the loaded project instead of being
				// reset to the start values as in NewProject.
				projectMan.ExtractNextDotcode();
				projectMan.ExtractNextMaskID();

				if( Program.G_appSetting.UserLicense.Version == 2 )
				{
					this.Text = PeltaTec.Properties.Resources.TITLE_MAIN;
				}
				else
				{
					this.Text = PeltaTec.Properties.Resources.TITLE_MAIN_TRIAL;
				}
				if( projectMan.Name.Length > 0 )
				{
					this.Text = this.Text + " -" + projectMan.Name + "-";
				}
				this.Text = this.Text + " " + Program.G_appSetting.VerStr;

				SetEnableAllignButtons( false );
				MakeTempDir();
				SuPageCtrl.ChangeOperation( SuPictureCtrl.OperationType.SELECT );
				this.BtnSelect.Focus();
	        }
			catch
			{
				projectMan.SafeClear();
				return -1;
			}
            return 0;
        }

        /// <summary>
        /// Shows the project dialog in property mode. On OK it copies the edited project, marks it
        /// as edited, and pushes the page size, dimensions and direction to every page, so all
        /// pages share the project's page settings. It then redisplays the current page.
        /// </summary>
        private void ProjectProperty()
        {
            NewPrjForm form = new NewPrjForm();
            form.SetDataFromProject( projectMan, false );
            form.EventOn();
            form.SetProperty();
			form.TitleRscTag = "TITLE_PRJPROPERTY";
			if( form.ShowDialog() == DialogResult.OK )
            {
                projectMan.Copy( form.NewPrjMan );
				Program.G_appSetting.IsEdit = true;
				
				for( int i = 0; i < projectMan.GetPageNum(); i++ )
				{
					PageManager pmWk = projectMan.GetPageMan( i );
		            pmWk.PageSize = projectMan.PageSize;
		            pmWk.PageWmm = projectMan.PageWmm;
		            pmWk.PageWin = projectMan.PageWin;
		            pmWk.PageWpx = projectMan.PageWpx;
	                pmWk.PageHmm = projectMan.PageHmm;
		            pmWk.PageHin = projectMan.PageHin;
		            pmWk.PageHpx = projectMan.PageHpx;
					pmWk.PageDirection = projectMan.PageDirection;
				}
				DisplayPage( projectMan.GetPageMan().PageName );
			}
        }
		#endregion

        /// <summary>
        /// Language and unit are captured before the dialog so a change can be detected afterwards.
        /// The culture is switched only when the language changed, and the unit labels only when
        /// the unit changed. The three list refreshes at the end run even when the dialog is
        /// cancelled.
        /// </summary>
        private void DisplaySetting()
        {
            int wkLanguage = Program.G_appSetting.Language;
            int wkUnit = Program.G_appSetting.MaskingUnit;

            SettingForm form = new SettingForm();
            if( form.ShowDialog() == DialogResult.OK )
            {
                if( !Program.G_appSetting.SaveData() )
                {
                    Program.G_appSetting.Msg_Error( "", "Save Application setting" );
				}

                if( wkLanguage != Program.G_appSetting.Language )
				{
					ChangeCulture( Program.G_appSetting.Language );
				}

				if( wkUnit != Program.G_appSetting.MaskingUnit )
				{
					if( Program.G_appSetting.MaskingUnit == 0 )
					{
						LblUnitX.Text = "pix";
						LblUnitY.Text = "pix";
						LblUnitW.Text = "pix";
						LblUnitH.Text = "pix";
					}
					else if( Program.G_appSetting.MaskingUnit == 1 )
					{
						LblUnitX.Text = "mm";
						LblUnitY.Text = "mm";
						LblUnitW.Text = "mm";
						LblUnitH.Text = "mm";
					}
				}
			    SuPageCtrl.Refresh();
            }
			DisplayDotcodeInfo();
		    DisplayMaskList( 0 );
			DisplayMaskInfo();
        }
    }
}
