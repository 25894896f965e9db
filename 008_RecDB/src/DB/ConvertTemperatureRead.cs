using RecCore.Common;
using RecCore.Global;
using RecCore.Object;
using VeltaRel.FileIO;
using TDUtil.DB;
using static RecDB.Common.DBConst;
using TDUtil.Common;

namespace RecDB.DB
{
    /// <summary>
    /// 温度テーブルSQL変換Class
    /// </summary>
    public class ConvertTemperatureRead : ConvertTemperatureRead_Base
    {
        #region // コンストラクタ
        /// <summary>
        /// NC化用コンストラクタ
        /// </summary>
        /// <param name="DBEngine">Jetエンジン指定</param>
        public ConvertTemperatureRead(DBCommon.DBEngineType DBEngine) : base(DBEngine)
        {
        }
        #endregion
    }
}
