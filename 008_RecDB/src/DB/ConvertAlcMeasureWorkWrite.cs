using TDUtil;
using static TDUtil.DB.DBCommon;
using RecDB.DB;

using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// データベース登録クラス
    /// </summary>
    public class ConvertAlcMeasureWorkWrite : ConvertAlcMeasureWrite
    {
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertAlcMeasureWorkWrite()
        {
            // テーブル名を入力する
            _tableName = "T_AlcMeasureWork";
        }
        #endregion
    }

    /// <summary>
    /// データベース登録クラス
    /// </summary>
    public class ConvertAlcUnmeasureWorkWrite : ConvertAlcMeasureWrite
    {
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertAlcUnmeasureWorkWrite()
        {
            // テーブル名を入力する
            _tableName = "T_AlcUnmeasureWork";
        }
        #endregion
    }
}
