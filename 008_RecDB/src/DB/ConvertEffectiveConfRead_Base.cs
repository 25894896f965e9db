/*
 * Builds SELECT statements against T_EffectiveConf and maps the returned rows into effective-check
 * objects. ConvertSelectSQL(DateTime, ...) makes either a count query or a column query for one
 * system_date. The matching DataTable2Object(..., List<EffectiveConfObject>) splits each row into
 * two objects, one for the broken_* columns and one for the power_* columns. For the inquiry
 * screen, ConvertSelectSQL(EffectiveConfSelectObject, ...) fills the joined template with a date
 * condition and two measuring-way codes. DataTable2Object(..., List<EffectiveConfDispObject>) then
 * turns each joined row into a display object with coded alcohol results. Each builder only
 * returns SQL text; the caller runs it and passes the resulting DataTable back in.
 */
#region 利用ライブラリ

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

#endregion

namespace RecDB.DB
{
    /// <summary>
    ///  有効測定・県比較結果情報読込み変換クラスの基底クラスです。
    /// </summary>
    /// <memo>
    /// </memo>
    public class ConvertEffectiveConfRead_Base : ConvertSQL
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertEffectiveConfRead_Base()
        {
        }

        #endregion

        #region Variables

        /// <summary>
        /// 件数取得用ＳＱＬ
        /// </summary>
        /// <memo></memo>
        protected const string SQL_COUNT = "SELECT COUNT(system_date) FROM T_EffectiveConf ";

        /// <summary>
        /// 有効測定・県比較結果情報のＳＥＬＥＣＴ用ＳＱＬ
        /// </summary>
        /// <memo></memo>
        protected const string SQL_SELECT
            = "SELECT"
            + "   system_date"
            + ", broken_result"
            + ", broken_editdatetime"
            + ", power_result"
            + ", power_editdatetime "
            + " FROM"
            + "  T_EffectiveConf ";

        /// <summary>
        /// 酒測・有効確認照会画面用SELECT文
        /// </summary>
        /// <memo></memo>
        protected const string SQL_SELECT_EFFECTIVECONF_ALC_JOIN =
              @"SELECT"
            + @"   TEFF.system_date"
            + @", TEFF.broken_result"
            + @", TEFF.broken_editdatetime"
            + @", TEFF.power_result"
            + @", TEFF.power_editdatetime"
            + @", TALC.nashi"
            + @", TALC.sokutei_result_nashi"
            + @", TALC.ari"
            + @", TALC.sokutei_result_ari "
            + @" FROM "
            + @"        T_EffectiveConf AS TEFF "
            + @"LEFT JOIN "
            + @"( "
                + @"SELECT"
                + @"   TALC.system_date"
                + @", Max(IIf(TALC.sokutei_moji = 'なし', 'なし')) AS nashi"
                + @", Max(IIf(TALC.sokutei_moji = 'なし', TALC.sokutei_result)) AS sokutei_result_nashi"
                + @", Max(IIf(TALC.sokutei_moji = 'あり', 'あり')) AS ari"
                + @", Max(IIf(TALC.sokutei_moji = 'あり', TALC.sokutei_result)) AS sokutei_result_ari "
                + @" FROM ( "
                    + @"SELECT"
                    + @"   TALC.member_id"
                    + @", TALC.system_date"
                    + @", TALC.Latest_sokutei_dateTime"
                    + @", TALC.sokutei_result"
                    + @", TALC.sokutei_moji"
                    + @", TALC.renban AS renban "
                    + @" FROM ( "
                        + @"SELECT"
                        + @"   TSUB.member_id"
                        + @", TSUB.system_date"
                        + @", TSUB.Latest_sokutei_dateTime"
                        + @", TALC.sokutei_result"
                        + @", 'あり' AS sokutei_moji"
                        + @", CInt('1') AS renban "
                        + @" FROM ( "
                            + @"SELECT"
                            + @"   member_id"
                            + @", system_date"
                            + @", MAX(sokutei_dateTime) AS Latest_sokutei_dateTime "
                            + @" FROM T_AlcMeasure "
                            + @" WHERE {0} "
                            + @"   AND sokutei_endWay = 1 " // 測定終了区分
                            + @"   AND sokutei_way = {1} " // 測定方式
                            + @"   AND member_id = '       0' " // 場所番号
                            + @" GROUP BY member_id, system_date"
                        + @") AS TSUB "
                        + @" INNER JOIN T_AlcMeasure AS TALC "
                        + @"  ON TSUB.member_id = TALC.member_id "
                        + @" AND TSUB.system_date = TALC.system_date "
                        + @" AND TSUB.Latest_sokutei_dateTime = TALC.sokutei_dateTime "
                        + @"UNION "
                        + @"SELECT"
                        + @"   TSUB.member_id"
                        + @", TSUB.system_date"
                        + @", TSUB.Latest_sokutei_dateTime"
                        + @", TALC.sokutei_result"
                        + @", 'なし' AS sokutei_moji"
                        + @", CInt('2') AS renban "
                        + @" FROM ( "
                            + @"SELECT"
                            + @"   member_id"
                            + @", system_date"
                            + @", MAX(sokutei_dateTime) AS Latest_sokutei_dateTime "
                            + @" FROM T_AlcMeasure "
                            + @" WHERE {0} "
                            + @"   AND sokutei_endWay = 1 " // 測定終了区分
                            + @"   AND sokutei_way = {2} " // 測定方式
                            + @"   AND member_id = '       0' " // 場所番号
                            + @" GROUP BY "
                            + @"  member_id"
                            + @", system_date "
                        + @") AS TSUB "
                        + @" INNER JOIN T_AlcMeasure AS TALC "
                        + @"  ON TSUB.member_id = TALC.member_id "
                        + @" AND TSUB.system_date = TALC.system_date "
                        + @" AND TSUB.Latest_sokutei_dateTime = TALC.sokutei_dateTime "
                    + @" ) AS TALC "
                + @" ) AS TALC "
                + @" GROUP BY "
                + @" TALC.system_date "
            + @" ) AS TALC "
            + @" ON TEFF.system_date = TALC.system_date "
            + @" WHERE {3} "
            + @" ORDER BY TEFF.system_date ;";

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        /// <memo></memo>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        #endregion

        #region method

        # region DataTable2Object

        /// <summary>
        /// テーブル格納オブジェクト群→テーブル格納オブジェクトの有効測定用変換処理を行います。
        /// </summary>
        /// <param name="dt">データテーブル </param>
        /// <param name="effectObj">有効測定情報 </param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual bool DataTable2Object(DataTable dt
                                            , ref List<RecCore.Object.EffectiveConfObject> effectObj)
        {
            // SLC writes numeric entry and exit markers to the log; these calls do not change the
            // result.
            SLC.Debug(72715011);
            bool ret = false;

            #region 初期化(OutputArgumentsをNewで初期化)

            // The output list is replaced rather than appended to, so whatever the caller passed
            // in is discarded. An empty table yields an empty list and still returns true.
            effectObj = new List<RecCore.Object.EffectiveConfObject>();

            #endregion

            // Each row yields exactly two objects in a fixed order, broken first and power second.
            // For example, three rows give six entries at indexes 0 to 5.
            // ConvertEffectiveConfWrite_Base.ConvertInsertSQL relies on this pairing when it steps
            // through such a list by two.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RecCore.Object.EffectiveConfObject EffecObj = new RecCore.Object.EffectiveConfObject();
                /* 1件目 乱視測定 */
                EffecObj.confKind = Convert.ToInt16(1);
                // Both objects of a pair share the row's system_date; only edit_datetime and
                // confResult differ between them. A DBNull in any of these columns makes Convert
                // throw, so bad data ends the method with an exception rather than a false return.
                EffecObj.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                EffecObj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["broken_editdatetime"]);
                EffecObj.confResult = Convert.ToInt16(dt.Rows[i]["broken_result"]);
                effectObj.Add(EffecObj);

                /* 2件目 パワー測定 */
                EffecObj = new RecCore.Object.EffectiveConfObject();
                // confKind 2 marks the power_* half of the same row; confKind 1 above marks the
                // broken_* half.
                EffecObj.confKind = Convert.ToInt16(2);
                EffecObj.system_date = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                EffecObj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["power_editdatetime"]);
                EffecObj.confResult = Convert.ToInt16(dt.Rows[i]["power_result"]);
                effectObj.Add(EffecObj);
            }

            // There is no false path here: every row has been converted by this point, and
            // conversion problems surface as exceptions from Convert.
            ret = true;
            SLC.Debug(72715021);
            return ret;
        }

        /// <summary>
        /// テーブル格納オブジェクト群→テーブル格納オブジェクトの有効測定用変換処理を行います。
        /// </summary>
        /// <param name="dt">データテーブル </param>
        /// <param name="effectDispList">有効測定情報 </param>
        /// <returns>成功の旨</returns>
        /// <memo>酒測照会用テーブル格納クラスの変換を行います</memo>
        public virtual bool DataTable2Object(DataTable dt
                                            , ref List<RecCore.Object.EffectiveConfDispObject> effectDispList)
        {
            SLC.Debug(72715011);
            bool ret = false;

            #region 初期化(OutputArgumentsをNewで初期化)

            // As in the other overload, the output list is replaced, so earlier contents are
            // dropped and an empty table gives an empty list.
            effectDispList = new List<RecCore.Object.EffectiveConfDispObject>();

            #endregion

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                RecCore.Object.EffectiveConfDispObject EffecObj = new RecCore.Object.EffectiveConfDispObject();

                // conf_datetime comes from system_date, and the broken and power results are
                // copied as numbers. The two alcohol columns coming from the LEFT JOIN are coded
                // below.
                EffecObj.conf_datetime = Convert.ToDateTime(dt.Rows[i]["system_date"]);
                EffecObj.broken_result = Convert.ToInt16(dt.Rows[i]["broken_result"]);
                EffecObj.power_result = Convert.ToInt16(dt.Rows[i]["power_result"]);

                //-----------------------------------------------------
                // なし の酒値結果
                //-----------------------------------------------------
                if (dt.Rows[i]["sokutei_result_nashi"] == System.DBNull.Value)
                {
                    // The LEFT JOIN leaves this column NULL when no without-alcohol reading
                    // matched the day, and that case is coded 0.
                    EffecObj.noAlc_result = (short)0;
                }
                else
                {
                    // The text is converted by the inherited ConvertSokuteiResult and compared
                    // with zero: exactly 0 gives 1, and any other value gives 2. For example, a
                    // converted 0 gives 1 and a converted 0.10 gives 2.
                    if (ConvertSokuteiResult(Convert.ToString(dt.Rows[i]["sokutei_result_nashi"])) == 0f)
                    {
                        EffecObj.noAlc_result = (short)1;
                    }
                    else
                    {
                        EffecObj.noAlc_result = (short)2;
                    }
                }

                //-----------------------------------------------------
                // あり の酒値結果
                //-----------------------------------------------------
                EffecObj.inclAlc_result = 0;
                // For the with-alcohol reading the test is reversed: NULL gives 0, a value above 0
                // gives 1, and zero or below gives 2. For example, a converted 0.15 gives 1 and a
                // converted 0 gives 2.
                if (dt.Rows[i]["sokutei_result_ari"] == System.DBNull.Value)
                {
                    EffecObj.inclAlc_result = 0;
                }
                else
                {
                    if (ConvertSokuteiResult(Convert.ToString(dt.Rows[i]["sokutei_result_ari"])) > 0f)
                    {
                        EffecObj.inclAlc_result = 1;
                    }
                    else
                    {
                        EffecObj.inclAlc_result = 2;
                    }
                }




                // One display object is added per joined row, kept in the query's ORDER BY
                // system_date order.
                effectDispList.Add(EffecObj);
            }

            ret = true;
            SLC.Debug(72715021);
            return ret;
        }


        #endregion

        #region SelectSQLConvert

        /// <summary>
        /// SELECT文作成処理を行います。
        /// </summary>
        /// <param name="selectDate">検索するシステム日付</param>
        /// <param name="isCount">件数取得フラグ</param>
        /// <param name="strSQL">作成したSQL格納変数 </param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual bool ConvertSelectSQL(DateTime selectDate
                                            , bool isCount
                                            , ref string strSQL)
        {
            SLC.Debug(72715031);
            bool ret = false;

            #region 初期化(OutputArgumentsをEmptyで初期化)

            #endregion

            StringBuilder builder = new StringBuilder();

            // isCount chooses between the COUNT(system_date) query and the five-column query. Both
            // constants end in a space, so the WHERE clause can be appended directly.
            if (isCount == true)
            {
                builder.Append(SQL_COUNT);
            }
            else
            {
                builder.Append(SQL_SELECT);
            }

            // The date literal comes from the inherited ConvertDatetimeToSQL with _db_engine
            // passed along. The result reads, for example, SELECT COUNT(system_date) FROM
            // T_EffectiveConf WHERE system_date = <literal> ;
            builder.Append(@"WHERE system_date = " + ConvertDatetimeToSQL(selectDate, this._db_engine));
            builder.Append(" ;");

            strSQL = builder.ToString();

            ret = true;
            SLC.Debug(72715041);
            return ret;
        }


        /// <summary>
        /// SELECT文作成処理を行います。
        /// </summary>
        /// <param name="Obj">抽出条件オブジェクト</param>
        /// <param name="isCount">件数取得フラグ</param>
        /// <param name="strSQL">作成したSQL格納変数 </param>
        /// <returns>成功の旨</returns>
        /// <memo>酒測・有効確認照会画面用SELECT文</memo>
        public virtual bool ConvertSelectSQL(RecDB.Object.EffectiveConfSelectObject Obj
                                            , bool isCount
                                            , ref string strSQL)
        {
            SLC.Debug(72715031);
            bool ret = false;
            bool isError = false;

            #region 初期化(OutputArgumentsをEmptyで初期化)
            #endregion

            //システム日付が未指定の場合
            if (Obj.system_date == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // 開始日・終了日のいずれかが未指定の場合はエラー
                if (Obj.system_date_from == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE ||
                    Obj.system_date_to == VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    // MIN_DATE marks a field as unset, and the query needs exactly one way of
                    // choosing days: a single system_date, or both ends of a from/to range. With
                    // no system_date, a range missing either end is an error.
                    isError = true;
                }
                // 検索対象期間が指定されている場合
                else if (Obj.system_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE &&
                    Obj.system_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    isError = false;
                }
                else
                {
                    isError = true;
                }
            }
            else
            {
                // システム日付と検索対象期間が共に指定されている場合はエラー
                if (Obj.system_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE ||
                    Obj.system_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    // A single date given together with any range end is rejected, for example
                    // system_date set and system_date_to also set.
                    isError = true;
                }
            }

            //エラーの場合は処理をストップ
            if (isError)
            {
                // On error a warning is logged and false is returned before strSQL is assigned, so
                // the caller's string stays as it was.
                SLC.Warn(72715063);
                SLC.Debug(72715041);
                return ret;
            }

            // Two copies of the date condition are built. strSystemDate uses bare column names for
            // the T_AlcMeasure subqueries ({0}). strSystemDateJoin prefixes TEFF. for the outer
            // WHERE ({3}), where a bare system_date would be ambiguous between TEFF and TALC.
            StringBuilder builder = new StringBuilder();
            StringBuilder strSystemDate = new StringBuilder();
            StringBuilder strSystemDateJoin = new StringBuilder(); // T_EffectiveConfに結合して日付を表示する

            // システム日付の指定
            if (Obj.system_date != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // Only one of this block and the range block below adds text, because the
                // validation above rejects giving both.
                strSystemDate.Append(" system_date = " + ConvertDatetimeToSQL(Obj.system_date, this._db_engine) + " ");
                strSystemDateJoin.Append(" TEFF.system_date = " + ConvertDatetimeToSQL(Obj.system_date, this._db_engine) + " ");
            }

            if (Obj.system_date_from != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE &&
                Obj.system_date_to != VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // The range is inclusive at both ends, and the trailing AND joins the two
                // comparisons into system_date >= from AND system_date <= to.
                strSystemDate.Append(" system_date >= " + ConvertDatetimeToSQL(Obj.system_date_from, this._db_engine) + " AND");
                strSystemDate.Append(" system_date <= " + ConvertDatetimeToSQL(Obj.system_date_to, this._db_engine) + " ");

                strSystemDateJoin.Append(" TEFF.system_date >= " + ConvertDatetimeToSQL(Obj.system_date_from, this._db_engine) + " AND");
                strSystemDateJoin.Append(" TEFF.system_date <= " + ConvertDatetimeToSQL(Obj.system_date_to, this._db_engine) + " ");
            }

            // string.Format fills the template: {0} limits the T_AlcMeasure subqueries, {1} is
            // TEST_WITH_ALCOHOL for the branch tagged あり, {2} is TEST_WITHOUT_ALCOHOL for the
            // branch tagged なし, and {3} limits T_EffectiveConf. Each branch keeps, per day, the
            // row with the latest sokutei_dateTime, and UNION stacks the two. Grouping by
            // system_date with Max(IIf(...)) pivots them into the nashi and ari columns. The LEFT
            // JOIN keeps days without readings, leaving those columns NULL.
            builder.Append
                (string.Format(SQL_SELECT_EFFECTIVECONF_ALC_JOIN,
                strSystemDate.ToString(),
                (RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITH_ALCOHOL).ToString(),
                (RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay.TEST_WITHOUT_ALCOHOL).ToString(),
                strSystemDateJoin.ToString()
                ));

            // strSQL is assigned only on this success path, after validation has passed.
            strSQL = builder.ToString();

            ret = true;
            SLC.Debug(72715041);
            return ret;
        }

        #endregion

        #endregion

    }
}
