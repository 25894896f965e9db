/*
 * Holds ICR-related settings: whether ICR is used and its COM port, PIN access, the
 * isFreeAreaDupulitaionUser flag and its limit, licence display and alert values, and a
 * string-to-DateTime map. Only isUseICR has logic: its getter also requires the Phase01 activation
 * flag in GlobalData, so the stored value is a request rather than the final answer. The other
 * members store and return values unchecked.
 */
using System.Collections.Generic;
using System;

namespace RecCore.Global
{
    public class ICRSectionObject_Base
    {
        /// <summary>
        /// ICRを使用するか
        /// </summary>
        public virtual bool isUseICR
        {
            get {
                // Evaluated on every read, so the result follows later activation changes;
                // requires GlobalData.Activation and its Phase01Section to be non-null. Example:
                // stored true with Phase01 off returns false.
                if (!GlobalData.Activation.Phase01Section.isPhase01function)
                {
                    return false;
                }
                return this._isUseICR;
            }
            // Stores the value as given, so reading back after writing true can still yield false.
            set { this._isUseICR = value; }
        }
        protected bool _isUseICR = false;

        /// <summary>
        /// ICRポート
        /// </summary>
        public virtual short icrCOMPort
        {
            get { return this._icrCOMPort; }
            set { this._icrCOMPort = value; }
        }
        protected short _icrCOMPort = 0;

        /// <summary>
        /// 暗証コード認証を行うか
        /// </summary>
        public virtual bool isUsePINAccess
        {
            get { return this._isUsePINAccess; }
            set { this._isUsePINAccess = value; }
        }
        protected bool _isUsePINAccess = false;

        /// <summary>
        /// 同姓を認めるか
        /// </summary>
        public virtual bool isFreeAreaDupulitaionUser
        {
            get { return this._isFreeAreaDupulitaionUser; }
            set { this._isFreeAreaDupulitaionUser = value; }
        }
        protected bool _isFreeAreaDupulitaionUser = false;

        /// <summary>
        /// 同姓の使用者上限
        /// </summary>
        public virtual short numberOfSameFreeAreaPeople
        {
            get { return this._numberOfSameFreeAreaPeople; }
            set { this._numberOfSameFreeAreaPeople = value; }
        }
        /// <summary>
        /// Defaults to 2; there is no range check, so zero or negative values are stored as given.
        /// </summary>
        protected short _numberOfSameFreeAreaPeople = 2;

        /// <summary>
        /// ライセンス数表示設定１
        /// </summary>
        public virtual short displayLicenseTypeCd_1
        {
            get { return this._displayLicenseTypeCd_1; }
            set { this._displayLicenseTypeCd_1 = value; }
        }
        protected short _displayLicenseTypeCd_1 = 0;


        /// <summary>
        /// ライセンス数表示設定２
        /// </summary>
        public virtual short displayLicenseTypeCd_2
        {
            get { return this._displayLicenseTypeCd_2; }
            set { this._displayLicenseTypeCd_2 = value; }
        }
        protected short _displayLicenseTypeCd_2 = 0;

        /// <summary>
        /// ライセンス警告音用のタイマー
        /// </summary>
        public virtual int IcLicAlertTimer
        {
            get { return this._icLicAlertTimer; }
            set { this._icLicAlertTimer = value; }
        }
        /// <summary>
        /// Starts at -1, below any non-negative timer value; this class never interprets it.
        /// </summary>
        protected int _icLicAlertTimer = -1;

        /// <summary>
        /// ライセンス失効時の測定許可設定
        /// </summary>
        public virtual bool isMeaPermitWhenLicExpired
        {
            get { return this._isMeaPermitWhenLicExpired; }
            set { this._isMeaPermitWhenLicExpired = value; }
        }
        protected bool _isMeaPermitWhenLicExpired = false;


        /// <summary>
        /// 新規登録した年号を登録番号で、追加された年号変更日時を保持する
        /// </summary>
        public virtual Dictionary<string, DateTime> registerNewNengoDictionay
        {
            get { return this._registerNewNengoDictionay; }
            set { this._registerNewNengoDictionay = value; }
        }
        /// <summary>
        /// Starts empty; Add with an existing key throws ArgumentException, while the indexer
        /// setter overwrites.
        /// </summary>
        protected Dictionary<string, DateTime> _registerNewNengoDictionay = new Dictionary<string, DateTime>();
    }

    /// <summary>
    /// Concrete type created by GlobalSettingClass; its constructor does nothing beyond the base
    /// initializers.
    /// </summary>
    public class ICRSectionObject : ICRSectionObject_Base
    {
        public ICRSectionObject()
        {
        }
    }
}
