using VeltaRel.Global;
using VeltaRel.FileIO;
using static VeltaRel.Global.TDUtilGlobalConstClass;
using static TDUtil.DB.DBCommon;
using RecCore.Object;

namespace RecDB.DB
{
	/// <summary>
	/// 最新分析流体DB読込用（一般設定）
	/// </summary>
	public class EffectiveConfDBRead : EffectiveConfDBRead_Base
	{
		
		#region メンバシリアル
		#endregion
		
		#region イベント

		#endregion

		#region メンバ変数
		#endregion
		
		#region 構築・破棄
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EffectiveConfDBRead()
		{
		}
		#endregion

		#region メソッド
		#endregion
	}
}
