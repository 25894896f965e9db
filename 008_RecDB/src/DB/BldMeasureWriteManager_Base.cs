/*
 * Writes measurement results through BldMeasureDBWrite. Each public method creates a fresh
 * BldMeasureDBWrite that uses the engine set through DBEngine and calls BldMeasureWrite with an
 * INSERT, UPDATE or DELETE mode. SetDBResultMessage then turns the outcome into a MsgObject kept
 * in _lastMsgObj and posts failures to a nonzero monitor. The single-object overloads wrap the
 * object in a one-item list and delegate to the list versions. The main/sub overload writes the
 * same list to two named databases and builds no message.
 */
using System.Collections.Generic;

using VeltaRel.Global;
using VeltaRel.FileIO;

using static TDUtil.DB.DBCommon;
using RecDB.DB;
using RecDB.Object;

using RecCore;
using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 測定結果書込DB処理管理ｸﾗｽ：ベース
    /// </summary>
    public class BldMeasureWriteManager_Base
    {

        #region "Field"

        /// <summary>最後に作られたｴﾗｰﾒｯｾｰｼﾞを保持します</summary>
        protected MsgObject _lastMsgObj = null;

        /// <summary>システムログファイル操作クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>DBエンジンタイプ</summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;

        #endregion


        #region "Property"

        /// <summary>
        /// DBエンジンタイプ
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngine
        {
            // This property is write-only. Each write method copies _db_engine into its new
            // BldMeasureDBWrite, so set it before writing; otherwise the Access MDB default
            // applies.
            set { _db_engine = value; }
        }

        #endregion

        #region "Method"

        #region "測定結果登録処理"
        #region "追加処理"

        /// <summary>
        /// 測定結果情報をﾃｰﾌﾞﾙに追加する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldList">登録する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureAdd(int monitor, List<BldMeasureObject> bldList)
        {
            // An empty or null list counts as success without touching the database, and no
            // message is stored in _lastMsgObj.
            if ((bldList == null) || (bldList.Count == 0))
            {
                // Edit and Delete have no such check and pass any list straight to
                // BldMeasureWrite.
                return true;
            }

            bool result = false;
            // インスタンス
            BldMeasureDBWrite bldDbWrite = new BldMeasureDBWrite(){ DBEngine = _db_engine };
            DBErrorObject DBErr = new DBErrorObject();

            // 測定結果登録
            result = bldDbWrite.BldMeasureWrite((int)EditModeEnum.INSERT, bldList, ref DBErr);

            // エラーメッセージ処理
            SetDBResultMessage(result, DBErr, monitor);

            return result;
        }


        /// <summary>
        /// 測定結果情報をﾃｰﾌﾞﾙに追加する
        /// </summary>
        /// <param name="main_db">メインDB</param>
        /// <param name="sub_db">サブDB</param>
        /// <param name="bldList">登録する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureAdd(string main_db, string sub_db, List<BldMeasureObject> bldList)
        {
            bool result = false;
            // This overload posts and stores no message.
            bool rSubResult = false;
            // インスタンス
            BldMeasureDBWrite bldDbWrite = new BldMeasureDBWrite(){ DBEngine = _db_engine };
            DBErrorObject DBErr = new DBErrorObject();

            // 測定結果登録 メインDB
            result = bldDbWrite.BldMeasureWrite(main_db, bldList, ref DBErr);

            // 測定結果登録 サブDB
            rSubResult = bldDbWrite.BldMeasureWrite(sub_db, bldList, ref DBErr);

            // The sub write runs even when the main write failed, and both share DBErr, so the
            // second call's error data is what remains. True is returned only when both writes
            // succeed.
            return result & rSubResult;
        }


        /// <summary>
        /// 測定結果情報をﾃｰﾌﾞﾙに追加する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldObj">登録する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureAdd(int monitor, BldMeasureObject bldObj)
        {
            List<BldMeasureObject> bldList = new List<BldMeasureObject>();
            // The object is wrapped in a one-item list, so a null object gives a non-empty list
            // and is passed on rather than short-circuited.
            bldList.Add(bldObj);

            bool result = BldMeasureAdd(monitor, bldList);

            return result;
        }


        #endregion

        #region "変更処理"

        /// <summary>
        /// 測定結果情報を変更する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldList">変更する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureEdit(int monitor, List<BldMeasureObject> bldList)
        {
            bool result = false;
            // インスタンス
            BldMeasureDBWrite bldDbWrite = new BldMeasureDBWrite(){ DBEngine = _db_engine };
            DBErrorObject DBErr = new DBErrorObject();

            // 測定結果更新
            result = bldDbWrite.BldMeasureWrite((int)EditModeEnum.UPDATE, bldList, ref DBErr);

            // エラーメッセージ処理
            SetDBResultMessage(result, DBErr, monitor);

            return result;
        }


        /// <summary>
        /// 測定結果情報を変更する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldObj">変更する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureEdit(int monitor, BldMeasureObject bldObj)
        {
            List<BldMeasureObject> bldList = new List<BldMeasureObject>();
            bldList.Add(bldObj);

            // This delegates to the list overload, so the message handling there also applies to
            // single objects.
            bool result = BldMeasureEdit(monitor, bldList);

            return result;
        }


        #endregion

        #region "削除処理"

        /// <summary>
        /// 測定結果情報をﾃｰﾌﾞﾙから削除する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldList">削除する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureDelete(int monitor, List<BldMeasureObject> bldList)
        {
            bool result = false;
            // インスタンス
            BldMeasureDBWrite bldDbWrite = new BldMeasureDBWrite(){ DBEngine = _db_engine };
            DBErrorObject DBErr = new DBErrorObject();

            // 測定結果削除
            result = bldDbWrite.BldMeasureWrite((int)EditModeEnum.DELETE, bldList, ref DBErr);

            // エラーメッセージ処理
            SetDBResultMessage(result, DBErr, monitor);

            return result;
        }


        /// <summary>
        /// 測定結果情報をﾃｰﾌﾞﾙから削除する
        /// </summary>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        /// <param name="bldObj">削除する測定結果情報</param>
        /// <returns>処理結果　成/否</returns>
        public virtual bool BldMeasureDelete(int monitor, BldMeasureObject bldObj)
        {
            List<BldMeasureObject> bldList = new List<BldMeasureObject>();
            bldList.Add(bldObj);

            // This delegates to the list overload, so the message handling there also applies to
            // single objects.
            bool result = BldMeasureDelete(monitor, bldList);

            return result;
        }


        #endregion
        #endregion

        #endregion

        #region "protected"

        #region "DB更新時のメッセージ統合処理"

        /// <summary>
        /// DB更新時のメッセージ統合処理
        /// </summary>
        /// <param name="isResult">更新結果</param>
        /// <param name="DBErr">エラー情報メッセージ</param>
        /// <param name="monitor">ｴﾗｰ時の通知先</param>
        protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor)
        {
            MsgObject msgObj = new MsgObject();
            // Unlike the read side, a success message is also stored.
            if (isResult)
            {
                //◆結果データ書込完了
                msgObj.cd = (int)MsgRecDB.R0000010004;
            }
            else
            {
                // A failure without a DB error number gets a fixed write-failure code; otherwise
                // the DB error number becomes the code. Both failure branches carry "結果書込" as the
                // message word.
                if (DBErr.err_No == 0)
                {
                    //◆DBエラー(結果書込失敗)
                    msgObj.cd = (int)MsgRecDB.R0099999918;
                    msgObj.word = new string[] { "結果書込" };
                }
                else
                {
                    msgObj.cd = DBErr.err_No;
                    msgObj.word = new string[] { "結果書込" };
                }

                // エラー時にモニター通知する場合
                if (monitor != 0)
                {
                    // Only failures are posted, and only for a nonzero monitor id. In every case
                    // the message then replaces _lastMsgObj.
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }

            // メッセージの保持する
            _lastMsgObj = msgObj;
        }


        #endregion

        #endregion
    }
}
