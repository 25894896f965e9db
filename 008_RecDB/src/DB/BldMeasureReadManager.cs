using VeltaRel.Global;
using VeltaRel.Global.Log;
using VeltaRel.FileIO;

using RecDB.DB;

using RecCore.Global;
using RecCore.Resources;
using RecCore.Object;

using TDUtil;
using TDUtil.DB.DBCommon;


namespace RecDB.DB
{
    /// <summary>
    /// 測定結果読込DB処理管理ｸﾗｽ
    /// </summary>
    public class BldMeasureReadManager : BldMeasureReadManager_Base
    {
    }
}
