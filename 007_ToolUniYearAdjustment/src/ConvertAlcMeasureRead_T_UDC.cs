/*
 * Supplies the fixed SELECT statements used by the year adjustment reader and maps the returned
 * rows into AlcMeasureObject instances. The two queries share columns, filters and ordering. They
 * differ only in the sokutei_dateTime window, which is one year later in the Mistake query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RecDB.DB;
using RecCore.Object;
using VeltaRel.FileIO;

namespace Tool_UniYearAdjustment
{
    public class ConvertAlcMeasureRead_T_UDC : ConvertSQL
    {
        /// <summary>
        /// DISTINCT drops rows that repeat every selected column, and ORDER BY hands rows over in
        /// measurement order.
        /// </summary>
        protected const string SQL_SELECT_UNI_DATA_CHECK = @"SELECT DISTINCT member_id,company_cd, sokutei_dateTime, sokutei_way, receive_date, system_date, sokutei_system_date FROM T_AlcMeasure WHERE sokutei_dateTime >= #2024/12/29 00:00:00# AND sokutei_dateTime < #2025/01/01 00:00:00# AND (sokutei_way = 24 OR sokutei_way = 26) AND receive_date < #2025/12/01 00:00:00# ORDER BY sokutei_dateTime;";
        protected const string SQL_SELECT_UNI_DATA_MISTAKE = @"SELECT DISTINCT member_id,company_cd, sokutei_dateTime, sokutei_way, receive_date, system_date, sokutei_system_date FROM T_AlcMeasure WHERE sokutei_dateTime >= #2025/12/29 00:00:00# AND sokutei_dateTime < #2026/01/01 00:00:00# AND (sokutei_way = 24 OR sokutei_way = 26) AND receive_date < #2025/12/01 00:00:00# ORDER BY sokutei_dateTime;";
        protected SystemLogClass SLC = new SystemLogClass();

        protected string _tableName = @"T_AlcMeasure";

        public virtual bool DataTable2Object(DataTable dt, ref List<AlcMeasureObject> alcObj)
        {
            SLC.Debug(72015011);

            // The caller's list is replaced, so zero rows yield an empty list and true.
            alcObj = new List<AlcMeasureObject>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AlcMeasureObject dataObj = new AlcMeasureObject();

                dataObj.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
                dataObj.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);
                dataObj.sokutei_dateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                // sokutei_startDateTime keeps the time as read, so ConvertUpdateSQL can still find
                // the row by it after sokutei_dateTime changes.
                dataObj.sokutei_startDateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                dataObj.sokutei_way = Convert.ToInt16(dt.Rows[i]["sokutei_way"]);
                // Convert.ToDateTime throws on DBNull. Such exceptions end in
                // AlcMeasureUniDataRead's catch, and this method itself only returns true.
                dataObj.receive_date = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                dataObj.sokutei_system_date = Convert.ToDateTime(dt.Rows[i]["sokutei_system_date"]);
                alcObj.Add(dataObj);
            }

            bool ret = true;
            SLC.Debug(72015021);

            return ret;
        }

        public virtual void SelectExcSQLtoUniCheckConvertAlcMeasureTBL(ref string strSQL)
        {
            strSQL = SQL_SELECT_UNI_DATA_CHECK;
        }

        public virtual void SelectExcSQLtoUniMistakeConvertAlcMeasureTBL(ref string strSQL)
        {
            strSQL = SQL_SELECT_UNI_DATA_MISTAKE;
        }
    }
}
