using RecCore.Object;
using TDUtil.DB;

namespace RecDB.DB
{
	/// <summary>
	/// アルコール測定データのライトコンバータクラスです。
	/// </summary>
	public class ConvertAlcMeasureWrite : ConvertAlcMeasureWrite_Base
	{
		/// <summary>
		/// クラス初期化
		/// </summary>
		public ConvertAlcMeasureWrite()
		{
		}
	}
}
