/*
 * Reuses ConvertAlcMeasureRead for two work tables by changing only the table name.
 */
namespace RecDB.DB
{
    /// <summary>
    /// データベース読込クラス(測定済み作業用テーブル)
    /// </summary>
    public class ConvertAlcMeasureWorkRead : ConvertAlcMeasureRead
    {
        /// <summary>
        /// The base constructor runs first, so this assignment replaces whatever table name it set.
        /// </summary>
        public ConvertAlcMeasureWorkRead()
        {
            // テーブル名を入力する
            _tableName = "T_AlcMeasureWork";
        }
    }

    /// <summary>
    /// データベース読込クラス(未測定作業用テーブル)
    /// </summary>
    public class ConvertAlcUnmeasureWorkRead : ConvertAlcMeasureWorkRead
    {
        /// <summary>
        /// Runs after ConvertAlcMeasureWorkRead's constructor has set T_AlcMeasureWork, so the
        /// final name is T_AlcUnmeasureWork.
        /// </summary>
        public ConvertAlcUnmeasureWorkRead()
        {
            // テーブル名を入力する
            _tableName = "T_AlcUnmeasureWork";
        }
    }
}
