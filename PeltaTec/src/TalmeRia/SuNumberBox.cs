/*
 * A TextBox for numeric entry that shows its value as a prefix, a formatted number and a suffix,
 * and keeps the parsed number in a separate field clamped to MinValue..MaxValue. WndProc filters
 * keystrokes and pastes against PermitChar before the base TextBox sees them; filtering is off
 * while PermitChar is null or empty. The text is parsed only when focus leaves the box:
 * SyncFromText strips the affixes, parses, clamps and rewrites the text. Enter moves focus to the
 * next control, which fires Leave and so the same sync. SetValue sets the number from code and
 * rewrites the text.
 */
using System;
using System.Windows.Forms;
        
namespace TalmeRia
{
    /// <summary>
    /// Windows フォームにて数値型を専用とした NumericUpDown に似たテキストボックス<p></p>
    /// 特徴としては表示書式が指定できる点
    /// </summary>
    internal class SuNumberBox : TextBox
    {
        /// <summary>
        /// ValueChanged イベントのイベントデリゲート
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// ValueChanged イベントを発生させる
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // Raised only after a successful parse in SyncFromText, including when the number was
            // clamped; SetValue and the fallback to MinValue raise nothing.
            if (null != ValueChanged) {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 入力可能な最大値<p></p>
        /// WinFormテキストボックスの入力可能文字数最大値はこれと関係ありません！
        /// </summary>
        public double MaxValue {
            get { return m_maxValue; }
            // Changing a bound does not reclamp the current Value or text; it takes effect at the
            // next SyncFromText or SetValue call.
            set { m_maxValue = value; }
        }

        /// <summary>
        /// 入力可能な最小値<p></p>
        /// WinFormテキストボックスの入力可能文字数最大値はこれと関係ありません！
        /// </summary>
        public double MinValue {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// 現在の値
        /// </summary>
        public double Value {
            get { return m_value; }
        }

        /// <summary>
        /// 値の前に表示する文字列
        /// </summary>
        public string PreStr {
            get 
            {
                return m_preStr; 
            }
            set
            {
                if (null == value) {
                    this.m_preStr = "";
                }
                else
                {
                    m_preStr = value;
                    // A non-empty prefix gets one trailing space, so "¥" is stored as "¥ ";
                    // SyncFromText must then find "¥ " at the start of the text to strip it.
                    if ( this.m_preStr.Length > 0 ) 
                        this.m_preStr += " ";
                }
            }
        }

        /// <summary>
        /// 値の後に表示する文字列
        /// </summary>
        public string AfterStr {
            get
            {
                return m_afterStr;
            }
            set
            {
                if (null == value)
                {
                    this.m_afterStr = "";
                }
                else
                {
                    m_afterStr = value;
                    // A non-empty suffix gets one leading space, so "kg" becomes " kg", and the
                    // text must end with exactly that for stripping to work.
                    if ( this.m_afterStr.Length > 0 )
                        this.m_afterStr = " " + this.m_afterStr;
                }
            }
        }

        /// <summary>
        /// 表示の書式
        /// </summary>
        public string Format
        {
            get
            {
                return m_format;
            }
            set
            {
                if (null == value)
                {
                    this.m_format = "";
                }
                else
                {
                    // Used as a composite format with the value as argument 0, e.g. "{0:N1}"; an
                    // empty format produces no number text at all.
                    m_format = value;
                }
            }
        }

        /// <summary>
        /// 入力を受け付ける文字（これ以外はスルー）
        /// </summary>
        public char[] PermitChar
        {
            get
            {
                return m_permitChars;
            }
            set
            {
                // The array is kept by reference; null or empty turns off all key and paste
                // filtering in WndProc.
                m_permitChars = value;
            }
        }

        /// <summary>
        /// コンストラクタ1
        /// </summary>
        public SuNumberBox()
        {
            Init();
        }

        /// <summary>
        /// WndProcのオーバーライドで入力可能文字以外通さないようにする<p></p>
        /// WinFormのTextBoxを継承しているため、通常の文字は打てません<p></p>
        /// InPutLimitString ＝ "0123456789-.,"; なら通常の文字の入力をカット
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0102: //WM_CHAR
                    if (null != this.PermitChar && 0 < this.PermitChar.Length)
                    {
                        // WParam carries the character code; OnChar marks disallowed characters as
                        // handled, and returning here keeps the base TextBox from inserting them.
                        KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());
                        OnChar(e);
                        if (e.Handled)
                            return;
                    }
                   break;
                case 0x0302: //WM_PASTE
                    if (null != this.PermitChar && 0 < this.PermitChar.Length)
                    {
                        // While filtering is on, every paste is swallowed; OnPaste inserts the
                        // filtered clipboard text itself, or nothing when the clipboard holds no
                        // text.
                        OnPaste(new EventArgs());
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 入力を禁止している文字の入力を無視する（KeyPressイベントをハンドリングして無視）
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChar(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass even when they are not listed in
            // PermitChar, so deleting still works.
            if (Char.IsControl(e.KeyChar)) return;
            if (!HasPermitChars(e.KeyChar, this.PermitChar))
            {   // 含んでない文字が来たら
                e.Handled = true;                   // ここでトラップして無視
            }
        }

        /// <summary>
        /// ペーストされた時に入力が許可された文字だけをペーストする
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPaste(EventArgs e)
        {
            IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
            object data = (null != dataObject) ? dataObject.GetData(System.Windows.Forms.DataFormats.Text) : null;
            string str = (null != data) ? data.ToString() : null;
            if (null != str)
            {
                // Replaces the selection, or inserts at the caret, with only the permitted
                // characters: "12a,3" with permits "0123456789" becomes "123".
                this.SelectedText = GetPermitedString(str, this.m_permitChars);
            }
        }

        /// <summary>
        /// 指定した文字が入力を受け付ける文字に含まれているか true:はい false:いいえ
        /// </summary>
        /// <param name="chTarget">入力された文字</param>
        /// <param name="chPermits">PermitCharプロパティの要素数分だけ参照された文字を含む</param>
        /// <returns></returns>
        private static bool HasPermitChars(char chTarget, char[] chPermits)
        {
            foreach (char c in chPermits) {
                if (chTarget == c) return true;
            }
            return false;
        }

        /// <summary>
        /// 列挙された中から入力が許可された文字列だけを返す
        /// </summary>
        /// <param name="stTarget">参照される文字</param>
        /// <param name="chPermits">参照する文字</param>
        /// <returns>入力を受け付けた文字</returns>
        private static string GetPermitedString(string stTarget, char[] chPermits)
        {
            string ret = string.Empty;
            foreach (char c in stTarget) {
                if (HasPermitChars(c, chPermits)) {
                    ret = ret + c;
                }
            }
            return ret;
        }

        /// <summary>
        /// フォーカスが無くなったら、入力の正しさを確認して内部_Valueを更新し、書き戻す<p></p>
        /// もしも書式に適合しない数字だったらminValueを書き戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuNumberBox_Leave(object sender, EventArgs e)
        {
            SyncFromText();
        }

        /// <summary>
        /// Enterだけをキャンセルしてタブキー押下と同じ挙動にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuNumberBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;                                               // とにかくイベント終了
                // Moving focus along the tab order fires Leave on this box, and so SyncFromText,
                // before the next control gets focus.
                Control next = this.Parent.GetNextControl(this, true);          // 次要素取得
                if (next != null) {
                    next.Focus();                                               // 次要素にフォーカスを当てる
                }
            }
        }

        /// <summary>
        /// キーを離した時の処理（何もしない）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuNumberBox_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // Leave and KeyDown are wired to this instance's own handlers. The affix fields stay
            // null until PreStr or AfterStr is set, and string concatenation treats null as empty.
            this.Leave += new EventHandler(SuNumberBox_Leave);
            this.KeyDown += new KeyEventHandler(SuNumberBox_KeyDown);

            m_value = 0;
            m_format = "{0}";
            m_maxValue = System.Double.MaxValue;
            // With these defaults nothing is clamped, and a failed parse writes Double.MinValue
            // into the box.
            m_minValue = System.Double.MinValue;
        }

        /// <summary>
        /// テキストボックスの内容を、適合書式文字列なら適合値に、適合しないならm_minValueに書き換える
        /// </summary>
        private void SyncFromText()
        {
            try {
                string str = this.Text;
                // Example: with PreStr "¥ " and AfterStr " kg", the text "¥ 1500 kg" strips to
                // "1500". If the user deleted the space after ¥, the prefix is not found, Parse
                // fails and the catch branch runs.
                if (!string.IsNullOrEmpty(m_preStr) && str.StartsWith(m_preStr, StringComparison.Ordinal))
                    str = str.Substring(m_preStr.Length);
                if (!string.IsNullOrEmpty(m_afterStr) && str.EndsWith(m_afterStr, StringComparison.Ordinal))
                    str = str.Substring(0, str.Length - m_afterStr.Length);
                // Double.Parse uses the current culture and accepts grouping separators, so text
                // written earlier with a format like "{0:N1}" (e.g. "1,000.0") reads back as 1000.
                double d = System.Double.Parse(str);
                if (d < m_minValue) 
                {
                    d = m_minValue;
                }
                else if( d > m_maxValue)
                {
                    // Example: MinValue 0, MaxValue 1000 and input "1500" give Value 1000; with
                    // Format "{0:N1}" and the affixes above, the text becomes "¥ 1,000.0 kg" under
                    // a culture that groups digits with commas.
                    d = m_maxValue;
                }
                m_value = d;
                this.Text = m_preStr + string.Format(m_format, m_value) + m_afterStr;
                OnValueChanged(new EventArgs());
            }
            catch //正しくないときは、m_minValueをセットしておく
            {
                // Empty text, stray characters or a missing affix all end up here and reset Value
                // to MinValue.
                m_value = m_minValue;
                this.Text = m_preStr + string.Format(m_format, m_value) + m_afterStr;
            }
        }

        private double m_value;
        private double m_maxValue;
        private double m_minValue;
        private char[] m_permitChars;
        private string m_format;
        private string m_preStr;
        private string m_afterStr;

        /// <summary>
        /// 初期値を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(double value)
        {
            // Checks the upper bound first, the reverse order of SyncFromText; both give the same
            // result whenever MinValue <= MaxValue.
            if (value > m_maxValue) {
                m_value = m_maxValue;
            }
            else if (value < m_minValue) {
                m_value = m_minValue;
            }
            else {
                m_value = value;
            }
            // Builds the text the same way as SyncFromText, so a later Leave parses it back to the
            // same value as long as Format yields text that Double.Parse accepts.
            this.Text = m_preStr + string.Format(m_format, m_value) + m_afterStr;
        }
    }
}
