/*
 * Turns alcohol measurement objects into SQL command objects for T_AlcoholMeasure, and pulls the
 * SQL text out of such commands. For write mode 2, ConvertSQL walks the list, loads one parameter
 * per AlcoholMeasureObject field onto the parameter state inherited from ConvertSQL, and appends
 * the resulting InsertCommand to the caller's list. ToSQLList then reduces a command list to its
 * SQL strings.
 */
using System;
using System.Collections.Generic;
using RecCore.Object;
using TDUtil.DB;
using RecDB.Object;

namespace RecDB.DB
{
	/// <summary>
	/// アルコール測定データのライトコンバータクラスベースです。
	/// </summary>
	public partial class ConvertAlcMeasureWrite_Base : ConvertSQL
	{
		/// <summary>
		/// 測定オブジェクトよりSQLオブジェクトリストを作成する
		/// </summary>
		/// <param name="writeMode">処理モード</param>
		/// <param name="actObjList">測定データのオブジェクトリスト</param>
		/// <param name="listCommand">SQLオブジェクトリスト</param>
		/// <returns>true:成功、false:失敗</returns>
		public virtual bool ConvertSQL(int writeMode, List<AlcoholMeasureObject> actObjList, ref List<SQLCommandObject> listCommand)
		{
			// Only mode 2 builds commands. Modes 3, 4 and any other value add nothing, and every
			// mode returns true, so an empty command list is not treated as failure.
			foreach (var item in actObjList)
			{
				//初期化
				ClearParameter();
				//登録テーブル
				Table = "T_AlcoholMeasure";

				// The switch sits inside the loop, so the mode is checked again for each item; a
				// null actObjList makes foreach throw before anything is added.
				switch (writeMode)
				{
					// Mode 2 is the INSERT value of EditModeEnum. Each parameter name is the
					// column name, and its type matches its field: strings as String, the DateTime
					// as DateTime, decimals as Decimal, ints as Int32 and bools as Boolean.
					case 2:
						AddParameter("member_id", item.member_id, System.Data.DbType.String);
						AddParameter("company_cd", item.company_cd, System.Data.DbType.String);
						AddParameter("alco_serialNum", item.alco_serialNum, System.Data.DbType.String);
						// alco_datetime is a non-nullable DateTime, so an object that never set it
						// sends DateTime.MinValue, not a null.
						AddParameter("alco_datetime", item.alco_datetime, System.Data.DbType.DateTime);
						AddParameter("alco_value", item.alco_value, System.Data.DbType.Decimal);
						AddParameter("alco_Result_cd", item.alco_Result_cd, System.Data.DbType.Int32);
						// String fields such as betaCam1_comment are passed as they are, so they
						// are null when the object never set them.
						AddParameter("betaCam1_comment", item.betaCam1_comment, System.Data.DbType.String);
						AddParameter("ampCheck", item.ampCheck, System.Data.DbType.Boolean);
						AddParameter("mouthSuction_cd", item.mouthSuction_cd, System.Data.DbType.Int32);
						AddParameter("isAlcMachine_nonConnect", item.isAlcMachine_nonConnect, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_error", item.isAlcMachine_error, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_warning", item.isAlcMachine_warning, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_timeout", item.isAlcMachine_timeout, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_cancel", item.isAlcMachine_cancel, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_waitRetry", item.isAlcMachine_waitRetry, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_dbNonSame", item.isAlcMachine_dbNonSame, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_mouthPice", item.isAlcMachine_mouthPice, System.Data.DbType.Boolean);
						AddParameter("isAlcFaceDetectMiss", item.isAlcFaceDetectMiss  , System.Data.DbType.Boolean);
						AddParameter("isAlcMouthSuction1", item.isAlcMouthSuction1, System.Data.DbType.Boolean);
						AddParameter("isAlcMouthSuction2", item.isAlcMouthSuction2, System.Data.DbType.Boolean);
						AddParameter("isAlcMouthSuction3", item.isAlcMouthSuction3, System.Data.DbType.Boolean);
						AddParameter("isAlcDataCommErr01", item.isAlcDataCommErr01, System.Data.DbType.Boolean);
						AddParameter("isAlcDataCommErr02", item.isAlcDataCommErr02, System.Data.DbType.Boolean);
						AddParameter("isAlcFaceCamera", item.isAlcFaceCamera, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine", item.isAlcMachine, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_evacu", item.isAlcMachine_evacu, System.Data.DbType.Boolean);
						AddParameter("isAlcMachine_backup", item.isAlcMachine_backup, System.Data.DbType.Boolean);
						AddParameter("isEntryError", item.isEntryError, System.Data.DbType.Boolean);
						AddParameter("isAlcDetect", item.isAlcDetect, System.Data.DbType.Boolean);
						// soundmode goes out as Int32, like the other code fields alco_Result_cd
						// and mouthSuction_cd.
						AddParameter("soundmode", item.soundmode, System.Data.DbType.Int32);
						// The column is startWay_cd, but the value comes from StartWaycd.
						AddParameter("startWay_cd", item.StartWaycd, System.Data.DbType.Int32);
						// txt_1 to txt_5 and val_1 to val_5 are five string columns and five
						// decimal columns, copied one to one from the fields of the same names.
						AddParameter("txt_1", item.txt_1, System.Data.DbType.String);
						AddParameter("txt_2", item.txt_2, System.Data.DbType.String);
						AddParameter("txt_3", item.txt_3, System.Data.DbType.String);
						AddParameter("txt_4", item.txt_4, System.Data.DbType.String);
						AddParameter("txt_5", item.txt_5, System.Data.DbType.String);
						AddParameter("val_1", item.val_1, System.Data.DbType.Decimal);
						AddParameter("val_2", item.val_2, System.Data.DbType.Decimal);
						AddParameter("val_3", item.val_3, System.Data.DbType.Decimal);
						AddParameter("val_4", item.val_4, System.Data.DbType.Decimal);
						AddParameter("val_5", item.val_5, System.Data.DbType.Decimal);

						// The command is added right after its parameters are set, before the next
						// item clears them.
						listCommand.Add(InsertCommand);
						// listCommand is only appended to, never replaced, so the caller must pass
						// a list that already exists.
						break;

					case 3:	//該当なし
						break;

					case 4:	//該当なし
						break;
				}
			}

			return true;
		}

		/// <summary>
		/// リストのSQLオブジェクトのSQL部分をListで返却する(DownLoad用)
		/// </summary>
		/// <param name="listCommand">SQLコマンドオブジェクト</param>
		/// <returns>SQL文のリスト</returns>
		public static List<string> ToSQLList(List<SQLCommandObject> listCommand)
		{
			// Keeps the command order. An empty input gives an empty list.
			List<string> listSQL = new List<string>();

			// Only the SQL property of each command goes into the result; ToSQLList is static and
			// needs no converter instance.
			foreach (var item in listCommand)
			{
				listSQL.Add(item.SQL);
			}
			return listSQL;
		}
	}
}
