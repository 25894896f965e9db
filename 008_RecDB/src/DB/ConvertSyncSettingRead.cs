#region 利用ライブラリ

using TDUtil.DB;
#endregion

namespace RecDB.DB
{
    /// <summary>
    /// 同期情報オブジェクトからＳＱＬ文作成を行います。
    /// </summary>
    public class ConvertSyncSettingRead : ConvertSyncSettingRead_Base
    {
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertSyncSettingRead() : base()
        {
        }
        #endregion

    }
}
