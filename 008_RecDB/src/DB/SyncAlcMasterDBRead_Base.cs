/*
 * Reads member, licence, group and send-mail-address records, and the database version, from the
 * synchronisation Access database. Each read first calls init_Sync, which builds the database path
 * from the folder and the syncType set beforehand and binds the shared named mutex. A converter
 * then builds the SELECT from the selection object, and the read waits up to DB_LOCK_WAIT_TIMEOUT
 * for the mutex. The query runs through DBExecute and its rows are converted back into objects.
 * Reads return 1 when rows are found, 0 when there are none and -2 on any failure, and they
 * release the mutex only when it was acquired.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VeltaRel;
using VeltaRel.FileIO;
using TDUtil.DB;
using RecCore;
using RecCore.Common;
using RecCore.Global;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
    public class SyncAlcMasterDBRead_Base : SyncDBControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataFolder">マスタファイルフォルダパス</param>
        public SyncAlcMasterDBRead_Base( string dataFolder )
            : base( dataFolder )
        {

        }


        #region 同期機能用——----------------------------------------------------------------------------------

        #region バージョン取得

        /// <summary>
        /// 名前　：バージョン取得
        /// 機能　：マスタバージョン取得
        /// 値　　：取得成功：True、取得失敗：False
        /// </summary>
        /// <param name="dbMode">取得DB対象</param>
        /// <param name="version">データベース取得結果</param>
        /// <param name="dbErr">取得失敗時のメッセージ格納場所</param>
        /// <returns></returns>
        public virtual bool GetDBVersion_Sync( int dbMode, ref int version, ref DBErrorObject dbErr )
        {
            var rtn = false;
            // init_Sync must run first: it sets _dataSource_SyncCloud, _syncobj and _dbType, and
            // GetDBVersion reads all three.
            init_Sync();

            // dbMode 1 is the only mode SetDataSource turns into a path. Any other value makes
            // GetDBVersion fail without touching the database.
            rtn = GetDBVersion( dbMode, ref version, ref dbErr);

            return rtn;
        }
        #endregion

        #region 測定者
        /// <summary>
        /// 名前　：測定者マスタ 同期マスタ 条件取得
        /// 機能　：条件に合致する測定者マスタデータを取得
        /// 戻り値：成功：1 　データなし：0   失敗：-2
        /// </summary>
        /// <param name="selectObj">取得条件格納データ</param>
        /// <param name="memObjs">測定者マスタで取得するリスト</param>
        /// <returns></returns>
        public virtual short SyncMemberRead( MemberSelectObject selectObj, ref List<MemberObject> memObjs )
        {
            // The path is rebuilt on every call from the current folder and syncType, so syncType
            // must be set on the instance before calling. A syncType other than 0 or 1 gives an
            // empty path, DBExecute then returns false, and the read ends in -2.
            init_Sync();
            // 0 is both the starting value and the "no rows" result.
            var ans = (short)0;
            var waitOkFlg = false;

            var convert = new ConvertMemberRead();

            var sSQL = string.Empty;
            // Stays null when DBExecute fails. It is only read after DBExecute reports success.
            DataTable dtTbl = null;

            try
            {
                // SQL作成
                convert.ConvertSelectSQL(selectObj, false, ref sSQL);

                // 測定者取得
                try
                {
                    // Waits at most 5000 ms. The mutex is named, so every instance and any process
                    // opening the same name contend for it. The SQL is already built at this
                    // point, so only execution and row conversion happen while the lock is held.
                    waitOkFlg = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (waitOkFlg == false)
                    {
                        SLC.ErrorFormat(84401014, _dbType);
                        // The finally block still runs on this early return. It does not release
                        // anything, because waitOkFlg is false.
                        return -2;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // When WaitOne throws for an abandoned mutex, this thread has still taken
                    // ownership. The wait is therefore treated as successful, and the mutex is
                    // released in finally like a normal one.
                    waitOkFlg = true;
                }

                // A missing database file makes DBExecute log a warning and return false rather
                // than throw.
                if (DBExecute(_dataSource_SyncCloud, sSQL, ref dtTbl))
                {
                    // Zero rows is not an error. ans becomes 0 and memObjs is left exactly as the
                    // caller passed it.
                    if (dtTbl.Rows.Count > 0)
                    {
                        //データを変換
                        if (convert.DataTable2Object(dtTbl, ref memObjs))
                        {
                            ans = 1;
                        }
                        else
                        {
                            SLC.Error( 84401034 );
                            // Rows the converter rejects count as -2, the same as a query error,
                            // but are logged under their own code.
                            ans = -2;
                        }
                    }
                    else
                    {
                        ans = 0;
                    }

                }
                else
                {
                    SLC.Error( 84401024 );
                    ans = -2;
                }
            }
            catch (Exception e)
            {
                // An exception from building the SQL, running the query or converting rows ends
                // here as -2. The mutex is still released below if it was taken.
                SLC.Error( 84401044, e );
                ans = -2;
            }
            finally
            {
                if( waitOkFlg )
                {
                    // Only a mutex owned by this call may be released. ReleaseMutex on a mutex the
                    // thread does not own throws.
                    _syncobj.ReleaseMutex();
                }
            }

            return ans;
        }
        #endregion // end.測定者

        #region 免許証
        /// <summary>
        /// 名前　：免許証マスタ 同期マスタ 取得
        /// 機能　：条件に合致する免許証マスタデータを取得
        /// 戻り値：成功：1 　データなし：0   失敗：-2
        /// </summary>
        /// <param name="selectObj">取得条件格納データ</param>
        /// <param name="licObjs">免許証マスタで取得するリスト</param>
        /// <returns></returns>
        public virtual short SyncLicenceRead( LicenceSelectObject selectObj, ref List<LicenceObject> licObjs )
        {
            // The licence read follows the same order as the member read: init_Sync, SQL, lock,
            // query, then conversion.
            init_Sync();
            var ans = (short)0;
            var waitOkFlg = false;

            var convert = new ConvertLicenceRead();

            var sSQL = string.Empty;
            DataTable dtTbl = null;

            try
            {
                // SQL作成
                convert.ConvertSelectSQL(selectObj, false, ref sSQL);

                // 免許証取得
                try
                {
                    // On timeout the licence query never runs, and the call returns -2 after
                    // logging with _dbType.
                    waitOkFlg = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (waitOkFlg == false)
                    {
                        SLC.ErrorFormat(84402014, _dbType);
                        return -2;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // Treated as an acquired lock, like a normal successful wait.
                    waitOkFlg = true;
                }

                if (DBExecute(_dataSource_SyncCloud, sSQL, ref dtTbl))
                {
                    if (dtTbl.Rows.Count > 0)
                    {
                        //データを変換
                        if (convert.DataTable2Object(dtTbl, ref licObjs))
                        {
                            ans = 1;
                        }
                        else
                        {
                            SLC.Error( 84402034 );
                            ans = -2;
                        }
                    }
                    else
                    {
                        // licObjs is not cleared when nothing matches, so a caller reusing a list
                        // keeps its earlier contents.
                        ans = 0;
                    }
                }
                else
                {
                    SLC.Error( 84402024 );
                    ans = -2;
                }
            }
            catch (Exception e)
            {
                SLC.Error( 84402044, e );
                // Any exception maps to -2 after logging, and the finally block still releases a
                // held mutex.
                ans = -2;
            }
            finally
            {
                if( waitOkFlg )
                {
                    _syncobj.ReleaseMutex();
                }
            }

            return ans;
        }
        #endregion // end.免許証

        #region グループ
        /// <summary>
        /// 名前　：グループマスタ 同期マスタ取得
        /// 機能　：条件に合致するグループマスタデータを取得
        /// 戻り値：成功：1 　データなし：0   失敗：-2
        /// </summary>
        /// <param name="selectObj">取得条件格納データ</param>
        /// <param name="grpObj">グループマスタで取得するリスト</param>
        /// <returns></returns>
        public virtual short SyncGroupRead( GroupSelectObject selectObj, ref List<GroupObject> grpObj )
        {
            // The group read uses ConvertGroupRead for both the SELECT and the row conversion,
            // with the same 1 / 0 / -2 results.
            init_Sync();
            var ans = (short)0;
            var waitOkFlg = false;

            var convert = new ConvertGroupRead();

            var sSQL = string.Empty;
            DataTable dtTbl = null;

            try
            {
                // SQL作成
                convert.ConvertSelectSQL(selectObj, false, ref sSQL);

                // グループ取得
                try
                {
                    // The same shared mutex and timeout as the other reads, so a group read waits
                    // while any other read holds the lock.
                    waitOkFlg = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (waitOkFlg == false)
                    {
                        SLC.ErrorFormat(84403014, _dbType);
                        return -2;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    waitOkFlg = true;
                }

                if (DBExecute(_dataSource_SyncCloud, sSQL, ref dtTbl))
                {
                    if (dtTbl.Rows.Count > 0)
                    {
                        //データを変換
                        if (convert.DataTable2Object(dtTbl, ref grpObj))
                        {
                            ans = 1;
                        }
                        else
                        {
                            SLC.Error( 84403034 );
                            ans = -2;
                        }
                    }
                    else
                    {
                        // grpObj is left untouched when the table returns no rows.
                        ans = 0;
                    }
                }
                else
                {
                    SLC.Error( 84403024 );
                    ans = -2;
                }
            }
            catch (Exception e)
            {
                SLC.Error( 84403044, e );
                ans = -2;
            }
            finally
            {
                if( waitOkFlg )
                {
                    _syncobj.ReleaseMutex();
                }
            }

            return ans;
        }
        #endregion // end. グループ

        #region 送信先アドレス
        /// <summary>
        /// 名前　：送信先アドレスマスタ 同期マスタ 取得
        /// 機能　：条件に合致する送信先アドレスマスタデータを取得
        /// 戻り値：成功：1 　データなし：0   失敗：-2
        /// </summary>
        /// <param name="selectObj">取得条件格納データ</param>
        /// <param name="smlObj">送信先アドレスマスタで取得するリスト</param>
        /// <returns></returns>
        public virtual short SyncSmailRead( SendMailAddressSelectObject selectObj, ref List<SendMailAddressObject> smlObj )
        {
            // The send-mail-address read needs the same prior syncType setting, because init_Sync
            // builds its path.
            init_Sync();
            var ans = (short)0;
            var waitOkFlg = false;

            var convert = new ConvertSendMailAddressRead();

            var sSQL = string.Empty;
            DataTable dtTbl = null;

            try
            {
                // SQL作成
                convert.ConvertSelectSQL(selectObj, false, ref sSQL);

                // 送信先アドレス取得
                try
                {
                    // If the lock cannot be taken within the timeout, the call returns -2 without
                    // querying.
                    waitOkFlg = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (waitOkFlg == false)
                    {
                        SLC.ErrorFormat(84404014, _dbType);
                        return -2;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    waitOkFlg = true;
                }

                if (DBExecute(_dataSource_SyncCloud, sSQL, ref dtTbl))
                {
                    if (dtTbl.Rows.Count > 0)
                    {
                        //データを変換
                        if (convert.DataTable2Object(dtTbl, ref smlObj))
                        {
                            ans = 1;
                        }
                        else
                        {
                            SLC.Error( 84404034 );
                            ans = -2;
                        }
                    }
                    else
                    {
                        // The no-rows result leaves smlObj as passed.
                        ans = 0;
                    }

                }
                else
                {
                    SLC.Error( 84404024 );
                    ans = -2;
                }
            }
            catch (Exception e)
            {
                SLC.Error( 84404044, e );
                ans = -2;
            }
            finally
            {
                if( waitOkFlg )
                {
                    // Released only when waitOkFlg shows this call owns the mutex.
                    _syncobj.ReleaseMutex();
                }
            }

            return ans;
        }
        #endregion // end.　送信先アドレス
        #endregion // end.--------------
    }
}
