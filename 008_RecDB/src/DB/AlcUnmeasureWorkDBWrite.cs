/*
 * Reuses the AlcMeasureDBWrite write logic with a ConvertAlcUnmeasureWorkWrite converter, bound to
 * the current _db_engine, in place of the inherited converter.
 */
using RecDB.Object;
using RecCore.Object;
namespace RecDB.DB
{
    /// <summary>
    /// 測定制御 測定条件 作業用トランザクションDBの書き込み用クラス
    /// </summary>
    public class AlcUnmeasureWorkDBWrite : RecDB.DB.AlcMeasureDBWrite
    {
        public AlcUnmeasureWorkDBWrite()
        {
            this._converter = new ConvertAlcUnmeasureWorkWrite()
            {
                DBEngine = _db_engine
            };
        }
    }
}
