/*
 * Inherits the licence sync reader from its base without adding members.
 */
namespace RecDB.DB {
    /// <summary>
    /// 免許Sync情報クラス(Read)
    /// </summary>
    internal class ConvertSyncLicenceRead : ConvertSyncLicenceRead_Base {
        public ConvertSyncLicenceRead() {
        }
    }
}
