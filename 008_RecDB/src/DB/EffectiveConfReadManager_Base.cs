/*
 * Wraps EffectiveConfDBRead for callers that want a success flag plus a message. Each public call
 * creates a new EffectiveConfDBRead carrying this manager's engine, which defaults to
 * DB_ENGINE_ACCESS_MDB until the DBEngine property is set. The version and read calls turn their
 * outcome into a MsgObject stored in _lastMsgObj; failures are also pushed to the monitor when the
 * monitor argument is nonzero, while successes never are. GetLastMsgObj hands out a copy of the
 * stored message once and then clears it. Callers should therefore fetch it right after the
 * operation they care about, before another call overwrites it.
 */
using System;
using System.Collections.Generic;

using RecCore.Global;
using RecCore.Object;
using VeltaRel.Global;
using VeltaRel.FileIO;
using static VeltaRel.Global.TDUtilGlobalConstClass;
using static TDUtil.DB.DBCommon;
using RecDB.Object;

namespace RecDB.DB {
    /// <summary>
    /// 最新分析流体読込み処理管理クラス(基底クラス)
    /// </summary>
    public class EffectiveConfReadManager_Base {
        #region 定数
        #endregion


        #region クラスイベント
        #endregion

        #region クラス変数
        /// <summary>最後に発行したメッセージクラス</summary>
        protected VeltaRel.Global.MsgObject _lastMsgObj = null;
        /// <summary>ログ出力クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>DBエンジン</summary>
        protected DBEngineType _db_engine = DBEngineType.DB_ENGINE_ACCESS_MDB;
        #endregion

        #region クラスプロパティ
        /// <summary>
        /// DBエンジンを設定するプロパティ
        /// </summary>
        public virtual DBEngineType DBEngine { set { _db_engine = value; } }
        #endregion

        #region 構築・破棄
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectiveConfReadManager_Base() { }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 大データ（改定記録対応）対応のDBバージョン取得処理
        /// </summary>
        /// <param name="monitor">モニタ表示</param>
        /// <param name="dbMode">対象DBモード</param>
        /// <param name="version">対象DBバージョン</param>
        /// <returns>処理結果（ture: 正常終了、false: 異常終了</returns>
        /// <remarks>外部からDB読込を制御する</remarks>
        public virtual bool Version_Data1(int monitor, int dbMode, ref int version) {
            // クラス内変数初期化
            bool result = false;

            // DBバージョン取得処理を実行
            EffectiveConfDBRead dataObj = new EffectiveConfDBRead() { DBEngine = _db_engine };
            // A fresh error object per call keeps an error number from an earlier call out of this
            // call's message.
            DBErrorObject errObj = new DBErrorObject();
            result = dataObj.GetDBVersion_Data1(dbMode, ref version, ref errObj);

            // 処理結果メッセージ
            VeltaRel.Global.MsgObject msgObj = new VeltaRel.Global.MsgObject();

            if (result) {
                // メッセージ「DBバージョン取得が正常に終了しました。」
                msgObj.cd = 82720021;
            } else {

                // When the failure carries no error number, the generic version-failure code is
                // used. Otherwise the DB error number itself becomes the message code.
                if (errObj.err_No == 0) {
                    // DBバージョン取得に失敗しました。
                    msgObj.cd = 82720011;
                } else {
                    msgObj.cd = errObj.err_No;
                }

                // モニタ表示を行う場合
                if (monitor != 0) {
                    // モニタ表示
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }

            // メッセージクラスを保存
            _lastMsgObj = msgObj;

            // 処理結果を返します
            return result;
        }

        /// <summary>
        /// 検索結果件数取得処理
        /// </summary>
        /// <param name="selectDate">システム日時(規定日時)</param>
        /// <returns>検査データ件数</returns>
        public virtual int EffectiveConfReadCount(DateTime selectDate) {
            // クラス内変数初期化
            EffectiveConfDBRead dataObj = new EffectiveConfDBRead() { DBEngine = _db_engine };

            DBErrorObject errObj = new DBErrorObject();
            // The success flag from EffectiveConfCount is ignored. After a failed count the method
            // returns whatever count holds then, which is 0 unless the callee changed it, and no
            // message is stored. DB mode 1 is fixed here.
            int count = 0;
            int totalCount = 0;

            // 最新分析流体件数取得処理を実行
            dataObj.EffectiveConfCount(1, selectDate, ref count, ref errObj);

            // 件数を加算
            totalCount += count;

            return totalCount;
        }
        /// <summary>
        /// 最新分析流体読込処理
        /// </summary>
        /// <param name="monitor">ﾓﾆﾀ</param>
        /// <param name="selectDate">システム日時(規定日時)</param>
        /// <param name="effconfList">最新分析流体データ格納リスト変数</param>
        /// <returns>最新分析流体読込処理結果</returns>
        public virtual bool EffectiveConfRead(int monitor, DateTime selectDate, ref List<EffectiveConfObject> effconfList) {
            // クラス内変数初期化
            bool result = false;

            EffectiveConfDBRead dataObj = new EffectiveConfDBRead() { DBEngine = _db_engine };
            DBErrorObject errObj = new DBErrorObject();

            // 最新分析流体読込処理を実行
            result = dataObj.EffectiveConfRead(selectDate, ref effconfList, ref errObj);

            // 処理結果メッセージ
            VeltaRel.Global.MsgObject msgObj = new VeltaRel.Global.MsgObject();

            // Success stores a fresh message with no words and does not touch the monitor. Failure
            // is handled by SetDBErrResultMessage, which builds and stores its own message.
            if (result) {
                // メッセージ「最新分析流体DBアクセス正常終了」
                msgObj.cd = 82510021;
                _lastMsgObj = msgObj;
            } else {
                // メッセージ処理
                SetDBErrResultMessage(errObj, monitor);
            }

            // 検索結果を返します
            return result;
        }
        /// <summary>
        /// 過去3回分の計測結果読込処理
        /// </summary>
        /// <param name="monitor">ﾓﾆﾀ</param>
        /// <param name="ESO">選択オブジェクト</param>
        /// <param name="effConfDispList">最新分析流体データ格納リスト変数</param>
        /// <returns>最新分析流体読込処理結果</returns>
        public virtual bool EffectiveConfReadHistory(int monitor, EffectiveConfSelectObject ESO, ref List<EffectiveConfDispObject> effConfDispList) {
            // クラス内変数初期化
            bool result = false;

            EffectiveConfDBRead dataObj = new EffectiveConfDBRead() { DBEngine = _db_engine };
            DBErrorObject errObj = new DBErrorObject();

            // 過去3回分の計測結果読込処理を実行
            result = dataObj.EffectiveConfReadHistory(ESO, ref effConfDispList, ref errObj);

            // 処理結果メッセージ
            VeltaRel.Global.MsgObject msgObj = new VeltaRel.Global.MsgObject();

            // Same message handling as EffectiveConfRead, with its own success code.
            if (result) {
                // メッセージ「過去3回分の計測結果DBアクセス正常終了」
                msgObj.cd = 82710021;
                _lastMsgObj = msgObj;
            } else {
                // メッセージ処理
                SetDBErrResultMessage(errObj, monitor);
            }

            // 検索結果を返します
            return result;
        }
        #endregion

        #region プロテクト / プライベートメソッド
        /// <summary>
        /// DBアクセス時のエラーメッセージ設定処理
        /// </summary>
        /// <param name="DBErr">処理後のワーニング/エラー</param>
        /// <param name="monitor">モニタ表示モード</param>
        protected virtual void SetDBErrResultMessage(DBErrorObject DBErr, int monitor) {
            // 処理結果メッセージ
            VeltaRel.Global.MsgObject msgObj = new VeltaRel.Global.MsgObject();
            // Both branches attach the same single word. They differ only in whether the fixed
            // code or the DB error number becomes the message code.
            if (DBErr.err_No == 0) {
                msgObj.cd = 22099135;
                // 最新分析流体読込
                msgObj.word = new string[] {"有効性確認結果読込" };
            } else {
                msgObj.cd = DBErr.err_No;
                msgObj.word = new string[] {"有効性確認結果読込" };
            }

            // モニタ表示を行う場合
            if (monitor != 0) {
                // モニタ表示
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }
            // Stored even when the monitor is off, so GetLastMsgObj reports failures in both
            // cases.
            _lastMsgObj = msgObj;
        }

        /// <summary>
        /// メッセージオブジェクトを返す処理
        /// </summary>
        /// <remarks>
        /// 処理に失敗した場合、戻り値がnullになる可能性がある。
        /// 
        /// メッセージオブジェクトを戻り値に返した場合は、次回の要求処理からnullを返します。
        /// </remarks>
        /// <returns>メッセージオブジェクト</returns>
        public virtual VeltaRel.Global.MsgObject GetLastMsgObj() {
            // 索引ﾒｯｾｰｼﾞｾｯﾄしていない場合は処理ｽｷｯﾌﾟ
            if (_lastMsgObj == null) return null;
            // 索引ﾒｯｾｰｼﾞｾｯﾄしている場合
            VeltaRel.Global.MsgObject rtnMsgObj = (VeltaRel.Global.MsgObject)_lastMsgObj.Clone();
            // 返す情報を破棄(同情報を返さない為)
            _lastMsgObj = null;
            // 退避したﾒｯｾｰｼﾞを戻す
            return rtnMsgObj;
        }
        #endregion
    }
}
