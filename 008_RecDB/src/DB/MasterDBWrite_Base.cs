/*
 * Builds SQL from lists of sync-control, member, licence, mail-address and group objects through
 * per-type converter classes, and applies it to a master database through the inherited DBControl
 * methods. Most writers follow one path: prepare master 1 or master 2, build SQL for the requested
 * writeMode, record it in the difference journal while holding the shared _syncobj mutex, run
 * DBWrite, and release the mutex in finally only if it was acquired. Overloads taking a data
 * source string skip the master setup, the journal and the lock, and write straight to that
 * source. Writers catch exceptions and report failure by returning false, setting errObj through
 * SetSystemErrObj for conversion failures and exceptions.
 */
using System;
using System.Collections.Generic;
using VeltaRel.Global;
using TDUtil.DB;
using System.Data.Odbc;
using RecDB.Object;
using TDUtil;
using RecCore.Object;
using RecCore.Common;
using System.Threading;


namespace RecDB.DB
{
    /// <summary>
    /// RecMasterDB + WriteはここのString型バージョン
    /// </summary>
    public class MasterDBWrite_Base : DBControl
    {
        #region パブリック メソッド

        #region 同期管理

        /// <summary>
        /// SyncControl
        /// </summary>
        public virtual bool SyncControlWrite(int writeMode, List<SyncControlObject> syncObj, ref DBErrorObject errObj)
        {

            // Unlike the member and licence writers, this method has no switch on writeMode; the
            // mode goes to ConvertSyncControlWrite.ConvertSQL, so that converter alone decides
            // which modes produce SQL.
            SLC.Debug(72317011);

            // Master 1 is prepared before any conversion, as in the other master-1 writers in this
            // class.
            init_Master1();

            bool ret = false;
            // Set through WriteDiffJounal when that call takes the _syncobj mutex; the finally
            // block reads it so that the mutex is released only when this call acquired it.
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<SQLCommandObject> sqlList = new List<SQLCommandObject>();
            ConvertSyncControlWrite phc = new ConvertSyncControlWrite();
            try
            {
                // A false result means the converter produced nothing to run; control then goes to
                // the system-error branch, and neither the journal nor the database is written.
                isJournalWrite = phc.ConvertSQL(writeMode, syncObj, ref sqlList);

                if (isJournalWrite)
                {
                    // The journal takes plain SQL strings, so the command objects are flattened
                    // with ToSQLList; the journal is written before the database, so a failed
                    // journal write stops the database write entirely.
                    if (!WriteDiffJounal(ConvertGroupWrite_Base.ToSQLList(sqlList), ref isWaitOne, ref errObj))
                    {
                        // On journal failure, the mode and master_type of each entry are logged
                        // before returning false; errObj keeps whatever WriteDiffJounal put in it.
                        for (int i = 0; i < syncObj.Count; i++)
                            SLC.InfoFormat(72317062, writeMode, syncObj[i].master_type);

                        SLC.ErrorFormat(72317062, _dbType);
                        ret = false;
                        SLC.Debug(72317021);
                        return ret;
                    }

                    // The mutex taken for the journal is still held here, so the journal entry and
                    // the database write happen under the same lock.
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72317084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72317074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the converter or the journal, becomes a false
                // result with a system error in errObj.
                System.Console.WriteLine(ex.Message);
                SLC.Error(72317044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                // The finally block also runs on the early return after a journal failure, so a
                // mutex acquired there is released on that path as well.
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72317021);

            return ret;
        }
        #endregion

        #region メンバ情報

        /// <summary>
        /// メンバー情報の登録
        /// </summary>
        public virtual bool MemberWrite(int writeMode, List<MemberObject> memObj, ref DBErrorObject errObj)
        {

            // The converter call depends on writeMode: 2 and 5 both insert, and differ only in the
            // flag passed to ConvertInsertSQL (false for 2, true for 5); 3 updates and 4 deletes.
            // Any other value, such as 1 or 6, logs a warning and leads to the system-error branch
            // without running any SQL.
            SLC.Debug(72310011);
            init_Master1();

            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertMemberWrite phc = new ConvertMemberWrite();
            // The converter gets the engine type of this object before any conversion, so the SQL
            // it builds matches this object's engine setting.
            phc.DBEngine = _db_engine;
            try
            {

                switch (writeMode)
                {
                    case 2:
                        isJournalWrite = phc.ConvertInsertSQL(memObj, ref sqlList, false);
                        break;
                    case 3:
                        isJournalWrite = phc.ConvertUpdateSQL(memObj, ref sqlList);
                        break;
                    case 4:
                        isJournalWrite = phc.ConvertDeleteSQL(memObj, ref sqlList);
                        break;
                    case 5:
                        isJournalWrite = phc.ConvertInsertSQL(memObj, ref sqlList, true);
                        break;

                    default:
                        SLC.Warn(72310033);
                        isJournalWrite = false;
                        break;
                }


                if (isJournalWrite)
                {
                    if (!WriteDiffJounal(sqlList, ref isWaitOne, ref errObj))
                    {
                        // Logs member_id_spAdd and company_cd_spAdd for each entry, so the rows
                        // whose journal write failed can be identified.
                        for (int i = 0; i < memObj.Count; i++)
                            SLC.InfoFormat(72310062, writeMode, memObj[i].member_id_spAdd, memObj[i].company_cd_spAdd);

                        SLC.ErrorFormat(72310054, _dbType);
                        ret = false;
                        SLC.Debug(72310021);
                        return ret;
                    }

                    // DBWrite fills errObj itself on failure, so only a log line is added here.
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72310084);
                        ret = false;
                    }


                }
                else
                {
                    SLC.Error(72310074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72310044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72310021);

            return ret;
        }

        /// <summary>
        /// メンバー情報の登録（SQLログなし）
        /// </summary>
        public virtual bool MemberWrite(string _dataSource, List<MemberObject> memObj, ref DBErrorObject errObj)
        {

            // Writes directly to the given data source: there is no master setup, no journal and
            // no mutex, and it only inserts, with the flag set to false.
            bool ret = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertMemberWrite phc = new ConvertMemberWrite();
            phc.DBEngine = _db_engine;
            try
            {
                isJournalWrite = phc.ConvertInsertSQL(memObj, ref sqlList, false);


                if (isJournalWrite)
                {
                    // This DBWrite overload takes no errObj, so a database failure returns false
                    // with errObj untouched; errObj is set only for conversion failures and
                    // exceptions.
                    if (DBWrite(sqlList, _dataSource))
                        ret = true;
                    else
                    {
                        SLC.Error(72310084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72310074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72310044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ユーザー操作による編集日時更新（トランザクションログなし）
        /// </summary>
        public virtual bool MemberUserEditTimeUpdate(List<MemberPKObject> memPkObj, DateTime user_editDateTime, ref DBErrorObject errObj)
        {

            // Builds SQL that stamps user_editDateTime on the members keyed by memPkObj; that SQL
            // still goes through WriteDiffJounal and the mutex before DBWrite, as in MemberWrite.
            SLC.Debug(72316041);
            init_Master1();


            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertMemberWrite phc = new ConvertMemberWrite();
            phc.DBEngine = _db_engine;
            try
            {
                isJournalWrite = phc.ConvertUserEditTimeUpdateSQL(memPkObj,user_editDateTime, ref sqlList);


                if (isJournalWrite)
                {
                    if (!WriteDiffJounal(sqlList, ref isWaitOne, ref errObj))
                    {
                        for (int i = 0; i < memPkObj.Count; i++)
                            SLC.InfoFormat(72310062, 3, memPkObj[i].member_id_spAdd, memPkObj[i].company_cd_spAdd);

                        SLC.ErrorFormat(72310054, _dbType);
                        ret = false;
                        SLC.Debug(72310021);
                        return ret;
                    }

                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72310084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72310074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72310044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72316051);

            return ret;
        }

        /// <summary>
        /// メンバー写真ファイル名の変更（初期化用：トランザクションログ・ジャーナルなし）
        /// </summary>
        public virtual bool MemberPicFileNameUpdate(List<int> listID, DateTime fileNameDt, ref DBErrorObject errObj)
        {

            // Builds picture file-name update SQL for listID and fileNameDt, then goes straight
            // from conversion to DBWrite, with no journal call.
            SLC.Debug(72316041);
            init_Master1();

            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertMemberWrite phc = new ConvertMemberWrite();
            phc.DBEngine = _db_engine;
            try
            {
                isJournalWrite = phc.ConvertMember_PicFileName_UpdateSQL(listID, fileNameDt, ref sqlList);

                if (isJournalWrite)
                {
                    // Because the journal step is absent, the rows updated here appear only in the
                    // database.
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72310084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72310074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72310044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72316051);

            return ret;
        }

        /// <summary>
        /// ワークに登録されたメンバー情報を削除する
        /// </summary>
        public virtual bool MemberWorkDelete(ref DBErrorObject errObj)
        {

            // Takes no input list; the converter's delete-work-all SQL is run directly, without
            // journal or lock, so this method has no finally block.
            SLC.Debug(72310011);

            init_Master1();


            bool ret = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertMemberWrite phc = new ConvertMemberWrite();
            phc.DBEngine = _db_engine;
            try
            {
                // A false result here leads to the system-error branch in the same way as a failed
                // conversion in the other writers.
                isJournalWrite = phc.ConvertDeleteWorkAllSQL(ref sqlList);



                if (isJournalWrite)
                {
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72310084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72310074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72310044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            SLC.Debug(72310021);

            return ret;
        }
        #endregion

        #region 機種情報

        /// <summary>
        /// 機種、ライセンス情報の登録
        /// </summary>
        public virtual bool LicenceWrite(int writeMode, List<LicenceObject> licObj, ref DBErrorObject errObj)
        {

            // Follows the MemberWrite pattern for LicenceObject lists, with the same mode table: 2
            // and 5 insert (flag false and true), 3 updates, 4 deletes, and other values are
            // rejected with a warning.
            SLC.Debug(72320011);
            init_Master1();

            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertLicenceWrite phc = new ConvertLicenceWrite();
            // The converter gets the same engine type as in the member writers.
            phc.DBEngine = _db_engine;
            try
            {

                switch (writeMode)
                {
                    case 2:
                        isJournalWrite = phc.ConvertInsertSQL(licObj, ref sqlList, false);
                        break;
                    case 3:
                        isJournalWrite = phc.ConvertUpdateSQL(licObj, ref sqlList);
                        break;
                    case 4:
                        isJournalWrite = phc.ConvertDeleteSQL(licObj, ref sqlList);
                        break;
                    case 5:
                        isJournalWrite = phc.ConvertInsertSQL(licObj, ref sqlList, true);
                        break;

                    default:
                        SLC.Warn(72320033);
                        isJournalWrite = false;
                        break;
                }

                if (isJournalWrite)
                {
                    if (!WriteDiffJounal(sqlList, ref isWaitOne, ref errObj))
                    {
                        // Logs the member and company codes of each licence entry when the journal
                        // write fails, before returning false.
                        for (int i = 0; i < licObj.Count; i++)
                            SLC.InfoFormat(72320052, writeMode, licObj[i].member_id_spAdd, licObj[i].company_cd_spAdd);

                        SLC.ErrorFormat(72320064, _dbType);
                        ret = false;
                        SLC.Debug(72320021);
                        return ret;
                    }

                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72320084);
                        ret = false;
                    }

                    
                }
                else
                {
                    SLC.Error(72320074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72320044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72320021);

            return ret;
        }

        /// <summary>
        /// 機種、ライセンス情報の登録（SQLログなし）
        /// </summary>
        public virtual bool LicenceWrite(string _dataSource, List<LicenceObject> licObj, ref DBErrorObject errObj)
        {

            // Inserts directly into the given data source, like the member overload: no master
            // setup, journal or lock, and the flag passed to ConvertInsertSQL is false.
            SLC.Debug(72320011);
            bool ret = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertLicenceWrite phc = new ConvertLicenceWrite();
            phc.DBEngine = _db_engine;

            try
            {
                isJournalWrite = phc.ConvertInsertSQL(licObj, ref sqlList, false);

                if (isJournalWrite)
                {
                    // As with the member overload, a database failure here leaves errObj unset.
                    if (DBWrite(sqlList, _dataSource))
                        ret = true;
                    else
                    {
                        SLC.Error(72320084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72320074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72320044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }

            SLC.Debug(72320021);

            return ret;
        }

        /// <summary>
        /// ユーザー操作による編集日時更新（トランザクションログなし）
        /// </summary>
        public virtual bool LicenceUserEditTimeUpdate(List<TDUtil.Object.LicencePKObject> licPkObj, DateTime user_editDateTime, ref DBErrorObject errObj)
        {

            // Takes the same journal-then-write path as MemberUserEditTimeUpdate, keyed by
            // LicencePKObject; a journal failure logs mode 3 for each key.
            SLC.Debug(72320091);
            init_Master1();


            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertLicenceWrite phc = new ConvertLicenceWrite();
            phc.DBEngine = _db_engine;
            try
            {
                isJournalWrite = phc.ConvertUserEditTimeUpdateSQL(licPkObj,user_editDateTime, ref sqlList);


                if (isJournalWrite)
                {
                    if (!WriteDiffJounal(sqlList, ref isWaitOne, ref errObj))
                    {
                        for (int i = 0; i < licPkObj.Count; i++)
                            SLC.InfoFormat(72320052, 3, licPkObj[i].member_id_spAdd, licPkObj[i].company_cd_spAdd);

                        SLC.ErrorFormat(72320064, _dbType);
                        ret = false;
                        SLC.Debug(72320021);
                        return ret;
                    }

                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72320084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72320074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72320044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72320101);
            return ret;
        }

        /// <summary>
        /// ワークに登録された機種、ライセンス情報を削除する
        /// </summary>
        public virtual bool LicenceWorkDelete(ref DBErrorObject errObj)
        {

            // Runs the licence delete-work-all SQL directly, without journal or lock, mirroring
            // MemberWorkDelete.
            SLC.Debug(72320011);

            init_Master1();

            bool ret = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertLicenceWrite phc = new ConvertLicenceWrite();
            phc.DBEngine = _db_engine;
            try
            {
                isJournalWrite = phc.ConvertDeleteWorkAllSQL(ref sqlList);


                if (isJournalWrite)
                {
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72320084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72320074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72320044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            SLC.Debug(72320021);

            return ret;
        }
        #endregion

        #region 送信先アドレス

        /// <summary>
        /// 送信先アドレス情報の登録
        /// </summary>
        public virtual bool SendMailAddressWrite(int writeMode, List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {

            SLC.Debug(72330011);
            // Prepares master 2 and delegates the rest; SendMailAddressGroupWrite differs only in
            // preparing master 1.
            init_Master2();

            return SendMailAddressWriteNoInitMaster(writeMode, mailObj, ref errObj);
        }

        /// <summary>
        /// 送信先アドレス情報の登録
        /// group側に登録するときこちら
        /// </summary>
        public virtual bool SendMailAddressGroupWrite(int writeMode, List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {

            SLC.Debug(72330011);
            // Same objects and same conversion as SendMailAddressWrite, but master 1 is prepared,
            // so the rows go to the group-side master.
            init_Master1();

            return SendMailAddressWriteNoInitMaster(writeMode, mailObj, ref errObj);
        }

        public virtual bool SendMailAddressWriteNoInitMaster(int writeMode, List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {

            // Does not prepare a master itself, so a caller must do that first, as the two
            // wrappers above do.
            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertSendMailAddressWrite phc = new ConvertSendMailAddressWrite();
            phc.DBEngine = _db_engine;
            try
            {

                // Only modes 2, 3 and 4 are handled here; mode 5 falls into the default branch and
                // is rejected like any unknown value.
                switch (writeMode)
                {
                    case 2:
                        isJournalWrite = phc.ConvertInsertSQL(mailObj, ref sqlList);
                        break;
                    case 3:
                        isJournalWrite = phc.ConvertUpdateSQL(mailObj, ref sqlList);
                        break;
                    case 4:
                        isJournalWrite = phc.ConvertDeleteSQL(mailObj, ref sqlList);
                        break;
                    default:
                        SLC.Warn(72330033);
                        isJournalWrite = false;
                        break;
                }

                if (isJournalWrite)
                {
                    if (!WriteDiffJounal(sqlList, ref isWaitOne, ref errObj))
                    {
                        // Logs cd_sw, ocm_cd_spAdd and monitor_idx for each entry when the journal
                        // write fails.
                        for (int i = 0; i < mailObj.Count; i++)
                            SLC.InfoFormat(72330062, writeMode, mailObj[i].cd_sw, mailObj[i].ocm_cd_spAdd, mailObj[i].monitor_idx);

                        SLC.ErrorFormat(72330054, _dbType);
                        ret = false;
                        SLC.Debug(72330021);
                        return ret;
                    }

                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72330084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72330074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72330044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72330021);

            return ret;
        }
        #endregion

        #region 受信先アドレス

        /// <summary>
        /// 受信先アドレス情報の登録
        /// </summary>
        public virtual bool RecMailAddressWrite(int writeMode, List<RecvMailAddressObject> mailObj, ref DBErrorObject errObj)
        {

            SLC.Debug(72340011);

            // Receive-address writes go to master 2 and perform the journal step inline rather
            // than through WriteDiffJounal, so _isSkipJournal can bypass both the journal and the
            // lock.
            init_Master2();


            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<string> sqlList = new List<string>();
            ConvertRecvMailAddressWrite phc = new ConvertRecvMailAddressWrite();
            phc.DBEngine = _db_engine;
            try
            {

                switch (writeMode)
                {
                    case 2:
                        isJournalWrite = phc.ConvertInsertSQL(mailObj, ref sqlList);
                        break;
                    case 3:
                        isJournalWrite = phc.ConvertUpdateSQL(mailObj, ref sqlList);
                        break;
                    case 4:
                        isJournalWrite = phc.ConvertDeleteSQL(mailObj, ref sqlList);
                        break;
                    default:
                        SLC.Warn(72340033);
                        isJournalWrite = false;
                        break;
                }

                if (isJournalWrite)
                {
                    // When _isSkipJournal is set, neither the mutex nor the journal is touched,
                    // and the SQL goes straight to DBWrite.
                    if (!_isSkipJournal)
                    {
                        RecDB.FileIO.Journal jnl = new RecDB.FileIO.Journal();

                        try
                        {
                            // ---フォルダロック---
                            isWaitOne = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                            // WaitOne timed out after DB_LOCK_WAIT_TIMEOUT; nothing has been
                            // written yet, so the monitor_idx of each entry is logged and false is
                            // returned with no mutex to release.
                            if (!isWaitOne)
                            {
                                isJournalWrite = false;
                                for (int i = 0; i < mailObj.Count; i++)
                                    SLC.InfoFormat(72340062, writeMode, mailObj[i].monitor_idx);

                                SLC.ErrorFormat(72340054, _dbType);
                                ret = false;
                                SLC.Debug(72340021);
                                return ret;
                            }
                        }
                        catch (System.Threading.AbandonedMutexException)
                        {
                            // An AbandonedMutexException still leaves the mutex owned by this
                            // thread, so the wait counts as successful and the finally block
                            // releases the mutex as usual.
                            isWaitOne = true;
                        }

                        // The SQL strings are written to the _journal_Diff journal under the tag
                        // "AlcRec" while the mutex is held; a failure returns false before the
                        // database is touched.
                        isJournalWrite = jnl.JournalWrite(_journal_Diff, "AlcRec", sqlList, ref errObj);
                        if (!isJournalWrite)
                        {
                            SLC.ErrorFormat(72340054, _dbType);
                            ret = false;
                            SLC.Debug(72340021);
                            return ret;
                        }
                    }
                    // Reached either after a successful journal write, with the mutex still held,
                    // or directly when the journal is skipped.
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72340084);
                        ret = false;
                    }
                 }
                else
                {
                    SLC.Error(72340074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                SLC.Error(72340044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72340021);

            return ret;
        }
        #endregion

        #region グループ
        /// <summary>
        /// マスター１に対するグループ情報の登録
        /// </summary>
        public virtual bool GroupWrite(int writeMode, List<GroupObject> grpObj, ref DBErrorObject errObj)
        {

            SLC.Debug(72311011);
            // Group writes use SQLCommandObject lists like SyncControlWrite, leave mode handling
            // to ConvertGroupWrite.ConvertSQL, and use the same inline lock and journal steps as
            // RecMailAddressWrite.
            init_Master1();


            bool ret = false;
            bool isWaitOne = false;
            bool isJournalWrite = false;
            List<SQLCommandObject> sqlList = new List<SQLCommandObject>();
            ConvertGroupWrite phc = new ConvertGroupWrite();
            phc.DBEngine = _db_engine;

            try
            {
                isJournalWrite = phc.ConvertSQL(writeMode, grpObj, ref sqlList);

                if (isJournalWrite)
                {
                    if (!_isSkipJournal)
                    {
                        RecDB.FileIO.Journal jnl = new RecDB.FileIO.Journal();

                        try
                        {
                            // ---フォルダロック---
                            isWaitOne = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                            if (!isWaitOne)
                            {
                                // The journal is not written, because the database write is
                                // skipped.
                                isJournalWrite = false;
                                for (int i = 0; i < grpObj.Count; i++)
                                    SLC.InfoFormat(72311062, writeMode, grpObj[i].group_cd_spAdd, grpObj[i].group_type.ToString());

                                SLC.ErrorFormat(72311062, _dbType);
                                ret = false;
                                SLC.Debug(72311021);
                                return ret;
                            }
                        }
                        catch (System.Threading.AbandonedMutexException)
                        {
                            // The mutex is treated as acquired, so the finally block releases it.
                            isWaitOne = true;
                        }

                        // The journal receives flattened SQL strings, while DBWrite below still
                        // receives the command objects.
                        isJournalWrite = jnl.JournalWrite(_journal_Diff, "AlcRec", ConvertGroupWrite.ToSQLList(sqlList), ref errObj);
                        if (!isJournalWrite)
                        {
                            SLC.ErrorFormat(72311062, _dbType);
                            ret = false;
                            SLC.Debug(72311021);
                            return ret;
                        }
                    }
                    // Runs with the mutex still held when the journal was written, or without it
                    // when _isSkipJournal is set.
                    if (DBWrite(sqlList, ref errObj))
                        ret = true;
                    else
                    {
                        SLC.Error(72311084);
                        ret = false;
                    }

                }
                else
                {
                    SLC.Error(72311074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                SLC.Error(72311044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isWaitOne)
                    _syncobj.ReleaseMutex();
            }
            SLC.Debug(72311021);

            return ret;
        }

        /// <summary>
        /// グループ情報の登録（SQLログなし）
        /// </summary>
        public virtual bool GroupWrite(string _dataSource, int writeMode, List<GroupObject> grpObject, ref DBErrorObject errObj)
        {

            // Writes directly to the data source: converts by writeMode but skips master setup,
            // journal and lock, and a DBWrite failure leaves errObj unset.
            bool ret = false;
            bool isJournalWrite = false;
            List<SQLCommandObject> sqlList = new List<SQLCommandObject>();
            ConvertGroupWrite phc = new ConvertGroupWrite();
            phc.DBEngine = _db_engine;
            try
            {

                isJournalWrite = phc.ConvertSQL(writeMode, grpObject, ref sqlList);


                if (isJournalWrite)
                {
                    if (DBWrite(sqlList, _dataSource))
                        ret = true;
                    else
                    {
                        SLC.Error(72311084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72311074);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                SLC.Error(72311044, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }


            return ret;
        }
        #endregion

        #region メンテナンス用メソッド

        /// <summary>
        /// マスター1のメンテナンス処理
        /// </summary>
        /// <param name="processType">１：フォルダ圧縮、２：歴データ削除、３：全削除</param>
        /// <param name="dbErr">エラー情報</param>
        public virtual bool Maintenance_Master1(int processType, ref DBErrorObject dbErr)
        {

            // Prepares master 1 and then runs the inherited Maintenance with processType
            // unchanged; the returned value is Maintenance's result.
            bool ret = false;
            init_Master1();
            ret = Maintenance(processType, ref dbErr);

            return ret;
        }

        /// <summary>
        /// マスター2のメンテナンス処理
        /// </summary>
        /// <param name="processType">１：フォルダ圧縮、２：歴データ削除、３：全削除</param>
        /// <param name="dbErr">エラー情報</param>
        public virtual bool Maintenance_Master2(int processType, ref DBErrorObject dbErr)
        {

            bool ret = false;
            // Same as Maintenance_Master1, but master 2 is prepared first.
            init_Master2();
            ret = Maintenance(processType, ref dbErr);

            return ret;
        }

        #endregion

        #endregion


    }
}
