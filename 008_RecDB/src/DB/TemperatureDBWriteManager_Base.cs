/*
 * Front end for inserting, updating and deleting temperature results, and for copying them into
 * backup databases. The six public write methods only choose a mode number (2, 3 or 4) and, for a
 * single object, wrap it in a list. WriteTemperatureBase then creates a TemperatureDBWrite with
 * the engine in _db_engine, runs the write and records a message through SetDBResultMessage. That
 * message waits in _lastMsgObj until GetLastMsgObj returns a clone and clears it; backup writes
 * record no message.
 */
using System.Collections.Generic;
using System.IO;

using RecCore.Global;
using RecCore.Object;
using RecDB.Common;
using RecDB.Object;

using VeltaRel.Global;
using static TDUtil.DB.DBCommon;

namespace RecDB.DB
{
	/// <summary>体温検出結果データ 書込みクラス</summary>
	public class TemperatureDBWriteManager_Base
	{
		/// <summary>DB種別</summary>
		protected DBEngineType _db_engine;

		/// <summary>直前のメッセージ情報</summary>
		protected MsgObject _lastMsgObj = null;

		/// <summary>write関連コンストラクタ</summary>
		public TemperatureDBWriteManager_Base()
		{
			// The engine defaults to Access MDB. Every TemperatureDBWrite created later takes this
			// value, so a subclass that changes _db_engine affects all later writes.
			this._db_engine = DBEngineType.DB_ENGINE_ACCESS_MDB;
		}


		/// <summary>
		/// 体温測定結果DBへのINSERT
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="temperaList">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureInsert(int monitor, List<TemperatureMeasureObject> temperaList)
		{
			// Mode 2 selects the INSERT builder in TemperatureWrite; any other value there
			// produces a warning and a false result.
			return this.WriteTemperatureBase(2, monitor, temperaList);
		}

		/// <summary>
		/// 体温測定結果DBへのINSERT
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tmObj">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureInsert(int monitor, TemperatureMeasureObject tmObj)
		{
			// The single-object overload builds a one-element list, so it takes exactly the same
			// path as a batch of one.
			return this.WriteTemperatureBase(2, monitor, new List<TemperatureMeasureObject>() { tmObj });
		}

		/// <summary>
		/// 体温測定結果DBへのUPDATE
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="temperaList">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureUpdate(int monitor, List<TemperatureMeasureObject> temperaList)
		{
			return this.WriteTemperatureBase(3, monitor, temperaList);
		}

		/// <summary>
		/// 体温測定結果DBへのUPDATE
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tmObj">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureUpdate(int monitor, TemperatureMeasureObject tmObj)
		{
			return this.WriteTemperatureBase(3, monitor, new List<TemperatureMeasureObject>() { tmObj });
		}

		/// <summary>
		/// 体温測定結果DBへのDELETE
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="temperaList">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureDelete(int monitor, List<TemperatureMeasureObject> temperaList)
		{
			return this.WriteTemperatureBase(4, monitor, temperaList);
		}

		/// <summary>
		/// 体温測定結果DBへのDELETE
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tmObj">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool WriteTemperatureDelete(int monitor, TemperatureMeasureObject tmObj)
		{
			return this.WriteTemperatureBase(4, monitor, new List<TemperatureMeasureObject>() { tmObj });
		}

		/// <summary>
		/// 直前のメッセージを取得する(内部で強制的にNULLクリアされます)
		/// </summary>
		/// <returns>直前のメッセージ情報</returns>
		public virtual MsgObject GetLastMsgObj()
		{
			if (_lastMsgObj == null)
				return null;

			MsgObject retObj = (MsgObject)_lastMsgObj.Clone();
			_lastMsgObj = null;
			return retObj;
		}

		#region ================ private(protected) ================

		/// <summary>
		/// 体温測定結果DB書込み処理基底(引数にて書込モードを制御)
		/// </summary>
		/// <param name="writeMode">Integer：書込みモード（2:INSERT 3:UPDATE 4:DELETE）</param>
		/// <param name="monitor">表示領域</param>
		/// <param name="temperaList">登録体温検出結果</param>
		/// <returns>結果</returns>
		protected virtual bool WriteTemperatureBase(int writeMode, int monitor, List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;

			// DBエラーの初期化
			DBErrorObject errObj = new DBErrorObject();

			// DB書き込みVer3.0
			TemperatureDBWrite temperatureDBWrite = new TemperatureDBWrite();
			temperatureDBWrite.DBEngine = this._db_engine;
			// The whole list is written in one call, so the result and the message describe the
			// batch as a whole, not each row.
			ret = temperatureDBWrite.TemperatureWrite(writeMode, temperaList, ref errObj);

			// DB書き込みメッセージ
			this.SetDBResultMessage(ret, errObj, monitor);

			return ret;
		}

		/// <summary>
		/// 体温測定結果のバックアップDBへのINSERT
		/// </summary>
		/// <param name="temperaList">登録体温検出結果</param>
		/// <returns>結果</returns>
		public virtual bool TemperatureMeasureBackUp(List<TemperatureMeasureObject> temperaList)
		{
			bool retMainDB = false;
			bool retSubDB = false;

			// バックアップDBのパス
			var mainDataSource = Path.Combine(GlobalData.Setting.BackupSection.backupFolder, "AlcRecData", "Database", "alctable_main.000");
			var subDataSource = Path.Combine(GlobalData.Setting.BackupSection.backupFolder, "AlcRecData", "Database", "alctable_sub.000");

			// DB書き込みVer3.0
			TemperatureDBWrite temperatureDBWrite = new TemperatureDBWrite();
			temperatureDBWrite.DBEngine = this._db_engine;

			// DBエラーの初期化
			DBErrorObject errObj = new DBErrorObject();

			// メイン・サブ両方のバックアップDBへ書込む
			retMainDB = temperatureDBWrite.TemperatureBackUpWrite(mainDataSource, temperaList, ref errObj);
			// The sub backup is written even when the main backup write fails, and both writes
			// share errObj.
			retSubDB = temperatureDBWrite.TemperatureBackUpWrite(subDataSource, temperaList, ref errObj);

			// Returns true only when both backup writes succeed. No message is stored for either
			// outcome, so _lastMsgObj keeps its previous value.
			return (retMainDB && retSubDB);
		}

		/// <summary>
		/// DBの実行結果を標準メッセージで登録する。
		/// </summary>
		/// <param name="isResult">true:成功 false:失敗</param>
		/// <param name="DBErr">処理実行時のエラー内容</param>
		/// <param name="monitor">表示領域</param>
		protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor)
		{
			MsgObject msgObj = new MsgObject();
			if (isResult)
			{
				msgObj.cd = 88603011;   // ログ登録用
			}
			else
			{
				// With no DB error number, a generic failure code is used. The word is always the
				// fixed write-operation name, whereas the read manager takes the name as a
				// parameter.
				if (DBErr.err_No == 0)
				{
					msgObj.cd = 88603025;
					msgObj.word = new string[] { "体温測定結果書込" };
				}
				else
				{
					msgObj.cd = DBErr.err_No;
					msgObj.word = new string[] { "体温測定結果書込" };
				}
				// A monitor of 0 keeps the failure off the screen, but it is still kept for
				// GetLastMsgObj.
				if (monitor != 0)
				{
					MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
				}
			}
			// Success and failure both overwrite any message not yet collected.
			_lastMsgObj = msgObj;
		}
		#endregion
	}

	/// <summary>体温検出結果データ 書込みクラス</summary>
	public class TemperatureDBWriteManager : TemperatureDBWriteManager_Base
	{

	}
}
