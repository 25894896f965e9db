/*
 * Registers and deletes TcpSync rows in the Master1 database through TcpSyncDBRead and
 * TcpSyncDBWrite, and turns each outcome into a message object for the monitor. Registration first
 * counts each record's guid to decide between insert and update. It then writes the inserts and,
 * if they succeed or there are none, the updates. The single-object and guid overloads wrap their
 * argument in a one-item list and call the list versions.
 */
using System.Collections.Generic;
using VeltaRel.Global;
using RecCore.Global;
using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 端末別同期テーブルDB書込みクラス
    /// </summary>
    public class TcpSyncWriteManager_Base
    {
        protected MsgObject _lastMsgObj = null;
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
        protected DBEngineType _db_engineMaster1 = DBEngineType.DB_ENGINE_SQLITE;
		protected DBEngineType _db_engineMaster2 = DBEngineType.DB_ENGINE_SQLITE;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TcpSyncWriteManager_Base()
            : base()
        {
        }

        /// <summary>
        /// Sets the engine given to the TcpSyncDBRead and TcpSyncDBWrite instances that the methods
        /// below create.
        /// </summary>
        public virtual DBEngineType DBEngineMaster1
        {
            set { _db_engineMaster1 = value; }
        }

        public virtual DBEngineType DBEngineMaster2
        {
            set { _db_engineMaster2 = value; }
        }

        /// <summary>
        /// NeoMaster2のTcpSyncテーブルへ書き込みを行う
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="tcpSyncList"></param>
        /// <returns></returns>
        public virtual bool TcpSyncRegist(int monitor, List<TcpSyncObject> tcpSyncList)
        {
            //IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //IN:tcpSyncList = TcpSyncオブジェクトリスト

            //関数値:true=正常終了,false=異常終了
            if (tcpSyncList == null || tcpSyncList.Count == 0)
            {
                // A null or empty list counts as success and produces no message, leaving
                // _lastMsgObj as it was.
                return true;
            }

            bool isResult = false;
            TcpSyncDBRead conRead = new TcpSyncDBRead() { DBEngine = _db_engineMaster1 };
            TcpSyncDBWrite conWrite = new TcpSyncDBWrite() { DBEngine = _db_engineMaster1 };
            DBErrorObject dbErr = new DBErrorObject();
            List<TcpSyncObject> listInsert = new List<TcpSyncObject>();
            List<TcpSyncObject> listUpdate = new List<TcpSyncObject>();

            // 登録済みかを確認し、未登録なら追加、登録済みなら更新の対象とする
            for (int i = 0; i < tcpSyncList.Count; i++)
            {
                bool retResult = false;
                int count = -1;
                // Mode 1 is passed to DBCount for every lookup. One dbErr is shared by the counts
                // and both writes, so whatever the last call left in it is what gets reported.
                retResult = conRead.TcpSyncCount(1, ref dbErr, ref count, tcpSyncList[i].guid);
                if (!retResult)
                {
                    // isResult is still false here, so one failed lookup aborts the whole
                    // registration before anything is written.
                    SetDBResultMessage(isResult, dbErr, monitor);
                    return isResult;
                }
                else
                {
                    // A negative count is neither inserted nor updated, so that record is dropped.
                    // Example: counts 0, 2, 0 for three records give two inserts and one update.
                    if (count == 0)
                    {
                        listInsert.Add(tcpSyncList[i]);
                    }
                    else if (count > 0)
                    {
                        listUpdate.Add(tcpSyncList[i]);
                    }
                }
            }

            if (listInsert.Count > 0)
            {
                isResult = false;
                // If the insert fails, the update below is skipped, so the insert failure and its
                // error are what get reported.
                isResult = conWrite.TcpSyncWrite(2, listInsert, ref dbErr);
            }

            if (listUpdate.Count > 0 && (listInsert.Count == 0 || isResult))
            {
                isResult = false;
                isResult = conWrite.TcpSyncWrite(3, listUpdate, ref dbErr);
            }

            // If both lists end up empty, isResult stays false and the call is reported as a
            // failure.
            SetDBResultMessage(isResult, dbErr, monitor);
            return isResult;
        }

        /// <summary>
        /// NeoMaster2のTcpSyncテーブルへ書き込みを行う
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="tcpSyncObj"></param>
        /// <returns></returns>
        public virtual bool TcpSyncRegist(int monitor, TcpSyncObject tcpSyncObj)
        {
            //IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //IN:tcpSyncObj = TcpSyncオブジェクト

            //関数値:true=正常終了,false=異常終了
            List<TcpSyncObject> tcpSyncList = new List<TcpSyncObject>();
            tcpSyncList.Add(tcpSyncObj);
            bool isResult = TcpSyncRegist(monitor, tcpSyncList);
            return isResult;
        }
        /// <summary>
        /// NeoMaster2のTcpSyncテーブルを削除する
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="tcpSyncList"></param>
        /// <returns></returns>
        public virtual bool TcpSyncDelete(int monitor, List<TcpSyncObject> tcpSyncList)
        {
            //IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //IN:tcpSyncList = TcpSyncオブジェクトリスト

            //関数値:true=正常終了,false=異常終了
            bool isResult = false;
            TcpSyncDBWrite con = new TcpSyncDBWrite() { DBEngine = _db_engineMaster1 };
            DBErrorObject dbErr = new DBErrorObject();
            // Mode 4 selects delete SQL; the list is passed on as given.
            isResult = con.TcpSyncWrite(4, tcpSyncList, ref dbErr);
            SetDBResultMessage(isResult, dbErr, monitor);
            return isResult;
        }
        /// <summary>
        /// NeoMaster2のTcpSyncテーブルを削除する
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public virtual bool TcpSyncDelete(int monitor, string guid = "")
        {
            //IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //IN:guid = 削除対象のGUID

            //関数値:true=正常終了,false=異常終了
            List<TcpSyncObject> tcpSyncList = new List<TcpSyncObject>();
            TcpSyncObject tcpSyncObj = new TcpSyncObject();
            // Only guid is set, so the delete is built from a record whose other fields keep their
            // defaults.
            tcpSyncObj.guid = guid;
            tcpSyncList.Add(tcpSyncObj);

            bool isResult = TcpSyncDelete(monitor, tcpSyncList);
            return isResult;
        }
        /// <summary>
        /// メッセージを作成します
        /// </summary>
        /// <param name="isResult"></param>
        /// <param name="DBErr"></param>
        /// <param name="monitor"></param>
        protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor)
        {
            MsgObject msgObj = new MsgObject();

            if (isResult)
            {
                msgObj.cd = 82810021;
            }
            else
            {
                // Same rule as the reader: a generic write-error code when err_No is 0, otherwise
                // the DB error number.
                if (DBErr.err_No == 0)
                {
                    msgObj.cd = 82811023;
                    msgObj.word = new string[] { "結果書込" };
                }
                else
                {
                    msgObj.cd = DBErr.err_No;
                    msgObj.word = new string[] { "結果書込" };
                }
                // monitor 0 suppresses monitor output, but the message is still stored in
                // _lastMsgObj.
                if (monitor != 0)
                {
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }
            _lastMsgObj = msgObj;
        }
    }
}
