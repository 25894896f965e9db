/*
 * Adds licence data for a device, namely PIN, issue and expiry dates, licence number, era-style
 * expiry text, two flags and a start-way code, to the member and company ids held by
 * LicencePKObject. Each property reads and writes a protected field that subclasses can also reach
 * directly.
 */
using System;
using VeltaRel.Global;

namespace TDUtil.Object
{
    /// <summary>
    /// 都度案件格納クラス
    /// </summary>
    public class LicenceDeviceObject : LicencePKObject
    {
        /// <summary>ＰＩＮ−１</summary>
        protected string _lic_pin1 = "";
        /// <summary>ライセンス発行日</summary>
        protected DateTime _lic_getDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>ライセンス有効期限日</summary>
        protected DateTime _lic_limDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>和暦の有効期限の日付(yyyy.mm形式に依る和暦表記)</summary>
        protected string _lic_warekiLimDate = string.Empty;
        /// <summary>ライセンス番号</summary>
        protected string _lic_no = "";
        /// <summary>都度格納かコードUP格納かのフラグ</summary>
        protected bool _isLicAbnormal;
        /// <summary>and端末使用以降時の無料都度の有無フラグ</summary>
        protected bool _isLic_freeTyofuku;
        /// <summary>ＮＥＷスタート時の起動方法区分</summary>
        protected short _startWay_cd = 2;

        /// <summary>
        /// 【プロパティ】ＰＩＮ−１
        /// </summary>
        public string lic_pin1
        {
            set { _lic_pin1 = value; }
            get { return _lic_pin1; }
        }

        /// <summary>
        /// 【プロパティ】ライセンス発行日
        /// </summary>
        public DateTime lic_getDate
        {
            set { _lic_getDate = value; }
            // The getter returns only the date part, so a value set with a time of 13:45 reads
            // back at midnight of the same day. The field itself keeps the time.
            get { return _lic_getDate.Date; }
        }

        /// <summary>
        /// 【プロパティ】ライセンス有効期限日
        /// </summary>
        public DateTime lic_limDate
        {
            set { _lic_limDate = value; }
            // As with the issue date, the time of day is kept in the field but dropped on read.
            get { return _lic_limDate.Date; }
        }

        /// <summary>
        /// 【プロパティ】ライセンス番号
        /// </summary>
        public string lic_no
        {
            set { _lic_no = value; }
            get { return _lic_no; }
        }

        /// <summary>
        /// 【プロパティ】和暦の有効期限の日付(yyyy.mm形式に依る和暦表記)
        /// </summary>
        public string lic_warekiLimDate
        {
            set { _lic_warekiLimDate = value; }
            // Stored as given; nothing here checks the text against lic_limDate.
            get { return _lic_warekiLimDate; }
        }

        /// <summary>
        /// 【プロパティ】都度格納かコードUP格納かのフラグ
        /// </summary>
        public bool isLicAbnormal
        {
            set { _isLicAbnormal = value; }
            get { return _isLicAbnormal; }
        }

        /// <summary>
        /// 【プロパティ】and端末使用以降時の無料都度の有無フラグ
        /// </summary>
        public bool isLic_freeTyofuku
        {
            set { _isLic_freeTyofuku = value; }
            get { return _isLic_freeTyofuku; }
        }

        /// <summary>
        /// 【プロパティ】ＮＥＷスタート時の起動方法区分
        /// </summary>
        public short startWay_cd
        {
            set { _startWay_cd = value; }
            // Reads 2 until a value is set.
            get { return _startWay_cd; }
        }
    }
}
