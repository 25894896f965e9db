/*
 * Runs database maintenance jobs and keeps a message describing the last outcome. Each job creates
 * fresh writer or backup objects, gives them the engine stored through DBEngine, and runs its
 * step. It then passes the result to SetDBResultMessage, which stores a MsgObject in _lastMsgObj.
 * GetLastMsgObj hands that message out once.
 */
using static TDUtil.DB.DBCommon;

using RecCore.Global;

using VeltaRel.FileIO;

using VeltaRel.Global;
using RecDB.Object;

namespace RecDB.DB
{
    public class AlcMeasureMaintenanceManager_Base
    {
        #region privateメンバ
        protected MsgObject _lastMsgObj = null;


        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// This is the engine until the DBEngine setter is called. For the workers to use another
        /// engine, the setter must run before a job starts.
        /// </summary>
        protected DBEngineType _db_engine = DBEngineType.DB_ENGINE_ACCESS_MDB;

        #endregion

        #region プロパティ
        public virtual DBEngineType DBEngine
        {
            set
            {
                _db_engine = value;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Backs up with process type 3, then runs maintenance type 1 on the AlcMeasureDBWrite,
        /// BldMeasureDBWrite and TemperatureDBWrite writers in that order. Each step runs only if
        /// every step before it succeeded, and all steps share one dbErr.
        /// </summary>
        public virtual bool MaintenanceALL(int monitor)
        {
            bool ret = false;
            bool result = false;
            bool maintResult = false;

            AlcMeasureDBWrite _alcMeasureWriter = new AlcMeasureDBWrite();
            BldMeasureDBWrite _bldMeasureWriter = new BldMeasureDBWrite();
            AlcMeasureDBBackUp _alcMeasureBackUp = new AlcMeasureDBBackUp();
            TemperatureDBWrite _temperatureWriter = new TemperatureDBWrite();

            _alcMeasureWriter.DBEngine = _db_engine;
            _bldMeasureWriter.DBEngine = _db_engine;
            _alcMeasureBackUp.DBEngine = _db_engine;
            _temperatureWriter.DBEngine = _db_engine;

            DBErrorObject dbErr = new DBErrorObject();
            result = _alcMeasureBackUp.DBBackUp_Data1(3, ref dbErr);
            if (result)
            {
                maintResult = _alcMeasureWriter.Maintenance_Data1(1, ref dbErr);
                if (maintResult)
                {
                    maintResult = _bldMeasureWriter.Maintenance_Data1(1, ref dbErr);
                }
                if (maintResult)
                {
                    maintResult = _temperatureWriter.Maintenance_Data1(1, ref dbErr);
                }
            }

            // The result depends on the backup and every maintenance step.
            ret = result ? maintResult : false;
            SetDBResultMessage(ret, dbErr, monitor);

            return (ret);
        }

        /// <summary>
        /// Runs only the backup, passing processType unchanged to DBBackUp_Data1.
        /// </summary>
        public virtual bool MaintenanceBackUp(int monitor, int processType)
        {
            bool ret = false;

            AlcMeasureDBBackUp _alcMeasureBackUp = new AlcMeasureDBBackUp();

            _alcMeasureBackUp.DBEngine = _db_engine;

            DBErrorObject dbErr = new DBErrorObject();
            //バックアップのみ実行
            ret = _alcMeasureBackUp.DBBackUp_Data1(processType, ref dbErr);

            SetDBResultMessage(ret, dbErr, monitor);

            return (ret);
        }
        public virtual bool MaintenanceHistoric(int monitor)
        {
            bool ret = false;
            AlcMeasureDBWrite _alcMeasureWriter = new AlcMeasureDBWrite();

            _alcMeasureWriter.DBEngine = _db_engine;

            DBErrorObject dbErr = new DBErrorObject();
            ret = _alcMeasureWriter.Maintenance_Data1(2, ref dbErr);

            SetDBResultMessage(ret, dbErr, monitor);

            return (ret);
        }
        public virtual bool MaintenanceCompact(int monitor)
        {
            bool ret = false;

            AlcMeasureDBWrite _alcMeasureWriter = new AlcMeasureDBWrite();

            _alcMeasureWriter.DBEngine = _db_engine;

            DBErrorObject dbErr = new DBErrorObject();
            ret = _alcMeasureWriter.Maintenance_Data1(3, ref dbErr);

            SetDBResultMessage(ret, dbErr, monitor);

            return (ret);
        }
        /// <summary>
        /// Success stores code 83010021 and posts no monitor message. On failure the code is
        /// DBErr.err_No, or 83010011 when err_No is 0, and the message is also posted through
        /// AddMonitorMsg when monitor is non-zero. For example, err_No 0 with monitor 2 stores and
        /// posts 83010021's failure counterpart, 83010011.
        /// </summary>
        protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor)
        {
            MsgObject MsgObj = new MsgObject();

            if ( isResult )
            {
                // 処理成功
                MsgObj.cd = 83010021;
            }
            else
            {
                // 処理失敗
                if ( DBErr.err_No == 0 )
                {
                    MsgObj.cd = 83010011;
                }
                else
                {
                    MsgObj.cd = DBErr.err_No;
                }
                // 監視ﾒｯｾｰｼﾞ追加
                if ( monitor != 0 )
                {
                    RecCore.Global.MonitorMsgManageClass.AddMonitorMsg( MsgObj, monitor );
                }
            }

            _lastMsgObj = MsgObj;
        }

        public virtual MsgObject GetLastMsgObj()
        {
            if ( _lastMsgObj == null )
                return( null );

            // Returns a clone and clears the stored message, so a second call returns null until
            // another job runs.
            MsgObject nowMsg = (MsgObject)_lastMsgObj.Clone();
            _lastMsgObj = null;

            return( nowMsg );
        }

        #endregion
    }

    public class AlcMeasureMaintenanceManager : AlcMeasureMaintenanceManager_Base
    {
    }
}
