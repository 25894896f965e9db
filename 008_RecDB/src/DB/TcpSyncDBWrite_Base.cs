/*
 * Turns TcpSyncObject lists into SQL and writes them to the TcpSync table. The mode-based overload
 * works on Master1: it picks insert, update or delete SQL and writes the statements to the diff
 * journal, which may take the shared mutex. It then runs DBWrite and releases the mutex in
 * finally. The data-source overload only inserts, into the named data source, without journal or
 * mutex.
 */
using System;
using System.Collections.Generic;
using VeltaRel.Global;
using RecCore.Global;
using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecDB.Object;
using RecDB.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブル書込みクラス
    /// </summary>
    public class TcpSyncDBWrite_Base : DBControl
    {
        /// <summary>
        /// 端末別同期テーブル書込みクラス
        /// </summary>
        protected ConvertTcpSyncWrite _converter = new ConvertTcpSyncWrite();

        /// <summary>
        /// TcpSyncテーブルデータを書き込みます
        /// </summary>
        /// <param name="writeMode"></param>
        /// <param name="tcpSyncObj"></param>
        /// <param name="errObj"></param>
        /// <returns></returns>
        public virtual bool TcpSyncWrite(int writeMode, List<TcpSyncObject> tcpSyncObj, ref DBErrorObject errObj)
        {
            //IN:writeMode = 書込モード(insert / update / delete)
            //IN:tcpSyncObj = TcpSyncオブジェクト
            //OUT:errObj 
            ////関数値:true=正常終了,false=異常終了

            SLC.Debug(72310011);

            // init_Master1 runs before _db_engine is copied into the converter below, so the SQL
            // is built for the engine it leaves set.
            init_Master1();
            bool retResult = false;
            bool convertSQL = false;
            bool _lock = false;
            List<string> SQLStatement = new List<string>();
            _converter.DBEngine = _db_engine;

            try
            {
                // 2 = insert, 3 = update, 4 = delete, matching how TcpSyncWriteManager_Base calls
                // it; other values log a warning and fail as a conversion error.
                switch (writeMode)
                {
                    case 2:
                        convertSQL = _converter.ConvertInsertSQL(tcpSyncObj, ref SQLStatement);
                        break;
                    case 3:
                        convertSQL = _converter.ConvertUpdateSQL(tcpSyncObj, ref SQLStatement);
                        break;
                    case 4:
                        convertSQL = _converter.ConvertDeleteSQL(tcpSyncObj, ref SQLStatement);
                        break;
                    default:
                        SLC.Warn(73510033);
                        convertSQL = false;
                        break;
                }

                if (convertSQL)
                {
                    // _lock is passed by ref so whatever lock WriteDiffJounal leaves held is
                    // released in finally; when journaling fails, nothing reaches the database.
                    if (!WriteDiffJounal(SQLStatement, ref _lock, ref errObj))
                    {
                        // Logs every record's guid with the mode so the unwritten records can be
                        // identified.
                        for (int i = 0; i < tcpSyncObj.Count; i++)
                        {
                            SLC.InfoFormat(73510062, writeMode, tcpSyncObj[i].guid);
                        }
                        SLC.ErrorFormat(73510054, _dbType);
                        retResult = false;
                        SLC.Debug(73510021);
                        return retResult;
                    }
                    
                    if (DBWrite(SQLStatement, ref errObj))     // DB書込み 
                    {
                        retResult = true;
                    }
                    else
                    {
                        SLC.Error(73510084);
                        retResult = false;
                    }
                }
                else
                {
                    SLC.Error(73510074);
                    SetSystemErrObj(ref errObj);
                    retResult = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(73510044, ex);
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
            SLC.Debug(73510021);
            return retResult;
        }

        /// <summary>
        /// 指定のDBにTcpSyncデータを書き込みます
        /// </summary>
        /// <param name="_dataSource"></param>
        /// <param name="tcpSyncObj"></param>
        /// <param name="errObj"></param>
        /// <returns></returns>
        public virtual bool TcpSyncWrite(string _dataSource, List<TcpSyncObject> tcpSyncObj, ref DBErrorObject errObj)
        {
            //IN:_dataSource = 書込先データソース
            //IN:tcpSyncObj = TcpSyncオブジェクト
            //OUT:errObj 
            ////関数値:true=正常終了,false=異常終了

            bool retResult = false;
            bool convertSQL = false;
            List<string> SQLStatement = new List<string>();
            _converter.DBEngine = _db_engine;

            try
            {
                // Always builds insert SQL, whatever is already stored at the target.
                convertSQL = _converter.ConvertInsertSQL(tcpSyncObj, ref SQLStatement);
                if (convertSQL)
                {
                    // This DBWrite overload takes the data source instead of errObj, so a write
                    // failure here leaves errObj unchanged.
                    if (DBWrite(SQLStatement, _dataSource))     // DB書込み 
                    {
                        retResult = true;
                    }
                    else
                    {
                        SLC.Error(73510084);
                        retResult = false;
                    }
                }
                else
                {
                    SLC.Error(73510074);
                    SetSystemErrObj(ref errObj);
                    retResult = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(73510044, ex);
                SetSystemErrObj(ref errObj);
                retResult = false;
            }
            return retResult;
        }
    }
}
