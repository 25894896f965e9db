using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;
using RecCore.Global;

namespace RecDB.DB
{
    /// <summary>
    /// M_Memberテーブルに対する書き込み系SQL処理
    /// </summary>
    class ConvertMemberWrite : ConvertMemberWrite_Base
    {
    }
}
