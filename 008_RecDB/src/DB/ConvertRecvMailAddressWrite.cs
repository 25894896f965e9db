using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;


namespace RecDB.DB
{
    /// <summary>
    /// M_RecvMailAddressテーブルに対する書き込み系SQL処理
    /// </summary>
    class ConvertRecvMailAddressWrite : ConvertRecvMailAddressWrite_Base
    {
    }
}
