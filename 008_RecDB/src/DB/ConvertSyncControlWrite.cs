#region 利用ライブラリ

using TDUtil.DB;
#endregion

namespace RecDB.DB
{
    /// <summary>
    /// 同期管理テーブルを書き込むためのＳＱＬ文を作成します。
    /// </summary>
    public class ConvertSyncControlWrite : ConvertSyncControlWrite_Base
    {
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertSyncControlWrite()
            : base()
        {
        }
        #endregion
    }
}
