/*
 * Holds one mailbox address that the receiver watches, with its monitor number, enable flag, edit
 * time and place name. The abstract _Property class keeps the protected fields and plain virtual
 * accessors, and the empty _Base and concrete classes only add levels for subclassing. Clone
 * copies every field into a new concrete object. A new address starts disabled (isUsed_address
 * false), with its edit time at CommonSection.MIN_DATE.
 */
using System;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecCore.Object
{
    /// <summary>
    /// 受信対象メールアドレスオブジェクト_Base
    /// </summary>
    public abstract class RecvMailAddressObject_Property
    {

        #region メンバ変数

        /// <summary>モニタ管理番号</summary>
        protected int _monitor_idx = 0;

        /// <summary> メールアドレス</summary>
        protected string _mail_address = "";

        /// <summary>利用可否</summary>
        protected bool _isUsed_address = false;

        /// <summary>編集日時</summary>
        protected DateTime _edit_datetime = CommonSection.MIN_DATE;

        /// <summary>測定場所名</summary>
        protected string _sokutei_placeName = "";

        #endregion

        #region プロパティ

        /// <summary>
        /// モニタ管理番号
        /// </summary>		
        public virtual int monitor_idx
        {
            get { return _monitor_idx; }
            set { _monitor_idx = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>		
        public virtual string mail_address
        {
            get { return _mail_address; }
            set { _mail_address = value; }
        }
        /// <summary>
        /// 利用可否
        /// </summary>		
        public virtual bool isUsed_address
        {
            get { return _isUsed_address; }
            set { _isUsed_address = value; }
        }
        /// <summary>
        /// 編集日時
        /// </summary>		
        public virtual DateTime edit_datetime
        {
            get { return _edit_datetime; }
            set { _edit_datetime = value; }
        }
        /// <summary>
        /// 測定場所名
        /// </summary>		
        public virtual string sokutei_placeName
        {
            get { return _sokutei_placeName; }
            set { _sokutei_placeName = value; }
        }

        #endregion

        /// <summary>
        /// 格納された値から新しいオブジェクトを作成します。
        /// </summary>
        public virtual object Clone()
        {

            // Clone always builds a RecvMailAddressObject, whatever subclass it is called on, and
            // writes each value through the public setters, which store it unchanged. All five
            // fields are listed here, so a field added to the class must also be added here to
            // survive a copy.
            return new RecvMailAddressObject()
            {
                monitor_idx = _monitor_idx,
                mail_address = _mail_address,
                isUsed_address = _isUsed_address,
                edit_datetime = _edit_datetime,
                sokutei_placeName = _sokutei_placeName
            };

        }
    }

    /// <summary>
    /// 受信対象メールアドレスオブジェクト_Base
    /// </summary>
    public abstract class RecvMailAddressObject_Base : RecvMailAddressObject_Property
    {
    }


    /// <summary>
    /// 受信対象メールアドレスオブジェクト
    /// </summary>
    public class RecvMailAddressObject : RecvMailAddressObject_Base
    {
    }
}
