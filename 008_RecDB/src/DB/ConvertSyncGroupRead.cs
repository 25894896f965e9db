/*
 * Reads group rows from T_SyncGroup that changed after the last sync, validates each column, and
 * collects the valid rows as GroupObject entries. ConvertSelectSQL builds the query, the caller
 * runs it, and DataTable2Object converts the rows. A row with any bad column is logged and
 * dropped. The method returns -1 when any row was dropped and 1 otherwise. After validation,
 * entries sharing a group type and code are reduced to those with the newest edit_dateTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using RecCore.Global;
using RecCore.Object;

using VeltaRel.FileIO;

using RecDB.Object;


namespace RecDB.DB
{
    public class ConvertSyncGroupRead_Base : ConvertSQL
    {
        protected SystemLogClass SLC = new SystemLogClass();

        protected const string SQL_SELECT = "SELECT group_type, group_cd , group_name , isGroup_life , use_startDatetime , edit_datetime FROM T_SyncGroup ";



        public virtual short DataTable2Object(DataTable dt, DateTime syncDateTime, ref List<GroupObject> grpObjs)
        {
            /***************************************
             * 同期日時以降に更新履歴のあったデータを取得しました。
             * データ保護が1がエラーですので、戻り値 -1を返します。
             * 呼び出し側ではファイル作成しない処理にしてください。
             */

            const string tbl = "T_SyncGroup";
            // item always names group_cd as the key reported in every warning, while strItem is
            // updated to name the column that actually failed.
            const string item = "group_cd";
            string strItem = string.Empty;

            // Starts at 1 and only ever changes to -1, so one bad row anywhere makes the whole
            // result -1 even though the valid rows are still returned.
            short retValue = 1;


            grpObjs = new List<GroupObject>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                GroupObject grpObj = new GroupObject();

                // A failed check only clears readDt, so the later checks still run and each bad
                // column in a row gets its own warning.
                bool readDt = true;

                // group_cd 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                strItem = item;
                grpObj.group_cd = Convert.ToString(dt.Rows[i][strItem]);
                // group_cd is stored before it is checked, so the warning can show the rejected
                // value; the accepted range passed is 1 to 99999999.
                if (AlcRecUtilityClass.CheckRengeFieldValue(grpObj.group_cd, 1, 99999999) == false)
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399033, tbl, item, grpObj.group_cd, strItem, grpObj.group_cd);

                    retValue = -1;
                    readDt = false;
                }

                // isGroup_life 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                try
                {
                    strItem = "isGroup_life";
                    // Convert.ToBoolean throws on values it cannot interpret, and the catch below
                    // turns that into a warning and a dropped row.
                    grpObj.isGroup_life = Convert.ToBoolean(dt.Rows[i]["isGroup_life"]);
                }
                catch
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399013, tbl, item, grpObj.group_cd, strItem);

                    retValue = -1;
                    readDt = false;
                }

                // group_type 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                try
                {
                    strItem = "group_type";
                    grpObj.group_type = Convert.ToInt32(dt.Rows[i][strItem]);
                    // Only the values accepted by CheckFieldValue with bounds 1 and 2 pass; a
                    // value that is not an integer throws and is handled by the catch below.
                    if (AlcRecUtilityClass.CheckFieldValue(grpObj.group_type, 1, 2) == false)
                    {
                        SLC.WarnFormat((int)ALCMessages.MSG84399033, tbl, item, grpObj.group_cd, strItem, grpObj.group_type.ToString());

                        retValue = -1;
                        readDt = false;
                    }
                }
                catch
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399013, tbl, item, grpObj.group_cd, strItem);

                    retValue = -1;
                    readDt = false;
                }

                // group_name 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                strItem = "group_name";
                // Convert.ToString returns an empty string for DBNull, so a null name fails the
                // length check just as a blank one does.
                string strGrpName = Convert.ToString(dt.Rows[i][strItem]).Trim();
                if (strGrpName.Length == 0)
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399023, tbl, item, grpObj.group_cd, strItem);

                    retValue = -1;
                    readDt = false;
                }
                else
                {
                    grpObj.group_name = trimString(strGrpName, 20);
                }

                // use_startDatetime 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                try
                {
                    strItem = "use_startDatetime";
                    // The sync table's use_startDatetime column is stored in user_registDateTime.
                    grpObj.user_registDateTime = Convert.ToDateTime(dt.Rows[i][strItem]);
                }
                catch
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399013, tbl, item, grpObj.group_cd, strItem);

                    retValue = -1;
                    readDt = false;
                }

                // edit_dateTime 規定外の値の場合はログ出力して該当レコードのデータ作成対象外
                try
                {
                    strItem = "edit_dateTime";
                    grpObj.edit_dateTime = Convert.ToDateTime(dt.Rows[i]["edit_dateTime"]);
                }
                catch
                {
                    SLC.WarnFormat((int)ALCMessages.MSG84399013, tbl, item, grpObj.group_cd, strItem);

                    retValue = -1;
                    readDt = false;
                }


                if (readDt == true)
                    grpObjs.Add(grpObj);
            }

            // Groups by type, code and edit time, then sorts each type and code newest first, so
            // the first key of each type and code holds the latest edit time.
            var dupliKey = from x in grpObjs
                           group x by new { x.group_type, x.group_cd, x.edit_dateTime } into y
                           select new { y.Key.group_type, y.Key.group_cd, edit_datetime = y.Key.edit_dateTime, cnt = y.Count() };

            dupliKey = dupliKey.OrderBy(x => x.group_type).ThenBy(x => x.group_cd).ThenByDescending(x => x.edit_datetime);

            // Starts at 0 and an empty string so the first key is never treated as a duplicate.
            int 前回種別 = 0;
            string str前回ｸﾞﾙｰﾌﾟｺｰﾄﾞ = string.Empty;

            foreach (var dupli in dupliKey)
            {
                if ((前回種別 == dupli.group_type) &&
                    (str前回ｸﾞﾙｰﾌﾟｺｰﾄﾞ == dupli.group_cd))
                {
                    // Removes every entry with an older edit time. For example, with code 00000001
                    // edited at 10:00 and at 09:00, the 09:00 entries go, while entries tied at
                    // 10:00 all stay.
                    grpObjs.RemoveAll(x => x.group_type == dupli.group_type && x.group_cd == dupli.group_cd && x.edit_dateTime == dupli.edit_datetime);
                    SLC.InfoFormat((int)ALCMessages.MSG84399012, tbl, "GroupCD:", dupli.group_cd);
                }

                前回種別 = dupli.group_type;
                str前回ｸﾞﾙｰﾌﾟｺｰﾄﾞ = dupli.group_cd;
            }

            return retValue;
        }


        /// <summary>
        /// Selects rows whose edit_datetime is strictly later than lastSyncDate, written as a
        /// quoted yyyy/MM/dd HH:mm:ss literal.
        /// </summary>
        public virtual void ConvertSelectSQL(DateTime lastSyncDate, ref string strSQL)
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(SQL_SELECT);

            sbSql.Append(" WHERE ");
            sbSql.AppendFormat(" edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));

            strSQL = sbSql.ToString();

            return;
        }

        /// <summary>
        /// Trims, then keeps at most size characters; a 25-character name becomes its first 20 when
        /// size is 20.
        /// </summary>
        protected virtual string  trimString(string target, int size)
        {
            string str = target.Trim();

            if (str.Length > size)
                str = str.Substring(0, size);

            return str;

        }
    }

    /// <summary>
    /// Adds no members; every call goes to ConvertSyncGroupRead_Base.
    /// </summary>
    public class ConvertSyncGroupRead : ConvertSyncGroupRead_Base
    {}

}
