/*
 * Records when a server synchronisation last ran for one kind of registered data, together with
 * creation and edit times. All times start at CommonSection.MIN_DATE and the data kind starts at
 * -1, so a fresh object can be told apart from one loaded with a real kind.
 */
using System;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecCore.Object
{
    /// <summary>
    /// サーバー同期管理オブジェクト_Base
    /// </summary>
    public class SyncControlObject_Base
    {
        #region メンバ変数

        /// <summary>前回実行日時</summary>
        protected DateTime _last_update = CommonSection.MIN_DATE;

        /// <summary>サーバー登録データ種別</summary>
        protected short _master_type = -1;

        /// <summary>登録日時</summary>
        protected DateTime _created = CommonSection.MIN_DATE;

        /// <summary>編集日時</summary>
        protected DateTime _modified = CommonSection.MIN_DATE;

        #endregion

        #region プロパティ

        /// <summary>
        /// 前回実行日時
        /// </summary>		
        public virtual DateTime last_update
        {
            get { return _last_update; }
            set { _last_update = value; }
        }
        /// <summary>
        /// サーバー登録データ種別
        /// </summary>		
        public virtual short master_type
        {
            // master_type is a plain short, and nothing here restricts which values may be set.
            get { return _master_type; }
            set { _master_type = value; }
        }
        /// <summary>
        /// 登録日時
        /// </summary>		
        public virtual DateTime created
        {
            get { return _created; }
            set { _created = value; }
        }
        /// <summary>
        /// 編集日時
        /// </summary>		
        public virtual DateTime modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        #endregion
    }
    /// <summary>
    /// サーバー同期管理オブジェクト
    /// </summary>
    public class SyncControlObject : SyncControlObject_Base
    {
    }
}
