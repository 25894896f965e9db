/*
 * Holds the settings for a customer-specific IC card reader and a forced special-time display,
 * each with a use flag and a COM port. The two use-flag getters return the stored value only while
 * GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria is on, and false
 * otherwise, without changing the field. The COM port properties are not gated.
 */
using System;

namespace RecCore.Global
{
    /// <summary>
    /// 特定顧客仕様関連設定値を表すクラスの元クラス。
    /// </summary>
    public class RelatedBranoViaSectionObject_Base
    {

        #region ■■■■■■■■■■ スペシャルOP「特定顧客仕様」 ■■■■■■■■■■

        /// <summary>
        /// ICカード読込みの利用／未利用フラグ(特定顧客仕様専用)
        /// </summary>
        protected bool _isUseICcardOnlyElnoria = false;
        public virtual bool isUseICcardOnlyElnoria
        {
            get
            {
                // For example, a stored true reads as false while the option is off, and reads as
                // true again once the option is switched back on, with no new set.
                if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
                    return _isUseICcardOnlyElnoria;
                else
                    return false;
            }
            set { _isUseICcardOnlyElnoria = value; }
        }
        /// <summary>
        /// ICカード読込み時のCOMポート番号(特定顧客仕様専用)
        /// </summary>
        protected Int16 _iCcardOnlyElnoriaCOMport;
        public virtual Int16 iCcardOnlyElnoriaCOMport
        {
            get { return _iCcardOnlyElnoriaCOMport; }
            set { _iCcardOnlyElnoriaCOMport = value; }
        }

        /// <summary>
        /// 「特別時刻強制表示」利用時の、接続COMポートの選択(特定顧客仕様専用)
        /// </summary>
        protected Int16 _specialDisplayOnlyElnoriaCOMport;
        public virtual Int16 specialDisplayOnlyElnoriaCOMport
        {
            get { return _specialDisplayOnlyElnoriaCOMport; }
            set { _specialDisplayOnlyElnoriaCOMport = value; }
        }

        /// <summary>
        /// 「特別時刻強制表示」を利用するか(特定顧客仕様専用)
        /// </summary>
        protected bool _isUseSpecialDisplayOnlyElnoria;
        public virtual bool isUseSpecialDisplayOnlyElnoria
        {
            get
            {
                if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria)
                    return _isUseSpecialDisplayOnlyElnoria;
                else
                    return false;
            }
            set { _isUseSpecialDisplayOnlyElnoria = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「特定顧客仕様」 ■■■■■■■■■■

    }
}
