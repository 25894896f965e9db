using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// Summary description for ConvertSyncControlRead.
    /// </summary>
    internal class ConvertSyncControlRead : ConvertSyncControlRead_Base
    {
        #region Constructors
        /// <summary>
        /// Adds no behaviour of its own; all conversion logic is inherited from
        /// ConvertSyncControlRead_Base.
        /// </summary>
        public ConvertSyncControlRead()
        {
        }
        #endregion
    }
}
