using RecCore.Object;
using TDUtil.DB;

namespace RecDB.DB
{
	/// <summary>
	/// グループのライトコンバータクラスです。
	/// </summary>
	public class ConvertGroupWrite : ConvertGroupWrite_Base
	{
		/// <summary>
		/// クラス初期化
		/// </summary>
		public ConvertGroupWrite()
		{
		}
	}
}
