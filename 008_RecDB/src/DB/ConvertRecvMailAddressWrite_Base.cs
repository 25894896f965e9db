/*
 * Builds INSERT, UPDATE and DELETE text for M_RecvMailAddress, appending one statement per
 * RecvMailAddressObject to the caller's listSQL. Each method returns false and adds nothing for an
 * empty list, and true otherwise. Rows are identified by monitor_idx alone, and every insert or
 * update stamps edit_datetime with the current time rather than with a value from the object.
 */
using System;
using System.Collections.Generic;

using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;


namespace RecDB.DB
{
    /// <summary>
    /// M_RecvMailAddressテーブルに対する書き込み系SQL処理
    /// </summary>
    public class ConvertRecvMailAddressWrite_Base : ConvertSQL
    {
        #region SQLパラメータ
        protected const string SQL_INSERT = @"INSERT INTO M_RecvMailAddress ( monitor_idx, mail_address, isUsed_address, edit_datetime, sokutei_placeName, txt_1, txt_2, val_1, val_2 ) VALUES ";
        protected const string SQL_UPDATE = @"UPDATE M_RecvMailAddress SET ";
        protected const string SQL_DELETE = @"DELETE FROM M_RecvMailAddress ";

        /// <summary>
        /// Fixed values for the reserved columns on INSERT: text values go between quotes (default
        /// ''), and numeric values are unquoted (default 0).
        /// </summary>
        protected string _txt_1 = "";
        protected string _txt_2 = "";
        protected string _val_1 = "0";
        protected string _val_2 = "0";

        /// <summary>システムログ用クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();
        #endregion

        #region 公開関数
        /// <summary>
        /// 受信メアドテーブルのInsert文生成メソッド
        /// </summary>
        /// <param name="mailObj">メアドオブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertInsertSQL(List<RecvMailAddressObject> mailObj, ref List<string> listSQL)
        {
            SLC.Debug(72342011);
            bool ret = false;
            string strSQL = "";
            if (mailObj.Count == 0)
            {
                SLC.Warn(72342033);
                SLC.Debug(72342021);
                return ret;
            }
            for (int i = 0; i < mailObj.Count; i++)
            {
                strSQL = SQL_INSERT;
                strSQL += "( ";
                // monitor_idx goes in as an unquoted number; it is also the only key that the
                // update and delete statements match on.
                strSQL += Convert.ToString(mailObj[i].monitor_idx) + ", ";
                strSQL += "'" + ConvertStringToSQL(mailObj[i].mail_address) + "', ";
                // Here the boolean converter's output is wrapped in single quotes, unlike in the
                // member statements, which leave it bare.
                strSQL += "'" + ConvertBooleanToSQL(mailObj[i].isUsed_address, _db_engine) + "', ";
                // DateTime.Now is read for each row, so the object's own edit_datetime is not
                // used.
                strSQL += ConvertDatetimeToSQL(DateTime.Now, _db_engine) + ", ";
                strSQL += "'" + ConvertStringToSQL(mailObj[i].sokutei_placeName) + "', ";
                strSQL += "'" + _txt_1 + "', ";
                strSQL += "'" + _txt_2 + "', ";
                strSQL += _val_1 + ", ";
                // The last value has no trailing comma; the nine values follow the column order of
                // SQL_INSERT.
                strSQL += _val_2 + " ";
                
                strSQL += " );";
                listSQL.Add(strSQL);
            }

            ret = true;

            SLC.Debug(72342021);
            return ret;
        }


        /// <summary>
        /// 受信メアドテーブルのUpdate文生成メソッド
        /// </summary>
        /// <param name="mailObj">メアドオブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertUpdateSQL(List<RecvMailAddressObject> mailObj, ref List<string> listSQL)
        {
            SLC.Debug(72344011);
            bool ret = false;
            string strSQL = "";
            if (mailObj.Count == 0)
            {
                SLC.Warn(72344033);
                SLC.Debug(72344021);
                return ret;
            }
            for (int i = 0; i < mailObj.Count; i++)
            {
                strSQL = SQL_UPDATE;
                // Every update refreshes edit_datetime to the current time.
                strSQL += "edit_datetime = " + ConvertDatetimeToSQL(DateTime.Now, _db_engine) + " ";
                strSQL += ", mail_address = '" + ConvertStringToSQL(mailObj[i].mail_address) + "'";
                strSQL += ", isUsed_address = '" + ConvertBooleanToSQL(mailObj[i].isUsed_address, _db_engine) + "'";
                strSQL += ", sokutei_placeName = '" + ConvertStringToSQL(mailObj[i].sokutei_placeName) + "'";

                // monitor_idx is the only condition, so each statement updates the row with that
                // index, and monitor_idx itself cannot be changed through this method.
                strSQL += " WHERE ";
                strSQL += "monitor_idx = " + Convert.ToString(mailObj[i].monitor_idx) + " ";

                strSQL += " ;";
                listSQL.Add(strSQL);
            }

            ret = true;

            SLC.Debug(72344021);
            return ret;
        }


        /// <summary>
        /// 受信メアドテーブルのDelete文生成メソッド
        /// </summary>
        /// <param name="mailObj">メアドオブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertDeleteSQL(List<RecvMailAddressObject> mailObj, ref List<string> listSQL)
        {
            SLC.Debug(72346011);
            bool ret = false;
            string strSQL = "";
            if (mailObj.Count == 0)
            {
                SLC.Warn(72346033);
                SLC.Debug(72346021);
                return ret;
            }
            for (int i = 0; i < mailObj.Count; i++)
            {
                strSQL = SQL_DELETE;
                strSQL += " WHERE ";
                // Deletes by monitor_idx only; the other fields of the object are ignored.
                strSQL += "monitor_idx = " + Convert.ToString(mailObj[i].monitor_idx) + " ";

                strSQL += " ;";
                listSQL.Add(strSQL);
            }

            ret = true;

            SLC.Debug(72346021);
            return ret;
        }
        #endregion
    }
}
