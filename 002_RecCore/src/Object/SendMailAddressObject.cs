/*
 * Describes one outgoing mail recipient and the kinds of notices it receives: results filtered by
 * a decision level, unmeasured alerts, forwarding, blood-pressure re-measure notices and
 * temperature-related mail. The _Property class holds the raw fields with pass-through accessors.
 * _Base adds display strings, a level clamped against the decision-level list configured in
 * GlobalData, a two-flag combo code and a short type label, all marked XmlIgnore so XmlSerializer
 * skips them. Clone copies the raw fields into a new SendMailAddressObject. Unlike the
 * receive-side address, a new recipient starts enabled.
 */
using RecCore.Common;
using RecCore.Global;
using System;
using System.Xml.Serialization;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecCore.Object
{
    /// <summary>
    /// 送信先メールアドレスオブジェクト_Base
    /// </summary>
    public abstract class SendMailAddressObject_Property
    {
        #region メンバ変数

        /// <summary>モニタ管理番号</summary>
        protected int _monitor_idx = 0;

        /// <summary> メールアドレス</summary>
        protected string _mail_address = "";

        /// <summary>利用可否</summary>
        protected bool _isUsed_address = true;

        /// <summary>編集日時</summary>
        protected DateTime _edit_datetime = CommonSection.MIN_DATE;

        /// <summary>送信メール対象メンバーグループ１コード</summary>
        protected string _ocm_cd = "0";

        /// <summary>送信メール写真添付のオン・オフ</summary>
        protected bool _isSendMail_appendPic = false;

        /// <summary>送信メール対象判定レベル</summary>
        protected short _sendMail_hanteiLv = 0;

        /// <summary>送信メール未測定フラグ</summary>
        protected bool _isSendMail_misokutei = false;

        /// <summary>送信メール未測定転送フラグ</summary>
        protected bool _isTensoMail_misokutei = false;

        /// <summary>送信メール転送フラグ</summary>
        protected bool _isSendMail_tenso = false;

        /// <summary>表示切替</summary>
        protected short _cd_sw = 0;

        /// <summary>血圧再測定判定オン・オフ</summary>
        protected bool _isSendMail_blood = false;

        /// <summary>血圧再測定判定レベル</summary>
        protected short _sendMail_bloodLv = 0;

        /// <summary>血圧再測定転送オン・オフ</summary>
        protected bool _isTensoMail_blood = false;

        /// <summary>メール送信タイプ</summary>
        protected bool _isTaionOnlyMailSend = false;

        /// <summary>メール送信タイプ</summary>
        protected bool _isTaionExtractAlertMailSend = false;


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
        /// 送信メール写真添付のオン・オフ
        /// </summary>		
        public virtual bool isSendMail_appendPic
        {
            get { return _isSendMail_appendPic; }
            set { _isSendMail_appendPic = value; }
        }
        /// <summary>
        /// 送信メール対象判定レベル
        /// </summary>		
        public virtual short sendMail_hanteiLv
        {
            get { return _sendMail_hanteiLv; }
            set { _sendMail_hanteiLv = value; }
        }
        /// <summary>
        /// 送信メール未測定フラグ
        /// </summary>		
        public virtual bool isSendMail_misokutei
        {
            get { return _isSendMail_misokutei; }
            set { _isSendMail_misokutei = value; }
        }
        /// <summary>
        /// 送信メール未測定転送フラグ
        /// </summary>		
        public virtual bool isTensoMail_misokutei
        {
            get { return _isTensoMail_misokutei; }
            set { _isTensoMail_misokutei = value; }
        }
        /// <summary>
        /// 送信メール転送フラグ
        /// </summary>		
        public virtual bool isSendMail_tenso
        {
            get { return _isSendMail_tenso; }
            set { _isSendMail_tenso = value; }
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
        /// 表示切替
        /// </summary>		
        public virtual short cd_sw
        {
            get { return _cd_sw; }
            set { _cd_sw = value; }
        }
        /// <summary>
        /// 送信メール対象メンバーグループ１コード
        /// </summary>		
        public virtual string ocm_cd
        {
            get { return _ocm_cd; }
            set { _ocm_cd = value; }
        }
        /// <summary>
        /// 送信メール対象メンバーグループ１コード
        /// （識別子スペース埋め）
        /// </summary>		
        [XmlIgnore]
        public virtual string ocm_cd_spAdd
        {
            // Computed on every read from the stored code through ConvertUtil.IDHeadSpAdd. It has
            // no setter and is XmlIgnore, so it is never serialized or restored and always follows
            // ocm_cd.
            get { return ConvertUtil.IDHeadSpAdd(_ocm_cd); }
        }

        /// <summary>
        /// 送信メール血圧再測定判定オン・オフ
        /// </summary>		
        public virtual bool isSendMail_blood
        {
            get { return _isSendMail_blood; }
            set { _isSendMail_blood = value; }
        }

        /// <summary>
        /// 送信メール血圧再測定判定レベル
        /// </summary>		
        public virtual short sendMail_bloodLv
        {
            get { return _sendMail_bloodLv; }
            set { _sendMail_bloodLv = value; }
        }
        /// <summary>
        /// 送信メール血圧再測定転送オン・オフ
        /// </summary>		
        public virtual bool isTensoMail_blood
        {
            get { return _isTensoMail_blood; }
            set { _isTensoMail_blood = value; }
        }

        /// <summary>
        /// 体温のみメール送信
        /// </summary>
        public virtual bool isTaionOnlyMailSend
        {
            get { return _isTaionOnlyMailSend; }
            set { _isTaionOnlyMailSend = value; }
        }

        /// <summary>
        /// 体温＋アルコール抽出アラートメール送信
        /// </summary>
        public virtual bool isTaionExtractAlertMailSend
        {
            get { return _isTaionExtractAlertMailSend; }
            set { _isTaionExtractAlertMailSend = value; }
        }
            #endregion
        }

    /// <summary>
    /// 送信先メールアドレスオブジェクト_Base
    /// </summary>
    public abstract class SendMailAddressObject_Base : SendMailAddressObject_Property
    {
        #region プロパティ

        /// <summary>
        /// 送信メール写真添付のオン・オフ（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string isSendMail_appendPic_str
        {
            get
            {
                // Maps the attachment flag straight to the screen labels 有 and 無.
                if (_isSendMail_appendPic)
                {
                    return "有";
                }
                else
                {
                    return "無";
                }
            }
        }
        /// <summary>
        /// 送信メール対象判定レベル
        /// </summary>		
        [XmlIgnore]
        public virtual short sendMail_hanteiLv
        {
            // Has the same name as the property in SendMailAddressObject_Property and hides it
            // rather than overriding it. A caller holding a _Property reference reads the raw
            // stored level, while one holding a _Base or concrete reference gets this clamped
            // value.
            get
            {
                // A stored level below the list count is returned unchanged, and a larger one is
                // clamped to the last index. With five configured levels, a stored 3 reads back as
                // 3 and a stored 7 reads back as 4, while the field itself keeps 7.
                if (Convert.ToInt32(_sendMail_hanteiLv) < GlobalData.SettingObj.MonitorSection.decisionLvList.Count)
                {
                    return _sendMail_hanteiLv;
                }
                else
                {
                    //判定レベルの最低値から取得（暫定対応）
                    return Convert.ToInt16((GlobalData.SettingObj.MonitorSection.decisionLvList.Count) - 1);
                }
            }
            // The setter stores the value without clamping, so the raw field can hold a level that
            // the current settings list does not have.
            set { _sendMail_hanteiLv = value; }
        }
        /// <summary>
        /// 送信メール対象判定レベル（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string sendMail_hanteiLv_str
        {
            get
            {
                // Uses the same clamping rule as sendMail_hanteiLv to pick an entry in
                // decisionLvList and returns that entry's name. With five levels, a stored 7 shows
                // the name at index 4.
                int idx = Convert.ToInt32(_sendMail_hanteiLv);

                if (idx < GlobalData.SettingObj.MonitorSection.decisionLvList.Count)
                {
                    return GlobalData.SettingObj.MonitorSection.decisionLvList[idx].name;
                }
                else
                {
                    //判定レベルの最低値から取得（暫定対応）
                    int idx3 = (GlobalData.SettingObj.MonitorSection.decisionLvList.Count) - 1;
                    return GlobalData.SettingObj.MonitorSection.decisionLvList[idx3].name;

                }
            }
        }
        /// <summary>
        /// 送信メール未測定フラグ（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string sendIsSendMail_misokutei_str
        {
            get
            {
                // Reads through the virtual property, so a subclass override of
                // isSendMail_misokutei also changes the label. This flag and the two below show
                // 転送する when true and 転送しない when false.
                if (isSendMail_misokutei)
                {
                    return "転送する";
                }
                else
                {
                    return "転送しない";
                }
            }
        }
        /// <summary>
        /// 送信メール未測定転送フラグ
        /// </summary>		
        [XmlIgnore]
        public virtual string sendIsTensoMail_misokutei_str
        {
            get
            {
                if (isTensoMail_misokutei)
                {
                    return "転送する";
                }
                else
                {
                    return "転送しない";
                }
            }
        }
        /// <summary>
        /// 送信メール転送フラグ（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string sendIsSendMail_tenso_str
        {
            get
            {
                if (isSendMail_tenso)
                {
                    return "転送する";
                }
                else
                {
                    return "転送しない";
                }
            }
        }

        /// <summary>
        /// 送信メール血圧再測定判定オン・オフ（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string isSendMail_blood_Str
        {
            get
            {
                string ret = "";

                // The label is chosen from sendMail_bloodLv alone; isSendMail_blood is not read
                // here.
                switch (sendMail_bloodLv)
                {
                    // Level 0 gives 全て and level 1 gives 異常値のみ. Any other level leaves the empty
                    // string set above.
                    case 0:
                        ret = "全て";
                        break;

                    case 1:
                        ret = "異常値のみ";
                        break;
                }


                return ret;
            }
        }
        /// <summary>
        /// 送信メール血圧再測定転送オン・オフ（文字列）
        /// </summary>		
        [XmlIgnore]
        public virtual string isTensoMail_blood_str
        {
            get
            {
                if (isTensoMail_blood)
                {
                    return "転送する";
                }
                else
                {
                    return "転送しない";
                }
            }
        }

        /// <summary>
        /// メール送信タイプ1コンボ、コードリスト用キー値取得
        /// </summary>
        [XmlIgnore]
        public virtual short val_1_1column
        {
            // Packs the two temperature-mail flags into one combo key from 1 to 4: start at 1, add
            // 1 for temperature-only, add 2 for temperature plus alert. Both flags off gives 1,
            // only temperature gives 2, only alert gives 3, and both give 4.
            get
            {
                short ret = 1;

                if (_isTaionOnlyMailSend) { ret = Convert.ToInt16(ret + 1); }
                if (_isTaionExtractAlertMailSend) { ret = Convert.ToInt16(ret + 2); }
                return ret;
            }

            set
            {
                short work = value;

                // Both flags are cleared first, so the new key fully replaces the old state, and a
                // key of 1 or less turns both flags off.
                _isTaionOnlyMailSend = false;
                _isTaionExtractAlertMailSend = false;

                // The alert bit is tested first because it carries weight 2, and the remainder
                // then decides the temperature-only bit. Trace: 4 sets alert and leaves 2, which
                // sets temperature-only. 3 sets alert and leaves 1, which sets nothing. 2 sets
                // only temperature-only. Any key of 4 or more sets both flags, so the getter then
                // reads back 4.
                if (work > 2)
                {
                    _isTaionExtractAlertMailSend = true;
                    work = Convert.ToInt16(work - 2);
                }
                if (work > 1)
                {
                    _isTaionOnlyMailSend = true;
                }
            }
        }

        /// <summary>
        /// Builds the short type label for the recipient. ア appears when the address takes result
        /// mail or forwarding, or when either unmeasured flag is on while the unmeasured feature is
        /// enabled in GlobalData settings. 血 is added when either blood-pressure flag is on.
        /// </summary>
        [XmlIgnore]
        public virtual string mail_type
        {
            get
            {
                string str = string.Empty;
                // The unmeasured flags count only while isUseUnmeasure is set, so switching that
                // setting changes the label of an existing recipient without any edit to it.
                if (isUsed_address || isSendMail_tenso || (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure &&
                                        (isSendMail_misokutei || isTensoMail_misokutei)))
                {
                    str = "ア";
                }
                else
                {
                    str = string.Empty;
                }

                if (isSendMail_blood || isTensoMail_blood)
                {
                    // 血 is joined with ・ only when ア is already present. Both parts give ア・血, only
                    // blood gives 血, and neither gives an empty string.
                    str += str == string.Empty ? "血" : "・血";
                }

                return str;
            }
        }

        #endregion
        /// <summary>
        /// 格納された値から新しいオブジェクトを作成します。
        /// </summary>
        public virtual object Clone()
        {
            // Always creates a SendMailAddressObject. The level is copied from the raw field, so
            // an out-of-range level stays unclamped in the copy. The three blood-pressure values
            // go through their getters, which return the fields unchanged. A new field must be
            // listed here to be copied.
            return new SendMailAddressObject()
            {
                monitor_idx = _monitor_idx,
                mail_address = _mail_address,
                isSendMail_appendPic = _isSendMail_appendPic,
                sendMail_hanteiLv = _sendMail_hanteiLv,
                isSendMail_tenso = _isSendMail_tenso,
                isUsed_address = _isUsed_address,
                isSendMail_misokutei = _isSendMail_misokutei,
                isTensoMail_misokutei = _isTensoMail_misokutei,
                cd_sw = _cd_sw,
                ocm_cd = _ocm_cd,
                isSendMail_blood = isSendMail_blood,
                sendMail_bloodLv = sendMail_bloodLv,
                isTensoMail_blood = isTensoMail_blood,
                isTaionOnlyMailSend = _isTaionOnlyMailSend,
                isTaionExtractAlertMailSend = _isTaionExtractAlertMailSend,
                edit_datetime = _edit_datetime
            };

        }

    }
    /// <summary>
    /// 送信メールアドレスオブジェクト
    /// </summary>
    public class SendMailAddressObject : SendMailAddressObject_Base
    {
    }
}
