/*
 * Reads master-database records (members, licences, mail senders and receivers, groups and
 * sync-control timestamps) through the helpers inherited from DBControl, handing results back
 * through ref parameters and returning a success flag. Every public method first runs init_Master1
 * or init_Master2, and only then makes any base call. Each read then follows the same path: a
 * per-entity Convert*Read helper builds the SQL from the select object, the shared _syncobj mutex
 * is taken with the DB_LOCK_WAIT_TIMEOUT wait, DBRead or DBCount runs, and the converter turns the
 * resulting DataTable back into objects. The mutex is released in finally only when lockFlag shows
 * it is owned, so every method here is serialised on that one mutex.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;

using RecCore;
using RecCore.Object;
using RecDB.Object;

using System.Windows.Forms;


namespace RecDB.DB
{
    /**
     * マスタ系データベース参照
     */
    public class MasterDBRead_Base : DBControl
    {
        #region データベース存在確認

        /// <summary>
        /// DBバージョンの取得
        /// </summary>
        /// <param name="version">DBバージョン</param>
        /// <returns>成否</returns>
        public virtual bool GetDBVersion_Master1(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            // The result is whatever base.GetDBVersion reports, and version is written by that
            // base call through the ref parameter; unlike the read methods below, no mutex is
            // taken here.
            bool ret = false;

            // Must run before the base call; GetDBVersion_Master2 is identical except that it
            // calls init_Master2, so the same base call is made after a different initialisation.
            this.init_Master1();

            ret = base.GetDBVersion(dbMode, ref version, ref dbErr);

            return ret;
        }

        public virtual bool GetDBVersion_Master2(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            bool ret = false;

            this.init_Master2();

            ret = base.GetDBVersion(dbMode, ref version, ref dbErr);

            return ret;
        }

        #endregion


        #region 会員

        /**
         * 会員情報検索
         */
        public virtual bool MemberRead(MemberSelectObject selectObj, ref List<MemberObject> memObj, ref DBErrorObject errObj)
        {
            // Logs entry, builds a row query for selectObj, reads it under the mutex and fills
            // memObj; returns false on SQL build failure, lock timeout, read failure, conversion
            // failure or any exception.
            SLC.Debug(72210011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            // A fresh converter is made per call and gets the engine value before ConvertSelectSQL
            // builds anything, so no converter state is shared between calls.
            ConvertMemberRead conv = new ConvertMemberRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = string.Empty;

            DataTable memTable = null;

            try
            {
                // The false argument is what the list reads pass; MemberCount passes true for the
                // same selectObj type, so one converter produces both the row query and the count
                // query. If building fails, no lock has been taken yet.
                if (conv.ConvertSelectSQL(selectObj, false, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        // Waits on the mutex shared by all methods in this class, with exitContext
                        // false; WaitOne returns false if DB_LOCK_WAIT_TIMEOUT passes without
                        // ownership.
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72210044, _dbType);
                            // On a lock timeout errObj is not touched here, so callers see only
                            // the false return and whatever errObj already held.
                            ret = false;
                            SLC.Debug(72210021);
                            // Returning inside the try still runs the finally block, but lockFlag
                            // is false there, so no release is attempted on a mutex this thread
                            // does not own.
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // Reached with lockFlag true either after a normal WaitOne or after an
                    // AbandonedMutexException, in which case .NET has still given ownership to
                    // this thread, so the finally block must release it in both cases.
                    if (DBRead(sql, ref memTable, ref errObj))
                    {
                        // Only after a successful read is the table turned into the member list;
                        // memObj is filled through the ref parameter by the converter.
                        if (conv.DataTable2Object(memTable, ref memObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            // A read that succeeded but could not be converted is reported as a
                            // system error, overwriting errObj.
                            SLC.Error(72210074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        // A failed DBRead does not call SetSystemErrObj, so errObj keeps whatever
                        // DBRead set through its own ref parameter.
                        SLC.Error(72210064);
                        ret = false;
                    }
                }
                else
                {
                    // SQL generation failed before any database access, so the error is marked as
                    // a system error and no lock is held.
                    SLC.Error(72210054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the converter, the read or the lock wait (other than an
                // abandoned mutex) lands here; the finally block still releases the mutex when it
                // was acquired.
                SLC.Error(72210034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                // Releasing is tied to lockFlag because ReleaseMutex throws when the calling
                // thread does not own the mutex.
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72210021);
            return ret;
        }

        /**
         * 会員の存在複数確認
         */
        public virtual bool MemberCount(int dbMode, MemberSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // Same flow as MemberRead, but asks ConvertSelectSQL for the count form and writes the
            // number of matching rows into count instead of reading rows.
            SLC.Debug(72220011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            ConvertMemberRead conv = new ConvertMemberRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = string.Empty;

            try
            {
                // true selects the count form of the query, as opposed to the row query MemberRead
                // builds with false.
                if (conv.ConvertSelectSQL(selectObj, true, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72220044, _dbType);
                            ret = false;
                            SLC.Debug(72220021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // Calls base.DBCount explicitly, so a subclass override of DBCount is bypassed
                    // here, whereas the other count methods call DBCount virtually; dbMode is
                    // passed straight through.
                    if (base.DBCount(dbMode, sql, ref count, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72220064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72220054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72220034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72220021);
            return ret;
        }

        /**
         * 会員の最終更新日時取得
         */
        public virtual bool MemberGetLatestUserEdit(MemberSelectObject selectObj, ref DateTime userEditDateTime, ref DBErrorObject errObj)
        {
            // Follows the MemberRead flow with the same log codes, but uses the ConvertSelectSQL
            // overload without the count flag and converts the result into a single DateTime
            // rather than a list.
            SLC.Debug(72210011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            ConvertMemberRead conv = new ConvertMemberRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = string.Empty;

            DataTable memTable = null;

            try
            {
                // This two-argument overload builds the query whose result DataTable2Object turns
                // into userEditDateTime below.
                if (conv.ConvertSelectSQL(selectObj, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72210044, _dbType);
                            ret = false;
                            SLC.Debug(72210021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    if (DBRead(sql, ref memTable, ref errObj))
                    {
                        // The DateTime overload of DataTable2Object writes userEditDateTime
                        // through the ref parameter; the caller's value is only changed by what
                        // that converter does.
                        if (conv.DataTable2Object(memTable, ref userEditDateTime))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72210074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72210064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72210054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72210034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72210021);
            return ret;
        }
        #endregion

        #region ライセンス
        /**
         * ライセンス情報情報取得
         */
        public virtual bool LicenceRead(LicenceSelectObject selectObj, ref List<LicenceObject> licObj, ref DBErrorObject errObj)
        {
            // Licence list read under the mutex, following the same steps and failure handling as
            // MemberRead, with its own log codes and ConvertLicenceRead for both SQL building and
            // conversion.
            SLC.Debug(72230011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            ConvertLicenceRead conv = new ConvertLicenceRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            DataTable locTable = null;

            try
            {
                // false selects the row query; LicenceCount passes true for the count form.
                if (conv.ConvertSelectSQL(selectObj, false, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72230044, _dbType);
                            ret = false;
                            SLC.Debug(72230021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // On failure errObj is left as DBRead set it; only the SQL and conversion
                    // failures below and above replace it with a system error.
                    if (DBRead(sql, ref locTable, ref errObj))
                    {
                        if (conv.DataTable2Object(locTable, ref licObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72230074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72230064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72230054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72230034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72230021);
            return ret;
        }

        /**
         * ライセンス件数取得
         */
        public virtual bool LicenceCount(int dbMode, LicenceSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // Counts licences matching selectObj under the mutex; dbMode is passed through to
            // DBCount unchanged and count is written by that call.
            SLC.Debug(72240011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            ConvertLicenceRead conv = new ConvertLicenceRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            try
            {
                if (conv.ConvertSelectSQL(selectObj, true, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72240044, _dbType);
                            ret = false;
                            SLC.Debug(72240021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // Calls DBCount virtually, so an override in a subclass is used here, unlike
                    // in MemberCount.
                    if (DBCount(dbMode, sql, ref count, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72240064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72240054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72240034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72240021);
            return ret;
        }

        /**
         * ライセンスの最終更新日時取得
         */
        public virtual bool LicenseGetLatestUserEdit(LicenceSelectObject selectObj, ref DateTime userEditDateTime, ref DBErrorObject errObj)
        {
            // Same steps as MemberGetLatestUserEdit but with ConvertLicenceRead, returning a
            // single DateTime through userEditDateTime and using the LicenceRead log codes.
            SLC.Debug(72230011);
            this.init_Master1();
            bool ret = false;
            bool lockFlag = false;

            ConvertLicenceRead conv = new ConvertLicenceRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = string.Empty;

            DataTable locTable = null;

            try
            {
                // The overload without the count flag builds the query whose result is turned into
                // userEditDateTime.
                if (conv.ConvertSelectSQL(selectObj, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72230044, _dbType);
                            ret = false;
                            SLC.Debug(72230021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    if (DBRead(sql, ref locTable, ref errObj))
                    {
                        if (conv.DataTable2Object(locTable, ref userEditDateTime))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72230074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72230064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72230054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72230034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72230021);
            return ret;
        }
        #endregion

        #region メール送信者

        /**
         * メール送信者情報検索
         */
        public virtual bool SendMailAddressGroupRead(SendMailAddressSelectObject selectObj, ref List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {
            // The Group variant initialises with init_Master1, while SendMailAddressRead uses
            // init_Master2; both then share the same query and conversion code.
            SLC.Debug(72250011);
            this.init_Master1();
            return SendMailAddressReadNoInitMaster(selectObj, ref mailObj, ref errObj);
        }

        /**
         * メール送信者情報検索
         */
        public virtual bool SendMailAddressRead(SendMailAddressSelectObject selectObj, ref List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {
            // Identical to SendMailAddressGroupRead except for calling init_Master2, so which
            // initialisation runs is the only difference between the two.
            SLC.Debug(72250011);
            this.init_Master2();
            return SendMailAddressReadNoInitMaster(selectObj, ref mailObj, ref errObj);
        }

        /// <summary>
        /// Does no initialisation of its own, so it relies on the caller having run init_Master1 or
        /// init_Master2 first; calling it directly skips that step.
        /// </summary>
        protected virtual bool SendMailAddressReadNoInitMaster(SendMailAddressSelectObject selectObj, ref List<SendMailAddressObject> mailObj, ref DBErrorObject errObj)
        {
            bool ret = false;
            bool lockFlag = false;

            ConvertSendMailAddressRead conv = new ConvertSendMailAddressRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            DataTable locTable = null;

            try
            {
                // The row query is built here with false; SendMailAddressCountNoInitMaster builds
                // the count form of the same selectObj with true.
                if (conv.ConvertSelectSQL(selectObj, false, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        // The lock is taken after the caller's init call, so initialisation itself
                        // runs outside the mutex.
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72250044, _dbType);
                            ret = false;
                            SLC.Debug(72250021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    if (DBRead(sql, ref locTable, ref errObj))
                    {
                        // mailObj is filled through the ref parameter only when the read
                        // succeeded.
                        if (conv.DataTable2Object(locTable, ref mailObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72250074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72250064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72250054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building, reading or converting are logged and turned into a
                // system error; the finally block releases the mutex only if it was acquired.
                SLC.Error(72250034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72250021);
            return ret;
        }

        /**
         * メール送信者件数取得
         */
        public virtual bool SendMailAddressCount(int dbMode, SendMailAddressSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // The plain count uses init_Master2 and SendMailAddressGroupCount uses init_Master1,
            // mirroring the two read methods above.
            SLC.Debug(72260011);
            this.init_Master2();
            return SendMailAddressCountNoInitMaster(dbMode, selectObj, ref count, ref errObj);
        }

        /**
         * メール送信者件数取得
         */
        public virtual bool SendMailAddressGroupCount(int dbMode, SendMailAddressSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // Same count query as SendMailAddressCount, differing only in running init_Master1
            // beforehand.
            SLC.Debug(72260011);
            this.init_Master1();
            return SendMailAddressCountNoInitMaster(dbMode, selectObj, ref count, ref errObj);
        }

        /// <summary>
        /// Like SendMailAddressReadNoInitMaster, this expects the caller to have run the init step;
        /// it builds the count query, takes the mutex and writes the result into count.
        /// </summary>
        protected virtual bool SendMailAddressCountNoInitMaster(int dbMode, SendMailAddressSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            bool ret = false;
            bool lockFlag = false;

            ConvertSendMailAddressRead conv = new ConvertSendMailAddressRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            try
            {
                if (conv.ConvertSelectSQL(selectObj, true, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72260044, _dbType);
                            ret = false;
                            SLC.Debug(72260021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // A DBCount failure leaves errObj as DBCount set it, while SQL build failures
                    // and exceptions overwrite it with a system error.
                    if (DBCount(dbMode, sql, ref count, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72260064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72260054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72260034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72260021);
            return ret;
        }
        #endregion

        #region メール受信者
        /**
         * メール受信者情報検索
         */
        public virtual bool RecvMailAddressRead(RecvMailAddressSelectObject selectObj, ref List<RecvMailAddressObject> mailObj, ref DBErrorObject errObj)
        {
            // Receiver list read under the mutex, using init_Master2 as SendMailAddressRead does,
            // and following the same failure handling as the other list reads.
            SLC.Debug(72270011);
            this.init_Master2();

            bool ret = false;
            bool lockFlag = false;

            ConvertRecvMailAddressRead conv = new ConvertRecvMailAddressRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            DataTable locTable = null;

            try
            {
                // false requests the row query; RecvMailAddressCount passes true for the count
                // form.
                if (conv.ConvertSelectSQL(selectObj, false, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72270044, _dbType);
                            ret = false;
                            SLC.Debug(72270021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    // Conversion runs only after a successful read and fills mailObj through the
                    // ref parameter.
                    if (DBRead(sql, ref locTable, ref errObj))
                    {
                        if (conv.DataTable2Object(locTable, ref mailObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72270074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72270064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72270054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72270034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72270021);
            return ret;
        }

        /**
         * メール受信者件数取得
         */
        public virtual bool RecvMailAddressCount(int dbMode, RecvMailAddressSelectObject selectObj, ref int count, ref DBErrorObject errObj)
        {
            // Counts receivers matching selectObj under the mutex after init_Master2; count is
            // written by DBCount and dbMode is passed through unchanged.
            SLC.Debug(72280011);
            this.init_Master2();

            bool ret = false;
            bool lockFlag = false;

            ConvertRecvMailAddressRead conv = new ConvertRecvMailAddressRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            try
            {
                // true selects the count form of the receiver query.
                if (conv.ConvertSelectSQL(selectObj, true, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72280044, _dbType);
                            ret = false;
                            SLC.Debug(72280021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    if (DBCount(dbMode, sql, ref count, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72280064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72280054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72280034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72280021);
            return ret;
        }
        #endregion

        #region グループ
        /**
         * グループ情報情報取得
         */
        public virtual bool GroupRead(GroupSelectObject selectObj, ref List<GroupObject> grpObj, ref DBErrorObject errObj)
        {
            // Group list read with init_Master1, following the same SQL-build, lock, read and
            // convert order as the other list reads, with its own log codes.
            SLC.Debug(72211011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            ConvertGroupRead conv = new ConvertGroupRead();
            conv.DBEngine = _db_engine;

            // SQL文を作成する
            string sql = "";

            DataTable grpTable = null;

            try
            {
                // false requests the row query; no group count method exists in this class.
                if (conv.ConvertSelectSQL(selectObj, false, ref sql))
                {
                    // DB読込: ロック開始
                    try
                    {
                        lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロック取得チェック
                        if (!lockFlag)
                        {
                            // ロック取得エラーなら、エラーで返す
                            SLC.ErrorFormat(72211044, _dbType);
                            ret = false;
                            SLC.Debug(72211021);
                            return ret;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                        lockFlag = true;
                    }

                    if (DBRead(sql, ref grpTable, ref errObj))
                    {
                        // grpObj is filled only after a successful read; a conversion failure is
                        // reported as a system error.
                        if (conv.DataTable2Object(grpTable, ref grpObj))
                        {
                            ret = true;
                        }
                        else
                        {
                            SLC.Error(72211074);
                            this.SetSystemErrObj(ref errObj);
                            ret = false;
                        }
                    }
                    else
                    {
                        SLC.Error(72211064);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72211054);
                    this.SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72211034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            SLC.Debug(72211021);
            return ret;
        }
        #endregion

        #region マスタ更新情報取得
        /**
         * マスタ最終更新日時取得
         */
        public virtual bool SyncControlLastDate(Dictionary<short, SyncControlObject> dicSyncTime, ref DBErrorObject errObj)
        {
            // Reads every row of T_SyncControl under the mutex and hands them to
            // ConvertSyncControlRead, which fills dicSyncTime; unlike the other reads there is no
            // select object and no SQL building step.
            SLC.Debug(72217011);
            this.init_Master1();

            bool ret = false;
            bool lockFlag = false;

            // DBEngine is not assigned here because no SQL is generated; the query text below is
            // fixed.
            ConvertSyncControlRead conv = new ConvertSyncControlRead();

            DataTable dtbl = null;

            // The try covers the lock wait itself, since there is no preceding SQL build that
            // could fail first.
            try {
                // DB読込: ロック開始
                try
                {
                    lockFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    // ロック取得チェック
                    if (!lockFlag)
                    {
                        // ロック取得エラーなら、エラーで返す
                        SLC.ErrorFormat(72217044, _dbType);
                        ret = false;
                        SLC.Debug(72210021);
                        return ret;
                    }
                }
                catch (AbandonedMutexException)
                {
                    // Mutexが破棄された場合は、一旦、ロック済みのつもり・・・
                    lockFlag = true;
                }

                // DBからデータを取得
                if (DBRead("SELECT last_update, master_type, created, modified FROM T_SyncControl ",
                                    ref dtbl, ref errObj))
                {
                    // dicSyncTime is a by-value parameter, so the caller sees only changes made to
                    // the dictionary object itself, not a replacement assigned inside
                    // GetLastUpdate.
                    if (conv.GetLastUpdate(dtbl, ref dicSyncTime))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72217074);
                        this.SetSystemErrObj(ref errObj);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72217064);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72217034, ex);
                this.SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                // 排他制御解除
                if (lockFlag) _syncobj.ReleaseMutex();
            }

            // Reached on every path except a lock timeout, which returns early after its own debug
            // log.
            SLC.Debug(72217021);
            return ret;
        }
        #endregion
    }
}
