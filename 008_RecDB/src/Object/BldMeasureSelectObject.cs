/*
 * Carries filter, sort and limit settings for searches on measurement results, with no primary key
 * of its own. Most settings sit in protected fields behind virtual properties, while the
 * measurement and receive date ranges and the search type are public fields set directly. Every
 * date starts at TDUtilGlobalConstClass.CommonSection.MIN_DATE, the member strings at empty, the
 * office code at null and both method lists empty. Clone gives a shallow copy, so both copies
 * share the same list objects.
 */
using System;
using System.Collections.Generic;
using VeltaRel.Global;

namespace RecDB.Object
{
    /// <summary> 
    /// wk_sokutei_result絞込み条件用クラス
    /// 
    /// 備　考： #         このオブジェクトは pKeyは持たない
    /// </summary>
    public class BldMeasureSelectObject
    {
        // ---------- ソート用 -------------
        /// <summary>メール測定モードフラグ 初期値:falseを登録</summary>
        protected bool _isMode_mail_sokutei = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sokutei_system_date = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sokutei_system_date_desc = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sokutei_date = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sokutei_date_desc = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_receive_date = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_receive_date_desc = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sender_recieve_date = false;
        /// <summary>検索時にソートオーダーを付加するflag 初期値:falseを登録</summary>
        protected bool _isSort_sender_recieve_date_desc = false;

        /// <summary>未登録(sender_member_id) 初期値:falseを登録</summary>
        protected bool _isMitouroku = false;

        /// <summary>会員番号(sender_member_id)  初期値:空を登録</summary>
        protected string _member_id = string.Empty;
        /// <summary>氏名 初期値:空を登録</summary>
        protected string _member_name = string.Empty;
        /// <summary>測定日時From 初期値:”1900/01/01 00:00:00”を登録</summary>
        public DateTime sokutei_dateTime_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>測定日時To 初期値:”1900/01/01 00:00:00”を登録</summary>
        public DateTime sokutei_dateTime_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        
        /// <summary>受信日From 初期値:”1900/01/01 00:00:00”を登録</summary>
        public DateTime receive_date_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>受信日To 初期値:”1900/01/01 00:00:00”を登録</summary>
        public DateTime receive_date_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;



        /// <summary>システム日付 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>システム日付From 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>システム日付To 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        /// <summary>測定日時From 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _sokutei_system_date_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>測定日時To 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _sokutei_system_date_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        
        /// <summary>
        /// Defaults to SOKUTEI_DATETIME, which has the value 1, since SOKUTEI_DATE is 0 and
        /// RECIEVE_DATE follows as 2.
        /// </summary>
        public SokuteiSearchType sokutei_search_type = SokuteiSearchType.SOKUTEI_DATETIME;

        /// <summary> 測定方法（0:アルコールチェック 1:体温） 初期値:0を登録</summary>
        protected int _sokutei_way = 0;      
        
         /// <summary> 測定方法リスト</summary>
        protected List<int> _sokutei_way_list = new List<int>();


        /// <summary>
        /// Starts as an empty list rather than null, so excluded methods can be added without
        /// creating a list first.
        /// </summary>
        protected List<int> _not_sokutei_way_list = new List<int>();

        /// <summary>最終取得受信日時 for 受信日時範囲検索From</summary>
        protected DateTime _recv_popRecvDatetime_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>最終取得受信日時 for 受信日時範囲検索To</summary>
        protected DateTime _recv_popRecvDatetime_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// Starts as null, unlike member id and name which start empty, so an unset office code and
        /// an empty one are distinct values.
        /// </summary>
        protected string _sokutei_officeCd = null;

        /// <summary>抽出件数制限値</summary>
        protected int _select_limit = 0;

        /// <summary>抽出件数制限値</summary>
        public virtual int Limit
        {
            // The limit is stored as given with no range check, so 0 and negative values are kept
            // as set.
            get { return _select_limit; }
            set { _select_limit = value; }
        }

        #region シンプルGetter/Setter
        //----------------
        /// <summary>
        /// メール測定モードフラグ　プロパティ(getter)
        /// </summary>
        public virtual bool isMode_mail_sokutei
        {
            // A plain flag; nothing in this class ties it to the date ranges or the sort flags.
            get { return _isMode_mail_sokutei; }
            set { _isMode_mail_sokutei = value; }
        }

        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sokutei_system_date
        {
            // Each ascending and descending sort flag has its own field, so nothing here prevents
            // setting both of a pair or several pairs at once.
            get { return _isSort_sokutei_system_date; }
            set { _isSort_sokutei_system_date = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sokutei_system_date_desc
        {
            get { return _isSort_sokutei_system_date_desc; }
            set { _isSort_sokutei_system_date_desc = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sokutei_date
        {
           // isSort_sokutei_date and isSort_sokutei_system_date are separate flags; setting one
           // leaves the other unchanged.
           get { return _isSort_sokutei_date; }
           set { _isSort_sokutei_date = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sokutei_date_desc
        {
            get { return _isSort_sokutei_date_desc; }
            set { _isSort_sokutei_date_desc = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_receive_date
        {
            // The receive-date sort flags are independent of recv_popRecvDatetime and the public
            // receive_date fields; setting one sets nothing else.
            get { return _isSort_receive_date; }
            set { _isSort_receive_date = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_receive_date_desc
        {
            get { return _isSort_receive_date_desc; }
            set { _isSort_receive_date_desc = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sender_recieve_date_desc
        {
            // The sender receive-date pair keeps its own two fields, separate from the
            // receive_date sort pair.
            get { return _isSort_sender_recieve_date_desc; }
            set { _isSort_sender_recieve_date_desc = value; }
        }
        //----------------
        /// <summary>
        /// ソートフラグ プロパティ(getter)
        /// </summary>
        public virtual bool isSort_sender_recieve_date
        {
            get { return _isSort_sender_recieve_date; }
            set { _isSort_sender_recieve_date = value; }
        }

        //----------------
        /// <summary>
        /// 会員番号 プロパティ(getter)
        /// </summary>
        public virtual string member_id
        {
            // The setter stores null as given, so the empty-string default holds only until a
            // caller assigns.
            get { return _member_id; }
            set { _member_id = value; }
        }
        //----------------
        /// <summary>
        /// 氏名 プロパティ(getter)
        /// </summary>
        public virtual string member_name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }
        //----------------
        /// <summary>
        /// システム日付 プロパティ(getter)
        /// </summary>
        public virtual DateTime system_date
        {
            // system_date and its From/To pair are three separate fields; setting one does not
            // change the others.
            get { return _system_date; }
            set { _system_date = value; }
        }
        //----------------
        /// <summary>
        /// システム日付(From) プロパティ(getter)
        /// </summary>
        public virtual DateTime system_date_from
        {
            get { return _system_date_from; }
            set { _system_date_from = value; }
        }
        //----------------
        /// <summary>
        /// システム日付(To) プロパティ(getter)
        /// </summary>
        public virtual DateTime system_date_to
        {
            // The To bound is kept as given; nothing checks it against the From bound, so From
            // later than To is stored unchanged.
            get { return _system_date_to; }
            set { _system_date_to = value; }
        }

        //----------------
        /// <summary>
        /// 測定日時(From) プロパティ(getter)
        /// </summary>
        public virtual DateTime sokutei_system_date_from
        {
            // Stored apart from the public sokutei_dateTime_from field, so the two
            // measurement-from values can differ.
            get { return _sokutei_system_date_from; }
            set { _sokutei_system_date_from = value; }
        }
        //----------------
        /// <summary>
        /// 測定日時(To) プロパティ(getter)
        /// </summary>
        public virtual DateTime sokutei_system_date_to
        {
            get { return _sokutei_system_date_to; }
            set { _sokutei_system_date_to = value; }
        }

        //----------------
        /// <summary>
        /// 測定方法 プロパティ(getter)
        /// </summary>
        public virtual int sokutei_way
        {
            // No range check, so values other than the documented 0 and 1 are stored as given.
            get { return _sokutei_way; }
            set { _sokutei_way = value; }
        }

        //----------------
        /// <summary>
        /// 測定方法リスト プロパティ
        /// </summary>
        public virtual List<int> sokutei_way_list
        {
            // The setter replaces the list reference; assigning null makes the getter return null
            // instead of the empty default.
            get { return _sokutei_way_list; }
            set { _sokutei_way_list = value; }
        }


        //----------------
        /// <summary>
        /// 除外測定方法リスト プロパティ
        /// </summary>
        public virtual List<int> not_sokutei_way_list
        {
            // As with sokutei_way_list, the list object is shared with whoever assigned it, so
            // later changes to it show up here.
            get { return _not_sokutei_way_list; }
            set { _not_sokutei_way_list = value; }
        }
        #endregion シンプルGetter/Setter


        //----------------
        /// <summary>
        /// 最終取得受信日時(From) プロパティ(getter)
        /// </summary>
        public virtual DateTime recv_popRecvDatetime_from
        {
            // Defaults to MIN_DATE like the other dates, so an unset bound and an explicit
            // MIN_DATE cannot be told apart.
            get { return _recv_popRecvDatetime_from; }
            set { _recv_popRecvDatetime_from = value; }
        }

        //----------------
        /// <summary>
        /// 最終取得受信日時(To) プロパティ(getter)
        /// </summary>
        public virtual DateTime recv_popRecvDatetime_to
        {
            get { return _recv_popRecvDatetime_to; }
            set { _recv_popRecvDatetime_to = value; }
        }

        //----------------
        /// <summary>
        /// 所属コード プロパティ(getter)
        /// </summary>
        public virtual string sokutei_officeCd
        {
            // Returns null until a caller assigns a value.
            get { return _sokutei_officeCd; }
            set { _sokutei_officeCd = value; }
        }
        
        /// <summary>
        /// オブジェクト複製メソッド
        /// </summary>
        /// <returns></returns>
        public virtual BldMeasureSelectObject Clone()
        {
            // MemberwiseClone copies each field, so dates, flags and strings can then be
            // reassigned independently, but both lists are the same objects, e.g. adding 1 to the
            // clone's sokutei_way_list also adds it to the original's.
            return (BldMeasureSelectObject)this.MemberwiseClone();
        }

        /// <summary>測定日時検索種別</summary>
        public enum SokuteiSearchType
        {
            /// <summary>測定日時(測定日時のみ)</summary>
            SOKUTEI_DATE = 0,
            /// <summary>測定日時(測定日時＋測定時刻)</summary>
            SOKUTEI_DATETIME,
            /// <summary>受付日時</summary>
            RECIEVE_DATE
        }
    }

}
