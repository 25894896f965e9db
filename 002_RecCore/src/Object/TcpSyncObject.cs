/*
 * Carries the synchronisation marker exchanged between the two sides named in the class comment: a
 * guid string plus the last-edit times of the driver master and the license master. Both times
 * start at MIN_DATE. Clone copies the three values into a new TcpSyncObject.
 */
#region Include
using System;

using VeltaRel;

using RecCore.Common;
#endregion

namespace RecCore.Object
{
    /// <summary>
    /// TcpSync(MEDIC ⇔ RecMon)間の同期日時情報データクラス
    /// </summary>
    public partial class TcpSyncObject_Base
    {
        #region Private変数

        /// <summary>
        /// Guid
        /// </summary>
        protected string _guid=string.Empty;
        /// <summary>
        /// マスター最終編集日時(ドライバーマスタ)
        /// </summary>
        protected DateTime _member_lastEditDateTime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// マスター最終編集日時(ライセンスマスタ)
        /// </summary>
        protected DateTime _license_lastEditDateTime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        #endregion

        #region Public数プロパティ
        /// <summary>
        /// Guid
        /// </summary>
        public virtual string guid
        {
            get { return this._guid; }
            set { this._guid = value; }
        }
        /// <summary>
        /// マスター最終編集日時(ドライバーマスタ)
        /// </summary>
        public virtual DateTime member_lastEditDateTime
        {
            // Stored exactly as assigned; stays at MIN_DATE until a sync value arrives.
            get { return this._member_lastEditDateTime; }
            set { this._member_lastEditDateTime = value; }
        }
        /// <summary>
        /// マスター最終編集日時(ライセンスマスタ)
        /// </summary>
        public virtual DateTime license_lastEditDateTime
        {
            get { return this._license_lastEditDateTime; }
            set { this._license_lastEditDateTime = value; }
        }
        #endregion

        #region Clone
        /// <summary>
        /// TcpSyncObjectDataの値をコピー
        /// </summary>
        /// <returns>このインスタンスのコピー</returns>
        /// <remarks>
        /// 全てのプロパティ値をコピー
        /// </remarks>
        public virtual object Clone()
        {
            // The guid string is immutable and the timestamps are values, so the copy does not
            // change when this instance is modified later.
            TcpSyncObject _copy = new TcpSyncObject()
            {
                guid = this._guid,
                member_lastEditDateTime = this._member_lastEditDateTime,
                license_lastEditDateTime = this._license_lastEditDateTime
            };

            // Returned as object; callers cast back to TcpSyncObject.
            return (_copy);
        }
        #endregion
    }
    /// <summary>
    /// TcpSync(MEDIC ⇔ RecMon)間の同期日時情報データクラス
    /// </summary>
    public class TcpSyncObject : TcpSyncObject_Base
    {
    }
}
