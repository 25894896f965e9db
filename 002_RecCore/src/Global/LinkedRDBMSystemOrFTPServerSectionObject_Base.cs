/*
 * Holds the settings for linking to an RDBMS or an FTP server and for when a member master file is
 * imported. Several getters check option flags read through
 * GlobalData.Setting.CustomizeFunctionOnlySelectedUser and
 * GlobalData.Activation.Phase03TCustmoizeSection. When none of the options they need is on, they
 * write false back into the field before returning it. The setters never check these options. The
 * mode codes are plain Int16 values with no gating.
 */
using System;

namespace RecCore.Global
{
    /// <summary>
    /// 他システム/RDBMS連携、FTPサーバー連携を表すクラスの元クラス。
    /// </summary>
    public class LinkedRDBMSystemOrFTPServerSectionObject_Base
    {

        #region  ■■■■■■■■■■ スペシャルOP「RDBMS連携」 ■■■■■■■■■■

        protected bool _isUseLinkedRDBMS = false;
        /// <summary>
        /// 「RDBMS連携」を行うかを参照／設定します
        /// </summary>
        public virtual bool isUseLinkedRDBMS
        {
            // Unlike the Elnoria gates, this getter overwrites the stored field. Once both
            // options are seen as off, a true value is lost, even if an option is turned on later.
            get
            {
                // For example, with Elnoria off and MobileLink on, the stored value is left as it
                // is; it is forced to false only when both are off.
                if (!GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria &&
                    !GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyMobileLink)
                    _isUseLinkedRDBMS = false;

                return _isUseLinkedRDBMS;
            }
            set { _isUseLinkedRDBMS = value; }
        }

        /// <summary>
        /// RDBMS連携モードを参照／設定します。
        /// 【 -1=選択中データベース , 1=DB2 , 2=SQLServer , 3=MySQL , 4=Oracle】
        /// </summary>
        protected Int16 _RDBMSConnectMode = -1;
        /// <summary>
        /// This mode is not gated by isUseLinkedRDBMS, so the stored mode is returned even when
        /// linking is off.
        /// </summary>
        public virtual Int16 RDBMSConnectMode
        {
            get { return _RDBMSConnectMode; }
            set { _RDBMSConnectMode = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「RDBMS連携」 ■■■■■■■■■■


        #region  ■■■■■■■■■■ スペシャルOP「FTP連携」 ■■■■■■■■■■

        protected bool _isUseLinkedFTP = false;
        /// <summary>
        /// 「FTP連携」を行うかを参照／設定します
        /// </summary>
        public virtual bool isUseLinkedFTP
        {
            get
            {
                // Either the Ixsazo option or isDrarizaCustomize keeps the flag. With both off the
                // field itself is cleared, so turning an option back on later still reads false
                // until the flag is set again.
                if (!GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo && !GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize)
                    _isUseLinkedFTP = false;

                return _isUseLinkedFTP;
            }
            set { _isUseLinkedFTP = value; }
        }

        /// <summary>
        /// FTP連携モードを参照／設定します。
        /// 【 1=PULL型 , 2=PUSH型 , 3=専用型 】
        /// </summary>
        protected Int16 _FTPConnectMode;
        /// <summary>
        /// The field has no initializer, so it starts at 0 until a mode is assigned. It is not
        /// gated by isUseLinkedFTP.
        /// </summary>
        public virtual Int16 FTPConnectMode
        {
            get { return _FTPConnectMode; }
            set { _FTPConnectMode = value; }
        }

        /// <summary>
        /// 会員マスターファイルの登録モードを参照／設定します。
        /// 【 2=FTPビジター型 , 3=専用 , 4=FTP専用 , 5=FTPビジター型_門型無 】
        /// </summary>
        protected Int16 _MemberMasterFileRegistMode = 0;
        /// <summary>
        /// This mode defaults to 0 and, unlike the timing flags below, is returned without any
        /// option check.
        /// </summary>
        public virtual Int16 MemberMasterFileRegistMode
        {
            get { return _MemberMasterFileRegistMode; }
            set { _MemberMasterFileRegistMode = value; }
        }

        /// <summary>
        /// 会員マスターファイルの取込のタイミング - アプリケーション起動時
        /// </summary>
        protected bool _isUseMemberMasterFileAutoRegistTimingAppReboot = false;
        public virtual bool isUseMemberMasterFileAutoRegistTimingAppReboot
        {
            get
            {
                // The field is cleared only when Elnoria, Ixsazo and isDrarizaCustomize are all
                // off; any one of them being on keeps the stored value. The two timing getters
                // below repeat this three-way check on their own fields.
                if (!GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria &&
                    !GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo && !GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize)
                    _isUseMemberMasterFileAutoRegistTimingAppReboot = false;

                return _isUseMemberMasterFileAutoRegistTimingAppReboot;
            }
            set { _isUseMemberMasterFileAutoRegistTimingAppReboot = value; }
        }
        /// <summary>
        /// 会員マスターファイルの取込のタイミング - 日付が変更されたとき
        /// </summary>
        protected bool _isUseMemberMasterFileAutoRegistTimingDailyChange = false;
        public virtual bool isUseMemberMasterFileAutoRegistTimingDailyChange
        {
            get
            {
                if (!GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria &&
                    !GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo && !GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize)
                    _isUseMemberMasterFileAutoRegistTimingDailyChange = false;

                return _isUseMemberMasterFileAutoRegistTimingDailyChange;
            }
            set { _isUseMemberMasterFileAutoRegistTimingDailyChange = value; }
        }

        /// <summary>
        /// 会員マスターファイルの取込のタイミング - 設定変更時
        /// </summary>
        protected bool _isUseMemberMasterFileAutoRegistTimingSettingChange = false;
        public virtual bool isUseMemberMasterFileAutoRegistTimingSettingChange
        {
            get
            {
                // The same three-flag check applies here. Once the value is cleared it stays false
                // until a setter stores true again.
                if (!GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria &&
                    !GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyIxsazo && !GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize)
                    _isUseMemberMasterFileAutoRegistTimingSettingChange = false;

                return _isUseMemberMasterFileAutoRegistTimingSettingChange;
            }
            set { _isUseMemberMasterFileAutoRegistTimingSettingChange = value; }
        }

        #endregion ■■■■■■■■■■ スペシャルOP「FTP連携」 ■■■■■■■■■■

    }
}
