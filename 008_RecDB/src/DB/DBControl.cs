/*
 * Adds nothing to DBControl_Base; all database behaviour comes from the base class.
 */
using VeltaRel.Global;

using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// DB操作を行うクラス。このクラスからbaseクラスの方法を変更して、処理を変更できます。
    /// </summary>
    public class DBControl : DBControl_Base
    {
        public DBControl() : base()
        {
        }
    }
}
