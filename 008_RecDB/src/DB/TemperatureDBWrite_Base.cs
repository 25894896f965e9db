/*
 * Turns temperature result objects into SQL and runs it against the main database, a backup
 * database file, or a maintenance pass. TemperatureWrite builds INSERT, UPDATE or DELETE
 * statements by mode and passes them to WriteDiffJounal before running them with DBWrite. Its
 * mutexFlag is set only through that journal call, and finally releases _syncobj when the flag is
 * true. TemperatureBackUpWrite always builds INSERT SQL and writes it to a named data source, with
 * no journal step or lock. Maintenance_Data1 queues a delete of old rows and then runs the base
 * Maintenance routine.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using RecCore.Global;
using RecCore.Object;
using RecDB.Common;
using RecDB.Object;

namespace RecDB.DB
{
	/// <summary>体温検出結果データ 書き込みクラス</summary>
	public class TemperatureDBWrite_Base : DBControl
	{
		#region < 書込み基本ロジック > 

		/// <summary>
		/// 体温検出結果DB書込み処理
		/// </summary>
		/// <param name="writeMode">Integer：書込みモード（2:INSERT 3:UPDATE 4:DELETE）</param>
		/// <param name="temperaList">List(Of TemperatureMeasureObject)：取得体温情報</param>
		/// <param name="errObj">DBErrorObject：DBエラー情報</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool TemperatureWrite(int writeMode, List<TemperatureMeasureObject> temperaList, ref DBErrorObject errObj)
		{
			SLC.Debug(88701151);
			init_Data1();

			bool valid = false;
			bool mutexFlag = false;
			bool retFlag = false;
			List<string> executeSql = new List<string>();
			// The converter is created per call with the current _db_engine, so the generated SQL
			// follows the engine the manager assigned.
			ConvertTemperatureWrite convertTemperatureWrite = new ConvertTemperatureWrite(_db_engine);

			try
			{
				//追加、更新、削除モードに応じたSQLを作成
				switch (writeMode)
				{
					case 2:
						retFlag = convertTemperatureWrite.ConvertInsertSQL(temperaList, ref executeSql);
						break;
					case 3:
						retFlag = convertTemperatureWrite.ConvertUpdateSQL(temperaList, ref executeSql);
						break;
					case 4:
						retFlag = convertTemperatureWrite.ConvertDeleteSQL(temperaList, ref executeSql);
						break;
					// Any mode other than 2, 3 or 4 leaves retFlag false. Nothing is journaled or
					// executed, and errObj is marked as a system error below.
					default:
						SLC.Warn(88701173);	//書き込み実行時に処理区分に想定外の値
						retFlag = false;
						break;
				}

				// The journal call only runs once SQL has been built, and the main DBWrite only
				// runs after WriteDiffJounal succeeds. A journal failure therefore skips the main
				// write.
				if (retFlag)
				{
					//差分ジャーナルの書込み
					if (WriteDiffJounal(executeSql, ref mutexFlag, ref errObj))
					{
						//メインSQLの実行
						if (DBWrite(executeSql, ref errObj))
						{
							valid = true;
						}
						else
						{
							SLC.Error(88701144);	//DBWrite()処理が失敗
							valid = false;
						}
					}
					else
					{
						//書込み対象データをログに記載
						for (int intTemp = 0; intTemp < temperaList.Count; intTemp++)
						{
							// When journaling fails, each row's mode, member id and company code
							// is logged before the early return. finally still releases the lock
							// if WriteDiffJounal had taken it.
							SLC.InfoFormat(88701122, writeMode, temperaList[intTemp].member_id_spAdd, temperaList[intTemp].company_cd_spAdd);
						}
						SLC.ErrorFormat(88701114, _dbType);	//DBへの書き込みを中断
						valid = false;
						SLC.Debug(88701161);
						return valid;
					}
				}
				else
				{
					SLC.Error(88701134);	//SQL変換処理が失敗
					SetSystemErrObj(ref errObj);
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88701104, ex);	//Exceptionが発生
				SetSystemErrObj(ref errObj);
				valid = false;
			}
			finally
			{
				// mutexFlag changes only through WriteDiffJounal, so this releases the lock that
				// call took, on every exit including exceptions.
				if (mutexFlag)
				{
					_syncobj.ReleaseMutex();
				}
			}
			SLC.Debug(88701161);
			return valid;
		}

		/// <summary>
		/// 体温検出結果DB書込み処理(バックアップDB)
		/// </summary>
		/// <param name="dataSource">String：書込み先データソース</param>
		/// <param name="temperaList">List(Of TemperatureMeasureObject)：取得体温情報</param>
		/// <param name="errObj">DBErrorObject：DBエラー情報</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool TemperatureBackUpWrite(string dataSource, List<TemperatureMeasureObject> temperaList, ref DBErrorObject errObj)
		{
			bool valid = false;
			List<string> executeSql = new List<string>();
			ConvertTemperatureWrite convertTemperatureWrite = new ConvertTemperatureWrite(_db_engine);

			try
			{
				//INSERTモードに応じたSQLを作成
				valid = convertTemperatureWrite.ConvertInsertSQL(temperaList, ref executeSql);
				// valid first holds the SQL build result and is then overwritten by the write
				// result.
				if (valid)
				{
					//メインSQLの実行
					if (DBWrite(executeSql, dataSource))
					{
						// DBWrite here takes the data source path instead of an error object, so a
						// failed backup write leaves errObj untouched. Only build failures and
						// exceptions mark it as a system error.
						valid = true;
					}
					else
					{
						SLC.Error(88701144);	//DBWrite()処理が失敗
						valid = false;
					}
				}
				else
				{
					SLC.Error(88701134);	//ConvertInsertSQL()処理が失敗
					SetSystemErrObj(ref errObj);
					valid = false;
				}
			}
			catch (Exception ex)
			{
				SLC.Error(88701104, ex);	//Exceptionが発生
				SetSystemErrObj(ref errObj);
				valid = false;
			}
			return valid;
		}

		/// <summary>
		/// 体温結果表の古いデータ削除を含むメンテナンス処理
		/// </summary>
		/// <param name="processType">Integer：1：異常データ処理、0：正常データのみ処理</param>
		/// <param name="dbErr">DBエラー内容のオブジェクト</param>
		/// <returns>true:正常取得 false:異常</returns>
		public virtual bool Maintenance_Data1(int processType, ref DBErrorObject dbErr)
		{
			bool valid = false;
			init_Data1();

			ConvertTemperatureWrite writeConv = new ConvertTemperatureWrite(_db_engine);
			bool writeConvresult = false;
			string subDeleteSqlKeep = "";

			// 古いデータを削除するSQLを作成
			writeConvresult = writeConv.ConvertHistoricSQL(ref subDeleteSqlKeep);

			// 古いデータを削除するSQLをメンテ対象SQL群に追加しておく
			_lisOldDataDel.Add(subDeleteSqlKeep);

			// The old-data delete statement is queued before Maintenance runs, and processType and
			// dbErr pass straight through. The result is whatever Maintenance returns.
			valid = Maintenance(processType, ref dbErr);
			return valid;
		}
		#endregion
	}

	/// <summary>体温検出結果データ基本処理</summary>
	public class TemperatureDBWrite : TemperatureDBWrite_Base
	{

	}
}
