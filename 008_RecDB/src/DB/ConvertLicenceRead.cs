using RecCore.Object;

namespace RecDB.DB
{
	/// <summary>
	/// 免許情報のリードコンバータクラスです。
	/// </summary>
	internal class ConvertLicenceRead : ConvertLicenceRead_Base
	{
		/// <summary>
		/// クラス初期化
		/// </summary>
		public ConvertLicenceRead()
		{
		}
	}
}
