/*
 * Holds the page index of one operation for OperationManager's history; Command starts at NONE
 * until a caller assigns it.
 */
namespace TalmeRia
{
    public class RoughOperation
    {
        #region フィールド

        #endregion

        #region コンストラクタ

        public RoughOperation(int pIndex)
        {
            this.PageIndex = pIndex;
            Command = Cmd.NONE;
        }
        #endregion

        #region プロパティ

        public int PageIndex;
        public Cmd Command;
        #endregion

        /// <summary>
        /// 操作コマンド
        /// </summary>
        public enum Cmd
        {
            NONE,
            ADD,
            EDIT,
            DEL
        }

    }
}
