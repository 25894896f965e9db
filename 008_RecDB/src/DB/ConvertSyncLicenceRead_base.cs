/*
 * Turns rows read from the T_SyncLicense table into LicenceObject instances, and builds the SQL
 * that fetches them. A caller builds a query with one of the ConvertSelectSQL overloads, or the
 * count query with ConvertSelectCountSQL, runs it elsewhere, and passes the resulting DataTable to
 * DataTable2Object. That method converts each row column by column and logs every value that
 * cannot be converted or fails a check. It drops any row with such a value, then keeps only the
 * newest edit_datetime for each member. The SystemLogClass field is the only instance state, and
 * every call logs through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using VeltaRel.Global;
using VeltaRel.FileIO;


using RecCore.Object;
using RecCore.Global;
using TDUtil.Global;

namespace RecDB.DB
{
    /// <summary>
    /// Derives from ConvertSQL; all three methods are virtual, so a subclass such as
    /// ConvertSyncLicenceRead can replace the query text or the row conversion.
    /// </summary>
    public class ConvertSyncLicenceRead_Base : ConvertSQL
    {
        #region SQL１
        /// <summary>
        /// Column list shared by both ConvertSelectSQL overloads; it ends without a WHERE clause so
        /// the filtered overload can append one. DataTable2Object reads the columns by these names,
        /// so renaming a column here means renaming it there too.
        /// </summary>
        protected const string SQL_SELECT =
        @"SELECT
        member_id, isLicense_life, lic_pin1, lic_pin2, lic_birthday, lic_getDate, lic_limDate, lic_warekiLimDate,
        lic_no, lic_address, lic_conditions1, lic_conditions2, lic_conditions3, lic_conditions4,
        isLicData_notEdit, isLicKubun_dai, isLicKubun_tyu, isLicKubun_zyuntyu, isLicKubun_futsu, isLicKubun_daitoku, isLicKubun_syotoku, isLicKubun_dainirin, isLicKubun_futsunirin, isLicKubun_gentsuki, isLicKubun_kenin, isLicKubun_dai2syu, isLicKubun_tyu2syu, isLicKubun_futsu2syu, isLickubun_daitoku2syu, isLicKubun_kenin2syu, isLicKubun_hoka,
        getDateLicKubun_dai, getDateLicKubun_tyu, getDateLicKubun_zyuntyu, getDateLicKubun_futsu, getDateLicKubun_daitoku, getDateLicKubun_syotoku, getDateLicKubun_dainirin, getDateLicKubun_futsunirin, getDateLicKubun_gentsuki, getDateLicKubun_kenin, getDateLicKubun_dai2syu, getDateLicKubun_tyu2syu, getDateLicKubun_futsu2syu, getDateLicKubun_daitoku2syu, getDateLicKubun_kenin2syu, getDateLicKubun_hoka, 
        lic_picFileName, lic_honseki, edit_datetime
        FROM T_SyncLicense
        ";
        /// <summary>
        /// COUNT over edit_datetime counts only rows where that column is not NULL; the filter
        /// added by ConvertSelectCountSQL also drops NULL rows from the filtered select, so the two
        /// agree.
        /// </summary>
        protected const string SQL_COUNT =
        @"SELECT COUNT(edit_datetime) FROM T_SyncLicense";
        #endregion

        /// <summary>
        /// Logger for every warning and info message this class writes; it is protected so that an
        /// overriding conversion can log through the same instance.
        /// </summary>
        protected SystemLogClass SLC = new SystemLogClass();

        public ConvertSyncLicenceRead_Base(){}

        /// <summary>
        /// 抽出結果のデータを免許オブジェクトに入れる
        /// </summary>
        /// <param name="dt">抽出結果</param>
        /// <param name="licObjs">免許オブジェクト</param>
        /// <returns>1:正常 -1:不正データあり</returns>
        public virtual short DataTable2Object(DataTable dt, ref List<LicenceObject> licObjs)
        {
            //取得できない場合は警告ログにて出力する
            string tbl = "T_SyncLicense";
            // tbl, key and colName go into every log call, so each message names the table, the
            // key column, the member_id value and the failing column.
            string key = "member_id";
            // Reassigned before each read so that the catch block after it can report which column
            // failed.
            string colName = string.Empty;

            //暗号化解除クラスを宣言
            AESEncryption desEncryption = new AESEncryption();
            // Compared by exact string equality after Convert.ToString, so a cell with extra
            // spaces or any other text falls through to Convert.ToDateTime and is logged if it
            // does not parse.
            string getDateAllDash = "*******";
            
            //戻り値の初期化
            Int16 ret = 1;

            // The ref argument is replaced, not appended to, so any list the caller passed in is
            // discarded; for an empty DataTable the result is an empty list and the return value
            // stays 1.
            licObjs = new List<LicenceObject>();

            // Captured once before the loop, so every object built in one call gets the same
            // registration and edit timestamps.
            DateTime regitDt = DateTime.Now;

            // Each row is converted independently; a failure marks only that row for rejection,
            // and the loop goes on to the next.
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                //戻り値のクラスを宣言する
                LicenceObject objLic = new LicenceObject();

                // Cleared by any failed check or conversion below. Every later column is still
                // read, so all bad columns of a row are logged, but the row is added to licObjs
                // only if this stays true.
                bool isInsert = true;

                #region ただしいデータかチェック

                // member_id is read outside a try because Convert.ToString turns DBNull into an
                // empty string rather than throwing; the value then goes to the check below.
                colName = "member_id";
                //member_id
                objLic.member_id = Convert.ToString(dt.Rows[row][colName]);

                // A failed check logs with a different message code from the conversion warnings
                // and adds the offending value as an extra argument.
                if (AlcRecUtilityClass.CheckMemberID(objLic.member_id) == false)
                {
                    //エラーログに記載し、処理を続ける
                    SLC.WarnFormat(84399033, tbl, key, objLic.member_id, colName, objLic.member_id);
                    // ret is only ever set to -1, never back to 1, so one bad row anywhere makes
                    // the whole call return -1 even though the valid rows are still returned.
                    ret = (short)-1;
                    isInsert = false;
                }
                #endregion

                
                #region 免許のデータ取得
                try
                {
                    colName = "isLicense_life";
                    // Convert.ToBoolean throws for DBNull and for strings other than True or
                    // False, while numbers convert with non-zero as true. The isLicense_life
                    // column is stored in isMenber_life.
                    objLic.isMenber_life = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    // The catch takes every exception type, so a DBNull, a format error or a
                    // missing column all end the same way: a warning, ret set to -1 and the row
                    // rejected.
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "lic_pin1";
                    // Convert.ToString does not throw for DBNull, so this catch and the one for
                    // lic_pin2 are reached only by other failures, such as a missing column.
                    objLic.lic_pin1 = Convert.ToString(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "lic_pin2";
                    objLic.lic_pin2 = Convert.ToString(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //生年月日
                try
                {
                    colName = "lic_birthday";
                    // The birthday keeps its time part, whereas the acquisition and expiry dates
                    // below are cut to the date with .Date.
                    objLic.lic_birthday = Convert.ToDateTime(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //取得日
                try
                {
                    colName = "lic_getDate";
                    // .Date drops the time of day, so a value parsed with 13:45 is stored as
                    // midnight of the same day.
                    objLic.lic_getDate = Convert.ToDateTime(dt.Rows[row][colName]).Date;
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //有効期限
                try
                {
                    colName = "lic_limDate";
                    // Convert.ToDateTime throws for DBNull, so a NULL expiry date rejects the row.
                    objLic.lic_limDate = Convert.ToDateTime(dt.Rows[row][colName]).Date;
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //番号
                colName = "lic_no";
                // lic_no is read without a try, so on this path only a failed CheckLicenseNo, not
                // a conversion, rejects the row.
                objLic.lic_no = Convert.ToString(dt.Rows[row][colName]);
                if (AlcRecUtilityClass.CheckLicenseNo(objLic.lic_no) == false)
                {
                    // Like the member_id check, this passes the licence number itself as the last
                    // log argument.
                    SLC.WarnFormat(84399033, tbl, key, objLic.member_id, colName, objLic.lic_no);
                    ret = (short)-1;
                    isInsert = false;
                }

                //条件
                objLic.lic_conditions1 = Convert.ToString(dt.Rows[row]["lic_conditions1"]);
                // Condition and address columns are copied as text with no check; NULL cells
                // become empty strings and never reject the row.
                objLic.lic_conditions2 = Convert.ToString(dt.Rows[row]["lic_conditions2"]);
                objLic.lic_conditions3 = Convert.ToString(dt.Rows[row]["lic_conditions3"]);
                objLic.lic_conditions4 = Convert.ToString(dt.Rows[row]["lic_conditions4"]);
                //住所
                objLic.lic_address = Convert.ToString(dt.Rows[row]["lic_address"]);

                // colName is set before the try here rather than inside it; either way it is
                // assigned before anything that can throw, so the catch reports the right column.
                colName = "isLicData_notEdit";
                try
                {
                    objLic.isLicData_notEdit = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }
                #endregion

                #region 免許種別区分のデータ取得
                //免許種別区分(大型)
                try
                {
                    // Every category flag below uses the same pattern: convert the cell with
                    // Convert.ToBoolean and, on failure, log the column, set ret to -1 and reject
                    // the row. A new category needs a column in SQL_SELECT and a block here.
                    colName = "isLicKubun_dai";
                    objLic.isLicKubun_dai = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(中型)
                try
                {
                    colName = "isLicKubun_tyu";
                    objLic.isLicKubun_tyu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(準中型)
                try
                {
                    colName = "isLicKubun_zyuntyu";
                    objLic.isLicKubun_zyuntyu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(普通)
                try
                {
                    colName = "isLicKubun_futsu";
                    objLic.isLicKubun_futsu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(大特)
                try
                {
                    colName = "isLicKubun_daitoku";
                    objLic.isLicKubun_daitoku = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(小特)
                try
                {
                    colName = "isLicKubun_syotoku";
                    objLic.isLicKubun_syotoku = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(大型二輪)
                try
                {
                    colName = "isLicKubun_dainirin";
                    objLic.isLicKubun_dainirin = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(普通二輪)
                try
                {
                    colName = "isLicKubun_futsunirin";
                    objLic.isLicKubun_futsunirin = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(原付)
                try
                {
                    colName = "isLicKubun_gentsuki";
                    objLic.isLicKubun_gentsuki = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(けん引)
                try
                {
                    colName = "isLicKubun_kenin";
                    objLic.isLicKubun_kenin = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(大型二種)
                try
                {
                    colName = "isLicKubun_dai2syu";
                    objLic.isLicKubun_dai2syu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(中型二種)
                try
                {
                    colName = "isLicKubun_tyu2syu";
                    objLic.isLicKubun_tyu2syu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(普通二種)
                try
                {
                    colName = "isLicKubun_futsu2syu";
                    objLic.isLicKubun_futsu2syu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(大特二種)
                try
                {
                    // SQL_SELECT spells this column isLickubun_daitoku2syu with a lower-case k. A
                    // DataRow lookup by name falls back to a case-insensitive match when there is
                    // no exact one, so this read still finds that column.
                    colName = "isLicKubun_daitoku2syu";
                    objLic.isLicKubun_daitoku2syu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(けん引二種)
                try
                {
                    colName = "isLicKubun_kenin2syu";
                    objLic.isLicKubun_kenin2syu = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                //免許種別区分(その他)
                try
                {
                    colName = "isLicKubun_hoka";
                    objLic.isLicKubun_hoka = Convert.ToBoolean(dt.Rows[row][colName]);
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }
                #endregion

                #region 免許区分の取得日のデータ抽出
                //取得日が"*******"の場合はMaxValueを設定する
                try
                {
                    // Each category acquisition date is first compared as text with
                    // getDateAllDash; a match stores DateTime.MaxValue, and anything else is
                    // parsed. A NULL cell becomes an empty string and fails that comparison, and
                    // then Convert.ToDateTime throws on DBNull, so a NULL date rejects the row.
                    colName = "getDateLicKubun_dai";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        // DateTime.MaxValue compares as later than any real date, so code that
                        // orders or compares these fields sees this category as last.
                        objLic.getDateLicKubun_dai = DateTime.MaxValue;
                    }
                    else
                    {
                        // Unlike lic_getDate and lic_limDate, these dates are stored without
                        // .Date, so any time part in the cell is kept.
                        objLic.getDateLicKubun_dai = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_tyu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_tyu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_tyu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_zyuntyu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_zyuntyu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_zyuntyu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_futsu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_futsu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_futsu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_daitoku";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_daitoku = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_daitoku = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_syotoku";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_syotoku = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_syotoku = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_dainirin";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_dainirin = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_dainirin = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_futsunirin";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_futsunirin = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_futsunirin = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_gentsuki";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_gentsuki = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_gentsuki = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_kenin";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_kenin = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_kenin = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_dai2syu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_dai2syu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_dai2syu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_tyu2syu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_tyu2syu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_tyu2syu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_futsu2syu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_futsu2syu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_futsu2syu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_daitoku2syu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_daitoku2syu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_daitoku2syu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_kenin2syu";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_kenin2syu = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_kenin2syu = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }

                try
                {
                    colName = "getDateLicKubun_hoka";
                    if (Convert.ToString(dt.Rows[row][colName]) == getDateAllDash)
                    {
                        objLic.getDateLicKubun_hoka = DateTime.MaxValue;
                    }
                    else
                    {
                        objLic.getDateLicKubun_hoka = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                }
                catch
                {
                    SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                    ret = (short)-1;
                    isInsert = false;
                }
                #endregion

                //有効期限延長対象フラグ
                objLic.isLic_freeTyofuku = false; 

                //login_datetime
                objLic.user_registDateTime = regitDt;
                //user_edit_datetime
                objLic.user_editDateTime = regitDt;
                {
                    // edit_datetime is not cut with .Date, so the duplicate handling below
                    // compares full timestamps; a row that fails to convert here is rejected and
                    // never reaches that step.
                    colName = "edit_datetime";
                    try
                    {
                        objLic.edit_datetime = Convert.ToDateTime(dt.Rows[row][colName]);
                    }
                    catch
                    {
                        SLC.WarnFormat(84399013, tbl, key, objLic.member_id, colName);
                        ret = (short)-1;
                        isInsert = false;
                    }
                }

                //写真のファイル名
                objLic.lic_picFileName = Convert.ToString(dt.Rows[row]["lic_picFileName"]);

                //本籍
                objLic.lic_honseki = Convert.ToString(dt.Rows[row]["lic_honseki"]);

                // Rows that failed any step are dropped here, so licObjs holds only objects whose
                // checked columns all passed.
                if (isInsert)
                {
                    licObjs.Add(objLic);
                }
            }

            //重複データの対応
            var lists = licObjs.GroupBy(x => new { x.member_id, x.edit_datetime }).
                Select(x => new { x.Key.member_id, x.Key.edit_datetime, cnt = x.Count() }).
                OrderBy(x => x.member_id).ThenByDescending(x => x.edit_datetime);
            // lists has one entry per distinct (member_id, edit_datetime) pair, ordered by
            // member_id and then newest first. OrderBy reads all of licObjs before yielding, so
            // the RemoveAll inside the loop does not disturb the enumeration. b_key holds the
            // previous member_id, so each entry after a member's first is older and its objects
            // are removed. Example: member A at 10:00, 09:00 and 08:00 gives (A,10:00), (A,09:00),
            // (A,08:00); the first entry only sets b_key, and the next two remove the 09:00 and
            // 08:00 objects. Objects that share the newest time are all kept.
            string b_key = string.Empty;
            //削除がループ毎に行われるのでループ毎にRemove
            foreach (var key2 in lists)
            {
                //前のデータ(前のkeyデータをを比較するので最初は通らない)
                if (b_key == key2.member_id)
                {
                    //削除する条件  
                    licObjs.RemoveAll(x => x.member_id == key2.member_id && x.edit_datetime == key2.edit_datetime);
                    //ログに記載する
                    SLC.InfoFormat(84399012, tbl, "MemberID:", key2.member_id);
                }
                //データを格納する
                b_key = key2.member_id;
            }

            // ret is 1 only if no row failed; removing older duplicates is logged as info and does
            // not change it.
            return ret;
        }

        /// <summary>
        /// 免許Sync情報のSelect文を作成する
        /// </summary>
        /// <param name="strSQL"></param>
        public virtual void ConvertSelectSQL(ref string strSQL)
        {
            // Returns the unfiltered SELECT over the whole table through the ref parameter; the
            // StringBuilder only copies SQL_SELECT.
            StringBuilder stb = new StringBuilder();
            stb.Append(SQL_SELECT);
            strSQL = stb.ToString();
        }

        /// <summary>
        /// 免許Sync情報のSelect文を作成する
        /// </summary>
        /// <param name="lastSyncDate">最終取得日時</param>
        /// <param name="strSQL">SQLの値</param>
        public virtual void ConvertSelectSQL(DateTime lastSyncDate, ref string strSQL)
        {
            // Filtered overload for incremental reads: only rows edited strictly after
            // lastSyncDate are selected, so a row stamped exactly at lastSyncDate is not fetched
            // again.
            StringBuilder stb = new StringBuilder();
            stb.Append(SQL_SELECT);
            // The date goes into the SQL text as a quoted literal in yyyy/MM/dd HH:mm:ss form, so
            // the database must accept that literal. Fractions of a second are dropped: a
            // lastSyncDate of 12:00:00.900 is written as 12:00:00, so rows edited at 12:00:00.500
            // also match. In .NET custom formats, '/' and ':' are replaced by the current
            // culture's date and time separators.
            stb.Append(" WHERE ");
            //Where条件を足して指定する
            stb.AppendFormat(
                " edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));
            strSQL = stb.ToString();
        }
        /// <summary>
        /// 免許Sync情報の件数取得用SQLを作成する
        /// </summary>
        /// <param name="lastSyncDate"></param>
        /// <param name="strSQL"></param>
        public virtual void ConvertSelectCountSQL(DateTime lastSyncDate, ref string strSQL)
        {
            // Builds the count query with the same WHERE clause and date formatting as the
            // filtered ConvertSelectSQL overload, so the count matches the rows that overload
            // would return.
            StringBuilder stb = new StringBuilder();
            stb.Append(SQL_COUNT);
            stb.Append(" WHERE ");
            //Where条件を足して指定する
            stb.AppendFormat(
                " edit_datetime > '{0}' ", lastSyncDate.ToString("yyyy/MM/dd HH:mm:ss"));
            // As with the select overloads, the result comes back only through the ref parameter.
            strSQL = stb.ToString();
        }
    }
}
