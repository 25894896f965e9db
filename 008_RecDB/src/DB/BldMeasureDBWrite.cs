/*
 * Concrete blood measurement writer; all of its behavior comes unchanged from
 * BldMeasureDBWrite_Base.
 */
using RecCore.Object;
using RecDB.Object;
namespace RecDB.DB
{
    /// <summary>血液測定結果のDB書き込み用クラス</summary>
    public class BldMeasureDBWrite : BldMeasureDBWrite_Base
    {
        public BldMeasureDBWrite()
            : base() { }
    }
}
