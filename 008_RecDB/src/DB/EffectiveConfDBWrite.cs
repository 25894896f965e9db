using VeltaRel.Global;

using TDUtil.DB.DBCommon;
using TDUtil.DB.RPCommon.LogicalName;

using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 適正給与テーブル書込みクラス
    /// </summary>
    public class EffectiveConfDBWrite : EffectiveConfDBWrite_Base
    {
    }
}
