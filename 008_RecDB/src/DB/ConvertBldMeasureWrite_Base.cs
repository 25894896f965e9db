/*
 * Builds SQL statement text for the T_BloodMeasure table from blood-pressure measurement objects,
 * and does not execute it. The insert, recovery-insert, update and delete builders each add one
 * statement per object to the caller's list, in list order, and return false only for an empty
 * input list. Rows are identified by member id, company code and measurement date-time, which form
 * the WHERE clause of both update and delete. Values are written as literals through the inherited
 * ConvertStringToSQL, ConvertDatetimeToSQL and ConvertBooleanToSQL helpers, and the date and
 * boolean forms depend on the inherited _db_engine. The historic delete builds a single
 * range-delete statement from global maintenance settings instead of from objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RecCore.Object;
using VeltaRel.FileIO;

//*******************************************
// データベースクラス
//*******************************************
namespace RecDB.DB
{
    /// <summary>
    /// 血圧計測データのSQL変換(Write)クラス(Base)
    /// </summary>
    public class ConvertBldMeasureWrite_Base : ConvertSQL
    {
        /// <summary>
        /// SQL文（UPDATE）
        /// </summary>
        protected const string SQL_UPDATE = "UPDATE T_BloodMeasure SET ";

        /// <summary>
        /// SQL文（DELETE）
        /// </summary>
        protected const string SQL_DELETE = "DELETE FROM T_BloodMeasure ";

        /// <summary>
        /// SQL文（INSERT）
        /// </summary>
        protected string SQL_INSERT = "INSERT INTO T_BloodMeasure (" +
                                        "  member_id, company_cd, sokutei_dateTime" +
                                        ", sokutei_way, sokutei_placeName" +
                                        ", receive_date, system_date, sokutei_system_date" +
                                        ", fw_count, sokutei_licLimitDays" +
                                        ", recv_popAccount, recv_popUID, recv_popRecvDatetime, recv_maildataFileName" +
                                        ", edit_datetime, member_officeCd, sokutei_officeCd, sender_receive_date" +
                                        ", bld_hi, bld_low, bld_pulse" +
                                        ", bld_hi_per, bld_low_per, bld_pulse_per" +
                                        ", txt_1, txt_2, txt_3, txt_4, txt_5" +
                                        ", val_1, val_2, val_3, val_4, val_5" +
                                        ", isUseGroup1, isUseGroup2" +
                                        ")" +
                                        " VALUES ";

        //機関コードを記録しておきます
        protected String _member_officeCd = "0";

        //MIDEREX\ENGINE\ConvertBldMeasureWrite_Baseより、今回新たに追加するプロパティ
        //独自項目1
        protected string _txt_1 = "";
        //独自項目2
        protected string _txt_2 = "";
        //独自項目3
        protected string _txt_3 = "";
        //独自項目4
        protected string _txt_4 = "";
        //独自項目5
        protected string _txt_5 = "";
        //独自項目6
        protected string _val_1 = "0";
        //独自項目7
        protected string _val_2 = "0";
        //独自項目8
        protected string _val_3 = "0";
        //独自項目9
        protected string _val_4 = "0";
        //独自項目10
        protected string _val_5 = "0";

        //-------------------------------------
        // メンバー宣言
        //-------------------------------------
        /// <summary>
        /// システムログ
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        //-------------------------------------
        // コンストラクタ
        //-------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertBldMeasureWrite_Base()
        {
        }

        //-------------------------------------
        // メソッド
        //-------------------------------------
        /// <summary>
        /// SQL文変換処理（INSERT）
        /// </summary>
        /// <param name="bldObj">血圧計測オブジェクト</param>
        /// <param name="listSQL">SQL文</param>
        /// <returns>true=正常、false=異常</returns>
        public virtual Boolean ConvertInsertSQL(List<BldMeasureObject> bldObj, ref List<string> listSQL)
        {
            // Logs the entry marker. The matching exit marker is logged on both return paths
            // below, so every entry is paired in the log.
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612011);
            // Stays false unless the loop runs to the end, so false tells the caller that nothing
            // was converted.
            Boolean chkBool = false;
            StringBuilder strSQL = null;

            // 引数チェック
            if (bldObj.Count == 0)
            {
                // An empty input list produces no statements. listSQL is left untouched, and false
                // is returned after a warning and the exit marker.
                SLC.Warn(SystemLogClass_Base.WARN_MODE.ID_72612033);
                SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612021);
                return chkBool;
            }
            // New statements are appended after whatever listSQL already holds, so a caller can
            // collect several conversions into one batch before running them.
            for (int i = 0; i < bldObj.Count; i++)
            {
                // A fresh builder for each object keeps each row's statement separate in the list.
                strSQL = new StringBuilder();
                // SQL_INSERT already ends with " VALUES ", and "( " opens the value tuple. The 36
                // values below must match the 36 columns of SQL_INSERT in order and count, or the
                // statement misaligns.
                strSQL.Append(SQL_INSERT);
                strSQL.Append("( ");
                // Text values are wrapped in single quotes here, after passing through
                // ConvertStringToSQL. The key and office columns take the _spAdd variants of the
                // object's values.
                strSQL.Append("  '" + ConvertStringToSQL(bldObj[i].member_id_spAdd) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].company_cd_spAdd) + "'");
                // ConvertDatetimeToSQL returns the complete literal for the current engine, so no
                // quotes are added around date-time values.
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sokutei_dateTime, _db_engine));
                // Numeric values are written as the text from Convert.ToString, with no quotes.
                strSQL.Append(", " + Convert.ToString(bldObj[i].sokutei_way));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].sokutei_placeName) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].receive_date, _db_engine));
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].system_date, _db_engine));
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sokutei_system_date, _db_engine));
                strSQL.Append(", " + Convert.ToString(bldObj[i].fw_count));
                strSQL.Append(", " + Convert.ToString(bldObj[i].sokutei_licLimitDays));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_popAccount) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_popUID) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].recv_popRecvDatetime, _db_engine));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_maildataFileName) + "'");
                // edit_datetime is not read from the object. Each statement takes the current
                // local time when it is built.
                strSQL.Append(", " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].member_officeCd_spAdd) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].sokutei_officeCd_spAdd) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sender_receive_date, _db_engine));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_hi));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_low));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_pulse));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_hi_per));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_low_per));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_pulse_per));
                // The five text extras come from the instance fields _txt_1 to _txt_5, not from
                // the object, so every row in one call gets the same values. A null field becomes
                // an empty quoted string.
                strSQL.Append(", '" + ConvertStringToSQL(_txt_1 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(_txt_2 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(_txt_3 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(_txt_4 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(_txt_5 ?? "") + "'");
                // _val_1 to _val_5 are inserted as stored strings, with no conversion or quoting,
                // and default to "0". Any value assigned to them must already be a valid numeric
                // SQL literal.
                strSQL.Append(", " + _val_1);
                strSQL.Append(", " + _val_2);
                strSQL.Append(", " + _val_3);
                strSQL.Append(", " + _val_4);
                strSQL.Append(", " + _val_5);
                // The boolean literal form is chosen by ConvertBooleanToSQL according to
                // _db_engine.
                strSQL.Append(", " + ConvertBooleanToSQL(bldObj[i].isUseGroup1, _db_engine));
                strSQL.Append(", " + ConvertBooleanToSQL(bldObj[i].isUseGroup2, _db_engine));
                // Closes the value tuple and ends the statement with a semicolon.
                strSQL.Append(" );");

                // SQL文をリストに格納
                listSQL.Add(strSQL.ToString());
            }
            // Reached only after every object has produced a statement.
            chkBool = true;
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612021);
            return chkBool;
        }


        /// <summary>
        /// SQL文変換処理（INSERT）
        /// </summary>
        /// <remarks>
        /// 復旧用：edit_datetime と独自項目はオブジェクトの値をそのまま挿入します
        /// </remarks>
        /// <param name="bldObj">血圧計測オブジェクト</param>
        /// <param name="listSQL">SQL文</param>
        /// <returns>true=正常、false=異常</returns>
        public virtual Boolean RecoveryToConvertInsertSQL(List<BldMeasureObject> bldObj, ref List<string> listSQL)
        {
            // Same flow and log markers as ConvertInsertSQL. Only the source of edit_datetime and
            // of the extra columns differs.
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612011);
            Boolean chkBool = false;
            StringBuilder strSQL = null;

            // 引数チェック
            if (bldObj.Count == 0)
            {
                // As in the normal insert, an empty list adds nothing to listSQL and returns
                // false.
                SLC.Warn(SystemLogClass_Base.WARN_MODE.ID_72612033);
                SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612021);
                return chkBool;
            }
            // One statement per object, appended in list order after the existing contents of
            // listSQL.
            for (int i = 0; i < bldObj.Count; i++)
            {
                strSQL = new StringBuilder();
                // Uses the same column list, so the value order below must match ConvertInsertSQL
                // and SQL_INSERT.
                strSQL.Append(SQL_INSERT);
                strSQL.Append("( ");
                strSQL.Append("  '" + ConvertStringToSQL(bldObj[i].member_id_spAdd) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].company_cd_spAdd) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sokutei_dateTime, _db_engine));
                strSQL.Append(", " + Convert.ToString(bldObj[i].sokutei_way));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].sokutei_placeName) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].receive_date, _db_engine));
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].system_date, _db_engine));
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sokutei_system_date, _db_engine));
                strSQL.Append(", " + Convert.ToString(bldObj[i].fw_count));
                strSQL.Append(", " + Convert.ToString(bldObj[i].sokutei_licLimitDays));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_popAccount) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_popUID) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].recv_popRecvDatetime, _db_engine));
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].recv_maildataFileName) + "'");
                // Uses the object's recorded edit_datetime instead of the current time, so a
                // restored row keeps its original edit time.
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].edit_datetime, _db_engine));//ここだけ、オブジェクトの値を使用
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].member_officeCd_spAdd) + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].sokutei_officeCd_spAdd) + "'");
                strSQL.Append(", " + ConvertDatetimeToSQL(bldObj[i].sender_receive_date, _db_engine));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_hi));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_low));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_pulse));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_hi_per));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_low_per));
                strSQL.Append(", " + Convert.ToString(bldObj[i].bld_pulse_per));
                // Text extras come from each object rather than from the shared fields. A null
                // value becomes an empty quoted string.
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].txt_1 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].txt_2 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].txt_3 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].txt_4 ?? "") + "'");
                strSQL.Append(", '" + ConvertStringToSQL(bldObj[i].txt_5 ?? "") + "'");
                // Numeric extras also come from each object, converted with Convert.ToString, so
                // every row carries its own values.
                strSQL.Append(", " + Convert.ToString(bldObj[i].val_1));
                strSQL.Append(", " + Convert.ToString(bldObj[i].val_2));
                strSQL.Append(", " + Convert.ToString(bldObj[i].val_3));
                strSQL.Append(", " + Convert.ToString(bldObj[i].val_4));
                strSQL.Append(", " + Convert.ToString(bldObj[i].val_5));
                // Boolean columns are handled exactly as in the normal insert.
                strSQL.Append(", " + ConvertBooleanToSQL(bldObj[i].isUseGroup1, _db_engine));
                strSQL.Append(", " + ConvertBooleanToSQL(bldObj[i].isUseGroup2, _db_engine));
                strSQL.Append(" );");

                // SQL文をリストに格納
                listSQL.Add(strSQL.ToString());
            }
            // Reached only after every object has been converted.
            chkBool = true;
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72612021);
            return chkBool;
        }

        /// <summary>
        /// SQL文変換処理（UPDATE）
        /// </summary>
        /// <param name="bldObj">血圧計測オブジェクト</param>
        /// <param name="listSQL">SQL文</param>
        /// <returns>true=正常、false=異常</returns>
        public virtual Boolean ConvertUpdateSQL(List<BldMeasureObject> bldObj, ref List<string> listSQL)
        {
            // Logs the update entry marker. The matching exit marker is logged on both return
            // paths.
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72614041);
            Boolean chkBool = false;
            StringBuilder strSQL = null;

            // 引数チェック
            if (bldObj.Count == 0)
            {
                // An empty list adds nothing to listSQL and returns false.
                SLC.Warn(SystemLogClass_Base.WARN_MODE.ID_72614063);
                SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72614051);
                return chkBool;
            }
            // One UPDATE per object, appended in list order to the existing contents of listSQL.
            for (int i = 0; i < bldObj.Count; i++)
            {
                strSQL = new StringBuilder();
                // SQL_UPDATE ends with "SET ". The first assignment therefore has no leading
                // comma, and each later assignment starts with ", ".
                strSQL.Append(SQL_UPDATE);
                // The three key columns, sender_receive_date and the txt/val extras are not in the
                // SET list, so an update leaves their stored values unchanged.
                strSQL.Append("  sokutei_way = " + Convert.ToString(bldObj[i].sokutei_way));
                strSQL.Append(", sokutei_placeName = '" + ConvertStringToSQL(bldObj[i].sokutei_placeName) + "'");
                strSQL.Append(", receive_date = " + ConvertDatetimeToSQL(bldObj[i].receive_date, _db_engine));
                strSQL.Append(", system_date = " + ConvertDatetimeToSQL(bldObj[i].system_date, _db_engine));
                strSQL.Append(", sokutei_system_date = " + ConvertDatetimeToSQL(bldObj[i].sokutei_system_date, _db_engine));
                strSQL.Append(", fw_count = " + Convert.ToString(bldObj[i].fw_count));
                strSQL.Append(", sokutei_licLimitDays = " + Convert.ToString(bldObj[i].sokutei_licLimitDays));
                // Some assignments end with a trailing space. This only affects whitespace in the
                // statement text.
                strSQL.Append(", recv_popAccount = '" + ConvertStringToSQL(bldObj[i].recv_popAccount) + "' ");
                strSQL.Append(", recv_popUID = '" + ConvertStringToSQL(bldObj[i].recv_popUID) + "' ");
                strSQL.Append(", recv_popRecvDatetime = " + ConvertDatetimeToSQL(bldObj[i].recv_popRecvDatetime, _db_engine));
                strSQL.Append(", recv_maildataFileName = '" + ConvertStringToSQL(bldObj[i].recv_maildataFileName) + "' ");
                // edit_datetime is reset to the current time for each updated row, whatever value
                // the object holds.
                strSQL.Append(", edit_datetime = " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));
                strSQL.Append(", member_officeCd = '" + ConvertStringToSQL(bldObj[i].member_officeCd_spAdd) + "'");
                strSQL.Append(", sokutei_officeCd = '" + ConvertStringToSQL(bldObj[i].sokutei_officeCd_spAdd) + "'");
                strSQL.Append(", bld_hi = " + Convert.ToString(bldObj[i].bld_hi));
                strSQL.Append(", bld_low = " + Convert.ToString(bldObj[i].bld_low));
                strSQL.Append(", bld_pulse = " + Convert.ToString(bldObj[i].bld_pulse));
                strSQL.Append(", bld_hi_per = " + Convert.ToString(bldObj[i].bld_hi_per));
                strSQL.Append(", bld_low_per = " + Convert.ToString(bldObj[i].bld_low_per));
                strSQL.Append(", bld_pulse_per = " + Convert.ToString(bldObj[i].bld_pulse_per));
                // Boolean assignments use the same engine-dependent literal as the inserts.
                strSQL.Append(", isUseGroup1 = "+ ConvertBooleanToSQL(bldObj[i].isUseGroup1, _db_engine));
                strSQL.Append(", isUseGroup2 = " + ConvertBooleanToSQL(bldObj[i].isUseGroup2, _db_engine));
                // The row is matched on member_id, company_cd and sokutei_dateTime. If no stored
                // row has that key, the statement changes nothing. Every row that matches is
                // updated.
                strSQL.Append(" WHERE ");
                strSQL.Append("       member_id = '" + ConvertStringToSQL(bldObj[i].member_id_spAdd) + "' ");
                strSQL.Append("   AND company_cd = '" + ConvertStringToSQL(bldObj[i].company_cd_spAdd) + "' ");
                // This is an equality test on a date-time. It matches only if ConvertDatetimeToSQL
                // produces the same value that was stored at insert time.
                strSQL.Append("   AND sokutei_dateTime = " + ConvertDatetimeToSQL(bldObj[i].sokutei_dateTime, _db_engine) + " ");
                // Terminates the statement after the WHERE clause.
                strSQL.Append(" ;");

                // SQL文をリストに格納
                listSQL.Add(strSQL.ToString());
            }
            // Reached only after every object has produced an UPDATE.
            chkBool = true;
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72614051);
            return chkBool;
        }

        /// <summary>
        /// SQL文変換処理（DELETE）
        /// </summary>
        /// <param name="bldObj">血圧計測オブジェクト</param>
        /// <param name="listSQL">SQL文</param>
        /// <returns>true=正常、false=異常</returns>
        public virtual Boolean ConvertDeleteSQL(List<BldMeasureObject> bldObj, ref List<string> listSQL)
        {
            // Logs the delete entry marker before the argument check.
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72116071);
            Boolean chkBool = false;
            StringBuilder strSQL = null;

            // 引数チェック
            if (bldObj.Count == 0)
            {
                // An empty list adds nothing to listSQL and returns false.
                SLC.Warn(SystemLogClass_Base.WARN_MODE.ID_72616093);
                SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72616081);
                return chkBool;
            }
            // One DELETE per object, appended in list order to the existing contents of listSQL.
            for (int i = 0; i < bldObj.Count; i++)
            {
                strSQL = new StringBuilder();
                // SQL_DELETE already ends with a space, so " WHERE " only adds extra whitespace.
                strSQL.Append(SQL_DELETE);
                strSQL.Append(" WHERE ");
                // Uses the same three-column key as the update. An object with no matching row
                // produces a statement that deletes nothing.
                strSQL.Append("       member_id = '" + ConvertStringToSQL(bldObj[i].member_id_spAdd) + "' ");
                strSQL.Append("   AND company_cd = '" + ConvertStringToSQL(bldObj[i].company_cd_spAdd) + "' ");
                strSQL.Append("   AND sokutei_dateTime = " + ConvertDatetimeToSQL(bldObj[i].sokutei_dateTime, _db_engine) + " ");
                // Terminates each delete statement.
                strSQL.Append(" ;");

                // SQL文をリストに格納
                listSQL.Add(strSQL.ToString());
            }
            // Reached only after every object has produced a DELETE.
            chkBool = true;
            SLC.Debug(SystemLogClass_Base.DEBUG_MODE.ID_72616081);
            return chkBool;
        }

        /// <summary>
        /// SQL文変換処理（HISTORIC DELETE）
        /// </summary>
        /// <param name="strSQL">SQL文</param>
        /// <returns>true=正常、false=異常</returns>
        public virtual Boolean ConvertHistoricSQL(ref string strSQL)
        {
            // strSQL is overwritten with one statement, not appended to. No path in this method
            // sets chkBool back to false.
            Boolean chkBool = false;
            StringBuilder sql = null;
            /*--------------------------------------------
             * メンテナンス履歴データ保存期間（月）
             * 基準日より measureDataSaveRangeMonth 前を履歴データとします
             *--------------------------------------------*/
            int saveMonth = Convert.ToInt32(RecCore.Global.GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
            // Cutoff for old data. It is assigned in both branches below before it is used.
            DateTime DELETE_POINT;
            /*--------------------------------------------
             * 基準日が最小日付の場合は最小日付を整理対象日付とし
             * それ以外は基準日から保存期間を遡った日を整理対象日付とする
             *--------------------------------------------*/
            if (RecCore.Global.GlobalData.Setting.ManagerSection.maintenaceBaseLineDate == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // When the base date equals MIN_DATE, MIN_DATE itself becomes the cutoff and no
                // months are subtracted.
                DELETE_POINT = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            }
            else
            {
                // Otherwise the base date is moved back saveMonth months. For example, saveMonth
                // 12 gives the same day one year earlier, and saveMonth 0 leaves the cutoff at the
                // base date. AddMonths clamps the day to the target month's length, so a 31st
                // moved back into a 30-day month lands on the 30th.
                DELETE_POINT = RecCore.Global.GlobalData.Setting.ManagerSection.maintenaceBaseLineDate.AddMonths(saveMonth * -1);
            }
            //計測日時とメールの受信時間で切れるようにします
            sql = new StringBuilder();
            // A single DELETE with no per-member key applies to every member in the table.
            sql.Append(SQL_DELETE);
            sql.Append(" WHERE ");
            // Both comparisons are strict, so rows exactly at the cutoff are kept.
            sql.Append("       sokutei_dateTime < " + ConvertDatetimeToSQL(DELETE_POINT, _db_engine));
            // Because of AND, a row is removed only when it was both measured and received before
            // the cutoff. An old measurement that was received after the cutoff stays.
            sql.Append("   AND receive_date < " + ConvertDatetimeToSQL(DELETE_POINT, _db_engine));
            // Terminates the statement, matching the format of the other builders.
            sql.Append(" ;");

            // SQL文を格納
            strSQL = sql.ToString();
            // Set after strSQL has been assigned, so the caller can use the statement whenever
            // true is returned.
            chkBool = true;
            return chkBool;
        }
    }
}
