/*
 * Holds switches for a member select: table choice, an all-rows flag, a life flag, an optional
 * member date, a guid filter and a tcp_mode_no sort flag. Each is exposed through a virtual
 * property with a false or empty default. Member_DateTime works as in the licence object: its
 * setter is the only place that turns isMember_Date on.
 */
using System;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecDB.Object
{
    public class MemberSelectObject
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

        protected bool _isMember_All = false;

        /// <summary>
        /// False 全件はダメ、最大件数(1000件)まで True 全件取得
        /// </summary>
        public virtual bool isMember_All
        {
            get { return _isMember_All; }
            set { _isMember_All = value; }
        }

        protected bool _isMember_life = false;
        public virtual bool isMember_life
        {
            get { return _isMember_life; }
            set { _isMember_life = value; }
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
            // The flag is set even when the value is CommonSection.MIN_DATE, and this class never
            // clears it. Whether a date was supplied is therefore told by the flag, not by the
            // stored value.
            set 
            {
                this._Member_DateTime = value;
                _isMember_Date = true;
            }

           
        }

        /// <summary>
        /// False guidを見ない True guidを見る
        /// </summary>
        protected bool _isGuid = false;
        public virtual bool isGuid
        {
            get { return _isGuid; }
            set { _isGuid = value; }
        }

        protected bool _isSort_tcpMode = false;
        /// <summary>
        /// False：tcp_mode_noソートなし True:ソート有り
        /// </summary>
        public virtual bool isSort_tcpMode
        {
            get { return _isSort_tcpMode; }
            set { _isSort_tcpMode = value; }
        }

        /// <summary>
        /// Starts as string.Empty. Setting it leaves isGuid unchanged, so the flag has to be set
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
