//*******************************************
// データベースクラス
//*******************************************
namespace RecDB.DB
{
    /// <summary>
    /// 血圧計測データのSQL変換(Write)クラス
    /// </summary>
    public class ConvertBldMeasureWrite : ConvertBldMeasureWrite_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertBldMeasureWrite()
        {
        }
    }
}
