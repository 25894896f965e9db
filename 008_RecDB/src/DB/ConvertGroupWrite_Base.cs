/*
 * Turns each group object into an SQL command for the M_Group table and appends it to the caller's
 * list. The numeric write mode picks the kind of command. For every item, the parameter state
 * inherited from the base is cleared and the table is set again. Then that row's values are added,
 * and the matching Insert, Update or Delete command is taken. Updates and deletes find the row
 * through an AND-joined WHERE over code, type, registration time and life flag. ToSQLList pulls
 * the SQL text out of such a command list.
 */
using System;
using System.Collections.Generic;
using VeltaRel.FileIO;
using TDUtil.DB;

namespace RecDB.DB
{
	/// <summary>
	/// グループのライトコンバータクラスベースです。
	/// </summary>
	public class ConvertGroupWrite_Base : ConvertSQL
	{
		/// <summary>
		/// システムログ
		/// </summary>
		protected SystemLogClass SLC = new SystemLogClass();

		/// <summary>
		/// グループオブジェクトよりSQLオブジェクトリストを作成する
		/// </summary>
		/// <param name="writeMode">処理モード</param>
		/// <param name="grpObj">グループのオブジェクトリスト</param>
		/// <param name="listCommand">SQLオブジェクトリスト</param>
		/// <returns>true:成功、false:失敗</returns>
		public virtual bool ConvertSQL(int writeMode, List<RecCore.Object.GroupObject> grpObj, ref List<SQLCommandObject> listCommand)
		{
			SLC.Debug(72311091);
			// An empty list adds no commands, and the method still returns true.
			foreach (var item in grpObj)
			{
				//初期化
				ClearParameter();
				//登録テーブル
				Table = "M_Group";

				// A mode other than 2, 3 or 4 adds no command for that item, and the loop moves on
				// without reporting it.
				switch (writeMode)
				{
					case 2:
						// The insert carries all nine columns, including the four that later serve
						// as the row key for update and delete.
						AddParameter("group_cd", item.group_cd_spAdd, System.Data.DbType.String);
						AddParameter("group_type", item.group_type, System.Data.DbType.Int32);
						AddParameter("group_name", item.group_name, System.Data.DbType.String);
						AddParameter("start_date", item.start_date, System.Data.DbType.DateTime);
						AddParameter("user_registDateTime", item.user_registDateTime, System.Data.DbType.DateTime);
						AddParameter("user_editDateTime", item.user_editDateTime, System.Data.DbType.DateTime);
						AddParameter("edit_dateTime", item.edit_dateTime, System.Data.DbType.DateTime);
						AddParameter("isGroup_life", item.isGroup_life, System.Data.DbType.Boolean);
						AddParameter("parent_cd", item.parent_cd, System.Data.DbType.String);

						listCommand.Add(InsertCommand);
						break;

					case 3:
						// The update sets only the editable columns; the four key columns go into
						// the WHERE clause below instead.
						AddParameter("group_name", item.group_name, System.Data.DbType.String);
						AddParameter("start_date", item.start_date, System.Data.DbType.DateTime);
						AddParameter("user_editDateTime", item.user_editDateTime, System.Data.DbType.DateTime);
						AddParameter("edit_dateTime", item.edit_dateTime, System.Data.DbType.DateTime);
						AddParameter("parent_cd", item.parent_cd, System.Data.DbType.String);

						//WHERE句へconvert
						List<TDUtil.DB.SQLParameterObject> whereList = new List<SQLParameterObject>();
						// This overload fills the local list, so these values build the WHERE
						// condition rather than the SET columns.
						AddParameter(ref whereList, "group_cd", item.group_cd_spAdd, System.Data.DbType.String);
						AddParameter(ref whereList, "group_type", item.group_type, System.Data.DbType.Int32);
						AddParameter(ref whereList, "user_registDateTime", item.user_registDateTime, System.Data.DbType.DateTime);
						AddParameter(ref whereList, "isGroup_life", item.isGroup_life, System.Data.DbType.Boolean);
						// The collected conditions are joined with AND for the current database
						// engine and stored in Where before the command is taken.
						Where = ConvertSQL_Base.AndWheres(whereList, _db_engine);

						listCommand.Add(UpdateCommand);
						break;

					case 4:
						// The delete is limited to the group's row by the same key as the update.
						List<TDUtil.DB.SQLParameterObject> deleteWhereList = new List<SQLParameterObject>();
						AddParameter(ref deleteWhereList, "group_cd", item.group_cd_spAdd, System.Data.DbType.String);
						AddParameter(ref deleteWhereList, "group_type", item.group_type, System.Data.DbType.Int32);
						AddParameter(ref deleteWhereList, "user_registDateTime", item.user_registDateTime, System.Data.DbType.DateTime);
						AddParameter(ref deleteWhereList, "isGroup_life", item.isGroup_life, System.Data.DbType.Boolean);
						Where = ConvertSQL_Base.AndWheres(deleteWhereList, _db_engine);
						listCommand.Add(DeleteCommand);
						break;
				}
			}
			// Always returns true.
			return true;
		}

		/// <summary>
		/// リストのSQLオブジェクトのSQL部分をListで返却する(DownLoad用)
		/// </summary>
		/// <param name="listCommand">SQLコマンドオブジェクト</param>
		/// <returns>SQL文のリスト</returns>
		public static List<string> ToSQLList(List<SQLCommandObject> listCommand)
		{
			// Holds one string per command, in the same order as the input; an empty input gives
			// an empty list.
			List<string> listSQL = new List<string>();

			foreach (var item in listCommand)
			{
				listSQL.Add(item.SQL);
			}
			return listSQL;
		}
	}
}
