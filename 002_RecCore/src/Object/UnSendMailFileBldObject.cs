#region Includes
using System;
using System.Net.Sockets;

using VeltaRel;


using RecCore;


#endregion
namespace RecCore.Object
{
    /// <summary>
    /// メール未送信測定情報 メール送信物ファイル読込カラムクラス
    /// </summary>
    public partial class UnSendMailFileBldObject_Base
    {
        #region Private変数

        /// <summary>
        /// ドライバーID
        /// </summary>
        protected string _member_id;
        /// <summary>
        /// 補助埋ドライバーID
        /// </summary>
        protected string _member_id_spAdd;
        /// <summary>
        /// 測定方式
        /// </summary>
        protected string _sokutei_way;
        /// <summary>
        /// 判定
        /// </summary>
        protected string _isNormalRange;
        /// <summary>
        /// 判定血圧値
        /// </summary>
        protected string _judgeBldValue;
        /// <summary>
        /// 判定脈拍値
        /// </summary>
        protected string _judgePulseValue;
        /// <summary>
        /// 血圧上
        /// </summary>
        protected string _bld_hi;
        /// <summary>
        /// 血圧下
        /// </summary>
        protected string _bld_low;
        /// <summary>
        /// 脈拍
        /// </summary>
        protected string _bld_pulse;
        /// <summary>
        /// 血圧上パーセント
        /// </summary>
        protected string _bld_hi_per;
        /// <summary>
        /// 血圧下パーセント
        /// </summary>
        protected string _bld_low_per;
        /// <summary>
        /// 脈拍パーセント
        /// </summary>
        protected string _bld_pulse_per;
        /// <summary>
        /// メール種別
        /// </summary>
        protected string _sendMailType;
        /// <summary>
        /// from
        /// </summary>
        protected string _from;
        /// <summary>
        /// to
        /// </summary>
        protected string _to;
        /// <summary>
        /// subject
        /// </summary>
        protected string _subject;
        /// <summary>
        /// メール本文
        /// </summary>
        protected string _mailText;
        /// <summary>
        /// 所属コード1
        /// </summary>
        protected string _group1_cd;
        /// <summary>
        /// 所属コード2
        /// </summary>
        protected string _group2_cd;
        /// <summary>
        /// 備考
        /// </summary>
        protected string _biko_str;
        #endregion


        #region 数プロパティ処理
        /// <summary>
        /// ドライバーID
        /// </summary>
        public virtual string member_id
        {
            // Every field in this class starts as null, not empty; callers reading from a
            // partially filled mail file must handle null.
            get { return this._member_id; }
            set { this._member_id = value; }
        }
        /// <summary>
        /// 補助埋ドライバーID
        /// </summary>
        public virtual string member_id_spAdd
        {
            // Stored separately from member_id and never derived from it, so the two can disagree
            // if only one is filled.
            get { return this._member_id_spAdd; }
            set { this._member_id_spAdd = value; }
        }
        /// <summary>
        /// 測定方式
        /// </summary>
        public virtual string sokutei_way
        {
            get { return this._sokutei_way; }
            set { this._sokutei_way = value; }
        }
        /// <summary>
        /// 判定
        /// </summary>
        public virtual string isNormalRange
        {
            // Kept as raw text from the file; no parsing or validation happens here.
            get { return this._isNormalRange; }
            set { this._isNormalRange = value; }
        }
        /// <summary>
        /// 判定血圧値
        /// </summary>
        public virtual string judgeBldValue
        {
            // Text, not a number; numeric comparison needs parsing by the caller and may fail on
            // blank entries.
            get { return this._judgeBldValue; }
            set { this._judgeBldValue = value; }
        }
        /// <summary>
        /// 判定脈拍値
        /// </summary>
        public virtual string judgePulseValue
        {
            get { return this._judgePulseValue; }
            set { this._judgePulseValue = value; }
        }
        /// <summary>
        /// 血圧上
        /// </summary>
        public virtual string bld_hi
        {
            // Blood-pressure readings are held as strings so that they pass through exactly as
            // written in the mail file.
            get { return this._bld_hi; }
            set { this._bld_hi = value; }
        }
        /// <summary>
        /// 血圧下
        /// </summary>
        public virtual string bld_low
        {
            get { return this._bld_low; }
            set { this._bld_low = value; }
        }
        /// <summary>
        /// 脈拍
        /// </summary>
        public virtual string bld_pulse
        {
            get { return this._bld_pulse; }
            set { this._bld_pulse = value; }
        }
        /// <summary>
        /// 血圧上パーセント
        /// </summary>
        public virtual string bld_hi_per
        {
            // The percentage columns are likewise raw strings and may be null when the file omits
            // them.
            get { return this._bld_hi_per; }
            set { this._bld_hi_per = value; }
        }
        /// <summary>
        /// 血圧下パーセント
        /// </summary>
        public virtual string bld_low_per
        {
            get { return this._bld_low_per; }
            set { this._bld_low_per = value; }
        }
        /// <summary>
        /// 脈拍パーセント
        /// </summary>
        public virtual string bld_pulse_per
        {
            get { return this._bld_pulse_per; }
            set { this._bld_pulse_per = value; }
        }
        /// <summary>
        /// メール種別
        /// </summary>
        public virtual string sendMailType
        {
            // Free text; the set of valid mail types is not enforced by this class.
            get { return this._sendMailType; }
            set { this._sendMailType = value; }
        }
        /// <summary>
        /// from
        /// </summary>
        public virtual string from
        {
            // Mail address fields are stored verbatim, with no format check.
            get { return this._from; }
            set { this._from = value; }
        }
        /// <summary>
        /// to
        /// </summary>
        public virtual string to
        {
            get { return this._to; }
            set { this._to = value; }
        }
        /// <summary>
        /// subject
        /// </summary>
        public virtual string subject
        {
            get { return this._subject; }
            set { this._subject = value; }
        }
        /// <summary>
        /// メール本文
        /// </summary>
        public virtual string mailText
        {
            // The body may be large and is held whole in memory.
            get { return this._mailText; }
            set { this._mailText = value; }
        }
        /// <summary>
        /// 所属コード①
        /// </summary>
        public virtual string group1_cd
        {
            // Group codes are kept exactly as read; no name lookup happens in this class.
            get { return this._group1_cd; }
            set { this._group1_cd = value; }
        }
        /// <summary>
        /// 所属コード②
        /// </summary>
        public virtual string group2_cd
        {
            get { return this._group2_cd; }
            set { this._group2_cd = value; }
        }
        /// <summary>
        /// 備考
        /// </summary>
        public virtual string biko_str
        {
            // Null unless the file supplies a remark.
            get { return this._biko_str; }
            set { this._biko_str = value; }
        }
        #endregion
    }
    /// <summary>
    /// メール未送信測定情報 メール送信物ファイル読込カラムクラス
    /// </summary>
    public class UnSendMailFileBldObject:UnSendMailFileBldObject_Base
    {
    }
}
