/*
 * Records mask and rough operations in order. Both kinds go into one unkeyed ExCollection;
 * m_current moves up by one on each Add and down on Remove, and after every change the undo and
 * redo flags are recomputed from m_current and the history length. Clear empties the history and
 * sets m_current to -1.
 */
namespace TalmeRia
{
    public class OperationManager
    {
        #region フィールド
        private ExCollection m_history;
        private bool m_isUndo;
        private bool m_isRedo;
        /// <summary>
        /// Position counter; the constructor starts it at 0 and Clear at -1.
        /// </summary>
        private int m_current;
        #endregion

        #region コンストラクタ

        public OperationManager()
        {
            m_history = new ExCollection();
            m_isUndo = false;
            m_isRedo = false;
            m_current = 0;
        }
        #endregion

        #region プロパティ


        #endregion

        #region メソッド

        public void Dispose()
        {
        }

        /// <summary>
        /// UNDO操作可能かを判定し、Undo用のフラグをセットする
        /// </summary>
        private void SetUndoFlg()
        {
            // Undo is possible whenever m_current is 0 or more; after Clear it is -1, so undo
            // turns off.
            if (m_current < 0) {
                m_isUndo = false;
            }
            else {
                m_isUndo = true;
            }
        }

        /// <summary>
        /// REDO操作可能かを判定し、Redo用のフラグをセットする
        /// </summary>
        private void SetRedoFlg()
        {
            // Redo is possible only while m_current sits before the last entry; with 3 entries,
            // m_current 1 allows redo and 2 does not.
            if (m_current >= (m_history.Count - 1)) {
                m_isRedo = false;
            }
            else {
                m_isRedo = true;
            }
        }
        
        /// <summary>
        /// MASK操作を戻す
        /// </summary>
        public void Undo()
        {
            
        }

        /// <summary>
        /// 取り消したMASK操作を戻す
        /// </summary>
        public void Redo()
        {
        }

        /// <summary>
        /// MASK操作を追加する
        /// </summary>
        /// <param name="maskOp"></param>
        public void Add(MaskOperation maskOp)
        {
            // Stored with an empty key, so entries are reached by position only.
            m_history.Add(maskOp);
            m_current++;
            SetRedoFlg();
            SetUndoFlg();
        }

        /// <summary>
        /// ラフ操作を追加する
        /// </summary>
        /// <param name="roughOp"></param>
        public void Add(RoughOperation roughOp)
        {
            m_history.Add(roughOp);
            m_current++;
            SetRedoFlg();
            SetUndoFlg();
        }
        
        /// <summary>
        /// 操作履歴を削除する
        /// </summary>
        public void Remove()
        {
            // Drops the newest entry by position, through the int overload of ExCollection.Remove,
            // whatever m_current is.
            m_history.Remove(m_history.Count - 1);
            m_current--;
            SetRedoFlg();
            SetUndoFlg();
        }

        public void Clear()
        {
            m_history.Clear();
            m_current = -1;
            SetUndoFlg();
            SetRedoFlg();
        }

        #endregion
    }
}
