/*
 * Turns temperature measurement objects into SQL text for the T_Temperature table, without running
 * any of it. ConvertInsertSQL, ConvertUpdateSQL and ConvertDeleteSQL each walk the caller's list
 * and add one finished statement per element, in list order, to the caller's listSQL.
 * ConvertHistoricSQL instead writes a single retention DELETE into a string. Date and boolean
 * literals are formatted for the DB engine given to the constructor, so that engine must match the
 * database the statements are sent to. Temperatures pass through ConvertTemperatureToSQL, which
 * stores them as integer tenths except for two marker values. The statement heads come from the
 * nested SqlBaseConst constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecCore.Global;
using VeltaRel.FileIO;
using VeltaRel.Global;
using static VeltaRel.Global.TDUtilGlobalConstClass;

namespace RecDB.DB {
    /// <summary>
    /// Inherits ConvertSQL and uses the inherited _db_engine field in every date and boolean
    /// conversion. ConvertTemperatureToSQL is protected and virtual, so a derived class can change
    /// how temperatures are written without touching the builders.
    /// </summary>
    public class ConvertTemperatureWrite_Base : ConvertSQL {
        #region メンバ変数
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        protected SystemLogClass _SLC;
        #endregion

        #region 構築・破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertTemperatureWrite_Base(DBEngineType DBEngine) {
            // The engine chosen here is passed to every ConvertDatetimeToSQL and
            // ConvertBooleanToSQL call. One instance therefore produces literals for one engine
            // only; statements for another engine need another instance.
            _db_engine = DBEngine;
            // Each instance owns its logger. The Debug calls at the entry and exit of each list
            // builder bracket one run in the log, and the warning codes tell the three empty-list
            // cases apart.
            _SLC = new SystemLogClass();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 最新分析流体温度の登録SQL文作成処理
        /// </summary>
        /// <remarks>
        /// システム固有の変数を使用し、[T_Temperature]テーブルに登録するSQL文を作成する。
        /// </remarks>
        /// <param name="temperaList">温度計測データオブジェクトリスト</param>
        /// <param name="listSQL">作成したSQL文</param>
        /// <returns>処理結果（true：正常終了、false：異常終了</returns>
        public virtual bool ConvertInsertSQL(List<TemperatureMeasureObject> temperaList, ref List<string> listSQL) {
            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701011);

            // クラス内変数初期化
            bool result = false;

            // An empty list counts as a failure: a warning is logged, nothing is added to listSQL
            // and false is returned. The list is not checked for null, and Enumerable.Any throws
            // ArgumentNullException when given null.
            if (!temperaList.Any()) {
                // オブジェクトにデータがセットされていません。スキップされました。
                _SLC.Warn(88701033);
                // ログ出力 成功:TRACE 失敗:ERROR
                _SLC.Debug(88701021);
                return result;
            }

            StringBuilder sb = new StringBuilder();

            // Statements are added to listSQL, which is never cleared here, so entries the caller
            // already put in the list stay ahead of them. For three objects the list grows by
            // exactly three INSERT strings.
            for (int i = 0; i < temperaList.Count; i++) {
                TemperatureMeasureObject temperaTemp = temperaList[i];

                // One builder is reused for every element and emptied at the start of each pass,
                // so each statement starts with INSERT_BASE and carries no text from the previous
                // element.
                sb.Clear();

                // SQL文作成
                // INSERT句作成
                sb.Append(SqlBaseConst.INSERT_BASE);

                // VALUES
                sb.Append("(");
                // 会員ID+識別子
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.member_id_spAdd));
                // 会社コード+識別子
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.company_cd_spAdd));
                // 測定日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.sokutei_dateTime, _db_engine));
                // 測定場所名
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.sokutei_placeName));
                // 本体測定日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.alc_sokutei_dateTime, _db_engine));
                // 本体測定日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.bld_sokutei_dateTime, _db_engine));
                // 本体測定データ受信日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.alc_bld_receive_date, _db_engine));
                // 測定データ受信日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.receive_date, _db_engine));
                // システム日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.system_date, _db_engine));
                // 測定時システム日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.sokutei_system_date, _db_engine));
                // 室温
                sb.AppendFormat(" {0},", ConvertTemperatureToSQL(temperaTemp.taion));
                // 物体温度
                sb.AppendFormat(" {0},", ConvertTemperatureToSQL(temperaTemp.buttai_ondo));
                // 気温
                sb.AppendFormat(" {0},", ConvertTemperatureToSQL(temperaTemp.kion));
                // 機種
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.kisyu));
                // 製造番号
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.seizo_bango));
                // 本体測定実施日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(temperaTemp.unit_sokutei_dateTime, _db_engine));
                // 平熱測定値
                sb.AppendFormat(" {0},", ConvertTemperatureToSQL(temperaTemp.heinetsu_sokuteizi));
                // 取扱い種別
                sb.AppendFormat(" {0},", Convert.ToString(temperaTemp.toriatsukai_type));
                // 使用グループ
                sb.AppendFormat(" {0},", ConvertBooleanToSQL(temperaTemp.isUseGroup1, _db_engine));
                // Both group flags go through ConvertBooleanToSQL with the engine, so their
                // literal form comes from that engine rather than being fixed here. The next
                // value, edit_datetime, is the current local time taken separately for each
                // statement.
                sb.AppendFormat(" {0},", ConvertBooleanToSQL(temperaTemp.isUseGroup2, _db_engine));
                // 編集日時
                sb.AppendFormat(" {0},", ConvertDatetimeToSQL(DateTime.Now, _db_engine));
                // 本体機種
                sb.AppendFormat(" '{0}',", ConvertStringToSQL(temperaTemp.unit_kisyu));
                // The VALUES clause is matched to INSERT_BASE by position. edit_datetime is the
                // 21st value and unit_kisyu the 22nd, so unit_kisyu lands in txt_1. These four
                // quoted empty strings fill txt_2 to txt_5, and the five zeros fill val_1 to
                // val_5, giving 31 values for 31 columns.
                sb.AppendFormat(" '{0}',", string.Empty);
                sb.AppendFormat(" '{0}',", string.Empty);
                sb.AppendFormat(" '{0}',", string.Empty);
                sb.AppendFormat(" '{0}',", string.Empty);
                sb.AppendFormat(" {0},", 0);
                sb.AppendFormat(" {0},", 0);
                sb.AppendFormat(" {0},", 0);
                sb.AppendFormat(" {0},", 0);
                // The last value has no trailing comma, so the list closes cleanly before the
                // closing parenthesis and semicolon that are appended next.
                sb.AppendFormat(" {0}", 0);
                sb.Append(" );");
                // Each entry is one complete INSERT ending in a semicolon. Duplicate objects in
                // the input therefore produce duplicate INSERT strings.
                listSQL.Add(sb.ToString());
            }
            // 処理確定
            result = true;

            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701021);

            // True here only means every element produced a statement. No field of an element is
            // checked before it is written.
            return result;
        }
        /// <summary>
        /// 最新分析流体温度の更新SQL文作成処理
        /// </summary>
        /// <remarks>
        /// システム固有の変数を使用し、[T_Temperature]テーブルを更新するSQL文を作成する。
        /// </remarks>
        /// <param name="temperaList">温度計測データオブジェクトリスト</param>
        /// <param name="listSQL">作成したSQL文</param>
        /// <returns>処理結果（true：正常終了、false：異常終了</returns>
        public virtual bool ConvertUpdateSQL(List<TemperatureMeasureObject> temperaList, ref List<string> listSQL) {
            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701041);

            // クラス内変数初期化
            bool result = false;

            // Same empty-list rule as the insert builder, with this method's own warning and exit
            // log codes.
            if (!temperaList.Any()) {
                // オブジェクトにデータがセットされていません。スキップされました。
                _SLC.Warn(88701063);
                // ログ出力 成功:TRACE 失敗:ERROR
                _SLC.Debug(88701051);
                return result;
            }

            StringBuilder sb = new StringBuilder();

            // The SET part rewrites only taion, buttai_ondo, kion, heinetsu_sokuteizi,
            // toriatsukai_type, both group flags and edit_datetime. Every other column the insert
            // writes keeps its stored value.
            for (int i = 0; i < temperaList.Count; i++) {
                TemperatureMeasureObject temperaTemp = temperaList[i];

                // Emptied per element so that each UPDATE starts fresh from UPDATE_BASE.
                sb.Clear();

                // SQL文作成
                // UPDATE句作成
                sb.Append(SqlBaseConst.UPDATE_BASE);

                //* 変更対象項目
                // 室温
                sb.AppendFormat("taion = {0},", ConvertTemperatureToSQL(temperaTemp.taion));
                // 物体温度
                sb.AppendFormat(" buttai_ondo = {0},", ConvertTemperatureToSQL(temperaTemp.buttai_ondo));
                // 気温
                sb.AppendFormat(" kion = {0},", ConvertTemperatureToSQL(temperaTemp.kion));
                // 平熱測定値
                sb.AppendFormat(" heinetsu_sokuteizi = {0},", ConvertTemperatureToSQL(temperaTemp.heinetsu_sokuteizi));
                // 取扱い種別
                sb.AppendFormat(" toriatsukai_type = {0},", temperaTemp.toriatsukai_type.ToString());
                // 使用グループ
                sb.AppendFormat(" isUseGroup1 = {0},", ConvertBooleanToSQL(temperaTemp.isUseGroup1, _db_engine));
                // The next assignment, edit_datetime set to the current local time, is the last
                // one in the SET list and so has no trailing comma.
                sb.AppendFormat(" isUseGroup2 = {0},", ConvertBooleanToSQL(temperaTemp.isUseGroup2, _db_engine));
                // 編集日時
                sb.AppendFormat(" edit_datetime = {0}", ConvertDatetimeToSQL(DateTime.Now, _db_engine));

                //* WHERE句作成
                sb.Append(" WHERE");
                // 会員ID+識別子
                sb.AppendFormat(" member_id = '{0}'", ConvertStringToSQL(temperaTemp.member_id_spAdd));
                // 会社コード+識別子
                sb.AppendFormat(" AND company_cd = '{0}'", ConvertStringToSQL(temperaTemp.company_cd_spAdd));
                // 検査測定実施日
                sb.AppendFormat(" AND sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.sokutei_dateTime, _db_engine));
                // 測定場所名
                sb.AppendFormat(" AND sokutei_placeName = '{0}'", ConvertStringToSQL(temperaTemp.sokutei_placeName));
                // 本体測定実施日
                sb.AppendFormat(" AND alc_sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.alc_sokutei_dateTime, _db_engine));
                // 本体測定実施日時
                sb.AppendFormat(" AND bld_sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.bld_sokutei_dateTime, _db_engine));
                // 本体測定データ受信日時分
                sb.AppendFormat(" AND alc_bld_receive_date = {0}", ConvertDatetimeToSQL(temperaTemp.alc_bld_receive_date, _db_engine));
                // 測定データ受信日時分
                sb.AppendFormat(" AND receive_date = {0}", ConvertDatetimeToSQL(temperaTemp.receive_date, _db_engine));
                // 機種
                sb.AppendFormat(" AND kisyu = '{0}'", ConvertStringToSQL(temperaTemp.kisyu));
                // 製造番号
                sb.AppendFormat(" AND seizo_bango = '{0}'", ConvertStringToSQL(temperaTemp.seizo_bango));
                // The WHERE clause compares ten columns: member_id, company_cd, sokutei_placeName,
                // kisyu, seizo_bango and five date columns. A row is updated only when every one
                // of them equals the object's value, so changing any of those fields in the object
                // makes the UPDATE match nothing.
                sb.Append(";");

                listSQL.Add(sb.ToString());
            }
            // 処理確定
            result = true;

            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701051);

            return result;
        }
        /// <summary>
        /// 最新分析流体温度の削除SQL文作成処理
        /// </summary>
        /// <remarks>
        /// システム固有の変数を使用し、[T_Temperature]テーブルから削除するSQL文を作成する。
        /// </remarks>
        /// <param name="temperaList">温度計測データオブジェクトリスト</param>
        /// <param name="listSQL">作成したSQL文</param>
        /// <returns>処理結果（true：正常終了、false：異常終了</returns>
        public virtual bool ConvertDeleteSQL(List<TemperatureMeasureObject> temperaList, ref List<string> listSQL) {
            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701071);

            // クラス内変数初期化
            bool result = false;

            // Empty list: a warning is logged, no statements are added and false is returned, as
            // in the other two builders.
            if (!temperaList.Any()) {
                // オブジェクトにデータがセットされていません。スキップされました。
                _SLC.Warn(88701093);
                // ログ出力 成功:TRACE 失敗:ERROR
                _SLC.Debug(88701081);
                return result;
            }

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < temperaList.Count; i++) {
                TemperatureMeasureObject temperaTemp = temperaList[i];

                // The WHERE clause below uses the same ten columns in the same form as the update
                // builder, so a DELETE built from an object targets exactly the rows the UPDATE
                // built from it would change.
                sb.Clear();

                // SQL文作成
                // DELETE句作成
                sb.Append(SqlBaseConst.DELETE_BASE);

                //* WHERE句作成
                sb.Append("WHERE");
                // 会員ID+識別子
                sb.AppendFormat(" member_id = '{0}'", ConvertStringToSQL(temperaTemp.member_id_spAdd));
                // 会社コード+識別子
                sb.AppendFormat(" AND company_cd = '{0}'", ConvertStringToSQL(temperaTemp.company_cd_spAdd));
                // 検査測定実施日
                sb.AppendFormat(" AND sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.sokutei_dateTime, _db_engine));
                // 測定場所名
                sb.AppendFormat(" AND sokutei_placeName = '{0}'", ConvertStringToSQL(temperaTemp.sokutei_placeName));
                // 本体測定実施日
                sb.AppendFormat(" AND alc_sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.alc_sokutei_dateTime, _db_engine));
                // 本体測定実施日時
                sb.AppendFormat(" AND bld_sokutei_dateTime = {0}", ConvertDatetimeToSQL(temperaTemp.bld_sokutei_dateTime, _db_engine));
                // 本体測定データ受信日時分
                sb.AppendFormat(" AND alc_bld_receive_date = {0}", ConvertDatetimeToSQL(temperaTemp.alc_bld_receive_date, _db_engine));
                // 測定データ受信日時分
                sb.AppendFormat(" AND receive_date = {0}", ConvertDatetimeToSQL(temperaTemp.receive_date, _db_engine));
                // 機種
                sb.AppendFormat(" AND kisyu = '{0}'", ConvertStringToSQL(temperaTemp.kisyu));
                // 製造番号
                sb.AppendFormat(" AND seizo_bango = '{0}'", ConvertStringToSQL(temperaTemp.seizo_bango));
                sb.Append(";");

                // One DELETE per element is added after any existing entries. Identical objects
                // produce identical statements.
                listSQL.Add(sb.ToString());
            }
            // 処理確定
            result = true;

            // ログ出力 成功:TRACE 失敗:ERROR
            _SLC.Debug(88701081);

            return result;
        }
        /// <summary>
        /// 最新分析流体温度の履歴削除SQL文作成処理
        /// </summary>
        /// <remarks>
        /// システム固有の変数を使用し、[T_Temperature]テーブルから履歴削除するSQL文を作成する。
        /// </remarks>
        /// <param name="strSQL">作成したSQL文</param>
        /// <returns>処理結果（true：正常終了、false：異常終了</returns>
        public virtual bool ConvertHistoricSQL(ref string strSQL) {

            // クラス内変数初期化
            bool result = false;

            // The retention term in months comes from the manager settings. The method takes no
            // inputs besides the output string, so the cutoff depends only on the current
            // settings.
            int monTerm = Convert.ToInt32(GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
            DateTime lineDate;
            // When the baseline date still holds the MIN_DATE marker, the cutoff stays at that
            // marker instead of being computed from it.
            if (GlobalData.Setting.ManagerSection.maintenaceBaseLineDate == CommonSection.MIN_DATE) {
                lineDate = CommonSection.MIN_DATE;
            } else {
                // Otherwise the cutoff is the baseline moved back monTerm months. AddMonths keeps
                // the day of the month but clamps it to the target month's last day. For example,
                // with monTerm 1 a baseline on the 31st lands on the 30th when the preceding month
                // has 30 days.
                lineDate = GlobalData.Setting.ManagerSection.maintenaceBaseLineDate.AddMonths(-monTerm);
            }

            StringBuilder sb = new StringBuilder();

            // SQL文作成
            // DELETE句作成
            sb.Append(SqlBaseConst.DELETE_BASE);

            // SQL作成
            sb.Append("WHERE ");
            // A row is removed only when both sokutei_dateTime and receive_date are strictly
            // before the cutoff. A row dated exactly at the cutoff is kept, and so is a row with
            // either date at or after it.
            sb.Append("sokutei_dateTime < " + ConvertDatetimeToSQL(lineDate, _db_engine));
            sb.Append(" AND ");
            sb.Append("receive_date < " + ConvertDatetimeToSQL(lineDate, _db_engine));
            sb.Append(";");

            // The statement is assigned, not appended, so any earlier text in strSQL is replaced.
            // No path in this method returns false; a failure can only surface as an exception
            // from the setting reads or the conversion.
            strSQL = sb.ToString();

            // 処理確定
            result = true;

            return result;
        }
        #endregion

        #region プライベート

        /// <summary>
        /// 温度の値をSQL文の記述に変換する
        /// </summary>
        /// <param name="tmValue">温度の値</param>
        /// <returns>SQL文の記述に変換した文字列</returns>
        protected virtual string ConvertTemperatureToSQL(float tmValue) {
            // NULL or 取得不可の場合
            if (tmValue == 0 || tmValue == -1) {
                // Zero and -1 mark a missing or unreadable value and are written unscaled, as "0"
                // and "-1".
                return tmValue.ToString("F0");
            } else {
                // Every other value is stored as integer tenths. 36.5 gives 365; 36.54 gives about
                // 365.4, which Convert.ToInt16 rounds to 365. A value whose tenths fall outside
                // the Int16 range makes Convert.ToInt16 throw OverflowException.
                return Convert.ToInt16(tmValue * 10).ToString();
            }
        }
        #endregion

        #region プロテクト/プライベートクラス
        /// <summary>
        /// Statement heads shared by the three list builders and the retention delete. INSERT_BASE
        /// names 31 columns, and ConvertInsertSQL must supply its values in exactly this order.
        /// </summary>
        protected static class SqlBaseConst {
            public const string INSERT_BASE = "INSERT INTO T_Temperature "
                + "( member_id, "
                + "company_cd, "
                + "sokutei_dateTime, "
                + "sokutei_placeName, "
                + "alc_sokutei_dateTime, "
                + "bld_sokutei_dateTime, "
                + "alc_bld_receive_date, "
                + "receive_date, "
                + "system_date, "
                + "sokutei_system_date, "
                + "taion, "
                + "buttai_ondo, "
                + "kion, "
                + "kisyu, "
                + "seizo_bango, "
                + "unit_sokutei_dateTime, "
                + "heinetsu_sokuteizi, "
                + "toriatsukai_type, "
                + "isUseGroup1, "
                + "isUseGroup2, "
                + "edit_datetime, "
                + "txt_1, "
                + "txt_2, "
                + "txt_3, "
                + "txt_4, "
                + "txt_5, "
                + "val_1, "
                + "val_2, "
                + "val_3, "
                + "val_4, "
                + "val_5) VALUES ";

            /// <summary>
            /// UPDATE_BASE ends with "SET " and DELETE_BASE ends with a space. The builders rely on
            /// this when they append the first SET item and the WHERE keyword without a leading
            /// space.
            /// </summary>
            public const string UPDATE_BASE = "UPDATE T_Temperature SET ";
            public const string DELETE_BASE = "DELETE FROM T_Temperature ";
        }
        #endregion
    }
}
