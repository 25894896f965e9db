using RecCore.Global;
using RecCore.Object;
using VeltaRel.Global;
using static TDUtil.DB.DBCommon;
using RecDB.Object;

namespace RecDB.DB {
    /// <summary>
	/// 最新分析流体管理読込クラス(一般設定用)
	/// </summary>
	public class EffectiveConfReadManager : EffectiveConfReadManager_Base {
        #region 構築・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectiveConfReadManager() { }
        #endregion
    }
}
