/*
 * Holds the fields of one blood-pressure, temperature and pulse measurement, with defaults,
 * accessors and a Clone that copies them all into a new BldMeasureObject. Weekly averages default
 * to -1, meaning no average. The *_per_hi and *_per_low properties derive bounds from an average
 * and the global bldAverageRange setting on every read, so they follow setting changes. Several
 * fields, such as the member ID, company code, measuring method and license categories, have no
 * accessor here and are reached only through the protected fields. Name, reading and photo file
 * name are read-only from outside.
 */
using System;
using VeltaRel.Global;
using RecCore.Global;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecCore.Object
{
    /// <summary>
    /// 血圧・体温・拍動計測情報コンテナクラス
    /// </summary>
    [Serializable()]
    public abstract class BldMeasureObject_Property
    {
        #region "基礎プロパティ"

        /// <summary>
        /// 担当者ID
        /// </summary>
        protected string _member_id = "-1";

        /// <summary>
        /// 会社コード
        /// </summary>
        protected string _company_cd = "       1";

        /// <summary>
        /// 担当者名
        /// </summary>
        protected string _member_name = "";

        /// <summary>
        /// 担当者カナ
        /// </summary>
        protected string _member_kana = "";

        /// <summary>
        /// 測定開始日時
        /// </summary>
        protected DateTime _sokutei_dateTime = CommonSection.MAX_DATE;

        /// <summary>
        /// 検査方法
        /// </summary>
        protected short _sokutei_way = 0;

        /// <summary>
        /// 検査場所
        /// </summary>
        protected string _sokutei_placeName = "";

        /// <summary>
        /// 備考
        /// </summary>
        protected string _biko_str = "";

        /// <summary>
        /// 受信日時
        /// </summary>
        protected DateTime _receive_date = CommonSection.MAX_DATE;

        /// <summary>
        /// システム日時
        /// </summary>
        protected DateTime _system_date = CommonSection.MAX_DATE;

        /// <summary>
        /// 検査終了日時
        /// </summary>
        protected DateTime _sokutei_system_date = CommonSection.MAX_DATE;

        /// <summary>
        /// ファームバージョン
        /// </summary>
        protected short _fw_count = 0;

        /// <summary>
        /// 区分1
        /// </summary>
        protected string _licKubun1_str = "";

        /// <summary>
        /// 区分2
        /// </summary>
        protected string _licKubun2_str = "";

        /// <summary>
        /// 区分総合
        /// </summary>
        protected string _licKubunAll_str = "";

        /// <summary>
        /// 受信POPアカウント
        /// </summary>
        protected string _recv_popAccount = "";

        /// <summary>
        /// 受信POPユニークID
        /// </summary>
        protected string _recv_popUID = "";

        /// <summary>
        /// 受信POP受信日時
        /// </summary>
        protected DateTime _recv_popRecvDatetime = CommonSection.MIN_DATE;

        /// <summary>
        /// 受信メールデータファイル名(メールにデータが添付してあった場合)
        /// </summary>
        protected string _recv_maildataFileName = "";

        /// <summary>
        /// 更新日時
        /// </summary>
        protected DateTime _edit_datetime = CommonSection.MIN_DATE;

        /// <summary>
        /// 計測担当者事業所コード
        /// </summary>
        protected string _member_officeCd = "1";

        /// <summary>
        /// 検査機器事業所コード
        /// </summary>
        protected string _sokutei_officeCd = "1";

        /// <summary>
        /// 送信者受信日時
        /// </summary>
        protected DateTime _sender_receive_date = CommonSection.MIN_DATE;

        /// <summary>
        /// 高血圧値
        /// </summary>
        protected short _bld_hi = 0;

        /// <summary>
        /// 低血圧値
        /// </summary>
        protected short _bld_low = 0;

        /// <summary>
        /// 拍動数値
        /// </summary>
        protected short _bld_pulse = 0;

        /// <summary>
        /// 高血圧値1週間の平均値
        /// </summary>
        protected short _bld_hi_per = -1;

        /// <summary>
        /// 低血圧値1週間の平均値
        /// </summary>
        protected short _bld_low_per = -1;

        /// <summary>
        /// 拍動数値1週間の平均値
        /// </summary>
        protected short _bld_pulse_per = -1;

        /// <summary>
        /// 顔認証処理フラグ
        /// </summary>
        protected bool _is_facial_recognition = false;

        /// <summary>
        /// tsp_queue_id_mirror
        /// </summary>
        protected string _tsp_queue_id_mirror = string.Empty;

        /// <summary>
        /// LinkInfo
        /// </summary>
        protected short _linkInfoCD = 0;

        #endregion

        #region "フォーマットローダー関連プロパティ"

        /// <summary>
        /// 任意テキスト
        /// </summary>
        protected string _txt_1 = "";
        
        /// <summary>
        /// 任意テキスト
        /// </summary>
        protected string _txt_2 = "";

        /// <summary>
        /// 任意テキスト
        /// </summary>
        protected string _txt_3 = "";

        /// <summary>
        /// 任意テキスト
        /// </summary>
        protected string _txt_4 = "";

        /// <summary>
        /// 任意テキスト
        /// </summary>
        protected string _txt_5 = "";

        /// <summary>
        /// 任意数値
        /// </summary>
        protected int _val_1 = 0;

        /// <summary>
        /// 任意数値
        /// </summary>
        protected int _val_2 = 0;

        /// <summary>
        /// 任意数値
        /// </summary>
        protected int _val_3 = 0;

        /// <summary>
        /// 任意数値
        /// </summary>
        protected int _val_4 = 0;

        /// <summary>
        /// 任意数値
        /// </summary>
        protected int _val_5 = 0;

        /// <summary>
        /// 組１利用有無、指導動作確認のみ
        /// </summary>
        protected bool _isUseGroup1 = false;

        /// <summary>
        /// 組２利用有無、指導動作確認のみ
        /// </summary>
        protected bool _isUseGroup2 = false;
        #endregion

        #region "業務系プロパティ"

        /// <summary>
        /// 次回検査期限
        /// </summary>
        protected short _sokutei_licLimitDays = 0;

        #endregion

        #region "フィルム視認用参考プロパティ"

        /// <summary>
        /// 計測担当者パスポート写真ファイル名
        /// </summary>
        protected string _member_picFileName = string.Empty;

        #endregion
        #region "アクセッサプロパティ"

        /// <summary>
        /// 測定者英数表示
        /// </summary>
        public virtual string member_name
        {
            get
            {
                // member_name and member_kana have no setter. Their fields are filled only by code
                // that can reach the protected fields, such as subclasses or Clone.
                return this._member_name;
            }
        }

        /// <summary>
        /// 測定者ヨミ
        /// </summary>
        public virtual string member_kana
        {
            get
            {
                return this._member_kana;
            }
        }

        /// <summary>
        /// 検査場所
        /// </summary>
        public virtual string sokutei_placeName
        {
            get
            {
                return this._sokutei_placeName;
            }
            // The setter stores the value as given, with no trimming or check for null.
            set
            {
                this._sokutei_placeName = value;
            }
        }

        /// <summary>
        /// 受信日時
        /// </summary>
        public virtual DateTime receive_date
        {
            get
            {
                // Dates that have not been set keep their defaults: CommonSection.MAX_DATE for the
                // measurement, receive, system and measurement-end times, and
                // CommonSection.MIN_DATE for the POP, edit and sender times. Unset values compare
                // equal to those constants.
                return this._receive_date;
            }
            set
            {
                this._receive_date = value;
            }
        }

        /// <summary>
        /// システム日時
        /// </summary>
        public virtual DateTime system_date
        {
            get
            {
                return this._system_date;
            }
            set
            {
                this._system_date = value;
            }
        }


        /// <summary>
        /// 検査終了日時
        /// </summary>
        public virtual DateTime sokutei_system_date
        {
            get
            {
                return this._sokutei_system_date;
            }
            set
            {
                this._sokutei_system_date = value;
            }
        }

        /// <summary>
        /// ファームバージョン
        /// </summary>
        public virtual short fw_count
        {
            get
            {
                return this._fw_count;
            }
            set
            {
                this._fw_count = value;
            }
        }

        /// <summary>
        /// 受信POPアカウント
        /// </summary>
        public virtual string recv_popAccount
        {
            get
            {
                return this._recv_popAccount;
            }
            set
            {
                this._recv_popAccount = value;
            }
        }

        /// <summary>
        /// 受信POPユニークID
        /// </summary>
        public virtual string recv_popUID
        {
            get
            {
                return this._recv_popUID;
            }
            set
            {
                this._recv_popUID = value;
            }
        }

        /// <summary>
        /// 受信POP受信日時
        /// </summary>
        public virtual DateTime recv_popRecvDatetime
        {
            get
            {
                return this._recv_popRecvDatetime;
            }
            set
            {
                this._recv_popRecvDatetime = value;
            }
        }

        /// <summary>
        /// 受信メールデータファイル名(メールにデータが添付してあった場合)
        /// </summary>
        public virtual string recv_maildataFileName
        {
            get
            {
                return this._recv_maildataFileName;
            }
            set
            {
                this._recv_maildataFileName = value;
            }
        }

        /// <summary>
        /// 更新日時
        /// </summary>
        public virtual DateTime edit_datetime
        {
            get
            {
                return this._edit_datetime;
            }
            set
            {
                this._edit_datetime = value;
            }
        }
        
        /// <summary>
        /// 検査機器事業所コード
        /// </summary>
        public virtual string sokutei_officeCd
        {
            get
            {
                return this._sokutei_officeCd;
            }
            set
            {
                this._sokutei_officeCd = value;
            }
        }

        /// <summary>
        /// 送信者受信日時
        /// </summary>
        public virtual DateTime sender_receive_date
        {
            get
            {
                return this._sender_receive_date;
            }
            set
            {
                this._sender_receive_date = value;
            }
        }

        /// <summary>
        /// 高血圧値
        /// </summary>
        public virtual short bld_hi
        {
            get
            {
                // The raw readings default to 0 and the weekly averages default to -1. The derived
                // properties below treat -1, and for blood pressure also 0, as no average.
                return this._bld_hi;
            }
            set
            {
                this._bld_hi = value;
            }
        }

        /// <summary>
        /// 低血圧値
        /// </summary>
        public virtual short bld_low
        {
            get
            {
                return this._bld_low;
            }
            set
            {
                this._bld_low = value;
            }
        }

        /// <summary>
        /// 拍動数値
        /// </summary>
        public virtual short bld_pulse
        {
            get
            {
                return this._bld_pulse;
            }
            set
            {
                this._bld_pulse = value;
            }
        }

        /// <summary>
        /// 高血圧値1週間の平均値
        /// </summary>
        public virtual short bld_hi_per
        {
            get
            {
                // Storing -1 or 0 makes bld_hi_per_str show a dash and makes bld_hi_per_hi and
                // bld_hi_per_low return -1. Any other value, including other negatives, goes
                // through the bound formulas.
                return this._bld_hi_per;
            }
            set
            {
                this._bld_hi_per = value;
            }
        }

        /// <summary>
        /// 高血圧値1週間の平均値_str
        /// </summary>
        public virtual string bld_hi_per_str
        {
            get
            {
                // Any non-positive average, including the default -1 and 0, prints as the dash.
                // Positive values print as plain digits.
                if (this._bld_hi_per > 0)
                {
                    return this.bld_hi_per.ToString();
                }
                else
                {
                    return "－";
                }
            }
        }

        /// <summary>
        /// 高血圧値1週間の上限値
        /// </summary>
        public virtual short bld_hi_per_hi
        {
            get
            {
                // No average (-1 or 0) gives -1 here, never 0.
                if (this._bld_hi_per == -1 || this._bld_hi_per == 0)
                {
                    return -1;
                }
                // bldAverageRange is treated as a percentage, and the cast truncates the float
                // product toward zero. With range 25 and average 120 this gives 1.25 × 120 = 150.
                // With average 121 it gives 151.25, returned as 151.
                return (short)((GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f + 1) * this._bld_hi_per);
            }
        }

        /// <summary>
        /// 高血圧値1週間の下限値
        /// </summary>
        public virtual short bld_hi_per_low
        {
            get
            {
                if (this._bld_hi_per == -1 || this._bld_hi_per == 0)
                {
                    return -1;
                }
                // Mirrors the upper bound. Range 25 and average 120 give 0.75 × 120 = 90, and
                // average 121 gives 90.75, truncated to 90.
                return (short)((1 - GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f) * this._bld_hi_per);
            }
        }

        /// <summary>
        /// 低血圧値1週間の平均値
        /// </summary>
        public virtual short bld_low_per
        {
            get
            {
                return this._bld_low_per;
            }
            set
            {
                this._bld_low_per = value;
            }
        }

        /// <summary>
        /// 低血圧値1週間の平均値_str
        /// </summary>
        public virtual string bld_low_per_str
        {
            get
            {
                // Same dash rule as the systolic string: the default -1 and 0 both display as the
                // dash.
                if (this._bld_low_per > 0)
                {
                    return this.bld_low_per.ToString();
                }
                else
                {
                    return "－";
                }
            }
        }

        /// <summary>
        /// 低血圧値1週間の上限値
        /// </summary>
        public virtual short bld_low_per_hi
        {
            get
            {
                // Unlike bld_hi_per_hi, this returns the stored value itself, so an average of 0
                // gives 0 and -1 gives -1.
                if (this._bld_low_per == -1 || this._bld_low_per == 0)
                {
                    return this._bld_low_per;
                }
                // Same formula as the systolic bound. For example, range 25 and average 80 give
                // 1.25 × 80 = 100.
                return (short)((GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f + 1) * this._bld_low_per);
            }
        }

        /// <summary>
        /// 低血圧値1週間の下限値
        /// </summary>
        public virtual short bld_low_per_low
        {
            get
            {
                if (this._bld_low_per == -1 || this._bld_low_per == 0)
                {
                    return this._bld_low_per;
                }
                // Range 25 and average 80 give 0.75 × 80 = 60. Fractions are truncated toward zero
                // by the cast.
                return (short)((1 - GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f) * this._bld_low_per);
            }
        }

        /// <summary>
        /// 拍動数値1週間の平均値
        /// </summary>
        public virtual short bld_pulse_per
        {
            get
            {
                return this._bld_pulse_per;
            }
            set
            {
                this._bld_pulse_per = value;
            }
        }

        /// <summary>
        /// 拍動数値1週間の平均値_str
        /// </summary>
        public virtual string bld_pulse_per_str
        {
            get
            {
                // A pulse average of 0 shows the dash here, even though the pulse bounds below do
                // not treat 0 as special.
                if (this._bld_pulse_per > 0)
                {
                    return this.bld_pulse_per.ToString();
                }
                else
                {
                    return "－";
                }
            }
        }

        /// <summary>
        /// 拍動数値1週間の上限値
        /// </summary>
        public virtual short bld_pulse_per_hi
        {
            get
            {
                // Only -1 is special-cased for pulse. An average of 0 goes through the formula and
                // gives 0 anyway, and other negative averages give negative bounds.
                if (this._bld_pulse_per == -1)
                {
                    return this._bld_pulse_per;
                }
                return (short)((GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f + 1) * this._bld_pulse_per);
            }
        }

        /// <summary>
        /// 拍動数値1週間の下限値
        /// </summary>
        public virtual short bld_pulse_per_low
        {
            get
            {
                if (this._bld_pulse_per == -1)
                {
                    return this._bld_pulse_per;
                }
                // Range 25 and average 72 give 0.75 × 72 = 54, and average 70 gives 52.5,
                // truncated to 52.
                return (short)((1 - GlobalData.Setting.BldMeasureSection.bldAverageRange / 100f) * this._bld_pulse_per);
            }
        }

        /// <summary>
        /// 顔認証処理フラグ属性
        /// </summary>
        public virtual bool is_facial_recognition
        {
            get
            {
                // Defaults to false. Clone writes it through the new object's setter, so a
                // subclass override of the setter also applies to copies.
                return this._is_facial_recognition;
            }
            set
            {
                this._is_facial_recognition = value;
            }
        }
        /// <summary>
        /// tsp_queue_id_mirror
        /// </summary>
        public virtual string tsp_queue_id_mirror
        {
            get
            {
                // Defaults to string.Empty, not "" like the other text fields. The two compare
                // equal, so the difference has no effect on checks.
                return this._tsp_queue_id_mirror;
            }
            set
            {
                this._tsp_queue_id_mirror = value;
            }
        }

        /// <summary>
        /// リンク
        /// </summary>
        public virtual short linkInfoCD
        {
            get
            {
                // Defaults to 0. Like the other plain properties, it stores any short value
                // without a range check.
                return this._linkInfoCD;
            }
            set
            {
                this._linkInfoCD = value;
            }
        }

        #region "フォーマットローダー関連プロパティ"

        /// <summary>
        /// 組①用テキスト
        /// </summary>
        public virtual string txt_1
        {
            get
            {
                // txt_1 to txt_5 and val_1 to val_5 are plain stores with defaults "" and 0. None
                // of them is read anywhere else in this class except Clone.
                return this._txt_1;
            }
            set
            {
                this._txt_1 = value;
            }
        }

        /// <summary>
        /// 組②用テキスト
        /// </summary>
        public virtual string txt_2
        {
            get
            {
                return this._txt_2;
            }
            set
            {
                this._txt_2 = value;
            }
        }

        /// <summary>
        /// 任意テキスト
        /// </summary>
        public virtual string txt_3
        {
            get
            {
                return this._txt_3;
            }
            set
            {
                this._txt_3 = value;
            }
        }

        /// <summary>
        /// 任意テキスト
        /// </summary>
        public virtual string txt_4
        {
            get
            {
                return this._txt_4;
            }
            set
            {
                this._txt_4 = value;
            }
        }

        /// <summary>
        /// 任意テキスト
        /// </summary>
        public virtual string txt_5
        {
            get
            {
                return this._txt_5;
            }
            set
            {
                this._txt_5 = value;
            }
        }

        /// <summary>
        /// 任意数値
        /// </summary>
        public virtual int val_1
        {
            get
            {
                return this._val_1;
            }
            set
            {
                this._val_1 = value;
            }
        }

        /// <summary>
        /// 任意数値
        /// </summary>
        public virtual int val_2
        {
            get
            {
                return this._val_2;
            }
            set
            {
                this._val_2 = value;
            }
        }

        /// <summary>
        /// 任意数値
        /// </summary>
        public virtual int val_3
        {
            get
            {
                return this._val_3;
            }
            set
            {
                this._val_3 = value;
            }
        }

        /// <summary>
        /// 任意数値
        /// </summary>
        public virtual int val_4
        {
            get
            {
                return this._val_4;
            }
            set
            {
                this._val_4 = value;
            }
        }

        /// <summary>
        /// 任意数値
        /// </summary>
        public virtual int val_5
        {
            get
            {
                return this._val_5;
            }
            set
            {
                this._val_5 = value;
            }
        }

        /// <summary>
        /// 組１利用有無、指導動作確認のみ
        /// </summary>
        public virtual bool isUseGroup1
        {
            get
            {
                // Both group flags default to false and are copied by Clone. Nothing in this class
                // reads them to change other values.
                return this._isUseGroup1;
            }
            set
            {
                this._isUseGroup1 = value;
            }
        }

        /// <summary>
        /// 組２利用有無、指導動作確認のみ
        /// </summary>
        public virtual bool isUseGroup2
        {
            get
            {
                return this._isUseGroup2;
            }
            set
            {
                this._isUseGroup2 = value;
            }
        }
        #endregion

        #region "業務系プロパティ"

        /// <summary>
        /// 次回検査期限
        /// </summary>
        public virtual short sokutei_licLimitDays
        {
            get
            {
                // Defaults to 0. Clone reads and writes it through this property, so an override
                // applies on both sides of the copy.
                return this._sokutei_licLimitDays;
            }
            set
            {
                this._sokutei_licLimitDays = value;
            }
        }
        #endregion

        #region "フィルム視認用参考プロパティ"

        /// <summary>
        /// パスポート写真ファイル名Property
        /// </summary>
        public virtual string member_picFileName
        {
            get
            {
                // Read-only from outside with a default of string.Empty. It is set only through
                // the protected field.
                return this._member_picFileName;
            }
        }

        #endregion

        #endregion

        #region "標準提供メソッド"

        /// <summary>
        /// オブジェクトの複製
        /// </summary>
        public virtual object Clone()
        {
            // The copy is always a BldMeasureObject; BldMeasureObject_Base adds the values it holds.
            BldMeasureObject _rtnObj = new BldMeasureObject();
            // Every field declared in this class is copied, most by direct protected-field access
            // on the new object. Strings are immutable and DateTime and the numbers are values, so
            // the copy shares no mutable state held by this class.
            _rtnObj._member_id = this._member_id;
            _rtnObj._company_cd = this._company_cd;
            _rtnObj._member_officeCd = this._member_officeCd;
            _rtnObj._biko_str = this._biko_str;
            _rtnObj._txt_1 = this._txt_1;
            _rtnObj._txt_2 = this._txt_2;
            _rtnObj._txt_3 = this._txt_3;
            _rtnObj._txt_4 = this._txt_4;
            _rtnObj._txt_5 = this._txt_5;
            _rtnObj._val_1 = this._val_1;
            _rtnObj._val_2 = this._val_2;
            _rtnObj._val_3 = this._val_3;
            _rtnObj._val_4 = this._val_4;
            _rtnObj._val_5 = this._val_5;
            _rtnObj._isMailResend = this._isMailResend;
            _rtnObj._member_name = this._member_name;
            _rtnObj._member_kana = this._member_kana;
            _rtnObj._sokutei_dateTime = this._sokutei_dateTime;
            _rtnObj._sokutei_way = this._sokutei_way;
            _rtnObj._sokutei_placeName = this._sokutei_placeName;
            _rtnObj._receive_date = this._receive_date;
            _rtnObj._system_date = this._system_date;
            _rtnObj._sokutei_system_date = this._sokutei_system_date;
            _rtnObj._fw_count = this._fw_count;
            _rtnObj._licKubun1_str = this._licKubun1_str;
            _rtnObj._licKubun2_str = this._licKubun2_str;
            _rtnObj._licKubunAll_str = this._licKubunAll_str;
            _rtnObj._recv_popAccount = this._recv_popAccount;
            _rtnObj._recv_popUID = this._recv_popUID;
            _rtnObj._recv_popRecvDatetime = this._recv_popRecvDatetime;
            _rtnObj._recv_maildataFileName = this._recv_maildataFileName;
            // A few values are read through virtual getters instead of fields (edit_datetime,
            // sokutei_licLimitDays, member_picFileName). Others are written through the new
            // object's setters. Subclass overrides of those members therefore decide what the copy
            // receives.
            _rtnObj._edit_datetime = this.edit_datetime;
            _rtnObj._sokutei_officeCd = this._sokutei_officeCd;
            _rtnObj._sender_receive_date = this._sender_receive_date;
            _rtnObj._bld_hi = this._bld_hi;
            _rtnObj._bld_low = this._bld_low;
            _rtnObj._bld_pulse = this._bld_pulse;
            _rtnObj._bld_hi_per = this._bld_hi_per;
            _rtnObj._bld_low_per = this._bld_low_per;
            _rtnObj._bld_pulse_per = this._bld_pulse_per;
            _rtnObj.is_facial_recognition = this._is_facial_recognition;
            _rtnObj.tsp_queue_id_mirror = this._tsp_queue_id_mirror;
            _rtnObj.linkInfoCD = this._linkInfoCD;
            _rtnObj._isUseGroup1 = this._isUseGroup1;
            _rtnObj._isUseGroup2 = this._isUseGroup2;
            _rtnObj.sokutei_licLimitDays = this.sokutei_licLimitDays;
            _rtnObj._member_picFileName = this.member_picFileName;

            // Returned as object, so callers must cast. The runtime type is always
            // BldMeasureObject, whatever subclass this instance is.
            return _rtnObj;
        }

        /// <summary>
        /// メールを再送する
        /// </summary>
        public bool isMailResend
        {
            get
            {
                return this._isMailResend;
            }
            set
            {
                this._isMailResend = value;
            }
        }
        /// <summary>
        /// Left at false by default and copied by Clone.
        /// </summary>
        protected bool _isMailResend;

        #endregion

    }
}
