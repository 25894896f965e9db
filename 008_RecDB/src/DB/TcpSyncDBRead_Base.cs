/*
 * Reads the TcpSync table in the Master1 database, either counting rows or loading them into a
 * TcpSyncObject list, with a result GUID passed to the SQL builder. Both methods call init_Master1
 * and copy _db_engine into the shared ConvertTcpSyncRead. They build the SELECT through
 * ConvertSelectSQL, which gives the count form when its flag is true. The shared mutex is held
 * while the query runs and released in finally. They return true only when SQL building, the query
 * and, for reads, the row conversion all succeed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using VeltaRel.Global;
using RecCore.Global;
using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecDB.Object;
using RecDB.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル検索用クラス
    /// </summary>
    public class TcpSyncDBRead_Base : DBControl
    {
        /// <summary>
        /// 端末別同期テーブル検索クラス
        /// </summary>
        protected ConvertTcpSyncRead _converter = new ConvertTcpSyncRead();
        
        /// <summary>
        /// TcpSyncテーブルの未転送データ件数を取得します。
        /// </summary>
        /// <param name="dbMode"></param>
        /// <param name="errObj"></param>
        /// <param name="count"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public virtual bool TcpSyncCount(int dbMode, ref DBErrorObject errObj, ref int count, string guid = "")
        {
            //IN:dbMode = 0:Cプラグイン単独モード,1:Windowsプログラム単独モード,2:Windowsプログラムと並行モード
            //OUT:errObj
            //IN:guid 測定結果のGUID
            //OUT:count = 取得された件数
            //関数値:true=正常終了,false=異常終了
            SLC.Debug(73420011);

            // Must precede the next line so the converter gets the engine in effect after
            // init_Master1.
            init_Master1();
            _converter.DBEngine = _db_engine;

            bool retResult = false;
            bool _lock = false;
            string sql = string.Empty;

            try
            {
                // The true flag asks for the counting SELECT; TcpSyncRead passes false with the
                // same guid to get the row SELECT.
                if (_converter.ConvertSelectSQL(guid, true, ref sql))
                {
                    try
                    {
                        // On timeout the method returns false at once without touching errObj;
                        // finally does not release because _lock is false.
                        _lock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        if (!_lock)
                        {
                            SLC.ErrorFormat(73420044, _dbType);
                            retResult = false;
                            SLC.Debug(73420021);
                            return retResult;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // An abandoned mutex is still acquired by the wait, so it is marked owned
                        // for release in finally.
                        _lock = true;
                    }

                    // dbMode is passed straight to DBCount, which fills count through ref.
                    if (DBCount(dbMode, sql, ref count, ref errObj))
                    {
                        retResult = true;
                    }
                    else
                    {
                        SLC.Error(73420064);
                        retResult = false;
                    }
                }
                else
                {
                    SLC.Error(73420054);
                    SetSystemErrObj(ref errObj);
                    retResult = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(73420034, ex);
                SetSystemErrObj(ref errObj);
                retResult = false;
            }
            finally
            {
                if (_lock)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            SLC.Debug(72720021);
            return retResult;
        }
        
        /// <summary>
        /// TcpSyncテーブルデータを取得します。
        /// </summary>
        /// <param name="dataObj"></param>
        /// <param name="errObj"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public virtual bool TcpSyncRead(ref List<TcpSyncObject> dataObj, ref DBErrorObject errObj, string guid = "")
        {
            //OUT:dataObj = TcpSyncデータオブジェクト
            //OUT:errObj = エラーオブジェクト
            //IN:guid 測定結果のGUID
            //関数値:true=正常終了,false=異常終了

            SLC.Debug(73410011);

            init_Master1();
            // init_Master1 runs first so the converter receives the engine it leaves in
            // _db_engine.
            _converter.DBEngine = _db_engine;

            bool retResult = false;
            bool _lock = false;
            string sql = string.Empty;
            DataTable dt = null;

            try
            {
                if (_converter.ConvertSelectSQL(guid, false, ref sql))
                {
                    try
                    {
                        _lock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        if (!_lock)
                        {
                            SLC.ErrorFormat(73410044, _dbType);
                            retResult = false;
                            SLC.Debug(73410021);
                            return retResult;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        _lock = true;
                    }
                    // DBRead fills dt; a read failure leaves errObj to DBRead, while a conversion
                    // failure below sets the system error.
                    if (DBRead(sql, ref dt, ref errObj))
                    {
                        // DataTable2Object fills dataObj through ref; false here means rows were
                        // read but could not be turned into objects.
                        if (_converter.DataTable2Object(dt, ref dataObj))
                        {
                            retResult = true;
                        }
                        else
                        {
                            SLC.Error(73410074);
                            SetSystemErrObj(ref errObj);
                            retResult = false;
                        }
                    }
                    else
                    {
                        SLC.Error(73410064);
                        retResult = false;
                    }
                }
                else
                {
                    SLC.Error(73410054);
                    SetSystemErrObj(ref errObj);
                    retResult = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(73410034, ex);
                SetSystemErrObj(ref errObj);
                retResult = false;
            }
            finally
            {
                if (_lock)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            SLC.Debug(73410021);
            return retResult;
        }
    }
}
