/*
 * Saves one EffectiveConf result by merging it into the two rows, kinds 1 and 2, that this code
 * writes for each system_date. EffectiveConfRegist counts existing rows with EffectiveConfDBRead,
 * then either reads them back or creates two blank objects. It fills the slot whose kind matches
 * the incoming result and writes both objects through EffectiveConfDBWrite in insert or update
 * mode. Every exit goes through SetDBResultMessage, which stores a MsgObject in _lastMsgObj and
 * pushes failures to the monitor when requested.
 */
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
    /// 最新分析流体データベース登録・更新処理管理クラス(基底クラス)
    /// </summary>
    public class EffectiveConfWriteManager_Base {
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
        public EffectiveConfWriteManager_Base() { }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 最新分析流体データベース登録処理
        /// </summary>
        /// <remarks>
        /// <para>登録済み件数に応じて追加・更新を行う。</para>
        /// <para>処理の成功/失敗はモニタメッセージにセットする。本処理を呼び出す場合は登録・更新処理結果メッセージをセットします。</para>
        /// </remarks>
        ///  <param name="monitor">ﾓﾆﾀ表示の要否</param>
        ///  <param name="effectObj">規定日時の確認結果オブジェクト</param>
        /// <returns>処理結果(成功時true、失敗時false）</returns>
        public virtual bool EffectiveConfRegist(int monitor, EffectiveConfObject effectObj) {
            // クラス内変数初期化
            bool result = false;

            // DBエラー格納オブジェクト
            DBErrorObject DBErr = new DBErrorObject();
            // 読込の際に使用するクラス
            EffectiveConfDBRead eDBRead = new EffectiveConfDBRead() { DBEngine = _db_engine };

            // データの有無を確認する為の処理
            int count = 0;
            // The count uses DB mode 1, and both the count and the later read are filtered by the
            // incoming result's system_date alone.
            result = eDBRead.EffectiveConfCount(1, effectObj.system_date, ref count, ref DBErr);

            // DB読込でエラー発生
            if (!result) {
                // A failed count stops before any write. The message then uses the error number
                // the count left in DBErr.
                SetDBResultMessage(result, DBErr, monitor);
                return result;
            }

            List<EffectiveConfObject> ecList = new List<EffectiveConfObject>();

            // DBにデータあり
            if (count > 0) {
                // データベースから取得したデータをセットする
                result = eDBRead.EffectiveConfRead(effectObj.system_date, ref ecList, ref DBErr);
                // Fewer than two rows is reported the same way as a failed read, using DBErr's
                // number if the read set one.
                if (!result || ecList.Count < 2) {
                    SetDBResultMessage(false, DBErr, monitor);
                    return false;
                }
            } else {
                for (int i = 0; i < 2; i++) {
                    // 無い場合は、新規データを作成して処理を継続する
                    EffectiveConfObject eConf = new EffectiveConfObject();
                    // When count > 0, the read must return at least two rows in kind order.
                    // Otherwise the method stops before the index access below.
                    ecList.Add(eConf);
                }
            }

            // 更新データをセットする
            // 規定日時
            ecList[0].confKind = 1;
            ecList[0].system_date = effectObj.system_date;
            // Kinds are assigned by position, so whichever row came back first becomes kind 1.
            // Only the slot whose kind equals effectObj.confKind takes the new edit_datetime and
            // confResult. The other slot keeps its stored values, or a blank object's defaults on
            // a first save. A confKind other than 1 or 2 updates neither slot, yet both are still
            // written.
            if (effectObj.confKind == 1) {
                ecList[0].edit_datetime = effectObj.edit_datetime;
                ecList[0].confResult = effectObj.confResult;
            }
            // 規定時刻
            ecList[1].confKind = 2;
            ecList[1].system_date = effectObj.system_date;
            if (effectObj.confKind == 2) {
                ecList[1].edit_datetime = effectObj.edit_datetime;
                ecList[1].confResult = effectObj.confResult;
            }

            EffectiveConfDBWrite dbWrite = new EffectiveConfDBWrite() { DBEngine = _db_engine };

            int insertMode = 0;
            // The mode rests on the earlier count alone, not on how many rows the read returned.
            // When more than two rows are stored, mode 3 is still used and only the first two are
            // written.
            if (count == 0) {
                // 追加
                insertMode = 2;
            } else {
                // 更新
                insertMode = 3;
            }
            // A failed read at count > 0 has already stopped the method, so the write only runs
            // with a complete list. The read's result is overwritten here.
            result = dbWrite.EffectiveConfWrite(insertMode, ecList, ref DBErr);

            // メッセージ処理
            SetDBResultMessage(result, DBErr, monitor);
            return result;
        }
        #endregion

        #region プロテクト / プライベートメソッド
        /// <summary>
        /// DBアクセス時のメッセージ設定処理
        /// </summary>
        /// <param name="isResult">処理結果</param>
        /// <param name="DBErr">処理後のワーニング/エラー</param>
        /// <param name="monitor">モニタ表示モード</param>
        protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor) {
            // 処理結果メッセージ
            VeltaRel.Global.MsgObject msgObj = new VeltaRel.Global.MsgObject();
            // Success stores a code without words and never reaches the monitor. On failure the
            // code is the fixed one when err_No is 0, otherwise err_No itself, and the same word
            // is attached either way.
            if (isResult) {
                msgObj.cd = 82610021;
            } else {
                if (DBErr.err_No == 0) {
                    msgObj.cd = 82611023;
                    // 最新分析流体書込
                    msgObj.word = new string[] { "有効性確認結果書込" };
                } else {
                    msgObj.cd = DBErr.err_No;
                    msgObj.word = new string[] { "有効性確認結果書込"};
                }

                // モニタ表示を行う場合
                if (monitor != 0) {
                    // モニタ表示
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }
            // Stored on every path, replacing any earlier message that was not yet fetched.
            _lastMsgObj = msgObj;
        }
        #endregion
    }
}
