// パワー隊員データベースマスタメンテナンス管理
using System;
using VeltaRel.Global;
using VeltaRel.FileIO;
using RecDB.DB;

namespace RecDB
{
    /// <summary>
    /// パワー隊員データベースマスタメンテナンス管理
    /// </summary>
    public class MasterMaintenanceManager_Base
    {
        // ログ出力用
        protected MsgObject _lastMsgObj = null;
        protected SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
        /// <summary>
        /// Both engines default to SQLite until the setters below change them; each maintenance run
        /// copies them onto newly created DB objects.
        /// </summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine_master1 = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE;
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine_master2 = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE;
        #region オーバーライド可変型

        /// <summary>
        /// DBエンジン（master1）のセット
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngineMaster1
        {
            set
            {
                // The property has only a setter; the stored value is read when a maintenance
                // method next runs.
                _db_engine_master1 = value;
            }
        }

        /// <summary>
        /// DBエンジン（master2）のセット
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngineMaster2
        {
            set
            {
                // Used for every master-2 step of the maintenance methods.
                _db_engine_master2 = value;
            }
        }
        #endregion

        /// <summary>
        /// （バッチ）パワー隊員システムメンテナンス処理
        /// </summary>
        /// <remarks>サービス起動時に呼ばれます</remarks>
        public virtual bool MaintenanceALL(int monitor)
        {
            // Backs up and then maintains both masters, and posts and returns one combined result.
            bool ret = false;
            // Each step's flag starts false, so a step that does not run counts as a failure in
            // the combined result.
            bool isResultBackUpM1 = false;
            bool isResultBackUpM2 = false;
            bool isResultDBFileM1 = false;
            bool isResultDBFileM2 = false;

            //-------------------------
            // 初期化
            // DBの作成を兼ねる
            //-------------------------
            MasterDBWrite masDBWrite = new MasterDBWrite();
            MasterDBBackUp masDBBackUp = new MasterDBBackUp();
            // One DBErrorObject is shared by all steps, so the reported code is whatever it holds
            // after the last step that wrote to it.
            RecDB.Object.DBErrorObject dbErr = new RecDB.Object.DBErrorObject();


            //メンバー情報
            masDBWrite.DBEngine = _db_engine_master1;

            //メンバー情報
            masDBBackUp.DBEngine = _db_engine_master1;
            // Master 1 is backed up with mode 3, and Maintenance_Master1 with processType 1 runs
            // only if that backup succeeded.
            isResultBackUpM1 = masDBBackUp.DBBackUp_Master1(3, ref dbErr);

            if (isResultBackUpM1)
                isResultDBFileM1 = masDBWrite.Maintenance_Master1(1, ref dbErr);


            //受信送信メール
            masDBWrite.DBEngine = _db_engine_master2;
            //受信送信メール
            masDBBackUp.DBEngine = _db_engine_master2;
            // The same instances are reused with DBEngine switched to master 2's engine first, and
            // master 2 is processed even if master 1 failed.
            isResultBackUpM2 = masDBBackUp.DBBackUp_Master2(3, ref dbErr);

            if (isResultBackUpM2)
                isResultDBFileM2 = masDBWrite.Maintenance_Master2(1, ref dbErr);


            // Example: both backups succeed but master 2 maintenance fails, so true && true &&
            // true && false gives false and a failure message.
            ret = isResultBackUpM1 && isResultDBFileM1 && isResultBackUpM2 && isResultDBFileM2;
            SetDBResultMessage(ret, dbErr, monitor);
            return ret;
        }

        /// <summary>
        /// （バッチ）データベースファイルバックアップ処理
        /// </summary>
        /// <remarks>サービス起動時に呼ばれます</remarks>
        public virtual bool MaintenanceBackUp(int monitor)
        {
            bool ret = false;
            bool isResultBackUpM1 = false;
            bool isResultBackUpM2 = false;


            //-------------------------
            // 初期化
            // DBの作成を兼ねる
            //-------------------------
            MasterDBBackUp dbBackup = new MasterDBBackUp();
           RecDB.Object.DBErrorObject dbErr = new RecDB.Object.DBErrorObject();

            //メンバー情報
            dbBackup.DBEngine = _db_engine_master1;
            // Both backups run whatever the other's result; the combined result is true only if
            // both succeed.
            isResultBackUpM1 = dbBackup.DBBackUp_Master1(3, ref dbErr);
              //受信送信メール
            dbBackup.DBEngine = _db_engine_master2;
            isResultBackUpM2 = dbBackup.DBBackUp_Master2(3, ref dbErr);

            ret = isResultBackUpM1 && isResultBackUpM2;
            SetDBResultMessage(ret, dbErr, monitor);

            return ret;
        }

        /// <summary>
        /// （バッチ）パワー隊員システムメンテナンス処理
        /// </summary>
        /// <remarks>サービス起動時に呼ばれます</remarks>
        public virtual bool MaintenanceHistoric(int monitor)
        {
            bool ret = false;
            bool isResultDBFileM1 = false;
            bool isResultDBFileM2 = false;


            //-------------------------
            // 初期化
            // DBの作成を兼ねる
            //-------------------------
            MasterDBWrite masDBWrite = new MasterDBWrite();
            RecDB.Object.DBErrorObject dbErr = new RecDB.Object.DBErrorObject();

            // メンバー情報
            masDBWrite.DBEngine = _db_engine_master1;
            // Runs processType 2 on both masters in turn, with no backup beforehand; master 2
            // still runs if master 1 fails.
            isResultDBFileM1 = masDBWrite.Maintenance_Master1(2, ref dbErr);
               //受信送信メール
            masDBWrite.DBEngine = _db_engine_master2;
            isResultDBFileM2 = masDBWrite.Maintenance_Master2(2, ref dbErr);

            ret = isResultDBFileM1 && isResultDBFileM2;
            SetDBResultMessage(ret, dbErr, monitor);

            return ret;
        }

        /// <summary>
        /// （バッチ）パワー隊員システムメンテナンス処理
        /// </summary>
        /// <remarks>サービス起動時に呼ばれます</remarks>
        public virtual bool MaintenanceCompact(int monitor)
        {
            bool ret = false;
            bool isResultDBFileM1 = false;
            bool isResultDBFileM2 = false;


            //-------------------------
            // 初期化
            // DBの作成を兼ねる
            //-------------------------
            MasterDBWrite masDBWrite = new MasterDBWrite();
            RecDB.Object.DBErrorObject dbErr = new RecDB.Object.DBErrorObject();

             // メンバー情報
            masDBWrite.DBEngine = _db_engine_master1;
            // Runs processType 3 on both masters in turn, again with no backup step.
            isResultDBFileM1 = masDBWrite.Maintenance_Master1(3, ref dbErr);
               //受信送信メール
            masDBWrite.DBEngine = _db_engine_master2;
            isResultDBFileM2 = masDBWrite.Maintenance_Master2(3, ref dbErr);

            ret = isResultDBFileM1 && isResultDBFileM2;
            SetDBResultMessage(ret, dbErr, monitor);

            return ret;
        }

        #region プロテクト メソッド


        /// <summary>
        /// DB処理の結果メッセをMsgObjにセットして保持
        /// </summary>
        protected virtual void SetDBResultMessage(bool isResult, RecDB.Object.DBErrorObject DBErr, int monitor)
        {
            // On success the message gets a fixed success code; on failure it gets DBErr.err_No,
            // or a fixed fallback code when err_No is 0.
            MsgObject msgObj = new MsgObject();

            if (isResult)
            {
                msgObj.cd = 83110021;
                isResult = true;
            }
            else
            {
                if (DBErr.err_No == 0)
                    msgObj.cd = 83110014;
                else
                    msgObj.cd = DBErr.err_No;

                // Only failures are posted to the monitor, and only for a nonzero monitor; with 0
                // the message is only kept in _lastMsgObj.
                if (monitor!= 0)
                    RecCore.Global.MonitorMsgManageClass.AddMonitorMsg(msgObj,monitor);

                isResult = false;
            }

            // Replaces any earlier unread message, so only the latest result is kept.
            this._lastMsgObj = msgObj;
        }

        /// <summary>
        /// 最後の解析結果メッセージを取得する（取得後クリアされます）
        /// </summary>
        public virtual MsgObject GetLastMsgObj()
        {
            if (this._lastMsgObj == null)
                return null;

            // A clone is returned and the field is cleared, so a second call with no new run in
            // between returns null.
            MsgObject ret = (MsgObject)_lastMsgObj.Clone();
            _lastMsgObj = null;

            return ret;
        }
        #endregion
    }
}
