/*
 * Reuses the AlcMeasureDBRead read logic with a ConvertAlcUnmeasureWorkRead converter, bound to
 * the current _db_engine, in place of the inherited converter.
 */
using RecDB.Object;
using RecCore.Object;
namespace RecDB.DB
{
    /// <summary>
    /// 測定制御 測定条件 作業用トランザクションDBの取得用クラス
    /// </summary>
    public class AlcUnmeasureWorkDBRead : RecDB.DB.AlcMeasureDBRead
    {
        public AlcUnmeasureWorkDBRead()
        {
            this._converter = new ConvertAlcUnmeasureWorkRead()
            {
                DBEngine = _db_engine
            };
        }
    }
}
