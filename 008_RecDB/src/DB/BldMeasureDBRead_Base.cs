/*
 * Reads blood measurement results, their counts and averages from the DB on top of DBControl.
 * Every count and read method follows one sequence: call init_Data1, hand the current _db_engine
 * to _converter, have the converter build the SQL, wait on the _syncobj mutex for up to
 * DB_LOCK_WAIT_TIMEOUT, run DBCount or DBRead, turn the DataTable into BldMeasureObject items
 * where needed, and release the mutex in finally. Results come back through ref parameters and
 * success through the bool return. BldMeasureRead and BldMeasureReadTenko then drop rows whose
 * member_name differs from the condition, after the lock is released.
 */
using System.Collections.Generic;
using System.Data;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>血液測定結果のDB取得ベース</summary>
    public class BldMeasureDBRead_Base : DBControl
    {
        #region # データベース読み出し

        #region GetDBVersion_Data1 #######################################################################
        /// <summary>DB_Mode 0:通常DB の バージョンを取得する</summary>
        /// <param name="dbMode">DB_Mode 0:通常DB</param>
        /// <param name="version">DBバージョン</param>
        /// <param name="dbErr">DBのエラー情報</param>
        /// <returns>true :正常終了, false :無効値</returns>
        public virtual bool GetDBVersion_Data1(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            // init_Data1 runs before the engine is handed to the converter, so the converter
            // builds SQL for the engine in effect after that call; the same pair opens the other
            // query methods of this class.
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            // No lock and no try block here: the version query goes straight to GetDBVersion with
            // dbMode, and its result and errors are passed back unchanged.
            rtn = GetDBVersion(dbMode, ref version, ref dbErr);
            return rtn;
        }
        #endregion

        #region BldMeasureCount ##########################################################################

        /// <summary>検索条件で、血液測定結果を取得する</summary>
        /// <param name="dbMode">DB_Mode 0:通常DB</param>
        /// <param name="selectObj">選択条件</param>
        /// <param name="count">取得件数</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>true:正常終了、false：異常終了</returns>
        public virtual bool BldMeasureCount(int dbMode, BldMeasureSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // Every return path of this method, including the lock-timeout return, ends with the
            // matching closing Debug call, so entry and exit logs stay paired.
            SLC.Debug(72520011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文

            // The SQL is built before the lock is requested, so a rejected condition fails at once
            // without waiting on the mutex. This call passes true, while BldMeasureRead passes
            // false for the same kind of selectObj, and the SQL built with true is what DBCount
            // runs.
            try
            {
                // 条件を基にSQL文を作成する
                if (this._converter.ConvertSelectSQL(selectObj, true, ref selectSQL))
                {
                    #region # ロック獲得

                    // _syncobj is used as a System.Threading.Mutex: WaitOne blocks for at most
                    // DB_LOCK_WAIT_TIMEOUT, and mutexret records whether this thread owns it,
                    // which the finally block relies on when deciding to call ReleaseMutex.
                    try
                    {
                        // 在庫テーブルをロックを獲得
                        mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                        // On timeout the method returns false at once; errObj is not filled, only
                        // an error log with _dbType is written, and finally sees mutexret false,
                        // so nothing is released.
                        if (mutexret == false)
                        {
                            // ロック獲得できない
                            SLC.ErrorFormat(72520044, this._dbType);
                            rtn = false;
                            SLC.Debug(72520021);
                            return rtn;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                        mutexret = true;
                    }

                    #endregion

                    // DBから血液測定結果の件数を取得する
                    if (DBCount(dbMode, selectSQL, ref count, ref errObj))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // DBCount received errObj itself, so this branch only logs and does not
                        // call SetSystemErrObj, leaving DBCount's error detail in place.
                        SLC.Error(72520064);
                        rtn = false;
                    }
                }
                else
                {
                    // SQL文の作成に失敗した
                    SLC.Error(72520054);
                    // Reached when the converter rejects selectObj; the lock was never requested,
                    // so finally has nothing to release.
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                // Any exception inside the try, whether from SQL building, the wait or DBCount,
                // becomes a false return with a system error in errObj instead of reaching the
                // caller.
                SLC.Error(72520034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                // In .NET an abandoned mutex still passes ownership to the waiting thread, which
                // is why the catch above sets mutexret to true; the release must run in that case
                // too, because ReleaseMutex throws when the thread does not own the mutex.
                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            SLC.Debug(72520021);
            return rtn;
        }

        #endregion

        #region BldMeasureReadAll ########################################################################

        /// <summary>全検索条件で、血液測定結果を取得する</summary>
        /// <param name="dataObj">取得結果</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>DB操作結果</returns>
        public virtual bool BldMeasureReadAll(ref List<BldMeasureObject> dataObj, ref DBErrorObject errObj)
        {
            // Same lock and error pattern as BldMeasureCount, but with no condition and no dbMode:
            // SelectALLSQL returns the statement directly, with no success flag to check. The
            // Debug and error codes here are shared by all the read methods below, so the log
            // codes alone do not tell which read ran.
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文
            // dt starts null and is filled by DBRead; it only carries the rows until
            // DataTable2Object builds dataObj from them.
            DataTable dt = null;                        // 取得結果

            try
            {
                // SQL文を作成する
                selectSQL = this._converter.SelectALLSQL();

                #region # ロック獲得

                try
                {
                    // 在庫テーブルをロックを獲得
                    mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                    if (mutexret == false)
                    {
                        // ロック獲得できない
                        SLC.ErrorFormat(72510044, this._dbType);
                        rtn = false;
                        SLC.Debug(72510021);
                        return rtn;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                    mutexret = true;
                }

                #endregion

                // DBから血液測定結果を取得する
                if (DBRead(selectSQL, ref dt, ref errObj))
                {
                    // 取得結果をDataTable → List<> 構成に変換する
                    if (this._converter.DataTable2Object(dt, ref dataObj))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // DBRead succeeded but DataTable2Object could not map the rows; unlike a
                        // DBRead failure, this case overwrites errObj with a system error.
                        SLC.Error(72510074);

                        //システムエラー。データ変換失敗
                        this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                        rtn = false;
                    }
                }
                else
                {
                    // DBRead was given errObj and reports its own error detail, so only a log line
                    // is added here.
                    SLC.Error(72510064);
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion
        #region BldMeasureRead ###########################################################################

        /// <summary>条件に応じた血液測定結果を取得する</summary>
        /// <param name="selectObj">選択条件</param>
        /// <param name="dataObj">取得結果</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>DB操作結果</returns>
        public virtual bool BldMeasureRead(BldMeasureSelectObject selectObj, ref List<BldMeasureObject> dataObj, ref DBErrorObject errObj)
        {
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文
            DataTable dt = null;                        // 取得結果

            // Same flow as BldMeasureReadAll, except that the SQL comes from selectObj through
            // ConvertSelectSQL with the flag false, and a rejected condition ends the call before
            // the lock is requested.
            try
            {

                // 条件を基にSQL文を作成する
                if (this._converter.ConvertSelectSQL(selectObj, false, ref selectSQL))
                {
                    #region # ロック獲得

                    try
                    {
                        // 在庫テーブルをロックを獲得
                        mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                        if (mutexret == false)
                        {
                            // ロック獲得できない
                            SLC.ErrorFormat(72510044, this._dbType);
                            rtn = false;
                            SLC.Debug(72510021);
                            return rtn;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                        mutexret = true;
                    }

                    #endregion

                    // DBから血液測定結果を取得する
                    if (DBRead(selectSQL, ref dt, ref errObj))
                    {
                        // 取得結果をDataTable → List<> 構成に変換する
                        if (this._converter.DataTable2Object(dt, ref dataObj))
                        {
                            // 正常終了
                            rtn = true;
                        }
                        else
                        {
                            SLC.Error(72510074);

                            // システムエラー。データ変換失敗。
                            this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                            rtn = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72510064);
                        rtn = false;
                    }
                }
                else
                {
                    // SQL文の作成に失敗した
                    SLC.Error(72510054);
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            // This filter runs after finally, once the lock is released, on whatever dataObj now
            // holds; an empty member_name in the condition keeps every row.
            if (!selectObj.member_name.Equals(string.Empty))
            {
                // The loop walks from the end so that RemoveAt never shifts an element that has
                // not been checked yet. Example: rows A, B, A with member_name A: index 2 is kept,
                // index 1 (B) is removed, index 0 is kept, leaving A, A.
                for (int index = dataObj.Count - 1; index > -1; index -= 1)
                {
                    // string.Equals compares ordinally, so the match is exact and case-sensitive;
                    // a row whose member_name differs only in letter case is removed.
                    if (!dataObj[index].member_name.Equals(selectObj.member_name))
                        dataObj.RemoveAt(index);
                }
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion


        #region BldMeasureReadAverage ####################################################################

        /// <summary>指定区間での平均赤血球数を取得する</summary>
        /// <param name="selectObj">選択条件</param>
        /// <param name="dataTbl">取得結果</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>DB操作結果</returns>
        public virtual bool BldMeasureReadAverage(BldMeasureSelectObject selectObj, ref DataTable dataTbl, ref DBErrorObject errObj)
        {
            // Unlike the other reads, the result is the raw DataTable from DBRead with no
            // DataTable2Object step, so the caller sees exactly the columns of the SQL built by
            // ConvertSelectSQLAverage.
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文

            try
            {
                // 条件を基にSQL文を作成する
                if (this._converter.ConvertSelectSQLAverage(selectObj, ref selectSQL))
                {
                    #region # ロック獲得

                    try
                    {
                        // 在庫テーブルをロックを獲得
                        mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                        if (mutexret == false)
                        {
                            // ロック獲得できない
                            SLC.ErrorFormat(72510044, this._dbType);
                            rtn = false;
                            SLC.Debug(72510021);
                            return rtn;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                        mutexret = true;
                    }

                    #endregion

                    // DBから血液測定結果を取得する
                    if (DBRead(selectSQL, ref dataTbl, ref errObj))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // With no conversion step, this and an exception are the only failures
                        // after the lock is taken; errObj is left to DBRead.
                        SLC.Error(72510064);
                        rtn = false;
                    }
                }
                else
                {
                    // SQL文の作成に失敗した
                    SLC.Error(72510054);
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    // Released only when this call owns the mutex, the abandoned case included;
                    // dataTbl stays with the caller either way.
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion

        #region BldMeasureReadTenko ######################################################################

        /// <summary>テンコン作業区間の血液測定結果を取得する</summary>
        /// <param name="selectObj">選択条件</param>
        /// <param name="dataObj">取得結果</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>DB操作結果</returns>
        public virtual bool BldMeasureReadTenko(BldMeasureSelectObject selectObj, ref List<BldMeasureObject> dataObj, ref DBErrorObject errObj)
        {
            // Matches BldMeasureRead except that ConvertSelectSQLTenko builds the SQL; the
            // DataTable2Object step and the member_name filter after the lock work the same way.
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文
            DataTable dt = null;                        // 取得結果

            try
            {
                // 条件を基にSQL文を作成する
                if (this._converter.ConvertSelectSQLTenko(selectObj, ref selectSQL))
                {
                    #region # ロック獲得

                    try
                    {
                        // 在庫テーブルをロックを獲得
                        mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                        if (mutexret == false)
                        {
                            // ロック獲得できない
                            SLC.ErrorFormat(72510044, this._dbType);
                            rtn = false;
                            SLC.Debug(72510021);
                            return rtn;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                        mutexret = true;
                    }

                    #endregion

                    // DBから血液測定結果を取得する
                    if (DBRead(selectSQL, ref dt, ref errObj))
                    {
                        // 取得結果をDataTable → List<> 構成に変換する
                        if (this._converter.DataTable2Object(dt, ref dataObj))
                        {
                            // 正常終了
                            rtn = true;
                        }
                        else
                        {
                            SLC.Error(72510074);

                            // システムエラー。データ変換失敗。
                            this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                            rtn = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72510064);
                        rtn = false;
                    }
                }
                else
                {
                    // SQL文の作成に失敗した
                    SLC.Error(72510054);
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            // Same member_name filter as BldMeasureRead, applied after the lock is released; with
            // an empty member_name no row is dropped.
            if (!selectObj.member_name.Equals(string.Empty))
            {
                for (int index = dataObj.Count - 1; index > -1; index -= 1)
                {
                    if (!dataObj[index].member_name.Equals(selectObj.member_name))
                        dataObj.RemoveAt(index);
                }
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion

        #region BldMeasureOverlappingCount ###############################################################

        /// <summary> 測定開始日時と測定終了日時を条件を基に血液測定結果との重複件数を取得する</summary>
        /// <param name="dbMode">DB_Mode 0:通常DB</param>
        /// <param name="bldMaeObj">血液測定結果</param>
        /// <param name="count">取得件数</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>true:正常終了、false：異常終了</returns>
        public virtual bool BldMeasureOverlappingCount(int dbMode, BldMeasureObject bldMaeObj, ref int count, ref DBErrorObject errObj)
        {
            // The count SQL comes from SQL_COUNT_OVERLAPPING_MEASURE built on bldMaeObj and runs
            // through DBCount with dbMode, as in BldMeasureCount, but the log codes used are those
            // of the read methods.
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = "";                      // SELECT文

            // The builder returns the SQL string with no success flag, so there is no SQL-failure
            // branch; an exception while building goes to the catch below before any lock is
            // requested.
            try
            {
                //検索SQLを作成
                selectSQL = this._converter.SQL_COUNT_OVERLAPPING_MEASURE(bldMaeObj);

                #region # ロック獲得

                try
                {
                    // 在庫テーブルをロックを獲得
                    mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                    if (mutexret == false)
                    {
                        // ロック獲得できない
                        SLC.ErrorFormat(72510044, this._dbType);
                        rtn = false;
                        SLC.Debug(72510021);
                        return rtn;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                    mutexret = true;
                }

                #endregion

                // DBから血液測定結果の件数を取得する
                if (DBCount(dbMode, selectSQL, ref count, ref errObj))
                {
                    // 正常終了
                    rtn = true;
                }
                else
                {
                    // DBCount was given errObj, so only a log line is added here.
                    SLC.Error(72510064);
                    rtn = false;
                }

            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion

        #region BldMeasureExcDuplicationAllRead ##########################################################

        /// <summary>重複採取除外された一時データ区間テーブルの採取No＜０を全検索条件で、血液測定結果を取得する</summary>
        /// <param name="dataObj">取得結果</param>
        /// <param name="errObj">DB格納エラー情報</param>
        /// <returns>DB操作結果</returns>
        public virtual bool BldMeasureExcDuplicationAllRead(ref List<BldMeasureObject> dataObj, ref DBErrorObject errObj)
        {
            // Reads the rows selected by the SQL from SelectExcDupSQLtoBloodMeasureTBL and maps
            // them with DataTable2ObjectRecover instead of DataTable2Object; lock, error and log
            // handling match BldMeasureReadAll, and no member_name filter follows.
            SLC.Debug(72510011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;                           // 戻り値
            bool mutexret = false;                      // ロック確認
            string selectSQL = string.Empty;            // SELECT文
            DataTable dt = null;                        // 取得結果

            // The SQL is returned through the ref parameter and passed to DBRead as it is.
            try
            {
                // SQL文を作成する
                this._converter.SelectExcDupSQLtoBloodMeasureTBL(ref selectSQL);

                #region # ロック獲得

                try
                {
                    // 在庫テーブルをロックを獲得
                    mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                    if (mutexret == false)
                    {
                        // ロック獲得できない
                        SLC.ErrorFormat(72510044, this._dbType);
                        rtn = false;
                        SLC.Debug(72510021);
                        // A timeout here returns before any read, leaving dataObj as it came in
                        // and errObj unfilled, as in the other methods.
                        return rtn;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                    mutexret = true;
                }

                #endregion

                // DBから血液測定結果を取得する
                if (DBRead(selectSQL, ref dt, ref errObj))
                {
                    // 取得結果をDataTable → List<> 構成に変換する
                    if (this._converter.DataTable2ObjectRecover(dt, ref dataObj))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // A mapping failure from DataTable2ObjectRecover is handled like the other
                        // reads: it is logged, a system error goes into errObj, and false is
                        // returned.
                        SLC.Error(72510074);

                        //システムエラー。データ変換失敗
                        this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                        rtn = false;
                    }
                }
                else
                {
                    SLC.Error(72510064);
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72510034, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }
            finally
            {
                #region # ロック解放

                if (mutexret == true) // lock獲得してる場合
                {
                    this._syncobj.ReleaseMutex();
                }

                #endregion
            }

            SLC.Debug(72510021);
            return rtn;
        }

        #endregion

        #endregion # データベース読み出し

        /// <summary>血液測定結果の DBデータ取得用コンバータ</summary>
        protected ConvertBldMeasureRead _converter = new ConvertBldMeasureRead();
    }

}
