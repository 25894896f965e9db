/*
 * Carries one row of a confirmation-history result: which check was run (confKind), its outcome
 * (confResult), and the system and edit timestamps. Both timestamps start at MIN_DATE until
 * assigned. Clone copies all four values into a new EffectiveConfObject.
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
    /// 実行履歴取得結果データクラス
    /// </summary>
    public partial class EffectiveConfObject_Base
    {
        #region Private変数

        /// <summary>
        /// システム日付
        /// </summary>
        protected DateTime _system_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        
        /// <summary>
        /// 情報編集日付
        /// </summary>
        protected DateTime _edit_datetime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 実施確認種別
        /// </summary>
        protected short _confKind=0;
        /// <summary>
        /// 実施確認結果
        /// </summary>
        protected short _confResult=0;
        #endregion

        #region Public数プロパティ
        /// <summary>
        /// 実施確認種別
        /// </summary>
        public virtual short confKind
        {
            // Stored as given with no range check; the meaning of each kind code is set by
            // whatever fills the record.
            get { return this._confKind; }
            set { this._confKind = value; }
        }

        /// <summary>
        /// システム日付
        /// </summary>
        public virtual System.DateTime system_date
        {
            get { return _system_date; }
            set { this._system_date = value; }
        }
        /// <summary>
        /// 情報編集日付
        /// </summary>
        public virtual System.DateTime edit_datetime
        {
            get { return this._edit_datetime; }
            set
            {
                this._edit_datetime = value;
            }
        }
        /// <summary>
        /// 実施確認結果
        /// </summary>
        public virtual short confResult
        {
            get { return this._confResult; }
            set { this._confResult = value; }
        }
        #endregion
        #region Clone
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>本クラスの実態と参照先が異なる"同じ値のクラス"</returns>
        public virtual object Clone()
        {
            // Every copied value is a short or a DateTime, so the copy shares no state with this
            // instance. The derived type is filled through its public setters.
            EffectiveConfObject _item = new EffectiveConfObject()
            {
                confKind = this._confKind,
                system_date = this._system_date,
                edit_datetime = this._edit_datetime,
                confResult = this._confResult
            };
            // Returned as object; callers cast back to EffectiveConfObject.
            return _item;
        }
        #endregion
    }
    /// <summary>
    /// 実施確認結果取得 レコード
    /// </summary>
    public class EffectiveConfObject : EffectiveConfObject_Base
    {
    }
}
