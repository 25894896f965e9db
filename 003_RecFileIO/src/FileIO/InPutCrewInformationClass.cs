using RecCore.Object;

namespace RecFileIO.FileIO
{
	/// <summary>
	/// 乗務員情報更新情報の入力処理を行います。
	/// </summary>
	public class InPutCrewInformationClass : InPutCrewInformationClass_Base
	{
	}
}
