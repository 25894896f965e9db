/*
 * Holds the web server settings used for synchronisation: a daily sync hour, five fixed name and
 * threshold pairs for decision levels 1 to 5, and an edit time. Each property simply stores and
 * returns its field. The class enforces no range on the hour, no order among the thresholds and no
 * link between a name and its value. The levels are separate fields rather than a list, so adding
 * a sixth level means adding new fields and properties. SyncSettingObject is the concrete type
 * over the abstract base.
 */
using System;

namespace RecCore.Object
{
    /// <summary>
    /// Webサーバー設定オブジェクト_Base
    /// </summary>
    public abstract class SyncSettingObject_Base
    {
        #region メンバー変数

        /// <summary>データ同期時刻</summary>
        protected short _dailylimit_oclock = 0;
        /// <summary>判定レベル1の名称</summary>
        protected string _decisionLv1_name;
        /// <summary>判定レベル1のレベル値</summary>
        protected float _decisionLv1_value = 0;
        /// <summary>判定レベル2の名称</summary>
        protected string _decisionLv2_name = String.Empty;
        /// <summary>判定レベル2のレベル値</summary>
        protected float _decisionLv2_value = 0;
        /// <summary>判定レベル3の名称</summary>
        protected string _decisionLv3_name = string.Empty;
        /// <summary>判定レベル3のレベル値</summary>
        protected float _decisionLv3_value = 0;
        /// <summary>判定レベル4の名称</summary>
        protected string _decisionLv4_name = string.Empty;
        /// <summary>判定レベル4のレベル値</summary>
        protected float _decisionLv4_value = 0;
        /// <summary>判定レベル5の名称</summary>
        protected string _decisionLv5_name = string.Empty;
        /// <summary>判定レベル5のレベル値</summary>
        protected float _decisionLv5_value = 0;
        /// <summary>編集日時</summary>
        protected DateTime _edit_datetime = DateTime.MinValue;
        #endregion

        #region プロパティ

        /// <summary>
        /// データ同期時刻
        /// </summary>		
        public virtual short Dailylimit_oclock
        {
            // The hour is a short with no range check, so any value a caller sets is kept,
            // including negatives or values above 23.
            get { return _dailylimit_oclock; }
            set { _dailylimit_oclock = value; }
        }
        /// <summary>
        /// 判定レベル1の名称
        /// </summary>		
        public virtual string DecisionLv1_name
        {
            // Level 1's name field has no initializer, so it reads null until set, while levels 2
            // to 5 start as empty strings. Code that reads the names without a null check must
            // allow for this difference.
            get { return _decisionLv1_name; }
            set { _decisionLv1_name = value; }
        }
        /// <summary>
        /// 判定レベル1のレベル値
        /// </summary>		
        public virtual float DecisionLv1_value
        {
            // Threshold values are floats that start at 0, so an unset level reports a threshold
            // of 0.
            get { return _decisionLv1_value; }
            set { _decisionLv1_value = value; }
        }
        /// <summary>
        /// 判定レベル2の名称
        /// </summary>		
        public virtual string DecisionLv2_name
        {
            get { return _decisionLv2_name; }
            set { _decisionLv2_name = value; }
        }
        /// <summary>
        /// 判定レベル2のレベル値
        /// </summary>		
        public virtual float DecisionLv2_value
        {
            get { return _decisionLv2_value; }
            set { _decisionLv2_value = value; }
        }
        /// <summary>
        /// 判定レベル3の名称
        /// </summary>		
        public virtual string DecisionLv3_name
        {
            get { return _decisionLv3_name; }
            set { _decisionLv3_name = value; }
        }
        /// <summary>
        /// 判定レベル3のレベル値
        /// </summary>		
        public virtual float DecisionLv3_value
        {
            get { return _decisionLv3_value; }
            set { _decisionLv3_value = value; }
        }
        /// <summary>
        /// 判定レベル4の名称
        /// </summary>		
        public virtual string DecisionLv4_name
        {
            get { return _decisionLv4_name; }
            set { _decisionLv4_name = value; }
        }
        /// <summary>
        /// 判定レベル4のレベル値
        /// </summary>		
        public virtual float DecisionLv4_value
        {
            get { return _decisionLv4_value; }
            set { _decisionLv4_value = value; }
        }
        /// <summary>
        /// 判定レベル5の名称
        /// </summary>		
        public virtual string DecisionLv5_name
        {
            get { return _decisionLv5_name; }
            set { _decisionLv5_name = value; }
        }
        /// <summary>
        /// 判定レベル5のレベル値
        /// </summary>		
        public virtual float DecisionLv5_value
        {
            get { return _decisionLv5_value; }
            set { _decisionLv5_value = value; }
        }

        /// <summary>
        /// 編集日時
        /// </summary>		
        public virtual DateTime Edit_datetime
        {
            // The edit time starts at DateTime.MinValue, so a check for an unset time in this
            // class should compare against that value.
            get { return _edit_datetime; }
            set { _edit_datetime = value;}
        }
        #endregion

    }
    /// <summary>
    /// Webサーバー設定オブジェクト
    /// </summary>
    public class SyncSettingObject : SyncSettingObject_Base
    {
    }
}
