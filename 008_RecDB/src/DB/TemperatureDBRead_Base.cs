/*
 * Runs SELECT queries against the temperature result data for receive-time ranges,
 * measurement-time ranges, counts and per-member normal-temperature averages. Every method follows
 * the same sequence: call init_Data1, have ConvertTemperatureRead build SQL for the current
 * engine, wait up to DB_LOCK_WAIT_TIMEOUT for the shared _syncobj lock, run the query with DBRead
 * or DBCount, and map rows to objects with DataTable2Object. The lock is released in finally only
 * when mutexFlag shows it was taken. Every failure path returns false, and exceptions also mark
 * DBErr as a system error through SetSystemErrObj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Windows.Forms;

using RecCore.Global;
using RecCore.Object;
using RecDB.Common;
using RecDB.Object;

namespace RecDB.DB
{
	/// <summary>体温検出結果データ 読み込みクラス</summary>
	public class TemperatureDBRead_Base : DBControl
	{
		#region < 読み込み基本ロジック > 

		/// <summary>
		/// 体温測定結果DB読込処理
		/// </summary>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="receive_dateTime_from">DateTime：受信日時開始日（制限下限日）</param>
		/// <param name="receive_dateTime_to">DateTime：受信日時終了日（制限上限日）</param>
		/// <param name="temperaList">List:TemperatureMeasureObject：取得体温情報</param>
		/// <param name="DBErr">DBErrorObject：エラーオブジェクト</param>
		/// <param name="member_id">String：社員ID</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool ReadTyingReceiveRange(DBConst.TemperatureDBTyingFilter tyingFilter, DateTime receive_dateTime_from, DateTime receive_dateTime_to, ref List<TemperatureMeasureObject> temperaList, ref DBErrorObject DBErr, string member_id = "")
		{
			SLC.Debug(88601011);
			init_Data1();

			bool valid = false;
			bool mutexFlag = false;
			// The converter is created per call with this reader's _db_engine, so the SQL dialect
			// follows the engine the manager assigned before calling.
			ConvertTemperatureRead convertTemperatureRead = new ConvertTemperatureRead(_db_engine);
			string selectSql = string.Empty;
			DataTable dataTabl = null;

			try
			{
				// The SQL is built before the lock is requested, so a failed build returns false
				// without ever waiting on _syncobj.
				if (convertTemperatureRead.ConvertSelectTyingReceiveRange(tyingFilter, receive_dateTime_from, receive_dateTime_to,
				                                                          ref selectSql, member_id, false))
				{
					try
					{
						// Waits at most DB_LOCK_WAIT_TIMEOUT. On timeout the method returns
						// straight away, and because mutexFlag is still false, finally does not
						// release a lock it never got.
						mutexFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
						if (!mutexFlag)
						{
							SLC.ErrorFormat(88601084, _dbType);	//DBのロック待機実行時にタイムアウトが発生
							valid = false;
							SLC.Debug(88601041);
							return valid;
						}
					}
					catch (AbandonedMutexException)
					{
						// An abandoned mutex still gives this thread ownership, so the read goes
						// ahead and the flag is set so that finally releases the lock.
						mutexFlag = true;
					}

					//SELECT文の実行
					if (DBRead(selectSql, ref dataTabl, ref DBErr))
					{
						//DataTable → Object変換
						if (convertTemperatureRead.DataTable2Object(dataTabl, ref temperaList))
						{
							valid = true;
						}
						else
						{
							SLC.Error(88601114);	//DataTable2Object()処理が失敗
							// A conversion failure is recorded as a system error in DBErr. A
							// DBRead failure below leaves DBErr as DBRead filled it.
							SetSystemErrObj(ref DBErr);
							valid = false;
						}
					}
					else
					{
						SLC.Error(88601104);	//DBRead()処理が失敗
						valid = false;
					}
				}
				else
				{
					SLC.Error(88601094);	//ConvertSelectTyingReceiveRange()処理が失敗
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88601074, ex);	//Exceptionが発生
				SetSystemErrObj(ref DBErr);
				valid = false;
			}
			finally
			{
				// Runs on every exit after the wait, including the timeout return and exceptions,
				// so an acquired lock is released each time.
				if (mutexFlag)
				{
					_syncobj.ReleaseMutex();
				}
			}
			SLC.Debug(88601021);
			return valid;
		}

		/// <summary>
		/// 体温測定結果DB読込処理
		/// </summary>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="sokutei_dateTime_from">DateTime：測定日時開始日（制限下限日）</param>
		/// <param name="sokutei_dateTime_to">DateTime：測定日時終了日（制限上限日）</param>
		/// <param name="temperaList">List:TemperatureMeasureObject：取得体温情報</param>
		/// <param name="DBErr">DBErrorObject：DBエラー情報</param>
		/// <param name="member_id">String：社員ID</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool ReadMesureTimeRange(DBConst.TemperatureDBTyingFilter tyingFilter, DateTime sokutei_dateTime_from, DateTime sokutei_dateTime_to, ref List<TemperatureMeasureObject> temperaList, ref DBErrorObject DBErr, string member_id = "")
		{
			SLC.Debug(88601031);
			init_Data1();

			bool valid = false;
			bool mutexFlag = false;
			ConvertTemperatureRead convertTemperatureRead = new ConvertTemperatureRead(_db_engine);
			string selectSql = string.Empty;
			DataTable dataTabl = null;

			try
			{
				// Follows the same flow as ReadTyingReceiveRange, but the SQL filters on
				// measurement time and the log codes differ.
				if (convertTemperatureRead.ConvertSelectMeasureTimeRange(tyingFilter, sokutei_dateTime_from, sokutei_dateTime_to, ref selectSql, member_id, false))
				{
					try
					{
						mutexFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
						if (!mutexFlag)
						{
							SLC.ErrorFormat(88601134, _dbType);	//DBのロック待機実行時にタイムアウトが発生
							valid = false;
							SLC.Debug(88601041);
							return valid;
						}
					}
					catch (AbandonedMutexException)
					{
						mutexFlag = true;
					}

					//SELECT文の実行
					if (DBRead(selectSql, ref dataTabl, ref DBErr))
					{
						//DataTable → Object変換
						if (convertTemperatureRead.DataTable2Object(dataTabl, ref temperaList))
						{
							valid = true;
						}
						else
						{
							SLC.Error(88601164);	//DataTable2Object()処理が失敗
							SetSystemErrObj(ref DBErr);
							valid = false;
						}
					}
					else
					{
						SLC.Error(88601154);	//DBRead()処理が失敗
						valid = false;
					}
				}
				else
				{
					SLC.Error(88601144);	//ConvertSelectMeasureTimeRange()処理が失敗
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88601124, ex);	//Exceptionが発生
				SetSystemErrObj(ref DBErr);
				valid = false;
			}
			finally
			{
				if (mutexFlag)
				{
					_syncobj.ReleaseMutex();
				}
			}
			SLC.Debug(88601041);
			return valid;
		}

		/// <summary>
		/// 体温測定結果DB読込処理
		/// </summary>
		/// <param name="dbMode">Integer：DBアクセスモード（1：重複データチェック）</param>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="sokutei_dateTime_from">DateTime：測定日時開始日（制限下限日）</param>
		/// <param name="sokutei_dateTime_to">DateTime：測定日時終了日（制限上限日）</param>
		/// <param name="count">Integer：結果件数</param>
		/// <param name="DBErr">DBErrorObject：DBエラー情報</param>
		/// <param name="member_id">String：社員ID</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool CountMesureTimeRange(int dbMode, DBConst.TemperatureDBTyingFilter tyingFilter, DateTime sokutei_dateTime_from, DateTime sokutei_dateTime_to, ref int count, ref DBErrorObject DBErr, string member_id = "")
		{
			SLC.Debug(88601321);
			init_Data1();

			bool valid = false;
			bool mutexFlag = false;
			ConvertTemperatureRead convertTemperatureRead = new ConvertTemperatureRead(_db_engine);
			string selectSql = "";

			try
			{
				// The last argument is true here and false in ReadMesureTimeRange; that is the
				// only difference in how the two methods build their SQL.
				if (convertTemperatureRead.ConvertSelectMeasureTimeRange(tyingFilter, sokutei_dateTime_from, sokutei_dateTime_to, ref selectSql, member_id, true))
				{
					try
					{
						mutexFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
						if (!mutexFlag)
						{
							SLC.ErrorFormat(88601354, _dbType);	//DBのロック待機実行時にタイムアウトが発生
							valid = false;
							SLC.Debug(88601331);
							return valid;
						}
					}
					catch (AbandonedMutexException)
					{
						mutexFlag = true;
					}

					//SELECT文の実行
					if (DBCount(dbMode, selectSql, ref count, ref DBErr))
					{
						// DBCount fills count directly using dbMode, so no DataTable is produced
						// or converted.
						valid = true;
					}
					else
					{
						SLC.Error(88601374);	//DBCount()処理が失敗
						valid = false;
					}
				}
				else
				{
					SLC.Error(88601364);	//ConvertSelectMeasureTimeRange()処理が失敗
					// Unlike the list readers, a failed SQL build here is also recorded as a
					// system error in DBErr.
					SetSystemErrObj(ref DBErr);
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88601344, ex);	//Exceptionが発生
				SetSystemErrObj(ref DBErr);
				valid = false;
			}
			finally
			{
				if (mutexFlag)
				{
					_syncobj.ReleaseMutex();
				}
			}
			SLC.Debug(88601331);
			return valid;
		}

		/// <summary>
		/// 平熱値取得の取得
		/// </summary>
		/// <param name="dayCount">使用範囲</param>
		/// <param name="member_id">社員ID</param>
		/// <param name="deviceName">機器名</param>
		/// <param name="systemDate">基準日</param>
		/// <param name="sokuteiDateTimeFrom">測定日時FROM</param>
		/// <param name="sokuteiDateTimeTo">測定日時TO</param>
		/// <param name="nfObj">平熱情報</param>
		/// <param name="DBErr">DBエラーオブジェクト</param>
		/// <returns></returns>
		public virtual bool ReadEachAvarage(int dayCount, string member_id, string deviceName, DateTime systemDate, DateTime sokuteiDateTimeFrom, DateTime sokuteiDateTimeTo, out NormalFeverWorkObject nfObj, ref DBErrorObject DBErr)
		{
			SLC.Debug(88601051);
			init_Data1();

			bool valid = false;
			bool mutexFlag = false;
			ConvertTemperatureRead convertTemperatureRead = new ConvertTemperatureRead(_db_engine);
			string selectSql = string.Empty;
			DataTable dataTabl = null;

			// nfObj is set to null first, so every early return and failure hands back null.
			nfObj = null;

			try
			{
				if (convertTemperatureRead.ConvertEachAverageSQL(dayCount, member_id, deviceName, systemDate, sokuteiDateTimeFrom,
				                                                 sokuteiDateTimeTo, ref selectSql))
				{
					try
					{
						mutexFlag = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
						if (!mutexFlag)
						{
							SLC.ErrorFormat(88601184, _dbType);	//DBのロック待機実行時にタイムアウトが発生
							valid = false;
							SLC.Debug(88601061);
							return valid;
						}
					}
					catch (AbandonedMutexException)
					{
						mutexFlag = true;
					}

					//SELECT文の実行
					if (DBRead(selectSql, ref dataTabl, ref DBErr))
					{
						// A local list receives the converted rows, and only its first entry is
						// returned.
						List<NormalFeverWorkObject> nfObjLis = new List<NormalFeverWorkObject>();

						//DataTable → Object変換
						if (convertTemperatureRead.DataTable2Object(dataTabl, ref nfObjLis))
						{
							// First() throws on an empty list. The exception is caught below,
							// logged and recorded as a system error, and the method returns false
							// with nfObj still null.
							nfObj = nfObjLis.First();
							valid = true;
						}
						else
						{
							SLC.Error(88601214);	//DataTable2Object()処理が失敗
							SetSystemErrObj(ref DBErr);
							valid = false;
						}
					}
					else
					{
						SLC.Error(88601204);	//DBRead()処理が失敗
						valid = false;
					}
				}
				else
				{
					SLC.Error(88601194);	//ConvertEachAverageSQL()処理が失敗
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88601174, ex);	//Exceptionが発生
				SetSystemErrObj(ref DBErr);
				valid = false;
			}
			finally
			{
				// Uses the same release rule as the other readers: the lock is released only if
				// the wait or an abandoned mutex gave ownership.
				if (mutexFlag)
				{
					_syncobj.ReleaseMutex();
				}
			}
			SLC.Debug(88601061);
			return valid;
		}
		#endregion
	}

	/// <summary>体温検出結果データ基本処理</summary>
	public class TemperatureDBRead : TemperatureDBRead_Base
	{

	}
}
