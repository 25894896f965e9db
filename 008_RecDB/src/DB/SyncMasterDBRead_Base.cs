/*
 * Reads master data changed since a given time from the sync-cloud data source and converts it
 * into member, licence, group and setting lists. Each reader calls init_Sync, builds a SELECT from
 * syncLastDate with its own converter, takes the shared mutex, and runs the query against
 * _dataSource_SyncCloud. The converter then fills the output list. No rows gives UPDATE_NONE (0),
 * and a lock timeout, failed query or exception gives FILE_ERROR (-2). Otherwise the converter's
 * return value is passed through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using VeltaRel.Global;
using static TDUtil.DB.DBCommon;

using RecDB.Object;
using RecCore.Object;
using RecDB.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル検索用クラス
    /// </summary>
    public class SyncMasterDBRead_Base : SyncDBControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataFolder"></param>
        public SyncMasterDBRead_Base(string dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>
        /// DBバージョンを取得する(同期専用)
        /// </summary>
        /// <param name="dbMode"></param>
        /// <param name="version"></param>
        /// <param name="dbErr"></param>
        /// <returns></returns>
        public virtual bool GetDBVersion_Sync(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            //IN:dbMode = 0:Alcデータベース,1:管理データベース
            //OUT:version = DBのバージョン
            //関数値:true=正常終了,false=異常終了

            bool ret = false;
            // init_Sync runs first so GetDBVersion works on the state it prepares; every reader in
            // this class follows the same order.
            init_Sync();
            ret = GetDBVersion(dbMode, ref version, ref dbErr);
            return ret;
        }
        /// <summary>
        /// 同期クラウド(Master1オリマスターS４)の測定者テーブルの(同期年月日時分秒)　＞＝　指定の日時の測定者情報を測定者マスタ同期テーブルから取得する
        /// </summary>
        /// <param name="syncLastDate"></param>
        /// <param name="memObjs"></param>
        /// <returns></returns>
        public virtual short SyncMemberRead(DateTime syncLastDate, ref List<MemberObject> memObjs)
        {
            //IN:syncLastDate = 取得対象日
            //OUT:memObjs = 取得された測定者情報リスト
            //関数値:成功(1),更新なし(0),失敗(-1)
            init_Sync();
            // Starts at 0, the same value as UPDATE_NONE, but every path below assigns it before
            // it is returned.
            short result = 0;
            // bResult doubles as the lock-ownership flag: finally releases the mutex only when it
            // is true.
            bool bResult = false;
            string sql = "";
            DataTable dt = null;

            ConvertSyncMemberRead cs = new ConvertSyncMemberRead();
            try
            {
                // The SQL is built before the mutex is taken, so a converter exception is caught
                // below as FILE_ERROR with no lock held.
                cs.ConvertSelectSQL(syncLastDate, ref sql);
                try
                {
                    // Waits up to DB_LOCK_WAIT_TIMEOUT; on timeout the method returns FILE_ERROR
                    // at once, and finally skips the release because bResult is false.
                    bResult = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (!bResult)
                    {
                        SLC.ErrorFormat(84301014, _dbType);
                        return (short)SyncMasterReadManager_Base.FILE_ERROR;
                    }
                }
                catch (AbandonedMutexException)
                {
                    // The wait acquired an abandoned mutex, so this thread owns it and must
                    // release it in finally.
                    bResult = true;
                }
                // Queries the sync-cloud data source rather than the default one; on success dt
                // holds the matching rows.
                if (DBExecute(_dataSource_SyncCloud, sql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The converter's short return becomes the result as is, so for non-empty
                        // tables the success or record-error code comes from DataTable2Object
                        // rather than from this method.
                        result = cs.DataTable2Object(dt, ref memObjs);
                    }
                    else
                    {
                        // An empty table is not an error: no rows since syncLastDate means there
                        // is nothing new to apply.
                        result = (short)SyncMasterReadManager_Base.UPDATE_NONE;
                    }
                }
                else
                {
                    SLC.Error(84301024);
                    result = (short)SyncMasterReadManager_Base.FILE_ERROR;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(84301034, ex);
                result = (short)SyncMasterReadManager_Base.FILE_ERROR;
            }
            finally
            {
                // Runs for every return inside try, including the lock-timeout return.
                if (bResult)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            return result;
        }
        /// <summary>
        /// 免許証マスタ同期テーブルから指定条件の免許証情報を取得する
        /// </summary>
        /// <param name="syncLastDate"></param>
        /// <param name="licObjs"></param>
        /// <returns></returns>
        public virtual short SyncLicenceRead(DateTime syncLastDate, ref List<LicenceObject> licObjs)
        {
            //IN:syncLastDate = 取得対象日
            //OUT:licObjs = 取得された免許証情報リスト
            //関数値:成功(1),更新なし(0),失敗(-1)
            init_Sync();
            short result = 0;
            bool bResult = false;
            string sql = "";
            DataTable dt = null;

            // Same flow as SyncMemberRead, with ConvertSyncLicenceRead building the SELECT and
            // parsing the rows.
            ConvertSyncLicenceRead cs = new ConvertSyncLicenceRead();
            try
            {
                cs.ConvertSelectSQL(syncLastDate, ref sql);
                try
                {
                    // On timeout returns FILE_ERROR at once; bResult stays false, so finally does
                    // not release.
                    bResult = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (!bResult)
                    {
                        SLC.ErrorFormat(84302014, _dbType);
                        return (short)SyncMasterReadManager_Base.FILE_ERROR;
                    }
                }
                catch (AbandonedMutexException)
                {
                    bResult = true;
                }
                if (DBExecute(_dataSource_SyncCloud, sql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Non-empty results pass through the converter's return code unchanged.
                        result = cs.DataTable2Object(dt, ref licObjs);
                    }
                    else
                    {
                        result = (short)SyncMasterReadManager_Base.UPDATE_NONE;
                    }
                }
                else
                {
                    SLC.Error(84301024);
                    result = (short)SyncMasterReadManager_Base.FILE_ERROR;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(84302034, ex);
                result = (short)SyncMasterReadManager_Base.FILE_ERROR;
            }
            finally
            {
                if (bResult)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            return result;
        }

        /// <summary>
        /// 同期クラウド(Master1オリマスターS４)測定者書込テーブルの(同期年月日時分秒)　＞＝　指定の日時の測定者情報を測定者マスタ同期テーブルから取得する
        /// </summary>
        /// <param name="syncLastDate"></param>
        /// <param name="grpObj"></param>
        /// <returns></returns>
        public virtual short SyncGroupRead(DateTime syncLastDate, ref List<GroupObject> grpObj)
        {
            //IN:syncLastDate = 取得対象日
            //OUT:grpObj = 取得されたグループ情報リスト
            //関数値:成功(1),更新なし(0),失敗(-1)
            init_Sync();
            short result = 0;
            bool bResult = false;
            string sql = "";
            DataTable dt = null;

            // Same flow as SyncMemberRead, using ConvertSyncGroupRead.
            ConvertSyncGroupRead cs = new ConvertSyncGroupRead();
            try
            {
                cs.ConvertSelectSQL(syncLastDate, ref sql);
                try
                {
                    bResult = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (!bResult)
                    {
                        SLC.ErrorFormat(84303014, _dbType);
                        return (short)SyncMasterReadManager_Base.FILE_ERROR;
                    }
                }
                catch (AbandonedMutexException)
                {
                    bResult = true;
                }
                if (DBExecute(_dataSource_SyncCloud, sql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Unlike the member and licence converters, this one also receives
                        // syncLastDate along with the rows.
                        result = cs.DataTable2Object(dt, syncLastDate, ref grpObj);
                    }
                    else
                    {
                        result = (short)SyncMasterReadManager_Base.UPDATE_NONE;
                    }
                }
                else
                {
                    SLC.Error(84303024);
                    result = (short)SyncMasterReadManager_Base.FILE_ERROR;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(84303034, ex);
                result = (short)SyncMasterReadManager_Base.FILE_ERROR;
            }
            finally
            {
                if (bResult)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            return result;
        }

        /// <summary>
        ///  機器設定/個人設定の同期補完テーブルから日時より新しいデータを取得する
        /// </summary>
        /// <param name="syncLastDate"></param>
        /// <param name="stgObjs"></param>
        /// <param name="errSettingItem"></param>
        /// <returns></returns>
        public virtual short SyncSettingRead(DateTime syncLastDate, ref List<SyncSettingObject> stgObjs, ref string errSettingItem)
        {
            //IN:syncLastDate = 取得対象日
            //OUT:stgObjs = 取得された機器設定/個人設定情報リスト
            //関数値:成功(1),更新なし(0),失敗(-1)
            init_Sync();
            short result = 0;
            bool bResult = false;
            string sql = "";
            DataTable dt = null;

            // Same flow as SyncMemberRead, using ConvertSyncSettingRead.
            ConvertSyncSettingRead cs = new ConvertSyncSettingRead();
            try
            {
                cs.ConvertSelectSQL(syncLastDate, ref sql);
                try
                {
                    bResult = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (!bResult)
                    {
                        SLC.ErrorFormat(84304014, _dbType);
                        return (short)SyncMasterReadManager_Base.FILE_ERROR;
                    }
                }
                catch (AbandonedMutexException)
                {
                    bResult = true;
                }
                if (DBExecute(_dataSource_SyncCloud, sql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        // errSettingItem is passed by ref so the converter can return the name of
                        // a failing setting item; the manager puts it in parentheses in its
                        // record-error message.
                        result = cs.DataTable2Object(dt, syncLastDate, ref stgObjs, ref errSettingItem);
                    }
                    else
                    {
                        result = (short)SyncMasterReadManager_Base.UPDATE_NONE;
                    }
                }
                else
                {
                    SLC.Error(84304024);
                    result = (short)SyncMasterReadManager_Base.FILE_ERROR;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(84304034, ex);
                result = (short)SyncMasterReadManager_Base.FILE_ERROR;
            }
            finally
            {
                if (bResult)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            return result;
        }
    }
}
