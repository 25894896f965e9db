/*
 * Holds the filter, sort and limit settings for one select as plain state: each criterion is a
 * public field or a virtual property with a default, and nothing in the class validates or
 * combines them. Date bounds start at CommonSection.MIN_DATE, most flags start false, the ten
 * sokutei_way group flags start true, and sokutei_result starts at -1, the SOKUTEI_RESULT_ALL
 * value. Clone gives a shallow copy, so a caller can change criteria on the copy without touching
 * the original's value fields.
 */
using System;
using System.Collections.Generic;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecDB.Object
{
    /// <summary>
    /// Every property is virtual, so a subclass can override any getter or setter. The public
    /// fields declared alongside cannot be overridden and are read or written directly.
    /// </summary>
    public class AlcMeasureSelectObject
    {
        // 測定結果：全て
        public const float SOKUTEI_RESULT_ALL = -1;
        // 未測定
        public const float SOKUTEI_RESULT_MISOKUTEI = -2;
        // 未登録
        public const float SOKUTEI_RESULT_MITOUROKU = -3;
        
        
        /// <summary>
        /// Mode and sort flags all start false, so a fresh object has every sort flag off and this
        /// mode off until a caller sets them.
        /// </summary>
        protected bool _isMode_mail_sokutei = false;
        public virtual bool isMode_mail_sokutei
        {
            get { return _isMode_mail_sokutei; }
            set { _isMode_mail_sokutei = value; }
        }


        /// <summary>
        /// Ascending and _desc sort flags are independent booleans. Setting one clears nothing
        /// else, so both can be true at once, and the class gives no precedence between them.
        /// </summary>
        protected bool _isSort_sokutei_date = false;
        public virtual bool isSort_sokutei_date
        {
            get { return this._isSort_sokutei_date; }
            set { this._isSort_sokutei_date = value; }
        }

        protected bool _isSort_sokutei_date_desc = false;
        public virtual bool isSort_sokutei_date_desc
        {
            get { return this._isSort_sokutei_date_desc; }
            set { this._isSort_sokutei_date_desc = value; }
        }



        protected bool _isSort_receive_date = false;
        public virtual bool isSort_receive_date
        {
            get { return this._isSort_receive_date; }
            set { this._isSort_receive_date = value; }
        }

        protected bool _isSort_receive_date_desc = false;
        public virtual bool isSort_receive_date_desc
        {
            get { return this._isSort_receive_date_desc; }
            set { this._isSort_receive_date_desc = value; }
        }

        protected bool _isSort_sender_recieve_date_desc = false;
        public virtual bool isSort_sender_recieve_date_desc
        {
            get { return this._isSort_sender_recieve_date_desc; }
            set { this._isSort_sender_recieve_date_desc = value; }
        }

        protected bool _isSort_sender_recieve_date = false;
        public virtual bool isSort_sender_recieve_date
        {
            get { return this._isSort_sender_recieve_date; }
            set { this._isSort_sender_recieve_date = value; }
        }

        protected bool _isIncludeMisokutei = false;
        public virtual bool isIncludeMisokutei
        {
            get { return _isIncludeMisokutei; }
            set { _isIncludeMisokutei = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, so a reader can take Length or compare without
        /// a null check, unless a caller assigns null through the setter.
        /// </summary>
        protected string _misokutei_txt = string.Empty;
        public virtual string misokutei_txt
        {
            get { return _misokutei_txt; }
            set { _misokutei_txt = value; }
        }

        
        protected bool _isTenko = false;
        public virtual bool isTenko
        {
            get { return _isTenko; }
            set { _isTenko = value; }
        }

        /// <summary>
        /// member_id and member_name start as empty strings. Their setters accept null, so the
        /// empty default is the only state this class itself keeps non-null.
        /// </summary>
        protected string _member_id = "";
        public virtual string member_id
        {
            get { return this._member_id; }
            set { this._member_id = value; }
        }

        protected string _member_name = "";
        public virtual string member_name
        {
            get { return this._member_name; }
            set { this._member_name = value; }
        }

        
        /// <summary>
        /// These range pairs are public fields rather than properties. Both ends of each pair start
        /// at CommonSection.MIN_DATE, so a pair that is never set has from equal to to.
        /// </summary>
        public DateTime sokutei_dateTime_from = CommonSection.MIN_DATE;
        public DateTime sokutei_dateTime_to = CommonSection.MIN_DATE;

        public DateTime breakData_sokutei_dateTime_from = CommonSection.MIN_DATE;
        public DateTime breakData_sokutei_dateTime_to = CommonSection.MIN_DATE;

        public DateTime sokutei_startDateTime_from = CommonSection.MIN_DATE;
        public DateTime sokutei_startDateTime_to = CommonSection.MIN_DATE;

        /// <summary>
        /// Defaults to -1, which equals SOKUTEI_RESULT_ALL. The other two constants are -2
        /// (SOKUTEI_RESULT_MISOKUTEI) and -3 (SOKUTEI_RESULT_MITOUROKU). The field is a float, so
        /// any other value, fractional ones included, can be stored; the class does not restrict it
        /// to these three.
        /// </summary>
        protected float _sokutei_result = -1;
        public virtual float sokutei_result
        {
            get { return this._sokutei_result; }
            set { this._sokutei_result = value; }
        }

        /// <summary>
        /// The backing field is public, so code can write it directly and bypass the virtual
        /// property and any override of it. The same holds for _sokutei_system_date_to.
        /// </summary>
        public DateTime _sokutei_system_date_from = CommonSection.MIN_DATE;
        public virtual DateTime sokutei_system_date_from
        {
            get { return this._sokutei_system_date_from; }
            set { this._sokutei_system_date_from = value; }
        }

        public DateTime _sokutei_system_date_to = CommonSection.MIN_DATE;
        public virtual DateTime sokutei_system_date_to
        {
            get { return this._sokutei_system_date_to; }
            set { this._sokutei_system_date_to = value; }
        }

        protected DateTime _system_date = CommonSection.MIN_DATE;
        public virtual DateTime system_date
        {
            get { return this._system_date; }
            set { this._system_date = value; }
        }

        protected DateTime _system_date_from = CommonSection.MIN_DATE;
        public virtual DateTime system_date_from
        {
            get { return this._system_date_from; }
            set { this._system_date_from = value; }
        }

        protected DateTime _system_date_to = CommonSection.MIN_DATE;
        public virtual DateTime system_date_to
        {
            get { return this._system_date_to; }
            set { this._system_date_to = value; }
        }

        public DateTime receive_date_from = CommonSection.MIN_DATE;
        public DateTime receive_date_to = CommonSection.MIN_DATE;

        /// <summary>
        /// Defaults to SOKUTEI_DATETIME, while misokutei_search_type below defaults to
        /// SOKUTEI_DATE, so the two search types differ on a fresh object.
        /// </summary>
        public SokuteiSearchType sokutei_search_type = SokuteiSearchType.SOKUTEI_DATETIME;

        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order, so SOKUTEI_DATE is
        /// also default(SokuteiSearchType). Inserting or reordering members changes the numbers
        /// behind stored values.
        /// </summary>
        public enum SokuteiSearchType
        {
            SOKUTEI_DATE,       // 測定日
            SOKUTEI_DATETIME,   // 測定日時
            RECIEVE_DATE        // 受信日
        };

        public SokuteiSearchType misokutei_search_type = SokuteiSearchType.SOKUTEI_DATE;
        public DateTime misokutei_search_dateTime_from = CommonSection.MIN_DATE;
        public DateTime misokutei_search_dateTime_to = CommonSection.MIN_DATE;

        /// <summary>
        /// This is a single int, while not_sokutei_way and sokutei_endWay are lists. It starts at
        /// 0, and the class gives 0 no special meaning.
        /// </summary>
        protected int _sokutei_way = 0;                                     //測定方法
        public virtual int sokutei_way
        {
            get { return this._sokutei_way; }
            set { this._sokutei_way = value; }
        }
        /// <summary>
        /// Each instance gets its own empty list at construction, but the setter replaces the
        /// reference. Assigning a caller's list therefore shares that list, and assigning null
        /// leaves the property null.
        /// </summary>
        protected List<int> _not_sokutei_way = new List<int>();       //測定方法(以外)
        public virtual List<int> not_sokutei_way
        {
            get { return this._not_sokutei_way; }
            set { this._not_sokutei_way = value; }
        }
        protected List<int> _sokutei_endWay = new List<int>();       //終了理由
        public virtual List<int> sokutei_endWay
        {
            get { return this._sokutei_endWay; }
            set { this._sokutei_endWay = value; }
        }
        /// <summary>
        /// The ten group flags start true, the opposite of the other boolean criteria in this
        /// class, so a fresh object has all ten on until a caller clears some.
        /// </summary>
        protected bool _sokutei_way_group1 = true;
        public virtual bool isSokutei_way_group1
        {
            get { return this._sokutei_way_group1; }
            set { this._sokutei_way_group1 = value; }
        }
        protected bool _sokutei_way_group2 = true;
        public virtual bool isSokutei_way_group2
        {
            get { return this._sokutei_way_group2; }
            set { this._sokutei_way_group2 = value; }
        }
        protected bool _sokutei_way_group3 = true;
        public virtual bool isSokutei_way_group3
        {
            get { return this._sokutei_way_group3; }
            set { this._sokutei_way_group3 = value; }
        }
        protected bool _sokutei_way_group4 = true;
        public virtual bool isSokutei_way_group4
        {
            get { return this._sokutei_way_group4; }
            set { this._sokutei_way_group4 = value; }
        }
        protected bool _sokutei_way_group5 = true;
        public virtual bool isSokutei_way_group5
        {
            get { return this._sokutei_way_group5; }
            set { this._sokutei_way_group5 = value; }
        }
        protected bool _sokutei_way_group6 = true;
        public virtual bool isSokutei_way_group6
        {
            get { return this._sokutei_way_group6; }
            set { this._sokutei_way_group6 = value; }
        }
        protected bool _sokutei_way_group7 = true;
        public virtual bool isSokutei_way_group7
        {
            get { return this._sokutei_way_group7; }
            set { this._sokutei_way_group7 = value; }
        }
        protected bool _sokutei_way_group8 = true;
        public virtual bool isSokutei_way_group8
        {
            get { return this._sokutei_way_group8; }
            set { this._sokutei_way_group8 = value; }
        }
        protected bool _sokutei_way_group9 = true;
        public virtual bool isSokutei_way_group9
        {
            get { return this._sokutei_way_group9; }
            set { this._sokutei_way_group9 = value; }
        }
        protected bool _sokutei_way_group10 = true;
        public virtual bool isSokutei_way_group10
        {
            get { return this._sokutei_way_group10; }
            set { this._sokutei_way_group10 = value; }
        }
        protected bool _sokutei_endWay_group1 = false;
        protected bool _sokutei_endWay_group2 = false;
        protected int _sokutei_licLimitDays = 0;            //有効期限
        public virtual int sokutei_licLimitDays
        {
            get { return this._sokutei_licLimitDays; }
            set { this._sokutei_licLimitDays = value; }
        }
        protected DateTime _recv_popRecvDatetime_from = CommonSection.MIN_DATE;
        public virtual DateTime recv_popRecvDatetime_from
        {
            get { return this._recv_popRecvDatetime_from; }
            set { this._recv_popRecvDatetime_from = value; }
        }
        protected DateTime _recv_popRecvDatetime_to = CommonSection.MIN_DATE;
        public virtual DateTime recv_popRecvDatetime_to
        {
            get { return this._recv_popRecvDatetime_to; }
            set { this._recv_popRecvDatetime_to = value; }
        }
        /// <summary>
        /// Starts as null, unlike the other string criteria here, which start empty. Readers see
        /// null until a caller sets a value.
        /// </summary>
        protected string _sokutei_officeCd = null;             //事業所CD
        public virtual string sokutei_officeCd
        {
            get { return this._sokutei_officeCd; }
            set { this._sokutei_officeCd = value; }
        }
        /// <summary>
        /// The Limit property reads and writes _select_limit. It starts at 0, and the class places
        /// no bound on the value, negatives included.
        /// </summary>
        protected int _select_limit = 0;            //リミット
        public virtual int Limit
        {
            get { return this._select_limit; }
            set { this._select_limit = value; }
        }
        /// <summary>
        /// Declared as short, as is misokutei_kinmu_kubun. Both start at 0 and are set
        /// independently of each other.
        /// </summary>
        protected short _kinmu_kubun = 0;            //勤務区分
        public virtual short kinmu_kubun
        {
            get { return this._kinmu_kubun; }
            set { this._kinmu_kubun = value; }
        }
        protected short _misokutei_kinmu_kubun = 0;            //勤務区分(未測定データ)
        public virtual short misokutei_kinmu_kubun
        {
            get { return this._misokutei_kinmu_kubun; }
            set { this._misokutei_kinmu_kubun = value; }
        }

        protected bool _isMisokutei_Exc_Misyori = false;            //未測定データ(未処理)
        public virtual bool isMisokutei_Exc_Misyori
        {
            get { return this._isMisokutei_Exc_Misyori; }
            set { this._isMisokutei_Exc_Misyori = value; }
        }

        protected bool _isMitouroku = false;            //未登録

        protected bool _isResultSearch = false;
        public virtual bool isResultSearch
        {
            get { return this._isResultSearch; }
            set { this._isResultSearch = value; }
        }

        protected bool _isTodaySokuteiCountJudge = false;    // 本日の測定回数をチェックするか
        public virtual bool isTodaySokuteiCountJudge
        {
            get { return this._isTodaySokuteiCountJudge; }
            set { this._isTodaySokuteiCountJudge = value; }
        }

        /// <summary>
        /// MemberwiseClone copies every field into a new object of the same runtime type, so the
        /// cast cannot fail and a subclass clones as that subclass. The copy is shallow: numeric,
        /// bool and DateTime fields are copied, but not_sokutei_way and sokutei_endWay remain the
        /// same List objects. Adding to a clone's list therefore also changes the original's list;
        /// assign a new list to the clone before editing it.
        /// </summary>
        public virtual AlcMeasureSelectObject Clone()
        {
            return (AlcMeasureSelectObject)this.MemberwiseClone();
        }
    
    }
}
