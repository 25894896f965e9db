/*
 * Reads EffectiveConf records through a ConvertEffectiveConfRead held in _converter. Every public
 * method first calls init_Data1 and copies the inherited engine into _converter, so SQL is
 * generated for the engine current at call time. The count and read methods then build their
 * SELECT, take the shared _syncobj mutex with a DB_LOCK_WAIT_TIMEOUT wait, and run DBCount or
 * DBRead. The read methods also convert the resulting DataTable into objects through _converter.
 * In every case the mutex is released in a finally block. Outcomes reach the caller as a bool plus
 * whatever the DB calls or SetSystemErrObj wrote into the caller's DBErrorObject.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;

using VeltaRel.Global;
using VeltaRel.FileIO;
using static VeltaRel.Global.TDUtilGlobalConstClass;
using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB {
    /// <summary>
    /// 最新分析流体DB読込用（基底クラス）
    /// </summary>
    public class EffectiveConfDBRead_Base : DBControl {

        #region メンバシリアル
        #endregion

        #region イベント

        #endregion

        #region メンバ変数
        /// <summary>
        /// 最新分析流体大データ（改定記録対応）SQL文生成
        /// </summary>
        protected ConvertEffectiveConfRead _converter = new ConvertEffectiveConfRead();
        #endregion

        #region 構築・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectiveConfDBRead_Base() {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// DBバージョン取得処理（対大データ（改訂記録対応））
        /// </summary>
        /// <param name="dbMode">対象モード</param>
        /// <param name="version">DBバージョン</param>
        /// <param name="dbErr">DBエラーオブジェクト</param>
        /// <returns>処理結果（ture:正常終了 false:異常終了）</returns>
        public virtual bool GetDBVersion_Data1(int dbMode, ref int version, ref DBErrorObject dbErr) {

            // SQL文作成クラス初期化
            init_Data1();

            // DBエンジンタイプを登録
            _converter.DBEngine = _db_engine;

            // クラス内変数初期化
            bool result = false;

            // Unlike the other methods, this one takes no mutex and builds no SQL. The version
            // lookup is left to the inherited GetDBVersion after init_Data1 has run, and its
            // result is returned unchanged.
            result = GetDBVersion(dbMode, ref version, ref dbErr);

            return result;
        }

        /// <summary>
        /// 最新分析流体件数取得処理
        /// </summary>
        /// <remarks>
        /// 最新分析流体における、指定の条件での登録済み件数を取得する</remarks>
        /// <param name="dbMode">対象DBモード</param>
        /// <param name="selectDate">システム日時(規定日時)</param>
        /// <param name="count">件数</param>
        /// <param name="errObj">DBエラーオブジェクト</param>
        /// <returns>処理結果</returns>
        public virtual bool EffectiveConfCount(int dbMode, DateTime selectDate, ref int count, ref DBErrorObject errObj) {
            SLC.Debug(72720011);
            // SQL文作成クラス初期化
            init_Data1();

            // DBエンジンタイプを登録
            _converter.DBEngine = _db_engine;
            // クラス内変数初期化
            bool result = false;
            // Tracks whether this call owns the mutex. The finally block releases only when it is
            // true, because Mutex.ReleaseMutex throws ApplicationException when the calling thread
            // does not own the mutex.
            bool lockSuccess = false;

            string strSQL = String.Empty;

            try {
                // This method passes true and EffectiveConfRead passes false for the same
                // selectDate, so the flag decides which query the converter builds. If SQL
                // generation fails, the lock is never requested.
                if (_converter.ConvertSelectSQL(selectDate, true, ref strSQL)) {
                    // ロック取得
                    try {
                        // WaitOne waits up to DB_LOCK_WAIT_TIMEOUT. On timeout the method logs,
                        // returns false and leaves errObj untouched, and the finally block skips
                        // the release because lockSuccess is still false.
                        lockSuccess = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロックが取れない場合は失敗
                        if (lockSuccess == false) {
                            // ロック取得失敗：{0}
                            SLC.ErrorFormat(72720044, _dbType);
                            result = false;
                            SLC.Debug(72720021);
                            return result;
                        }
                    } catch (AbandonedMutexException) {
                        // AbandonedMutexException means the previous owner thread ended without
                        // releasing. The wait still gives ownership to this thread, so the flag is
                        // set and the finally block releases the mutex as usual.
                        lockSuccess = true;
                    }

                    // 最新分析流体件数取得実行
                    if (DBCount(dbMode, strSQL, ref count, ref errObj)) {
                        result = true;
                    } else {
                        // DBアクセスエラー
                        SLC.Error(72720064);
                        // When DBCount fails, errObj keeps whatever DBCount wrote into it.
                        // SetSystemErrObj is called only when SQL generation fails or an exception
                        // is thrown.
                        result = false;
                    }
                } else {
                    // 最新分析流体件数読込用SQL文生成エラー
                    SLC.Error(72720054);
                    SetSystemErrObj(ref errObj);
                    result = false;
                }
            } catch (Exception ex) {
                // 最新分析流体件数読込処理時例外
                SLC.Error(72720034, ex);
                // Any exception, whether from ConvertSelectSQL, the wait or DBCount, is logged and
                // reported as a system error through errObj. count keeps whatever value it held
                // when the exception occurred.
                SetSystemErrObj(ref errObj);
                result = false;
            } finally {
                if (lockSuccess) {
                    // Runs on every exit after a successful wait, including exceptions, so each
                    // successful wait is matched by exactly one release.
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72720021);
            return result;
        }

        /// <summary>
        /// 最新分析流体読込処理
        /// </summary>
        /// <remarks>
        /// 最新分析流体の読込処理を行い、戻り値のリストに格納して返します。</remarks>
        /// <param name="selectDate">システム日時(規定日時)</param>
        /// <param name="dataObj">検体データ</param>
        /// <param name="errObj">DBエラーオブジェクト</param>
        /// <returns>処理結果</returns>
        public virtual bool EffectiveConfRead(DateTime selectDate, ref List<EffectiveConfObject> dataObj, ref DBErrorObject errObj) {
            // Uses the same log codes as EffectiveConfReadHistory, so log lines from the two
            // readers can only be told apart by context.
            SLC.Debug(72710011);
            // SQL文作成クラス初期化
            init_Data1();

            // DBエンジンタイプを登録
            _converter.DBEngine = _db_engine;
            // クラス内変数初期化
            bool result = false;
            bool lockSuccess = false;

            string strSQL = String.Empty;
            // 読込内容格納用DataTable
            DataTable dt = null;

            try {
                if (_converter.ConvertSelectSQL(selectDate, false, ref strSQL)) {
                    // ロック取得
                    try {
                        lockSuccess = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロックが取れない場合は失敗
                        if (lockSuccess == false) {
                            // ロック取得失敗：{0}
                            SLC.ErrorFormat(72710044, _dbType);
                            result = false;
                            SLC.Debug(72710021);
                            return result;
                        }
                    } catch (AbandonedMutexException) {
                        lockSuccess = true;
                    }

                    // 最新分析流体キー項目読込実行
                    if (DBRead(strSQL, ref dt, ref errObj)) {
                        // 変換処理呼出し
                        if (_converter.DataTable2Object(dt, ref dataObj)) {
                            // 正常に変換できた場合
                            result = true;
                        } else {
                            // 変換エラー
                            SLC.Error(72710074);
                            // A DataTable that DBRead returned but DataTable2Object could not
                            // convert is reported as a system error. A failed DBRead, by contrast,
                            // leaves errObj as DBRead set it. dataObj may already hold partly
                            // converted rows when false is returned.
                            SetSystemErrObj(ref errObj);
                            result = false;
                        }
                    } else {
                        // DBアクセスエラー
                        SLC.Error(72710064);
                        result = false;
                    }
                } else {
                    // 最新分析流体読込用SQL文生成エラー
                    SLC.Error(72710054);
                    SetSystemErrObj(ref errObj);
                    result = false;
                }
            } catch (Exception ex) {
                // 最新分析流体読込処理時例外
                SLC.Error(72710034, ex);
                SetSystemErrObj(ref errObj);
                result = false;
            } finally {
                if (lockSuccess) {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72710021);
            return result;
        }
        /// <summary>
        /// 過去3回分の計測結果読込処理
        /// </summary>
        /// <remarks>
        /// 過去3回分の計測結果の読込処理を行い、戻り値のリストに格納して返します。</remarks>
        /// <param name="selectObj">選択条件</param>
        /// <param name="dataObj">結果データ</param>
        /// <param name="errObj">DBエラーオブジェクト</param>
        /// <returns>処理結果</returns>
        public virtual bool EffectiveConfReadHistory(EffectiveConfSelectObject selectObj, ref List<EffectiveConfDispObject> dataObj, ref DBErrorObject errObj) {
            // Same flow as EffectiveConfRead, but the query is built from an
            // EffectiveConfSelectObject through another ConvertSelectSQL overload, and rows are
            // converted into EffectiveConfDispObject items.
            SLC.Debug(72710011);
            // SQL文作成クラス初期化
            init_Data1();

            // DBエンジンタイプを登録
            _converter.DBEngine = _db_engine;
            // クラス内変数初期化
            bool result = false;
            bool lockSuccess = false;

            string strSQL = String.Empty;
            // 読込内容格納用DataTable
            DataTable dt = null;

            try {
                if (_converter.ConvertSelectSQL(selectObj, false, ref strSQL)) {
                    // ロック取得
                    try {
                        lockSuccess = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                        // ロックが取れない場合は失敗
                        if (lockSuccess == false) {
                            // ロック取得失敗：{0}
                            SLC.ErrorFormat(72710044, _dbType);
                            result = false;
                            SLC.Debug(72710021);
                            return result;
                        }
                    } catch (AbandonedMutexException) {
                        lockSuccess = true;
                    }

                    // 最新分析流体キー項目読込実行
                    if (DBRead(strSQL, ref dt, ref errObj)) {
                        // 変換処理呼出し
                        if (_converter.DataTable2Object(dt, ref dataObj)) {
                            // 正常に変換できた場合
                            result = true;
                        } else {
                            // 変換エラー
                            SLC.Error(72710074);
                            SetSystemErrObj(ref errObj);
                            result = false;
                        }
                    } else {
                        // DBアクセスエラー
                        SLC.Error(72710064);
                        result = false;
                    }
                } else {
                    // 過去3回分の計測結果読込用SQL文生成エラー
                    SLC.Error(72710054);
                    SetSystemErrObj(ref errObj);
                    result = false;
                }
            } catch (Exception ex) {
                // 過去3回分の計測結果読込処理時例外
                SLC.Error(72710034, ex);
                SetSystemErrObj(ref errObj);
                result = false;
            } finally {
                if (lockSuccess) {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72710021);
            return result;
        }
        #endregion
    }
}
