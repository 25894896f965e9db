/*
 * Defines the stored fields of a member master record and their defaults. MemberPKObject holds the
 * key part: the trimmed id, which defaults to "-1", the in-use flag, the registration time and the
 * company code. MemberObject_Property adds the remaining columns as protected fields behind
 * virtual properties, which MemberObject_Base reads and in part hides to add licence and group
 * logic. Several setters discard their value, so in these classes those properties read the field
 * defaults. The GUID default is read from GlobalData.Setting each time an instance is created, and
 * Clone builds a MemberObject copy through the public setters.
 */
using System;
using System.Configuration;

using VeltaRel.Global;
using TDUtil;
using TDUtil.Global;

using RecCore;
using RecCore.Global;
using RecCore.Common;

namespace RecCore.Object {
    public class MemberPKObject {
        /// <summary> 計測必須区分（measure_type）。0計測必須　1非必須・管理対象外 2計測必須・管理対象外</summary>
        public enum eAll_req { measure = 0, blow = 1, full_input = 2 }
        /// <summary> 血圧情報入力を必須とする対象者（bldRequiredCondition）。0:測定者マスターのフラグに従う 1:全員</summary>
        public enum eBld_require { undesired = 0, all = 1 }
        /// <summary>
        /// "-1" is the id of a record with no member; the day counters in MemberObject_Base treat
        /// it like an empty id.
        /// </summary>
        protected string _member_id = "-1";
        protected bool _isMenber_life;
        protected DateTime _user_registDateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected string _company_cd = "1";

        /// <summary>
        /// member_id
        /// </summary>
        public virtual string member_id {
            set { 
                // Trimmed on entry; a null value throws on Trim.
                _member_id = value.Trim(); 
            }
            get{ 
                return _member_id; 
            }
        }
        public virtual string member_id_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_member_id);
            }
        }
        /// <summary>
        /// 使用中かどうか。画面表示方法を変える時などに参考にして下さい。
        /// </summary>
        public virtual bool isMenber_life {
            // MemberObject_Base uses this flag, together with start_date or the registration time,
            // to pick this record's generation out of the master lists.
            get { return _isMenber_life; }
            set { _isMenber_life = value; }
        }
        public virtual DateTime user_registDateTime {
            get { return _user_registDateTime; }
            set { _user_registDateTime = value; }
        }
        /// <summary> DBはMemberCompanyObjectオーバーライド先を使用する</summary>
        public virtual string company_cd {
            get {
                return _company_cd;
            }
            // The setter discards its value, so company_cd reads "1" unless a subclass writes
            // _company_cd. The same holds below for office_cd, mailAddress_grpCd, zokusei_cd,
            // car_no, member_subId, isCall_tenko, isOp2_hissusya and isOp3_hissusya.
            set {
                // オーバーライドして使うために。＝＝討議厳守＝＝
            }
        }
        public virtual string company_cd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_company_cd);
            }
        }
    }

    /// <summary>
    /// 運転者に関する情報を格納し、ユーザーインタフェースとDBの橋渡しをするクラスです。
    /// </summary>
    public abstract class MemberObject_Property : MemberPKObject {
        /// <summary> 運同開始日</summary>
        protected DateTime _start_date = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        
        /// <summary> 運行開始 - 終了 のように可変長なので専用プロパティにしたほうが良い</summary>
        protected string _startToEnd_date_str = "";
        /// <summary>終了日作業用</summary>
        protected DateTime _end_date_work = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary> 氏名</summary>
        protected string _member_name =  "";
        /// <summary> かな</summary>
        protected string _member_kana = "";
        /// <summary> 添付写真ファイル名</summary>
        protected string _member_picFileName = "";
        /// <summary> 免許　交付日</summary>
        protected DateTime _lic_getDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// Text forms of the licence dates. MemberObject_Base's member_id setter fills them and
        /// leaves them empty when the raw date is MIN_DATE.
        /// </summary>
        protected string _lic_getDate_str = "";
        /// <summary> 免許　期限</summary>
        protected DateTime _lic_limDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected string _lic_limDate_str = "";
        /// <summary> 免許　番号</summary>
        protected string _lic_no_str = "";
        /// <summary> 免許　条件</summary>
        protected string _lic_conditions_str = "";
        /// <summary> 免許　是正</summary>
        protected string _lic_pin1_str = "";
        /// <summary> 免許　フリー数値項目</summary>
        protected bool _isLic_freeTyofuku = false;
        /// <summary> モニタリング不参加。</summary>
        protected int _monitor_idx = 0;
        /// <summary> 備考</summary>
        protected string _biko_str = "";
        /// <summary> 最終更新者</summary>
        protected DateTime _user_editDateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary> 最終更新日時</summary>
        protected DateTime _edit_datetime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary> グループ１</summary>
        protected string _group1_cd = "0";
        /// <summary> グループ２</summary>
        protected string _group2_cd = "0";
        /// <summary> 計測必須区分。0計測必須　1非必須・管理対象外 2計測必須・管理対象外 3非必須 </summary>
        protected int _measure_type = 0;
        /// <summary> アルコール計測数値が規定以上だった場合はアルコール必須とするフラグON/OFF</summary>
        protected bool _isBld_hissusya = false;
        /// <summary> 防護区分</summary>
        protected int _zokusei_cd = 0;
        /// <summary> 車両Ｎｏ</summary>
        protected int _car_no = 0;
        /// <summary> Chkeピット用。測定者の場合　ドンピシャデータがある。以前は他への表示にドライバーNoが使われたが、現在は出来ないので注意すること。</summary>
        protected string _guid = GlobalData.Setting.CommonSection.systemDriveGUID;
        /// <summary> Chkeピット用。測定者の場合　ドンピシャデータがある</summary>
        protected string _icCardNumber = string.Empty;
        /// <summary> 営業所 nullはＮＧ</summary>
        protected string _office_cd = "1";
        /// <summary>
        /// メール送信グループcd。アラート、運行期限切れなどのメール送信時に使われる。（グループそのものは使用中）
        /// グループ２の送信先でも欲しい場合はメニューに追加、または列にも含まれるので列を表示すればよい。
        /// </summary>
        protected string _mailAddress_grpCd = "0";

        protected string _member_subId = "-1";

        protected bool _isCall_tenko = true;//電話点呼
        /// <summary> 退所時アルコール計測 アルコール必須にするかどうか</summary>
        protected bool _isTaion_alcBld_hissusya = true;
        /// <summary> 運行前２計測　アルコール必須のカスタマイズ</summary>
        protected bool _isOp2_hissusya = true;
        /// <summary> 運行後３計測　アルコール必須のカスタマイズ</summary>
        protected bool _isOp3_hissusya = true;
        /// <summary>
        /// A free numeric value; isSyokujiTeate_Str in MemberObject_Base shows "○" only when it is
        /// 1.
        /// </summary>
        protected int _val1 = 0;

        #region プロパティ src
        #region src
        #region src member
        public virtual DateTime start_date {
            set { _start_date = value; }
            // This is the generation key: end_date and _GetGroupName match generations on
            // start_date plus the in-use flag.
            get { return _start_date; }
        }
        /// <summary>
        /// DBからSetしない
        /// </summary>
        public virtual string startToEnd_date_str {
            get {
                // The value is only stored and returned here; nothing in these classes composes it
                // from start_date and end_date_work.
                return _startToEnd_date_str;
            }
            set {
                _startToEnd_date_str = value;
            }
        }
        public virtual DateTime end_date_work {
            get { return _end_date_work; }
            set { _end_date_work = value; }
        }
        public virtual string member_name {
            get { return _member_name; }
            set { _member_name = value; }
        }
        public virtual string member_kana {
            get { return _member_kana; }
            set { _member_kana = value; }
        }
        public virtual string member_picFileName {
            set { _member_picFileName = value; }
            get { return _member_picFileName; }
        }
        #endregion src member

        #region src licence
        /// <summary>
        /// These licence getters only read the cache. MemberObject_Base hides each of them with a
        /// version that runs CheckLicMember first, and the read-only ones get their values only
        /// through its member_id setter.
        /// </summary>
        public virtual DateTime lic_getDate { get { return _lic_getDate; } }
        public virtual string lic_getDate_str {
            get { return _lic_getDate_str; }
        }
        public virtual DateTime lic_limDate { get { return _lic_limDate; } }
        public virtual string lic_limDate_str { get { return _lic_limDate_str; } }
        public virtual string lic_no_str { get { return _lic_no_str; } }
        public virtual string lic_conditions_str {
            get { return _lic_conditions_str; }
            set { _lic_conditions_str = value; }
        }
        public virtual string lic_pin1_str { get { return _lic_pin1_str; } }
        public virtual string biko_str {
            get { return _biko_str; }
            set { _biko_str = value; }
        }

        public  virtual bool isLic_freeTyofuku {
            get { return _isLic_freeTyofuku; }
            set { _isLic_freeTyofuku = value; }
        }
        #endregion src licence

        #region src group no
        public virtual int monitor_idx {
            get { return _monitor_idx; }
            set { _monitor_idx = value; }
        }

        /// <summary>
        /// 更新者
        /// 更新者はＤＢからＳｅｌｅｃｔしてＳｅｔ　する
        /// </summary>
        public virtual DateTime user_editDateTime {
            get { return _user_editDateTime; }
            set { _user_editDateTime = value; }
        }
        public virtual DateTime edit_datetime {
            get { return _edit_datetime; }
            set { _edit_datetime = value; }
        }
        public virtual string group1_cd {
            // Trimmed on entry, default "0". GroupPKObject.register compares this value with the
            // group's code, and _GetGroupName looks it up in the group-1 dictionary.
            set { _group1_cd = value.Trim(); }
            get { return _group1_cd; }
        }
        public virtual string group2_cd {
            set { _group2_cd = value.Trim(); }
            get { return _group2_cd; }
        }
        /// <summary>
        /// グループ１リストの重複を除くため、先頭に文字を付加するプロパティ
        /// </summary>
        public virtual string group1_cd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_group1_cd);
            }
        }
        /// <summary>
        /// グループ２リストの重複を除くため、先頭に文字を付加するプロパティ
        /// </summary>
        public virtual string group2_cd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_group2_cd);
            }
        }
        #endregion src group no

        #region src EDIT
        /// <summary>
        /// 必須、管理対象有り、管理対象なしの 計測情報を扱う  DB version
        /// </summary>
        public virtual int measure_type {
            // Codes 0 to 3 are read by measure_Type_Str and manage_Type_Str; any other value shows
            // empty there.
            get { return _measure_type; }
            set { _measure_type = value; }
        }
        /// <summary>
        /// アルコール計測必須にするか DB version
        /// </summary>
        public virtual bool isBld_hissusya {
            get { return _isBld_hissusya; }
            // When true, isBld_hissusya_Str shows "必須".
            set { _isBld_hissusya = value; }
        }
        /// <summary>
        /// Chkeピット用。測定者の場合　ドンピシャデータがある。以前は他への表示にドライバーNoが使われたが、現在は出来ないので注意すること。
        /// </summary>
        public virtual string guid {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// Chkeピット用。測定者の場合　ドンピシャデータがある
        /// </summary>
        public virtual string icCardNumber {
            get { return _icCardNumber; }
            set { _icCardNumber = value; }
        }

        /// <summary>
        /// 営業所コードを扱うプロパティ。
        /// </summary>
        public virtual string office_cd {
            get {
                return _office_cd;
            }
            set {
                //オーバーライドで使う＝＝＝＝討議厳守＝＝＝＝
            }
        }
        public virtual string office_cd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_office_cd);
            }
        }
        /// <summary>
        /// メール送信グループ１
        ///  DBからはMemberObject_Joinで上書きされる。よってmemberobjectでは使えない
        /// </summary>
        public virtual string mailAddress_grpCd {
            get {
                return _mailAddress_grpCd;
            }
            set {
                // ＝＝オーバーライドで使う＝＝討議厳守＝＝
            }
        }
        /// <summary>
        /// メール送信グループ１
        /// </summary>
        public virtual string mailAddress_grpCd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_mailAddress_grpCd);
            }
        }
        #endregion src EDIT
        #endregion src
        #endregion プロパティ src
        public virtual int zokusei_cd {
            get {
                return _zokusei_cd;
            }
            set {
            }
        }
        public virtual int car_no {
            get {
                return _car_no;
            }
            set {
            }
        }

        /// <summary>
        /// 見取り図番号
        /// </summary>
        public virtual string member_subId {
            get {
                return _member_subId;
            }
            set {
            }
        }

        /// <summary> 電話点呼</summary>
        public virtual bool isCall_tenko {
            get {
                return _isCall_tenko;
            }
            set {
                //オーバーライドで使うから〜＝＝ ※使用厳禁※＝＝
            }
        }
        /// <summary> 退所時アルコール計測 アルコール必須にするかどうか</summary>
        public virtual bool isTaion_alcBld_hissusya {
            get { return _isTaion_alcBld_hissusya; }
            // Defaults to true; isTaion_alcBld_hissusya_str shows "×" for true and "○" for false.
            set { _isTaion_alcBld_hissusya = value; }
        }
        
        /// <summary> 運行前２計測　アルコール必須のカスタマイズ</summary>
        public virtual bool isOp2_hissusya {
            get {
                return _isOp2_hissusya;
            }
            set {
                // メモリ抑制のためオーバーライド
            }
        }

        /// <summary> 運行後３計測　アルコール必須のカスタマイズ</summary>
        public virtual bool isOp3_hissusya {
            get {
                return _isOp3_hissusya;
            }
            set {
                // メモリ抑制のためオーバーライド
            }
        }

        /// <summary>
        /// フリー数値入力項目 出力系で詳細順の規定に使う 
        /// </summary>
        public int val1 {
            // Unlike the other properties, val1 is not virtual, so subclasses cannot override it.
            get {
                return _val1;
            }
            set {
                _val1 = value;
            }

        }

        public virtual object Clone() {
            // v is typed as MemberObject, so v.member_id resolves to the hiding setter in
            // MemberObject_Base. The clone reruns the licence lookup against the current licence
            // master rather than copying the licence cache, which has no setters here.
            MemberObject v = new MemberObject();
            v.member_id = _member_id;
            v.isMenber_life = _isMenber_life;
            // company_cd, office_cd, mailAddress_grpCd, zokusei_cd, car_no, member_subId,
            // isCall_tenko, isOp2_hissusya and isOp3_hissusya pass through setters that discard
            // the value, so a MemberObject clone keeps its own defaults for them. isRevival is not
            // copied.
            v.company_cd = _company_cd;

            v.start_date = _start_date;
            v.startToEnd_date_str = _startToEnd_date_str;
            v.end_date_work = _end_date_work;
            v.member_name = _member_name;
            v.member_kana = _member_kana;
            v.member_picFileName = _member_picFileName;
            v.lic_conditions_str = _lic_conditions_str;
            v.biko_str = _biko_str;
            v.isLic_freeTyofuku = _isLic_freeTyofuku;
            v.monitor_idx = _monitor_idx;
            v.user_registDateTime = _user_registDateTime;
            v.user_editDateTime = _user_editDateTime;
            v.edit_datetime = _edit_datetime;
            v.group1_cd = _group1_cd;
            v.group2_cd = _group2_cd;
            v.office_cd = _office_cd;
            v.mailAddress_grpCd = _mailAddress_grpCd;
            v.zokusei_cd = _zokusei_cd;
            v.car_no = _car_no;
            v.member_subId = _member_subId;
            v.isCall_tenko = _isCall_tenko;
            v.group1_cd = _group1_cd;
            v.group2_cd = _group2_cd;
            v.measure_type = _measure_type;
            v.isBld_hissusya = _isBld_hissusya;
            v.isTaion_alcBld_hissusya = _isTaion_alcBld_hissusya;

            v.isOp2_hissusya = _isOp2_hissusya;
            v.isOp3_hissusya = _isOp3_hissusya;
            // The clone's guid default, read from the setting when the clone was constructed, is
            // overwritten here with the source's value.
            v.guid = _guid;
            v.icCardNumber = _icCardNumber;
            v.val1 = _val1;
            return v;
        }
    }
}
