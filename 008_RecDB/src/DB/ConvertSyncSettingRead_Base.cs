/*
 * Reads the T_SyncSetting row. ConvertSelectSQL builds a query for rows edited after the last sync
 * time, and DataTable2Object validates the returned rows into SyncSettingObject instances.
 * DataTable2Object reports a short code rather than a bool: 1 for success, -1 when a required
 * value is unreadable or out of range, and -2 when the table does not hold exactly one row.
 * dailylimit_oclock and edit_datetime decide whether a row is kept; the five decision values only
 * log a warning when they cannot be read.
 */
#region 利用ライブラリ

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using TDUtil.DB;
#endregion

namespace RecDB.DB
{
    /// <summary>
    /// 同期情報オブジェクトからＳＱＬ文作成を行います。
    /// </summary>
    /// <memo>
    /// 本クラスを修正したらConvertSyncSettingReadも修正すること
    /// </memo>
    public class ConvertSyncSettingRead_Base : ConvertSQL
    {
        #region Variables
        /// <summary>
        /// SELECT文の SQL
        /// </summary>
        /// <memo></memo>
        protected const string SQL_SELECT =
          "SELECT "
        + "dailylimit_oclock, "
        + "decisionLv1_name , "
        + "decisionLv1_value , "
        + "decisionLv2_name , "
        + "decisionLv2_value , "
        + "decisionLv3_name , "
        + "decisionLv3_value , "
        + "decisionLv4_name , "
        + "decisionLv4_value , "
        + "decisionLv5_name , "
        + "decisionLv5_value , "
        + "edit_datetime " 
        + "FROM T_SyncSetting ";
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        /// <memo></memo>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
        #endregion

        #region method
        #region DataTable2Object

        /// <summary>
        /// T_SyncSettingのテーブル形式を同期情報のオブジェクトに変更します。
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <param name="syncDateTime">現在の日付時刻オブジェクト</param>
        /// <param name="stgObjs">同期情報</param>
        /// <param name="errSettingItem">
        ///     シリアル設定数値エラーのときエラーだった項目名（例：毎日処理時刻）
        ///     ※NG（エラー）のときのみ返す。
        /// </param>
        /// <returns>成功の旨</returns>
        /// <memo>
        ///  1 正常
        ///  -1 エラー（例：日時処理設定時刻が 0～23 でない）
        ///  -2 エラー（テーブルのレコードが1件でない）
        /// </memo>
        public virtual Int16 DataTable2Object(DataTable dt, DateTime syncDateTime, ref List<RecCore.Object.SyncSettingObject> stgObjs, ref string errSettingItem)
        {
            string tableName = "T_SyncSetting";
            string itemName = "dailylimit_oclock";
            string columnName = string.Empty;
            Int16 retVal = (Int16)1;

            // The output list is replaced on each call, so it holds only rows that pass the checks
            // below.
            stgObjs = new List<RecCore.Object.SyncSettingObject>();

            // A row count other than one sets -2 but does not stop processing, and a later -1
            // overwrites it. For example, zero rows return -2 with an empty list, while two rows
            // with one invalid hour return -1.
            if (dt.Rows.Count != 1)
            {
                retVal = (Int16)(-2);
            }

            for (int rCount = 0; rCount < dt.Rows.Count; rCount++)
            {
                RecCore.Object.SyncSettingObject stgObj = new RecCore.Object.SyncSettingObject();
                #region DB格納
                #region dailylimit_oclock
                // dbflag records whether this row's required values, dailylimit_oclock and
                // edit_datetime, were read; it is reset for every row.
                bool dbflag = true;
                //dailylimit_oclock
                try
                {
                    columnName = "dailylimit_oclock";
                    Int16 val = Convert.ToInt16(dt.Rows[rCount][columnName]);
                    // The hour must be 0 to 23 inclusive. A value such as 24 logs a warning, sets
                    // errSettingItem, sets -1 and drops the row.
                    if (0 <= val && val <= 23)
                    {
                        stgObj.Dailylimit_oclock = val;
                    }
                    else
                    {
                        SLC.WarnFormat(84399033, tableName, itemName, "", columnName, val.ToString());
                        errSettingItem = "日時処理設定時刻";
                        retVal = (Int16)(-1);
                        dbflag = false;
                    }
                }
                catch
                {
                    // A value Convert cannot turn into Int16, such as DBNull or non-numeric text,
                    // lands here. The row is dropped and -1 is set, but errSettingItem is left
                    // unchanged.
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                    retVal = (Int16)(-1);
                    dbflag = false;
                }
                #endregion

                #region レベル判定
                //decisionLv1_name
                stgObj.DecisionLv1_name = Convert.ToString(dt.Rows[rCount]["decisionLv1_name"]);
                //decisionLv1_value
                try
                {
                    columnName = "decisionLv1_value";
                    // If the column holds a fractional number, Convert.ToInt32 rounds it to the
                    // nearest integer, halves to even, before the cast to float; a stored 2.5
                    // becomes 2. A failure here only logs, so the property keeps its default and
                    // the row is still kept.
                    stgObj.DecisionLv1_value = (float)Convert.ToInt32(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                }
                //decisionLv2_name
                stgObj.DecisionLv2_name = System.Convert.ToString(dt.Rows[rCount]["decisionLv2_name"]);
                //decisionLv2_value
                try
                {
                    columnName = "decisionLv2_value";
                    stgObj.DecisionLv2_value = (float)Convert.ToInt32(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                }
                //decisionLv3_name
                stgObj.DecisionLv3_name = System.Convert.ToString(dt.Rows[rCount]["decisionLv3_name"]);
                //decisionLv3_value
                try
                {
                    columnName = "decisionLv3_value";
                    stgObj.DecisionLv3_value = (float)Convert.ToInt32(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                }
                //decisionLv4_name
                stgObj.DecisionLv4_name = System.Convert.ToString(dt.Rows[rCount]["decisionLv4_name"]);
                //decisionLv4_value
                try
                {
                    columnName = "decisionLv4_value";
                    stgObj.DecisionLv4_value = (float)Convert.ToInt32(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                }
                //decisionLv5_name
                stgObj.DecisionLv5_name = System.Convert.ToString(dt.Rows[rCount]["decisionLv5_name"]);
                //decisionLv5_value
                try
                {
                    columnName = "decisionLv5_value";
                    stgObj.DecisionLv5_value = (float)Convert.ToInt32(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                }
                #endregion
                //edit_datetime
                try
                {
                    // edit_datetime is required like the hour: if it cannot be converted, the row
                    // is dropped and -1 is set.
                    columnName = "edit_dateTime";
                    stgObj.Edit_datetime = Convert.ToDateTime(dt.Rows[rCount][columnName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tableName, itemName, "", columnName);
                    retVal = (Int16)(-1);
                    dbflag = false;
                }

                #endregion

                #region 格納判定
                // Only rows whose required values all converted are added; a row with unreadable
                // decision values is still added.
                if (dbflag)
                {
                    stgObjs.Add(stgObj);
                }
                #endregion
            }
            return retVal;
        }

        #endregion

        #region SelectSQLConvert

        /// <summary>
        /// SELECT文作成処理を行います。
        /// </summary>
        /// <param name="lastSyncDate">最終同期日時</param>
        /// <param name="strSQL">作成したSQL格納変数</param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual Boolean ConvertSelectSQL(DateTime lastSyncDate, ref string strSQL)
        {
            Boolean ret = false;

            StringBuilder SQLBuilder = new StringBuilder();

            SQLBuilder.Append(SQL_SELECT);

            // The condition keeps only rows whose edit_datetime is later than lastSyncDate, so a
            // setting row not edited since then is not returned.
            SQLBuilder.Append(" WHERE ");

            // lastSyncDate is written as a quoted literal in yyyy/MM/dd HH:mm:ss form, so
            // fractions of a second are dropped from the comparison value.
            SQLBuilder.AppendFormat(" edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));

            strSQL = SQLBuilder.ToString();
            ret = true;

            // ret is set to true once strSQL has been filled.
            return ret;
        }
        #endregion
        #endregion
    }
}
