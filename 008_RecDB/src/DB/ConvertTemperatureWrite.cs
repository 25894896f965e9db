using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecCore.Global;
using VeltaRel.FileIO;
using VeltaRel.Global;
using static VeltaRel.Global.TDUtilGlobalConstClass;

namespace RecDB.DB {
    /// <summary>
    /// 温度計測データ書込用SQL文生成クラス
    /// </summary>
    /// <remarks>
    /// 温度計測データを書込むことができるSQL文を生成を行うクラスです。
    /// </remarks>
    public class ConvertTemperatureWrite : ConvertTemperatureWrite_Base {        
        #region 定数

        #endregion

        #region 構築・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertTemperatureWrite(DBEngineType DBEngine)
            : base(DBEngine) {
        }
        #endregion

        #region メソッド
        
        #endregion

        #region プロテクト・プライベート
        
        #endregion
    }
}
