/*
 * Reads alcohol-measure records and counts from the database through the inherited DBControl
 * helpers. Each public method calls init_Data1, copies _db_engine into the converter and has the
 * converter build the SQL. Except for GetDBVersion_Data1, each method then waits on the shared
 * _syncobj mutex before calling DBRead or DBCount, and the read methods turn the resulting
 * DataTable into AlcMeasureObject entries. Failures are logged with SLC codes and reported as
 * false. The mutex is released in finally only when it was acquired.
 */
using System;
using System.Collections.Generic;

using VeltaRel.FileIO;
using static TDUtil.DB.DBCommon;
using System.Data;

using AlcUtil.Common;

using RecCore.Global;
using RecCore.Object;

using RecDB.Object;


namespace RecDB.DB
{
    public class AlcMeasureDBRead_Base : DBControl
    {
        #region privateメンバ
        /// <summary>
        /// One converter serves every method of this reader. Each public method first overwrites
        /// the converter's DBEngine with _db_engine, so the SQL it builds matches the engine set at
        /// the time of the call.
        /// </summary>
        protected ConvertAlcMeasureRead _converter = new ConvertAlcMeasureRead();
        #endregion


        #region publicメソッド
        /// <summary>
        /// データベースバージョンの取得
        /// </summary>
        /// <param name="dbMode">
        /// データベースの種類
        /// </param>
        /// <param name="version">バージョン</param>
        /// <param name="dbErr">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool GetDBVersion_Data1(int dbMode, ref int version, ref RecDB.Object.DBErrorObject dbErr)
        {
            // Unlike the read methods below, this path takes no _syncobj lock and adds no logging
            // or exception handling of its own.
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            ret = GetDBVersion(dbMode, ref version, ref dbErr);
            return ret;
        }
        /// <summary>
        /// Reads the records picked by the converter's prospective-check-list query. After the SQL
        /// is built, the steps are the same as in AlcMeasureRead, except that no member-name filter
        /// is applied.
        /// </summary>
        public virtual bool AlcMeasureReadProspectiveCheckList(AlcMeasureSelectObject ASO, ref List<AlcMeasureObject> dataObj, ref RecDB.Object.DBErrorObject errObj)
        {
            // Entry trace. Each exit path, including the lock-timeout return, logs 72010021 before
            // returning.
            SLC.Debug(72010011);

            init_Data1();
            _converter.DBEngine = _db_engine;
            
            bool ret = false;
            bool isLock = false;
            string SQL = "";
            DataTable dataTbl = null;

            try
            {
                // A false result means no query was built, so nothing is locked or read, and
                // errObj receives the system error through SetSystemErrObj.
                if (_converter.ConvertSelectSQLProspectiveCheckList(ASO, ref SQL))
                {
                    try
                    {
                        // Waits at most DB_LOCK_WAIT_TIMEOUT for the shared mutex. Because
                        // exitContext is false, no synchronization context is left while waiting.
                        isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                        if (!isLock)
                        {
                            SLC.ErrorFormat(72010044, _dbType);

                            ret = false;

                            SLC.Debug(72010021);

                            // Returning here still passes through finally, but isLock is false, so
                            // ReleaseMutex is not called on a mutex this thread does not own.
                            return (ret);

                        }
                        else
                        {

                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // An AbandonedMutexException still gives this thread ownership of the
                        // mutex. The flag is set so that finally releases it, and the read goes
                        // ahead.
                        isLock = true;
                    }

                    // When DBRead fails, errObj is left as DBRead filled it; this branch only adds
                    // its own log code.
                    if (DBRead(SQL, ref dataTbl, ref errObj))
                    {
                        // DataTable2Object maps the rows of dataTbl into dataObj. A false result
                        // is treated as a system error even though the query itself succeeded.
                        if (_converter.DataTable2Object(dataTbl, ref dataObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72010074);
                            SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72010064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72010054);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception EX)
            {
                // Any exception from building the SQL, reading or mapping ends here. The lock flag
                // keeps its value, so finally still releases a held mutex.
                SLC.Error(72010034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                // Release only what was acquired, because calling ReleaseMutex without owning the
                // mutex throws ApplicationException.
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72010021);

            return (ret);
        }
        /// <summary>
        /// Same flow as AlcMeasureReadProspectiveCheckList, except that the query is built by
        /// ConvertSelectSQLPreventLeftCheckList.
        /// </summary>
        public virtual bool AlcMeasureReadPreventLeftCheckList(AlcMeasureSelectObject ASO, ref List<AlcMeasureObject> dataObj, ref RecDB.Object.DBErrorObject errObj)
        {
            SLC.Debug(72010011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool isLock = false;
            string SQL = "";
            DataTable dataTbl = null;

            try
            {
                if (_converter.ConvertSelectSQLPreventLeftCheckList(ASO, ref SQL))
                {
                    try
                    {
                        isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                        if (!isLock)
                        {
                            SLC.ErrorFormat(72010044, _dbType);

                            ret = false;

                            SLC.Debug(72010021);

                            return (ret);

                        }
                        else
                        {

                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        isLock = true;
                    }

                    if (DBRead(SQL, ref dataTbl, ref errObj))
                    {
                        if (_converter.DataTable2Object(dataTbl, ref dataObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72010074);
                            SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72010064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72010054);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception EX)
            {
                SLC.Error(72010034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72010021);

            return (ret);
        }

        /// <summary>
        /// 測定データ系の読み込み処理（通常処理時の読込処理）
        /// </summary>
        /// <param name="selectObj">読み出し条件</param>
        /// <param name="dataObj">データオブジェクトリスト</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool AlcMeasureRead(AlcMeasureSelectObject selectObj, ref List<AlcMeasureObject> dataObj,
           ref RecDB.Object.DBErrorObject errObj)
        {
            // Entry trace shared with the other record reads. Here the exit trace 72010021 is
            // logged only after the member-name filter below.
            SLC.Debug(72010011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool isLock = false;
            bool isHaveLock = false;
            string SQL = "";
            DataTable dataTbl = null;

            try
            {
                // The false argument requests the row-selecting query. AlcMeasureCount passes true
                // with the same kind of selection object.
                if (_converter.ConvertSelectSQL(selectObj, false, ref SQL))
                {
                    try
                    {
                        isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                        if (!isLock)
                        {
                            SLC.ErrorFormat(72010044, _dbType);

                            ret = false;

                            SLC.Debug(72010021);

                            return (ret);

                        }
                        else
                        {
                            isHaveLock = true;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // As in the other reads, abandoned ownership counts as held, so finally
                        // releases the mutex.
                        isLock = true;
                    }

                    if (DBRead(SQL, ref dataTbl, ref errObj))
                    {
                        if (_converter.DataTable2Object(dataTbl, ref dataObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72010074);
                            SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72010064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72010054);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception EX)
            {
                SLC.Error(72010034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            
            // The member-name filter runs in memory after the mutex is released, on whatever
            // dataObj holds, even when the read failed. An empty member_name keeps every record.
            if ( !selectObj.member_name.Equals( string.Empty ) )
            {
                // Walking from the last index down lets RemoveAt shrink the list without skipping
                // entries. For names [A, B, A] filtered on A: i=2 keeps, i=1 removes B, i=0 keeps,
                // leaving [A, A].
                for ( int i = dataObj.Count - 1; i > -1; i -- )
                {
                    if ( !dataObj[i].member_name.Equals( selectObj.member_name ) )
                    {
                        dataObj.RemoveAt( i );
                    }
                }
            }

            SLC.Debug(72010021);

            return (ret);
        }

        /// <summary>
        /// 測定データ系の読み込み処理（回復処理時の読込処理）
        /// </summary>
        /// <param name="dataObj">データオブジェクトリスト</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool AlcMeasureExcDuplicationAllRead(ref List<AlcMeasureObject> dataObj,
           ref RecDB.Object.DBErrorObject errObj)
        {
            // Reads without a selection object. The query comes from the converter's
            // SelectExcDupSQLtoAlcMeasureTBL, and DataTable2ObjectRecover maps the rows.
            SLC.Debug(72010011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool isLock = false;
            string SQL = "";
            DataTable dataTbl = null;

            try
            {
                // There is no conversion-failure branch here: whatever string this leaves in SQL
                // goes straight to locking and DBRead.
                _converter.SelectExcDupSQLtoAlcMeasureTBL(ref SQL);

                try
                {
                    isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                    if (!isLock)
                    {
                        SLC.ErrorFormat(72010044, _dbType);

                        ret = false;

                        SLC.Debug(72010021);

                        return (ret);

                    }
                    else
                    {
                        
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    isLock = true;
                }

                if (DBRead(SQL, ref dataTbl, ref errObj))
                {
                    // This path maps rows with DataTable2ObjectRecover instead of
                    // DataTable2Object.
                    if (_converter.DataTable2ObjectRecover(dataTbl, ref dataObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72010074);
                        SetSystemErrObj(ref errObj);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72010064);
                    ret = false;
                }
            }
            catch (Exception EX)
            {
                SLC.Error(72010034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72010021);

            return (ret);
        }
        /// <summary>
        /// Deletes, in place, every row whose sokutei_way is 51 or 52 and whose
        /// isMisokutei_Available is 0. The DataTable.Select filter names those columns, so Select
        /// throws if the table lacks them.
        /// </summary>
        protected virtual void RemoveUnmeasureCancel( ref DataTable tb )
        {
            // Select returns an array snapshot of the matching rows, so removing them from tb.Rows
            // inside the loop does not disturb the enumeration. Enumerating tb.Rows directly would
            // be disturbed.
            DataRow[] rows = tb.Select( "(sokutei_way = 51 OR sokutei_way = 52) AND isMisokutei_Available = 0" );
            foreach ( DataRow row in rows )
            {
                tb.Rows.Remove( row );
            }
        }

        /// <summary>
        /// 測定データ系の件数取得
        /// </summary>
        /// <param name="dbMode">モード指定</param>
        /// <param name="selectObj">読み出し条件</param>
        /// <param name="count">取得件数</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool AlcMeasureCount(int dbMode, AlcMeasureSelectObject selectObj, ref int count,
            ref RecDB.Object.DBErrorObject errObj)
        {
            // Uses the 72020xxx log codes. The count comes from DBCount, which receives dbMode,
            // and no DataTable is built.
            SLC.Debug(72020011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool isLock = false;
            string SQL = "";

            try
            {
                // Passing true asks the converter for the counting form of the same selection
                // query that AlcMeasureRead uses.
                if (_converter.ConvertSelectSQL(selectObj, true, ref SQL))
                {
                    try
                    {
                        isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                        if (!isLock)
                        {
                            SLC.ErrorFormat(72020044, _dbType);

                            ret = false;

                            SLC.Debug(72020021);

                            return (ret);

                        }
                        else
                        {

                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        isLock = true;
                    }
                    // DBCount writes the number into count. On failure, errObj is left as DBCount
                    // filled it.
                    if (DBCount(dbMode, SQL, ref count, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72020064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72020054);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception EX)
            {
                SLC.Error(72020034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72020021);

            return (ret);
        }

        /// <summary>
        /// 重複データ数のカウント
        /// </summary>
        /// <param name="dbMode">モード指定</param>
        /// <param name="alcMaeObj">重複確認条件</param>
        /// <param name="count">カウント数</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool AlcMeasureOverlappingCount(int dbMode, AlcMeasureObject alcMaeObj, ref int count,
            ref RecDB.Object.DBErrorObject errObj)
        {
            // Counts records that overlap alcMaeObj using the query from
            // SQL_COUNT_OVERLAPPING_MEASURE. Locking, counting and logging match AlcMeasureCount.
            SLC.Debug(72020011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool isLock = false;
            string SQL = "";

            try
            {
                // This builder returns the SQL directly and has no failure result, so only an
                // exception can stop the count before locking.
                SQL = _converter.SQL_COUNT_OVERLAPPING_MEASURE(alcMaeObj);

                try
                {
                    isLock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                    if (!isLock)
                    {
                        SLC.ErrorFormat(72020044, _dbType);

                        ret = false;

                        SLC.Debug(72020021);

                        return (ret);

                    }
                    else
                    {

                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    isLock = true;
                }
                if (DBCount(dbMode, SQL, ref count, ref errObj))
                {
                    ret = true;
                }
                else
                {
                    SLC.Error(72020064);
                    ret = false;
                }
            }
            catch (Exception EX)
            {
                SLC.Error(72020034, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72020021);

            return (ret);
        }
        #endregion
    }
    /// <summary>
    /// Adds no members; every read method comes from the base class.
    /// </summary>
    public class AlcMeasureDBRead : AlcMeasureDBRead_Base
    {
    }
}
