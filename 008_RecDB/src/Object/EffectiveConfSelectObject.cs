/*
 * Holds a system date and a From/To date pair as filter settings, each starting at
 * TDUtilGlobalConstClass.CommonSection.MIN_DATE and exposed through virtual properties that store
 * values unchanged.
 */
using System;
using VeltaRel.Global;

namespace RecDB.Object
{
    /// <summary> 
    /// 絞込み条件用クラス 
    /// </summary>
    public class EffectiveConfSelectObject
    {
        // ---------- ソート用 -------------
        //----------------------------------
       /// <summary>システム日付 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>システム日付From 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date_from = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>システム日付To 初期値:”1900/01/01 00:00:00”を登録</summary>
        protected DateTime _system_date_to = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
      
        #region シンプルGetter/Setter
        //----------------
        /// <summary>
        /// システム日付 プロパティ(getter)
        /// </summary>
        public virtual DateTime system_date
        {
            // The single date and the range bounds are separate fields; setting one leaves the
            // others as they were.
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
            // No check ties To to From, so a To earlier than From is stored as given.
            get { return _system_date_to; }
            set { _system_date_to = value; }
        }

        #endregion シンプルGetter/Setter
        /// <summary>
        /// オブジェクト複製メソッド
        /// </summary>
        /// <returns></returns>
        public virtual EffectiveConfSelectObject Clone()
        {
            // All three fields are DateTime values, so the shallow copy is fully independent of
            // the original.
            return (EffectiveConfSelectObject)this.MemberwiseClone();
        }
    }
}
