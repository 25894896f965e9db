/*
 * Holds the values captured when a measurement starts (member ID, work category, car number and
 * mirror, licence-day count, face recognition flag, queue ID, start type), copied from an
 * AlcMeasureObject or set through properties. The constructor copies values in, and SetObjectItem
 * writes three of them back into a measurement object. Clone produces a SokuteiStartObject
 * carrying all eight fields. Without a source object, the field defaults declared below apply.
 */
using System;

namespace RecCore.Object
{
    /// <summary>
    /// 測定開始オブジェクトBase
    /// </summary>
    public class SokuteiStartObject_Base
    {
        protected string _member_id = "-1";
        protected short _kinmu_kubun;
        protected int _car_no;
        protected string _car_no_mirror = "";
        /// <summary>
        /// Defaults: licence days -3 and start type -1 apply to parameterless construction; start
        /// type also keeps -1 after the copying constructor.
        /// </summary>
        protected short _sokutei_licLimitDays = -3;
        protected short _sokutei_kaishiSyubetsu = -1;
        protected bool _isComp_kaoninsyo;
        protected string _queue_id = string.Empty;

        public SokuteiStartObject_Base() { }

        /// <summary>
        /// 本クラス生成時に実行するメソッド
        /// </summary>
        /// <param name="setObj"></param>
        public SokuteiStartObject_Base(AlcMeasureObject setObj)
        {
            // member_id is written to the field directly, while the other values go through the
            // virtual setters; sokutei_kaishiSyubetsu is not copied.
            this._member_id = setObj.member_id;
            this.kinmu_kubun = setObj.kinmu_kubun;
            this.car_no = setObj.car_no;
            this.car_no_mirror = setObj.car_no_mirror;
            this.sokutei_licLimitDays = setObj.sokutei_licLimitDays;
            this.isComp_kaoninsyo = setObj.is_facial_recognition;
            this.queue_id = setObj.tsp_queue_id_mirror;
        }

        /// <summary>
        /// member_id
        /// </summary>
        public virtual string member_id
        {
            get { return this._member_id; }
            set
            {
                this._member_id = value;
            }
        }

        /// <summary>
        /// 勤務区分
        /// </summary>
        public virtual short kinmu_kubun
        {
            get { return this._kinmu_kubun; }
            set
            {
                this._kinmu_kubun = value;
            }
        }

        /// <summary>
        /// 車No
        /// </summary>
        public virtual int car_no
        {
            get { return this._car_no; }
            set
            {
                this._car_no = value;
            }
        }

        /// <summary>
        /// 車Noミラー
        /// </summary>
        public virtual string car_no_mirror
        {
            get { return this._car_no_mirror; }
            set
            {
                this._car_no_mirror = value;
            }
        }
        /// <summary>
        /// 測定免許期限基準日からの日数
        /// </summary>
        public virtual short sokutei_licLimitDays
        {
            get { return this._sokutei_licLimitDays; }
            set
            {
                this._sokutei_licLimitDays = value;
            }
        }
        /// <summary>
        /// 測定開始種別
        /// </summary>
        public virtual short sokutei_kaishiSyubetsu
        {
            get { return this._sokutei_kaishiSyubetsu; }
            set
            {
                this._sokutei_kaishiSyubetsu = value;
            }
        }

        /// <summary>
        /// 顔認証照合方式
        /// </summary>
        public virtual bool isComp_kaoninsyo
        {
            get { return this._isComp_kaoninsyo; }
            set
            {
                this._isComp_kaoninsyo = value;
            }
        }

        /// <summary>
        /// ＴＳＰ連結キュー番号
        /// </summary>
        public virtual string queue_id
        {
            get 
            {
                var str = this._queue_id;
                return str; 
            }
            set
            {
                this._queue_id = value;
            }
        }

        /// <summary>
        /// 情報をセットする
        /// </summary>
        /// <param name="setObj">情報をセットするAlcMeasureObject</param>
        public void SetObjectItem(ref AlcMeasureObject setObj)
        {
            // Only these three mirror fields are written back; member ID, work category, car
            // number, licence days and start type on setObj are left untouched.
            setObj.car_no_mirror = car_no_mirror;
            setObj.is_facial_recognition = isComp_kaoninsyo;
            setObj.tsp_queue_id_mirror = queue_id;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>クローンビジネスクラス</returns>
        public virtual SokuteiStartObject Clone()
        {
            // Copies through property initializers into a new SokuteiStartObject, so the clone is
            // of that type even when called on another subclass.
            return new SokuteiStartObject()
            {
                member_id = this._member_id,
                kinmu_kubun = this._kinmu_kubun,
                car_no = this._car_no,
                car_no_mirror = this.car_no_mirror,
                sokutei_licLimitDays = this._sokutei_licLimitDays,
                sokutei_kaishiSyubetsu = this._sokutei_kaishiSyubetsu,
                isComp_kaoninsyo = this._isComp_kaoninsyo,
                queue_id = this._queue_id
            };
        }
    }
}
