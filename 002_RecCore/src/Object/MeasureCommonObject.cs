/*
 * Holds a cloned AlcMeasureObject and re-exposes the member, group and measurement-date fields of
 * that record as mostly read-only properties. SetAlcMeasureObject must run before any record
 * property is read, because those getters dereference the held copy without a null check. Only
 * biko_str writes back into that copy. monitor_idx is kept in this class, apart from the record.
 */
using System;

namespace RecCore.Object
{
    /// <summary>
    /// 常時測定データ表示コンポーネント用データオブジェクト基底クラス
    /// </summary>
    public class MeasureCommonObject
    {

        /// <summary>
        /// 測定データオブジェクト
        /// </summary>
        protected AlcMeasureObject _alcMeasureObject = null;

        /// <summary>
        /// Set only through monitor_idx and never touched by SetAlcMeasureObject, so it keeps its
        /// value when a new record is loaded.
        /// </summary>
        protected int _monitor_idx = 0;

        /// <summary>
        /// AlcMeasureObjectを保存
        /// </summary>
        /// <param name="obj">測定データオブジェクト</param>
        public virtual void SetAlcMeasureObject(AlcMeasureObject obj)
        {
            // obj must not be null, because Clone is called on it directly. Later getters read the
            // Clone result, so changes the caller makes to obj afterwards do not show here.
            _alcMeasureObject = (AlcMeasureObject)obj.Clone();
        }

      
        #region "members"
       
        /// <summary>
        /// メンバーID
        /// </summary>
        public virtual string member_id
        {
            get {
                // Throws NullReferenceException if SetAlcMeasureObject has not run yet. The same
                // holds for every other getter that reads the record.
                return _alcMeasureObject.member_id;
            }
        }

        /// <summary>
        /// メンバーID_SP付きメンバーID
        /// </summary>
        public virtual string member_id_spAdd
        {
            get {
                return _alcMeasureObject.member_id_spAdd;
            }
        }

        /// <summary>
        /// 名前
        /// </summary>
        public virtual string member_name
        {
            get{
                return _alcMeasureObject.member_name;
            }
        }

        /// <summary>
        /// かな
        /// </summary>
        public virtual string member_kana
        {
            get
            {
                return _alcMeasureObject.member_kana;
            }
        }

        /// <summary>
        /// メンバー存在フラグ
        /// </summary>
        public virtual bool isMemberPresence
        {
            get
            {
                return _alcMeasureObject.isMemberPresence;
            }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public virtual string biko_str
        {
            get { return _alcMeasureObject.biko_str; }
            set {
              // Writes into the held clone, not into the object passed to SetAlcMeasureObject.
              _alcMeasureObject.biko_str = value;
            }
        }

        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual DateTime sokutei_system_date
        {
            get
            {
                return _alcMeasureObject.sokutei_system_date;
            }
        }

        /// <summary>
        /// 常時測定モニター管理用インデックス
        /// </summary>
        public virtual int monitor_idx
        {
            get { return _monitor_idx; }
            set { _monitor_idx = value; }
        }

        /// <summary>
        /// 車種名
        /// </summary>
        public virtual string car_no_str
        {
            get
            {
                return _alcMeasureObject.car_no_str;
            }
        }

        /// <summary>
        /// 会社コード１
        /// </summary>
        public virtual string group1_cd
        {
            get { return _alcMeasureObject.group1_cd; }
        }

        /// <summary>
        /// 会社システム名1(略称)
        /// </summary>
        public virtual string group1_cd_Name
        {
            get { return _alcMeasureObject.group1_cd_Name; }
        }

        /// <summary>
        /// 会社コード２
        /// </summary>
        public virtual string group2_cd
        {
            get { return _alcMeasureObject.group2_cd; }
        }

        /// <summary>
        /// 会社システム名2(略称)
        /// </summary>
        public virtual string group2_cd_Name
        {
            get { return _alcMeasureObject.group2_cd_Name; }
        }
        #endregion
    }
}
