/*
 * Writes blood measurement results to the DB on top of DBControl. The writeMode BldMeasureWrite
 * picks insert, update or delete SQL through _converter. Unless _isSkipJournal is set, it then
 * takes the _syncobj mutex and records the statements in a journal file before DBWrite runs them,
 * releasing the mutex in finally. The data-source BldMeasureWrite overload and
 * RecoveryBldMeasureWrite build insert SQL and write straight to the given DB, with no lock or
 * journal. Maintenance_Data1 queues the converter's historic SQL in _lisOldDataDel and then calls
 * Maintenance.
 */
using System;
using System.Collections.Generic;
using RecCore.Object;
using RecDB.Object;
using RecDB.FileIO;

namespace RecDB.DB
{
    /// <summary>血液測定結果のDB書き込みベース</summary>
    public class BldMeasureDBWrite_Base : DBControl
    {
        #region # データベース書き込み
        #region BldMeasureWrite Insert,Update,Delete #####################################################
        /// <summary>トランザクションDBに血液測定結果を書き込む</summary>
        /// <param name="writeMode">書き込みMode（2：記録、3：未来採収№変更、4：消去）</param>
        /// <param name="bldObj">書き込みデータ</param>
        /// <returns>書き込み結果</returns>
        public virtual bool BldMeasureWrite(int writeMode, List<BldMeasureObject> bldObj, ref DBErrorObject errObj)
        {
            SLC.Debug(72610011);
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool rtn = false;           // 戻り値
            bool convRslt = false;      // SQL変換 戻り値
            bool mutexret = false;      // ロック確認
            // The converter puts the statements for bldObj into this one list, which goes both to
            // JournalWrite and to DBWrite, so the journal and the DB receive the same statements.
            List<string> sqlMap = new List<string>(); // 書き込みSQLリスト

            try
            {
                // 設定SQLを作成する。
                switch (writeMode)
                {
                    case 2:                 // 記録
                        convRslt = this._converter.ConvertInsertSQL(bldObj, ref sqlMap);                      // Insert文
                        break;
                    case 3:                 // 未来採収№変更
                        convRslt = this._converter.ConvertUpdateSQL(bldObj, ref sqlMap);                      // Update文
                        break;
                    case 4:                 // 消去
                        convRslt = this._converter.ConvertDeleteSQL(bldObj, ref sqlMap);                      // Delete文
                        break;
                    // Any other writeMode, for example 1 or 5, logs a warning and leaves convRslt
                    // false, which ends in SetSystemErrObj and a false return with no lock taken.
                    default:
                        SLC.Warn(72610033);
                        convRslt = false;
                        break;
                }

                // SQL変換結果正常
                if (convRslt == true)
                {
                    // Journalオブジェクト
                    Journal journaleFile = new Journal();
                    // ジャーナルファイルへの書き込み

                    if (!_isSkipJournal)
                    {
                        #region # ロック獲得

                        // The lock is requested only when journaling is on; with _isSkipJournal
                        // set, DBWrite below runs without holding _syncobj and without a journal
                        // entry.
                        try
                        {
                            // 在庫テーブルをロックを獲得
                            mutexret = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false); // 時間指定ロック
                            // On a lock timeout nothing is written. Each record is logged so the
                            // change that was not made can be traced, and the call returns false.
                            if (mutexret == false)
                            {
                                // ロック獲得できない
                                // ジャーナルログに記録
                                for (int count = 0; count < bldObj.Count; count++)
                                {
                                    // One info line per record, carrying writeMode and that
                                    // record's member_id_spAdd and company_cd_spAdd; for example,
                                    // three records give three info lines followed by one error
                                    // line.
                                    SLC.InfoFormat(72610062, writeMode,
                                                   ((BldMeasureObject_Base)bldObj[count]).member_id_spAdd, ((BldMeasureObject_Base)bldObj[count]).company_cd_spAdd);
                                }
                                SLC.ErrorFormat(72610054, this._dbType);
                                rtn = false;
                                SLC.Debug(72610021);
                                return rtn;
                            }
                        }
                        catch (System.Threading.AbandonedMutexException)
                        {
                            // 捨てられたMutexを獲得した場合（例外が発生する場合は、プロセスが異常終了）
                            mutexret = true;
                        }

                        // △ JournalFileへの書き込み ▽===
                        rtn = journaleFile.JournalWrite(this._journal_Diff, "AlcRec", sqlMap, ref errObj);
                        // The journal is written before the DB, while the lock is held. If
                        // JournalWrite fails, DBWrite is never reached and false is returned with
                        // the errObj that JournalWrite was given, and finally still releases the
                        // mutex.
                        if (!rtn)
                        {
                            SLC.ErrorFormat(72610054, this._dbType);
                            SLC.Debug(72610021);
                            return rtn;
                        }
                        #endregion

                    }

                    // △ トランザクションDBへ登録 ▽==================
                    if (DBWrite(sqlMap, ref errObj))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // DBWrite runs while the mutex is still owned, because the release happens
                        // only in finally.
                        SLC.Error(72610084);
                        rtn = false;
                    }
                }
                else
                {
                    SLC.Error(72610074);

                    //システムエラー
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                // An exception anywhere, JournalWrite and DBWrite included, becomes a system error
                // in errObj and a false return; a lock that was taken is still released in
                // finally.
                SLC.Error(72610044, e);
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

            SLC.Debug(72610021);
            return rtn;
        }

        #endregion
        #region BldMeasureWrite ##########################################################################

        /// <summary>直接DBに血液測定結果を書き込む</summary>
        /// <param name="_dataSource">書き込むDB(日付入りファイル名、Path)</param>
        /// <param name="bldObj">書き込みデータ</param>
        /// <returns>書き込み結果</returns>
        public virtual bool BldMeasureWrite(string _dataSource, List<BldMeasureObject> bldObj, ref DBErrorObject errObj)
        {
            // This overload skips init_Data1, the engine refresh, the lock and the journal. It
            // always builds insert SQL and writes it to the DB named by _dataSource through the
            // data-source DBWrite overload. The converter keeps the DBEngine set by an earlier
            // call on this object.
            bool rtn = false;           // 戻り値
            bool convRslt = false;      // SQL変換 戻り値
            List<string> sqlMap = new List<string>(); // 書き込みSQLリスト

            try
            {
                // 設定SQLを作成する。

                convRslt = this._converter.ConvertInsertSQL(bldObj, ref sqlMap);                      // Insert文


                // SQL変換結果正常
                if (convRslt == true)
                {
                    // △ トランザクションDBへ登録 ▽==================
                    if (DBWrite(sqlMap, _dataSource))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // The data-source DBWrite takes no errObj, so a DB failure here is only
                        // logged and errObj is not filled.
                        SLC.Error(72610084);
                        rtn = false;
                    }
                }
                else
                {
                    SLC.Error(72610074);

                    //システムエラー
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72610044, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }

            return rtn;
        }

        #endregion
        #region RecoveryBldMeasureWrite ##################################################################
             /// <summary>基幹DBに血液測定結果を書き込む</summary>
        /// <param name="_dataSource">書き込むDB(日付入りファイル名、Path)</param>
        /// <param name="bldObj">書き込みデータ</param>
        /// <returns>書き込み結果</returns>
        public virtual bool RecoveryBldMeasureWrite(string _dataSource, List<BldMeasureObject> bldObj, ref DBErrorObject errObj)
        {
            // Same as the data-source BldMeasureWrite, except that RecoveryToConvertInsertSQL
            // builds the insert statements.
            bool rtn = false;           // 戻り値
            bool convRslt = false;      // SQL変換 戻り値
            List<string> sqlMap = new List<string>(); // 書き込みSQLリスト

            try
            {
                // 設定SQLを作成する。

                convRslt = this._converter.RecoveryToConvertInsertSQL(bldObj, ref sqlMap);                      // Insert文


                // SQL変換結果正常
                if (convRslt == true)
                {
                    // △ トランザクションDBへ登録 ▽==================
                    if (DBWrite(sqlMap, _dataSource))
                    {
                        // 正常終了
                        rtn = true;
                    }
                    else
                    {
                        // As in the data-source BldMeasureWrite, a DB failure returns false with
                        // errObj unfilled.
                        SLC.Error(72610084);
                        rtn = false;
                    }
                }
                else
                {
                    SLC.Error(72610074);

                    //システムエラー
                    this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                    rtn = false;
                }
            }
            catch (System.Exception e)
            {
                SLC.Error(72610044, e);
                this.SetSystemErrObj(ref errObj); // エラー結果オブジェクト書き込み
                rtn = false;
            }

            return rtn;
        }

        #endregion
        #region Maintenance_Data1 ########################################################################

        /// <summary>DB Maintenance(1日一回は実施) 血液測定結果専用メンテナンスex.指定日数分データ属性を変えて保持。その他データを消去</summary>
        /// <param name="processType">実施メンテナンスタイプ(処理内容 1：UPDATE、-1:DELETE)</param>
        /// <param name="dbErr">DBのエラー情報</param>
        /// <returns>true :正常終了, false :異常終了</returns>
        public virtual bool Maintenance_Data1(int processType, ref DBErrorObject dbErr)
        {
            bool rtn = false;                   // 戻り値
            // Unlike the data-source write methods, this refreshes the converter's engine after
            // init_Data1 before building the SQL.
            init_Data1();
            _converter.DBEngine = _db_engine;

            bool convRslt = false;              // SQL変換 戻り値
            string historicSql = "";            // メンテナンスSQLリスト

            convRslt = this._converter.ConvertHistoricSQL(ref historicSql);
            // Maintenance takes its statements from the _lisOldDataDel list rather than from a
            // parameter, so the historic SQL must be added before that call; each call appends one
            // more entry.
            _lisOldDataDel.Add(historicSql);
            // SQL(DBメンテナンス)を実行
            rtn = Maintenance(processType, ref dbErr);

            return rtn;
        }
        #endregion

        #endregion # データベース書き込み

        /// <summary>血液測定結果 DBデータ書き込み用コンバータ</summary>
        protected ConvertBldMeasureWrite _converter = new ConvertBldMeasureWrite();

    }

}
