/*
 * Runs a dialog for editing two per-cell strings over a grid of up to 4 × 4 picture boxes. Table
 * holds one '0'/'1' ink choice per cell and TurnRight one '1'–'3' step count per cell, while the
 * Pattern bits choose a cross or a diagonal layout for each cell. The caller sets Pattern, Block,
 * Table, TurnRight and EnableMultipleDotcode before the form loads. Load clamps Block to 1–4 rows
 * and columns, hides and drops the unused boxes from m_PicGrid, sizes the two track bars and draws
 * every cell. A cell is selected with the track bars or by a click, which moves m_Cursor; radio
 * buttons then rewrite that cell's characters, while the text boxes replace whole strings after
 * padding and validation. The two m_IsUserOperation flags are cleared whenever code itself sets
 * the bars or radio buttons, so their handlers neither move the cursor nor write back into the
 * strings during an update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PeltaTec
{
    /// <summary>
    /// 二波長ドットコード表面設定ダイアログ
    /// </summary>
    public class MultipleDotForm : TalmeRia.SuToolExForm
    {
        #region フィールド

        /// <summary>分析の表面の配置パターン値</summary>
        private int m_Pattern;

        /// <summary>二波長ドットコードを使用するかどうか</summary>
        private bool m_EnableMultipleDotcode;

        /// <summary>右回り移動量</summary>
        private string m_TurnRight;

        /// <summary>採用するインク</summary>
        private string m_Table;

        /// <summary>In-letのブロック数</summary>
        private int[] m_Block = new int[2];

        /// <summary>現在選択しているグリッド（フィールド）</summary>
        private int m_Cursor = -1;

        /// <summary>trackBarのスライダー位置操作をユーザが意図して行ったかどうか</summary>
        private bool m_IsUserOperation_trackBarMulti = true;

        /// <summary>RadioButtonの選択状態操作をユーザが意図して行ったかどうか</summary>
        private bool m_IsUserOperation_rBtnMulti = true;

        /// <summary>グリッド（フィールド）配置情報</summary>
        private DotPosSize[] m_DotPosSize = new DotPosSize[10];

        /// <summary>Color0（透明色）</summary>
        private Color m_Color0 = Color.FromArgb(227, 227, 227);

        /// <summary>Color1（インクA）</summary>
        private Color m_Color1 = Color.FromArgb(255,0,0);

        /// <summary>Color2（インクB）</summary>
        private Color m_Color2 = Color.FromArgb(137,189,211);

        /// <summary>GridPictureBoxのリスト</summary>
        private List<PictureBox> m_PicGrid;

        #endregion

        #region プロパティ

        /// <summary>分析の表面の配置パターン値</summary>
        public int Pattern
        {
            // Write-only. Its binary digits, fitted to the cell count in GetBitPatternAt, choose
            // the cross or the diagonal layout for each cell.
            set { m_Pattern = value; }
        }

        /// <summary>ブロック数</summary>
        public int[] Block
        {
            // Element 0 is the row count and element 1 the column count. The array is kept by
            // reference, so the 1–4 clamping in Load also changes the caller's array. Load reads
            // both indexes, so the array needs at least two elements.
            set { m_Block = value; }
        }

        /// <summary>二波長ドットコードを使用するかどうか</summary>
        public bool EnableMultipleDotcode
        {
            // Follows the check box live through cBoxMulti_CheckedChanged; a value set here
            // reaches the check box only in Load.
            get { return m_EnableMultipleDotcode; }
            set { m_EnableMultipleDotcode = value; }
        }

        /// <summary>右回り移動量</summary>
        public string TurnRight
        {
            // One character per visible cell, each '1', '2' or '3'. Radio buttons, the text box
            // and Reset all replace this string while the dialog is open, and nothing in this form
            // restores it on Cancel.
            get { return m_TurnRight; }
            set { m_TurnRight = value; }
        }

        /// <summary>採用するインク</summary>
        public string Table
        {
            // One character per visible cell, '0' for ink A and '1' for ink B. Load reads its
            // first character to set the radio buttons, so it must be assigned and non-empty
            // before the form loads.
            get { return m_Table; }
            set { m_Table = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MultipleDotForm()
        {
            // Only builds the controls; the grid depends on Block and is built in Load, so the
            // properties must be set before the form is shown.
            InitializeComponent();
        }

        #region イベントメソッド

        /// <summary>
        /// [Loadイベント] 二波長ドットコード表面設定ダイアログ
        /// </summary>
        private void MultipleDotForm_Load(object sender, EventArgs e)
        {
            //言語設定変更
            ChangeCulture("TITLE_MULTI");

            // グリッド配置情報
            m_DotPosSize[0].p = new Point(4, 15);
            // Entries 0 and 1 hold the large 14×14 dot used by the cross layout (left middle) and
            // by the diagonal layout (top left); DrawGrid and DrawSelectingGrid both index this
            // table.
            m_DotPosSize[0].s = new Size(14, 14);
            m_DotPosSize[1].p = new Point(4, 4);
            m_DotPosSize[1].s = new Size(14, 14);
            // Every remaining entry, 2 to 9, is a small 8×8 dot.
            for (int i = 2; i < m_DotPosSize.Count(); i++)
            {
                m_DotPosSize[i].s = new Size(8, 8);
            }
            // Entries 2 to 9 run clockwise around the cell from the left middle: 2 left middle, 3
            // top left, 4 top middle, 5 top right, 6 right middle, 7 bottom right, 8 bottom
            // middle, 9 bottom left, so adding 2 to an index moves a dot one quarter turn.
            m_DotPosSize[2].p = new Point(7, 18);
            m_DotPosSize[3].p = new Point(7, 7);
            m_DotPosSize[4].p = new Point(18, 7);
            m_DotPosSize[5].p = new Point(29, 7);
            m_DotPosSize[6].p = new Point(29, 18);
            m_DotPosSize[7].p = new Point(29, 29);
            m_DotPosSize[8].p = new Point(18, 29);
            m_DotPosSize[9].p = new Point(7, 29);

            // 最大ブロック数以内の数に調整する
            for (int i = 0; i < 2; i++)
            {
                // Values outside 1–4 are pulled in, so a Block left at its default zeros yields a
                // 1×1 grid and a 6 becomes 4.
                if (m_Block[i] < 1)
                {
                    m_Block[i] = 1;
                }
                if (m_Block[i] > 4)
                {
                    m_Block[i] = 4;
                }
            }

            // Gridのリスト作成
            m_PicGrid = new List<PictureBox>();
            // The list follows the designer layout column by column, left to right and top to
            // bottom inside each column, so before pruning boxes 1 to 4 form the first column.
            m_PicGrid.Add(picBoxMulti1);
            m_PicGrid.Add(picBoxMulti2);
            m_PicGrid.Add(picBoxMulti3);
            m_PicGrid.Add(picBoxMulti4);
            m_PicGrid.Add(picBoxMulti5);
            m_PicGrid.Add(picBoxMulti6);
            m_PicGrid.Add(picBoxMulti7);
            m_PicGrid.Add(picBoxMulti8);
            m_PicGrid.Add(picBoxMulti9);
            m_PicGrid.Add(picBoxMulti10);
            m_PicGrid.Add(picBoxMulti11);
            m_PicGrid.Add(picBoxMulti12);
            m_PicGrid.Add(picBoxMulti13);
            m_PicGrid.Add(picBoxMulti14);
            m_PicGrid.Add(picBoxMulti15);
            m_PicGrid.Add(picBoxMulti16);

            // 無効にするGridを判定
            int index = 0;
            // Walks the 16 slots from index 15 down to 0, so each RemoveAt only shifts entries
            // that were already visited; i is the column and j the row inside it. Example with
            // Block {2,3}: slots 0, 1, 4, 5, 8 and 9 survive and become entries 0 to 5, so list
            // index = column × rows + row.
            for (int i = 4; i > 0; i--)
            {
                for (int j = 4; j > 0; j--)
                {
                    index = (i - 1) * 4 + (j - 1);
                    // A slot is dropped when its row exceeds the row count or its column exceeds
                    // the column count.
                    if (j > m_Block[0] || i > m_Block[1])
                    {
                        m_PicGrid[index].Visible = false;
                        // After the loop m_PicGrid.Count is rows × columns, the length every
                        // per-cell string must have.
                        m_PicGrid.RemoveAt(index);
                    }
                }
            }

            // TrackBarの最大値を設定
            // ブロック数によってTrackBarの長さを調整する
            const int TB_LONG = 152;

            // trackBarMulti2
            index = TB_LONG;
            // Each column gets a quarter of the 152-pixel full length, 38 pixels; with 3 columns
            // the horizontal bar is 114 pixels wide and its Maximum is 2, one step per column.
            index = (TB_LONG / 4) * m_Block[1];
            trackBarMulti2.Size = new Size(index, trackBarMulti2.Size.Height);
            trackBarMulti2.Maximum = (m_Block[1] - 1);

            // trackBarMulti1
            index = (TB_LONG / 4) * m_Block[0];
            // The vertical bar is sized the same way by the row count; the handlers turn its value
            // into a row as rows − 1 − value, so its Maximum selects the top row.
            trackBarMulti1.Size = new Size(trackBarMulti1.Size.Width, index);
            trackBarMulti1.Maximum = (m_Block[0] - 1);

            //位置調整
            const int TB_PARAM = 44;
            // Moves the horizontal bar below the last visible row; 44 pixels is the spacing
            // between cell boxes, so 4 rows give 87 + 132 = 219, the designer position, and 1 row
            // gives 87.
            index = 87 + TB_PARAM * (m_Block[0] - 1);
            trackBarMulti2.Location = new Point(trackBarMulti2.Location.X, index);

            // Indexに対する各部品を操作
            rBtnMultiA.ForeColor = m_Color1;
            rBtnMultiB.ForeColor = m_Color2;

            // 初期設定
            if (cBoxMulti.Checked == m_EnableMultipleDotcode)
            {
                SetControlEnable(m_EnableMultipleDotcode);
            }
            cBoxMulti.Checked = m_EnableMultipleDotcode;
            tBoxMulti1.Text = m_Table;
            tBoxMulti2.Text = m_TurnRight;

            // One character per visible cell; the Leave and Return handlers pad the text up to
            // this length.
            tBoxMulti1.MaxLength = m_PicGrid.Count;
            tBoxMulti2.MaxLength = m_PicGrid.Count;

            // Selection starts at cell 0, the top-left cell: the vertical bar at its Maximum maps
            // to row 0 and the horizontal bar at its Minimum to column 0. The bar flag is cleared
            // so these assignments do not run the selection handlers before every cell has been
            // drawn.
            m_Cursor = 0;
            m_IsUserOperation_trackBarMulti = false;
            trackBarMulti1.Value = trackBarMulti1.Maximum;
            trackBarMulti2.Value = trackBarMulti2.Minimum;
            for (int i = 0; i < m_PicGrid.Count; i++)
            {
                // Gridの描画
                DrawGrid(i);
            }
            m_IsUserOperation_trackBarMulti = true;

            // Radio buttons are synced to cell 0 with their handlers muted, so checking them does
            // not write back into Table and TurnRight; the preview comes after because it reads
            // those buttons.
            m_IsUserOperation_rBtnMulti = false;
            SetrBtnMultiAB(0);
            SetrBtnMulti123(0);
            DrawSelectingGrid();
            m_IsUserOperation_rBtnMulti = true;
        }

        /// <summary>
        /// [チェックボックスCheckedChangedイベント]二波長ドットコードを使用するコントロールへ入る
        /// </summary>
        private void cBoxMulti_CheckedChanged(object sender, EventArgs e)
        {
            // 二波長ドットコードを使用するかどうかを取得する。
            m_EnableMultipleDotcode = cBoxMulti.Checked;
            // Controls are only enabled or disabled here; Table and TurnRight keep their values
            // either way.
            SetControlEnable(m_EnableMultipleDotcode);
        }

        /// <summary>
        /// [TrackBer1_ValueChanged] 
        /// </summary>
        private void trackBarMulti1_ValueChanged(object sender, EventArgs e)
        {
            // Code that sets the bar itself clears the flag so this handler does not move the
            // selection.
            if (!m_IsUserOperation_trackBarMulti)
            {
                return;
            }

            // Combines both bar positions into a list index as column × rows + (rows − 1 −
            // vertical value). Example with 3 rows: horizontal 1 and vertical 2 give 3 × 1 + 0 =
            // 3, the top cell of the second column.
            int index = m_Block[0] * trackBarMulti2.Value + (m_Block[0] - trackBarMulti1.Value - 1);
            // Results outside the visible grid leave the selection unchanged.
            if (index >= 0 && index < m_PicGrid.Count)
            {
                // m_Cursor is updated before drawing because DrawGrid adds the orange frame by
                // comparing with it; redrawing the old cell removes its frame and redrawing the
                // new one adds it.
                int oldCursor = m_Cursor;
                m_Cursor = index;
                DrawGrid(oldCursor); // ひとつ前の選択グリッド
                DrawGrid(index);    // 今選択しているグリッド
                // Radio handlers are muted while the buttons are set from the new cell's
                // characters, so showing a cell does not rewrite it.
                m_IsUserOperation_rBtnMulti = false;
                SetrBtnMultiAB(index);
                SetrBtnMulti123(index);
                DrawSelectingGrid();
                m_IsUserOperation_rBtnMulti = true;
            }
        }

        /// <summary>
        /// [TrackBer2_ValueChanged]
        /// </summary>
        private void trackBarMulti2_ValueChanged(object sender, EventArgs e)
        {
            if (!m_IsUserOperation_trackBarMulti)
            {
                return;
            }

            // Same mapping and redraw sequence as the vertical bar's handler; either bar moving
            // recomputes the cell from both positions.
            int index = m_Block[0] * trackBarMulti2.Value + (m_Block[0] - trackBarMulti1.Value - 1);
            if (index >= 0 && index < m_PicGrid.Count)
            {
                int oldCursor = m_Cursor;
                m_Cursor = index;
                DrawGrid(oldCursor);
                DrawGrid(index);
                m_IsUserOperation_rBtnMulti = false;
                SetrBtnMultiAB(index);
                SetrBtnMulti123(index);
                DrawSelectingGrid();
                m_IsUserOperation_rBtnMulti = true;
            }
        }

        /// <summary>
        /// [picBoxMulti1_Click] Gridをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBoxMulti1_Click(object sender, EventArgs e)
        {
            // Each box passes its own Name, and the lookup in m_PicGrid turns it into the current
            // list index, which differs from the box number once cells are pruned: with Block
            // {2,3}, picBoxMulti5 is list entry 2.
            SelectGridByClick(picBoxMulti1.Name);
        }

        /// <summary>
        /// [picBoxMulti2_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti2_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti2.Name);
        }

        /// <summary>
        /// [picBoxMulti3_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti3_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti3.Name);
        }

        /// <summary>
        /// [picBoxMulti4_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti4_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti4.Name);
        }

        /// <summary>
        /// [picBoxMulti5_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti5_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti5.Name);
        }

        /// <summary>
        /// [picBoxMulti6_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti6_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti6.Name);
        }

        /// <summary>
        /// [picBoxMulti7_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti7_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti7.Name);
        }

        /// <summary>
        /// [picBoxMulti8_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti8_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti8.Name);
        }

        /// <summary>
        /// [picBoxMulti9_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti9_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti9.Name);
        }
        /// <summary>
        /// [picBoxMulti10_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti10_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti10.Name);
        }

        /// <summary>
        /// [picBoxMulti11_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti11_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti11.Name);
        }

        /// <summary>
        /// [picBoxMulti12_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti12_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti12.Name);
        }

        /// <summary>
        /// [picBoxMulti13_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti13_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti13.Name);
        }

        /// <summary>
        /// [picBoxMulti14_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti14_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti14.Name);
        }

        /// <summary>
        /// [picBoxMulti15_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti15_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti15.Name);
        }

        /// <summary>
        /// [picBoxMulti16_Click] Gridをクリック
        /// </summary>
        private void picBoxMulti16_Click(object sender, EventArgs e)
        {
            SelectGridByClick(picBoxMulti16.Name);
        }

        /// <summary>
        /// [rBtnMultiA_Checked] インクA
        /// </summary>
        private void rBtnMultiA_CheckedChanged(object sender, EventArgs e)
        {
            // Only ink A has a handler; switching to ink B unchecks A, which raises this event as
            // well, so both choices pass through here without a Checked test.
            if (!m_IsUserOperation_rBtnMulti)
            {
                return;
            }
            
            // The strings are updated before drawing because DrawGrid reads them, while
            // DrawSelectingGrid reads the radio buttons directly.
            SetValueFromRadio();
            DrawGrid(m_Cursor);
            DrawSelectingGrid();
        }

        /// <summary>
        /// [rBtnMulti1_Checked] 右回り1
        /// </summary>
        private void rBtnMulti1_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_IsUserOperation_rBtnMulti)
            {
                return;
            }

            // ラジオボタンチェックONのとき以外は処理しない
            if (!rBtnMulti1.Checked)
            {
                return;
            }
            
            // Reached only for the newly checked button; switching between 1, 2 and 3 also raises
            // this event on the cleared button, which returns above, so the cell is written once.
            SetValueFromRadio();
            DrawGrid(m_Cursor);
            DrawSelectingGrid();
        }

        /// <summary>
        /// [rBtnMulti2_Checked] 右回り2
        /// </summary>
        private void rBtnMulti2_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_IsUserOperation_rBtnMulti)
            {
                return;
            }

            // ラジオボタンチェックONのとき以外は処理しない
            if (!rBtnMulti2.Checked)
            {
                return;
            }
            
            // Same flow as for button 1, writing '2' for the current cell.
            SetValueFromRadio();
            DrawGrid(m_Cursor);
            DrawSelectingGrid();
        }

        /// <summary>
        /// [rBtnMulti3_Checked] 右回り3
        /// </summary>
        private void rBtnMulti3_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_IsUserOperation_rBtnMulti)
            {
                return;
            }
            // ラジオボタンチェックONのとき以外は処理しない
            if (!rBtnMulti3.Checked)
            {
                return;
            }            
            // Same flow as for button 1, writing '3' for the current cell.
            SetValueFromRadio();
            DrawGrid(m_Cursor);
            DrawSelectingGrid();
        }

        /// <summary>
        /// [tBoxMulti1_Leave] 採用するインク
        /// </summary>
        private void tBoxMulti1_Leave(object sender, EventArgs e)
        {
            // Short input is padded on the right with '0', ink A, up to one character per cell:
            // with 6 cells, '01' becomes '010000'. When validation then fails, the box keeps its
            // text while the stored string and drawings stay as they were.
            if (tBoxMulti1.Text.Length < tBoxMulti1.MaxLength)
            {
                while (tBoxMulti1.Text.Length < tBoxMulti1.MaxLength)
                {
                    tBoxMulti1.Text += "0";
                }
            }
            if (CheckTextBoxInput(1))
            {
                SetValueFromtBoxMulti(1);
            }
        }

        /// <summary>
        /// [tBoxMulti1_KeyDown] 採用するインク
        /// </summary>
        private void tBoxMulti1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return applies the entry the same way as leaving the box.
            if (e.KeyCode == Keys.Return)
            {
                if (tBoxMulti1.Text.Length < tBoxMulti1.MaxLength)
                {
                    while (tBoxMulti1.Text.Length < tBoxMulti1.MaxLength)
                    {
                        tBoxMulti1.Text += "0";
                    }
                }
                if (CheckTextBoxInput(1))
                {
                    SetValueFromtBoxMulti(1);
                }
            }
        }

        /// <summary>
        /// [tBoxMulti1_KeyPress] "0""1"以外は入力不可
        /// </summary>
        private void tBoxMulti1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '0', '1' and backspace reach the box; any other typed character is marked
            // handled and dropped.
            if (e.KeyChar >= '0' && e.KeyChar <= '1')
            {
                return;
            }
            if (e.KeyChar == '\b')
            {
                // BackKeyは有効
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// [tBoxMulti2_Leave] 右回り移動量
        /// </summary>
        private void tBoxMulti2_Leave(object sender, EventArgs e)
        {
            // The turn string is padded with '1', so missing cells default to one step: with 4
            // cells, '3' becomes '3111'.
            if (tBoxMulti2.Text.Length < tBoxMulti2.MaxLength)
            {
                while (tBoxMulti2.Text.Length < tBoxMulti2.MaxLength)
                {
                    tBoxMulti2.Text += "1";
                }
            }
            if (CheckTextBoxInput(2))
            {
                SetValueFromtBoxMulti(2);
            }
        }

        /// <summary>
        /// [tBoxMulti2_KeyDown] 右回り移動量
        /// </summary>
        private void tBoxMulti2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (tBoxMulti2.Text.Length < tBoxMulti2.MaxLength)
                {
                    while (tBoxMulti2.Text.Length < tBoxMulti2.MaxLength)
                    {
                        tBoxMulti2.Text += "1";
                    }
                }
                if (CheckTextBoxInput(2))
                {
                    SetValueFromtBoxMulti(2);
                }
            }
        }

        /// <summary>
        /// [tBoxMulti2_KeyPress] "1""2""3"以外は入力不可
        /// </summary>
        private void tBoxMulti2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '1' to '3' and backspace reach the box.
            if (e.KeyChar >= '1' && e.KeyChar <= '3')
            {
                return;
            }
            if (e.KeyChar == '\b')
            {
                // BackKeyは有効
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// [btnReset_Click] Resetボタン処理
        /// </summary>
        private void btnResetMulti_Click(object sender, EventArgs e)
        {
            //デフォルト値に戻す
            m_TurnRight = Program.G_appSetting.UserLicense.MultiTurnRight;
            // Both defaults come from the application's user license settings; DrawGrid leaves out
            // the dots for every cell when either string fails CheckRightAndTableVariable.
            m_Table = Program.G_appSetting.UserLicense.MultiTable;

            //内部の値をTextBoxへ表示する
            tBoxMulti1.Text = m_Table;
            // Writing Text raises neither Leave nor KeyDown, so SetValueFromtBoxMulti does not run
            // here.
            tBoxMulti2.Text = m_TurnRight;

            //TrackBarによる値更新を禁止
            m_IsUserOperation_trackBarMulti = false;

            //画像を更新
            for (int i = 0; i < m_PicGrid.Count; i++)
            {
                // Every cell is redrawn from the new strings while the bar handlers are muted.
                DrawGrid(i);
            }

            //TrackBarによる値更新を許可
            m_IsUserOperation_trackBarMulti = true;

            //Radioボタンによる値更新を禁止
            m_IsUserOperation_rBtnMulti = false;
            
            //選択グリッドで使用しているRadioボタンの値を選択する
            SetrBtnMultiAB(m_Cursor);
            // The buttons are set from the current cell with their handlers muted so they do not
            // write back; the preview follows because it reads those buttons.
            SetrBtnMulti123(m_Cursor);

            //選択しているグリッドの画像を描画する
            DrawSelectingGrid();

            //Radioボタンによる値更新を許可
            m_IsUserOperation_rBtnMulti = true;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 二波長ドットコード表面設定の使用可不可状態を設定する
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlEnable(bool enable)
        {
            // Disables the bars, radio buttons and Reset, and makes both text boxes read-only
            // rather than disabled; the check box itself is left usable so editing can be switched
            // back on.
            this.trackBarMulti1.Enabled = enable;
            this.trackBarMulti2.Enabled = enable;
            this.rBtnMultiA.Enabled = enable;
            this.rBtnMultiB.Enabled = enable;
            this.rBtnMulti1.Enabled = enable;
            this.rBtnMulti2.Enabled = enable;
            this.rBtnMulti3.Enabled = enable;
            this.tBoxMulti1.ReadOnly = !enable;
            this.tBoxMulti2.ReadOnly = !enable;
            this.btnResetMulti.Enabled = enable;
        }

        /// <summary>
        /// PictureBoxのリストのインデックスを取得する
        /// </summary>
        /// <param name="name">PictureBoxの名前</param>
        /// <return>indexを返す。見つからない場合は-1を返す</return>
        private int GetGridIndex(string name)
        {
            // Linear search by Name over the pruned list, so the result is the position in the
            // visible grid; a hidden box was removed from the list and yields -1.
            int i = 0;
            foreach (PictureBox pic in m_PicGrid)
            {
                if (pic.Name == name)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Indexに対する配置パターン値を取得する
        /// </summary>
        private bool GetBitPatternAt(int index)
        {
            // The pattern is written in binary and fitted to one digit per cell: extra leading
            // digits are dropped and missing ones filled with '0', so the lowest bit belongs to
            // the last cell. Example with 4 cells: 5 gives '101', padded to '0101', so cells 1 and
            // 3 are true; 53 gives '110101', trimmed to '0101'.
            string binBlock = Convert.ToString(m_Pattern, 2);
            while (binBlock.Length != m_PicGrid.Count)
            {
                if (binBlock.Length > m_PicGrid.Count)
                {
                    binBlock = binBlock.Substring(1);
                }
                else if (binBlock.Length < m_PicGrid.Count)
                {
                    binBlock = "0" + binBlock;
                }
            }

            //'1'のとき
            if (binBlock[index] == '1')
            {
                //処理
                return true;
            }
            //'0'のとき
            return false;
        }

        /// <summary>
        /// Gridをクリックしたときの動作
        /// </summary>
        /// <param name="name">PictureBoxの名前</param>
        private void SelectGridByClick(string name)
        {
            // Reverses the bar mapping: row = index mod rows, vertical value = rows − 1 − row,
            // column = index / rows. Example with 3 rows: index 4 is row 1 and column 1, giving
            // vertical 1 and horizontal 1.
            int index = GetGridIndex(name);
            if (index < 0 || index >= m_PicGrid.Count)
            {
                return;
            }
            int xcood = m_Block[0] - index % m_Block[0] - 1;
            int ycood = index / m_Block[0];
            if (xcood >= 0 && xcood < m_Block[0])
            {
                // Setting Value raises ValueChanged only when it differs, and that handler does
                // the selecting; after this first assignment it may briefly select the cell built
                // from the new row and the old column before the second assignment reaches the
                // clicked cell.
                trackBarMulti1.Value = xcood;
            }
            if (ycood >= 0 && ycood < m_Block[1])
            {
                trackBarMulti2.Value = ycood;
            }
        }

        /// <summary>
        /// Gridの画像を描く
        /// </summary>
        /// <param name="index">Gridに対するindex</param>
        private void DrawGrid(int index)
        {
            // Out-of-range indexes, including the -1 cursor before Load, are ignored.
            if (index < 0 || index >= m_PicGrid.Count)
            {
                return;
            }

            // A fresh bitmap the size of the box is drawn each time and then assigned as its
            // Image.
            Bitmap bmp = new Bitmap(m_PicGrid[index].Size.Width, m_PicGrid[index].Size.Height);
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush brush0, brush1, brush2;
            Pen pen0;

            //背景色を塗る
            brush0 = new SolidBrush(m_Color1);
            // brush0 paints ink A (m_Color1) and brush1 ink B (m_Color2).
            brush1 = new SolidBrush(m_Color2);
            brush2 = new SolidBrush(Color.FromArgb(255, 255, 255));
            g.FillRectangle(brush2, 0, 0, m_PicGrid[index].Size.Width, m_PicGrid[index].Size.Height);

            // Grid配置パターンを参照する
            brush2 = new SolidBrush(m_Color0);
            pen0 = new Pen(m_Color0, 2);
            // A clear bit draws the cross layout with the large dot at the left middle; a set bit
            // draws the diagonal layout with the large dot at the top left.
            bool bit = GetBitPatternAt(index);
            if (!bit)
            {
                g.DrawLine(pen0, 11, 22, 33, 22);
                g.DrawLine(pen0, 22, 11, 22, 33);
                g.FillEllipse(brush2, m_DotPosSize[0].p.X, m_DotPosSize[0].p.Y, m_DotPosSize[0].s.Width, m_DotPosSize[0].s.Height);
            }
            else
            {
                g.DrawLine(pen0, 14, 14, 30, 30);
                g.DrawLine(pen0, 14, 30, 30, 14);
                g.FillEllipse(brush2, m_DotPosSize[1].p.X, m_DotPosSize[1].p.Y, m_DotPosSize[1].s.Width, m_DotPosSize[1].s.Height);
            }

            // 右回りとインクの値が正常な場合は表面のドットを描画する
            if (CheckRightAndTableVariable())
            {
                // Dots are drawn only when both strings hold one valid character per cell, because
                // the code below indexes them at this cell and parses the turn digit.
                string table = m_Table;
                int posIndex = 0;
                // 表面の描画
                // インク
                if (table.Substring(index, 1) == "0")
                {
                    brush2 = brush0;
                }
                else
                {
                    brush2 = brush1;
                }
                // The first small dot sits at entry 2, left middle, for the cross layout or entry
                // 3, top left, for the diagonal layout, in the cell's ink color.
                if (!bit)
                {
                    g.FillEllipse(brush2, m_DotPosSize[2].p.X, m_DotPosSize[2].p.Y, m_DotPosSize[2].s.Width, m_DotPosSize[2].s.Height);
                    posIndex = 2;
                }
                else
                {
                    g.FillEllipse(brush2, m_DotPosSize[3].p.X, m_DotPosSize[3].p.Y, m_DotPosSize[3].s.Width, m_DotPosSize[3].s.Height);
                    posIndex = 3;
                }

                // 右回り
                if (table.Substring(index, 1) == "0")
                {
                    // The second dot takes the other ink color, so every cell shows both inks.
                    brush2 = brush1;
                }
                else
                {
                    brush2 = brush0;
                }
                string turnRight = m_TurnRight.Substring(index, 1);
                // The turn digit moves the second dot clockwise from the first in quarter turns:
                // cross layout with turn 3 gives 2 + 6 = 8, bottom middle; diagonal layout with
                // turn 1 gives 3 + 2 = 5, top right. Digits 1 to 3 keep the index within 4 to 9.
                posIndex = posIndex + 2 * int.Parse(turnRight);
                g.FillEllipse(brush2, m_DotPosSize[posIndex].p.X, m_DotPosSize[posIndex].p.Y, m_DotPosSize[posIndex].s.Width, m_DotPosSize[posIndex].s.Height);
            }

            // 選択しているGrid
            if (index == m_Cursor)
            {
                // This frame marks the current cell, which is why both the old and the new cursor
                // cells are redrawn when the selection moves.
                pen0 = new Pen(Color.Orange, 2);
                g.DrawRectangle(pen0, new Rectangle(2,2,39,39));
            }

            brush2.Dispose();
            pen0.Dispose();
            g.Dispose();

            // Assigning Image makes the box show the new drawing.
            m_PicGrid[index].Image = bmp;
        }

        /// <summary>
        /// 選択しているGridを描く
        /// </summary>
        private void DrawSelectingGrid()
        {
            // Draws the current cell in the 90×90 preview at twice the cell scale, taking ink and
            // turn from the radio buttons rather than from the strings, so callers set the buttons
            // before calling it.
            if (m_Cursor < 0 || m_Cursor >= m_PicGrid.Count())
            {
                return;
            }

            //どのラジオボタンがチェックされているか取得する
            bool a = rBtnMultiA.Checked;
            // When neither 1 nor 2 is checked the turn counts as 3.
            int num = -1;
            if (rBtnMulti1.Checked)
            {
                num = 1;
            }
            else if (rBtnMulti2.Checked)
            {
                num = 2;
            }
            else
            {
                num = 3;
            }

            Bitmap bmp = new Bitmap(picBoxMulti0.Size.Width, picBoxMulti0.Size.Height);
            Graphics g = Graphics.FromImage(bmp);

            SolidBrush brush0, brush1, brush2;
            Pen pen0;

            // 背景色を塗る
            brush0 = new SolidBrush(m_Color1);
            brush1 = new SolidBrush(m_Color2);
            brush2 = new SolidBrush(Color.FromArgb(255, 255, 255));
            g.FillRectangle(brush2, 0, 0, picBoxMulti0.Size.Width, picBoxMulti0.Size.Height);

            // 配置パターン
            brush2 = new SolidBrush(m_Color0);
            pen0 = new Pen(m_Color0, 4);
            // Layout bit, lines and dots mirror DrawGrid, with every coordinate and size doubled
            // and a 4-pixel pen.
            bool bit = GetBitPatternAt(m_Cursor);
            if (!bit)
            {
                g.DrawLine(pen0, 22, 44, 66, 44);
                g.DrawLine(pen0, 44, 22, 44, 66);
                g.FillEllipse(brush2, m_DotPosSize[0].p.X * 2, m_DotPosSize[0].p.Y * 2, m_DotPosSize[0].s.Width * 2, m_DotPosSize[0].s.Height * 2);
            }
            else
            {
                g.DrawLine(pen0, 28, 28, 60, 60);
                g.DrawLine(pen0, 28, 60, 60, 28);
                g.FillEllipse(brush2, m_DotPosSize[1].p.X * 2, m_DotPosSize[1].p.Y * 2, m_DotPosSize[1].s.Width * 2, m_DotPosSize[1].s.Height * 2);
            }

            int index = 0;

            // 表面
            // インク
            if (a)
            {
                brush2 = brush0;
            }
            else
            {
                brush2 = brush1;
            }
            if (!bit)
            {
                g.FillEllipse(brush2, m_DotPosSize[2].p.X * 2, m_DotPosSize[2].p.Y * 2, m_DotPosSize[2].s.Width * 2, m_DotPosSize[2].s.Height * 2);
                index = 2;
            }
            else
            {
                g.FillEllipse(brush2, m_DotPosSize[3].p.X * 2, m_DotPosSize[3].p.Y * 2, m_DotPosSize[3].s.Width * 2, m_DotPosSize[3].s.Height * 2);
                index = 3;
            }
            // 右回り
            if (a)
            {
                brush2 = brush1;
            }
            else
            {
                brush2 = brush0;
            }
            // Same quarter-turn rule as DrawGrid: ink B with turn 2 on the diagonal layout puts
            // the first dot in ink B at entry 3 and the second in ink A at 3 + 4 = 7, bottom
            // right.
            index = index + 2 * num;
            g.FillEllipse(brush2, m_DotPosSize[index].p.X * 2, m_DotPosSize[index].p.Y * 2, m_DotPosSize[index].s.Width * 2, m_DotPosSize[index].s.Height * 2);

            brush2.Dispose();
            pen0.Dispose();
            g.Dispose();

            // Replaces the preview image.
            picBoxMulti0.Image = bmp;
        }

        /// <summary>
        /// TextBoxの文字のチェックを行う
        /// </summary>
        private bool CheckTextBoxInput(int mode)
        {
            // mode	0:tBoxMulti1, tBoxMulti2     1:tBoxMulti1     2:tBoxMulti2
            //処理対象の文字列を格納する
            string strTemp = string.Empty;

            // Mode 0 checks both boxes, 1 only the ink box and 2 only the turn box; a box fails on
            // a length other than the cell count or on any character outside its set, and an empty
            // box fails the length test because the count is at least 1.
            if (mode == 0 || mode == 1)
            {
                //Inkが0か1か
                //文字数チェック
                strTemp = tBoxMulti1.Text;
                if (strTemp.Length != m_PicGrid.Count)
                {
                    return false;
                }

                //値のチェック
                foreach (char chTemp in strTemp)
                {
                    if (chTemp != '0' && chTemp != '1')
                    {
                        return false;
                    }
                }
            }

            if (mode == 0 || mode == 2)
            {
                //右回りが1か2か3か
                //文字数チェック
                strTemp = tBoxMulti2.Text;
                if (strTemp.Length != m_PicGrid.Count)
                {
                    return false;
                }

                //値のチェック
                foreach (char chTemp in strTemp)
                {
                    if (chTemp != '1' && chTemp != '2' && chTemp != '3')
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 右回りとインク の変数をチェックする
        /// </summary>
        /// <returns>false: 不正,  true: 正常</returns>
        private bool CheckRightAndTableVariable()
        {
            //Inkが0か1か

            //文字数チェック
            if (m_Table.Length != m_PicGrid.Count)
            {
                return false;
            }

            //値のチェック
            foreach (char chTemp in m_Table)
            {
                if (chTemp != '0' && chTemp != '1')
                {
                    return false;
                }
            }

            //右回りが1か2か3か

            //文字数チェック
            if (m_TurnRight.Length != m_PicGrid.Count)
            {
                return false;
            }

            //値のチェック
            foreach (char chTemp in m_TurnRight)
            {
                if (chTemp != '1' && chTemp != '2' && chTemp != '3')
                {
                    return false;
                }
            }

            // Reached only when Table is one '0'/'1' per cell and TurnRight one '1'–'3' per cell;
            // DrawGrid relies on this before indexing and parsing both strings.
            return true;
        }

        /// <summary>
        /// RadioBottonをチェックしてTextBoxへ書き込む、イベントから処理させる
        /// </summary>
        private void SetValueFromRadio()
        {
            // Rewrites only the character at m_Cursor in both strings from the ink and turn
            // buttons. Example: Table '0101', cursor 2, ink B gives '01' + '1' + '1' = '0111'.
            // Both strings must be longer than the cursor for the Substring calls.
            if (m_Cursor < 0 || m_Cursor >= m_PicGrid.Count())
            {
                return;
            }
            
            //選択しているグリッドの文字を書き換える
            string sCursorLeft = m_Table.Substring(0, m_Cursor);
            string sCursorRight = m_Table.Substring(m_Cursor + 1);
            if (rBtnMultiA.Checked == true)
            {
                m_Table = sCursorLeft + "0" + sCursorRight;
            }
            else
            {
                m_Table = sCursorLeft + "1" + sCursorRight;
            }
            sCursorLeft = m_TurnRight.Substring(0, m_Cursor);
            sCursorRight = m_TurnRight.Substring(m_Cursor + 1);
            if (rBtnMulti1.Checked == true)
            {
                m_TurnRight = sCursorLeft + "1" + sCursorRight;
            }
            else if (rBtnMulti2.Checked == true)
            {
                m_TurnRight = sCursorLeft + "2" + sCursorRight;
            }
            else
            {
                m_TurnRight = sCursorLeft + "3" + sCursorRight;
            }

            //表示を更新する
            tBoxMulti1.Text = m_Table;
            // Setting Text raises neither Leave nor KeyDown, so the boxes are refreshed without
            // re-entering SetValueFromtBoxMulti.
            tBoxMulti2.Text = m_TurnRight;
        }

        /// <summary>
        /// TextBoxが編集されたときの内部文字列更新および画像、RadioButtonを書き換える
        /// </summary>
        /// <param name="mode">0:tBoxMulti1, tBoxMulti2 書き換え 1:tBoxMulti1のみ書き換え 2:tBoxMulti2のみ</param>
        private void SetValueFromtBoxMulti(int mode)
        {
            //文字列が編集と比較
            if (tBoxMulti1.Text == m_Table && tBoxMulti2.Text == m_TurnRight)
            {
                // Nothing to do when both boxes already match the stored strings.
                return;
            }

            //変更前と変更後の文字列
            string tableLeft = string.Empty;
            string tableRight = string.Empty;
            string trLeft = string.Empty;
            string trRight = string.Empty;

            //表面採用インクの値の更新
            if (mode != 2)
            {
                tableLeft = m_Table;
                tableRight = tBoxMulti1.Text;
                //文字数が一致するか
                if (tableLeft.Length != tableRight.Length)
                {
                    // A replacement is taken only when its length equals both the stored string's
                    // length and the cell count; otherwise the method returns at this point.
                    return;
                }
                //文字列の条件に不適合か
                if (tableRight.Length != m_PicGrid.Count)
                {
                    return;
                }
                // The old string stays in tableLeft so the loop below can compare it cell by cell
                // with the new one.
                m_Table = tableRight;
            }

            //表面右回り移動量の更新
            if (mode != 1)
            {
                trLeft = m_TurnRight;
                trRight = tBoxMulti2.Text;
                //文字数が一致するか
                if (trLeft.Length != trRight.Length)
                {
                    return;
                }
                //文字列の条件に不適合か
                if (trRight.Length != m_PicGrid.Count)
                {
                    return;
                }
                m_TurnRight = trRight;
            }

            //RadioButtonの変更無効化
            m_IsUserOperation_rBtnMulti = false;

            //変更されたGridを探す
            bool bTableChanged = false;
            // Radio handlers are muted across the loop, so checking buttons for the current cell
            // does not write back into the strings being applied.
            bool bTurnRightChanged = false;

            //1インデックスでの判定
            for (int i = 0; i < m_PicGrid.Count; i++)
            {
                //採用インク、右回りのいずれかに差異があるか
                if (mode != 2 && tableLeft[i] != tableRight[i])
                {
                    // The change flags are not reset inside the loop, so from the first cell whose
                    // character differs onwards every cell is redrawn; in mode 0 a cell is redrawn
                    // only once both strings have differed somewhere.
                    bTableChanged = true;
                }
                if (mode != 1 && trLeft[i] != trRight[i])
                {
                    bTurnRightChanged = true;
                }

                //両方のTextBoxに操作があった場合
                if (mode == 0)
                {
                    //採用インクが操作されていたら、
                    if (bTableChanged == true)
                    {
                        //右回りも操作されていたら、
                        if (bTurnRightChanged == true)
                        {
                            //該当するGridの画像を書き換え
                            DrawGrid(i);
                            //選択しているGridかどうか
                            if (i == m_Cursor)
                            {
                                //Ink色のRadioBottonを選択
                                if (tableRight[i] == '0')
                                {
                                    // Buttons for the current cell are set from the new characters
                                    // before DrawSelectingGrid, which reads them.
                                    rBtnMultiA.Checked = true;
                                }
                                else
                                {
                                    rBtnMultiB.Checked = true;
                                }
                                //右回りのRadioBottonを選択
                                if (trRight[i] == '1')
                                {
                                    rBtnMulti1.Checked = true;
                                }
                                else if (trRight[i] == '2')
                                {
                                    rBtnMulti2.Checked = true;
                                }
                                else
                                {
                                    rBtnMulti3.Checked = true;
                                }
                                //書き換えた該当Gridが選択状態なので、選択Gridの表示を更新
                                DrawSelectingGrid();
                            }
                        }
                    }
                }

                //採用インクのTextBoxにのみ操作があった場合
                else if (mode == 1)
                {
                    //採用インクが操作されていたら、
                    if (bTableChanged == true)
                    {
                        //該当するGridの画像を書き換え
                        DrawGrid(i);
                        //選択しているGridかどうか
                        if (i == m_Cursor)
                        {
                            //Ink色のRadioBottonを選択
                            if (tableRight[i] == '0')
                            {
                                // Only the ink buttons are synced in this mode, since only Table
                                // was replaced.
                                rBtnMultiA.Checked = true;
                            }
                            else
                            {
                                rBtnMultiB.Checked = true;
                            }
                            //書き換えた該当Gridが選択状態なので、選択Gridの表示を更新
                            DrawSelectingGrid();
                        }
                    }
                }
                else if (mode == 2)
                {
                    //右回りが操作されていたら、
                    if (bTurnRightChanged == true)
                    {
                        //該当するGridの画像を書き換え
                        DrawGrid(i);
                        //選択しているGridかどうか
                        if (i == m_Cursor)
                        {
                            //右回りのRadioBottonを選択
                            if (trRight[i] == '1')
                            {
                                // Only the turn buttons are synced in this mode, since only
                                // TurnRight was replaced.
                                rBtnMulti1.Checked = true;
                            }
                            else if (trRight[i] == '2')
                            {
                                rBtnMulti2.Checked = true;
                            }
                            else
                            {
                                rBtnMulti3.Checked = true;
                            }
                            //書き換えた該当Gridが選択状態なので、選択Gridの表示を更新
                            DrawSelectingGrid();
                        }
                    }
                }
            }

            //RadioButtonの変更有効化
            m_IsUserOperation_rBtnMulti = true;
        }

        /// <summary>
        /// RadioButtonのA,Bの選択状態をインデックスによって書き換える
        /// </summary>
        /// <param name="index">Indext</param>
        private void SetrBtnMultiAB(int index)
        {
            // '0' checks ink A and any other character checks ink B; index must lie inside Table.
            if (m_Table[index] == '0')
            {
                rBtnMultiA.Checked = true;
            }
            else
            {
                rBtnMultiB.Checked = true;
            }
        }

        /// <summary>
        /// rBtnMulti1-3のうちのどのラジオボタンにチェックを入れるか
        /// </summary>
        /// <param name="index">Index</param>
        private void SetrBtnMulti123(int index)
        {
            // '1' and '2' pick their own buttons and any other character picks 3; index must lie
            // inside TurnRight.
            if (m_TurnRight[index] == '1')
            {
                rBtnMulti1.Checked = true;
            }
            else if (m_TurnRight[index] == '2')
            {
                rBtnMulti2.Checked = true;
            }
            else
            {
                rBtnMulti3.Checked = true;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when it exists, then defers to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBarMulti2 = new System.Windows.Forms.TrackBar();
            this.trackBarMulti1 = new System.Windows.Forms.TrackBar();
            this.picBoxMulti1 = new System.Windows.Forms.PictureBox();
            this.btnOkMulti = new System.Windows.Forms.Button();
            this.picBoxMulti2 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti3 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti4 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti8 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti7 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti6 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti5 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti12 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti11 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti10 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti9 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti16 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti15 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti14 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti13 = new System.Windows.Forms.PictureBox();
            this.picBoxMulti0 = new System.Windows.Forms.PictureBox();
            this.gBoxMulti1 = new System.Windows.Forms.GroupBox();
            this.rBtnMultiB = new System.Windows.Forms.RadioButton();
            this.rBtnMultiA = new System.Windows.Forms.RadioButton();
            this.gBoxMulti2 = new System.Windows.Forms.GroupBox();
            this.rBtnMulti3 = new System.Windows.Forms.RadioButton();
            this.rBtnMulti2 = new System.Windows.Forms.RadioButton();
            this.rBtnMulti1 = new System.Windows.Forms.RadioButton();
            this.lblMulti1 = new System.Windows.Forms.Label();
            this.lblMulti2 = new System.Windows.Forms.Label();
            this.tBoxMulti1 = new System.Windows.Forms.TextBox();
            this.tBoxMulti2 = new System.Windows.Forms.TextBox();
            this.btnCancelMulti = new System.Windows.Forms.Button();
            this.btnResetMulti = new System.Windows.Forms.Button();
            this.cBoxMulti = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMulti2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMulti1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti0)).BeginInit();
            this.gBoxMulti1.SuspendLayout();
            this.gBoxMulti2.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackBarMulti2
            // 
            this.trackBarMulti2.Location = new System.Drawing.Point(40, 219);
            this.trackBarMulti2.Maximum = 3;
            this.trackBarMulti2.Name = "trackBarMulti2";
            this.trackBarMulti2.Size = new System.Drawing.Size(152, 45);
            this.trackBarMulti2.TabIndex = 1;
            this.trackBarMulti2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarMulti2.ValueChanged += new System.EventHandler(this.trackBarMulti2_ValueChanged);
            // 
            // trackBarMulti1
            // 
            this.trackBarMulti1.Location = new System.Drawing.Point(2, 57);
            this.trackBarMulti1.Maximum = 3;
            this.trackBarMulti1.Name = "trackBarMulti1";
            this.trackBarMulti1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarMulti1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBarMulti1.Size = new System.Drawing.Size(45, 152);
            this.trackBarMulti1.TabIndex = 0;
            this.trackBarMulti1.ValueChanged += new System.EventHandler(this.trackBarMulti1_ValueChanged);
            // 
            // picBoxMulti1
            // 
            this.picBoxMulti1.BackColor = System.Drawing.Color.White;
            this.picBoxMulti1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti1.Location = new System.Drawing.Point(30, 44);
            this.picBoxMulti1.Name = "picBoxMulti1";
            this.picBoxMulti1.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti1.TabIndex = 2;
            this.picBoxMulti1.TabStop = false;
            this.picBoxMulti1.Click += new System.EventHandler(this.picBoxMulti1_Click);
            // 
            // btnOkMulti
            // 
            this.btnOkMulti.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkMulti.Location = new System.Drawing.Point(225, 327);
            this.btnOkMulti.Name = "btnOkMulti";
            this.btnOkMulti.Size = new System.Drawing.Size(75, 23);
            this.btnOkMulti.TabIndex = 9;
            this.btnOkMulti.Tag = "BTN_OK";
            this.btnOkMulti.Text = "Ok";
            this.btnOkMulti.UseVisualStyleBackColor = true;
            // 
            // picBoxMulti2
            // 
            this.picBoxMulti2.BackColor = System.Drawing.Color.White;
            this.picBoxMulti2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti2.Location = new System.Drawing.Point(30, 88);
            this.picBoxMulti2.Name = "picBoxMulti2";
            this.picBoxMulti2.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti2.TabIndex = 4;
            this.picBoxMulti2.TabStop = false;
            this.picBoxMulti2.Click += new System.EventHandler(this.picBoxMulti2_Click);
            // 
            // picBoxMulti3
            // 
            this.picBoxMulti3.BackColor = System.Drawing.Color.White;
            this.picBoxMulti3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti3.Location = new System.Drawing.Point(30, 132);
            this.picBoxMulti3.Name = "picBoxMulti3";
            this.picBoxMulti3.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti3.TabIndex = 5;
            this.picBoxMulti3.TabStop = false;
            this.picBoxMulti3.Click += new System.EventHandler(this.picBoxMulti3_Click);
            // 
            // picBoxMulti4
            // 
            this.picBoxMulti4.BackColor = System.Drawing.Color.White;
            this.picBoxMulti4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti4.Location = new System.Drawing.Point(30, 176);
            this.picBoxMulti4.Name = "picBoxMulti4";
            this.picBoxMulti4.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti4.TabIndex = 6;
            this.picBoxMulti4.TabStop = false;
            this.picBoxMulti4.Click += new System.EventHandler(this.picBoxMulti4_Click);
            // 
            // picBoxMulti8
            // 
            this.picBoxMulti8.BackColor = System.Drawing.Color.White;
            this.picBoxMulti8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti8.Location = new System.Drawing.Point(74, 176);
            this.picBoxMulti8.Name = "picBoxMulti8";
            this.picBoxMulti8.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti8.TabIndex = 10;
            this.picBoxMulti8.TabStop = false;
            this.picBoxMulti8.Click += new System.EventHandler(this.picBoxMulti8_Click);
            // 
            // picBoxMulti7
            // 
            this.picBoxMulti7.BackColor = System.Drawing.Color.White;
            this.picBoxMulti7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti7.Location = new System.Drawing.Point(74, 132);
            this.picBoxMulti7.Name = "picBoxMulti7";
            this.picBoxMulti7.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti7.TabIndex = 9;
            this.picBoxMulti7.TabStop = false;
            this.picBoxMulti7.Click += new System.EventHandler(this.picBoxMulti7_Click);
            // 
            // picBoxMulti6
            // 
            this.picBoxMulti6.BackColor = System.Drawing.Color.White;
            this.picBoxMulti6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti6.Location = new System.Drawing.Point(74, 88);
            this.picBoxMulti6.Name = "picBoxMulti6";
            this.picBoxMulti6.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti6.TabIndex = 8;
            this.picBoxMulti6.TabStop = false;
            this.picBoxMulti6.Click += new System.EventHandler(this.picBoxMulti6_Click);
            // 
            // picBoxMulti5
            // 
            this.picBoxMulti5.BackColor = System.Drawing.Color.White;
            this.picBoxMulti5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti5.Location = new System.Drawing.Point(74, 44);
            this.picBoxMulti5.Name = "picBoxMulti5";
            this.picBoxMulti5.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti5.TabIndex = 7;
            this.picBoxMulti5.TabStop = false;
            this.picBoxMulti5.Click += new System.EventHandler(this.picBoxMulti5_Click);
            // 
            // picBoxMulti12
            // 
            this.picBoxMulti12.BackColor = System.Drawing.Color.White;
            this.picBoxMulti12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti12.Location = new System.Drawing.Point(118, 176);
            this.picBoxMulti12.Name = "picBoxMulti12";
            this.picBoxMulti12.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti12.TabIndex = 14;
            this.picBoxMulti12.TabStop = false;
            this.picBoxMulti12.Click += new System.EventHandler(this.picBoxMulti12_Click);
            // 
            // picBoxMulti11
            // 
            this.picBoxMulti11.BackColor = System.Drawing.Color.White;
            this.picBoxMulti11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti11.Location = new System.Drawing.Point(118, 132);
            this.picBoxMulti11.Name = "picBoxMulti11";
            this.picBoxMulti11.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti11.TabIndex = 13;
            this.picBoxMulti11.TabStop = false;
            this.picBoxMulti11.Click += new System.EventHandler(this.picBoxMulti11_Click);
            // 
            // picBoxMulti10
            // 
            this.picBoxMulti10.BackColor = System.Drawing.Color.White;
            this.picBoxMulti10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti10.Location = new System.Drawing.Point(118, 88);
            this.picBoxMulti10.Name = "picBoxMulti10";
            this.picBoxMulti10.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti10.TabIndex = 12;
            this.picBoxMulti10.TabStop = false;
            this.picBoxMulti10.Click += new System.EventHandler(this.picBoxMulti10_Click);
            // 
            // picBoxMulti9
            // 
            this.picBoxMulti9.BackColor = System.Drawing.Color.White;
            this.picBoxMulti9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti9.Location = new System.Drawing.Point(118, 44);
            this.picBoxMulti9.Name = "picBoxMulti9";
            this.picBoxMulti9.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti9.TabIndex = 11;
            this.picBoxMulti9.TabStop = false;
            this.picBoxMulti9.Click += new System.EventHandler(this.picBoxMulti9_Click);
            // 
            // picBoxMulti16
            // 
            this.picBoxMulti16.BackColor = System.Drawing.Color.White;
            this.picBoxMulti16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti16.Location = new System.Drawing.Point(162, 176);
            this.picBoxMulti16.Name = "picBoxMulti16";
            this.picBoxMulti16.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti16.TabIndex = 18;
            this.picBoxMulti16.TabStop = false;
            this.picBoxMulti16.Click += new System.EventHandler(this.picBoxMulti16_Click);
            // 
            // picBoxMulti15
            // 
            this.picBoxMulti15.BackColor = System.Drawing.Color.White;
            this.picBoxMulti15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti15.Location = new System.Drawing.Point(162, 132);
            this.picBoxMulti15.Name = "picBoxMulti15";
            this.picBoxMulti15.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti15.TabIndex = 17;
            this.picBoxMulti15.TabStop = false;
            this.picBoxMulti15.Click += new System.EventHandler(this.picBoxMulti15_Click);
            // 
            // picBoxMulti14
            // 
            this.picBoxMulti14.BackColor = System.Drawing.Color.White;
            this.picBoxMulti14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti14.Location = new System.Drawing.Point(162, 88);
            this.picBoxMulti14.Name = "picBoxMulti14";
            this.picBoxMulti14.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti14.TabIndex = 16;
            this.picBoxMulti14.TabStop = false;
            this.picBoxMulti14.Click += new System.EventHandler(this.picBoxMulti14_Click);
            // 
            // picBoxMulti13
            // 
            this.picBoxMulti13.BackColor = System.Drawing.Color.White;
            this.picBoxMulti13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti13.Location = new System.Drawing.Point(162, 44);
            this.picBoxMulti13.Name = "picBoxMulti13";
            this.picBoxMulti13.Size = new System.Drawing.Size(45, 45);
            this.picBoxMulti13.TabIndex = 15;
            this.picBoxMulti13.TabStop = false;
            this.picBoxMulti13.Click += new System.EventHandler(this.picBoxMulti13_Click);
            // 
            // picBoxMulti0
            // 
            this.picBoxMulti0.BackColor = System.Drawing.Color.White;
            this.picBoxMulti0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMulti0.Location = new System.Drawing.Point(258, 54);
            this.picBoxMulti0.Name = "picBoxMulti0";
            this.picBoxMulti0.Size = new System.Drawing.Size(90, 90);
            this.picBoxMulti0.TabIndex = 19;
            this.picBoxMulti0.TabStop = false;
            // 
            // gBoxMulti1
            // 
            this.gBoxMulti1.Controls.Add(this.rBtnMultiB);
            this.gBoxMulti1.Controls.Add(this.rBtnMultiA);
            this.gBoxMulti1.Location = new System.Drawing.Point(225, 158);
            this.gBoxMulti1.Name = "gBoxMulti1";
            this.gBoxMulti1.Size = new System.Drawing.Size(157, 42);
            this.gBoxMulti1.TabIndex = 2;
            this.gBoxMulti1.TabStop = false;
            this.gBoxMulti1.Tag = "LBL_MULTI_INK";
            this.gBoxMulti1.Text = "採用するインク";
            // 
            // rBtnMultiB
            // 
            this.rBtnMultiB.AutoSize = true;
            this.rBtnMultiB.Location = new System.Drawing.Point(86, 19);
            this.rBtnMultiB.Name = "rBtnMultiB";
            this.rBtnMultiB.Size = new System.Drawing.Size(57, 16);
            this.rBtnMultiB.TabIndex = 1;
            this.rBtnMultiB.Tag = "LBL_MULTI_INKB";
            this.rBtnMultiB.Text = "インクB";
            this.rBtnMultiB.UseVisualStyleBackColor = true;
            // 
            // rBtnMultiA
            // 
            this.rBtnMultiA.AutoSize = true;
            this.rBtnMultiA.Location = new System.Drawing.Point(16, 19);
            this.rBtnMultiA.Name = "rBtnMultiA";
            this.rBtnMultiA.Size = new System.Drawing.Size(57, 16);
            this.rBtnMultiA.TabIndex = 0;
            this.rBtnMultiA.Tag = "LBL_MULTI_INKA";
            this.rBtnMultiA.Text = "インクA";
            this.rBtnMultiA.UseVisualStyleBackColor = true;
            this.rBtnMultiA.CheckedChanged += new System.EventHandler(this.rBtnMultiA_CheckedChanged);
            // 
            // gBoxMulti2
            // 
            this.gBoxMulti2.Controls.Add(this.rBtnMulti3);
            this.gBoxMulti2.Controls.Add(this.rBtnMulti2);
            this.gBoxMulti2.Controls.Add(this.rBtnMulti1);
            this.gBoxMulti2.Location = new System.Drawing.Point(225, 202);
            this.gBoxMulti2.Name = "gBoxMulti2";
            this.gBoxMulti2.Size = new System.Drawing.Size(157, 42);
            this.gBoxMulti2.TabIndex = 3;
            this.gBoxMulti2.TabStop = false;
            this.gBoxMulti2.Tag = "LBL_MULTI_RIGHTTURN";
            this.gBoxMulti2.Text = "右回り移動量";
            // 
            // rBtnMulti3
            // 
            this.rBtnMulti3.AutoSize = true;
            this.rBtnMulti3.Location = new System.Drawing.Point(114, 19);
            this.rBtnMulti3.Name = "rBtnMulti3";
            this.rBtnMulti3.Size = new System.Drawing.Size(29, 16);
            this.rBtnMulti3.TabIndex = 2;
            this.rBtnMulti3.Text = "3";
            this.rBtnMulti3.UseVisualStyleBackColor = true;
            this.rBtnMulti3.CheckedChanged += new System.EventHandler(this.rBtnMulti3_CheckedChanged);
            // 
            // rBtnMulti2
            // 
            this.rBtnMulti2.AutoSize = true;
            this.rBtnMulti2.Location = new System.Drawing.Point(65, 19);
            this.rBtnMulti2.Name = "rBtnMulti2";
            this.rBtnMulti2.Size = new System.Drawing.Size(29, 16);
            this.rBtnMulti2.TabIndex = 1;
            this.rBtnMulti2.Text = "2";
            this.rBtnMulti2.UseVisualStyleBackColor = true;
            this.rBtnMulti2.CheckedChanged += new System.EventHandler(this.rBtnMulti2_CheckedChanged);
            // 
            // rBtnMulti1
            // 
            this.rBtnMulti1.AutoSize = true;
            this.rBtnMulti1.Location = new System.Drawing.Point(16, 19);
            this.rBtnMulti1.Name = "rBtnMulti1";
            this.rBtnMulti1.Size = new System.Drawing.Size(29, 16);
            this.rBtnMulti1.TabIndex = 0;
            this.rBtnMulti1.Text = "1";
            this.rBtnMulti1.UseVisualStyleBackColor = true;
            this.rBtnMulti1.CheckedChanged += new System.EventHandler(this.rBtnMulti1_CheckedChanged);
            // 
            // lblMulti1
            // 
            this.lblMulti1.AutoSize = true;
            this.lblMulti1.Location = new System.Drawing.Point(50, 268);
            this.lblMulti1.Name = "lblMulti1";
            this.lblMulti1.Size = new System.Drawing.Size(74, 12);
            this.lblMulti1.TabIndex = 4;
            this.lblMulti1.Tag = "LBL_MULTI_INK";
            this.lblMulti1.Text = "採用するインク";
            // 
            // lblMulti2
            // 
            this.lblMulti2.AutoSize = true;
            this.lblMulti2.Location = new System.Drawing.Point(51, 290);
            this.lblMulti2.Name = "lblMulti2";
            this.lblMulti2.Size = new System.Drawing.Size(73, 12);
            this.lblMulti2.TabIndex = 6;
            this.lblMulti2.Tag = "LBL_MULTI_RIGHTTURN";
            this.lblMulti2.Text = "右回り移動量";
            // 
            // tBoxMulti1
            // 
            this.tBoxMulti1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBoxMulti1.Location = new System.Drawing.Point(145, 262);
            this.tBoxMulti1.Name = "tBoxMulti1";
            this.tBoxMulti1.Size = new System.Drawing.Size(200, 19);
            this.tBoxMulti1.TabIndex = 5;
            this.tBoxMulti1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBoxMulti1_KeyDown);
            this.tBoxMulti1.Leave += new System.EventHandler(this.tBoxMulti1_Leave);
            this.tBoxMulti1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBoxMulti1_KeyPress);
            // 
            // tBoxMulti2
            // 
            this.tBoxMulti2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBoxMulti2.Location = new System.Drawing.Point(145, 290);
            this.tBoxMulti2.Name = "tBoxMulti2";
            this.tBoxMulti2.Size = new System.Drawing.Size(200, 19);
            this.tBoxMulti2.TabIndex = 7;
            this.tBoxMulti2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBoxMulti2_KeyDown);
            this.tBoxMulti2.Leave += new System.EventHandler(this.tBoxMulti2_Leave);
            this.tBoxMulti2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBoxMulti2_KeyPress);
            // 
            // btnCancelMulti
            // 
            this.btnCancelMulti.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelMulti.Location = new System.Drawing.Point(307, 327);
            this.btnCancelMulti.Name = "btnCancelMulti";
            this.btnCancelMulti.Size = new System.Drawing.Size(75, 23);
            this.btnCancelMulti.TabIndex = 10;
            this.btnCancelMulti.Tag = "BTN_CANCEL";
            this.btnCancelMulti.Text = "Cancel";
            this.btnCancelMulti.UseVisualStyleBackColor = true;
            // 
            // btnResetMulti
            // 
            this.btnResetMulti.Location = new System.Drawing.Point(30, 327);
            this.btnResetMulti.Name = "btnResetMulti";
            this.btnResetMulti.Size = new System.Drawing.Size(75, 23);
            this.btnResetMulti.TabIndex = 8;
            this.btnResetMulti.Tag = "BTN_RESET";
            this.btnResetMulti.Text = "Reset";
            this.btnResetMulti.UseVisualStyleBackColor = true;
            this.btnResetMulti.Click += new System.EventHandler(this.btnResetMulti_Click);
            // 
            // cBoxMulti
            // 
            this.cBoxMulti.AutoSize = true;
            this.cBoxMulti.Location = new System.Drawing.Point(30, 15);
            this.cBoxMulti.Name = "cBoxMulti";
            this.cBoxMulti.Size = new System.Drawing.Size(163, 16);
            this.cBoxMulti.TabIndex = 20;
            this.cBoxMulti.Tag = "CHK_MULTI";
            this.cBoxMulti.Text = "二波長ドットコードを使用する";
            this.cBoxMulti.UseVisualStyleBackColor = true;
            this.cBoxMulti.CheckedChanged += new System.EventHandler(this.cBoxMulti_CheckedChanged);
            // 
            // MultipleDotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 362);
            this.Controls.Add(this.cBoxMulti);
            this.Controls.Add(this.btnResetMulti);
            this.Controls.Add(this.btnCancelMulti);
            this.Controls.Add(this.tBoxMulti2);
            this.Controls.Add(this.tBoxMulti1);
            this.Controls.Add(this.lblMulti2);
            this.Controls.Add(this.lblMulti1);
            this.Controls.Add(this.gBoxMulti2);
            this.Controls.Add(this.gBoxMulti1);
            this.Controls.Add(this.picBoxMulti0);
            this.Controls.Add(this.picBoxMulti16);
            this.Controls.Add(this.picBoxMulti15);
            this.Controls.Add(this.picBoxMulti14);
            this.Controls.Add(this.picBoxMulti13);
            this.Controls.Add(this.picBoxMulti12);
            this.Controls.Add(this.picBoxMulti11);
            this.Controls.Add(this.picBoxMulti10);
            this.Controls.Add(this.picBoxMulti9);
            this.Controls.Add(this.picBoxMulti8);
            this.Controls.Add(this.picBoxMulti7);
            this.Controls.Add(this.picBoxMulti6);
            this.Controls.Add(this.picBoxMulti5);
            this.Controls.Add(this.picBoxMulti4);
            this.Controls.Add(this.picBoxMulti3);
            this.Controls.Add(this.picBoxMulti2);
            this.Controls.Add(this.btnOkMulti);
            this.Controls.Add(this.picBoxMulti1);
            this.Controls.Add(this.trackBarMulti1);
            this.Controls.Add(this.trackBarMulti2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MultipleDotForm";
            this.Text = "MultipleDotForm";
            this.Load += new System.EventHandler(this.MultipleDotForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMulti2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMulti1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMulti0)).EndInit();
            this.gBoxMulti1.ResumeLayout(false);
            this.gBoxMulti1.PerformLayout();
            this.gBoxMulti2.ResumeLayout(false);
            this.gBoxMulti2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Horizontal bar whose value is the selected column.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarMulti2;
        /// <summary>
        /// Vertical bar whose Maximum corresponds to the top row.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarMulti1;
        private System.Windows.Forms.PictureBox picBoxMulti1;
        private System.Windows.Forms.Button btnOkMulti;
        private System.Windows.Forms.PictureBox picBoxMulti2;
        private System.Windows.Forms.PictureBox picBoxMulti3;
        private System.Windows.Forms.PictureBox picBoxMulti4;
        private System.Windows.Forms.PictureBox picBoxMulti8;
        private System.Windows.Forms.PictureBox picBoxMulti7;
        private System.Windows.Forms.PictureBox picBoxMulti6;
        private System.Windows.Forms.PictureBox picBoxMulti5;
        private System.Windows.Forms.PictureBox picBoxMulti12;
        private System.Windows.Forms.PictureBox picBoxMulti11;
        private System.Windows.Forms.PictureBox picBoxMulti10;
        private System.Windows.Forms.PictureBox picBoxMulti9;
        private System.Windows.Forms.PictureBox picBoxMulti16;
        private System.Windows.Forms.PictureBox picBoxMulti15;
        private System.Windows.Forms.PictureBox picBoxMulti14;
        private System.Windows.Forms.PictureBox picBoxMulti13;
        /// <summary>
        /// 90×90 preview of the selected cell, drawn by DrawSelectingGrid at twice the 45×45 cell
        /// scale.
        /// </summary>
        private System.Windows.Forms.PictureBox picBoxMulti0;
        private System.Windows.Forms.GroupBox gBoxMulti1;
        private System.Windows.Forms.RadioButton rBtnMultiB;
        private System.Windows.Forms.RadioButton rBtnMultiA;
        private System.Windows.Forms.GroupBox gBoxMulti2;
        private System.Windows.Forms.RadioButton rBtnMulti3;
        private System.Windows.Forms.RadioButton rBtnMulti2;
        private System.Windows.Forms.RadioButton rBtnMulti1;
        private System.Windows.Forms.Label lblMulti1;
        private System.Windows.Forms.Label lblMulti2;
        /// <summary>
        /// Ink string box, one '0' or '1' per cell.
        /// </summary>
        private System.Windows.Forms.TextBox tBoxMulti1;
        /// <summary>
        /// Turn string box, one '1' to '3' per cell.
        /// </summary>
        private System.Windows.Forms.TextBox tBoxMulti2;
        private System.Windows.Forms.Button btnCancelMulti;
        private System.Windows.Forms.Button btnResetMulti;
        /// <summary>
        /// Its state becomes EnableMultipleDotcode and enables or disables the editing controls.
        /// </summary>
        private System.Windows.Forms.CheckBox cBoxMulti;
    }
}
