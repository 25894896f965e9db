using RecCore.Object;
using RecCore.DAO;
using TDUtilLang.Language;
using AlcRecLang.Language;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 社員CSV出力クラス
    /// </summary>
    public class OutPutCrewInformationCsvClass : OutPutCrewInformationCsvClass_Base
    {
    }
}
