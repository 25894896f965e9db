using VeltaRel.Global;

using TDUtil.DB.DBCommon;
using TDUtil.DB.RPCommon.LogicalName;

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
