using System;

using VeltaRel;


using RecCore;
using RecCore.Common;
using RecCore.Global;


namespace RecCore.Object
{
    /// <summary>
    /// 測定情報　データプロパティクラス
    /// </summary>
    [Serializable()]
    public abstract class AlcMeasureObject_Property
    {

        #region Private変数
        /// <summary>
        /// 測定値単位 ( pメンバ )
        /// </summary>
        protected short _sokutei_resultUnit = 0;
        /// <summary>
        /// ドライバ写真チェック実施フラグ ( pメンバ )
        /// </summary>
        protected bool _isSokutei_picCheckResult = false;
        /// <summary>
        /// ドライバプライバ保護済みフラグ ( pメンバ )
        /// </summary>
        protected bool _isSokutei_picProtect = false;
        /// <summary>
        /// 測定方式コード ( pメンバ )   
        /// </summary>
        protected short _sokutei_way = 0;
        /// <summary>
        /// 測定終了方式コード ( pメンバ )
        /// </summary>
        protected short _sokutei_endWay = 0;
        /// <summary>
        /// 測定回数(吹込回数) ( pメンバ )
        /// </summary>
        protected int _sokutei_count = 0;
        /// <summary>
        /// 測定日有効期限 ( pメンバ )
        /// </summary>
        protected short _sokutei_licLimitDays = 0;
        /// <summary>
        /// 機器回収回数 ( pメンバ )
        /// </summary>
        protected short _fw_count = 0;
        /// <summary>
        /// モニタ番号 ( pメンバ )
        /// </summary>
        protected int _monitor_idx = 0;
        /// <summary>
        /// 車両番号 ( pメンバ )
        /// </summary>
        protected int _car_no = 0;
        /// <summary>
        /// 勤務区分 ( pメンバ )
        /// </summary>
        protected short _kinmu_kubun = 0;
        /// <summary>
        /// 未測定世代番号 ( pメンバ )
        /// </summary>
        protected short _misokutei_generation = 0;
        /// <summary>
        /// 所属1コード使用フラグ ( pメンバ )
        /// </summary>
        protected bool _isUseGroup1 = false;
        /// <summary>
        /// 所属2コード使用フラグ ( pメンバ )
        /// </summary>
        protected bool _isUseGroup2 = false;
        /// <summary>
        /// 測定時顔写真チェック実施確認フラグ ( pメンバ )
        /// </summary>
        protected bool _isSokutei_picCheckOK = false;
        /// <summary>
        /// 体温測定：体温値 ( pメンバ )
        /// </summary>
        protected float _bld_taion = 0f;
        /// <summary>
        /// 顔写真チェック使用使用フラグ ( pメンバ )
        /// </summary>
        protected bool _is_facial_recognition = false;
        /// <summary>
        /// 未測定点呼場合の分類コード ( pメンバ )
        /// </summary>
        protected short _misokutei_cd = 0;
        /// <summary>
        /// 測定時バルブチェック実施確認フラグ ( pメンバ )
        /// </summary>
        protected bool _isSokutei_valCheckOK = false;
        /// <summary>
        /// モニタ番号 ( pメンバ )
        /// </summary>
        protected int _monitor_order = 0;
        /// <summary>
        /// 血圧測定値：血圧上 ( pメンバ )
        /// </summary>
        protected short _bld_hi = 0;
        /// <summary>
        /// 血圧測定値：血圧下 ( pメンバ )
        /// </summary>
        protected short _bld_low = 0;
        /// <summary>
        /// 血圧測定値：脈拍 ( pメンバ )
        /// </summary>
        protected short _bld_pulse = 0;
        /// <summary>
        /// 血圧測定：測定方法( pメンバ )
        /// </summary>
        protected short _bld_way = 0;
        /// <summary>
        /// 血圧測定結果の有効期限(日付) ( pメンバ )
        /// </summary>
        protected short _bld_licLimitDays = 0;
        /// <summary>
        /// メール再送信フラグ ( pメンバ )
        /// </summary>
        protected bool _isMailResend = false;
        /// <summary>
        /// メールを送信したかどうか ( pメンバ )
        /// </summary>
        protected bool _isSendMail = false;
        /// <summary>
        /// 連携項目コード ( pメンバ )
        /// </summary>
        protected short _linkInfoCD = 0;
        /// <summary>
        /// データカラム1 ( pメンバ )
        /// </summary>
        protected int _val_1 = 0;
        /// <summary>
        /// データカラム2 ( pメンバ )
        /// </summary>
        protected int _val_2 = 0;
        /// <summary>
        /// データカラム3 ( pメンバ )
        /// </summary>
        protected int _val_3 = 0;
        /// <summary>
        /// データカラム4 ( pメンバ )
        /// </summary>
        protected int _val_4 = 0;
        /// <summary>
        /// データカラム5 ( pメンバ )
        /// </summary>
        protected int _val_5 = 0;
        /// <summary>
        /// ドライバー存在フラグ
        /// </summary>
        public bool isMemberPresence = false;
        #endregion

        #region 共有変数
        /// <summary>
        /// ドライバーID
        /// </summary>
        protected string _member_id = "-1";
        /// <summary>
        /// ドライバー名
        /// </summary>
        protected string _member_name = "";
        /// <summary>
        /// ドライバーカナ名
        /// </summary>
        protected string _member_kana = "";
        /// <summary>
        /// ドライバー有効開始日付
        /// </summary>
        protected DateTime _member_startDate = DateTime.MaxValue;

        /// <summary>
        /// 測定日時
        /// </summary>
        protected DateTime _sokutei_dateTime = DateTime.MaxValue;
        /// <summary>
        /// 測定結果
        /// </summary>
        protected float _sokutei_result = -1;
        /// <summary>
        /// 測定判定結果
        /// </summary>
        protected short _sokutei_hanteiLv = -1;
        /// <summary>
        /// ドライバ写真ファイル名
        /// </summary>
        protected string _sokutei_picFileName = "";
        /// <summary>
        /// ドライバ写真チェック結果 ( f:表情・g:面長・l:帽子 )
        /// </summary>
        protected byte[] _sokutei_picCheckCd = new byte[3];
        /// <summary>
        /// 測定ムービーファイル名
        /// </summary>
        protected string _sokutei_movieFileName = "";
        /// <summary>
        /// 測定場所名
        /// </summary>
        protected string _sokutei_placeName = "";
        /// <summary>
        /// 測定場所緯度
        /// </summary>
        protected string _sokutei_placeIdo = "";
        /// <summary>
        /// 測定場所経度
        /// </summary>
        protected string _sokutei_placeKeido = "";
        /// <summary>
        /// 測定場所住所
        /// </summary>
        protected string _sokutei_placeAddress = "";
        /// <summary>
        /// 備考
        /// </summary>
        protected string _biko_str = "";
        /// <summary>
        /// 受信日付
        /// </summary>
        protected DateTime _receive_date = DateTime.MaxValue;
        /// <summary>
        /// システム日付
        /// </summary>
        protected DateTime _system_date = DateTime.MaxValue;
        /// <summary>
        /// 測定日時
        /// </summary>
        protected DateTime _sokutei_system_date = DateTime.MaxValue;
        /// <summary>
        /// 許可区分1文字名
        /// </summary>
        protected string _licKubun1_str = "";
        /// <summary>
        /// 許可区分2文字名
        /// </summary>
        protected string _licKubun2_str = "";
        /// <summary>
        /// 許可区分3文字名
        /// </summary>
        protected string _licKubunAll_str = "";
        /// <summary>
        /// 受信先アカウント名
        /// </summary>
        protected string _recv_popAccount = "";
        /// <summary>
        /// 受信先UID
        /// </summary>
        protected string _recv_popUID = "";
        /// <summary>
        /// 受信日付
        /// </summary>
        protected DateTime _recv_popRecvDatetime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// アルコール検知メール添付ファイル名
        /// </summary>
        protected string _recv_maildataFileName = "";
        /// <summary>
        /// 情報編集日付
        /// </summary>
        protected DateTime _edit_datetime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 車両番号(文字列)
        /// </summary>
        protected string _car_no_mirror = "0";
        /// <summary>
        /// 測定事業所コード
        /// </summary>
        protected string _sokutei_officeCd = "1";
        /// <summary>
        /// 飲酒疑い注意理由
        /// </summary>
        protected string _power_reason = "";
        /// <summary>
        /// 被毒状態注意理由
        /// </summary>
        protected string _broken_reason = "";
        /// <summary>
        /// コース時刻
        /// </summary>
        protected DateTime _daily_time = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 未測定点呼最終更新日時
        /// </summary>
        protected DateTime _misokutei_create_datetime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 未測定点呼メール送信可能フラグ
        /// </summary>
        protected bool _isMisokutei_Available = true;
        /// <summary>
        /// エラー履歴送信日時
        /// </summary>
        protected DateTime _sender_receive_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 企業コード①
        /// </summary>
        protected string _company_cd = "       1";
        /// <summary>
        /// センサーシリアル
        /// </summary>
        protected string _sensor_cerial = "";
        /// <summary>
        /// ドライバー所属事業所コード
        /// </summary>
        protected string _member_officeCd = "1";
        /// <summary>
        /// IF情報連携のチャット内容処理待ち番号
        /// </summary>
        protected string _tsp_queue_id_mirror = string.Empty;

        /// <summary>
        /// 未実施理由
        /// </summary>
        protected string _misokutei_txt = "";
        #endregion


        #region 血圧測定結果共有変数

        /// <summary>
        /// 血圧測定日時
        /// </summary>
        protected DateTime _bld_dateTime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE;
        /// <summary>
        /// 血圧測定場所名
        /// </summary>
        protected string _bld_placeName = string.Empty;
        /// <summary>
        /// アルコール検知メール添付ファイル名
        /// </summary>
        protected string _bld_recv_maildataFileName = string.Empty;
        /// <summary>
        /// 血圧範囲判定結果
        /// </summary>
        protected short _bld_hi_per = -1;
        /// <summary>
        /// 脈拍範囲判定結果
        /// </summary>
        protected short _bld_low_per = -1;
        /// <summary>
        /// 脈拍パーセント
        /// </summary>
        protected short _bld_pulse_per = -1;
        /// <summary>
        /// 血圧測定開始日時
        /// </summary>
        protected DateTime _sokutei_startDateTime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE;
        /// <summary>
        /// ドライバー名
        /// </summary>
        protected string _member_name_bld = string.Empty;
        /// <summary>
        /// 血圧備考
        /// </summary>
        protected string _bld_biko = "";
        #endregion

        #region Others変数

        /// <summary>
        /// IC読み取り番号
        /// </summary>
        protected string _icCardNumber = string.Empty;

        #endregion

        #region 連携項目用 変数
        /// <summary>
        /// データカラム1
        /// </summary>
        protected string _txt_1 = string.Empty;
        /// <summary>
        /// データカラム2
        /// </summary>
        protected string _txt_2 = string.Empty;
        /// <summary>
        /// データカラム3
        /// </summary>
        protected string _txt_3 = string.Empty;
        /// <summary>
        /// データカラム4
        /// </summary>
        protected string _txt_4 = string.Empty;
        /// <summary>
        /// データカラム5
        /// </summary>
        protected string _txt_5 = string.Empty;
        #endregion

        #region Public数プロパティ
        /// <summary>
        /// 測定値単位
        /// </summary>
        public virtual short sokutei_resultUnit
        {
            get { return this._sokutei_resultUnit; }
            set { this._sokutei_resultUnit = value; }
        }
        /// <summary>
        /// ドライバ写真ファイル名
        /// </summary>
        public virtual string sokutei_picFileName
        {
            get { return this._sokutei_picFileName; }
            set { this._sokutei_picFileName = value; }
        }
        /// <summary>
        /// ドライバ写真チェック結果 ( f:表情・g:面長・l:帽子 )
        /// </summary>
        public virtual byte[] sokutei_picCheckCd
        {
            // Returns the same array instance, not a copy, so changing its elements changes this
            // object's stored result.
            get { return this._sokutei_picCheckCd; }
            set { this._sokutei_picCheckCd = value; }
        }
        /// <summary>
        /// ドライバ写真チェック実施フラグ
        /// </summary>
        public virtual bool isSokutei_picCheckResult
        {
            get { return this._isSokutei_picCheckResult; }
            set { this._isSokutei_picCheckResult = value; }
        }
        /// <summary>
        /// 測定ムービーファイル名
        /// </summary>
        public virtual string sokutei_movieFileName
        {
            get { return this._sokutei_movieFileName; }
            set { this._sokutei_movieFileName = value; }
        }
        /// <summary>
        /// ドライバプライバ保護済みフラグ
        /// </summary>
        public virtual bool isSokutei_picProtect
        {
            get { return this._isSokutei_picProtect; }
            set { this._isSokutei_picProtect = value; }
        }
        /// <summary>
        /// 測定終了方式コード
        /// </summary>
        public virtual short sokutei_endWay
        {
            get { return this._sokutei_endWay; }
            set { this._sokutei_endWay = value; }
        }
        /// <summary>
        /// 測定場所名
        /// </summary>
        public virtual string sokutei_placeName
        {
            get { return this._sokutei_placeName; }
            set { this._sokutei_placeName = value; }
        }
        /// <summary>
        /// 測定場所緯度
        /// </summary>
        public virtual string sokutei_placeIdo
        {
            get { return this._sokutei_placeIdo; }
            set { this._sokutei_placeIdo = value; }
        }
        /// <summary>
        /// 測定場所経度
        /// </summary>
        public virtual string sokutei_placeKeido
        {
            get { return this._sokutei_placeKeido; }
            set { this._sokutei_placeKeido = value; }
        }
        /// <summary>
        /// 測定場所住所
        /// </summary>
        public virtual string sokutei_placeAddress
        {
            get { return this._sokutei_placeAddress; }
            set { this._sokutei_placeAddress = value; }
        }
        /// <summary>
        /// 測定回数(吹込回数)
        /// </summary>
        public virtual int sokutei_count
        {
            get { return this._sokutei_count; }
            set { this._sokutei_count = value; }
        }
        /// <summary>
        /// 測定日有効期限
        /// </summary>
        public virtual short sokutei_licLimitDays
        {
            get { return this._sokutei_licLimitDays; }
            set { this._sokutei_licLimitDays = value; }
        }
        /// <summary>
        /// 受信日付
        /// </summary>
        public virtual System.DateTime receive_date
        {
            get { return this._receive_date; }
            set { this._receive_date = value; }
        }
        /// <summary>
        /// システム日付
        /// </summary>
        public virtual System.DateTime system_date
        {
            get { return this._system_date; }
            set { this._system_date = value; }
        }
        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual System.DateTime sokutei_system_date
        {
            get { return this._sokutei_system_date; }
            set { this._sokutei_system_date = value; }
        }
        /// <summary>
        /// 機器回収回数
        /// </summary>
        public virtual short fw_count
        {
            get { return this._fw_count; }
            set { this._fw_count = value; }
        }
        /// <summary>
        /// 受信先アカウント名
        /// </summary>
        public virtual string recv_popAccount
        {
            get { return this._recv_popAccount; }
            set { this._recv_popAccount = value; }
        }
        /// <summary>
        /// 受信先UID
        /// </summary>
        public virtual string recv_popUID
        {
            get { return this._recv_popUID; }
            set { this._recv_popUID = value; }
        }
        /// <summary>
        /// 受信日付
        /// </summary>
        public virtual System.DateTime recv_popRecvDatetime
        {
            get { return this._recv_popRecvDatetime; }
            set { this._recv_popRecvDatetime = value; }
        }
        /// <summary>
        /// アルコール検知メール添付ファイル名
        /// </summary>
        public virtual string recv_maildataFileName
        {
            get { return this._recv_maildataFileName; }
            set { this._recv_maildataFileName = value; }
        }
        /// <summary>
        /// 備考
        /// </summary>
        public virtual string biko_str
        {
            get { return this._biko_str; }
            set { this._biko_str = value; }
        }
        /// <summary>
        /// 情報編集日付
        /// </summary>
        public virtual System.DateTime edit_datetime
        {
            get { return this._edit_datetime; }
            set { this._edit_datetime = value; }
        }
        /// <summary>
        /// 車両番号
        /// </summary>
        public virtual int car_no
        {
            get { return this._car_no; }
            set { this._car_no = value; }
        }
        /// <summary>
        /// 車両番号(文字列)
        /// </summary>
        public virtual string car_no_mirror
        {
            get { return this._car_no_mirror; }
            set { this._car_no_mirror = value; }
        }
        /// <summary>
        /// 勤務区分
        /// </summary>
        public virtual short kinmu_kubun
        {
            get { return this._kinmu_kubun; }
            set { this._kinmu_kubun = value; }
        }
        /// <summary>
        /// 測定事業所コード
        /// </summary>
        public virtual string sokutei_officeCd
        {
            get { return this._sokutei_officeCd; }
            set { this._sokutei_officeCd = value; }
        }
        /// <summary>
        /// モニタ番号
        /// </summary>
        public virtual int monitor_order
        {
            get { return this._monitor_order; }
            set { this._monitor_order = value; }
        }
        /// <summary>
        /// 飲酒疑い注意理由
        /// </summary>
        public virtual string power_reason
        {
            get { return this._power_reason; }
            set { this._power_reason = value; }
        }
        /// <summary>
        /// 被毒状態注意理由
        /// </summary>
        public virtual string broken_reason
        {
            get { return this._broken_reason; }
            set { this._broken_reason = value; }
        }
        /// <summary>
        /// 未測定世代番号
        /// </summary>
        public virtual short misokutei_generation
        {
            get { return this._misokutei_generation; }
            set { this._misokutei_generation = value; }
        }
        /// <summary>
        /// コース時刻
        /// </summary>
        public virtual System.DateTime daily_time
        {
            get { return this._daily_time; }
            set { this._daily_time = value; }
        }
        /// <summary>
        /// 未測定点呼最終更新日時
        /// </summary>
        public virtual System.DateTime misokutei_create_datetime
        {
            get { return this._misokutei_create_datetime; }
            set { this._misokutei_create_datetime = value; }
        }
        /// <summary>
        /// 未測定点呼最終更新日(文字列:yyyy/MM/dd)
        /// </summary>
        public virtual string misokutei_date_str
        {
            get
            {
                if (this._misokutei_create_datetime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    return string.Empty;
                }
                return this._misokutei_create_datetime.ToString("yyyy/MM/dd");
            }
        }
        /// <summary>
        /// 未測定点呼最終更新時刻(文字列:HH:mm:ss)
        /// </summary>
        public virtual string misokutei_time_str
        {
            get
            {
                if (this._misokutei_create_datetime == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    return string.Empty;
                }
                return this._misokutei_create_datetime.ToString("HH:mm:ss");
            }
        }
        /// <summary>
        /// 未測定点呼メール送信可能フラグ
        /// </summary>
        public virtual bool isMisokutei_Available
        {
            get { return this._isMisokutei_Available; }
            set { this._isMisokutei_Available = value; }
        }
        /// <summary>
        /// エラー履歴送信日時
        /// </summary>
        public virtual System.DateTime sender_receive_date
        {
            get { return this._sender_receive_date; }
            set { this._sender_receive_date = value; }
        }
        /// <summary>
        /// 所属1コード使用フラグ
        /// </summary>
        public virtual bool isUseGroup1
        {
            get { return this._isUseGroup1; }
            set { this._isUseGroup1 = value; }
        }
        /// <summary>
        /// 所属2コード使用フラグ
        /// </summary>
        public virtual bool isUseGroup2
        {
            get { return this._isUseGroup2; }
            set { this._isUseGroup2 = value; }
        }
        /// <summary>
        /// 血圧測定開始日時
        /// </summary>
        public virtual System.DateTime sokutei_startDateTime
        {
            get { return this._sokutei_startDateTime; }
            set { this._sokutei_startDateTime = value; }
        }
        #endregion

        #region Public数プロパティ追加処理

        /// <summary>
        /// 団体コード
        /// </summary> 
        public virtual string company_cd
        {
            // The setter ignores the value, so company_cd always keeps its initial padded "
            // 1".
            get { return this._company_cd; }
            set
            {
            }
        }
        /// <summary>
        /// 団体コードの挿入後の数値
        /// </summary>
        public virtual string company_cd_spAdd
        {
            // Padding is applied to the stored code on every read.
            get { return ConvertUtil.IDHeadSpAdd(this._company_cd); }
        }
        /// <summary>
        /// ドライバ写真チェック結果 ( f:表情,g:面長,l:帽子 )
        /// </summary>
        public virtual bool isSokutei_picCheckOK
        {
            // The setter is empty, so this flag stays false whatever is assigned.
            get { return this._isSokutei_picCheckOK; }
            set
            {
            }
        }
       
        /// <summary>
        /// センサーセリアル
        /// </summary>
        public virtual string sensor_cerial
        {
            get { return this._sensor_cerial; }
            set { this._sensor_cerial = value; }
        }
        /// <summary>
        /// ドライバー所属事業所コード
        /// </summary>
        public virtual string member_officeCd
        {
            // The setter ignores its value, so the code stays "1" unless a subclass changes the
            // field.
            get { return this._member_officeCd; }
            set
            {
            }
        }
        /// <summary>
        /// ドライバー所属事業所コード(スペース挿入)
        /// </summary>
        public virtual string member_officeCd_spAdd
        {
            get { return ConvertUtil.IDHeadSpAdd(this._member_officeCd); }
        }

        /// <summary>
        /// 測定実施事業所コード(スペース挿入)
        /// </summary>
        public virtual string sokutei_officeCd_spAdd
        {
            get { return ConvertUtil.IDHeadSpAdd(this._sokutei_officeCd); }
        }

        /// <summary>
        /// 体温：体温値 ※プロパティのみ
        /// </summary>        
        public virtual float bld_taion
        {
            get { return this._bld_taion; }
            set { this._bld_taion = value; }
        }
        /// <summary>
        /// 顔認証を使用したかどうか
        /// </summary>
        public virtual bool is_facial_recognition
        {
            get { return this._is_facial_recognition; }
            set { this._is_facial_recognition = value; }
        }
        /// <summary>
        /// IF情報連携のチャット内容処理待ち番号
        /// </summary>
        public virtual string tsp_queue_id_mirror
        {
            get { return this._tsp_queue_id_mirror; }
            set { this._tsp_queue_id_mirror = value; }
        }
        /// <summary>
        /// 未測定点呼場合の分類コード
        /// </summary>
        public virtual short misokutei_cd
        {
            get { return this._misokutei_cd; }
            set { this._misokutei_cd = value; }
        }
        /// <summary>
        /// バルブチェック結果
        /// </summary>
        public virtual bool isSokutei_valCheckOK
        {
            get { return this._isSokutei_valCheckOK; }
            set { this._isSokutei_valCheckOK = value; }
        }

        /// <summary>
        /// 未実施有無
        /// </summary>
        public virtual bool isMisokutei
        {
            get
            {
                // Ways 51 and 52 (未測定, 未測定メール) count as not carried out, as RecDB reads them.
                if (this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.MISOKUTEI || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.MISOKUTEI_MAIL)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 中断有無
        /// </summary>
        public virtual bool isInterruption
        {
            get
            {
                // -1 is the "no result" default; an interruption counts only when no value was
                // recorded.
                if (this._sokutei_result == -1f)
                {
                    // Any of the four interruption end codes qualifies; a new interruption kind
                    // must be added here too.
                    if (this._sokutei_endWay == (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.TERMINATE_CANCEL || this._sokutei_endWay == (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.ILLEGAL_WITH_PICTURE
                        || this._sokutei_endWay == (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.ILLEGAL_NOT_PICTURE
                        || this._sokutei_endWay == (int)GlobalConstClass.SokuteiResultSection.Sokutei_endWay.OUT_OF_MEASUREMENT)
                    {
                       
                         return true;
                    }
                }
                return false; 
            }
        }
        

        /// <summary>
        /// 素通し有無(測定結果無し)
        /// </summary>
        public virtual bool isNoMeasure
        {
            get
            {


                // A pass-through counts only when no result was stored and the way is 43
                // (測定なし).
                if (this._sokutei_result == -1f)
                {
                    if (this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITHOUT_MEASURE)
                    {
                         return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 検知有無
        /// </summary>
        public virtual bool isDetection
        {
            get
            {
                // The threshold comes from the monitor settings at read time, so the result
                // changes if the setting changes; the default level of -1 never exceeds a
                // non-negative threshold.
                return (this._sokutei_hanteiLv >= Global.GlobalData.Setting.MonitorSection.emphasisDecisionLv);
            }
        }

        /// <summary>
        /// テスト送信あるかどうか
        /// </summary>
        public virtual bool isTest
        {
            get
            {
                // The test-measurement ways (3, 4, 41-43), as biko_str_detail shows them.
                return (this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_BY_USER
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_BY_CAST
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITH_ALCOHOL
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITHOUT_ALCOHOL
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITHOUT_MEASURE);
            }
        }

        /// <summary>
        /// モバイル測定かどうか
        /// </summary>
        public virtual bool isMobile
        {
            get
            {
                // Mobile is decided by measurement method alone, independent of the result value.
                return (this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.GATHER_VAI_MOBILE
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.GATHER_VAI_TELETENKO
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.GATHER_VAI_MOBILE_2
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.GATHER_VAI_TELETENKO_2
                || this._sokutei_way == (int)GlobalConstClass.SokuteiResultSection.SokuteiWay.GATHER_VAI_MOBILE_3);

            }
        }
        /// <summary>
        /// IC読み取り番号
        /// </summary>
        public virtual string icCardNumber
        {
            get { return this._icCardNumber; }
            set { this._icCardNumber = value; }
        }
        /// <summary>
        /// メール再送信情報
        /// </summary>
        public bool isMailResend
        {
            // Not virtual, unlike the other properties, so subclasses cannot override it.
            get { return this._isMailResend; }
            set { this._isMailResend = value; }
        }
        /// <summary>
        ///　連携項目コード
        /// </summary> 
        public virtual short linkInfoCD
        {
            get { return this._linkInfoCD; }
            set { this._linkInfoCD = value; }
        }
        #endregion
    }
}
