/*
 * Holds switches for a licence select: table choice, two sort flags, an optional member date and a
 * guid filter, each behind a virtual property. The member date works as a latch. The isMember_Date
 * flag has no setter and turns true only when Member_DateTime is assigned.
 */
using System;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecDB.Object
{
    public class LicenceSelectObject
    {
        protected bool _isWorkTable = false;

        /// <summary>
        /// オリジナルテーブルを使う場合 False ワークテーブルを使う場合 Treu
        /// </summary>
        public virtual bool isWorkTable
        {
            get { return _isWorkTable; }
            set { _isWorkTable = value; }
        }

        protected bool _isSort_member_id = false;

        /// <summary>
        /// False:option2ソートなし True:ソートします
        /// </summary>
        public virtual bool isSort_member_id
        {
            get { return _isSort_member_id; }
            set { _isSort_member_id = value; }
        }

        protected bool _isSort_lic_limDate = false;

        /// <summary>
        /// False:カード有効期限日付ソートなし True:ソートします
        /// </summary>
        public virtual bool isSort_lic_limDate
        {
            get { return _isSort_lic_limDate; }
            set { _isSort_lic_limDate = value; }
        }

        protected bool _isMember_Date = false;
        public virtual bool isMember_Date
        {
            get { return _isMember_Date; }
        }

        protected DateTime _Member_DateTime = CommonSection.MIN_DATE;
        public virtual DateTime Member_DateTime
        {
            get { return this._Member_DateTime; }
            // Any assignment sets the flag, even assigning CommonSection.MIN_DATE. Nothing in this
            // class sets the flag back to false, so a reused object keeps reporting a member date.
            set 
            {
                this._Member_DateTime = value;
                _isMember_Date = true;
            }
        }

        protected bool _isGuid = false;

        /// <summary>
        /// False guidを見ない True guidを見る
        /// </summary>
        public virtual bool isGuid
        {
            get { return _isGuid; }
            set { _isGuid = value; }
        }

        /// <summary>
        /// guid and isGuid are independent: assigning a guid leaves isGuid false until it is set
        /// separately.
        /// </summary>
        protected string _guid = string.Empty;
        public virtual string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }
}
