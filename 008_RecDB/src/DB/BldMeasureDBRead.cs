/*
 * Concrete blood measurement reader; all of its behavior comes unchanged from
 * BldMeasureDBRead_Base.
 */
using RecCore.Object;
using RecDB.Object;
namespace RecDB.DB
{
    /// <summary>血液測定結果のDB取得用クラス</summary>
    public class BldMeasureDBRead : BldMeasureDBRead_Base
    {
        public BldMeasureDBRead()
            : base() { }
    }
}
