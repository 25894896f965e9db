using VeltaRel.Global;
using RecCore.Global;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブルDB書込みクラス
    /// </summary>
    public class TcpSyncWriteManager : TcpSyncWriteManager_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TcpSyncWriteManager()
            : base()
        {
        }
    }
}
