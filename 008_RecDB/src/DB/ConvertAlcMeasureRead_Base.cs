/*
 * Builds SQL text that reads alcohol measurement rows from T_AlcMeasure, and maps the returned
 * DataTable rows back into AlcMeasureObject lists. ConvertSelectSQL builds the main query in
 * stages from an AlcMeasureSelectObject and the global settings. It either reads the table
 * directly or, with blood linking on, goes through a key query that attaches the latest
 * T_BloodMeasure reading inside a time window. Unmeasured rows come from the INNER JOIN built by
 * CreateUnmeasureSQL, which the list, UNION ALL and count forms all reuse. The inherited
 * _db_engine selects Access syntax (TOP, IIf) or SQLite syntax (LIMIT, CASE, datetime), and the
 * row-listing SELECTs all carry the column names that DataTable2Object reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace RecDB.DB
{
    /// <summary>
    /// Keeps its SQL templates and column lists as protected members, so subclasses can reuse them.
    /// ConvertSelectSQL checks at run time whether the instance is a ConvertAlcMeasureWorkRead and,
    /// if so, reads the whole table with no WHERE clause. The T_ALC_MEASURE_COLUMNS templates take
    /// three prefixes: {0} for the key columns member_id, company_cd and sokutei_startDateTime, {1}
    /// for the rest, and {2} for the index column. The index column always surfaces as A_indexno,
    /// for example as "indexno AS A_indexno" or as "T_JOIN.A_indexno".
    /// </summary>
    public class ConvertAlcMeasureRead_Base : ConvertSQL
    {                
        //*--------------------------------------------------------------------------------------
        // 基本的なSQLの雛形を定義
        //*----------------
        // SELECT文の雛形
        protected const string SQL_SELECT_BASE = "SELECT {0} FROM {1} ";
        //*----------------
        // COUNT文の雛形
        protected const string SQL_COUNT_BASE = "SELECT COUNT(edit_datetime) FROM {0} ";
        //*----------------
        // T_AlcMeasure用未測定のSELECT文の雛形
        protected const string SQL_SELECT_UNMEASURE_BASE = "UNION ALL SELECT {0}   FROM T_AlcMeasure AS am1{1}";
        //*----------------
        // T_AlcMeasure用未測定のCOUNT文の雛形
        protected const string SQL_SELECT_UNMEASURE_COUNT_BASE = "SELECT COUNT(edit_datetime)   FROM T_AlcMeasure AS am1{0}";
        //*----------------
        // T_AlcMeasureM用未測定リスト抽出SQLの雛形
        protected const string SQL_SELECT_UNMEASURE_LIST_BASE = 
            "SELECT {0}" + 
            "  ,{6}" + 
            "  ,{7}" + 
            "   FROM T_AlcMeasure WHERE (((sokutei_way <= 31 OR sokutei_way = 61) AND sokutei_endWay = 1) AND (sokutei_dateTime >= {2} AND sokutei_dateTime <= {3}){4})" + 
            "UNION ALL " +
            "SELECT {1}" + 
            "  ,{8}" + 
            "  ,{9}" + 
            "   FROM T_AlcMeasure AS am1  {5} " + 
            " ORDER BY " + 
            " member_id ASC,isMisokutei ASC,check_dateTime ASC;";
        //*----------------
        // T_AlcMeasure用未測定ピックアップ
        protected const string SQL_SELECT_UNMEASURE_PICKUP = 
            " INNER JOIN " + 
            "( SELECT " +
            " am3.indexno" + 
            " ,am3.member_id" +
            " ,am3.kinmu_kubun" + 
            " ,am3.sokutei_system_date" + 
            " ,am3.misokutei_create_datetime " + 
            " " + 
            " FROM " + 
            " ( SELECT " + 
            " am5.indexno" + 
            " ,am5.member_id" + 
            " ,am5.kinmu_kubun" + 
            " ,am5.sokutei_system_date" + 
            " ,am5.misokutei_create_datetime" +
            " ,am4.isMisokutei_Available " + 
            " " + 
            " FROM " + 
            " ( SELECT " + 
            " MAX(am6.indexno) AS indexno" + 
            " ,am6.member_id" + 
            " ,am6.kinmu_kubun" + 
            " ,am6.sokutei_system_date" + 
            " ,MAX(am6.misokutei_create_datetime) AS misokutei_create_datetime " + 
            " " + 
            " FROM " + 
            " T_AlcMeasure AS am6 " + 
            " WHERE " + 
            " (sokutei_way = 51 OR sokutei_way = 52) " + 
            " AND ({0}) " + 
            " {1} " + 
            " GROUP BY " + 
            " am6.member_id" + 
            " ,am6.kinmu_kubun" + 
            " ,am6.sokutei_system_date " + 
            " ) AS am5 " + 
            " INNER JOIN " + 
            " T_AlcMeasure AS am4 " + 
            " ON am5.indexno = am4.indexno " + 
            " ) AS am3 " + 
            " WHERE " + 
            " am3.isMisokutei_Available = TRUE " + 
            ") AS am2 " + 
            "  ON am1.indexno = am2.indexno ";
        //*----------------
        // RecDBレイアウトレコード抽出SQL
        protected const string SQL_SELECT_ALCBLD_KEY =
            "SELECT " + 
            "  T_SUB.A_indexno, " + 
            "T_SUB.member_id, " + 
            "T_SUB.company_cd, " + 
            "T_SUB.sokutei_startDateTime, " + 
            "T_SUB.sokutei_startDateTime_Before, " + 
            "T_SUB.sokutei_startDateTime_After, " + 
            "T_SUB.B_member_id, " + 
            "T_SUB.B_company_cd, " + 
            "MAX(T_SUB.B_sokutei_dateTime) AS B_sokutei_dateTime " + 
            " FROM " + 
            "(SELECT " + 
            "  TA.indexno AS A_indexno, " + 
            "TA.member_id, " + 
            "TA.company_cd, " + 
            "TA.sokutei_startDateTime, " + 
            "TA.sokutei_startDateTime_Before, " + 
            "TA.sokutei_startDateTime_After, " + 
            "TB.member_id AS B_member_id, " + 
            "TB.company_cd AS B_company_cd, " + 
            "TB.sokutei_dateTime AS B_sokutei_dateTime " + 
            " FROM " + 
            " (SELECT " + 
            "  indexno, " + 
            "member_id, " + 
            "company_cd, " + 
            "sokutei_startDateTime, " +
            "{0} AS sokutei_startDateTime_Before, " + 
            "{1} AS sokutei_startDateTime_After " + 
            " FROM        T_AlcMeasure " +
            "WHERE " + 
            " {2} " + 
            " ) AS TA " + 
            "  LEFT JOIN (SELECT " + 
            "  indexno, " + 
            "member_id, " + 
            "company_cd, " + 
            "sokutei_dateTime " + 
            " FROM        T_BloodMeasure " +
            "WHERE " + 
            " {3}" + 
            " ) AS TB " + 
            "  ON TA.member_id = TB.member_id AND TA.company_cd = TB.company_cd AND (TB.sokutei_dateTime BETWEEN TA.sokutei_startDateTime_Before " + 
            " AND TA.sokutei_startDateTime_After" + 
            ")) AS T_SUB " + 
            "GROUP BY "  + 
            "  T_SUB.A_indexno, " + 
            "T_SUB.member_id, " + 
            "T_SUB.company_cd, " + 
            "T_SUB.sokutei_startDateTime, " + 
            "T_SUB.sokutei_startDateTime_Before, " + 
            "T_SUB.sokutei_startDateTime_After, " + 
            "T_SUB.B_member_id, " + 
            "T_SUB.B_company_cd";
        //*----------------
        // RecDBレイアウトレコード抽出SQL（履歴情報を含む）
        protected const string SQL_SELECT_ALCBLD_KEY_HISTORY =
            "SELECT " +
            "  T_SUB.A_indexno, " +
            "T_SUB.member_id, " +
            "T_SUB.company_cd, " +
            "T_SUB.sokutei_startDateTime, " +
            "T_SUB.sokutei_startDateTime_Before, " +
            "T_SUB.sokutei_startDateTime_After, " +
            "T_SUB.B_member_id, " +
            "T_SUB.B_company_cd, " +
            "MAX(T_SUB.B_sokutei_dateTime) AS B_sokutei_dateTime " +
            " FROM " +
            "(SELECT " +
            "  TA.A_indexno, " +
            "TA.member_id, " +
            "TA.company_cd, " +
            "TA.sokutei_startDateTime, " +
            "TA.sokutei_startDateTime_Before, " +
            "TA.sokutei_startDateTime_After, " +
            "TB.indexno AS B_indexno, " +
            "TB.member_id AS B_member_id, " +
            "TB.company_cd AS B_company_cd, " +
            "TB.sokutei_dateTime AS B_sokutei_dateTime " +
            " FROM (SELECT " +
            "  WK2.A_indexno, " +
            "WK2.member_id, " +
            "WK2.company_cd, " +
            "WK2.sokutei_startDateTime, " +
            "WK2.sokutei_startDateTime_Before, " +
            "WK2.sokutei_startDateTime_After " +
            "  FROM (SELECT " +
            "  WK1.indexno AS A_indexno " +
            ", WK1.member_id " +
            ", WK1.company_cd " +
            ", WK1.sokutei_startDateTime " +
            ", WK1.daily_Oclock " +
            ", WK1.extraTime " +
            ", IIF(daily_Oclock >= extraTime, CDate(Format(DateAdd('d', -1, sokutei_startDateTime), 'yyyy/mm/dd') + ' {0}'), " +
            "                                 CDate(Format(sokutei_startDateTime, 'yyyy/mm/dd') + ' {0}')) AS sokutei_startDateTime_Before " +
            ", IIF(daily_Oclock >= extraTime, CDate(Format(sokutei_startDateTime, 'yyyy/mm/dd') + ' {1}'), " +
            "                                 CDate(Format(DateAdd('d', 1, sokutei_startDateTime), 'yyyy/mm/dd') + ' {1}')) AS sokutei_startDateTime_After " +
            "  FROM (SELECT " +
            "  indexno, " +
            "member_id, " +
            "company_cd, " +
            "sokutei_startDateTime, " +
            "'{2}' AS daily_Oclock, " +
            "Format(sokutei_startDateTime, 'hhmmss') AS extraTime " +
            "  FROM T_AlcMeasure " +
            " WHERE " +
            " {3} " +
            ") AS WK1 " +
            ") AS WK2 " +
            " ) AS TA " +
            "  LEFT JOIN (SELECT " +
            "  indexno, " +
            "member_id, " +
            "company_cd, " +
            "sokutei_dateTime " +
            " FROM        T_BloodMeasure " +
            "WHERE" +
            "        {4} " +
            ") AS TB " +
            "  ON TA.member_id = TB.member_id AND TA.company_cd = TB.company_cd AND (TB.sokutei_dateTime BETWEEN TA.sokutei_startDateTime_Before " +
            " AND TA.sokutei_startDateTime_After" +
            ")) AS T_SUB " +
            "GROUP BY " +
            "  T_SUB.A_indexno, " +
            "T_SUB.member_id, " +
            "T_SUB.company_cd, " +
            "T_SUB.sokutei_startDateTime, " +
            "T_SUB.sokutei_startDateTime_Before, " +
            "T_SUB.sokutei_startDateTime_After, " +
            "T_SUB.B_member_id, " +
            "T_SUB.B_company_cd";
        //*----------------
        // RecDBレイアウトレコード抽出SQL結合条件など
        protected const string SQL_SELECT_ALCBLD_JOIN = 
            " ) AS T_KEY" +
            "  INNER JOIN T_AlcMeasure AS T_ALC" +
            "   ON T_KEY.A_indexno = T_ALC.indexno" +
            "  AND T_KEY.member_id = T_ALC.member_id" +
            "  AND T_KEY.company_cd = T_ALC.company_cd" +
            "  AND T_KEY.sokutei_startDateTime = T_ALC.sokutei_startDateTime" +
            "  ) AS T_JOIN" +
            "  LEFT JOIN T_BloodMeasure AS T_BLD" +
            "   ON T_JOIN.B_member_id = T_BLD.member_id" +
            "  AND T_JOIN.B_company_cd = T_BLD.company_cd" +
            "  AND T_JOIN.B_sokutei_dateTime = T_BLD.sokutei_dateTime" +
            "  AND T_JOIN.bld_way = T_BLD.sokutei_Way ";

        //*----------------
        // RecDBレイアウトレコード重複基本SQL
        protected const string SQL_SELECT_EXC_DUP_ALCMESURE_ALL =
            "SELECT " +
            "DISTINCT member_id, company_cd, sokutei_dateTime, sokutei_startDateTime, sokutei_result, sokutei_picFileName, sokutei_picCheckCd, isSokutei_picCheckOK, sokutei_movieFileName, sokutei_way, sokutei_endWay, sokutei_placeName, sokutei_placeIdo, sokutei_placeKeido, sokutei_placeAddress, sokutei_count, sokutei_licLimitDays, receive_date, system_date, sokutei_system_date, fw_count, recv_popAccount, recv_popUID, recv_popRecvDatetime, sensor_cerial, car_no, kinmu_kubun, member_officeCd, sokutei_officeCd, sender_receive_date, bld_hi, bld_low, bld_pulse, bld_taion, misokutei_cd, misokutei_txt, isSokutei_valCheckOK, monitor_order, txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5, power_reason, broken_reason, misokutei_generation, misokutei_create_datetime, daily_time, isMisokutei_Available, isUseGroup1, isUseGroup2 FROM T_AlcMeasure;";

        // ログ操作クラス
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        // 継続して使用する文字列
        protected string _tableName = "T_AlcMeasure";

        // SQLで使用するT_AlcMeasureレコードのカラム名（BLDメンバ除外）
        protected string T_ALC_MEASURE_COLUMNS =
            " {2}A_indexno" +
            ",{0}member_id" +
            ",{0}company_cd" +
            ",{1}sokutei_dateTime" +
            ",{0}sokutei_startDateTime" +
            ",{1}sokutei_result" +
            ",{1}sokutei_picFileName" +
            ",{1}sokutei_picCheckCd" +
            ",{1}isSokutei_picCheckOK" +
            ",{1}sokutei_movieFileName" +
            ",{1}sokutei_way" +
            ",{1}sokutei_endWay" +
            ",{1}sokutei_placeName" +
            ",{1}sokutei_placeIdo" +
            ",{1}sokutei_placeKeido" +
            ",{1}sokutei_placeAddress" +
            ",{1}sokutei_count" +
            ",{1}sokutei_licLimitDays" +
            ",{1}receive_date" +
            ",{1}system_date" +
            ",{1}fw_count" +
            ",{1}edit_datetime" +
            ",{1}sensor_cerial" +
            ",{1}car_no" +
            ",{1}kinmu_kubun" +
            ",{1}member_officeCd" +
            ",{1}sokutei_officeCd" +
            ",{1}bld_hi" +
            ",{1}bld_low" +
            ",{1}bld_pulse" +
            ",{1}bld_taion" +
            ",{1}misokutei_cd" +
            ",{1}misokutei_txt" +
            ",{1}isSokutei_valCheckOK" +
            ",{1}monitor_order" +
            ",{1}txt_1" +
            ",{1}txt_2" +
            ",{1}txt_3" +
            ",{1}txt_4" +
            ",{1}txt_5" +
            ",{1}val_1" +
            ",{1}val_2" +
            ",{1}val_3" +
            ",{1}val_4" +
            ",{1}val_5" +
            ",{1}recv_popAccount" +
            ",{1}recv_popUID" +
            ",{1}sokutei_system_date" +
            ",{1}recv_popRecvDatetime" +
            ",{1}power_reason" +
            ",{1}broken_reason" +
            ",{1}misokutei_generation" +
            ",{1}misokutei_create_datetime" +
            ",{1}daily_time" +
            ",{1}isMisokutei_Available" +
            ",{1}isUseGroup1" +
            ",{1}isUseGroup2" +
            ",{1}sender_receive_date ";

        // SQLで使用するT_AlcMeasure_UTCレコードのカラム名（BLDメンバ除外）
        protected string T_ALC_MEASURE_COLUMNS_UTC =
            " {2}A_indexno" +
            ",{0}member_id" +
            ",{0}company_cd" +
            ",{1}sokutei_dateTime" +
            ",{1}sokutei_dateTime_utc" +
            ",{1}sokutei_startDateTime" +
            ",{0}sokutei_startDateTime_utc" +
            ",{1}sokutei_result" +
            ",{1}sokutei_picFileName" +
            ",{1}sokutei_picCheckCd" +
            ",{1}isSokutei_picCheckOK" +
            ",{1}sokutei_movieFileName" +
            ",{1}sokutei_way" +
            ",{1}sokutei_endWay" +
            ",{1}sokutei_placeName" +
            ",{1}sokutei_placeIdo" +
            ",{1}sokutei_placeKeido" +
            ",{1}sokutei_placeAddress" +
            ",{1}sokutei_count" +
            ",{1}sokutei_licLimitDays" +
            ",{1}receive_date" +
            ",{1}receive_date_utc" +
            ",{1}system_date" +
            ",{1}fw_count" +
            ",{1}edit_datetime" +
            ",{1}edit_datetime_utc" +   
            ",{1}sensor_cerial" +
            ",{1}car_no" +
            ",{1}kinmu_kubun" +
            ",{1}member_officeCd" +
            ",{1}sokutei_officeCd" +
            ",{1}bld_hi" +
            ",{1}bld_low" +
            ",{1}bld_pulse" +
            ",{1}bld_taion" +
            ",{1}misokutei_cd" +
            ",{1}misokutei_txt" +
            ",{1}isSokutei_valCheckOK" +
            ",{1}monitor_order" +
            ",{1}txt_1" +
            ",{1}txt_2" +
            ",{1}txt_3" +
            ",{1}txt_4" +
            ",{1}txt_5" +
            ",{1}val_1" +
            ",{1}val_2" +
            ",{1}val_3" +
            ",{1}val_4" +
            ",{1}val_5" +
            ",{1}recv_popAccount" +
            ",{1}recv_popUID" +
            ",{1}sokutei_system_date" +
            ",{1}recv_popRecvDatetime" +
            ",{1}recv_popRecvDatetime_utc" +
            ",{1}power_reason" +
            ",{1}broken_reason" +
            ",{1}misokutei_generation" +
            ",{1}misokutei_create_datetime" +
            ",{1}misokutei_create_datetime_utc" +
            ",{1}daily_time" +
            ",{1}isMisokutei_Available" +
            ",{1}isUseGroup1" +
            ",{1}isUseGroup2" +
            ",{1}sender_receive_date ";

        // SQLで使用するT_BLD_Measureレコードのカラム名(ダミー)
        protected string T_BLD_MEASURE_COLUMNS_DUMMY =
            ",'-1' AS B_member_id" +
            ",'1' AS B_company_cd" +
            ",CDate(#9999/12/31 23:59:59#) AS B_sokutei_dateTime" +
            ",0 AS bld_way" +
            ",'' AS bld_placeName" +
            ",'' AS B_recv_maildataFileName" +
            ",0 AS B_bld_hi" +
            ",0 AS B_bld_low" +
            ",0 AS B_bld_pulse" +
            ",0 AS B_bld_hi_per" +
            ",0 AS B_bld_low_per" +
            ",0 AS B_bld_pulse_per" +
            ",0 AS B_sokutei_licLimitDays ";

        //*--------------------------------------------------------------------------------------
        // 変更不可：ユーザの操作なしにインスタンス化する場合
        public ConvertAlcMeasureRead_Base()
        { } 
        //*--------------------------------------------------------------------------------------
        // SelectSQL用ユーティリティメソッド
        protected virtual string CreateSokuteiSearchKubun(RecDB.Object.AlcMeasureSelectObject selObj)
        {
            // The result starts with AND because SQL_SELECT_UNMEASURE_LIST_BASE splices it in at
            // {4}, right after the date range inside the parentheses. Each added term ends with
            // AND, so the kinmu term closes the chain. For example, member "A" with kinmu_kubun 0
            // gives " AND  member_id = 'A' AND (1)".
            string strRet = " AND ";

            if (!String.IsNullOrEmpty(selObj.member_id))
            {
                // The member id passes through ConvertSQL_Base.ConvertStringToSQL before it is
                // wrapped in quotes; a null or empty id adds no term.
                strRet += String.Format(" member_id = '{0}' AND ", ConvertSQL_Base.ConvertStringToSQL(selObj.member_id));
            }

            // ConvertKinmuKubun always returns text in parentheses, "(1)" when kinmu_kubun is 0 or
            // 7, so the trailing AND left by the member term is never dangling.
            strRet += this.ConvertKinmuKubun(selObj.kinmu_kubun);

            return strRet;
        }
        /// <summary>
        /// Returns an INNER JOIN clause, not a whole query, so it can only follow text that names
        /// T_AlcMeasure AS am1. The filled SQL_SELECT_UNMEASURE_PICKUP takes rows with sokutei_way
        /// 51 or 52 that pass the date range ({0}) and the extra terms ({1}). It groups them by
        /// member_id, kinmu_kubun and sokutei_system_date, keeping MAX(indexno). A group is kept
        /// only when the row with that indexno has isMisokutei_Available TRUE, and am1 is then
        /// joined on that indexno.
        /// </summary>
        protected virtual string CreateUnmeasureSQL(RecDB.Object.AlcMeasureSelectObject selObj)
        {
            // Both bounds are converted up front into the engine-specific literal form from
            // ConvertDatetimeToSQL, but each is used only when its search value differs from
            // MIN_DATE.
            string strMinDate = ConvertSQL_Base.ConvertDatetimeToSQL(selObj.misokutei_search_dateTime_from, this._db_engine);
            string strMaxDate = ConvertSQL_Base.ConvertDatetimeToSQL(selObj.misokutei_search_dateTime_to, this._db_engine);
            // The range is tested on sokutei_system_date, receive_date or sokutei_dateTime, as
            // SelectCompareTarget picks from misokutei_search_type. The member, text and kinmu
            // filters below always use fixed columns.
            string compareTarget = SelectCompareTarget(selObj.misokutei_search_type);

            string rangeQuery = string.Empty;
            // Starts with AND because the template places this text right after "AND ({0})" inside
            // the innermost WHERE. Each term also ends with AND, and the kinmu term appended at
            // the return closes the chain.
            string whereQuery = " AND ";

            if (!String.IsNullOrEmpty(selObj.member_id))
            {
                whereQuery += String.Format("member_id = '{0}' AND ", ConvertSQL_Base.ConvertStringToSQL(selObj.member_id));
            }

            if (!string.IsNullOrEmpty(selObj.misokutei_txt))
            {
                // This exact-text term and the non-empty term below can both be present; they are
                // ANDed, so both must hold.
                whereQuery += string.Format("misokutei_txt = '{0}' AND ", ConvertSQL_Base.ConvertStringToSQL(selObj.misokutei_txt));
            }

            if (selObj.isMisokutei_Exc_Misyori)
            {
                // Drops rows whose misokutei_txt is empty. A NULL text also fails this comparison
                // under SQL's three-valued logic, so those rows are dropped as well.
                whereQuery += "misokutei_txt <> '' AND ";
            }

            string minDateRange = string.Empty;
            string maxDateRange = string.Empty;

            // The SQLite form rewrites '/' as '-' and wraps both sides in datetime() so the
            // comparison is done as dates. The Access engines compare the column with the literal
            // directly.
            if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
            {
                // MIN_DATE marks an unset bound, so either side of the range can be left open.
                if (selObj.misokutei_search_dateTime_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    // Example: with misokutei_search_type RECIEVE_DATE this reads
                    // datetime(replace(receive_date, '/', '-')) >= datetime(replace(<from
                    // literal>, '/', '-')).
                    minDateRange = string.Format("datetime(replace({0}, '/', '-')) >= datetime(replace({1}, '/', '-'))", compareTarget, strMinDate);
                }
                if (selObj.misokutei_search_dateTime_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    maxDateRange = string.Format("datetime(replace({0}, '/', '-')) <= datetime(replace({1}, '/', '-'))", compareTarget, strMaxDate);
                }
            }
            else if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB || _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB)
            {
                if (selObj.misokutei_search_dateTime_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    minDateRange = string.Format("{0} >= {1}", compareTarget, strMinDate);
                }
                if (selObj.misokutei_search_dateTime_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    maxDateRange = string.Format("{0} <= {1}", compareTarget, strMaxDate);
                }
            }

            // When only one bound is set, it stands alone. If neither is set, rangeQuery becomes
            // the always-true term "1".
            if ((!string.IsNullOrEmpty(minDateRange)) && (!string.IsNullOrEmpty(maxDateRange)))
            {
                rangeQuery = minDateRange + " AND " + maxDateRange;
            }
            else
            {
                rangeQuery = minDateRange + maxDateRange;
            }
            if (string.IsNullOrEmpty(rangeQuery))
            {
                // Besides both bounds being unset, this case is also reached for an engine other
                // than SQLite and the two Access types, because neither branch above fills the
                // parts for it.
                rangeQuery = "1";
            }


            // {0} receives the range and {1} receives the member and text terms plus the kinmu
            // term, for example " AND member_id = 'A' AND (kinmu_kubun = 1)". That text follows
            // "AND (range)" inside the WHERE of the grouped subquery. The kinmu value used here is
            // misokutei_kinmu_kubun, not kinmu_kubun.
            return string.Format(SQL_SELECT_UNMEASURE_PICKUP, rangeQuery, whereQuery + this.ConvertKinmuKubun(selObj.misokutei_kinmu_kubun));
        }

        // 未測定リスト抽出SQL
        protected virtual string SQL_SELECT_UNMEASURE_LIST(RecDB.Object.AlcMeasureSelectObject ASO)
        {
            // Builds a whole ordered query in two branches joined by UNION ALL. The first branch
            // reads measured rows from T_AlcMeasure: sokutei_way up to 31 or equal to 61,
            // sokutei_endWay 1, sokutei_dateTime within the search range, plus the member and
            // kinmu terms. The second branch holds the unmeasured rows picked by
            // CreateUnmeasureSQL. Both branches carry the same columns, dummy blood columns
            // included, plus check_dateTime and isMisokutei. The result is sorted by member, then
            // measured before unmeasured, then check_dateTime.
            string checkDatetimeCol = string.Empty;

            string isMisokuteiCol = string.Empty;

            string isMisokuteiCol_withoutTableName = string.Empty;

            string checkDatetimeCol_withoutTableName = string.Empty;

            //未測定リストのピックアップに「mdb」か否かのチェックが必要なので上記の処理をここで行う
            if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
            {
                // check_dateTime uses misokutei_create_datetime for ways 51 and 52 and
                // sokutei_dateTime otherwise, and isMisokutei is 1 for those two ways. With ORDER
                // BY isMisokutei ASC, each member's measured rows come before their unmeasured
                // ones.
                checkDatetimeCol = "CASE WHEN am1.sokutei_way = 51 OR am1.sokutei_way = 52 THEN am1.misokutei_create_datetime ELSE am1.sokutei_dateTime END AS check_dateTime";
                isMisokuteiCol = "CASE WHEN am1.sokutei_way = 51 OR am1.sokutei_way = 52 THEN 1 ELSE 0 END AS isMisokutei";
            }
            else if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB || _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB)
            {
                // The same two columns in Access syntax, which uses IIf where SQLite uses CASE.
                // For any other engine both strings stay empty.
                checkDatetimeCol = "IIf(am1.sokutei_way = 51 OR am1.sokutei_way = 52, am1.misokutei_create_datetime, am1.sokutei_dateTime) AS check_dateTime";
                isMisokuteiCol = "IIf(am1.sokutei_way = 51 OR am1.sokutei_way = 52, 1, 0)  AS isMisokutei";
            }

            // First pass of a two-pass format. It fills the column lists and computed columns, and
            // writes the literal text {0} to {3} back into slots {2} to {5} so the second Format
            // can fill them. Anything inserted in this pass must contain no braces, because the
            // second Format would parse them. Replace("am1.", "") strips the alias for the first
            // branch, which reads T_AlcMeasure without one.
            string strSql = string.Format(SQL_SELECT_UNMEASURE_LIST_BASE,
                                string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS ") + T_BLD_MEASURE_COLUMNS_DUMMY,
                                string.Format(T_ALC_MEASURE_COLUMNS, "am1.", "am1.", "am1.indexno AS ") + T_BLD_MEASURE_COLUMNS_DUMMY,
                                "{0}", "{1}", "{2}", "{3}", checkDatetimeCol.Replace("am1.", ""), isMisokuteiCol.Replace("am1.", ""),
                                checkDatetimeCol, isMisokuteiCol);

            // Second pass: {0} and {1} become the sokutei_dateTime bounds of the measured branch,
            // {2} the " AND ..." text from CreateSokuteiSearchKubun, and {3} the INNER JOIN from
            // CreateUnmeasureSQL. Arguments are not parsed again, so braces inside them do no
            // harm.
            return string.Format(strSql,
                            ConvertSQL_Base.ConvertDatetimeToSQL(ASO.sokutei_dateTime_from, _db_engine),
                            ConvertSQL_Base.ConvertDatetimeToSQL(ASO.sokutei_dateTime_to, _db_engine),
                            this.CreateSokuteiSearchKubun(ASO),
                            this.CreateUnmeasureSQL(ASO)
                            );
        }

        /// <summary>
        /// Produces a fragment that begins with UNION ALL, so it only works appended to another
        /// SELECT, as ConvertSelectSQL does when isIncludeMisokutei is set. Its column list is the
        /// plain list plus the dummy blood columns, giving the same column count and names as the
        /// SELECT it follows.
        /// </summary>
        protected virtual string SQL_SELECT_UNMEASURE(RecDB.Object.AlcMeasureSelectObject ASO)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(string.Format(T_ALC_MEASURE_COLUMNS, "am1.", "am1.", "am1.indexno AS "));
            sb.Append(T_BLD_MEASURE_COLUMNS_DUMMY);

            return string.Format(SQL_SELECT_UNMEASURE_BASE, sb.ToString(), this.CreateUnmeasureSQL(ASO));
        }

        /// <summary>
        /// A standalone count of unmeasured rows: "SELECT COUNT(edit_datetime) FROM T_AlcMeasure AS
        /// am1" followed by the pickup join, so only the am1 rows chosen by the pickup are counted.
        /// </summary>
        protected virtual string SQL_SELECT_UNMEASURE_COUNT(RecDB.Object.AlcMeasureSelectObject ASO)
        {
            return string.Format(SQL_SELECT_UNMEASURE_COUNT_BASE, this.CreateUnmeasureSQL(ASO));
        }

        /// <summary>
        /// 測定途中切れのチェック: 2018/01/09 指摘事項492 チェック処理追記
        /// </summary>
        /// <param name="ASO">検索オブジェクト</param>
        /// <returns>チェックSQL</returns>
        protected virtual string SQL_SELECT_BREAK_LIST(RecDB.Object.AlcMeasureSelectObject ASO)
        {
            // Lists rows in the sokutei_dateTime range whose sokutei_result is -1 and whose
            // sokutei_endWay is 2 to 5 inclusive, ordered by sokutei_dateTime ascending. It uses
            // the plain column list and dummy blood columns so that DataTable2Object can read the
            // result.
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ");
            sb.Append(string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS "));
            sb.Append(T_BLD_MEASURE_COLUMNS_DUMMY);
            sb.Append("  FROM " + this._tableName);
            sb.Append(string.Format(" WHERE sokutei_dateTime >= {0}", ConvertSQL_Base.ConvertDatetimeToSQL(ASO.sokutei_dateTime_from, _db_engine)));
            sb.Append(string.Format(" AND sokutei_dateTime <= {0}", ConvertSQL_Base.ConvertDatetimeToSQL(ASO.sokutei_dateTime_to, _db_engine)));
            sb.Append("  AND  sokutei_result = -1");
            sb.Append("  AND  sokutei_endWay >= 2");
            sb.Append("  AND  sokutei_endWay <= 5");
            // OB(string.Empty) yields " ORDER BY " here because no sort key precedes it.
            sb.Append(OB(string.Empty) + "sokutei_dateTime ASC");

            return sb.ToString();
        }

        /// <summary>
        /// Counts rows that match the given object in member_id, company_cd, sokutei_dateTime,
        /// sokutei_result and sokutei_way; a result above zero means such a row already exists.
        /// </summary>
        public virtual string SQL_COUNT_OVERLAPPING_MEASURE(RecCore.Object.AlcMeasureObject alcMaeObj)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(string.Format(SQL_COUNT_BASE, _tableName));
            // member_id is right-aligned to eight characters with spaces before quoting, so "123"
            // becomes "     123". Longer ids are left as they are, and a null member_id throws at
            // PadLeft.
            sb.Append(string.Format(" WHERE member_id = '{0}'", ConvertSQL_Base.ConvertStringToSQL(alcMaeObj.member_id.PadLeft(8, ' '))));
            sb.Append(string.Format(" AND company_cd = '{0}'", ConvertSQL_Base.ConvertStringToSQL(alcMaeObj.company_cd)));
            sb.Append(string.Format(" AND sokutei_dateTime = {0}", ConvertSQL_Base.ConvertDatetimeToSQL(alcMaeObj.sokutei_dateTime, this._db_engine)));
            sb.Append(string.Format(" AND sokutei_result = {0}", alcMaeObj.sokutei_result));
            sb.Append(string.Format(" AND sokutei_way = {0}", alcMaeObj.sokutei_way));

            return sb.ToString();
        }
        //*--------------------------------------------------------------------------------------
        // DataTable→RecDBLayoutMeasureReceptionRecord 変換メソッド
        public virtual bool DataTable2Object(DataTable dt, ref List<RecCore.Object.AlcMeasureObject> alcObj)
        {
            // Maps every row of dt, by column name, to a new AlcMeasureObject. The table must
            // contain each column read below, including the B_-prefixed blood columns, which every
            // row-listing SELECT here supplies either joined or as dummies. A missing column, or a
            // DBNull in a numeric or date column, makes the indexer or Convert throw, and the
            // exception reaches the caller. When the loop finishes, the method returns true.
            this.SLC.Debug(72015011);
            bool ret = false;

            // The ref list is always replaced, so an empty table yields an empty list and true.
            alcObj = new List<RecCore.Object.AlcMeasureObject>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RecCore.Object.AlcMeasureObject work = new RecCore.Object.AlcMeasureObject();

                work.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
                work.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);
                work.sokutei_dateTime =  Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                work.sokutei_startDateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_startDateTime"]);
                work.sokutei_result = ConvertSokuteiResult(Convert.ToString(dt.Rows[i]["sokutei_result"]));
                work.sokutei_picFileName = Convert.ToString(dt.Rows[i]["sokutei_picFileName"]);
                // sokutei_picCheckCd is stored as Base64 text. An empty or DBNull value gives an
                // empty byte array, while text that is not valid Base64 throws FormatException.
                work.sokutei_picCheckCd = Convert.FromBase64String(Convert.ToString(dt.Rows[i]["sokutei_picCheckCd"]));
                work.isSokutei_picCheckOK = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSokutei_picCheckOK"]));
                work.sokutei_movieFileName = Convert.ToString(dt.Rows[i]["sokutei_movieFileName"]);
                work.sokutei_way = Convert.ToInt16(dt.Rows[i]["sokutei_way"]);
                work.sokutei_endWay = Convert.ToInt16(dt.Rows[i]["sokutei_endWay"]);
                work.sokutei_placeName = Convert.ToString(dt.Rows[i]["sokutei_placeName"]);
                work.sokutei_placeIdo = Convert.ToString(dt.Rows[i]["sokutei_placeIdo"]);
                work.sokutei_placeKeido = Convert.ToString(dt.Rows[i]["sokutei_placeKeido"]);
                work.sokutei_placeAddress = Convert.ToString(dt.Rows[i]["sokutei_placeAddress"]);
                work.sokutei_count = Convert.ToInt32(dt.Rows[i]["sokutei_count"]);
                work.sokutei_licLimitDays = Convert.ToInt16(dt.Rows[i]["sokutei_licLimitDays"]);
                work.receive_date = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                work.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                work.fw_count = Convert.ToInt16(dt.Rows[i]["fw_count"]);
                work.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);
                work.sensor_cerial = Convert.ToString(dt.Rows[i]["sensor_cerial"]);
                work.car_no = Convert.ToInt32(dt.Rows[i]["car_no"]);
                work.kinmu_kubun = Convert.ToInt16(dt.Rows[i]["kinmu_kubun"]);
                work.member_officeCd = Convert.ToString(dt.Rows[i]["member_officeCd"]);
                work.sokutei_officeCd = Convert.ToString(dt.Rows[i]["sokutei_officeCd"]);
                // Blood pressure values come from the B_ aliases, which hold either the joined
                // T_BloodMeasure values or the zeros of T_BLD_MEASURE_COLUMNS_DUMMY. bld_taion, by
                // contrast, is read from the T_AlcMeasure column.
                work.bld_hi = Convert.ToInt16(dt.Rows[i]["B_bld_hi"]);
                work.bld_low = Convert.ToInt16(dt.Rows[i]["B_bld_low"]);
                work.bld_pulse = Convert.ToInt16(dt.Rows[i]["B_bld_pulse"]);
                // When no blood row was linked, this holds the far-future placeholder date written
                // by the dummy columns or by the ISNULL fallback in the joined query.
                work.bld_dateTime = Convert.ToDateTime(dt.Rows[i]["B_sokutei_dateTime"]);
                work.bld_way = Convert.ToInt16(dt.Rows[i]["bld_way"]);
                work.bld_placeName = Convert.ToString(dt.Rows[i]["bld_placeName"]);
                work.bld_recv_maildataFileName = Convert.ToString(dt.Rows[i]["B_recv_maildataFileName"]);
                work.bld_hi_per = Convert.ToInt16(dt.Rows[i]["B_bld_hi_per"]);
                work.bld_low_per = Convert.ToInt16(dt.Rows[i]["B_bld_low_per"]);
                work.bld_pulse_per = Convert.ToInt16(dt.Rows[i]["B_bld_pulse_per"]);
                work.bld_licLimitDays = Convert.ToInt16(dt.Rows[i]["B_sokutei_licLimitDays"]);
                work.bld_taion = Convert.ToSingle(dt.Rows[i]["bld_taion"]);
                work.misokutei_cd = Convert.ToInt16(dt.Rows[i]["misokutei_cd"]);
                work.misokutei_txt = Convert.ToString(dt.Rows[i]["misokutei_txt"]);
                work.isSokutei_valCheckOK = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSokutei_valCheckOK"]));
                work.monitor_order = Convert.ToInt16(dt.Rows[i]["monitor_order"]);
                work.recv_popAccount = Convert.ToString(dt.Rows[i]["recv_popAccount"]);
                work.recv_popUID = Convert.ToString(dt.Rows[i]["recv_popUID"]);
                work.sokutei_system_date = Convert.ToDateTime(dt.Rows[i]["sokutei_system_date"]);
                work.recv_popRecvDatetime = Convert.ToDateTime(dt.Rows[i]["recv_popRecvDatetime"]);
                work.power_reason = Convert.ToString(dt.Rows[i]["power_reason"]);
                work.broken_reason = Convert.ToString(dt.Rows[i]["broken_reason"]);
                work.misokutei_generation = Convert.ToSByte(dt.Rows[i]["misokutei_generation"]);
                work.misokutei_create_datetime = Convert.ToDateTime(dt.Rows[i]["misokutei_create_datetime"]);
                work.daily_time = Convert.ToDateTime(dt.Rows[i]["daily_time"]);
                work.isMisokutei_Available = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isMisokutei_Available"]));
                // 2021.11.26 新規追加->
                work.sender_receive_date = Convert.ToDateTime(dt.Rows[i]["sender_receive_date"]);
                work.isUseGroup1 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup1"]));
                work.isUseGroup2 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup2"]));
                // txt_1, txt_2 and val_1 are not copied into txt_ and val_ fields here; they are
                // surfaced as recv_maildataFileName, icCardNumber and linkInfoCD.
                // DataTable2ObjectRecover instead fills txt_1 to txt_5 and val_1 to val_5
                // directly.
                work.recv_maildataFileName = Convert.ToString(dt.Rows[i]["txt_1"]);
                work.icCardNumber = Convert.ToString(dt.Rows[i]["txt_2"]);
                work.linkInfoCD = Convert.ToInt16(dt.Rows[i]["val_1"]);
                // 2021.11.26 新規追加<-

                alcObj.Add(work);
            }

            ret = true;

            this.SLC.Debug(72015021);
            return ret;
        }

        // DataTable→RecDBLayoutMeasureReceptionRecord 変換メソッド(復旧データ用)
        public virtual bool DataTable2ObjectRecover(DataTable dt, ref List<RecCore.Object.AlcMeasureObject> alcObj)
        {
            // Same row mapping as DataTable2Object, with these differences: the start time is
            // checked against the measured time, and bld_hi, bld_low and bld_pulse come from the
            // plain T_AlcMeasure columns rather than B_ aliases. No other blood columns are read,
            // and txt_1 to txt_5 and val_1 to val_5 are copied as they are. The input therefore
            // needs only T_AlcMeasure's own column names, with no B_ aliases.
            this.SLC.Debug(72015011);
            bool ret = false;

            alcObj = new List<RecCore.Object.AlcMeasureObject>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RecCore.Object.AlcMeasureObject work = new RecCore.Object.AlcMeasureObject();
                DateTime sokuteiDate, startDatetime;

                work.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
                work.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);

                sokuteiDate = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                work.sokutei_dateTime = sokuteiDate;
                // Example: a sokutei_dateTime of 10:00:30 with a start of 09:59:45 keeps the
                // start, since 09:59:30 < 09:59:45 and 10:00:30 >= 09:59:45. A start of exactly
                // 09:59:30 (one full minute earlier) fails the strict comparison and is replaced
                // by 10:00:30, as are 09:58:00 and any start after 10:00:30.
                startDatetime = Convert.ToDateTime(dt.Rows[i]["sokutei_startDateTime"]);
                // 開始時刻が測定時刻の1分前以内でなければ測定時刻を開始時刻とする
                if ((sokuteiDate.AddMinutes(-1) < startDatetime) && (sokuteiDate >= startDatetime))
                {
                    work.sokutei_startDateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_startDateTime"]);
                }
                else
                {
                    work.sokutei_startDateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                }

                work.sokutei_result = ConvertSokuteiResult(Convert.ToString(dt.Rows[i]["sokutei_result"]));
                work.sokutei_picFileName = Convert.ToString(dt.Rows[i]["sokutei_picFileName"]);
                work.sokutei_picCheckCd = Convert.FromBase64String(Convert.ToString(dt.Rows[i]["sokutei_picCheckCd"]));
                work.isSokutei_picCheckOK = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSokutei_picCheckOK"]));
                work.sokutei_movieFileName = Convert.ToString(dt.Rows[i]["sokutei_movieFileName"]);
                work.sokutei_way = Convert.ToInt16(dt.Rows[i]["sokutei_way"]);
                work.sokutei_endWay = Convert.ToInt16(dt.Rows[i]["sokutei_endWay"]);
                work.sokutei_placeName = Convert.ToString(dt.Rows[i]["sokutei_placeName"]);
                work.sokutei_placeIdo = Convert.ToString(dt.Rows[i]["sokutei_placeIdo"]);
                work.sokutei_placeKeido = Convert.ToString(dt.Rows[i]["sokutei_placeKeido"]);
                work.sokutei_placeAddress = Convert.ToString(dt.Rows[i]["sokutei_placeAddress"]);
                work.sokutei_count = Convert.ToInt32(dt.Rows[i]["sokutei_count"]);
                work.sokutei_licLimitDays = Convert.ToInt16(dt.Rows[i]["sokutei_licLimitDays"]);
                work.receive_date = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                work.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                work.sokutei_system_date = Convert.ToDateTime(dt.Rows[i]["sokutei_system_date"]);
                work.fw_count = Convert.ToInt16(dt.Rows[i]["fw_count"]);
                work.recv_popAccount = Convert.ToString(dt.Rows[i]["recv_popAccount"]);
                work.recv_popUID = Convert.ToString(dt.Rows[i]["recv_popUID"]);
                work.recv_popRecvDatetime = Convert.ToDateTime(dt.Rows[i]["recv_popRecvDatetime"]);
                work.edit_datetime = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                work.sensor_cerial = Convert.ToString(dt.Rows[i]["sensor_cerial"]);
                work.car_no = Convert.ToInt32(dt.Rows[i]["car_no"]);
                work.kinmu_kubun = Convert.ToInt16(dt.Rows[i]["kinmu_kubun"]);
                work.member_officeCd = Convert.ToString(dt.Rows[i]["member_officeCd"]);
                work.sokutei_officeCd = Convert.ToString(dt.Rows[i]["sokutei_officeCd"]);
                work.sender_receive_date = Convert.ToDateTime(dt.Rows[i]["sender_receive_date"]);
                work.bld_hi = Convert.ToInt16(dt.Rows[i]["bld_hi"]);
                work.bld_low = Convert.ToInt16(dt.Rows[i]["bld_low"]);
                work.bld_pulse = Convert.ToInt16(dt.Rows[i]["bld_pulse"]);
                // bld_taion is read as a float, as in DataTable2Object.
                work.bld_taion = Convert.ToSingle(dt.Rows[i]["bld_taion"]);
                work.misokutei_cd = Convert.ToInt16(dt.Rows[i]["misokutei_cd"]);
                work.misokutei_txt = Convert.ToString(dt.Rows[i]["misokutei_txt"]);
                work.isSokutei_valCheckOK = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSokutei_valCheckOK"]));
                work.monitor_order = Convert.ToInt16(dt.Rows[i]["monitor_order"]);
                work.txt_1 = Convert.ToString(dt.Rows[i]["txt_1"]);
                work.txt_2 = Convert.ToString(dt.Rows[i]["txt_2"]);
                work.txt_3 = Convert.ToString(dt.Rows[i]["txt_3"]);
                work.txt_4 = Convert.ToString(dt.Rows[i]["txt_4"]);
                work.txt_5 = Convert.ToString(dt.Rows[i]["txt_5"]);
                work.val_1 = Convert.ToInt16(dt.Rows[i]["val_1"]);
                work.val_2 = Convert.ToInt16(dt.Rows[i]["val_2"]);
                work.val_3 = Convert.ToInt16(dt.Rows[i]["val_3"]);
                work.val_4 = Convert.ToInt16(dt.Rows[i]["val_4"]);
                work.val_5 = Convert.ToInt16(dt.Rows[i]["val_5"]);
                work.power_reason = Convert.ToString(dt.Rows[i]["power_reason"]);
                work.broken_reason = Convert.ToString(dt.Rows[i]["broken_reason"]);
                work.misokutei_generation = Convert.ToSByte(dt.Rows[i]["misokutei_generation"]);
                work.misokutei_create_datetime = Convert.ToDateTime(dt.Rows[i]["misokutei_create_datetime"]);
                work.daily_time = Convert.ToDateTime(dt.Rows[i]["daily_time"]);
                work.isMisokutei_Available = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isMisokutei_Available"]));
                work.isUseGroup1 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup1"]));
                work.isUseGroup2 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup2"]));
                alcObj.Add(work);
            }

            ret = true;
            this.SLC.Debug(72015021);
            return ret;
        }

        /// <summary>
        /// RecDBLayoutMeasureReceptionRecord 抽出SQL文章作成メソッド(未測定抽出)
        /// </summary>
        /// <param name="ref string strSQL">出力文章</param>
        /// <returns>返却値</returns>
        public virtual bool ConvertSelectSQLProspectiveCheckList(RecDB.Object.AlcMeasureSelectObject ASO, ref string strSQL)
        {
            //^^^^^^^^^^^^^^^^^^
            // チェック： 未測定データ抽出処理が「なし」だった場合
            if (!RecCore.Global.GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure) { return false; }
            //^^^^^^^^^^^^^^^^^^

            strSQL = SQL_SELECT_UNMEASURE_LIST(ASO);

            // When the isUseUnmeasure setting is off, the method returns false before touching
            // strSQL, so callers must check the result before using the string.
            return true;
        }

        /// <summary>
        /// 2018/01/09 指摘事項492 途中切れデータチェック処理追記
        /// RecDBLayoutMeasureReceptionRecord 抽出SQL文章作成メソッド(途中切れ抽出)
        /// </summary>
        /// <param name="ref string strSQL">出力文章</param>
        /// <returns>返却値</returns>
        public virtual bool ConvertSelectSQLPreventLeftCheckList(RecDB.Object.AlcMeasureSelectObject ASO, ref string strSQL)
        {
            //^^^^^^^^^^^^^^^^^^
            // チェック： 途中切れ抽出処理が「なし」だった場合
            if (!RecCore.Global.GlobalData.Setting.UnmeasredManageSection.isUsePrieventMeasrueLeft) { return false; }
            //^^^^^^^^^^^^^^^^^^

            strSQL = SQL_SELECT_BREAK_LIST(ASO);

            // Works like the unmeasured variant: false with strSQL untouched when
            // isUsePrieventMeasrueLeft is off, otherwise the break-list query and true.
            return true;

        }

        //SQL作成補助メソッド
        //　並び替え文字列が空ならORDER BY句、そうでなければカンマを返す
        protected virtual string OB(string orderBy)
        {
            // Example: starting from an empty string gives " ORDER BY sokutei_dateTime DESC". A
            // later key is appended after ", ", giving " ORDER BY sokutei_dateTime DESC,
            // receive_date ASC".
            return (String.IsNullOrEmpty(orderBy)) ? " ORDER BY " : ", ";
        }

        //　検索対象となる日時をオブジェクトから取得する
        protected virtual string SelectCompareTarget(RecDB.Object.AlcMeasureSelectObject.SokuteiSearchType type)
        {
            // SOKUTEI_DATE maps to sokutei_system_date, not to sokutei_dateTime. Any value other
            // than the two listed falls to sokutei_dateTime.
            switch (type)
            {
                case Object.AlcMeasureSelectObject.SokuteiSearchType.SOKUTEI_DATE:
                    return "sokutei_system_date";
                case Object.AlcMeasureSelectObject.SokuteiSearchType.RECIEVE_DATE:
                    return "receive_date";
                default:
                    return "sokutei_dateTime";
            }
        }

        /// <summary>
        /// Object→Query 変換メソッド
        /// </summary>
        /// <param name="ref string strSQL">出力文章</param>
        /// <returns>返却値</returns>
        public virtual bool ConvertSelectSQL(RecDB.Object.AlcMeasureSelectObject Obj, bool isCount, ref string strSQL)
        {
            // Builds the main read query, or a count when isCount is set, in stages that must stay
            // in order. First comes an optional limit prefix, then the column list and the FROM
            // source. Next are the WHERE terms, either as a plain WHERE or inside the
            // blood-linking key query. Last come the optional UNION parts, ORDER BY and the limit
            // suffix. Work-read instances and mail mode return early with their own simpler forms.
            // The method returns false when mail mode has no receive bound or when no WHERE term
            // at all is produced.
            this.SLC.Debug(72015031);
            StringBuilder target = new StringBuilder();
            #region 抽出文章

            List<string> whereList;

            // Count mode skips the column section. The COUNT prefix is kept in strSQL and later
            // joined to the FROM and WHERE text gathered in target.
            if (!isCount)
            {
                //抽出制限
                if (Obj.Limit > 0)
                {
                    //SELECT分の制限は一本化
                    if ((_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB) || (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB))
                    {
                        // Access has no LIMIT, so the row cap is a TOP on an outer SELECT over
                        // ALLREC; MakeLimitEnd must later add the matching " ) AS ALLREC ".
                        target.Append(String.Format("SELECT TOP {0} ", Obj.Limit.ToString()));
                        target.Append("ALLREC.* FROM ( ");
                    }
                    else if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
                    {
                        // SQLite opens the same ALLREC wrapper without TOP. Its cap is the LIMIT
                        // that MakeLimitEnd writes after the closing alias.
                        target.Append("SELECT ALLREC.* FROM ( ");
                    }
                    target.Append("SELECT ");
                }
                else
                {
                    target.Append("SELECT ");
                }

                //CSVモード
                if (Obj.isMode_mail_sokutei)
                {
                    // Mail mode reads T_AlcMeasure alone with dummy blood columns, whatever the
                    // blood-linking setting.
                    target.Append(string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS "));
                    target.Append(T_BLD_MEASURE_COLUMNS_DUMMY);
                }
                else
                {
                    // 血圧連携する場合
                    if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                    {
                        // Work reads and the today-count judgement skip the blood join and use the
                        // single-table form.
                        if (this is ConvertAlcMeasureWorkRead || Obj.isTodaySokuteiCountJudge)
                        {
                            //ワーク、連携判定はアルコールしかいらない
                            target.Append(string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS "));
                            target.Append(T_BLD_MEASURE_COLUMNS_DUMMY);
                        }
                        else
                        {
                            // Outer SELECT of the blood-linking form. It reads from T_JOIN, which
                            // is the alcohol row joined to its key row, and from T_BLD, which is
                            // the LEFT-joined T_BloodMeasure row. Each T_BLD value is wrapped in
                            // IIF(ISNULL(...)), so rows with no blood match get '' or 0 instead of
                            // NULL.
                            target.Append(string.Format(T_ALC_MEASURE_COLUMNS, "T_JOIN.", "T_JOIN.", "T_JOIN."));
                            target.Append(",T_JOIN.B_member_id");
                            target.Append(",T_JOIN.B_company_cd");
                            target.Append(",T_JOIN.B_sokutei_dateTime");
                            target.Append(",IIF(ISNULL(T_JOIN.bld_way), 0, T_JOIN.bld_way) AS bld_way");
                            target.Append(",IIF(ISNULL(T_BLD.sokutei_placeName), '', T_BLD.sokutei_placeName) AS bld_placeName");   // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.recv_maildataFileName), 0, T_BLD.recv_maildataFileName) AS B_recv_maildataFileName");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_hi), 0, T_BLD.bld_hi) AS B_bld_hi");   // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_low), 0, T_BLD.bld_low) AS B_bld_low");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_pulse), 0, T_BLD.bld_pulse) AS B_bld_pulse");   // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_hi_per), 0, T_BLD.bld_hi_per) AS B_bld_hi_per");   // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_low_per), 0, T_BLD.bld_low_per) AS B_bld_low_per");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.bld_pulse_per), 0, T_BLD.bld_pulse_per) AS B_bld_pulse_per");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_BLD.sokutei_licLimitDays), 0, T_BLD.sokutei_licLimitDays) AS B_sokutei_licLimitDays");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応

                            // Opens the T_JOIN subquery. This parenthesis and the one appended at
                            // the FROM stage are both closed by SQL_SELECT_ALCBLD_JOIN, so all
                            // three pieces must be added together.
                            target.Append("  FROM (SELECT ");
                            // The key columns (member_id, company_cd, sokutei_startDateTime,
                            // A_indexno) come from T_KEY, and the rest from the joined
                            // T_AlcMeasure row T_ALC.
                            target.Append(string.Format(T_ALC_MEASURE_COLUMNS, "T_KEY.", "T_ALC.", "T_KEY."));
                            // A key row with no blood match has NULL B_ columns from the LEFT JOIN
                            // in the key query. These fallbacks give it the same '-1', '1' and
                            // far-future values as the dummy columns.
                            target.Append(",IIF(ISNULL(T_KEY.B_member_id), '-1', T_KEY.B_member_id) AS B_member_id"); // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_KEY.B_company_cd), '1', T_KEY.B_company_cd) AS B_company_cd"); // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            target.Append(",IIF(ISNULL(T_KEY.B_sokutei_dateTime), CDate(#9999/12/31 23:59:59#), T_KEY.B_sokutei_dateTime) AS B_sokutei_dateTime");  // mdb対応 込 2018.02.05  JET_OLEDB⇒ACE_OLEDB対応
                            // bld_way is the smallest sokutei_Way among T_BloodMeasure rows at the
                            // matched member, company and time. The final LEFT JOIN also requires
                            // T_BLD.sokutei_Way = bld_way, so when several blood rows share that
                            // time, only the row with this way is joined.
                            target.Append(",(SELECT MIN(sokutei_Way) FROM T_BloodMeasure WHERE member_id = T_KEY.B_member_id " +
                                            " AND company_cd = T_KEY.B_company_cd " +
                                            " AND sokutei_dateTime = T_KEY.B_sokutei_dateTime) AS bld_way");
                            target.Append(",'' AS bld_placeName");
                            target.Append(",'' AS B_recv_maildataFileName");
                            target.Append(",0 AS B_bld_hi");
                            target.Append(",0 AS B_bld_low");
                            target.Append(",0 AS B_bld_pulse");
                            target.Append(",0 AS B_bld_hi_per");
                            target.Append(",0 AS B_bld_low_per");
                            target.Append(",0 AS B_bld_pulse_per");
                            target.Append(",0 AS B_sokutei_licLimitDays");
                        }
                    }
                    else
                    {
                        target.Append(string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS "));
                        target.Append(T_BLD_MEASURE_COLUMNS_DUMMY);
                    }
                }
            }
            else
            {
                // Count mode counts edit_datetime. The FROM and WHERE text built in target is
                // appended to this prefix near the end.
                strSQL = "SELECT COUNT(edit_datetime) ";
            }

            // For a ConvertAlcMeasureWorkRead, the whole table is read with no WHERE, ORDER BY or
            // limit suffix, and the filters in Obj are not applied.
            if (this is ConvertAlcMeasureWorkRead)
            {
                //ワークは条件が必要ないので付帯規則は作却
                target.Append("  FROM " + this._tableName + " ;");

                strSQL = target.ToString();

                this.SLC.Debug(72015041);
                return true;
            }
            else if (Obj.isMode_mail_sokutei)
            {
                // Mail mode requires at least one recv_popRecvDatetime bound. With both unset, it
                // logs a warning and returns false.
                if ((Obj.recv_popRecvDatetime_from == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE) &&
                    (Obj.recv_popRecvDatetime_to == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE))
                {
                    this.SLC.Warn(72015063);
                    this.SLC.Debug(72015041);
                    return false;
                }

                //CSV出力用は条件を作り直す
                target.Append("  FROM " + this._tableName + " ");
                whereList = new List<string>();

                if (Obj.recv_popRecvDatetime_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    whereList.Add(" recv_popRecvDatetime >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.recv_popRecvDatetime_from, this._db_engine) + " ");
                }
                if (Obj.recv_popRecvDatetime_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    whereList.Add(" recv_popRecvDatetime <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.recv_popRecvDatetime_to, this._db_engine) + " ");
                }
                // Mail mode always matches recv_popAccount against the configured POP account as a
                // substring (LIKE '%...%'), so its WHERE list is never empty.
                whereList.Add(" recv_popAccount Like '%" + ConvertSQL_Base.ConvertStringToSQL(RecCore.Global.GlobalData.Setting.POPSection.popAccount) + "%' ");

                target.Append(" WHERE ");
                target.Append(this.MakeWhere(whereList));

                List<string> orderList = new List<string>();

                // ORDER BY is written only when rows are listed, not for counts.
                if (!isCount)
                {
                    orderList.Add(" receive_date ASC "); // 受信日時昇順
                    target.Append(" ORDER BY ");
                    target.Append(this.MakeOrder(orderList));
                    target.Append(this.MakeLimitEnd(Obj.Limit));
                }
                target.Append(" ;");

                // In count mode, the COUNT prefix set above is joined to this FROM and WHERE text.
                // Otherwise target already holds the whole query, limit wrapper included.
                strSQL = isCount ? strSQL + target.ToString() : target.ToString();

                this.SLC.Debug(72015041);
                return true;

            }

            // FROM source: the today-count judgement and count mode read the table directly. A
            // normal read with blood linking only opens a parenthesis here, and the key query
            // fills it once the WHERE terms are known.
            if (!isCount)
            {
                if (Obj.isTodaySokuteiCountJudge)
                {

                    target.Append("  FROM " + this._tableName + " ");
                }
                else
                {
                    if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                    {

                        target.Append("  FROM (");
                    }
                    else
                    {

                        target.Append("  FROM " + this._tableName + " ");
                    }
                }
            }
            else
            {
                target.Append("  FROM " + this._tableName + " ");
            }

            // From here on, whereList collects terms that MakeWhere later joins with AND. With
            // blood linking, these terms go inside the T_AlcMeasure subquery of the key query
            // rather than into an outer WHERE.
            whereList = new List<string>();

            if (!String.IsNullOrEmpty(Obj.member_id)) { whereList.Add("member_id = '" + ConvertSQL_Base.ConvertStringToSQL(Obj.member_id) + "' "); }

            #region 測定日付条件生成
            //決定系
            //開始
            if (Obj.sokutei_dateTime_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // Whether sokutei_endWay is empty is checked here, before the end-way step further
                // down can fill it with 1 to 7. That later step changes Obj.sokutei_endWay itself,
                // so a second call with the same object takes the else branches.
                if (Obj.sokutei_endWay.Count == 0)
                {
                    // With no end-way filter, rows ending with sokutei_endWay 1 or 0 are bounded
                    // by sokutei_dateTime_from, on the column chosen by sokutei_search_type. All
                    // other rows are bounded by breakData_sokutei_dateTime_from instead. For
                    // example, a from of 06:00 with a break bound of 05:00 keeps a normal row at
                    // 06:30 and a break row at 05:30.
                    whereList.Add(string.Format("(((sokutei_endWay = 1 OR sokutei_endWay = 0) AND {0} >= {1}) OR ((sokutei_endWay <> 1 AND sokutei_endWay <> 0) AND {0} >= {2})) ", SelectCompareTarget(Obj.sokutei_search_type), ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_dateTime_from, this._db_engine), ConvertSQL_Base.ConvertDatetimeToSQL(Obj.breakData_sokutei_dateTime_from, this._db_engine)));
                }
                else
                {
                    // With an explicit end-way filter, the bound always applies to
                    // sokutei_dateTime, regardless of sokutei_search_type.
                    whereList.Add("sokutei_dateTime >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_dateTime_from, this._db_engine) + " ");
                }
            }

            //終了
            if (Obj.sokutei_dateTime_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                if (Obj.sokutei_endWay.Count == 0)
                {
                    whereList.Add(string.Format("(((sokutei_endWay = 1 OR sokutei_endWay = 0) AND {0} <= {1}) OR ((sokutei_endWay <> 1 AND sokutei_endWay <> 0) AND {0} <= {2})) ", SelectCompareTarget(Obj.sokutei_search_type), ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_dateTime_to, this._db_engine), ConvertSQL_Base.ConvertDatetimeToSQL(Obj.breakData_sokutei_dateTime_to, this._db_engine)));
                } else
                {
                    whereList.Add("sokutei_dateTime <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_dateTime_to, this._db_engine) + " ");
                }
            }
            //開始
            if (Obj.sokutei_startDateTime_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("sokutei_startDateTime >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_startDateTime_from, this._db_engine) + " ");
            }

            //終了
            if (Obj.sokutei_startDateTime_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("sokutei_startDateTime <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_startDateTime_to, this._db_engine) + " ");
            }

            //測定結果
            if (Obj.sokutei_result > -1.0f)
            {
                // A sokutei_result of -1 or less means no filter. Any higher value keeps rows at
                // or above it, so 0.15 gives "sokutei_result >= 0.15".
                whereList.Add("sokutei_result >= " + Convert.ToString(Obj.sokutei_result) + " ");
            }

            //受信日付
            //開始
            if (Obj.receive_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("receive_date >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.receive_date_from, this._db_engine) + " ");
            }

            //終了
            if (Obj.receive_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("receive_date <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.receive_date_to, this._db_engine) + " ");
            }

            //集計日付単一
            if (Obj.system_date != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // A single system_date adds an equality term. It can coexist with the range terms
                // below, since all terms are ANDed.
                whereList.Add("system_date = " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.system_date, this._db_engine) + " ");
            }
            //集計日付範囲
            //開始
            if (Obj.system_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("system_date >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.system_date_from, this._db_engine) + " ");
            }
            //終了
            if (Obj.system_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("system_date <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.system_date_to, this._db_engine) + " ");
            }

            //判定日時
            //開始
            if (Obj.sokutei_system_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("sokutei_system_date >= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_system_date_from, this._db_engine) + " ");
            }

            //終了
            if (Obj.sokutei_system_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                whereList.Add("sokutei_system_date <= " + ConvertSQL_Base.ConvertDatetimeToSQL(Obj.sokutei_system_date_to, this._db_engine) + " ");
            }

            //測定区分
            if (Obj.sokutei_way != 0)
            {
                // Zero means no exact-way filter.
                whereList.Add("sokutei_way = " + Convert.ToString(Obj.sokutei_way) + " ");
            }

            //測定区分除外
            if (Obj.not_sokutei_way.Count != 0)
            {

                // Each excluded way becomes a "<>" term, and the set is ANDed into one term in
                // parentheses. For example, [51, 52] gives " ( sokutei_way <> 51 AND sokutei_way
                // <> 52) ".
                List<string> workList = new List<string>();
                for (int i = 0; i < Obj.not_sokutei_way.Count; i++)
                {
                    workList.Add("sokutei_way <> " + Convert.ToString(Obj.not_sokutei_way[i]));
                }
                whereList.Add(" (" + this.MakeWhere(workList) + ") ");
            }

            //測定終結方法
            if (!RecCore.Global.GlobalData.Setting.TemperatureSection.isUsingTemperatureData)
            {
                //終了コード0は除外
                if (Obj.sokutei_endWay.Count == 0) { Obj.sokutei_endWay = new List<int>() { 1, 2, 3, 4, 5, 6, 7 }; }
                else { if (Obj.sokutei_endWay.Contains(0)) { Obj.sokutei_endWay.Remove(0); } }
            }
            // Produces one OR term in parentheses, so [1, 2] gives "(sokutei_endWay = 1 OR
            // sokutei_endWay = 2) ". When temperature data is not used, an empty list was just
            // replaced by 1 to 7 and code 0 was removed. List.Remove drops only the first
            // occurrence, and a list holding only 0 ends up empty and adds no term. When
            // temperature data is used, an empty list adds no term.
            if (Obj.sokutei_endWay.Count > 0)
            {
                string strEndWay = "(";
                for (int i = 0; i < Obj.sokutei_endWay.Count; i++)
                {
                    if (i > 0) { strEndWay += " OR "; }
                    strEndWay += "sokutei_endWay = " + Convert.ToString(Obj.sokutei_endWay[i]);
                }
                strEndWay += ") ";
                whereList.Add(strEndWay);
            }

            //測定区分グループ 199以下はまとめない-->
            List<string> workSokuteiWay = new List<string>();
            // Each selected group adds its sokutei_way codes to one list, and the codes are ORed
            // together. Selecting more groups widens the result, while selecting none adds no way
            // term at all.
            if (Obj.isSokutei_way_group1) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.MOUTH_FRONT).ToString()); workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.MOUTOH_BACK).ToString()); }
            if (Obj.isSokutei_way_group2) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.MANUAL).ToString()); }
            if (Obj.isSokutei_way_group3) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.WINKING).ToString()); workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.IDO).ToString()); }
            if (Obj.isSokutei_way_group4) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.BUTTON).ToString()); }
            if (Obj.isSokutei_way_group5)
            {
                // With blood linking on and mobile linking off, group5 adds only a way that no row
                // has, so group5 alone still limits the ways. The blood ways are added instead by
                // the UNION built at the end of this method.
                if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                {

                    if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBldLinkingWithMobile)
                    {
                        workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.BLD_MIGHTY).ToString());
                        workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON).ToString());
                        workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_BLE).ToString());
                        workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_NFC).ToString());
                    }
                    else { workSokuteiWay.Add("sokutei_way = -1"); }
                }
                else
                {
                    workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.BLD_MIGHTY).ToString());
                    workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON).ToString());
                    workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_BLE).ToString());
                    workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_NFC).ToString());
                }
            }
            if (Obj.isSokutei_way_group6) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.MITAKA).ToString()); }
            // Group 7 uses the literal way code 99 rather than a SOKUTEI_INPUT member.
            if (Obj.isSokutei_way_group7) { workSokuteiWay.Add("sokutei_way = 99"); }
            if (Obj.isSokutei_way_group8) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.SOKUTEI_COM_1).ToString()); workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.SOKUTEI_COM_2).ToString()); workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.SOKUTEI_COM_3).ToString()); }
            if (Obj.isSokutei_way_group9) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.MAIL_SOKUTEI).ToString()); }
            if (Obj.isSokutei_way_group10) { workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.CAM_SKUTEI_NORMAL).ToString()); workSokuteiWay.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.CAM_SOKUTEI_RANDOM).ToString()); }
            // For example, groups 2 and 4 give " ( sokutei_way = <MANUAL> or sokutei_way =
            // <BUTTON>) ", with the enum values in place of the names.
            if (workSokuteiWay.Count > 0) { whereList.Add(" (" + this.MakeGroup(workSokuteiWay) + ") "); }
            #endregion

            //制限日数
            if (Obj.sokutei_licLimitDays != 0) { whereList.Add("sokutei_licLimitDays = " + Convert.ToString(Obj.sokutei_licLimitDays) + " "); }

            //測定官署
            if (Obj.sokutei_officeCd != null) { whereList.Add("sokutei_officeCd = '" + ConvertSQL_Base.ConvertStringToSQL(Obj.sokutei_officeCd) + "' "); }

            //勤務区分 退勤追加　勤務区分はビット論理演算
            if (Obj.kinmu_kubun != 0 && Obj.kinmu_kubun != 7)
            { whereList.Add(String.Format("({0})", this.ConvertKinmuKubun(Obj.kinmu_kubun))); }

            // Before this check, three more filters may have been added: sokutei_licLimitDays when
            // non-zero, and sokutei_officeCd when not null (an empty string still filters).
            // kinmu_kubun is also added unless it is 0 or 7. With no term at all, the method
            // returns false instead of building an unfiltered query. In count mode, strSQL already
            // holds the COUNT prefix at this point.
            if (whereList.Count == 0)
            {
                this.SLC.Warn(72015063);
                this.SLC.Debug(72015041);
                return false;
            }

            if (!isCount)
            {
                // The today-count judgement skips the blood join even when it is enabled, matching
                // the column and FROM choices made above.
                if (Obj.isTodaySokuteiCountJudge)
                {
                    target.Append(" WHERE ");
                    target.Append(this.MakeWhere(whereList));
                }
                else
                {
                    // With blood linking, whereList goes into the WHERE of the T_AlcMeasure
                    // subquery TA inside the key query, and a separate range limits the
                    // T_BloodMeasure subquery TB. The key query LEFT JOINs TB rows of the same
                    // member and company whose sokutei_dateTime lies BETWEEN TA's Before and After
                    // times. It then groups per alcohol row and takes MAX, so each alcohol row
                    // keys to its latest blood reading in the window, or to none.
                    if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                    {
                        String strAfter = string.Empty;
                        String strNextDay = string.Empty;
                        String workOclock = string.Empty;
                        DateTime workfrom, workto, Bigen24Time, End24Time;

                        StringBuilder strBefore = new StringBuilder();
                        StringBuilder strBefore2 = new StringBuilder();
                        StringBuilder strafterTime = new StringBuilder();
                        StringBuilder strafterTime2 = new StringBuilder();

                        // strBefore and strBefore2 become the window's lower and upper edges,
                        // filling {0} and {1} of the key template.
                        switch (RecCore.Global.GlobalData.Setting.BldMeasureSection.selectAlcBldLinkingType)
                        {
                            //血圧連携基準日付時刻(アルコール) 1:開始測定日付から連携幅分前後で判定する
                            case 0:
                                // Type 0 gives a window of alcBldLinkingSpan minutes on each side
                                // of sokutei_startDateTime, built with Access DateAdd. For
                                // example, a span of 30 and a start of 08:00 give 07:30 to 08:30.
                                strBefore.Append("DateAdd('n', -" +
                                RecCore.Global.GlobalData.Setting.BldMeasureSection.alcBldLinkingSpan.ToString() +
                                ", sokutei_startDateTime)");

                                strBefore2.Append("DateAdd('n', " +
                                RecCore.Global.GlobalData.Setting.BldMeasureSection.alcBldLinkingSpan.ToString() +
                                ", sokutei_startDateTime)");
                                break;

                            //血圧連携基準日付時刻(アルコール) 2:開始測定日時を基準とする
                            case 1:
                                // Type 1 gives a window that ends at the start time, so a span of
                                // 30 and a start of 08:00 give 07:30 to 08:00.
                                strBefore.Append("DateAdd('n', -" +
                                RecCore.Global.GlobalData.Setting.BldMeasureSection.alcBldLinkingSpan.ToString() +
                                ", sokutei_startDateTime)");

                                strBefore2.Append("sokutei_startDateTime");
                                break;

                            //血圧連携基準日付時刻(アルコール) 3:業務日付を基準とする
                            case 2:
                                // Type 2 uses the business day instead of minutes. workOclock is
                                // dailyLimitOclock written as HHmmss, so 5 gives "050000". Only
                                // the time of day of Bigen24Time and End24Time is written: the
                                // lower edge is workfrom's time and the upper edge one second
                                // earlier. For example, these are 05:00:00 and 04:59:59 when
                                // workfrom falls at 05:00; the history template adds the dates.
                                workOclock = RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock.ToString("D2") + "0000";
                                workfrom = RecCore.Global.AlcRecUtilityClass.GetSystemDate().AddHours(RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock);
                                Bigen24Time = workfrom.AddDays(-1);
                                strBefore.Append(Bigen24Time.ToString("HH:mm:ss"));

                                End24Time = workfrom.AddSeconds(-1);
                                strBefore2.Append(End24Time.ToString("HH:mm:ss"));

                                break;
                        }

                        StringBuilder strSokuteiStart = new StringBuilder();
                        StringBuilder strSokuteiDay = new StringBuilder();
                        // This range limits only the T_BloodMeasure side (TB). Without a result
                        // search, it filters receive_date from one day before to one day after
                        // GetSystemDate() plus dailyLimitOclock hours. With a result search, it
                        // filters sokutei_dateTime from a day before sokutei_dateTime_from's
                        // boundary to a day after sokutei_dateTime_to's. For example,
                        // dailyLimitOclock 5 with both dates at midnight of day D gives D-1 05:00
                        // to D+1 05:00.
                        if (!Obj.isResultSearch)
                        {
                            workfrom = RecCore.Global.AlcRecUtilityClass.GetSystemDate().AddHours(RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock);
                            workto = workfrom.AddDays(-1);
                            workfrom = RecCore.Global.AlcRecUtilityClass.GetSystemDate().AddHours(RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock);
                            End24Time = workfrom.AddDays(1);
                            strSokuteiStart.Append("receive_date >= " + ConvertSQL_Base.ConvertDatetimeToSQL(workto, this._db_engine) + " ");
                            strSokuteiDay.Append(" AND receive_date <= " + ConvertSQL_Base.ConvertDatetimeToSQL(End24Time, this._db_engine) + " ");
                        }
                        else
                        {
                            workfrom = Obj.sokutei_dateTime_from.AddHours(RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock);
                            workto = workfrom.AddDays(-1);
                            workfrom = Obj.sokutei_dateTime_to.AddHours(RecCore.Global.GlobalData.Setting.ManagerSection.dailyLimitOclock);
                            End24Time = workfrom.AddDays(1);
                            strSokuteiStart.Append("sokutei_dateTime >= " + ConvertSQL_Base.ConvertDatetimeToSQL(workto, this._db_engine) + " ");
                            strSokuteiDay.Append(" AND sokutei_dateTime <= " + ConvertSQL_Base.ConvertDatetimeToSQL(End24Time, this._db_engine) + " ");
                        }

                        // Type 2 needs the history template, which computes the window per row in
                        // SQL. The other types pass ready-made DateAdd expressions to the simpler
                        // key template.
                        if (RecCore.Global.GlobalData.Setting.BldMeasureSection.selectAlcBldLinkingType == 2)
                        {

                            // In the history template, extraTime is the start time formatted as
                            // "hhmmss", and daily_Oclock is workOclock; the two are compared as
                            // strings. If daily_Oclock >= extraTime, the window runs from the
                            // previous day at {0} to the same day at {1}. Otherwise it runs from
                            // the same day at {0} to the next day at {1}. For example, with a
                            // 05:00 boundary, a start at 04:30 on day D gets D-1 05:00:00 to D
                            // 04:59:59. A start at 06:00 gets D 05:00:00 to D+1 04:59:59, and a
                            // start of exactly 05:00:00 takes the earlier window.
                            target.Append(string.Format(SQL_SELECT_ALCBLD_KEY_HISTORY,
                            strBefore.ToString(),
                            strBefore2.ToString(),
                            workOclock,
                            this.MakeWhere(whereList),
                            strSokuteiStart.ToString() + strSokuteiDay.ToString()));
                        }
                        else
                        {

                            target.Append(string.Format(SQL_SELECT_ALCBLD_KEY,
                            strBefore.ToString(),
                            strBefore2.ToString(),
                            this.MakeWhere(whereList),
                            strSokuteiStart.ToString() + strSokuteiDay.ToString()));
                        }

                        // Closes the two parentheses opened at the column and FROM stages. It
                        // joins T_AlcMeasure as T_ALC on the key row's indexno, member, company
                        // and start time. It then LEFT JOINs T_BloodMeasure as T_BLD on the latest
                        // blood time and bld_way.
                        target.Append(SQL_SELECT_ALCBLD_JOIN);
                    }
                    else
                    {
                        target.Append(" WHERE ");
                        target.Append(this.MakeWhere(whereList));
                    }
                }
            }
            else
            {
                target.Append(" WHERE ");
                target.Append(this.MakeWhere(whereList));
            }

            // Non-count reads use target as the whole query. Count mode appends target, which
            // holds only FROM and WHERE, to the COUNT prefix.
            if (!isCount)
            {
                strSQL = target.ToString();
            }
            else
            {
                //CUUNT文で部分結果を返す仕様をここに定義しておく
                strSQL = strSQL + target.ToString();
            }
            #endregion

            // 血圧が連携しているとき
            if (!isCount)
            {
                if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                {
                    if (!RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBldLinkingWithMobile)
                    {
                        // This applies only while blood linking is on and mobile linking is off.
                        // In that case group5 adds no blood way to whereList. The first clause
                        // that mentions sokutei_way is removed, and the four blood ways are
                        // UNIONed in from the plain table.
                        if (Obj.isSokutei_way_group5)
                        {
                            // 血圧連携の直データを検索する場合
                            int removeFlag = -1;
                            // The first term containing "sokutei_way" is removed. Terms were added
                            // in a fixed order, so this is the exact sokutei_way term if
                            // Obj.sokutei_way was set. Otherwise it is the exclusion term, or
                            // failing that the way-group term. The end-way and date terms mention
                            // only sokutei_endWay, which does not match.
                            for (int i3 = 0; i3 < whereList.Count; i3++)
                            {
                                if (whereList[i3].Contains("sokutei_way")) { removeFlag = i3; break; }
                            }
                            if (removeFlag >= 0)
                            {
                                whereList.RemoveAt(removeFlag);

                                List<string> workSokuteiWay3 = new List<string>();
                                workSokuteiWay3.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.BLD_MIGHTY).ToString());
                                workSokuteiWay3.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON).ToString());
                                workSokuteiWay3.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_BLE).ToString());
                                workSokuteiWay3.Add("sokutei_way = " + ((short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.OMRON_NFC).ToString());

                                // The four blood ways replace the removed term. The changed
                                // whereList is used only in this extra SELECT, because the main
                                // query text was already built.
                                whereList.Add(" (" + this.MakeGroup(workSokuteiWay3) + ") ");

                                StringBuilder target3 = new StringBuilder();
                                // UNION, not UNION ALL, so duplicate rows across the two SELECTs
                                // are merged. The branch uses the plain column list with dummy
                                // blood columns to line up with the main SELECT. Because it is
                                // appended before the ORDER BY and the limit suffix, it stays
                                // inside any ALLREC wrapper.
                                target3.Append("UNION ");
                                target3.Append("SELECT ");
                                target3.Append(string.Format(T_ALC_MEASURE_COLUMNS, "", "", "indexno AS "));
                                target3.Append(T_BLD_MEASURE_COLUMNS_DUMMY);
                                target3.Append("  FROM " + this._tableName + " ");
                                target3.Append(" WHERE ");
                                target3.Append(this.MakeWhere(whereList));

                                strSQL = strSQL + target3.ToString();
                            }
                        }
                    }
                }
            }

            //変則的だが、抽出ソース数対策
            if (Obj.isIncludeMisokutei)
            {
                // In count mode, any count already built is discarded and replaced by the
                // unmeasured count alone. In list mode, the unmeasured rows are appended with
                // UNION ALL after the main query, and after the blood-way UNION if there is one.
                String target2 = "";
                if (isCount)
                {
                    strSQL = "";
                    target2 = this.SQL_SELECT_UNMEASURE_COUNT(Obj);
                    this.SQL_SELECT_UNMEASURE_COUNT(Obj);
                }
                else
                {
                    target2 = this.SQL_SELECT_UNMEASURE(Obj);
                    this.SQL_SELECT_UNMEASURE(Obj);
                }
                strSQL = strSQL + target2;
            }
            if (!isCount)
            {
                //ORDER BY条件生成
                string strOrderBy = string.Empty;
                String colQualifier = string.Empty;

                if (Obj.isTodaySokuteiCountJudge)
                {
                    colQualifier = string.Empty;
                }
                else
                {
                    // With unmeasured rows included, the qualifier stays empty so the sort names
                    // the combined result's columns. Only the blood-linking form without them
                    // sorts on T_JOIN.
                    if (!Obj.isIncludeMisokutei)
                    {
                        if (RecCore.Global.GlobalData.Setting.BldMeasureSection.isUseBld)
                        {
                            colQualifier = "T_JOIN.";
                        }
                        else
                        {
                            colQualifier = string.Empty;
                        }
                    }
                }

                // Keys are added in a fixed order: sokutei_dateTime, receive_date,
                // sender_receive_date. Within each pair, the DESC flag wins over ASC. For example,
                // isSort_sokutei_date_desc with isSort_receive_date gives " ORDER BY
                // sokutei_dateTime DESC, receive_date ASC". With no flag set, no ORDER BY is
                // written.
                if (Obj.isSort_sokutei_date_desc) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "sokutei_dateTime DESC"; }
                else if (Obj.isSort_sokutei_date) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "sokutei_dateTime ASC"; }

                if (Obj.isSort_receive_date_desc) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "receive_date DESC"; }
                else if (Obj.isSort_receive_date) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "receive_date ASC"; }

                if (Obj.isSort_sender_recieve_date_desc) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "sender_receive_date DESC"; }
                else if (Obj.isSort_sender_recieve_date) { strOrderBy = strOrderBy + this.OB(strOrderBy) + colQualifier + "sender_receive_date ASC"; }

                strSQL = strSQL + strOrderBy;

                // Both engines wrap the query as ALLREC to apply the row limit. The Access engines put
                // TOP in the prefix, while SQLite adds LIMIT after the closing alias here.
                // The prefix and suffix must stay paired.
                strSQL += this.MakeLimitEnd(Obj.Limit);
            }

            // Mail mode and work reads return earlier with their own " ;" terminator, so only this
            // path adds the semicolon here.
            strSQL = strSQL + ";";

            this.SLC.Debug(72015041);
            return true;
        }
        //RecDBLayoutMeasureReceptionRecord 抽出SQL文章作成メソッド(単一DML重複削除)
        public virtual void SelectExcDupSQLtoAlcMeasureTBL(ref string strSQL)
        {
            // DISTINCT over the listed columns, which unlike the column templates leave out
            // indexno and edit_datetime. Rows that differ only in those columns collapse into one.
            strSQL = SQL_SELECT_EXC_DUP_ALCMESURE_ALL;
        }

        /// <summary>
        /// リストアップされたコードをSQL文の一部(or用)に変換する
        /// </summary>
        /// <param name="sokuteiWayList">リストアップされた値</param>
        /// <returns>SQL文の一部</returns>
        private string MakeGroup(List<string> sokuteiWayList)
        {
            // Joins the terms with " or " after a leading space, so ["sokutei_way = 1",
            // "sokutei_way = 2"] gives " sokutei_way = 1 or sokutei_way = 2". An empty list gives
            // an empty string, so callers add the term only when the list has entries.
            StringBuilder whereQuery = new StringBuilder();

            bool isCheck = false;
            foreach (string work in sokuteiWayList)
            {
                if (isCheck == false) { whereQuery.Append(" " + work); }
                else { whereQuery.Append(" or " + work); }
                isCheck = true;
            }

            return whereQuery.ToString();
        }
        /// <summary>
        /// 抽出制限の終端(SELECT分の制限と対になる)
        /// </summary>
        /// <param name="limit"></param>
        /// <returns></returns>
        private string MakeLimitEnd(int limit)
        {
            // Pairs with the prefix written at the start of ConvertSelectSQL. For a limit of 0 or
            // less, or for an engine other than SQLite and the two Access types, it returns an
            // empty string, matching the case where no wrapper was opened. For example, a limit of
            // 50 on SQLite gives " ) AS ALLREC  LIMIT 50 ".
            string rtn = string.Empty;
            if (limit > 0)
            {
                //終端制限も一本化
                if ((_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB) || (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB))
                {
                    rtn = " ) AS ALLREC ";
                }
                else if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
                {
                    rtn = " ) AS ALLREC " + string.Format(" LIMIT {0} ", limit.ToString());
                }
            }
            return rtn;
        }

        /// <summary>
        /// リストアップされたコードをSQL文の一部(and用)に変換する
        /// </summary>
        /// <param name="whereList">リストアップされた値</param>
        /// <returns>SQL文の一部</returns>
        private string MakeWhere(List<string> whereList)
        {
            // Joins like MakeGroup but with " AND ", so ["a", "b"] gives " a AND b". Callers check
            // for an empty list first, because an empty result would leave a bare WHERE.
            StringBuilder whereQuery = new StringBuilder();

            bool isCheck = false;
            foreach (string work in whereList)
            {
                if (isCheck == false) { whereQuery.Append(" " + work); }
                else { whereQuery.Append(" AND " + work); }
                isCheck = true;
            }

            return whereQuery.ToString();
        }
        /// <summary>
        /// 並び替え文の生成
        /// </summary>
        /// <param name="orderList">並び替えコード</param>
        /// <returns>SQL文の一部</returns>
        private string MakeOrder(List<string> orderList)
        {
            // Joins sort keys with commas; the extra spaces only pad the SQL text.
            StringBuilder orderQuery = new StringBuilder();

            bool isCheck = false;
            foreach (string work in orderList)
            {
                if (isCheck == false) { orderQuery.Append("       " + work); }
                else { orderQuery.Append("     , " + work); }
                isCheck = true;
            }

            return orderQuery.ToString();
        }
        /// <summary>
        /// 勤務区分条件SQL文の生成
        /// </summary>
        /// <param name="kinmu_kubun">勤務区分</param>
        /// <returns>SQL文の一部</returns>
        private string ConvertKinmuKubun(Int16 kinmu_kubun)
        {

            //全て未設定の場合は理由も未設定である全てのレコードを指定する
            if (kinmu_kubun == 0 || kinmu_kubun == 7)
            {
                // Codes 0 and 7 both mean no kinmu filter. "(1)" is an always-true term, so
                // callers can still splice the result after AND.
                return "(1)";
            }
            else
            {
                string target = string.Empty;

                // Maps each FilterKubun flag to the kinmu_kubun value stored in the table. The
                // incoming kinmu_kubun is treated as a bit set of these flags.
                Dictionary<RecDB.Object.FilterKubun, int> kinmu_kubun_dic = new Dictionary<RecDB.Object.FilterKubun, int>()
                { { RecDB.Object.FilterKubun.NONE, 0 }, { RecDB.Object.FilterKubun.ATTENDANCE, 1 }, { RecDB.Object.FilterKubun.LEAVING, 2 } };

                //CHECK: 値がDictionaryの特定の値にマッチしているか
                foreach (KeyValuePair<RecDB.Object.FilterKubun, int> kvp in kinmu_kubun_dic)
                {
                    // A flag is included when it shares a bit with kinmu_kubun, and matching flags
                    // are ORed. For example, a value holding both the ATTENDANCE and LEAVING bits
                    // gives "( kinmu_kubun = 1 OR  kinmu_kubun = 2)".
                    if ((kinmu_kubun & (short)kvp.Key) != 0)
                    {
                        target += string.Format("{0} kinmu_kubun = {1}", string.IsNullOrEmpty(target) ? "" : " OR ", kvp.Value);
                    }
                }
                return string.Format("({0})", target);
            }
        }
    }
}
