using VeltaRel.Global;

using static TDUtil.DB.DBCommon;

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
