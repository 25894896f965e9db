using System.Data.Odbc;
using VeltaRel.Global;
using TDUtil.DB;
using RecDB.Object;
using RecDB.DB;
using TDUtil;
using RecCore.Object;

namespace RecDB.DB
{
    /// <summary>
    /// RecMasterDB + WriteはここのString型バージョン
    /// </summary>
    public class MasterDBWrite : MasterDBWrite_Base
    {
    }
}
