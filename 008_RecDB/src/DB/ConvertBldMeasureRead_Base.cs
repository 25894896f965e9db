/*
 * Builds SQL text for reading and checking rows of T_BloodMeasure, and maps query results back
 * into BldMeasureObject lists. The caller first gets a query string from one of the Convert…SQL or
 * SQL… methods and runs it elsewhere. It then passes the resulting DataTable to DataTable2Object
 * or DataTable2ObjectRecover. Filter values are written straight into the SQL text through the
 * inherited ConvertStringToSQL and ConvertDatetimeToSQL helpers. The inherited _db_engine field
 * chooses the dialect: TOP for the two Access engines, LIMIT and datetime() normalisation for
 * SQLite. The private MakeWhere, MakeGroup and MakeOrder helpers join clause fragments for every
 * builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Data;

using static VeltaRel.Global.TDUtilGlobalConstClass;
using RecCore.Global;

using RecDB.Object;
using RecCore.Object;
using System.Windows.Forms;

namespace RecDB.DB
{
    public class ConvertBldMeasureRead_Base : ConvertSQL
    {
        #region member variable

        /// <summary>
        /// Logger shared by every method of the instance; each method writes numeric message IDs to
        /// it on entry and exit.
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// Count prefix used by ConvertSelectSQL when isCount is true; the WHERE clause is appended
        /// after it. It counts edit_datetime, so rows whose edit_datetime is NULL are not counted.
        /// </summary>
        protected const string SQL_COUNT = "SELECT COUNT(edit_datetime) FROM T_BloodMeasure ";

        /// <summary>
        /// Full-row select with no WHERE, used by ConvertSelectSQL. It contains the word SELECT
        /// only once, at the start, so the TOP insertion by Replace touches only the leading
        /// keyword. Its column names match the ones DataTable2Object and DataTable2ObjectRecover
        /// read.
        /// </summary>
        protected const string SQL_SELECT =
            "SELECT   " +
            "member_id, company_cd, sokutei_dateTime, sokutei_way, sokutei_placeName, receive_date, system_date, sokutei_system_date, fw_count, sokutei_licLimitDays, recv_popAccount, recv_popUID, recv_popRecvDatetime, recv_maildataFileName, edit_datetime, member_officeCd, sokutei_officeCd, sender_receive_date, bld_hi, bld_low, bld_pulse, bld_hi_per, bld_low_per, bld_pulse_per" +
            ", txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5" +
            ", isUseGroup1, isUseGroup2 " +
            " FROM        T_BloodMeasure " ;

        /// <summary>
        /// Placeholder {0} takes a complete WHERE body without the keyword. Rows come back newest
        /// first by sokutei_system_date, then sokutei_dateTime, then indexno, so the first row of
        /// the result is the latest qualifying measurement.
        /// </summary>
        protected const string SQL_SELECT_AVERAGE =
            "SELECT  " +
            "indexno " +
            ", member_id " +
            ", company_cd" +
            ", sokutei_dateTime " +
            ", sokutei_system_date " +
            ", bld_hi " +
            ", bld_low " +
            ", bld_pulse " +
            "  FROM  T_BloodMeasure  WHERE  {0}  ORDER BY " + 
            "  sokutei_system_date DESC " + 
            ", sokutei_dateTime DESC " +
            ", indexno DESC ";

        /// <summary>
        /// Placeholders {0} and {1} take the lower and upper sokutei_dateTime conditions, and {2}
        /// takes a trailing clause that must begin with AND. Each placeholder occurs twice, and
        /// string.Format fills both. Rows with sokutei_way 999 are dropped. tbmM keeps a row only
        /// if no other row in the same filtered set has the same member_id, company_cd and
        /// sokutei_system_date with both a later sokutei_dateTime and a later receive_date. The
        /// surviving indexno values are joined back to T_BloodMeasure as tbmN to fetch the
        /// remaining columns.
        /// </summary>
        protected const string SQL_SELECT_TENKO =
            "SELECT   " +
            "tbmK.indexno " +
            ", tbmK.member_id " +
            ", tbmK.company_cd " +
            ", tbmK.sokutei_dateTime " +
            ", tbmK.receive_date " +
            ", tbmK.sokutei_system_date " +

            ", tbmN.sokutei_way " +
            ", tbmN.sokutei_placeName " +
            ", tbmN.system_date " +
            ", tbmN.fw_count " +
            ", tbmN.sokutei_licLimitDays " +
            ", tbmN.recv_popAccount " +
            ", tbmN.recv_popUID " +
            ", tbmN.recv_popRecvDatetime " +
            ", tbmN.recv_maildataFileName" + 
            ", tbmN.edit_datetime " +
            ", tbmN.member_officeCd " +
            ", tbmN.sokutei_officeCd " +
            ", tbmN.sender_receive_date " +
            ", tbmN.bld_hi " +
            ", tbmN.bld_low " +
            ", tbmN.bld_pulse " +
            ", tbmN.bld_hi_per " +
            ", tbmN.bld_low_per " +
            ", tbmN.bld_pulse_per " +
            ", tbmN.txt_1 " +
            ", tbmN.txt_2 " +
            ", tbmN.txt_3 " +
            ", tbmN.txt_4 " +
            ", tbmN.txt_5 " +
            ", tbmN.val_1 " +
            ", tbmN.val_2 " +
            ", tbmN.val_3 " +
            ", tbmN.val_4 " +
            ", tbmN.val_5 " +
            ", tbmN.isUseGroup1 " +
            ", tbmN.isUseGroup2 " +
            "  FROM  " +
            "(" +
            "SELECT   " +
            "tbmM.indexno " +
            ", tbmM.member_id " +
            ", tbmM.company_cd " +
            ", tbmM.sokutei_dateTime " +
            ", tbmM.receive_date " +
            ", tbmM.sokutei_system_date " +
            "  FROM  " +
            "(" +
            "SELECT   " +
            "indexno " +
            ", member_id " +
            ", company_cd " +
            ", sokutei_dateTime " +
            ", receive_date " +
            ", sokutei_system_date " +
            "  FROM  " +
            "T_BloodMeasure " +
            " WHERE " +
            " sokutei_way <> 999 " +
            " AND ({0} AND {1})  {2} " +
            " ) AS tbmM " +
            " WHERE  NOT EXISTS " +
            "(" +
            "SELECT 1 " +
            " FROM  " +
            "(" +
            "SELECT   " +
            "indexno " +
            ", member_id " +
            ", company_cd " +
            ", sokutei_dateTime " +
            ", receive_date " +
            ", sokutei_system_date " +
            "  FROM  " +
            "T_BloodMeasure " +
            " WHERE " +
            " sokutei_way <> 999 " +
            " AND ({0} AND {1})  {2} " +
            " ) AS tbmS " +
            " WHERE " +
            " tbmM.member_id = tbmS.member_id " +
            " AND tbmM.company_cd = tbmS.company_cd " +
            " AND tbmM.sokutei_system_date = tbmS.sokutei_system_date " +
            " AND tbmM.sokutei_dateTime < tbmS.sokutei_dateTime " +
            " AND tbmM.receive_date < tbmS.receive_date " +
            " ) " +
            " ) AS tbmK " +
            " INNER JOIN  " +
            "T_BloodMeasure AS tbmN " +
            " ON tbmN.indexno = tbmK.indexno ";

        /// <summary>
        /// Same text as SQL_COUNT; SQL_COUNT_OVERLAPPING_MEASURE uses this copy as its prefix.
        /// </summary>
        protected const string SQL_COUNT_BASE = "SELECT COUNT(edit_datetime) FROM T_BloodMeasure ";

        /// <summary>
        /// DISTINCT over every column except edit_datetime, so rows that differ only in
        /// edit_datetime collapse into one. The result has no edit_datetime column, which
        /// DataTable2ObjectRecover can read because it never looks for that column.
        /// </summary>
        protected const string SQL_SELECT_EXC_DUP_BLOODMEASURE_ALL =
            "SELECT DISTINCT member_id, company_cd, sokutei_dateTime, sokutei_way, sokutei_placeName, receive_date, system_date, sokutei_system_date, fw_count, sokutei_licLimitDays, recv_popAccount, recv_popUID, recv_popRecvDatetime, recv_maildataFileName, member_officeCd, sokutei_officeCd, sender_receive_date, bld_hi, bld_low, bld_pulse, bld_hi_per, bld_low_per, bld_pulse_per" +
            ", txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5" +
            ", isUseGroup1, isUseGroup2" +
            " FROM T_BloodMeasure;";
        #endregion

        #region SQL文を作成



        #region 選択

        /// <summary>
        /// データベースからDataTableで取得したデータをBldMeasureObjectに変換
        /// </summary>
        public virtual bool DataTable2Object(DataTable dt, ref List<BldMeasureObject> bldObj)
        {
            // Copies each row into a new BldMeasureObject in row order. txt_1..txt_5 and
            // val_1..val_5 are not read, so those properties keep their defaults. The method
            // returns true whenever it completes; a missing column or a failed conversion throws
            // instead of returning false.
            SLC.Debug(72515011);    // (^^) log Debug

            bool ret = false;

            // The ref list is always replaced, so anything the caller passed in is discarded. An
            // empty table yields an empty list and true.
            bldObj = new List<BldMeasureObject>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                BldMeasureObject obj = new BldMeasureObject();

                obj.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
                obj.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);
                // Convert.ToDateTime and Convert.ToInt16 throw on DBNull, so these date and
                // numeric columns must be non-null. Convert.ToString turns DBNull into an empty
                // string.
                obj.sokutei_dateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                obj.sokutei_way = Convert.ToInt16(dt.Rows[i]["sokutei_way"]);
                obj.sokutei_placeName = Convert.ToString(dt.Rows[i]["sokutei_placeName"]);
                obj.receive_date = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                obj.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                obj.sokutei_system_date = Convert.ToDateTime(dt.Rows[i]["sokutei_system_date"]);

                obj.fw_count = Convert.ToInt16(dt.Rows[i]["fw_count"]);
                obj.sokutei_licLimitDays = Convert.ToInt16(dt.Rows[i]["sokutei_licLimitDays"]);
                obj.recv_popAccount = Convert.ToString(dt.Rows[i]["recv_popAccount"]);
                obj.recv_popUID = Convert.ToString(dt.Rows[i]["recv_popUID"]);
                obj.recv_popRecvDatetime = Convert.ToDateTime(dt.Rows[i]["recv_popRecvDatetime"]);
                obj.recv_maildataFileName = Convert.ToString(dt.Rows[i]["recv_maildataFileName"]);
                obj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);

                obj.member_officeCd = Convert.ToString(dt.Rows[i]["member_officeCd"]);
                obj.sokutei_officeCd = Convert.ToString(dt.Rows[i]["sokutei_officeCd"]);
                obj.sender_receive_date = Convert.ToDateTime(dt.Rows[i]["sender_receive_date"]);

                obj.bld_hi = Convert.ToInt16(dt.Rows[i]["bld_hi"]);
                obj.bld_low = Convert.ToInt16(dt.Rows[i]["bld_low"]);
                obj.bld_pulse = Convert.ToInt16(dt.Rows[i]["bld_pulse"]);

                obj.bld_hi_per = Convert.ToInt16(dt.Rows[i]["bld_hi_per"]);
                obj.bld_low_per = Convert.ToInt16(dt.Rows[i]["bld_low_per"]);
                obj.bld_pulse_per = Convert.ToInt16(dt.Rows[i]["bld_pulse_per"]);

                // The flag columns are read as text and handed to the inherited
                // ConvertBooleanToOBJ for conversion.
                obj.isUseGroup1 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup1"]));
                obj.isUseGroup2 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup2"]));

                bldObj.Add(obj);
            }

            // Only reached after every row converted without an exception.
            ret = true;

            SLC.Debug(72515021);    // (^^) log Debug

            return ret;
        }

        /// <summary>
        /// データベースからDataTableで取得したデータをBldMeasureObjectに変換
        /// </summary>
        public virtual bool DataTable2ObjectRecover(DataTable dt, ref List<BldMeasureObject> bldObj)
        {
            // Same mapping as DataTable2Object, plus the txt and val columns. It never reads an
            // edit_datetime column, so it accepts the SQL_SELECT_EXC_DUP_BLOODMEASURE_ALL result,
            // which has none.
            SLC.Debug(72515011);    // (^^) log Debug

            bool ret = false;

            bldObj = new List<BldMeasureObject>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                BldMeasureObject obj = new BldMeasureObject();

                obj.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
                obj.company_cd = Convert.ToString(dt.Rows[i]["company_cd"]);
                obj.sokutei_dateTime = Convert.ToDateTime(dt.Rows[i]["sokutei_dateTime"]);
                obj.sokutei_way = Convert.ToInt16(dt.Rows[i]["sokutei_way"]);
                obj.sokutei_placeName = Convert.ToString(dt.Rows[i]["sokutei_placeName"]);
                obj.receive_date = Convert.ToDateTime(dt.Rows[i]["receive_date"]);
                obj.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                obj.sokutei_system_date = Convert.ToDateTime(dt.Rows[i]["sokutei_system_date"]);

                obj.fw_count = Convert.ToInt16(dt.Rows[i]["fw_count"]);
                obj.sokutei_licLimitDays = Convert.ToInt16(dt.Rows[i]["sokutei_licLimitDays"]);
                obj.recv_popAccount = Convert.ToString(dt.Rows[i]["recv_popAccount"]);
                obj.recv_popUID = Convert.ToString(dt.Rows[i]["recv_popUID"]);
                obj.recv_popRecvDatetime = Convert.ToDateTime(dt.Rows[i]["recv_popRecvDatetime"]);
                obj.recv_maildataFileName = Convert.ToString(dt.Rows[i]["recv_maildataFileName"]);
                // edit_datetime is filled from the receive_date column of the same row.
                obj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["receive_date"]);

                obj.member_officeCd = Convert.ToString(dt.Rows[i]["member_officeCd"]);
                obj.sokutei_officeCd = Convert.ToString(dt.Rows[i]["sokutei_officeCd"]);
                obj.sender_receive_date = Convert.ToDateTime(dt.Rows[i]["sender_receive_date"]);

                obj.bld_hi = Convert.ToInt16(dt.Rows[i]["bld_hi"]);
                obj.bld_low = Convert.ToInt16(dt.Rows[i]["bld_low"]);
                obj.bld_pulse = Convert.ToInt16(dt.Rows[i]["bld_pulse"]);

                obj.bld_hi_per = Convert.ToInt16(dt.Rows[i]["bld_hi_per"]);
                obj.bld_low_per = Convert.ToInt16(dt.Rows[i]["bld_low_per"]);
                obj.bld_pulse_per = Convert.ToInt16(dt.Rows[i]["bld_pulse_per"]);

                // The txt columns become empty strings when NULL. The val columns below are read
                // with Convert.ToInt32, which throws on DBNull.
                obj.txt_1 = Convert.ToString(dt.Rows[i]["txt_1"]);
                obj.txt_2 = Convert.ToString(dt.Rows[i]["txt_2"]);
                obj.txt_3 = Convert.ToString(dt.Rows[i]["txt_3"]);
                obj.txt_4 = Convert.ToString(dt.Rows[i]["txt_4"]);
                obj.txt_5 = Convert.ToString(dt.Rows[i]["txt_5"]);

                obj.val_1 = Convert.ToInt32(dt.Rows[i]["val_1"]);
                obj.val_2 = Convert.ToInt32(dt.Rows[i]["val_2"]);
                obj.val_3 = Convert.ToInt32(dt.Rows[i]["val_3"]);
                obj.val_4 = Convert.ToInt32(dt.Rows[i]["val_4"]);
                obj.val_5 = Convert.ToInt32(dt.Rows[i]["val_5"]);

                obj.isUseGroup1 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup1"]));
                obj.isUseGroup2 = ConvertBooleanToOBJ(Convert.ToString(dt.Rows[i]["isUseGroup2"]));

                bldObj.Add(obj);
            }

            ret = true;
            SLC.Debug(72515021);    // (^^) log Debug

            return ret;
        }

        /// <summary>
        /// 全件取得のSELECT文を返す
        /// </summary>
        public virtual string SelectALLSQL()
        {
            // Same column list as SQL_SELECT with no filter, top or limit, terminated with a
            // semicolon.
            return "SELECT   " +
                "member_id, company_cd, sokutei_dateTime, sokutei_way, sokutei_placeName, receive_date, system_date, sokutei_system_date, fw_count, sokutei_licLimitDays, recv_popAccount, recv_popUID, recv_popRecvDatetime, recv_maildataFileName, edit_datetime, member_officeCd, sokutei_officeCd, sender_receive_date, bld_hi, bld_low, bld_pulse, bld_hi_per, bld_low_per, bld_pulse_per" +
                ", txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5" +
                ", isUseGroup1, isUseGroup2 " +
                " FROM        T_BloodMeasure ;" ;
        }
        /// <summary>
        /// ArgsObjectの内容からSQLを作成
        /// </summary>
        public virtual bool ConvertSelectSQL(BldMeasureSelectObject Obj, bool isCount, ref string strSQL)
        {
            // On success strSQL is overwritten and true is returned. The only false return is the
            // mail-mode case with no receive range, and there strSQL is left unchanged.
            SLC.Debug(72515031);    // (^^) log Debug

            bool ret = false;

            const string where = " WHERE ";

            StringBuilder sbSQL = new StringBuilder();

            // For a count the query has no TOP, ORDER BY or LIMIT in the non-mail branch.
            if (isCount)
            {
                // 取得数のみ
                sbSQL.Append(SQL_COUNT);
            }
            else
            {
#region TOP句を追加
                // TOP only applies to the Access engines, and SQLite gets LIMIT after ORDER BY
                // instead. A Limit of 0 or less means no row cap. Count queries never get either.
                if( Obj.Limit > 0 && ( (_db_engine==TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB)
                    || (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB)))
                {
                    // Example: Limit 50 turns the leading keyword into "SELECT TOP 50", followed
                    // by the original column list.
                    sbSQL.Append(SQL_SELECT.Replace("SELECT", string.Format("SELECT TOP {0}", Obj.Limit.ToString())));
                }
                else
#endregion
                {
                    sbSQL.Append(SQL_SELECT);
                }
            }

            List<string> whereList = new List<string>();
            List<string> orderList = new List<string>();
            
            // Mail mode ignores every other filter field of Obj and returns from inside this
            // branch. In this branch SQLite gets no LIMIT, and ORDER BY is appended even when
            // isCount is true.
            if (Obj.isMode_mail_sokutei)
            {
                // MailSokMgmt専用
                sbSQL.Append(where);

                // Both ends at MIN_DATE means no receive range was given; the method logs a
                // warning and refuses to build an unbounded query. " WHERE " has already been
                // appended to the local builder, but it is discarded.
                if (Obj.recv_popRecvDatetime_from == CommonSection.MIN_DATE && Obj.recv_popRecvDatetime_to == CommonSection.MIN_DATE)
                {
                    SLC.Warn(72515063);    // (^^) log Warn
                    SLC.Debug(72515041);    // (^^) log Debug
                 
                    return false;
                }

                // Each end of the range is optional and inclusive; a single bound still yields a
                // valid WHERE because the account condition below is always added.
                if (Obj.recv_popRecvDatetime_from != CommonSection.MIN_DATE)
                {
                    //受信日FROM
                    whereList.Add(@"recv_popRecvDatetime >= " + ConvertDatetimeToSQL(Obj.recv_popRecvDatetime_from, _db_engine));
                }

                if (Obj.recv_popRecvDatetime_to != CommonSection.MIN_DATE)
                {
                    //受信日TO
                    whereList.Add(@"recv_popRecvDatetime <= " + ConvertDatetimeToSQL(Obj.recv_popRecvDatetime_to, _db_engine));
                }
                    //自局IDを部分一致
                    whereList.Add(@"recv_popAccount Like '%" + ConvertStringToSQL(GlobalData.Setting.POPSection.popAccount)+ "%' ");
                
                // The account condition is a LIKE '%…%' partial match on the configured POP
                // account from GlobalData settings.
                sbSQL.Append(MakeWhere(whereList));

                // Mail results are always ordered by receive_date ascending, oldest first.
                sbSQL.Append(" ORDER BY ");
                orderList.Add("receive_date ASC ");
                sbSQL.Append(MakeOrder(orderList));

                sbSQL.Append(" ;");

                // strSQL is assigned only here on the mail path, after the full statement is
                // built.
                strSQL = sbSQL.ToString();
                SLC.Debug(72015041);    // (^^) log Debug
                
                return true;
            }
            else
            {
                              
                // A null or empty member_id adds no member condition. Every condition collected
                // below is joined with AND by MakeWhere.
                if (!string.IsNullOrEmpty(Obj.member_id))
                {
                    //会員ID
                    whereList.Add(@"member_id = '" + ConvertStringToSQL(Obj.member_id) + "' ");
                }

                // CommonSection.MIN_DATE marks an unset date, so each From/To pair is optional at
                // either end and inclusive when set.
                if (Obj.sokutei_dateTime_from != CommonSection.MIN_DATE)
                {
                    //測定日From
                    whereList.Add(@"sokutei_dateTime >= " + ConvertDatetimeToSQL(Obj.sokutei_dateTime_from, _db_engine));
                }

                if (Obj.sokutei_dateTime_to != CommonSection.MIN_DATE)
                {
                    //測定日To
                    whereList.Add(@"sokutei_dateTime <= " + ConvertDatetimeToSQL(Obj.sokutei_dateTime_to, _db_engine));
                }

                if (Obj.receive_date_from != CommonSection.MIN_DATE)
                {
                    //受信日From
                    whereList.Add(@"receive_date >= " + ConvertDatetimeToSQL(Obj.receive_date_from, _db_engine));
                }

                if (Obj.receive_date_to != CommonSection.MIN_DATE)
                {
                    //受信日To
                    whereList.Add(@"receive_date <= " + ConvertDatetimeToSQL(Obj.receive_date_to, _db_engine));
                }

                // An exact system_date match can be combined with the system_date range below; all
                // of them are ANDed.
                if (Obj.system_date != CommonSection.MIN_DATE)
                {
                    //システム日付
                    whereList.Add(@"system_date = " + ConvertDatetimeToSQL(Obj.system_date, _db_engine));
                }

                if (Obj.system_date_from != CommonSection.MIN_DATE)
                {
                    //システム日付From
                    whereList.Add(@"system_date >= " + ConvertDatetimeToSQL(Obj.system_date_from, _db_engine));
                }

                if (Obj.system_date_to != CommonSection.MIN_DATE)
                {
                    //システム日付To
                    whereList.Add(@"system_date <= " + ConvertDatetimeToSQL(Obj.system_date_to, _db_engine));
                }

                //測定方法
                if (Obj.sokutei_way != 0)
                {
                    // sokutei_way 0 means no single-method filter.
                    whereList.Add(@"sokutei_way = " + Convert.ToString(Obj.sokutei_way));
                }

                //測定方法リスト
                if (Obj.sokutei_way_list.Count > 0)
                {
                    // The listed methods are ORed in parentheses. Example: [1, 3] gives "(
                    // sokutei_way = 1 or sokutei_way = 3)".
                    List<string> group1List = new List<string>();

                    for (int i = 0; i < Obj.sokutei_way_list.Count; i++)
                    {
                        group1List.Add(@"sokutei_way = " + Convert.ToString(Obj.sokutei_way_list[i]));
                    }
                    whereList.Add(" (" + MakeGroup(group1List) + ") ");
                }

                //除く測定方法リスト
                if (Obj.not_sokutei_way_list.Count > 0)
                {
                    // Excluded methods are ANDed as <> tests, so a row must differ from every
                    // listed value.
                    List<string> group2List = new List<string>();

                    for (int i = 0; i < Obj.not_sokutei_way_list.Count; i++)
                    {
                        group2List.Add(@"sokutei_way <> " + Convert.ToString(Obj.not_sokutei_way_list[i]));
                    }
                    whereList.Add(" (" + MakeGroup(group2List, false) + ") ");
                }

                //測定局コード
                if (Obj.sokutei_officeCd != null)
                {
                    // Only null skips this filter; an empty string still filters on
                    // sokutei_officeCd = ''.
                    whereList.Add(string.Format(@"sokutei_officeCd = '{0}' ", ConvertStringToSQL(Obj.sokutei_officeCd)));
                }
                
                // WHERE is written only when at least one condition exists; MakeWhere returns an
                // empty string for an empty list.
                if (whereList.Count > 0)
                {
                    sbSQL.Append(where);
                }
                sbSQL.Append(MakeWhere(whereList));

                // For each date column the DESC flag wins over the ASC flag. Key priority is
                // sokutei_dateTime, then receive_date, then sender_receive_date. Example: sokutei
                // desc plus receive asc gives "ORDER BY   sokutei_dateTime DESC, receive_date
                // ASC".
                if (!isCount)
                {
                    //ORDER = 降順
                    if (Obj.isSort_sokutei_date_desc)
                    {
                        //測定日
                        orderList.Add("sokutei_dateTime DESC");
                    }
                    //ORDER = 昇順
                    else if (Obj.isSort_sokutei_date)
                    {
                        //測定日
                        orderList.Add("sokutei_dateTime ASC");
                    }


                    //ORDER = 降順
                    if (Obj.isSort_receive_date_desc)
                    {
                        //受信データ
                        orderList.Add("receive_date DESC");
                    }
                    //ORDER = 昇順
                    else if (Obj.isSort_receive_date)
                    {
                        //受信データ
                        orderList.Add("receive_date ASC");
                    }

                    //ORDER = 降順
                    if (Obj.isSort_sender_recieve_date_desc)
                    {
                        //送信データ
                        orderList.Add("sender_receive_date DESC");
                    }
                    //ORDER = 昇順
                    else if (Obj.isSort_sender_recieve_date)
                    {
                        //送信データ
                        orderList.Add("sender_receive_date ASC");
                    }

                    // With no sort flags set, no ORDER BY is written, and MakeOrder of an empty
                    // list adds nothing.
                    if (orderList.Count > 0)
                    {
                        sbSQL.Append(" ORDER BY ");
                    }
                    sbSQL.Append(MakeOrder(orderList));

                    // A Limit of 0 or less leaves the row count uncapped on every engine.
                    if (Obj.Limit > 0)
                    {
                        // LIMIT is appended only for SQLite. The Access engines got their cap
                        // from TOP at the start of the query.
                        if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
                        {
                            // LIMIT
                            sbSQL.Append(string.Format(" LIMIT {0} ", Obj.Limit.ToString()));
                        }
                    }
                }

                ret = true;

                sbSQL.Append(" ;");

                // strSQL is assigned only at the end, so the caller's value is untouched until the
                // statement is complete.
                strSQL = sbSQL.ToString();

                SLC.Debug(72515041);    // (^^) log Debug
                
                return ret;
            }
        }

        /// <summary>
        /// Fills SQL_SELECT_AVERAGE with the not-in method list, an upper bound on
        /// sokutei_system_date and an exact member_id. The result lists that member's measurements
        /// at or before the given date, newest first. It always returns true.
        /// </summary>
        public virtual bool ConvertSelectSQLAverage(BldMeasureSelectObject Obj, ref string strSQL)
        {
            SLC.Debug(72515031);    // (^^) log Debug

            bool ret = false;
            StringBuilder sbSQL = new StringBuilder();

            // Only sokutei_system_date_from is used, and it serves as an inclusive upper bound,
            // not a lower one.
            string param =
                ConvertDatetimeToSQL(Obj.sokutei_system_date_from, _db_engine);
            string sokutei_system_date = string.Empty;
            // On SQLite both sides are wrapped in datetime(replace(..., '/', '-')), so stored and
            // supplied dates are compared as timestamps after slashes become dashes. Example:
            // 2020/01/02 becomes 2020-01-02.
            if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
            {
                sokutei_system_date = string.Format("datetime(replace({0}, '/', '-')) <= datetime(replace({1}, '/', '-'))",
                    "sokutei_system_date", param);
            }
            else if (
                _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB ||
                _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB)
            {
                sokutei_system_date = string.Format("{0} <= {1}",
                    "sokutei_system_date", param);
            }

            // A null member_id is written as member_id = '', which matches only rows with an empty
            // member_id rather than dropping the filter.
            string member_id = "member_id = '" + ConvertStringToSQL(Obj.member_id ?? string.Empty) + "' ";

            List<string> whereList = new List<string>();
            List<string> orderList = new List<string>();

            // 除外する測定方法
            if (Obj.not_sokutei_way_list.Count != 0)
            {
                List<string> group2List = new List<string>();

                for (int i = 0; i < Obj.not_sokutei_way_list.Count; i++)
                {
                    group2List.Add(@"sokutei_way <> " + Convert.ToString(Obj.not_sokutei_way_list[i]));
                }

                // The same AND-of-<> group as in ConvertSelectSQL; when the list is empty, no
                // method filter is added.
                whereList.Add(" (" + MakeGroup(group2List, false) + ") ");
            }

            // The date and member conditions are added unconditionally, so whereList always has at
            // least two entries and the count test below always passes.
            whereList.Add(sokutei_system_date);
            whereList.Add(member_id);

            string strWhere = string.Empty;
            if (whereList.Count > 0)
            {
                strWhere = MakeWhere(whereList);
            }

            // The WHERE body is substituted into {0}, which already follows the WHERE keyword in
            // the template.
            sbSQL.Append(string.Format(SQL_SELECT_AVERAGE, strWhere));

            ret = true;

            sbSQL.Append(";");

            strSQL = sbSQL.ToString();

            SLC.Debug(72515041);    // (^^) log Debug

            return ret;
        }

        /// <summary>
        /// Fills SQL_SELECT_TENKO for one member within an inclusive sokutei_dateTime range. The
        /// template's NOT EXISTS step then removes a row when, for the same member, company and
        /// sokutei_system_date, another row in the range is later in both sokutei_dateTime and
        /// receive_date. It always returns true.
        /// </summary>
        public virtual bool ConvertSelectSQLTenko(BldMeasureSelectObject Obj, ref string strSQL)
        {
            SLC.Debug(72515031);    // (^^) log Debug

            bool ret = false;
            StringBuilder sbSQL = new StringBuilder();

            // Both bounds are converted unconditionally, so a MIN_DATE bound is written into the
            // SQL as a real date rather than skipped.
            string param_from =
                ConvertDatetimeToSQL(Obj.sokutei_dateTime_from, _db_engine);
            string param_to =
                ConvertDatetimeToSQL(Obj.sokutei_dateTime_to, _db_engine);

            string sokutei_dateTime_from = string.Empty;
            string sokutei_dateTime_to = string.Empty;
            // SQLite gets the same slash-to-dash datetime() normalisation as
            // ConvertSelectSQLAverage, applied to both bounds.
            if (_db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE)
            {
                sokutei_dateTime_from = string.Format("datetime(replace({0}, '/', '-')) >= datetime(replace({1}, '/', '-'))",
                    "sokutei_dateTime", param_from);
                sokutei_dateTime_to = string.Format("datetime(replace({0}, '/', '-')) <= datetime(replace({1}, '/', '-'))",
                    "sokutei_dateTime", param_to);
            }
            else if (
                _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB ||
                _db_engine == TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB)
            {
                sokutei_dateTime_from = string.Format("{0} >= {1}",
                    "sokutei_dateTime", param_from);
                sokutei_dateTime_to = string.Format("{0} <= {1}",
                    "sokutei_dateTime", param_to);
            }


            // The leading AND is required because {2} in the template follows the parenthesised
            // date pair. A null member_id becomes an empty-string match.
            string member_where = " AND member_id = '" + ConvertStringToSQL(Obj.member_id ?? string.Empty) + "' ";

            // The three values fill both copies of each placeholder, so the outer row set and the
            // NOT EXISTS row set use identical filters.
            sbSQL.Append(string.Format(SQL_SELECT_TENKO,
                                        sokutei_dateTime_from,
                                        sokutei_dateTime_to,
                                        member_where));
            ret = true;

            sbSQL.Append(";");

            strSQL = sbSQL.ToString();

            SLC.Debug(72515041);    // (^^) log Debug

            return ret;
        }





        /// <summary>
        /// Returns a COUNT statement, without a semicolon, for rows matching this measurement on
        /// member, company, measure time, the three readings and the method. A count above zero
        /// means the same reading is already stored.
        /// </summary>
        public virtual string SQL_COUNT_OVERLAPPING_MEASURE(BldMeasureObject bldMaeObj)
        {
            StringBuilder sbSQL = new StringBuilder();

            // 同じ会員IDのデータを絞込み
            sbSQL.Append(SQL_COUNT_BASE);

            // member_id is left-padded with spaces to eight characters before comparison. Example:
            // "123" becomes five spaces followed by "123". Longer ids are unchanged, and a null
            // member_id throws here.
            sbSQL.Append(string.Format(" WHERE member_id = '{0}'", ConvertStringToSQL(bldMaeObj.member_id.PadLeft(8, ' '))));
            sbSQL.Append(string.Format(" AND company_cd = '{0}'", ConvertStringToSQL(bldMaeObj.company_cd ?? string.Empty)));
            sbSQL.Append(string.Format(" AND sokutei_dateTime = {0}", ConvertDatetimeToSQL(bldMaeObj.sokutei_dateTime, _db_engine)));

            // The readings and the method are numbers, written without quotes in their default
            // string form.
            sbSQL.Append(string.Format(" AND bld_hi = {0}", bldMaeObj.bld_hi));
            sbSQL.Append(string.Format(" AND bld_low = {0}", bldMaeObj.bld_low));
            sbSQL.Append(string.Format(" AND bld_pulse = {0}", bldMaeObj.bld_pulse));
            sbSQL.Append(string.Format(" AND sokutei_way = {0}", bldMaeObj.sokutei_way));

            return sbSQL.ToString();
        }

        /// <summary>
        /// Returns the fixed DISTINCT query; the result is meant to be read with
        /// DataTable2ObjectRecover, since it lacks edit_datetime.
        /// </summary>
        public virtual void SelectExcDupSQLtoBloodMeasureTBL(ref string strSQL)
        {
            strSQL = SQL_SELECT_EXC_DUP_BLOODMEASURE_ALL;
        }




        #endregion

        #region 特殊

        /// <summary>
        /// グループで括って返す
        /// </summary>
        private string MakeGroup(List<string> sokuteiWayList, bool AndOr = true)
        {
            // Joins the fragments with " or " when AndOr is true and with " and " when false. The
            // caller adds the surrounding parentheses. An empty list returns an empty string.
            StringBuilder sbTXT = new StringBuilder();

            // Despite its name, first becomes true after the first item; only the first item is
            // written without a joining word.
            bool first = false;
            foreach (string txt in sokuteiWayList)
            {
                if (!first)
                {
                    sbTXT.Append(" " + txt);
                }
                else
                {
                    // Example: [a, b] with AndOr false gives " a and b".
                    if (AndOr == true)
                    {
                        sbTXT.Append(" or " + txt);
                    }
                    else
                    {
                        sbTXT.Append(" and " + txt);
                    }
                }
                first = true;
            }
            return sbTXT.ToString();
        }

        /// <summary>
        /// WHEREリストから A AND B AND C のように返す
        /// </summary>
        private string MakeWhere(List<string> whereList)
        {
            // Example: [A, B, C] gives " A AND B AND C". The caller writes the WHERE keyword
            // itself, and an empty list yields an empty string.
            StringBuilder sbTXT = new StringBuilder();
            bool first = false;
            foreach (string txt in whereList)
            {
                if (!first)
                {
                    sbTXT.Append(" " + txt);
                }
                else
                {
                    sbTXT.Append(" AND " + txt);
                }
                first = true;
            }

            return sbTXT.ToString();
        }

        /// <summary>
        /// ORDERリストから A, B, C のように返す
        /// </summary>
        private string MakeOrder(List<string> orderList)
        {
            // Example: [x ASC, y DESC] gives "  x ASC, y DESC". The caller writes ORDER BY itself,
            // and an empty list yields an empty string.
            StringBuilder sbTXT = new StringBuilder();

            bool first = false;
            foreach (string txt in orderList)
            {
                if (!first)
                {
                    sbTXT.Append("  " + txt);
                }
                else
                {
                    sbTXT.Append(", " + txt);
                }
                first = true;
            }
            return sbTXT.ToString();
        }
        #endregion
        #endregion
    }
}
