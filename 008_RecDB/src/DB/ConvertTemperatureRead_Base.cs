/*
 * Builds SQL text against the T_Temperature table and turns query results into
 * TemperatureMeasureObject and NormalFeverWorkObject lists. The two range methods share one shape:
 * pick the full-column SELECT or a COUNT, add an inclusive date range through DateTimeRangeWhere,
 * an optional padded member id and the tying filter from TyingFilterWhere, then sort unless
 * counting. ConvertEachAverageSQL composes one WHERE string and places it twice into a per-day
 * average query template. Temperatures are held in the database as tenths of a degree, so query
 * thresholds multiply by 10 and the readers divide by 10. The engine type given to the constructor
 * is the shared state that decides how every date literal is written.
 */
using RecCore.Common;
using RecCore.Global;
using RecCore.Object;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeltaRel.FileIO;
using TDUtil.DB;
using static RecDB.Common.DBConst;
using TDUtil.Common;

namespace RecDB.DB
{
    /// <summary>
    /// 温度テーブルSQL変換Classの基底クラス
    /// </summary>
    public class ConvertTemperatureRead_Base : ConvertSQL
    {
        #region // メンバ変数
        /// <summary>
        /// システムログログ出力用
        /// </summary>
        protected SystemLogClass _SLC;
        #endregion

        #region // コンストラクタ
        /// <summary>
        /// NC化用コンストラクタ
        /// </summary>
        /// <param name="DBEngine">Jetエンジン指定</param>
        public ConvertTemperatureRead_Base(DBCommon.DBEngineType DBEngine)
        {
            // The engine stored here is what every ConvertDatetimeToSQL call in this class
            // receives, so date literals in all generated SQL follow the syntax of this engine.
            _db_engine = DBEngine;
            // Each instance owns its own log object, used for the entry and exit Debug calls in
            // the public methods.
            _SLC = new SystemLogClass();
        }
        #endregion

        #region // Public Method
        /// <summary>
        /// 受信時刻の範囲で検索するSQLを作成します
        /// </summary>
        /// <param name="tyingFilter">フィルタ文字</param>
        /// <param name="receive_date_from">受信日時</param>
        /// <param name="receive_date_to">受信日時</param>
        /// <param name="strSQL">作成したSQL文</param>
        /// <param name="member_id">会員番号</param>
        /// <param name="isCount">true : 件数検索</param>
        /// <returns></returns>
        public virtual bool ConvertSelectTyingReceiveRange(
            TemperatureDBTyingFilter tyingFilter,
            DateTime receive_date_from, DateTime receive_date_to,
            ref string strSQL, string member_id = "", bool isCount = false)
        {
            // Clauses are appended in a fixed order: base SELECT or COUNT, the inclusive
            // receive-date range, the optional member id, the tying filter, then ORDER BY only for
            // the non-count form. The count form uses the same WHERE text as the row form, so its
            // number matches the rows the row form would return.
            _SLC.Debug(88601261);
            // return
            bool e_Ret = true;
            // StringBuilder
            StringBuilder sb_SQL = new StringBuilder();

            // カウント判定
            if (isCount)
            {
                // 件数検索
                sb_SQL.Append(BaseSQLConst.SQL_COUNT);
            }
            else
            {
                // SELECT文格納
                sb_SQL.Append(BaseSQLConst.SQL_SELECT);
            }
            // WHERE句の設定
            sb_SQL.Append(" WHERE");

            // 受信時刻
            sb_SQL.Append(" " + DateTimeRangeWhere(ColumnNameConst.ALC_BLD_RECEIVE_DATE,
                receive_date_from,
                receive_date_to));
            // 会員IDが指定されていれば格納
            if (!string.IsNullOrWhiteSpace(member_id))
            {
                // SELECT文格納
                sb_SQL.Append(string.Format(" AND member_id = '{0}'", member_id.PadLeft(8, ' ').Replace("'", "''")));
            }
            // 結線フィルタの設定
            if (TyingFilterWhere(tyingFilter, out string strWk))
            {
                // クエリー
                sb_SQL.Append(" AND " + strWk);
            }
            // カウント判定(CountにはOrderByは付けない)
            if (!isCount)
            {
                // ソート
                sb_SQL.Append(" ORDER BY");
                // Rows come back in ascending receive-date order.
                sb_SQL.Append((" " + ColumnNameConst.ALC_BLD_RECEIVE_DATE));
            }
            // Both the count and select forms end with a semicolon.
            sb_SQL.Append(";");

            // The ref string is overwritten entirely; whatever the caller passed in is not read.
            strSQL = sb_SQL.ToString();

            _SLC.Debug(88601271);
            // e_Ret is never changed, so the method always returns true.
            return e_Ret;
        }

        /// <summary>
        /// 測定日時の範囲を作ります
        /// </summary>
        /// <param name="tyingFilter">フィルタ文字</param>
        /// <param name="sokutei_dateTime_from">測定日時</param>
        /// <param name="sokutei_dateTime_to">測定日時</param>
        /// <param name="strSQL">作成したSQL文</param>
        /// <param name="member_id">会員番号</param>
        /// <param name="isCount">件数取得なら指定</param>
        /// <returns></returns>
        public virtual bool ConvertSelectMeasureTimeRange(
            TemperatureDBTyingFilter tyingFilter,
            DateTime sokutei_dateTime_from, DateTime sokutei_dateTime_to,
            ref string strSQL, string member_id = "", bool isCount = false)
        {
            // Same build order as ConvertSelectTyingReceiveRange, but filtering and sorting on
            // sokutei_dateTime instead of alc_bld_receive_date; with NONE and a member id the
            // result reads SELECT ... WHERE sokutei_dateTime BETWEEN from AND to AND member_id =
            // '...' AND alc_sokutei_dateTime = max AND bld_sokutei_dateTime = max ORDER BY
            // sokutei_dateTime;
            _SLC.Debug(88601281);
            // return
            bool e_Ret = true;
            // StringBuilder
            StringBuilder sb_SQL = new StringBuilder();

            // カウント判定
            if (isCount)
            {
                sb_SQL.Append(BaseSQLConst.SQL_COUNT);
            }
            else
            {
                sb_SQL.Append(BaseSQLConst.SQL_SELECT);
            }
            // WHERE句の設定
            sb_SQL.Append(" WHERE");

            // 測定時刻指定の指定
            sb_SQL.Append(" " + DateTimeRangeWhere(ColumnNameConst.SOKUTEI_DATETIME,
                sokutei_dateTime_from,
                sokutei_dateTime_to));
            // 会員IDが指定されていれば格納
            if (!string.IsNullOrWhiteSpace(member_id))
            {
                // PadLeft(8, ' ') right-aligns the id to eight characters, so "123" becomes five
                // spaces then "123", and ids of eight or more characters are unchanged. Single
                // quotes are then doubled, so O'K is written as O''K inside the quoted literal.
                sb_SQL.AppendFormat(" AND member_id = '{0}'", member_id.PadLeft(8, ' ').Replace("'", "''"));
            }
            // 結線フィルタの設定
            if (TyingFilterWhere(tyingFilter, out string strWk))
            {
                // クエリー
                sb_SQL.Append(" AND " + strWk);
            }
            // カウント判定(CountにはOrderByは付けない)
            if (!isCount)
            {
                // ソート
                sb_SQL.Append(" ORDER BY");
                // Rows come back in ascending measurement-time order.
                sb_SQL.Append((" " + ColumnNameConst.SOKUTEI_DATETIME));
            }
            sb_SQL.Append(";");

            strSQL = sb_SQL.ToString();

            _SLC.Debug(88601291);
            // e_Ret is never changed, so this method also always returns true.
            return e_Ret;
        }

        /// <summary>
        /// 各機種別平均を取る為のSelect文を作る
        /// </summary>
        /// <param name="dayCount"></param>
        /// <param name="member_id"></param>
        /// <param name="deviceName"></param>
        /// <param name="systemDate"></param>
        /// <param name="sokuteiDateTimeFrom"></param>
        /// <param name="sokuteiDateTimeTo"></param>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public virtual bool ConvertEachAverageSQL(int dayCount, string member_id, string deviceName, DateTime systemDate, DateTime sokuteiDateTimeFrom, DateTime sokuteiDateTimeTo, ref string strSQL)
        {
            // The filters are built once into sb_Where, and that same text fills both {0} slots of
            // SQL_EACH_AVERAGE_FROM. The system-date window runs from systemDate minus dayCount
            // days to the day before systemDate, both inclusive: dayCount 7 gives seven days,
            // dayCount 1 gives only yesterday, and dayCount 0 gives a start later than the end, so
            // BETWEEN matches nothing.
            _SLC.Debug(88601301);
            // return
            bool e_Ret = true;
            // yesterday
            DateTime dt_Yesterday = systemDate.AddDays(-1);
            // from date
            DateTime dt_FromDate = systemDate.AddDays(-1 * dayCount);
            // StringBuilder
            StringBuilder sb_Where = new StringBuilder();

            // 以下がWhere句の格納
            sb_Where.AppendFormat(" member_id = '{0}'", member_id.PadLeft(8, ' ').Replace("'", "''"));
            // 機種
            sb_Where.AppendFormat(" AND kisyu = '{0}'", deviceName.Replace("'", "''"));
            // 取扱い区分
            sb_Where.AppendFormat(" AND toriatsukai_type IN (1, 4)");
            // 体温の上下限
            short max_taion = System.Convert.ToInt16(RecCore.Global.GlobalData.Setting.TemperatureSection.temperatureDataWarningValue_High * 10.0f);
            // The warning values are multiplied by 10 to match the tenths stored in taion, so 37.5
            // becomes 375. Convert.ToInt16 rounds to the nearest whole number rather than
            // truncating, and it throws OverflowException if the product falls outside the short
            // range.
            short min_taion = System.Convert.ToInt16(RecCore.Global.GlobalData.Setting.TemperatureSection.temperatureDataWarningValue_Low * 10.0f);
            // BETWEEN includes both limits, so readings exactly at the warning values still take
            // part in the average.
            sb_Where.AppendFormat(" AND taion BETWEEN {0} AND {1}", min_taion.ToString(), max_taion.ToString());
            // システム日が指定した範囲に収まっていること
            sb_Where.Append(" AND " + DateTimeRangeWhere(ColumnNameConst.SOKUTEI_SYSTEM_DATE,
                dt_FromDate, dt_Yesterday));
            // 測定時刻
            sb_Where.Append(" AND " + string.Format("{0} >= {1}", ColumnNameConst.SOKUTEI_DATETIME,
                ConvertDatetimeToSQL(sokuteiDateTimeFrom, _db_engine)));
            // Together with the previous condition, this keeps only readings whose full
            // measurement datetime lies inside sokuteiDateTimeFrom..sokuteiDateTimeTo inclusive,
            // in addition to the system-date window.
            sb_Where.Append(" AND " + string.Format("{0} <= {1}", ColumnNameConst.SOKUTEI_DATETIME,
                ConvertDatetimeToSQL(sokuteiDateTimeTo, _db_engine)));
            // Select部の作成
            strSQL = string.Format(BaseSQLConst.SQL_EACH_AVERAGE_SELECT,
                member_id.PadLeft(8, ' ').Replace("'", "''"),
                "1",
                ConvertDatetimeToSQL(dt_Yesterday, _db_engine),
                deviceName.Replace("'", "''")
                );
            // From部の付加
            strSQL = strSQL + string.Format(BaseSQLConst.SQL_EACH_AVERAGE_FROM, sb_Where.ToString());

            // The inner query keeps, for each sokutei_system_date, the filtered reading that has
            // no later sokutei_dateTime on that day, and MAX(indexNo) picks one when several tie.
            // The outer select averages those per-day taion values, still in tenths, only when at
            // least five days qualify. Otherwise it returns 0 and a fixed fallback
            // sokutei_dateTime. calculate_system_date is yesterday plus one day, which equals
            // systemDate.
            _SLC.Debug(88601311);
            // e_Ret is never set false here, so callers always receive true.
            return e_Ret;
        }

        /// <summary>
        /// テーブルのデータ行をClassに格納
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="temperaList"></param>
        /// <returns></returns>
        public virtual bool DataTable2Object(DataTable dt, ref List<TemperatureMeasureObject> temperaList)
        {
            // The ref list is replaced with a new empty list before any row is read, so a list
            // passed in by the caller is discarded. An empty table yields an empty list and true.
            _SLC.Debug(88601221);
            // return
            bool e_Ret = false;
            // 初期化
            temperaList = new List<TemperatureMeasureObject>();

            // Rowsでループ
            DataRow dr;
            TemperatureMeasureObject temperaOwkObj;
            // Each row becomes one object. Convert.ToString turns a DBNull cell into an empty
            // string, but the DateTime, Single, Int16 and Boolean conversions throw on DBNull, and
            // the exception leaves the caller's list holding only the rows converted so far.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // taion, buttai_ondo, kion and heinetsu_sokuteizi are stored as tenths and divided
                // by 10, so 365 becomes 36.5. unit_kisyu is read from the txt_1 column.
                dr = dt.Rows[i];
                
                // 温度のObject初期化
                temperaOwkObj = new TemperatureMeasureObject();

                // 会員番号
                temperaOwkObj.member_id = Convert.ToString(dr["member_id"]);
                // 法人cd
                temperaOwkObj.company_cd = Convert.ToString(dr["company_cd"]);
                // 測定日時
                temperaOwkObj.sokutei_dateTime = Convert.ToDateTime(dr["sokutei_dateTime"]);
                // 測定場所名
                temperaOwkObj.sokutei_placeName = Convert.ToString(dr["sokutei_placeName"]);
                // アルコール測定日時
                temperaOwkObj.alc_sokutei_dateTime = Convert.ToDateTime(dr["alc_sokutei_dateTime"]);
                // 血圧測定日時
                temperaOwkObj.bld_sokutei_dateTime = Convert.ToDateTime(dr["bld_sokutei_dateTime"]);
                // アルコール・血圧受信日時
                temperaOwkObj.alc_bld_receive_date = Convert.ToDateTime(dr["alc_bld_receive_date"]);
                // 受信日時
                temperaOwkObj.receive_date = Convert.ToDateTime(dr["receive_date"]);
                // システム日
                temperaOwkObj.system_date = Convert.ToDateTime(dr["system_date"]);
                // 測定システム日
                temperaOwkObj.sokutei_system_date = Convert.ToDateTime(dr["sokutei_system_date"]);
                // 体温
                temperaOwkObj.taion = Convert.ToSingle(dr["taion"]) / 10.0f;
                // 物体温度
                temperaOwkObj.buttai_ondo = Convert.ToSingle(dr["buttai_ondo"]) / 10.0f;
                // 気温
                temperaOwkObj.kion = Convert.ToSingle(dr["kion"]) / 10.0f;
                // 機種
                temperaOwkObj.kisyu = Convert.ToString(dr["kisyu"]);
                // 機種記号
                temperaOwkObj.unit_kisyu = Convert.ToString(dr["txt_1"]);
                // 製造番号
                temperaOwkObj.seizo_bango = Convert.ToString(dr["seizo_bango"]);
                // ユニット測定日時
                temperaOwkObj.unit_sokutei_dateTime = Convert.ToDateTime(dr["unit_sokutei_dateTime"]);
                // 測定時平熱
                temperaOwkObj.heinetsu_sokuteizi = Convert.ToSingle(dr["heinetsu_sokuteizi"]) / 10.0f;
                // 取扱い区分
                temperaOwkObj.toriatsukai_type = Convert.ToInt16(dr["toriatsukai_type"]);
                // グループ1使用
                temperaOwkObj.isUseGroup1 = Convert.ToBoolean(dr["isUseGroup1"]);
                // グループ2使用
                temperaOwkObj.isUseGroup2 = Convert.ToBoolean(dr["isUseGroup2"]);
                // 編集日時
                temperaOwkObj.edit_datetime = Convert.ToDateTime(dr["edit_datetime"]);

                // リストに格納
                temperaList.Add(temperaOwkObj);
            }

            // Reached only when every row has converted without an exception.
            e_Ret = true;
            _SLC.Debug(88601231);
            return e_Ret;
        }

        /// <summary>
        /// 通常在宅発熱者一時保存をClassに格納
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="nmlFvObjList"></param>
        /// <returns></returns>
        public virtual bool DataTable2Object(DataTable dt, ref List<NormalFeverWorkObject> nmlFvObjList)
        {
            // Same reset-then-fill pattern as the temperature overload. heinetsu is read as text
            // and passed to ConvertAvgTemperatureToObj, which handles fractional tenths and the
            // values 0 and -1.
            _SLC.Debug(88601241);
            // return
            bool e_Ret = false;
            // 初期化
            nmlFvObjList = new List<NormalFeverWorkObject>();

            // Rowsでループ
            DataRow dr;
            NormalFeverWorkObject normalFeverObj;
            // As in the other overload, DBNull in either date column makes Convert.ToDateTime
            // throw partway through the loop.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];

                // 通常在宅発熱者一時保存のObject初期化
                normalFeverObj = new NormalFeverWorkObject();

                // 会員番号
                normalFeverObj.member_id = System.Convert.ToString(dr["member_id"]);
                // 法人cd
                normalFeverObj.company_cd = System.Convert.ToString(dr["company_cd"]);
                // 測定日時
                normalFeverObj.sokutei_dateTime = System.Convert.ToDateTime(dr["sokutei_dateTime"]);
                // 積算対象日
                normalFeverObj.calculate_system_date = System.Convert.ToDateTime(dr["calculate_system_date"]);
                // 機種
                normalFeverObj.kisyu = Convert.ToString(dr["kisyu"]);
                // 平均体温
                normalFeverObj.heinetsu = ConvertAvgTemperatureToObj(Convert.ToString(dr["heinetsu"]));

                // リストに格納
                nmlFvObjList.Add(normalFeverObj);
            }

            // Reached only when every row has converted.
            e_Ret = true;
            _SLC.Debug(88601251);
            return e_Ret;
        }
        #endregion

        #region // Protected
        /// <summary>
        /// 日付範囲のクエリーを作成
        /// </summary>
        /// <param name="columnName">カラム名</param>
        /// <param name="dateTime_from">開始(含む)</param>
        /// <param name="dateTime_to">終了(含む)</param>
        /// <returns></returns>
        protected virtual string DateTimeRangeWhere(string columnName,
            DateTime dateTime_from, DateTime dateTime_to)
        {
            // Both ends are inclusive, and a from value later than to matches no rows. Each date
            // becomes a literal through ConvertDatetimeToSQL with _db_engine, so the literal
            // syntax follows the engine given to the constructor.
            return string.Format("{0} BETWEEN {1} AND {2}",
                columnName,
                ConvertDatetimeToSQL(dateTime_from, _db_engine),
                ConvertDatetimeToSQL(dateTime_to, _db_engine));
        }

        /// <summary>
        /// 結線フィルターを作成
        /// </summary>
        /// <param name="tyingFilter"></param>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        protected virtual bool TyingFilterWhere(TemperatureDBTyingFilter tyingFilter, out string strSQL)
        {
            // {0} receives the MAX_DATE literal, {1} the comparison operator for
            // alc_sokutei_dateTime and {2} the operator for bld_sokutei_dateTime. Each filter is
            // therefore a pair of equal or not-equal tests against that one date.
            string strFormat = "alc_sokutei_dateTime {1} {0} AND bld_sokutei_dateTime {2} {0} ";
            // This is computed on each call from the shared MAX_DATE constant, so the comparison
            // value uses the date literal format that _db_engine requires.
            string strMaxDate = ConvertDatetimeToSQL(GlobalConstClass_Base.CommonSection.MAX_DATE, _db_engine);

            bool e_Ret = true;
            string strSql = string.Empty;
            switch (tyingFilter)
            {
                // NONE keeps only rows where both dates equal MAX_DATE.
                case TemperatureDBTyingFilter.NONE:
                    // 双方のQueryを編集
                    strSql = string.Format(strFormat, strMaxDate, "=", "=");
                    break;
                case TemperatureDBTyingFilter.TYING_ALC:
                    // The alcohol date must differ from MAX_DATE while the blood-pressure date
                    // equals it.
                    strSql = string.Format(strFormat, strMaxDate, "<>", "=");
                    break;
                case TemperatureDBTyingFilter.TYING_BLD:
                    // This is the reverse of TYING_ALC: the blood-pressure date differs from
                    // MAX_DATE and the alcohol date equals it.
                    strSql = string.Format(strFormat, strMaxDate, "=", "<>");
                    break;
                default:
                    // Any other enum value returns false with an empty string. Both range methods
                    // then add no AND clause, so no tying condition applies.
                    e_Ret = false;
                    break;
            }
            strSQL = strSql;

            return e_Ret;
        }

        /// <summary>
        /// 平均体温の変換の度返しをする
        /// </summary>
        /// <param name="val">string値</param>
        /// <returns>変換値</returns>
        protected virtual float ConvertAvgTemperatureToObj(string val)
        {
            // 返却値
            float result = Convert.ToSingle(val);
            // 算出結果をTruncateする
            result = (float)Math.Truncate(result);
            // -1と0の場合はそのまま詰め替え
            if (result == 0 || result == -1)
            {
                // Stored averages are in tenths, so 365.4 is truncated to 365 and returned as
                // 36.5. The values 0 and -1 skip the division and come back unchanged. An empty or
                // non-numeric string makes Convert.ToSingle throw FormatException.
                return result;
            }
            else
            {
                // 値を補正して詰め替え
                return Convert.ToSingle(result / 10f);
            }
        }

        /// <summary>
        /// ベースSQLで使用する文字列定数
        /// </summary>
        protected static class BaseSQLConst
        {
            /// <summary>
            /// SELECT文
            /// </summary>
            public const string SQL_SELECT = @"SELECT  member_id, company_cd, sokutei_dateTime, sokutei_placeName, alc_sokutei_dateTime, bld_sokutei_dateTime, alc_bld_receive_date, receive_date, system_date, sokutei_system_date, taion, buttai_ondo, kion, kisyu, seizo_bango, unit_sokutei_dateTime, heinetsu_sokuteizi, toriatsukai_type, isUseGroup1, isUseGroup2, edit_datetime,  txt_1 FROM T_Temperature ";

            /// <summary>
            /// 件数SELECT文
            /// </summary>
            public const string SQL_COUNT = @"SELECT COUNT(edit_datetime) FROM T_Temperature ";

            /// <summary>
            /// 積算値を日単位で検索の際のselectの部分
            /// </summary>
            public const string SQL_EACH_AVERAGE_SELECT = @"SELECT '{0}' AS member_id, '{1}' AS company_cd, IIF(COUNT(*) >= 5, MAX(tbTm.sokutei_dateTime), #9999/12/31 23:59:59# ) AS sokutei_dateTime, DateAdd(""d"", 1, {2}) AS calculate_system_date, '{3}' AS kisyu, IIF(COUNT(*) >= 5, AVG(tbTm.taion), 0) AS heinetsu";

            /// <summary>
            /// 積算値を日単位で検索の際のfromの部分
            /// </summary>
            public const string SQL_EACH_AVERAGE_FROM = @" FROM T_Temperature AS tbTm INNER JOIN( SELECT A.sokutei_system_date AS sokutei_system_date, MAX(A.indexNo) AS indexNo FROM( SELECT * FROM T_Temperature WHERE {0} ) AS A WHERE NOT EXISTS( SELECT * FROM( SELECT* FROM T_Temperature WHERE {0} ) AS B WHERE A.sokutei_system_date = B.sokutei_system_date AND A.sokutei_dateTime < B.sokutei_dateTime) GROUP BY A.sokutei_system_date ) AS tbKey ON tbTm.indexNo = tbKey.indexNo;";
        }

        /// <summary>
        /// カラム名の文字列定数
        /// </summary>
        protected static class ColumnNameConst 
        {
            /// <summary>
            /// 測定時刻 カラム名
            /// </summary>
            public const string SOKUTEI_DATETIME = "sokutei_dateTime";

            /// <summary>
            /// 受信時刻 カラム名
            /// </summary>
            public const string ALC_BLD_RECEIVE_DATE = "alc_bld_receive_date";

            /// <summary>
            /// 測定システム時刻 カラム名
            /// </summary>
            public const string SOKUTEI_SYSTEM_DATE = "sokutei_system_date";
        }
        #endregion
    }
}
