/*
 * Builds the SQL used to read group records from M_Group and turns the returned DataTable into a
 * list of GroupObject. A caller first gets a SELECT or COUNT statement from ConvertSelectSQL, runs
 * it, and then passes the resulting rows to DataTable2Object. The columns listed in SQL_SELECT are
 * the ones DataTable2Object reads by name, so the two must change together. ConvertGroupRead adds
 * nothing and inherits all of this behavior.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using RecCore.Object;
using RecDB.Object;
using RecCore.Global;

using VeltaRel.FileIO;


namespace RecDB.DB
{
    public class ConvertGroupRead_Base : ConvertSQL
    {
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>
        /// The trailing space after M_Group lets later steps append a WHERE clause, an ORDER BY
        /// clause or a ", (subquery)" join directly to this text.
        /// </summary>
        protected const string SQL_SELECT = "SELECT " +
                                                  "  group_cd" +
                                                " , group_type" +
                                                " , group_name" +
                                                " , start_date" +
                                                " , user_registDateTime" +
                                                " , user_editDateTime" +
                                                " , edit_dateTime" +
                                                " , isGroup_life" +
                                                " , parent_cd" +
                                            " FROM M_Group ";

        /// <summary>
        /// Counts only rows whose edit_datetime is not null, and takes the same WHERE text as the
        /// row query.
        /// </summary>
        protected const string SQL_COUNT = "SELECT COUNT(edit_datetime) FROM M_Group ";

        /// <summary>
        /// Returns true on every path that finishes, because nothing here catches a failed
        /// conversion; such a failure throws out of the method instead of returning false.
        /// </summary>
        public virtual bool DataTable2Object(DataTable dt, ref List<GroupObject> grpObj)
        {
            SLC.Debug((int)ALCMessages.MSG72211081);

            bool creFlg = false;

            // The list is always replaced rather than appended to, so an empty table yields an
            // empty list and still returns true.
            grpObj = new List<GroupObject>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                GroupObject tmpObj = new GroupObject();

                // グループコード
                tmpObj.group_cd = Convert.ToString(dt.Rows[i]["group_cd"]);

                // 種別
                tmpObj.group_type = Convert.ToInt32(dt.Rows[i]["group_type"]);
                // グループ名称
                tmpObj.group_name = Convert.ToString(dt.Rows[i]["group_name"]);

                // 有効開始日
                tmpObj.start_date = Convert.ToDateTime(dt.Rows[i]["start_date"]);

                // 利用登録日時
                tmpObj.user_registDateTime = Convert.ToDateTime(dt.Rows[i]["user_registDateTime"]);

                // 利用更新日時
                tmpObj.user_editDateTime = Convert.ToDateTime(dt.Rows[i]["user_editDateTime"]);

                // 登録更新日時
                tmpObj.edit_dateTime = Convert.ToDateTime(dt.Rows[i]["edit_dateTime"]);

                // 期間限定フラグ
                tmpObj.isGroup_life = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isGroup_life"]));

                // 親グループコード
                tmpObj.parent_cd = Convert.ToString(dt.Rows[i]["parent_cd"]);

                grpObj.Add(tmpObj);
            }

            creFlg = true;

            SLC.Debug((int)ALCMessages.MSG72211091);

            return creFlg;
        }

        /// <summary>
        /// Chooses between the SELECT and the COUNT statement with isCount and leaves out ORDER BY
        /// for counts. It returns true with a full statement when isGroup_All or isGroup_life is
        /// set; otherwise it returns false.
        /// </summary>
        public virtual bool ConvertSelectSQL(GroupSelectObject Obj, bool isCount, ref string strSQL)
        {
            SLC.Debug((int)ALCMessages.MSG72211101);

            bool creflg = false;

            StringBuilder sbSql = new StringBuilder();

            // SELECT
            if (isCount == false)
                sbSql.Append(SQL_SELECT);
            else
                sbSql.Append(SQL_COUNT);

            // In the all-groups branch, a specific group type and the edit-date filter are
            // mutually exclusive. For example, a type whose int value is 1 gives " WHERE
            // group_type = 1" and ignores isGroup_Date, while Type.All with isGroup_Date adds only
            // the date condition.
            if (Obj.isGroup_All)
            {
                // 全件が指定された場合はグループ履歴の条件分以外は行わない

                if (Obj.GroupType != GroupSelectObject.Type.All)
                    // 抽出するグループ種別を指定する
                    sbSql.Append(string.Format(" WHERE group_type = {0}", (int)Obj.GroupType));
                else
                {
                    // 日付フィールドがONの場合条件を追加する
                    if (Obj.isGroup_Date)
                    {
                        // The date is written as a quoted text literal in yyyy/MM/dd HH:mm:ss
                        // form, and the comparison is strictly later.
                        sbSql.Append(string.Format(" WHERE edit_datetime > '{0}' ", Obj.Group_DateTime.ToString("yyyy/MM/dd HH:mm:ss")));
                    }
                }

                if (isCount == false)
                {
                    // オーダーバイ句を追加する
                    sbSql.Append(" ORDER BY group_cd ASC, start_date ASC, isGroup_life ASC ");
                }

                // セミコロンを追加する
                sbSql.Append(" ;");

                strSQL = sbSql.ToString();

                creflg = true;

                SLC.Debug((int)ALCMessages.MSG72215041);

                return creflg;
            }
            else
            {
                // 全件指定ではない場合は条件付きSQLを作成する
                strSQL = sbSql.ToString();

                // When isGroup_life is false, the method takes the else branch below. It returns
                // false, and strSQL holds only the bare SELECT or COUNT text assigned just above.
                if (Obj.isGroup_life)
                {
                    // 最大グループ有効開始日を取得する
                    StringBuilder sbwh = new StringBuilder();
                    // The derived table finds the latest start_date per group_cd that is not later
                    // than now. Joining on it keeps only the version of each group that is
                    // currently in effect.
                    sbwh.Append(" SELECT ");
                    sbwh.Append("   MAX(start_date) AS start_date_key");
                    sbwh.Append(" , group_cd AS group_cd_key ");
                    sbwh.Append(" FROM ");
                    sbwh.Append("   M_Group ");
                    sbwh.Append(" WHERE ");

                    if (Obj.GroupType != GroupSelectObject.Type.All)
                        // 抽出するグループ種別を指定する
                        sbwh.AppendFormat(" group_type = {0} AND ", (int)Obj.GroupType);

                    // 直近の有効開始日
                    sbwh.AppendFormat(" start_date <= {0} ", ConvertSQL_Base.ConvertDatetimeToSQL(AlcRecUtilityClass.NowDateTime(),
                                                                                                _db_engine));

                    sbwh.Append(" GROUP BY group_cd ");

                    // WK1 is joined through the comma in the FROM list, and the match on code and
                    // start date is made by the WHERE conditions that follow.
                    strSQL += ", (" + sbwh.ToString() + ") AS WK1 ";
                    strSQL += " WHERE ";
                    strSQL += "   group_cd = WK1.group_cd_key ";
                    strSQL += "   AND ";
                    strSQL += "   start_date = WK1.start_date_key ";

                    // isGroup_life is always true on this path, so this condition keeps only rows
                    // whose isGroup_life column is true.
                    strSQL += string.Format(" AND isGroup_life = {0} ", ConvertSQL_Base.ConvertBooleanToSQL((Obj.isGroup_life), _db_engine));

                    // The type filter is also applied to the outer query, because the inner one
                    // only limits which start dates count as latest.
                    if (Obj.GroupType != GroupSelectObject.Type.All)
                        // 抽出するグループ種別を指定する
                        strSQL += string.Format(" AND group_type = {0}", (int)Obj.GroupType);

                    if (isCount == false)
                    {
                        // オーダーバイ句を追加する
                        strSQL += " ORDER BY group_cd ASC, start_date ASC, isGroup_life ASC ";
                    }

                    strSQL += " ;";

                    creflg = true;

                    SLC.Debug((int)ALCMessages.MSG72211111);

                    return creflg;
                }
                else
                {
                    SLC.Debug((int)ALCMessages.MSG72211111);

                    return creflg;
                }
            }
        }

    }

    /// <summary>
    /// Adds no members; every call goes to ConvertGroupRead_Base.
    /// </summary>
    public class ConvertGroupRead : ConvertGroupRead_Base
    {}
}
