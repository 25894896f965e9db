/*
 * Builds the UPDATE statements that move measurement times, one per AlcMeasureObject, each keyed
 * by the row's originally read time.
 */
using System;
using System.Collections.Generic;
using VeltaRel.FileIO;
using RecDB.DB;
using RecCore.Object;

namespace Tool_UniYearAdjustment
{
    public class ConvertAlcMeasureWrite_T_UDC : ConvertAlcMeasureWrite
    {
        protected int _db_ver;

        public virtual int DB_ver
        {
            set
            {
                _db_ver = value;
            }
        }

        public override bool ConvertUpdateSQL(List<AlcMeasureObject> alcObj, ref List<string> listSQL)
        {
            SLC.Debug(72114041);

            bool ret = false;
            string strSQL = "";

            // An empty list returns false and adds nothing, and AlcMeasureWrite treats that as a
            // conversion failure.
            if (alcObj.Count == 0)
            {
                SLC.Warn(72114063);
                SLC.Debug(72114051);
                return ret;
            }

            for (int i = 0; i < alcObj.Count; i++)
            {
                // Statements are appended and the list is never cleared, so two objects add two
                // statements after whatever listSQL already held.
                strSQL = SQL_UPDATE;

                strSQL = strSQL + "edit_datetime = " + ConvertSQL_Base.ConvertDatetimeToSQL(DateTime.Now, _db_engine) + " ";
                alcObj[i].edit_datetime = DateTime.Now;
                strSQL = strSQL + ", sokutei_dateTime = " + ConvertSQL_Base.ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + " ";
                // At version 4 or more, sokutei_startDateTime takes the new sokutei_dateTime. With
                // a lower or unset version (default 0), the column is left out.
                if (_db_ver >= 4)
                {
                    strSQL = strSQL + ", sokutei_startDateTime = " + ConvertSQL_Base.ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + " ";
                }
                strSQL = strSQL + ", sokutei_system_date = " + ConvertSQL_Base.ConvertDatetimeToSQL(alcObj[i].sokutei_system_date, _db_engine) + "";
                strSQL += " WHERE ";
                strSQL = strSQL + "member_id = '" + EscapeSqlLiteral(alcObj[i].member_id_spAdd) + "' ";
                strSQL = strSQL + "AND company_cd = '" + EscapeSqlLiteral(alcObj[i].company_cd_spAdd) + "' ";
                // WHERE matches the originally read time while SET writes the new one. Matching
                // sokutei_dateTime here would look for the changed value.
                strSQL = strSQL + "AND sokutei_dateTime = " + ConvertSQL_Base.ConvertDatetimeToSQL(alcObj[i].sokutei_startDateTime, _db_engine) + " ";
                strSQL = strSQL + "AND sokutei_way = " + alcObj[i].sokutei_way;
                strSQL += " ;";

                listSQL.Add(strSQL);
            }

            ret = true;
            SLC.Debug(72114051);

            return ret;

        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside the literal. Null is returned
        /// unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
