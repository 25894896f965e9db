/*
 * Reuses the AlcMeasureDBRead read logic for the work transaction DB by replacing its converter
 * with a ConvertAlcMeasureWorkRead bound to the current _db_engine.
 */
using RecDB.Object;
using RecCore.Object;
namespace RecDB.DB
{
    /// <summary>
    /// 測定制御 測定条件 作業用トランザクションDBの取得用クラス
    /// </summary>
    public class AlcMeasureWorkDBRead : RecDB.DB.AlcMeasureDBRead
    {
        public AlcMeasureWorkDBRead()
        {
            this._converter = new ConvertAlcMeasureWorkRead()
            {
                DBEngine = _db_engine
            };
        }
    }
}
