/*
 * Reads M_RecvMailAddress. ConvertSelectSQL builds either the row query, ordered by monitor_idx,
 * or a row-count query, and after the caller runs the row query, DataTable2Object turns the
 * returned DataTable into a list of RecvMailAddressObject items.
 */
using System;
using System.Collections.Generic;
using System.Data;

using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// M_RecvMailAddressテーブルに対する読み込み系SQL処理
    /// </summary>
    public class ConvertRecvMailAddressRead_Base : ConvertSQL
    {
        #region SQLパラメータ
        /// <summary>
        /// DataTable2Object reads columns by these names, so renaming a column here requires the
        /// same change there.
        /// </summary>
        protected const string SQL_SELECT = @"SELECT monitor_idx, mail_address, isUsed_address, edit_datetime, sokutei_placeName, txt_1, txt_2, val_1, val_2 FROM M_RecvMailAddress ";
        protected const string SQL_COUNT  = @"SELECT COUNT(edit_datetime) FROM M_RecvMailAddress ";

        /// <summary>システムログ用クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();
        #endregion

        #region 公開関数

        /// <summary>
        /// DataTableをRecvMailAddressObjectのListに格納
        /// </summary>
        /// <param name="dt">対象DataTable</param>
        /// <param name="mailObj">格納オブジェクト</param>
        /// <returns></returns>
        public virtual bool DataTable2Object(DataTable dt, ref List<RecvMailAddressObject> mailObj)
        {
            SLC.Debug(72275011);
            bool ret = false;
            // mailObj is replaced by a new list, so anything the caller passed in is dropped; an
            // empty table yields an empty list and still returns true.
            mailObj = new List<RecvMailAddressObject>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RecvMailAddressObject tmpObj = new RecvMailAddressObject();
                // Convert.ToInt16 and Convert.ToDateTime throw on a DBNull cell, while
                // Convert.ToString turns DBNull into an empty string.
                tmpObj.monitor_idx = Convert.ToInt16(dt.Rows[i]["monitor_idx"]);
                tmpObj.mail_address = Convert.ToString(dt.Rows[i]["mail_address"]);
                tmpObj.isUsed_address = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUsed_address"]));
                tmpObj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);
                // txt_1, txt_2, val_1 and val_2 are selected but are not copied into the object.
                tmpObj.sokutei_placeName = Convert.ToString(dt.Rows[i]["sokutei_placeName"]);
                
                mailObj.Add(tmpObj);
            }
            ret = true;
            SLC.Debug(72275021);
            return ret;
        }


        /// <summary>
        /// 受信メアドテーブルのSELECT文を取得
        /// </summary>
        /// <param name="Obj">検索条件オブジェクト</param>
        /// <param name="isCount">検索件数のみのSQLを取得するならTrue</param>
        /// <param name="strSQL">生成SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertSelectSQL(RecvMailAddressSelectObject Obj, bool isCount, ref string strSQL)
        {
            SLC.Debug(72275031);
            bool ret = false;
            // レコード数のみ取得用のSQLか？
            if (!isCount)
            {
                // The full query becomes SQL_SELECT followed by " ORDER BY monitor_idx ASC " and
                // then " ;".
                strSQL = SQL_SELECT;
                strSQL += " ORDER BY monitor_idx ASC ";
            }
            else
            {
                // The count query has no ORDER BY; both paths end with " ;".
                strSQL = SQL_COUNT;
            }

            strSQL += " ;";
            ret = true;

            SLC.Debug(72275041);
            return ret;
        }
        #endregion
    }
}
