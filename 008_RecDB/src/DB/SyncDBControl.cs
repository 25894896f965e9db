namespace RecDB.DB
{
    /// <summary>
    /// Concrete control type; the parameterless constructor leaves the data folder unset until
    /// FolderSet or DataFolder assigns it.
    /// </summary>
    public class SyncDBControl : SyncDBControl_Base
    {
        /// <summary>
        /// コンストラクタ
        /// 通常
        /// </summary>
        public SyncDBControl() : base() { }

        /// <summary>
        /// コンストラクタ
        /// DB操作を行うファイルパスを指定する場合
        /// </summary>
        /// <param name="dataFolder">マスタファイルフォルダ</param>
        public SyncDBControl(string dataFolder) : base(dataFolder) { }
    }
}
