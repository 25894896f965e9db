/*
 * Holds one working record of a driver's normal-temperature health data: driver id, company code,
 * the measurement and drinking-judgement timestamps, the device model and serial number, and the
 * usual body temperature. Every property reads and writes its field directly, with no validation
 * and no derived values. Nothing here links the fields to one another, so keeping them consistent
 * is up to the code that fills the record.
 */
#region Includes
using System;
using System.Net.Sockets;

using VeltaRel;


using RecCore;
using RecCore.Common;


#endregion

namespace RecCore.Object
{
    /// <summary>
    /// 通常点呼健康管理作業 データ情報クラス
    /// (wPhysicalConditArrive.tbl)
    /// </summary>
    public partial class NormalFeverWorkObject_Base
    {
        #region Private変数
        /// <summary>
        /// ドライバーID
        /// </summary>
        protected string _member_id = "-1";
        /// <summary>
        /// 運送会社コード
        /// </summary>
        protected string _company_cd = "1";
        /// <summary>
        /// 測定日時
        /// </summary>
        protected DateTime _sokutei_dateTime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE;
        /// <summary>
        /// 飲酒判定実行日付
        /// </summary>
        protected DateTime _calculate_system_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MAX_DATE;
        /// <summary>
        /// 機種
        /// </summary>
        protected string _kisyu = string.Empty;
        /// <summary>
        /// 製造番号
        /// </summary>
        protected string _seizo_bango = string.Empty;

        /// <summary>
        /// 平熱
        /// </summary>
        protected float _heinetsu = 0;
            #endregion

        #region Public数プロパティ

        /// <summary>
        /// ドライバーID
        /// </summary>
        public virtual string member_id
        {
            // Defaults to "-1" until assigned; values are stored without trimming or other
            // normalising.
            get { return this._member_id; }
            set { this._member_id = value; }
        }
        /// <summary>
        /// 運送会社
        /// </summary>
        public virtual string company_cd
        {
            // Defaults to "1" until assigned.
            get { return this._company_cd; }
            set { this._company_cd = value; }
        }
        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual System.DateTime sokutei_dateTime
        {
            // Starts at MAX_DATE until assigned, as does calculate_system_date, so an unset time
            // holds that constant and not DateTime.MinValue.
            get { return this._sokutei_dateTime; }
            set { this._sokutei_dateTime = value; }
        }
        /// <summary>
        /// 飲酒判定実行時刻
        /// </summary>
        public virtual System.DateTime calculate_system_date
        {
            get { return this._calculate_system_date; }
            set { this._calculate_system_date = value; }
        }
        /// <summary>
        /// 機種
        /// </summary>
        public virtual string kisyu
        {
            // The model and the serial number start as empty strings, not null.
            get { return this._kisyu; }
            set { this._kisyu = value; }
        }
        /// <summary>
        /// 製造番号
        /// </summary>
        public virtual string seizo_bango
        {
            get { return this._seizo_bango; }
            set { this._seizo_bango = value; }
        }
        /// <summary>
        /// 平熱
        /// </summary>
        public virtual float heinetsu
        {
            // Starts at 0 until a usual temperature is assigned; no unit or range is enforced.
            get { return this._heinetsu; }
            set { this._heinetsu = value; }
        }
        #endregion

    }

    /// <summary>
    /// 通常点呼健康管理作業　データ情報クラス
    /// </summary>
    public class NormalFeverWorkObject : NormalFeverWorkObject_Base
    {

    }
}
