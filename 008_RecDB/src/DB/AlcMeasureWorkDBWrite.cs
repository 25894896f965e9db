/*
 * Reuses the AlcMeasureDBWrite write logic for the work transaction DB by replacing its converter
 * with a ConvertAlcMeasureWorkWrite bound to the current _db_engine.
 */
using RecDB.Object;
using RecCore.Object;
namespace RecDB.DB
{
    /// <summary>
    /// 測定制御 測定条件 作業用トランザクションDBの書き込み用クラス
    /// </summary>
    public class AlcMeasureWorkDBWrite : RecDB.DB.AlcMeasureDBWrite
    {
        public AlcMeasureWorkDBWrite()
        {
            this._converter = new ConvertAlcMeasureWorkWrite()
            {
                DBEngine = _db_engine
            };
        }
    }
}
