using VeltaRel.Global;

using static TDUtil.DB.DBCommon;

using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル書込みクラス
    /// </summary>
    public class TcpSyncDBWrite : TcpSyncDBWrite_Base
    {
    }
}
