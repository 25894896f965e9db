using static TDUtil.DB.DBCommon;

using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル検索用クラス
    /// </summary>
    public class SyncMasterDBRead : SyncMasterDBRead_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataFolder"></param>
        public SyncMasterDBRead(string dataFolder)
            : base(dataFolder)
        {
        }
    }
}
