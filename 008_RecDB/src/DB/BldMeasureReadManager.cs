using VeltaRel.Global;
using VeltaRel.FileIO;

using RecDB.DB;

using RecCore.Global;
using RecCore.Object;

using TDUtil;
using static TDUtil.DB.DBCommon;


namespace RecDB.DB
{
    /// <summary>
    /// 測定結果読込DB処理管理ｸﾗｽ
    /// </summary>
    public class BldMeasureReadManager : BldMeasureReadManager_Base
    {
    }
}
