/*
 * Builds SELECT and COUNT statements for the sync-member table and validates its rows into
 * MemberObject values. DataTable2Object checks each column of a row and logs a warning for each
 * bad value. It drops any row that fails a check, but keeps processing later rows. After that
 * loop, it removes older edits of the same member_id, so a member is only represented by the rows
 * carrying its latest edit time. The select and count builders share the same edit_datetime
 * filter, so a count can be taken before fetching the matching rows.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using VeltaRel.FileIO;

using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
    /// <summary>
    /// Summary description for ConvertSyncMemberRead.
    /// </summary>
    public class ConvertSyncMemberRead_Base:ConvertSQL
    {
        //-----------------------------------------------------------------------
        /// <summary>	ログ用インスタンス	</summary>
        //-----------------------------------------------------------------------
        protected SystemLogClass SLC = new SystemLogClass();

        #region SQL文
        /// <summary>
        /// The column names here must match the names DataTable2Object reads, including
        /// isMember_life and use_startDatetime.
        /// </summary>
        protected const string SQL_SELECT =
            @"SELECT member_id, " +
             @" isMember_life, " +
             @" member_name, " +
             @" member_kana, " +
             @" group1_cd, " +
             @" group2_cd, " +
             @" member_picFileName, " + 
             @" measure_type, " +
             @" authority, " +
             @" use_startDatetime, " +
             @" edit_datetime " +
             @" FROM T_SyncMember " ;
        /// <summary>
        /// Counts only rows whose edit_datetime is not NULL.
        /// </summary>
        protected const string SQL_COUNT = @"SELECT COUNT(edit_datetime) FROM T_SyncMember " ;
        #endregion

        #region Constructors
        public ConvertSyncMemberRead_Base()
        {
        }
        #endregion

        #region DataTableからObjectへの変換

        /// <summary>
        /// Returns 1 when no row logged a warning, and -1 when at least one did. The list holds
        /// only rows that passed every check. A row with authority "01" is dropped without a
        /// warning and without changing the return value.
        /// </summary>
        public virtual short DataTable2Object(DataTable dt, ref List<MemberObject> memObjs)
        {
            // DataTableの格納データ異常チェック
            // PKまたはFK項目が変換できない場合、本データはImportしない。
            string sTableName = "T_SyncMember";
            string sPKName = "member_id";
            string sItemName = string.Empty;
            short iRtn = 1;

            memObjs = new List<MemberObject>();

            for ( int iRowIndex = 0; iRowIndex < dt.Rows.Count; iRowIndex++ )
            {
                // オブジェクト初期化
                MemberObject memObj = new MemberObject();
                // 整合性確認用変数
                bool blConvert = true;

                //会員番号
                sItemName = "member_id";
                memObj.member_id = Convert.ToString( dt.Rows[iRowIndex][sItemName] );
                if (!AlcRecUtilityClass.CheckMemberID(memObj.member_id))
                {
                    // The member_id is logged twice, once as the key and once as the rejected
                    // value.
                    SLC.WarnFormat(84399033, new object[] { sTableName, sPKName, memObj.member_id, sItemName, memObj.member_id }); // 8-4399-033
                    iRtn = -1;
                    blConvert = false;
                }

                // 現役フラグ
                try
                {
                    // The item name is set inside the try, before the conversion, so the catch
                    // logs the correct field. A NULL value fails Convert.ToBoolean and is reported
                    // here.
                    sItemName = "isMember_life";
                    memObj.isMenber_life = Convert.ToBoolean(dt.Rows[iRowIndex][sItemName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, new object[] { sTableName, sPKName, memObj.member_id, sItemName }); // 8-4399-013
                    iRtn = -1;
                    blConvert = false;
                }

                // 会員氏名
                sItemName = "member_name";
                // Convert.ToString turns a NULL into an empty string, so a missing name is
                // rejected the same way as a blank one. A valid name is cut to 20 characters.
                string sMemberName = Convert.ToString(dt.Rows[iRowIndex][sItemName]).Trim();

                if (sMemberName.Length == 0)
                {
                    SLC.WarnFormat(84399023, new object[] { sTableName, sPKName, memObj.member_id, sItemName }); // 8-4399-023
                    iRtn = -1;
                    blConvert = false;
                }
                else
                {
                    memObj.member_name = trimString(sMemberName, 20);
                }

                // 会員フリガナ
                sItemName = "member_kana";
                // The kana is trimmed and cut to 40 characters before CheckMemberKana runs. A
                // longer value is therefore shortened, not rejected for its length.
                memObj.member_kana = trimString(Convert.ToString(dt.Rows[iRowIndex]["member_kana"]), 40);
                if (!AlcRecUtilityClass.CheckMemberKana(memObj.member_kana))
                {
                    SLC.WarnFormat(84399033, new object[] { sTableName, sPKName, memObj.member_id, sItemName, memObj.member_kana }); // 8-4399-033
                    iRtn = -1;
                    blConvert = false;
                }
                // 課コード1
                sItemName = "group1_cd"; 
                memObj.group1_cd = Convert.ToString(dt.Rows[iRowIndex][sItemName]).Trim();
                // The trimmed code is checked against the bounds 0 and 99999999.
                if (!AlcRecUtilityClass.CheckRengeFieldValue(memObj.group1_cd, 0, 99999999))
                {
                    SLC.WarnFormat(84399033, new object[] { sTableName, sPKName, memObj.member_id, sItemName, memObj.group1_cd }); // 8-4399-033
                    iRtn = -1;
                    blConvert = false;
                }
                // 課コード2
                sItemName = "group2_cd";
                memObj.group2_cd = Convert.ToString(dt.Rows[iRowIndex][sItemName]).Trim();
                if (!AlcRecUtilityClass.CheckRengeFieldValue(memObj.group2_cd, 0, 99999999))
                {
                    SLC.WarnFormat(84399033, new object[] { sTableName, sPKName, memObj.member_id, sItemName, memObj.group2_cd }); // 8-4399-033
                    iRtn = -1;
                    blConvert = false;
                }

                // 権限区分
                sItemName = "authority";
                string sAuthority = Convert.ToString(dt.Rows[iRowIndex][sItemName]);
                // Only the seven listed codes are accepted. Code "01" is valid but still excluded
                // from the list. Any other value is logged and also makes the method return -1.
                if (AlcRecUtilityClass.CheckFieldValue(sAuthority, new string[] { "01", "02", "11", "12", "13", "14", "15" }))
                {
                    if (sAuthority == "01")
                    {
                        blConvert = false;
                    }
                }
                else
                {
                    SLC.WarnFormat(84399033, new object[] { sTableName, sPKName, memObj.member_id, sItemName, sAuthority }); // 8-4399-033
                    iRtn = -1;
                    blConvert = false;
                }

                // 利用開始日時
                try
                {
                    sItemName = "use_startDatetime";
                    memObj.start_date = Convert.ToDateTime(dt.Rows[iRowIndex][sItemName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, new object[] { sTableName, sPKName, memObj.member_id, sItemName }); // 8-4399-013
                    iRtn = -1;
                    blConvert = false;
                }

                // 編集日時
                try
                {
                    sItemName = "edit_datetime";
                    memObj.edit_datetime = Convert.ToDateTime(dt.Rows[iRowIndex][sItemName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, new object[] { sTableName, sPKName, memObj.member_id, sItemName }); // 8-4399-013
                    iRtn = -1;
                    blConvert = false;
                }

                // ＤＢにインポート出来る会員データであれば、リストに格納
                if (blConvert)
                {
                    memObjs.Add(memObj);
                }
            }

            // 重複データを削除（同じ会員番号の古い編集日時のデータを削除する）
            var dupliSyncMemKeys = memObjs.GroupBy(x => new { x.member_id, x.edit_datetime })
                .Select(x => new { member_id = x.Key.member_id, edit_datetime = x.Key.edit_datetime, count = x.Count() })
                .OrderBy(x => x.member_id)
                .ThenByDescending(x => x.edit_datetime);
            
            // The keys are sorted by member_id, with the newest edit first within each id, so the
            // first key for each id is kept. For example, keys (A,t2) and (A,t1) with t2 later
            // than t1 remove the t1 rows of A. Rows sharing both id and newest time all stay.
            string prev_id = string.Empty;
            foreach (var dupliKey in dupliSyncMemKeys)
            {
                if (prev_id == dupliKey.member_id)
                {
                    // This removes every row with that id and older edit time, and logs one info
                    // entry per removed key.
                    memObjs.RemoveAll(x => x.member_id == dupliKey.member_id && x.edit_datetime == dupliKey.edit_datetime);

                    SLC.InfoFormat(84399012, new object[] { sTableName, "MemberID:", dupliKey.member_id });
                }

                prev_id = dupliKey.member_id;
            }

            // Duplicate removal does not change the return value.
            return iRtn;
        }

        #endregion

        #region ObjectからSQLへの変換

        /// <summary>
        /// Selects rows edited strictly after lastSyncDate, with the time formatted to whole
        /// seconds. ConvertSelectCountSQL uses the same filter.
        /// </summary>
        public virtual void ConvertSelectSQL(DateTime lastSyncDate, ref string strSQL)
        {
            // StringBuilder インスタンス生成
            StringBuilder sbCommand = new StringBuilder();

            sbCommand.Append(SQL_SELECT);
            sbCommand.Append(" WHERE ");
            sbCommand.AppendFormat(" edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));

            strSQL = sbCommand.ToString();
        }

        /// <summary>
        /// Selects every sync-member row, without a filter.
        /// </summary>
        public virtual void ConvertSelectSQL(ref string strSQL)
        {
            // StringBuilder インスタンス生成
            StringBuilder sbCommand = new StringBuilder();

            sbCommand.Append(SQL_SELECT);

            strSQL = sbCommand.ToString();
        }

        /// <summary>
        /// Uses the same filter as the dated ConvertSelectSQL, so the count matches that query's
        /// row total.
        /// </summary>
        public virtual void ConvertSelectCountSQL(DateTime lastSyncDate, ref string strSQL)
        {
            // StringBuilder インスタンス生成
            StringBuilder sbCommand = new StringBuilder();

            sbCommand.Append(SQL_COUNT);
            sbCommand.Append(" WHERE ");
            sbCommand.AppendFormat(" edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));

            strSQL = sbCommand.ToString();
        }

        #endregion


        /// <summary>
        /// Trims first, then cuts to size characters. For example, "  ABCDE " with size 3 gives
        /// "ABC". A null target throws.
        /// </summary>
        protected virtual string trimString(string target, int size)
        {
            string work = target.Trim();
            if (work.Length > size) work = work.Substring(0, size);
            return work;
        }
    }
}
