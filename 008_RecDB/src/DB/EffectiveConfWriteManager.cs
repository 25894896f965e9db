using RecCore.Global;
using RecCore.Object;
using VeltaRel.Global;
using static TDUtil.DB.DBCommon;
using RecDB.Object;

namespace RecDB.DB {
    /// <summary>
	/// 最新分析流体データベース登録・更新処理管理クラス（一般設定用）
	/// </summary>
	public class EffectiveConfWriteManager : EffectiveConfWriteManager_Base {
        #region 構築・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectiveConfWriteManager() { }
        #endregion
    }
}
