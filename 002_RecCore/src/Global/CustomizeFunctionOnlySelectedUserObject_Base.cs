/*
 * Stores on/off switches for customer-specific special options. Each is a boolean field that
 * defaults to false, behind a virtual get/set property, and none checks another, so the order in
 * which they are set does not matter. Properties with the Elnoria, Ixsazo and MobileLink names are
 * read through GlobalData.Setting.CustomizeFunctionOnlySelectedUser by the link and IC card
 * settings. Those getters return false, or store false, while the switch they depend on is off.
 */
namespace RecCore.Global
{
    public class CustomizeFunctionOnlySelectedUserObject_Base
    {
        #region  ■■■■■■■■■■ スペシャルOP「特定顧客仕様」 ■■■■■■■■■■

        protected bool _isUseFunctionOnlyElnoria = false;
        /// <summary>
        /// 「特定顧客仕様対応」を行うかを参照／設定します（ オプション情報でも同じパラメータがあるので、利用時はこっちを参照してください ）
        /// </summary>
        public virtual bool isUseFunctionOnlyElnoria
        {
            get { return _isUseFunctionOnlyElnoria; }
            set { _isUseFunctionOnlyElnoria = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「特定顧客仕様」 ■■■■■■■■■■


        #region  ■■■■■■■■■■ スペシャルOP「特定顧客仕様（FTP連携）」 ■■■■■■■■■■
        /// <summary>
        /// スペシャルOP「特定顧客仕様（FTP連携）」
        /// </summary>
        protected bool _isUseFunctionOnlyIxsazo = false;
        /// <summary>
        /// Together with the activation's isDrarizaCustomize flag, this switch gates the FTP link
        /// getter. It is also one of three switches the member-master timing getters check before
        /// clearing their stored values.
        /// </summary>
        public virtual bool isUseFunctionOnlyIxsazo
        {
            get { return _isUseFunctionOnlyIxsazo; }
            set { _isUseFunctionOnlyIxsazo = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「特定顧客仕様（FTP連携）」 ■■■■■■■■■■

        #region  ■■■■■■■■■■ スペシャルOP「MOBILE LINK仕様」 ■■■■■■■■■■

        protected bool _isUseFunctionOnlyMobileLink = false;
        /// <summary>
        /// スペシャルOP「MOBILE LINK仕様」
        /// </summary>
        public virtual bool isUseFunctionOnlyMobileLink
        {
            get { return _isUseFunctionOnlyMobileLink; }
            set { _isUseFunctionOnlyMobileLink = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「MOBILE LINK仕様」 ■■■■■■■■■■

        #region  ■■■■■■■■■■ スペシャルOP「特定顧客仕様（自動車）」 ■■■■■■■■■■

        protected bool _isUseFunctionOnlyValdalioJidosya = false;
        /// <summary>
        /// 「特定顧客仕様（自動車）」を行うかを参照／設定（ オプション情報でも同じパラメータがあるので、利用時はこっちを参照してください ）
        /// </summary>
        public virtual bool isUseFunctionOnlyValdalioJidosya
        {
            get { return _isUseFunctionOnlyValdalioJidosya; }
            set { _isUseFunctionOnlyValdalioJidosya = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「特定顧客仕様（自動車）」 ■■■■■■■■■■

        #region  ■■■■■■■■■■ オフラインAlcoCheckファイル作成機能 ■■■■■■■■■■

        protected bool _isUseFunctionOnlySolsarioButsuryu = false;
        /// <summary>
        /// オフラインAlcoCheckファイル作成機能
        /// </summary>
        public virtual bool isUseFunctionOnlySolsarioButsuryu
        {
            get { return _isUseFunctionOnlySolsarioButsuryu; }
            set { _isUseFunctionOnlySolsarioButsuryu = value; }
        }

        #endregion ■■■■■■■■■■ オフラインAlcoCheckファイル作成機能 ■■■■■■■■■■

        #region  ■■■■■■■■■■ スペシャルOP「特定顧客仕様（バス）」 ■■■■■■■■■■

        protected bool _isUseFunctionOnlyValdalioDentetsuBus = false;
        /// <summary>
        /// 「特定顧客仕様（バス）」を行うかを参照／設定します（ オプション情報でも同じパラメータがあるので、利用時はこっちを参照してください ）
        /// </summary>
        public virtual bool isUseFunctionOnlyValdalioDentetsuBus
        {
            get { return _isUseFunctionOnlyValdalioDentetsuBus; }
            set { _isUseFunctionOnlyValdalioDentetsuBus = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「特定顧客仕様（バス）」 ■■■■■■■■■■

    }
}
