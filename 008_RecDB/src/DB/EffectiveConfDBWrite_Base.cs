/*
 * Writes a list of EffectiveConfObject records to the database. The converter turns the list into
 * insert or update SQL. Unless journaling is skipped, the statements are journalled while the
 * shared mutex is held. DBWrite then executes them. The converter's engine is copied from
 * _db_engine after init_Data1, so init_Data1 must run first. Failure at any step returns false,
 * and conversion failures and exceptions also fill errObj with the system error.
 */
using System;
using System.Collections.Generic;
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
    /// 適正給与テーブル書込みクラス
    /// </summary>
    public class EffectiveConfDBWrite_Base : DBControl
    {
        /// <summary>
        /// 適正給与テーブル書込みクラス
        /// </summary>
        protected ConvertEffectiveConfWrite _converter = new ConvertEffectiveConfWrite();

        /// <summary>
        /// DB書込み
        /// </summary>
        /// <param name="writeMode"></param>
        /// <param name="effconfList"></param>
        /// <param name="errObj"></param>
        /// <returns></returns>
        public virtual bool EffectiveConfWrite(int writeMode, List<EffectiveConfObject> effconfList, ref DBErrorObject errObj)
        {
            //IN:writeMode = 書込モード(insert / update)

            SLC.Debug(72810011);
            // Runs before _db_engine is copied into the converter, so the converter sees the state
            // init_Data1 leaves.
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool retResult = false;
            bool convertSQL = false;
            // _lock records whether this call owns the mutex; finally releases it only when it is
            // true, so a failed wait never releases a mutex that was not acquired.
            bool _lock = false;
            List<string> SQLStatement = new List<string>();

            try
            {
                // Only modes 2 (insert) and 3 (update) are accepted; any other value logs a
                // warning and ends in the conversion-failure branch below.
                switch (writeMode)
                {
                    case 2:
                        convertSQL = _converter.ConvertInsertSQL(effconfList, ref SQLStatement);
                        break;
                    case 3:
                        convertSQL = _converter.ConvertUpdateSQL(effconfList, ref SQLStatement);
                        break;
                    default:
                        SLC.Warn(72810033);
                        convertSQL = false;
                        break;
                }

                if (convertSQL)
                {
                    Journal _jnl = new Journal();
                    // When journaling is skipped, no mutex is taken and the statements go straight
                    // to DBWrite.
                    if (!_isSkipJournal)
                    {
                        try
                        {
                            // Waits up to DB_LOCK_WAIT_TIMEOUT; on timeout the early return below
                            // still passes through finally, which does nothing because _lock is
                            // false.
                            _lock = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                            if (!_lock)
                            {
                                //ファイルロック取得失敗
                                // Indexes effconfList[0], so an empty list reaching this point
                                // throws and is caught as a system error.
                                SLC.InfoFormat(72810062, writeMode, effconfList[0].system_date);

                                SLC.ErrorFormat(72810054, _dbType);
                                retResult = false;
                                SLC.Debug(72810021);
                                return retResult;
                            }
                        }
                        catch (AbandonedMutexException)
                        {
                            // An AbandonedMutexException means the wait still acquired the mutex
                            // left by a thread that exited without releasing it, so it is marked
                            // owned and released in finally.
                            _lock = true;
                        }

                        // DBWrite runs only if journaling succeeded.
                        convertSQL = _jnl.JournalWrite(_journal_Diff, "AlcRec", SQLStatement, ref errObj);   // ジャーナル書込み
                        if (!convertSQL)
                        {
                            SLC.ErrorFormat(72810054, _dbType);
                            retResult = false;
                            SLC.Debug(72810021);
                            return retResult;
                        }
                    }

                    // Unlike the conversion-failure branch, a DBWrite failure does not call
                    // SetSystemErrObj, so errObj stays as DBWrite left it.
                    if (DBWrite(SQLStatement, ref errObj))     // DB書込み 
                    {
                        retResult = true;
                    }
                    else
                    {
                        SLC.Error(72810084);
                        retResult = false;
                    }
                }
                else
                {
                    SLC.Error(72810074);
                    SetSystemErrObj(ref errObj);
                    retResult = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72810044, ex);
                SetSystemErrObj(ref errObj);
                retResult = false;
            }
            finally
            {
                // Runs on every exit path, including the early returns inside try, so an owned
                // mutex is released exactly once.
                if (_lock)
                {
                    _syncobj.ReleaseMutex();
                }
            }
            SLC.Debug(72810021);
            return retResult;
        }
    }
}
