/*
 * Adds nothing to AlcMeasureReadManager_Base; the empty constructor only exposes the base behavior
 * under this name.
 */
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>テスト用機能、UTにおけるDB操作ファサード</summary>
    public class AlcMeasureReadManager : AlcMeasureReadManager_Base
    {
        public AlcMeasureReadManager()
        {
        }
    }
}
