using VeltaRel.FileIO;
using TDUtil.FileIO;
using RecFileIO.Object;
using RecCore.Object;

namespace RecFileIO.FileIO
{
	/// <summary>
	/// 日常点呼測定結果更新情報の入力処理
	/// </summary>
	public class InPutDayOfAlcMeasurementClass : InPutDayOfAlcMeasurementClass_Base
	{
	}
}
