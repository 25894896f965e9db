using VeltaRel.Global;
using static TDUtil.DB.DBCommon;

using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル検索用クラス
    /// </summary>
    public class TcpSyncDBRead : TcpSyncDBRead_Base
    {
    }
}
