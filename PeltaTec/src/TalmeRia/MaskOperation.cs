/*
 * Records one mask change on a page: the page index, the kind of change from Cmd, and the mask
 * before and after. Both masks are passed to the BaseMask constructor, so the record holds new
 * objects rather than the caller's references.
 */
namespace TalmeRia
{
    public class MaskOperation
    {
        #region フィールド

        #endregion

        #region コンストラクタ

        public MaskOperation(int pIndex, Cmd cmd, BaseMask oldMask, BaseMask newMask)
        {
            this.PageIndex = pIndex;
            this.Command = cmd;
            this.MaskOld = new BaseMask(oldMask);
            this.MaskNew = new BaseMask(newMask);
        }
        #endregion

        #region プロパティ

        public int PageIndex;

        public Cmd Command;

        public BaseMask MaskOld;
        public BaseMask MaskNew;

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
