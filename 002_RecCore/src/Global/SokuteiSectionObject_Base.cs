using System;

namespace RecCore.Global
{
    /// <summary>
    /// 『速報測定結果を待つだけので時間 / ドライバー用QRコードロック時間 / デバッグ強制計測ライフタイム 』
    /// を表すクラスの元クラス。
    /// </summary>
    public class SokuteiSectionObject_Base
    {
        /// <summary>
        /// Value is in seconds and one value serves all three timeouts; for example, 60 means one
        /// minute.
        /// </summary>
        protected Int32 _SokuteiTimeOut = 60;
        /// <summary>
        /// 速報測定結果を待つため時間 / ドライバー用QRコードロック時間 / 強制計測ライフタイム - 時間(単位：秒)
        /// </summary>
        public virtual Int32 SokuteiTimeOut
        {
            get { return _SokuteiTimeOut; }
            set { _SokuteiTimeOut = value; }
        }
    }
}
