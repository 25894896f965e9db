/*
 * Reads TcpSync rows through TcpSyncDBRead on the Master1 engine and records the outcome as a
 * message object. On failure the message is also sent to the given monitor unless monitor is 0.
 * GetLastMsgObj hands out a copy of the last message once and then clears it.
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
	/// 端末別同期テーブルDB転送クラス
	/// </summary>
	public class TcpSyncReadManager_Base
	{
		protected MsgObject _lastMsgObj = null;
		protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
		protected DBEngineType _db_engineMaster1 = DBEngineType.DB_ENGINE_SQLITE;
		protected DBEngineType _db_engineMaster2 = DBEngineType.DB_ENGINE_SQLITE;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TcpSyncReadManager_Base()
		{
		}

		/// <summary>
		/// 端末別同期テーブル検索し、取得した情報を返す
		/// </summary>
		/// <param name="monitor"></param>
		/// <param name="tcpSyncObj"></param>
		/// <param name="guid"></param>
		/// <returns></returns>
		public virtual bool TcpSyncRead(int monitor, ref List<TcpSyncObject> tcpSyncObj, string guid = "")
		{
			//IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
			//OUT:tcpSyncObj = Master2内のTcpSyncオブジェクト
			//IN:guid 測定結果のguid
			//関数値:true=正常終了,false=異常終了
			bool isResult = false;
			TcpSyncDBRead con = new TcpSyncDBRead();
			// Only the Master1 engine is used for the read.
			con.DBEngine = _db_engineMaster1;
			DBErrorObject dbErr = new DBErrorObject();
			isResult = con.TcpSyncRead(ref tcpSyncObj, ref dbErr, guid);
			SetDBResultMessage(isResult, dbErr, monitor);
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
				msgObj.cd = 82910021;
			}
			else
			{
				// err_No 0 means the lower layer set no error number, so a generic read-error code
				// is used; otherwise the DB error number itself becomes the message code.
				if (DBErr.err_No == 0)
				{
					msgObj.cd = 22099135;
					msgObj.word = new string[] { "結果読込" };
				}
				else
				{
					msgObj.cd = DBErr.err_No;
					msgObj.word = new string[] { "結果読込" };
				}
				if (monitor != 0)
				{
					MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
				}
			}
			_lastMsgObj = msgObj;
		}

		/// <summary>
		/// 最後に出力したメッセージを返します
		/// </summary>
		/// <returns></returns>
		public virtual MsgObject GetLastMsgObj()
		{
			if (_lastMsgObj == null)
				return null;

			MsgObject errMsg;
			// Returns a clone and clears the field, so a second call with no operation in between
			// returns null.
			errMsg = (MsgObject)_lastMsgObj.Clone();
			_lastMsgObj = null;
			return errMsg;
		}
	}
}
