/*
 * Reads M_SendMailAddress. ConvertSelectSQL builds a row query or a count query with an optional
 * filter on cd_sw or on edit_datetime, and DataTable2Object maps the rows the caller gets back
 * into SendMailAddressObject items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// M_SendMailAddressテーブルに対する読み込み系SQL処理
    /// </summary>
    public class ConvertSendMailAddressRead_Base : ConvertSQL
    {
        #region SQLパラメータ
        /// <summary>
        /// DataTable2Object reads columns by these names, so renaming one here requires the same
        /// change there.
        /// </summary>
        protected const string SQL_SELECT = @"SELECT   cd_sw, ocm_cd, monitor_idx, mail_address, isSendMail_appendPic, sendMail_hanteiLv, isSendMail_tenso, isSendMail_misokutei, isTensoMail_misokutei, isUsed_address, edit_datetime, txt_1, txt_2, val_1, val_2, isSendMail_blood, sendMail_bloodLv, isTensoMail_blood  FROM        M_SendMailAddress ";
        protected const string SQL_COUNT = @"SELECT COUNT(edit_datetime) FROM M_SendMailAddress ";

        /// <summary>システムログ用クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();
        #endregion

        #region 公開関数
        /// <summary>
        /// DataTableをSendMailAddressObjectのListに格納
        /// </summary>
        /// <param name="dt">対象DataTable</param>
        /// <param name="mailObj">格納オブジェクト</param>
        /// <returns></returns>
        public virtual bool DataTable2Object(DataTable dt, ref List<SendMailAddressObject> mailObj)
        {
            SLC.Debug(72255011);
            bool ret = false;
            // Replaces the caller's list; zero rows give an empty list and a true return.
            mailObj = new List<SendMailAddressObject>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SendMailAddressObject tmpObj = new SendMailAddressObject();
                // Numeric columns use Convert.ToInt16, which throws on DBNull or on values outside
                // the short range, while Convert.ToString turns DBNull into an empty string.
                tmpObj.cd_sw = Convert.ToInt16(dt.Rows[i]["cd_sw"]);
                tmpObj.ocm_cd = Convert.ToString(dt.Rows[i]["ocm_cd"]);
                tmpObj.monitor_idx = Convert.ToInt16(dt.Rows[i]["monitor_idx"]);
                tmpObj.mail_address = Convert.ToString(dt.Rows[i]["mail_address"]);
                tmpObj.isSendMail_appendPic = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSendMail_appendPic"]));
                tmpObj.sendMail_hanteiLv = Convert.ToInt16(dt.Rows[i]["sendMail_hanteiLv"]);
                tmpObj.isSendMail_tenso = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSendMail_tenso"]));
                tmpObj.isSendMail_misokutei = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSendMail_misokutei"]));
                tmpObj.isTensoMail_misokutei = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isTensoMail_misokutei"]));
                tmpObj.isUsed_address = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUsed_address"]));
                tmpObj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);
                tmpObj.isSendMail_blood = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isSendMail_blood"]));
                tmpObj.sendMail_bloodLv = Convert.ToInt16(dt.Rows[i]["sendMail_bloodLv"]);
                tmpObj.isTensoMail_blood = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isTensoMail_blood"]));
                // The val_1 column is stored in val_1_1column; txt_1, txt_2 and val_2 are selected
                // but not copied.
                tmpObj.val_1_1column = Convert.ToInt16(dt.Rows[i]["val_1"]);
                mailObj.Add(tmpObj);
            }
            ret = true;
            SLC.Debug(72255021);
            return ret;
        }


        /// <summary>
        /// 送信メアドテーブルのSELECT文を取得
        /// </summary>
        /// <param name="Obj">検索条件オブジェクト</param>
        /// <param name="isCount">検索件数のみのSQLを取得するならTrue</param>
        /// <param name="strSQL">生成SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertSelectSQL(SendMailAddressSelectObject Obj, bool isCount, ref string strSQL)
        {
            SLC.Debug(72255031);
            bool ret = false;
            StringBuilder sb = new StringBuilder();
            string WhereString = string.Empty;      // Where文生成用

            // 検索対象部局が指定されている場合はWHERE文を追加
            if (Obj.cd_sw != SendMailAddressSelectObject.Switch.All)
            {
                // When a specific cd_sw is requested, the filter uses the enum's numeric value, so
                // a Switch whose underlying value is 2 gives " WHERE cd_sw = 2 ". In this branch
                // the date filter is skipped even if isSmail_Date is set.
                WhereString = string.Format(" WHERE cd_sw = {0} ", ((short)Obj.cd_sw).ToString());
            }
            // 更新日時による検索
            else if(Obj.isSmail_Date)
            {
                // Applies only when cd_sw is All and matches rows edited strictly after
                // Smail_DateTime, written as a quoted literal in which each / becomes the current
                // culture's date separator. With neither filter, WhereString stays empty and every
                // row is selected.
                WhereString = string.Format(" WHERE edit_datetime > '{0}' ", Obj.Smail_DateTime.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            // レコード数のみ取得用のSQLか？
            if (!isCount)
            {
                sb.Append(SQL_SELECT);
                sb.Append(WhereString);
                // Sorting by cd_sw, then ocm_cd, then monitor_idx fixes the order in which the
                // full query returns rows.
                sb.Append(" ORDER BY cd_sw ASC, ocm_cd ASC, monitor_idx ASC ");
            }
            else
            {
                // The count query reuses the same WHERE clause, so its count matches the rows the
                // full query would return, and it has no ORDER BY.
                sb.Append(SQL_COUNT);
                sb.Append(WhereString);
            }

            sb.Append(" ;");
            strSQL = sb.ToString();
            ret = true;

            SLC.Debug(72255041);
            return ret;
        }
        #endregion
    }
}
