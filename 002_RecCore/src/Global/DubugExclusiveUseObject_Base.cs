/*
 * Groups debug-mode-only switches: stopping the screen on a failed DB read, a popup on DB errors,
 * and sending logs for unexplained BLD errors and for WMP quick-result fetch errors. Each is a
 * plain boolean behind a virtual get/set property with no checks, and none of them reads another
 * flag.
 */
namespace RecCore.Global
{
    /// <summary>
    /// デバッグモード専用項目設定値のクラスの元クラス。
    /// </summary>
    public class DubugExclusiveUseObject_Base
    {

        #region "■■■■■■■■■■ デバッグモード専用項目設定 ■■■■■■■■■■"

        /// <summary>
        /// DB読込みに失敗した際の画面停止を利用する / しない。
        /// </summary>
        protected bool _isDBExceptionTrigger = false;
        public virtual bool isDBExceptionTrigger
        {
            get { return _isDBExceptionTrigger; }
            set { _isDBExceptionTrigger = value; }
        }
        /// <summary>
        /// DBエラー時ポップアップ表示をする / しない。
        /// </summary>
        protected bool _isDBSQLError;
        public virtual bool isDBSQLError
        {
            get { return _isDBSQLError; }
            set { _isDBSQLError = value; }
        }
        /// <summary>
        /// 原因不明なBLDエラーのログを送信する / しない。
        /// </summary>
        protected bool _isBldError = false;
        public virtual bool IsBldError
        {
            get { return _isBldError; }
            set { _isBldError = value; }
        }
        /// <summary>
        /// WMPに登録している速報データ取得エラーのログを送信する / しない。
        /// </summary>
        protected bool _isWmpError = false;
        public virtual bool IsWmpError
        {
            get { return _isWmpError; }
            set { _isWmpError = value; }
        }
        #endregion "■■■■■■■■■■ デバッグモード専用項目設定 ■■■■■■■■■■ "
    }
}
