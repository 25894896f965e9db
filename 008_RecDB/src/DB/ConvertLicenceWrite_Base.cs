/*
 * Builds SQL statement text for the licence table M_Licence and its work table, one complete
 * statement string per record, and appends each to a list the caller supplies; none of the methods
 * runs the statements. The insert, update and delete builders each walk a list of licence objects
 * and format every value through the ConvertStringToSQL, ConvertDatetimeToSQL and
 * ConvertBooleanToSQL helpers inherited from ConvertSQL, passing the inherited _db_engine to the
 * date and boolean ones. Update and delete share MakeWhere, which limits each statement to the row
 * whose member_id and company_cd match the object. Each list-based builder returns false only when
 * its input list is empty, and then adds nothing. The protected _txt_1 to _val_5 fields feed fixed
 * values into every inserted row, and the virtual methods let subclasses replace any builder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RecCore.Object;
using TDUtil.Object;

namespace RecDB.DB
{
    /// <summary>
    /// 免許証書き込み用コンバート_ゲートウェイのPCI多機能受付で使用する
    /// </summary>
    public class ConvertLicenceWrite_Base : ConvertSQL
    {
        /// <summary>SQL文：挿入時ヘッダ</summary>
        protected const string SQL_INSERT = "INSERT INTO {0} (" +
                                                "   member_id" +                        //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", company_cd" +                        //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_pin1" +                          //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_pin2" +                          //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_birthday" +                      //ブランク = NULL
                                                ", lic_getDate" +                       //ブランク = NULL
                                                ", lic_limDate" +                       //ブランク = NULL
                                                ", lic_no" +                            //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_conditions1" +                   //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_conditions2" +                   //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_conditions3" +                   //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_conditions4" +                   //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_address" +
                                                ", isLicData_notEdit" +
                                                ", isLicAbnormal" +
                                                ", isLicKubun_dai" +
                                                ", isLicKubun_tyu" +
                                                ", isLicKubun_zyuntyu" +
                                                ", isLicKubun_futsu" +
                                                ", isLicKubun_daitoku" +
                                                ", isLicKubun_syotoku" +
                                                ", isLicKubun_dainirin" +
                                                ", isLicKubun_futsunirin" +
                                                ", isLicKubun_gentsuki" +
                                                ", isLicKubun_kenin" +
                                                ", isLicKubun_dai2syu" +
                                                ", isLicKubun_tyu2syu" +
                                                ", isLicKubun_futsu2syu" +
                                                ", isLicKubun_daitoku2syu" +
                                                ", isLicKubun_kenin2syu" +
                                                ", isLicKubun_hoka" +
                                                ", isLicKubun_yobi1" +
                                                ", isLicKubun_yobi2" +
                                                ", isLicKubun_yobi3" +
                                                ", getDateLicKubun_dai" +               //ブランク = NULL
                                                ", getDateLicKubun_tyu" +               //ブランク = NULL
                                                ", getDateLicKubun_zyuntyu" +           //ブランク = NULL
                                                ", getDateLicKubun_futsu" +             //ブランク = NULL
                                                ", getDateLicKubun_daitoku" +           //ブランク = NULL
                                                ", getDateLicKubun_syotoku" +           //ブランク = NULL
                                                ", getDateLicKubun_dainirin" +          //ブランク = NULL
                                                ", getDateLicKubun_futsunirin" +        //ブランク = NULL
                                                ", getDateLicKubun_gentsuki" +          //ブランク = NULL
                                                ", getDateLicKubun_kenin" +             //ブランク = NULL
                                                ", getDateLicKubun_dai2syu" +           //ブランク = NULL
                                                ", getDateLicKubun_tyu2syu" +           //ブランク = NULL
                                                ", getDateLicKubun_futsu2syu" +         //ブランク = NULL
                                                ", getDateLicKubun_daitoku2syu" +       //ブランク = NULL
                                                ", getDateLicKubun_kenin2syu" +         //ブランク = NULL
                                                ", getDateLicKubun_hoka" +              //ブランク = NULL
                                                ", getDateLicKubun_yobi1" +             //ブランク = NULL
                                                ", getDateLicKubun_yobi2" +             //ブランク = NULL
                                                ", getDateLicKubun_yobi3" +             //ブランク = NULL
                                                ", lic_picFileName" +                   //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", lic_honseki" +
                                                ", isLicChange_name" +
                                                ", isLicChange_address" +
                                                ", isLicChange_conditions" +
                                                ", isLicChange_conditionsCancel" +
                                                ", isLicChange_biko" +
                                                ", isLicChange_yobi" +
                                                ", isLicChange_honseki" +
                                                ", user_registDateTime" +               //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", user_editDateTime" +                 //ブランク対応 ｽﾄﾘﾝｸﾞ
                                                ", edit_datetime" +
                                                ", isMenber_life" +
                                                ", startWay_cd" +
                                                ", txt_1" +
                                                ", txt_2" +
                                                ", txt_3" +
                                                ", txt_4" +
                                                ", txt_5" +
                                                ", val_1" +
                                                ", val_2" +
                                                ", val_3" +
                                                ", val_4" +
                                                ", val_5" +
                                                ", lic_warekiLimDate" +
                                                ", guid" +
                                            " ) VALUES ";

        /// <summary>SQL文：更新時ヘッダ</summary>
        protected const string SQL_UPDATE = "UPDATE M_Licence SET ";
        /// <summary>SQL文：削除時ヘッダ(同一データ削除)</summary>
        protected const string SQL_DELETE = "DELETE FROM M_Licence ";
        /// <summary>SQL文：削除時ヘッダ(ワークテーブルの全削除)</summary>
        protected const string SQL_DELETE_WORKTABLE = "DELETE FROM M_LicenceWork ;";

        /// <summary>ワークテーブルのテーブル名</summary>
        protected string _workTableName = "M_LicenceWork";
        /// <summary>テーブルのテーブル名</summary>
        protected string _tableName = "M_Licence";

        /// <summary>テキスト1(初期値？：変更なし)</summary>
        protected string _txt_1 = "";
        /// <summary>テキスト2(初期値？：変更なし)</summary>
        protected string _txt_2 = "";
        /// <summary>テキスト3(初期値？：変更なし)</summary>
        protected string _txt_3 = "";
        /// <summary>テキスト4(初期値？：変更なし)</summary>
        protected string _txt_4 = "";
        /// <summary>テキスト5(初期値？：変更なし)</summary>
        protected string _txt_5 = "";

        /// <summary>値1(初期値？)</summary>
        protected string _val_1 = "0";
        /// <summary>値2(初期値？)</summary>
        protected string _val_2 = "0";
        /// <summary>値3(初期値？)</summary>
        protected string _val_3 = "0";
        /// <summary>値4(初期値？)</summary>
        protected string _val_4 = "0";
        /// <summary>値5(初期値？)</summary>
        protected string _val_5 = "0";

        /// <summary>システムログ</summary>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        #region コンストラクタ・デストラクタ
        /// <summary> コンストラクタ </summary>
        public ConvertLicenceWrite_Base()
        {

        }
        #endregion
        #region 挿入時(新規追加)
        /// <summary>
        /// 挿入SQLフォーマット作成
        /// </summary>
        /// <param name="licObj">会員情報オブジェクト</param>
        /// <param name="listSQL">SQL格納リスト(返答用)</param>
        /// <param name="isWorkTable">ワークテーブルは使用する？(初期値：false[使用しない])</param>
        /// <returns>true:正常に変換した false:異常</returns>
        public virtual bool ConvertInsertSQL(List<LicenceObject> licObj, ref List<string> listSQL, bool isWorkTable = false)
        {
            // Entry debug log. Every exit path below writes the matching exit id, so entry and
            // exit can be paired in the log.
            SLC.Debug(72322011);                                                    //デバッグログ出力

            // 戻り値の初期化
            bool rtnResult = false;

            // Declared once but replaced with a fresh builder at the top of each loop pass, so
            // every record gets its own statement and no text carries over from the previous
            // record.
            StringBuilder sb = null;

            #region 入力チェック
            // The list must not be null, because Count is read directly. An empty list counts as a
            // failure: the method writes a warning, returns false and adds nothing to listSQL.
            if (licObj.Count == 0)                             //データ未入力の時
            {
                // The warning is logged only for the empty-input case. It is the one way this
                // method can report false.
                SLC.Warn(72322033);                                                 //ワーニングログ出力
                // The same exit debug id is used on the success path, so the log closes the call
                // whichever way it ends.
                SLC.Debug(72322021);                                                //デバッグログ出力
                // Returns early with rtnResult still false, leaving the caller's listSQL exactly
                // as it was passed in.
                return rtnResult;
            }
            #endregion
            #region exec_INSERT_SQLデータ作成

            // One INSERT string per element, added in list order. For example, three
            // LicenceObjects add three strings to whatever listSQL already holds, because the list
            // is only appended to and is not cleared.
            for (int i = 0; i < licObj.Count; i++)            //登録データ数分繰返し
            {
                #region SQLデータ作成
                //変数初期化
                sb = new StringBuilder();

                //ヘッダ文作成
                if (isWorkTable == false)
                {
                    // string.Format puts _tableName in place of the single {0} in SQL_INSERT. The
                    // column list after it is fixed, so every value appended below must keep the
                    // same position as its column in SQL_INSERT. Adding a column means adding its
                    // value at the matching place.
                    sb.Append(string.Format(SQL_INSERT, _tableName));
                }
                else
                {
                    // With isWorkTable true, the same column list targets _workTableName instead.
                    // For example, the statement starts "INSERT INTO M_LicenceWork (   member_id,
                    // company_cd, ..." and all values are built exactly as for the main table.
                    sb.Append(string.Format(SQL_INSERT, _workTableName));
                }

                //明細文作成
                sb.Append("( ");
                //登録番号：必須入力
                sb.Append("  '" + ConvertStringToSQL(licObj[i].member_id_spAdd) + "'");                                  //登録番号
                //会社コード:必須入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].company_cd_spAdd) + "'");                                  //会社コード

                //PIN番号1(数値 4桁)：任意入力
                sb.Append(", '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_pin1)) + "'");
                //PIN番号2(文字列 14桁)：必須入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_pin2) + "'");
                //免許証の生年月日：任意入力
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].lic_birthday, _db_engine));
                //免許証の取得年月日：任意入力
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].lic_getDate, _db_engine));
                //免許証の有効期限：任意入力
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].lic_limDate, _db_engine));
                //免許証の番号：任意入力
                sb.Append(", '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_no)) + "'");
                //免許証の条件等(1～4)：任意入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_conditions1) + "'");
                // Conditions 2 to 4 are quoted the same way as condition 1. Their order here must
                // stay lic_conditions2, 3, 4 to line up with the column list.
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_conditions2) + "'");
                // Third condition value, placed in the lic_conditions3 position of the VALUES
                // tuple.
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_conditions3) + "'");
                // Fourth and last condition value. lic_address follows, matching the column after
                // lic_conditions4.
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_conditions4) + "'");
                //免許証の住所：任意入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_address) + "'");

                ////免許証データが修正可能かどうか
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicData_notEdit, _db_engine));
                //免許証情報状態(＝異常状態か)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicAbnormal, _db_engine));

                //免許区分：大型
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_dai, _db_engine));
                //免許区分：中型
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_tyu, _db_engine));
                //免許区分：準中型
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_zyuntyu, _db_engine));
                //免許区分：普通
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsu, _db_engine));
                //免許区分：大特
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_daitoku, _db_engine));
                //免許区分：小特
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_syotoku, _db_engine));
                //免許区分：大二輪
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_dainirin, _db_engine));
                //免許区分：普二輪
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsunirin, _db_engine));
                //免許区分：原付
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_gentsuki, _db_engine));
                //免許区分：牽引
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_kenin, _db_engine));
                //免許区分：仮免許大型
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_dai2syu, _db_engine));
                //免許区分：仮免許中型
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_tyu2syu, _db_engine));
                //免許区分：仮免許普通
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsu2syu, _db_engine));
                //免許区分：仮免許大特
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_daitoku2syu, _db_engine));
                //免許区分：仮免許牽引
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_kenin2syu, _db_engine));
                //免許区分：その他
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_hoka, _db_engine));
                //免許区分：予備1(初期データ：0でOK)
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi1, _db_engine));
                //免許区分：予備2(初期データ：0でOK)
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi2, _db_engine));
                //免許区分：予備3(初期データ：0でOK)
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi3, _db_engine));

                //免許区分ごとの免許取得日付：大型
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dai, _db_engine));
                //免許区分ごとの免許取得日付：中型
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_tyu, _db_engine));
                //免許区分ごとの免許取得日付：準中型
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_zyuntyu, _db_engine));
                //免許区分ごとの免許取得日付：普通
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsu, _db_engine));
                //免許区分ごとの免許取得日付：大特
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_daitoku, _db_engine));
                //免許区分ごとの免許取得日付：小特
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_syotoku, _db_engine));
                //免許区分ごとの免許取得日付：大二輪
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dainirin, _db_engine));
                //免許区分ごとの免許取得日付：普二輪
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsunirin, _db_engine));
                //免許区分ごとの免許取得日付：原付
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_gentsuki, _db_engine));
                //免許区分ごとの免許取得日付：牽引
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_kenin, _db_engine));
                //免許区分ごとの免許取得日付：仮免許大型
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dai2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許中型
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_tyu2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許普通
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsu2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許大特
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_daitoku2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許牽引
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_kenin2syu, _db_engine));
                //免許区分ごとの免許取得日付：その他
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_hoka, _db_engine));
                //免許区分ごとの免許取得日付：予備1(初期データ：1900/1/1)
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi1, _db_engine));
                //免許区分ごとの免許取得日付：予備2(初期データ：1900/1/1)
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi2, _db_engine));
                //免許区分ごとの免許取得日付：予備3(初期データ：1900/1/1)
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi3, _db_engine));

                //免許証画像WindosVistaのみ?免許証画像格納ﾌｫﾙﾀﾞを除いたﾌｧｲﾙ名?(値なし\\ゲートウェイ\data\licence\*)：任意入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_picFileName) + "'");
                //免許証本籍？：任意入力
                sb.Append(", '" + ConvertStringToSQL(licObj[i].lic_honseki) + "'");

                //免許証情報フラグ(姓名：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_name, _db_engine));
                //免許証情報フラグ(住所：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_address, _db_engine));
                //免許証情報フラグ(条件等：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_conditions, _db_engine));
                //免許証情報フラグ(条件等：変更でなく抹消か)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_conditionsCancel, _db_engine));
                //免許証情報フラグ(備考欄：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_biko, _db_engine));
                //免許証情報フラグ(予備：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_yobi, _db_engine));
                //免許証情報フラグ(本籍：変更があるか)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isLicChange_honseki, _db_engine));

                //ユーザー登録日時
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].user_registDateTime, _db_engine));
                //ユーザー変更日時
                sb.Append(", " + ConvertDatetimeToSQL(licObj[i].user_editDateTime, _db_engine));
                //免許証情報変更日時
                sb.Append(", " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));        //取込日時

                //会員区分(logi：1 其の他：0)：任意入力
                sb.Append(", " + ConvertBooleanToSQL(licObj[i].isMenber_life, _db_engine));
                //免許の開始区分(1：更新、2：失効再取得)
                sb.Append(", " + Convert.ToString(licObj[i].startWay_cd));

                //文字型データ1：免許区分名など
                sb.Append(", '" + _txt_1 + "'");
                //文字型データ2：
                sb.Append(", '" + _txt_2 + "'");
                //文字型データ3：
                sb.Append(", '" + _txt_3 + "'");
                //文字型データ4：
                sb.Append(", '" + _txt_4 + "'");
                //文字型データ5：
                sb.Append(", '" + _txt_5 + "'");
                //数値データ1：
                sb.Append(", " + _val_1 + "");
                //数値データ2：
                sb.Append(", " + _val_2 + "");
                //数値データ3：
                sb.Append(", " + _val_3 + "");
                //数値データ4：
                sb.Append(", " + _val_4 + "");
                //数値データ5：
                sb.Append(", " + _val_5 + "");

                //免許証期限_日付WindowデバイスのみyyyyMMdd書式で 和暦の有効期限を入れている 2015/07/13
                sb.Append(", '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_warekiLimDate)) + "'");

                //GUID
                sb.Append(", '" + ConvertStringToSQL(licObj[i].guid) + "'");

                // Closes the VALUES tuple and ends the text with a semicolon, so each list entry
                // is a self-contained statement that can be run on its own.
                sb.Append(" );");
                #endregion

                //リスト格納
                listSQL.Add(sb.ToString());

            }                                                       //データ数分ループ終了
            #endregion

            // Reached only after every element has produced a statement. Apart from an exception,
            // an empty input is the only way to get false.
            rtnResult = true;

            // Exit debug log for the success path, the same id written by the empty-input exit.
            SLC.Debug(72322021);                                                    //デバッグログ出力
            // True means listSQL grew by exactly licObj.Count entries.
            return rtnResult;
        }
        #endregion
        #region 更新時(同一データ有り)
        /// <summary>
        /// 更新SQLフォーマット作成
        /// </summary>
        /// <param name="licObj">会員情報オブジェクト</param>
        /// <param name="listSQL">exec_UPDATE文を入れるリスト(返答用)</param>
        /// <returns>true:正常に変換した false:異常</returns>
        public virtual bool ConvertUpdateSQL(List<LicenceObject> licObj, ref List<string> listSQL)
        {
            // Entry debug log for the full-row update builder. Its exit id is written on both the
            // empty and the success paths.
            SLC.Debug(72324011);                                                    //デバッグログ出力

            // 戻り値の初期化
            bool rtnResult = false;

            //変数宣言
            StringBuilder sb = null;

            #region 入力チェック
            // Same precondition as the insert builder. A null list throws on Count, and an empty
            // list logs a warning and returns false without touching listSQL.
            if (licObj.Count == 0)                             //データ未入力の時
            {
                // Warning written only when there is nothing to update.
                SLC.Warn(72324033);                                                 //ワーニングログ出力
                // Exit debug log for the early-return path.
                SLC.Debug(72324021);                                                //デバッグログ出力
                // Returns false with no statements added.
                return rtnResult;
            }
            #endregion
            #region exec_UPDATE_SQLデータ作成

            // Builds one UPDATE per element in list order. Each one is bound to a single row by
            // the WHERE clause appended at the end of the pass.
            for (int i = 0; i < licObj.Count; i++)                         //データ数分繰返し
            {
                #region SQLデータ作成
                //変数初期化
                sb = new StringBuilder();

                //ヘッダ文作成
                sb.Append(SQL_UPDATE);

                //明細文作成
                //KEY以外の項目を更新
                sb.Append("  edit_datetime = " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));
                // edit_datetime has just been set from DateTime.Now, read separately for each
                // statement. lic_pin1 goes through Convert.ToString before quoting, so a value
                // such as 1234 is written as '1234' in the SET list.
                sb.Append(", lic_pin1 = '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_pin1)) + "'");
                // lic_pin2 is already text and is only passed through ConvertStringToSQL before
                // being wrapped in single quotes.
                sb.Append(", lic_pin2 = '" + ConvertStringToSQL(licObj[i].lic_pin2) + "'");
                // Date columns are written without surrounding quotes here. Whatever
                // ConvertDatetimeToSQL returns for _db_engine is placed directly after the equals
                // sign.
                sb.Append(", lic_birthday = " + ConvertDatetimeToSQL(licObj[i].lic_birthday, _db_engine));
                // Same date handling as lic_birthday, applied to the acquisition date.
                sb.Append(", lic_getDate = " + ConvertDatetimeToSQL(licObj[i].lic_getDate, _db_engine));
                // Expiry date, built the same way as the other date columns.
                sb.Append(", lic_limDate = " + ConvertDatetimeToSQL(licObj[i].lic_limDate, _db_engine));
                // lic_no is turned into text with Convert.ToString and then quoted, the same
                // treatment it gets in the insert builder.
                sb.Append(", lic_no = '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_no)) + "'");
                // Condition text columns are quoted strings. Each SET item carries its own column
                // name, so the order here does not have to match the insert.
                sb.Append(", lic_conditions1 = '" + ConvertStringToSQL(licObj[i].lic_conditions1) + "'");
                // Second condition, same quoting as the first.
                sb.Append(", lic_conditions2 = '" + ConvertStringToSQL(licObj[i].lic_conditions2) + "'");
                // Third condition, same quoting.
                sb.Append(", lic_conditions3 = '" + ConvertStringToSQL(licObj[i].lic_conditions3) + "'");
                // Fourth condition, same quoting.
                sb.Append(", lic_conditions4 = '" + ConvertStringToSQL(licObj[i].lic_conditions4) + "'");
                // Last plain text column before the boolean flags, which use ConvertBooleanToSQL
                // without quotes.
                sb.Append(", lic_address = '" + ConvertStringToSQL(licObj[i].lic_address) + "'");

                //免許証データが修正可能かどうか
                sb.Append(", isLicData_notEdit = " + ConvertBooleanToSQL(licObj[i].isLicData_notEdit, _db_engine));
                //免許証情報状態(＝異常状態か)：任意入力
                sb.Append(", isLicAbnormal = " + ConvertBooleanToSQL(licObj[i].isLicAbnormal, _db_engine));

                //免許区分：大型
                sb.Append(", isLicKubun_dai = " + ConvertBooleanToSQL(licObj[i].isLicKubun_dai, _db_engine));
                //免許区分：中型
                sb.Append(", isLicKubun_tyu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_tyu, _db_engine));
                //免許区分：準中型
                sb.Append(", isLicKubun_zyuntyu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_zyuntyu, _db_engine));
                //免許区分：普通
                sb.Append(", isLicKubun_futsu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsu, _db_engine));
                //免許区分：大特
                sb.Append(", isLicKubun_daitoku = " + ConvertBooleanToSQL(licObj[i].isLicKubun_daitoku, _db_engine));
                //免許区分：小特
                sb.Append(", isLicKubun_syotoku = " + ConvertBooleanToSQL(licObj[i].isLicKubun_syotoku, _db_engine));
                //免許区分：大二輪
                sb.Append(", isLicKubun_dainirin = " + ConvertBooleanToSQL(licObj[i].isLicKubun_dainirin, _db_engine));
                //免許区分：普二輪
                sb.Append(", isLicKubun_futsunirin = " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsunirin, _db_engine));
                //免許区分：原付
                sb.Append(", isLicKubun_gentsuki = " + ConvertBooleanToSQL(licObj[i].isLicKubun_gentsuki, _db_engine));
                //免許区分：牽引
                sb.Append(", isLicKubun_kenin = " + ConvertBooleanToSQL(licObj[i].isLicKubun_kenin, _db_engine));
                //免許区分：仮免許大型
                sb.Append(", isLicKubun_dai2syu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_dai2syu, _db_engine));
                //免許区分：仮免許中型
                sb.Append(", isLicKubun_tyu2syu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_tyu2syu, _db_engine));
                //免許区分：仮免許普通
                sb.Append(", isLicKubun_futsu2syu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_futsu2syu, _db_engine));
                //免許区分：仮免許大特
                sb.Append(", isLicKubun_daitoku2syu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_daitoku2syu, _db_engine));
                //免許区分：仮免許牽引
                sb.Append(", isLicKubun_kenin2syu = " + ConvertBooleanToSQL(licObj[i].isLicKubun_kenin2syu, _db_engine));
                //免許区分：その他
                sb.Append(", isLicKubun_hoka = " + ConvertBooleanToSQL(licObj[i].isLicKubun_hoka, _db_engine));
                //免許区分：予備1
                sb.Append(", isLicKubun_yobi1 = " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi1, _db_engine));
                //免許区分：予備2
                sb.Append(", isLicKubun_yobi2 = " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi2, _db_engine));
                //免許区分：予備3
                sb.Append(", isLicKubun_yobi3 = " + ConvertBooleanToSQL(licObj[i].isLicKubun_yobi3, _db_engine));

                //免許区分ごとの免許取得日付：大型
                sb.Append(", getDateLicKubun_dai = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dai, _db_engine));
                //免許区分ごとの免許取得日付：中型
                sb.Append(", getDateLicKubun_tyu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_tyu, _db_engine));
                //免許区分ごとの免許取得日付：準中型
                sb.Append(", getDateLicKubun_zyuntyu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_zyuntyu, _db_engine));
                //免許区分ごとの免許取得日付：普通
                sb.Append(", getDateLicKubun_futsu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsu, _db_engine));
                //免許区分ごとの免許取得日付：大特
                sb.Append(", getDateLicKubun_daitoku = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_daitoku, _db_engine));
                //免許区分ごとの免許取得日付：小特
                sb.Append(", getDateLicKubun_syotoku = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_syotoku, _db_engine));
                //免許区分ごとの免許取得日付：大二輪
                sb.Append(", getDateLicKubun_dainirin = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dainirin, _db_engine));
                //免許区分ごとの免許取得日付：普二輪
                sb.Append(", getDateLicKubun_futsunirin = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsunirin, _db_engine));
                //免許区分ごとの免許取得日付：原付
                sb.Append(", getDateLicKubun_gentsuki = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_gentsuki, _db_engine));
                //免許区分ごとの免許取得日付：牽引
                sb.Append(", getDateLicKubun_kenin = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_kenin, _db_engine));
                //免許区分ごとの免許取得日付：仮免許大型
                sb.Append(", getDateLicKubun_dai2syu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_dai2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許中型
                sb.Append(", getDateLicKubun_tyu2syu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_tyu2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許普通
                sb.Append(", getDateLicKubun_futsu2syu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_futsu2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許大特
                sb.Append(", getDateLicKubun_daitoku2syu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_daitoku2syu, _db_engine));
                //免許区分ごとの免許取得日付：仮免許牽引
                sb.Append(", getDateLicKubun_kenin2syu = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_kenin2syu, _db_engine));
                //免許区分ごとの免許取得日付：その他
                sb.Append(", getDateLicKubun_hoka = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_hoka, _db_engine));
                //免許区分ごとの免許取得日付：予備1
                sb.Append(", getDateLicKubun_yobi1 = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi1, _db_engine));
                //免許区分ごとの免許取得日付：予備2
                sb.Append(", getDateLicKubun_yobi2 = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi2, _db_engine));
                //免許区分ごとの免許取得日付：予備3
                sb.Append(", getDateLicKubun_yobi3 = " + ConvertDatetimeToSQL(licObj[i].getDateLicKubun_yobi3, _db_engine));

                //免許証画像
                sb.Append(", lic_picFileName = '" + ConvertStringToSQL(licObj[i].lic_picFileName) + "'");
                //免許証本籍
                sb.Append(", lic_honseki = '" + ConvertStringToSQL(licObj[i].lic_honseki) + "'");

                //免許証情報フラグ(姓名：変更があるか)：任意入力
                sb.Append(", isLicChange_name = " + ConvertBooleanToSQL(licObj[i].isLicChange_name, _db_engine));
                //免許証情報フラグ(住所：変更があるか)：任意入力
                sb.Append(", isLicChange_address = " + ConvertBooleanToSQL(licObj[i].isLicChange_address, _db_engine));
                //免許証情報フラグ(条件等：変更があるか)：任意入力
                sb.Append(", isLicChange_conditions = " + ConvertBooleanToSQL(licObj[i].isLicChange_conditions, _db_engine));
                //免許証情報フラグ(条件等：変更でなく抹消か)：任意入力
                sb.Append(", isLicChange_conditionsCancel = " + ConvertBooleanToSQL(licObj[i].isLicChange_conditionsCancel, _db_engine));
                //免許証情報フラグ(備考欄：変更があるか)：任意入力
                sb.Append(", isLicChange_biko = " + ConvertBooleanToSQL(licObj[i].isLicChange_biko, _db_engine));
                //免許証情報フラグ(予備：変更があるか)：任意入力
                sb.Append(", isLicChange_yobi = " + ConvertBooleanToSQL(licObj[i].isLicChange_yobi, _db_engine));
                //免許証情報フラグ(本籍：変更があるか)：任意入力
                sb.Append(", isLicChange_honseki = " + ConvertBooleanToSQL(licObj[i].isLicChange_honseki, _db_engine));

                //ユーザー登録日時
                sb.Append(", user_registDateTime = " + ConvertDatetimeToSQL(licObj[i].user_registDateTime, _db_engine));
                //ユーザー変更日時
                sb.Append(", user_editDateTime = " + ConvertDatetimeToSQL(licObj[i].user_editDateTime, _db_engine));

                //会員区分(logi：1 その他：0)：任意入力
                sb.Append(", isMenber_life = " + ConvertBooleanToSQL(licObj[i].isMenber_life, _db_engine));
                //免許の開始区分(1：更新、2：失効再取得)
                sb.Append(", startWay_cd = " + Convert.ToString(licObj[i].startWay_cd));

                //免許証期限_日付Windowデバイスのみ和暦の有効期限を入れているで使う 2015/07/13
                sb.Append(", lic_warekiLimDate = '" + ConvertStringToSQL(Convert.ToString(licObj[i].lic_warekiLimDate)) + "'");

                // guid is part of the SET list, so an update can change it. Only member_id and
                // company_cd pick the row. The txt_1 to val_5 columns are not in this SET list, so
                // an update leaves them as the insert stored them.
                sb.Append(", guid = '" + ConvertStringToSQL(licObj[i].guid) + "'");

                // MakeWhere adds the key filter and the closing semicolon. Without it the UPDATE
                // would apply to every row in M_Licence. The object must be usable as a
                // LicencePKObject for its keys to be read.
                sb.Append(MakeWhere(licObj[i]));

                #endregion
                //リスト格納
                listSQL.Add(sb.ToString());

            }                                                   //データ数分ループ終了
            #endregion

            // Set only after every element has produced its statement.
            rtnResult = true;

            // Exit debug log for a successful full-row update build.
            SLC.Debug(72324021);                                                    //デバッグログ出力
            // True means one UPDATE was appended per input element.
            return rtnResult;
        }
        #endregion
        #region 更新時(ユーザー情報最終編集日付のみ)
        /// <summary>
        /// 更新SQLフォーマット作成(ユーザー情報最終編集日付のみ)
        /// </summary>
        /// <param name="licPkObj">会員情報主キーオブジェクト</param>
        /// <param name="user_editDateTime">ユーザー情報最終編集日時</param>
        /// <param name="listSQL">exec_UPDATE文を入れるリスト(返答用)</param>
        /// <returns>true:正常に変換した false:異常</returns>
        public virtual bool ConvertUserEditTimeUpdateSQL(List<LicencePKObject> licPkObj, DateTime user_editDateTime, ref List<string> listSQL)
        {
            // Entry debug log for the builder that only stamps the user edit time. It takes key
            // objects rather than full licence records.
            SLC.Debug(72324061);                                                    //デバッグログ出力

            // 戻り値の初期化
            bool rtnResult = false;

            //変数宣言
            StringBuilder sb = null;

            #region 入力チェック
            // The key list must not be null. An empty list logs a warning, adds nothing and
            // returns false.
            if (licPkObj.Count == 0)                             //データ未入力の時
            {
                // Warning written only when no keys are given.
                SLC.Warn(72324083);                                                 //ワーニングログ出力
                // Exit debug log for the early-return path.
                SLC.Debug(72324071);                                                //デバッグログ出力
                // Returns false with listSQL unchanged.
                return rtnResult;
            }
            #endregion

            #region exec_UPDATE_SQLデータ作成
            // One small UPDATE per key, in list order, each touching just two columns of the
            // matching row.
            for (int i = 0; i < licPkObj.Count; i++)                         //データ数分繰返し
            {
                #region SQLデータ作成

                //変数初期化
                sb = new StringBuilder();

                //ヘッダ文作成
                sb.Append(SQL_UPDATE);

                //明細文作成
                //KEY以外の項目を更新
                sb.Append("  edit_datetime = " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));
                // The same user_editDateTime argument is written for every key. For example, two
                // keys give two statements with an identical user_editDateTime, while each
                // edit_datetime comes from its own DateTime.Now read. All other columns are left
                // as they are.
                sb.Append(", user_editDateTime = " + ConvertDatetimeToSQL(user_editDateTime, _db_engine));

                // The key object itself supplies member_id_spAdd and company_cd_spAdd for the
                // WHERE clause, which limits the update to that one row.
                sb.Append(MakeWhere(licPkObj[i]));
                #endregion

                //リスト格納
                listSQL.Add(sb.ToString());

            }                                                   //データ数分ループ終了
            #endregion

            // Reached once every key has its statement.
            rtnResult = true;

            // Exit debug log for the success path.
            SLC.Debug(72324071);                                                    //デバッグログ出力
            // True means listSQL gained one entry per key.
            return rtnResult;
        }
        #endregion
        #region 削除
        /// <summary>
        /// 削除SQLフォーマット作成
        /// </summary>
        /// <param name="licObj">会員情報オブジェクト</param>
        /// <param name="listSQL">exec_DELETE文を入れるリスト(返答用)</param>
        /// <returns>true:正常に変換した false:異常</returns>
        public virtual bool ConvertDeleteSQL(List<LicenceObject> licObj, ref List<string> listSQL)
        {
            // Entry debug log for the per-record delete builder.
            SLC.Debug(72326011);                                                    //デバッグログ出力

            // 戻り値の初期化
            bool rtnResult = false;

            //変数宣言
            StringBuilder sb = null;

            #region 入力チェック
            // A null list throws on Count. An empty list logs a warning and returns false without
            // adding any statement.
            if (licObj.Count == 0)                             //データ未入力の時
            {
                // Warning written only when there is nothing to delete.
                SLC.Warn(72326033);                                                 //ワーニングログ出力
                // Exit debug log for the early-return path.
                SLC.Debug(72326021);                                                //デバッグログ出力
                // Returns false and leaves listSQL as it was.
                return rtnResult;
            }
            #endregion

            #region exec_DELETE_SQLデータ作成
            // One DELETE per element. Only the key columns of each object are used, so any other
            // field values make no difference to which row is removed.
            for (int i = 0; i < licObj.Count; i++)                         //データ数分繰返し
            {
                #region SQLデータ作成

                //変数初期化
                sb = new StringBuilder();

                //ヘッダ文作成
                sb.Append(SQL_DELETE);

                //明細文作成
                sb.Append(MakeWhere(licObj[i]));
                #endregion
                //リスト格納
                listSQL.Add(sb.ToString());

            }                                                   //データ数分ループ終了
            #endregion

            // Set once every element has produced a keyed DELETE.
            rtnResult = true;

            // Exit debug log for the success path.
            SLC.Debug(72326021);                                                    //デバッグログ出力
            // True means one DELETE was appended per element.
            return rtnResult;
        }
        #endregion
        #region ワーク Truncate(全件 DELETE)
        /// <summary>
        /// ワーク Truncate(全件 DELETE)
        /// </summary>
        /// <param name="listSQL">リスト格納するList変数</param>
        /// <returns>trueのみ</returns>
        public virtual bool ConvertDeleteWorkAllSQL(ref List<string> listSQL)
        {
            // Entry debug log for the work-table clear. This method has no input list, so it has
            // no empty-input check.
            SLC.Debug(72326011);                                                    //デバッグログ出力

            // 戻り値の初期化
            bool rtnResult = false;

            //変数宣言
            StringBuilder sb = null;

            #region SQL作成
            //変数初期化
            sb = new StringBuilder();

            //ヘッダ文作成
            sb.Append(SQL_DELETE_WORKTABLE);
            #endregion

            // Appends a single statement that removes every row of M_LicenceWork. The table name
            // is fixed inside SQL_DELETE_WORKTABLE rather than taken from _workTableName.
            listSQL.Add(sb.ToString());

            // Nothing in this method can make the result false, so it returns true whenever it
            // returns.
            rtnResult = true;

            // Exit debug log after the statement has been queued.
            SLC.Debug(72326021);                                                    //デバッグログ出力
            // Returns true with exactly one statement added to listSQL.
            return rtnResult;
        }
        #endregion
        #region WHERE句作成
        /// <summary>
        /// WHERE句作成(主キーだけ対象の内容)
        /// </summary>
        /// <typeparam name="Type">Object型だけを対象</typeparam>
        /// <param name="obj">会員情報主キーオブジェクトを継承する子クラス</param>
        /// <returns>WHERE句のみ</returns>
        private string MakeWhere<Type>(Type obj)
        {
            //変数宣言
            LicencePKObject pkObj = null;

            //オブジェクトを主キークラスに変換
            pkObj = obj as LicencePKObject;

            // Builds only the filter part. Callers append the result straight after their header
            // or SET text, which is why it begins with a space before WHERE.
            StringBuilder where = new StringBuilder();

            #region where作成
            where.Append(" WHERE ");
            //登録番号
            where.Append("       member_id = '" + ConvertStringToSQL(pkObj.member_id_spAdd) + "'");
            //会社コード
            where.Append("   AND company_cd = '" + ConvertStringToSQL(pkObj.company_cd_spAdd) + "'");

            //セミコロン必須
            where.Append(" ;");
            #endregion

            // Returns text such as " WHERE       member_id = '0001'   AND company_cd = '01' ;"
            // using the _spAdd forms of both keys, which are the same forms the insert builder
            // stores. The trailing semicolon ends the caller's statement.
            return where.ToString();
        }
        #endregion
    }
}
