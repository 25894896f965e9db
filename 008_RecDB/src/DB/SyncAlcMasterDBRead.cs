/*
 * Concrete synchronisation master reader that adds nothing to SyncAlcMasterDBRead_Base and only
 * passes the folder path through.
 */
namespace RecDB.DB
{
    public class SyncAlcMasterDBRead : SyncAlcMasterDBRead_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataFolder">マスタファイルフォルダパス</param>
        public SyncAlcMasterDBRead( string dataFolder )
            : base( dataFolder )
        {

        }
    }
}
