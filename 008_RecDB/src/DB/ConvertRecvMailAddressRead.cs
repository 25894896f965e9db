using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// M_RecvMailAddressテーブルに対する読み込み系SQL処理
    /// </summary>
    class ConvertRecvMailAddressRead : ConvertRecvMailAddressRead_Base
    {
    }
}
