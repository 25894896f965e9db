using RecCore.Object;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 社員CSV出力クラス
    /// </summary>
    public class OutPutCrewInformationCsvClass : OutPutCrewInformationCsvClass_Base
    {
    }
}
