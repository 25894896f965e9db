/*
 * Holds one boolean, off by default, that says whether measurement result IDs are renumbered; the
 * property only stores and returns it.
 */
namespace RecCore.Global
{
    /// <summary>
    /// 『測定結果IDの振り直しを利用するか』を表すクラスの元クラス。
    /// </summary>
    public class DeleteTestIDSectionObject_Base
    {
        protected bool _DeleteTestID = false;
        /// <summary>
        /// 測定結果IDの振り直しを利用する/しない
        /// </summary>
        public virtual bool DeleteTestID
        {
            get { return _DeleteTestID; }
            set { _DeleteTestID = value; }
        }
    }
}
