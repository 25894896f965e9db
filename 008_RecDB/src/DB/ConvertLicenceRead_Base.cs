/*
 * Reads driver-licence data from M_Licence or the work table M_LicenceWork. SQL text is built from
 * a LicenceSelectObject, and the resulting DataTable is mapped back to objects. One pair of
 * overloads serves full rows or a row count: ConvertSelectSQL with isCount, then DataTable2Object
 * into a LicenceObject list. The other pair fetches the latest user edit time for one guid:
 * ConvertSelectSQL without isCount, then DataTable2Object into a DateTime. The protected
 * table-name fields fill the {0} slot of the format strings. Filter values are written straight
 * into the SQL text, with single quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeltaRel.FileIO;
using System.Data;
using RecCore.Object;
using TDUtil.Object;
using RecDB.Object;
using TDUtil.DB;

namespace RecDB.DB
{
	/// <summary>
	/// 免許情報のリードコンバータクラスベースです。
	/// </summary>
	public class ConvertLicenceRead_Base : ConvertSQL
	{
		/// <summary>
		/// システムログ
		/// </summary>
		protected SystemLogClass SLC = new SystemLogClass();

		/// <summary>
		/// WorkDBのテーブル名
		/// </summary>
		protected string _workTableName = "M_LicenceWork";

		/// <summary>
		/// テーブル名
		/// </summary>
		protected string _tableName = "M_Licence";

		/// <summary>
		/// SQL
		/// </summary>
		protected const string SQL_SELECT
			= "SELECT " +
			  "  member_id, company_cd, lic_pin1, lic_pin2, lic_birthday, lic_getDate, lic_limDate, lic_no, lic_conditions1, lic_conditions2, lic_conditions3, lic_conditions4, " +
			  "lic_address, isLicData_notEdit, isLicAbnormal, isLicKubun_dai, isLicKubun_tyu, isLicKubun_zyuntyu, isLicKubun_futsu, isLicKubun_daitoku, isLicKubun_syotoku, isLicKubun_dainirin, isLicKubun_futsunirin, " +
			  "isLicKubun_gentsuki, isLicKubun_kenin, isLicKubun_dai2syu, isLicKubun_tyu2syu, isLicKubun_futsu2syu, isLicKubun_daitoku2syu, isLicKubun_kenin2syu, " +
			  "isLicKubun_hoka, isLicKubun_yobi1, isLicKubun_yobi2, isLicKubun_yobi3, " +
			  "getDateLicKubun_dai, getDateLicKubun_tyu, getDateLicKubun_zyuntyu, getDateLicKubun_futsu, getDateLicKubun_daitoku, getDateLicKubun_syotoku, " +
			  "getDateLicKubun_dainirin, getDateLicKubun_futsunirin, " +
			  "getDateLicKubun_gentsuki, getDateLicKubun_kenin, getDateLicKubun_dai2syu, getDateLicKubun_tyu2syu, getDateLicKubun_futsu2syu, getDateLicKubun_daitoku2syu, getDateLicKubun_kenin2syu, " +
			  "getDateLicKubun_hoka, getDateLicKubun_yobi1, getDateLicKubun_yobi2, getDateLicKubun_yobi3, " +
			  "lic_picFileName, lic_honseki, isLicChange_name, isLicChange_address, isLicChange_conditions, isLicChange_conditionsCancel, " +
			  "isLicChange_biko, isLicChange_yobi, isLicChange_honseki, " +
			  "user_registDateTime, user_editDateTime, edit_datetime, isMenber_life, " +
			  "startWay_cd, txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5, " +
			  "lic_warekiLimDate, guid " +
			  " FROM        {0} ";

		/// <summary>
		/// CountSQL
		/// </summary>
		protected const string SQL_COUNT
			= "SELECT COUNT(edit_datetime) " +
			  "FROM M_Licence ";


		/// <summary>
		/// SQL 編集日時で、最新の更新日の取得
		/// </summary>
		protected const string SQL_SELECT_LATEST_USEREDITDATETIME
			= "SELECT " +
			  "  MAX(user_editDateTime) AS userEditDateTimeLatest " +
			  " FROM       {0} ";

		/// <summary>
		/// Tableよりオブジェクトへ変換
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public virtual bool DataTable2Object(DataTable dt, ref List<LicenceObject> licObj)
		{
			SLC.Debug(72235011);
			bool result = false;

			// The caller's list is replaced, not appended to. An empty table gives an empty list
			// and true. If a row throws, the caller still holds the new list with the rows added
			// before it.
			licObj = new List<LicenceObject>();

			//データ読み込みと変換
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				LicenceObject lic = new LicenceObject();

				// A NULL text column arrives as DBNull, which Convert.ToString turns into an empty
				// string instead of throwing.
				lic.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
				lic.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);
				//NULLだった場合の文字列変換
				if (Convert.ToString(dt.Rows[i]["lic_pin1"]).Equals(""))
				{
					lic.lic_pin1 = "";
				}
				else
				{
					lic.lic_pin1 = Convert.ToString(dt.Rows[i]["lic_pin1"]);
				}
				//NULLだった場合の文字列変換
				if (Convert.ToString(dt.Rows[i]["lic_pin2"]).Equals(""))
				{
					lic.lic_pin2 = "";
				}
				else
				{
					lic.lic_pin2 = Convert.ToString(dt.Rows[i]["lic_pin2"]);
				}
				// Convert.ToDateTime throws InvalidCastException on DBNull, so every date column
				// read here must be non-NULL, or the whole conversion fails.
				lic.lic_birthday = Convert.ToDateTime(dt.Rows[i]["lic_birthday"]);
				lic.lic_getDate = Convert.ToDateTime(dt.Rows[i]["lic_getDate"]);
				lic.lic_limDate = Convert.ToDateTime(dt.Rows[i]["lic_limDate"]);
				lic.lic_no = Convert.ToString(dt.Rows[i]["lic_no"]);
				lic.lic_conditions1 = Convert.ToString(dt.Rows[i]["lic_conditions1"]);
				lic.lic_conditions2 = Convert.ToString(dt.Rows[i]["lic_conditions2"]);
				lic.lic_conditions3 = Convert.ToString(dt.Rows[i]["lic_conditions3"]);
				lic.lic_conditions4 = Convert.ToString(dt.Rows[i]["lic_conditions4"]);
				lic.lic_address = Convert.ToString(dt.Rows[i]["lic_address"]);
				// Each flag column is first turned into text and then handed to
				// ConvertBooleanToOBJ. A NULL flag is therefore passed on as an empty string.
				lic.isLicData_notEdit = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicData_notEdit"]));
				lic.isLicAbnormal = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicAbnormal"]));
				lic.isLicKubun_dai = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_dai"]));
				lic.isLicKubun_tyu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_tyu"]));
				lic.isLicKubun_zyuntyu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_zyuntyu"]));
				lic.isLicKubun_futsu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_futsu"]));
				lic.isLicKubun_daitoku = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_daitoku"]));
				lic.isLicKubun_syotoku = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_syotoku"]));
				lic.isLicKubun_dainirin = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_dainirin"]));
				lic.isLicKubun_futsunirin = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_futsunirin"]));
				lic.isLicKubun_gentsuki = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_gentsuki"]));
				lic.isLicKubun_kenin = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_kenin"]));
				lic.isLicKubun_dai2syu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_dai2syu"]));
				lic.isLicKubun_tyu2syu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_tyu2syu"]));
				lic.isLicKubun_futsu2syu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_futsu2syu"]));
				lic.isLicKubun_daitoku2syu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_daitoku2syu"]));
				lic.isLicKubun_kenin2syu = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_kenin2syu"]));
				lic.isLicKubun_hoka = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_hoka"]));
				lic.isLicKubun_yobi1 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_yobi1"]));
				lic.isLicKubun_yobi2 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_yobi2"]));
				lic.isLicKubun_yobi3 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicKubun_yobi3"]));
				// The per-category acquisition dates have the same rule as the other dates: a NULL
				// in any of them throws.
				lic.getDateLicKubun_dai = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_dai"]);
				lic.getDateLicKubun_tyu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_tyu"]);
				lic.getDateLicKubun_zyuntyu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_zyuntyu"]);
				lic.getDateLicKubun_futsu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_futsu"]);
				lic.getDateLicKubun_daitoku = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_daitoku"]);
				lic.getDateLicKubun_syotoku = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_syotoku"]);
				lic.getDateLicKubun_dainirin = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_dainirin"]);
				lic.getDateLicKubun_futsunirin = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_futsunirin"]);
				lic.getDateLicKubun_gentsuki = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_gentsuki"]);
				lic.getDateLicKubun_kenin = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_kenin"]);
				lic.getDateLicKubun_dai2syu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_dai2syu"]);
				lic.getDateLicKubun_tyu2syu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_tyu2syu"]);
				lic.getDateLicKubun_futsu2syu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_futsu2syu"]);
				lic.getDateLicKubun_daitoku2syu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_daitoku2syu"]);
				lic.getDateLicKubun_kenin2syu = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_kenin2syu"]);
				lic.getDateLicKubun_hoka = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_hoka"]);
				lic.getDateLicKubun_yobi1 = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_yobi1"]);
				lic.getDateLicKubun_yobi2 = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_yobi2"]);
				lic.getDateLicKubun_yobi3 = Convert.ToDateTime(dt.Rows[i]["getDateLicKubun_yobi3"]);
				lic.lic_picFileName = Convert.ToString(dt.Rows[i]["lic_picFileName"]);
				lic.lic_honseki = Convert.ToString(dt.Rows[i]["lic_honseki"]);
				lic.isLicChange_name = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_name"]));
				lic.isLicChange_address = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_address"]));
				lic.isLicChange_conditions = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_conditions"]));
				lic.isLicChange_conditionsCancel = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_conditionsCancel"]));
				lic.isLicChange_biko = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_biko"]));
				lic.isLicChange_yobi = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_yobi"]));
				lic.isLicChange_honseki = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isLicChange_honseki"]));
				lic.user_registDateTime = Convert.ToDateTime(dt.Rows[i]["user_registDateTime"]);
				lic.user_editDateTime = Convert.ToDateTime(dt.Rows[i]["user_editDateTime"]);
				lic.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);
				lic.isMenber_life = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isMenber_life"]));
				// Convert.ToInt16 throws on DBNull, and throws OverflowException for values
				// outside -32768 to 32767.
				lic.startWay_cd = Convert.ToInt16(dt.Rows[i]["startWay_cd"]);
				lic.lic_warekiLimDate = Convert.ToString(dt.Rows[i]["lic_warekiLimDate"]);
				lic.guid = Convert.ToString(dt.Rows[i]["guid"]);

				licObj.Add(lic);
			}

			// Reached only when every row converted; any exception skips this line and propagates
			// to the caller.
			result = true;

			SLC.Debug(72235021);
			return result;
		}

		/// <summary>
		/// Tableよりオブジェクトへ変換 最新日付取得
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public virtual bool DataTable2Object(DataTable dt, ref DateTime latestUserEditDateTime)
		{
			SLC.Debug(72235011);
			bool result = false;

			// Expects at least one row. A MAX query returns exactly one row, whose value is NULL
			// when no rows matched.
			if (!(dt.Rows[0]["userEditDateTimeLatest"] == DBNull.Value))
			{
				// When the maximum is NULL, the caller's latestUserEditDateTime keeps whatever
				// value it had before the call.
				latestUserEditDateTime = Convert.ToDateTime(dt.Rows[0]["userEditDateTimeLatest"]);
			}
			result = true;

			SLC.Debug(72235021);
			return result;
		}

		/// <summary>
		/// Select文を作成
		/// </summary>
		/// <param name="Obj"></param>
		/// <param name="isCount"></param>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public virtual bool ConvertSelectSQL(LicenceSelectObject Obj, bool isCount, ref string strSQL)
		{
			SLC.Debug(72235051);
			bool result = false;

			StringBuilder sb = new StringBuilder();

			// 抽出の場合
			if (isCount == false)
			{
				// Only the row query honours isWorkTable; the count query below is fixed to
				// M_Licence.
				if (Obj.isWorkTable == false)
				{
					sb.Append(string.Format(SQL_SELECT, _tableName));
				}
				else
				{
					sb.Append(string.Format(SQL_SELECT, _workTableName));
				}
			}
			else
			{
				// A count query is built without a sort, so the sort check further down does not
				// apply to it.
				sb.Append(SQL_COUNT);
			}

			//共通SQL

			// 編集日で配信判定
			if (Obj.isMember_Date == true)
			{
				// Only rows edited strictly after Member_DateTime match. In the custom format, "/"
				// is the current culture's date separator.
				sb.Append(" WHERE user_editDateTime > '" + Obj.Member_DateTime.ToString("yyyy/MM/dd HH:mm:ss") + "' ");

				// The GUID condition is added only inside the date filter. Setting isGuid without
				// isMember_Date adds no condition.
				if (Obj.isGuid == true)
				{
					// The value comes from the global setting, not from Obj.guid. Prefixing ""
					// turns a null into an empty string before Replace, and doubled quotes keep
					// the value a single literal.
					sb.Append("   AND GUID = '" + ("" + RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID).Replace("'", "''") + "' ");
				}
			}

			//抽出の場合
			if (isCount == false)
			{
				//ソート
				if (Obj.isSort_member_id == true)
				{
					// The member_id sort wins when both sort flags are set.
					sb.Append(" ORDER BY company_cd ASC, member_id ASC ");
				}
				else if (Obj.isSort_lic_limDate == true)
				{
					sb.Append(" ORDER BY lic_limDate DESC ");
				}
				else
				{
					// A row query without a sort flag returns false, and strSQL stays exactly as
					// the caller passed it.
					SLC.Warn(72235073); //ソートの指定がないのでエラー
					SLC.Debug(72235061);
					return result;
				}
			}

			sb.Append(" ;");

			// strSQL is written only on success, so a failed call never leaves half-built text in
			// it.
			strSQL = sb.ToString();
			result = true;

			SLC.Debug(72235061);
			return result;
		}

		/// <summary>
		/// Select文を作成 SQL最新版 集計データ取得
		/// </summary>
		/// <param name="Obj"></param>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public virtual bool ConvertSelectSQL(LicenceSelectObject Obj, ref string strSQL)
		{
			// Builds the latest-user-edit-time query, whose single row is read by the DateTime
			// overload of DataTable2Object.
			SLC.Debug(72235051);
			bool result = false;

			StringBuilder sb = new StringBuilder();

			//設定
			if (Obj.isWorkTable == false)
			{
				// The MAX column is aliased userEditDateTimeLatest, which is the column name
				// DataTable2Object reads back.
				sb.Append(string.Format(SQL_SELECT_LATEST_USEREDITDATETIME, _tableName));
			}
			else
			{
				sb.Append(string.Format(SQL_SELECT_LATEST_USEREDITDATETIME, _workTableName));
			}
			//条件
			sb.Append(" WHERE guid = '" + ("" + Obj.guid).Replace("'", "''") + "' ");

			strSQL = sb.ToString();
			// Always returns true.
			result = true;

			SLC.Debug(72235061);
			return result;
		}
	}
}
