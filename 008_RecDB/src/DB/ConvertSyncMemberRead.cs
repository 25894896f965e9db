namespace RecDB.DB
{
    /// <summary>
    /// Summary description for ConvertSyncMemberRead.
    /// </summary>
    public class ConvertSyncMemberRead : ConvertSyncMemberRead_Base
    {
        #region constructors

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ConvertSyncMemberRead()
        {
        }
        #endregion
    }
}
