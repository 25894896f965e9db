using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// M_SendMailAddressテーブルに対する読み込み系SQL処理
    /// </summary>
    class ConvertSendMailAddressRead : ConvertSendMailAddressRead_Base
    {
    }
}
