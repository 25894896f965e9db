using VeltaRel.Global;
using RecCore.Global;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブルDB転送クラス
    /// </summary>
    public class TcpSyncReadManager : TcpSyncReadManager_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TcpSyncReadManager()
            : base()
        {
        }
    }
}
