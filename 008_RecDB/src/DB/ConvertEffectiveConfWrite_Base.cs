/*
 * Builds INSERT and UPDATE statement text for T_EffectiveConf from lists of EffectiveConfObject
 * and appends each statement to a list the caller supplies. Both methods read the list as
 * broken/power pairs, in the order produced by DataTable2Object in ConvertEffectiveConfRead_Base.
 * The first entry of a pair fills system_date and the broken_* columns; the second fills the
 * power_* columns. Values are written as literals, with dates formatted by the inherited
 * ConvertDatetimeToSQL for _db_engine.
 */
#region 利用ライブラリ

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion

namespace RecDB.DB
{
    /// <summary>
    ///  有効測定・県比較結果情報書込み変換クラスの基底クラスです。
    /// </summary>
    /// <memo>
    /// </memo>
    public class ConvertEffectiveConfWrite_Base : ConvertSQL
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertEffectiveConfWrite_Base()
        {
        }

        #endregion

        #region Variables

        /// <summary>
        /// 更新用ＳＱＬ
        /// </summary>
        /// <memo></memo>
        protected const string SQL_UPDATE = "UPDATE T_EffectiveConf SET ";

        /// <summary>
        /// 削除用ＳＱＬ
        /// </summary>
        /// <memo></memo>
        protected const string SQL_DELETE = "DELETE FROM T_EffectiveConf ";

        /// <summary>
        /// カラム名を除いた「INSERT INTO 文」
        /// </summary>
        /// <memo></memo>
        protected string SQL_INSERT = "INSERT INTO T_EffectiveConf "
                                    + "(  system_date, broken_result, broken_editdatetime, power_result, power_editdatetime) "
                                    + "VALUES ";

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        /// <memo></memo>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        #endregion

        #region method

        #region InsertSQLConvert

        /// <summary>
        /// INSERT文作成処理を行います。
        /// </summary>
        /// <param name="effconfList">格納リスト </param>
        /// <param name="listSQL">作成したSQL格納リスト </param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual bool ConvertInsertSQL(List<RecCore.Object.EffectiveConfObject> effconfList
                                            , ref List<string> listSQL)
        {
            SLC.Debug(72812011);
            bool ret = false;

            #region 初期化(OutputArgumentsをEmptyで初期化)

            #endregion

            // The loop steps by two, so each pass turns one pair into one row. For example, four
            // entries give two INSERT statements built from indexes 0/1 and 2/3. An empty list
            // adds nothing and still returns true.
            for (int i = 0; i < effconfList.Count; i += 2)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(SQL_INSERT);
                builder.Append(@"( ");
                // system_date is read only from the first entry of the pair; the second entry's
                // system_date is not used.
                builder.Append(@"  " + ConvertDatetimeToSQL(effconfList[i].system_date, this._db_engine));
                builder.Append(@", " + effconfList[i].confResult.ToString());
                builder.Append(@", " + ConvertDatetimeToSQL(effconfList[i].edit_datetime, this._db_engine));
                builder.Append(@", " + effconfList[i + 1].confResult.ToString());
                builder.Append(@", " + ConvertDatetimeToSQL(effconfList[i + 1].edit_datetime, this._db_engine));
                builder.Append(@" );");

                // Statements are appended, so listSQL must already be a list, and its earlier
                // contents are kept.
                listSQL.Add(builder.ToString());
            }

            ret = true;
            SLC.Debug(72812021);
            return ret;
        }

        #endregion

        #region UpdateSQLConvert

        /// <summary>
        /// UPDATE文作成処理を行います。
        /// </summary>
        /// <param name="effconfList">格納リスト </param>
        /// <param name="listSQL">作成したSQL格納リスト </param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual bool ConvertUpdateSQL(List<RecCore.Object.EffectiveConfObject> effconfList
                                            , ref List<string> listSQL)
        {
            SLC.Debug(72814041);
            bool ret = false;
            StringBuilder builder = null;

            #region 初期化(OutputArgumentsをEmptyで初期化)

            // With fewer than two entries there is no second half of the row, so a warning is
            // logged and false is returned with listSQL unchanged.
            if (effconfList.Count < 2)
            {
                SLC.Warn(72814063);
                SLC.Debug(72814051);
                return ret;
            }
            builder = new StringBuilder();

            #endregion

            builder.Append(SQL_UPDATE);
            // Only indexes 0 and 1 are read, so one call updates one day's row and any further
            // entries are ignored.
            builder.Append(@"  broken_result = " + effconfList[0].confResult.ToString());
            builder.Append(@", broken_editdatetime = " + ConvertDatetimeToSQL(effconfList[0].edit_datetime, this._db_engine));
            builder.Append(@", power_result = " + effconfList[1].confResult.ToString());
            builder.Append(@", power_editdatetime = " + ConvertDatetimeToSQL(effconfList[1].edit_datetime, this._db_engine));
            // The row is located by the first entry's system_date; if no row has that date, the
            // UPDATE changes nothing.
            builder.Append(" WHERE system_date = " + ConvertDatetimeToSQL(effconfList[0].system_date, this._db_engine) + " ");
            builder.Append(" ;");

            listSQL.Add(builder.ToString());

            ret = true;
            SLC.Debug(72814051);
            return ret;
        }

        #endregion

        #endregion

    }
}
