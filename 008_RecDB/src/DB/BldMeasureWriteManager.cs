using VeltaRel.Global;
using VeltaRel.FileIO;

using static TDUtil.DB.DBCommon;
using RecDB.DB;

using RecCore;
using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 測定結果書込DB処理管理ｸﾗｽ
    /// </summary>
    public class BldMeasureWriteManager : BldMeasureWriteManager_Base
    {
    }
}
