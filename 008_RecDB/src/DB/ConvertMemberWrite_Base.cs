/*
 * Builds SQL text for writing member rows. Each public method takes a list of member or key
 * objects and appends one finished statement per element to the caller's listSQL. It returns false
 * and adds nothing when the input list is empty, and true otherwise. INSERT targets either
 * M_Member or M_MemberWork, while UPDATE and DELETE statements end with the clause from MakeWhere,
 * which matches a row on member_id, company_cd, isMenber_life and user_registDateTime. Values are
 * spliced into the text through the ConvertStringToSQL, ConvertDatetimeToSQL and
 * ConvertBooleanToSQL helpers inherited from ConvertSQL, with the inherited _db_engine choosing
 * engine-specific formats, and running the statements is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using VeltaRel.FileIO;
using RecCore.Global;

namespace RecDB.DB
{
    /// <summary>
    /// M_Memberテーブルに対する書き込み系SQL処理
    /// </summary>
    public class ConvertMemberWrite_Base : ConvertSQL
    {
        #region SQLパラメータ
        /// <summary>
        /// Column list for INSERT, where {0} receives the target table name. The VALUES tuple built
        /// in ConvertInsertSQL must supply exactly these 35 columns in this order, so adding or
        /// moving a column means changing both places together.
        /// </summary>
        protected const string SQL_INSERT = @"INSERT INTO {0} (  member_id, start_date, company_cd, office_cd, member_name, member_kana, member_picFileName, user_registDateTime, user_editDateTime, edit_datetime, isMenber_life, mailAddress_grpCd, zokusei_cd, car_no, member_subId, isCall_tenko, isBld_hissusya, isOp1_hissusya, isOp2_hissusya, isOp3_hissusya, txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5, group1_cd, group2_cd, measure_type, guid, icCardNumber ) VALUES ";
        protected const string SQL_UPDATE = @"UPDATE M_Member SET ";
        protected const string SQL_DELETE = @"DELETE FROM M_Member ";
        /// <summary>
        /// Removes every row of M_MemberWork; the table name is written into the text itself, so
        /// this statement does not follow _workTableName.
        /// </summary>
        protected const string SQL_DELETE_WORKTABLE = @"DELETE FROM M_MemberWork ;";

        /// <summary>メンバーデータ格納用ワークテーブル</summary>
        protected string _workTableName = "M_MemberWork";

        /// <summary>対象テーブル名</summary>
        protected string _tableName = "M_Member";

        /// <summary>
        /// Text for the reserved txt_1 to txt_5 columns on INSERT; each value is placed between
        /// single quotes, so the default empty string inserts ''.
        /// </summary>
        protected string _txt_1 = ""; 
        protected string _txt_2 = ""; 
        protected string _txt_3 = ""; 
        protected string _txt_4 = ""; 
        protected string _txt_5 = ""; 
        /// <summary>
        /// Numbers for the reserved val columns, written unquoted, so the default "0" inserts 0; on
        /// INSERT, val_1 is read from the member object and val_2 to val_5 from these fields.
        /// </summary>
        protected string _val_1 = "0";
        protected string _val_2 = "0"; 
        protected string _val_3 = "0"; 
        protected string _val_4 = "0"; 
        protected string _val_5 = "0"; 
        
        /// <summary>システムログ用クラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();
        #endregion

        #region 公開関数

        /// <summary>
        /// メンバー情報のInsert文生成メソッド
        /// </summary>
        /// <param name="memObj">メンバー情報格納オブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <param name="isWorkTable">M_MemberWork用SQLなら真</param>
        /// <returns></returns>
        public virtual bool ConvertInsertSQL(List<MemberObject> memObj, ref List<string> listSQL, bool isWorkTable = false)
        {
            SLC.Debug(72312011);
            bool ret = false;
            StringBuilder sb = null;
            // Read once before the loop, so every row produced by one call carries the same
            // edit_datetime.
            DateTime editDateTime = DateTime.Now;
            // An empty list yields no statements and a false return; a null list throws
            // NullReferenceException here on Count.
            if (memObj.Count == 0)
            {
                SLC.Warn(72312033);
                SLC.Debug(72312021);
                return ret;
            }

            for (int i = 0; i < memObj.Count; i++)
            {
                sb = new StringBuilder();
                // isWorkTable picks the target table: false writes into _tableName (M_Member) and
                // true into _workTableName (M_MemberWork), with the same column list for both.
                if (!isWorkTable)
                {
                    sb.Append(string.Format(SQL_INSERT, _tableName));
                }else{
                    sb.Append(string.Format(SQL_INSERT, _workTableName));
                }
                // String values are escaped through ConvertStringToSQL and wrapped in single
                // quotes. Dates and booleans come back from their converters already formatted for
                // _db_engine and are not quoted here, and integer fields go in as plain numbers
                // via Convert.ToString.
                sb.Append("( ");
                sb.Append("  '" + ConvertStringToSQL(memObj[i].member_id_spAdd) + "'");
                sb.Append(", " + ConvertDatetimeToSQL(memObj[i].start_date, _db_engine));
                sb.Append(", '" + ConvertStringToSQL(memObj[i].company_cd_spAdd) + "'");
                sb.Append(", '" + ConvertStringToSQL(memObj[i].office_cd_spAdd) + "'");
                sb.Append(", '" + ConvertStringToSQL(memObj[i].member_name) + "'");
                sb.Append(", '" + ConvertStringToSQL(memObj[i].member_kana) + "'");
                sb.Append(", '" + ConvertStringToSQL(memObj[i].member_picFileName) + "'");
                sb.Append(", " + ConvertDatetimeToSQL(memObj[i].user_registDateTime,_db_engine));   // 登録日時|変更なし
                sb.Append(", " + ConvertDatetimeToSQL(memObj[i].user_editDateTime, _db_engine));     // 更新日時ユーザー
                // Uses the shared editDateTime captured before the loop rather than reading the
                // clock for each row.
                sb.Append(", " + ConvertDatetimeToSQL( editDateTime, _db_engine));                   // 更新日時システム
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isMenber_life, _db_engine));     // メンバー種別
                sb.Append(", '" + ConvertStringToSQL(memObj[i].mailAddress_grpCd) + "'");
                sb.Append(", " + Convert.ToString(memObj[i].zokusei_cd));
                sb.Append(", " + Convert.ToString(memObj[i].car_no));
                sb.Append(", '" + ConvertStringToSQL(memObj[i].member_subId) + "'");
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isCall_tenko, _db_engine));     // 電話点呼含（内勤の時電話点呼を行うならTrue）
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isBld_hissusya, _db_engine));   // 必ずアルコールチェック
                // The isOp1_hissusya column, the 18th in SQL_INSERT, receives the object's
                // isTaion_alcBld_hissusya value; ConvertUpdateSQL maps the same pair.
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isTaion_alcBld_hissusya, _db_engine));
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isOp2_hissusya, _db_engine));
                sb.Append(", " + ConvertBooleanToSQL(memObj[i].isOp3_hissusya, _db_engine));
                // The reserved text columns come from the class fields, not from the member
                // object, so every row of a batch gets the same values.
                sb.Append(", '" + _txt_1 + "'");  // テキスト予備
                sb.Append(", '" + _txt_2 + "'");  // テキスト予備
                sb.Append(", '" + _txt_3 + "'");  // テキスト予備
                sb.Append(", '" + _txt_4 + "'");  // テキスト予備
                sb.Append(", '" + _txt_5 + "'");  // テキスト予備
                // val_1 is the only reserved numeric column read from the member object; val_2 to
                // val_5 come from the class fields.
                sb.Append(", " + Convert.ToString(memObj[i].val1));
                sb.Append(", " + _val_2);  // 数値予備
                sb.Append(", " + _val_3);  // 数値予備
                sb.Append(", " + _val_4);  // 数値予備
                sb.Append(", " + _val_5);  // 数値予備
                // The group codes pass through Convert.ToString before escaping and are then
                // quoted like the other text columns.
                sb.Append(", '" + ConvertStringToSQL(Convert.ToString(memObj[i].group1_cd_spAdd)) + "'");
                sb.Append(", '" + ConvertStringToSQL(Convert.ToString(memObj[i].group2_cd_spAdd)) + "'");
                sb.Append(", " + Convert.ToString(memObj[i].measure_type));
                sb.Append(", '" + ConvertStringToSQL(memObj[i].guid) + "'");
                sb.Append(", '" + ConvertStringToSQL(memObj[i].icCardNumber) + "'");
                // Each statement ends with its own semicolon and is added as a separate list
                // entry, giving one entry per member.
                sb.Append(" );");

                listSQL.Add(sb.ToString());
            }

            // Reached only after every member has produced a statement; true means statements were
            // added, not that anything was written to the database.
            ret = true;
            SLC.Debug(72312021);
            return ret;
        }


        /// <summary>
        /// メンバー情報のUpdate文生成メソッド
        /// </summary>
        /// <param name="memObj">メンバー情報格納オブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertUpdateSQL(List<MemberObject> memObj, ref List<string> listSQL)
        {
            SLC.Debug(72314011);
            bool ret = false;
            StringBuilder sb = null;
            DateTime editDateTime = DateTime.Now;
            // As with INSERT, an empty list adds nothing and returns false.
            if (memObj.Count == 0)
            {
                SLC.Warn(72314033);
                SLC.Debug(72314021);
                return ret;
            }
            for (int i = 0; i < memObj.Count; i++)
            {
                sb = new StringBuilder();
                // The SET list leaves out member_id, company_cd, isMenber_life and
                // user_registDateTime because MakeWhere builds the row key from those four columns
                // of the same object, so the object must carry the values currently stored for
                // them.
                sb.Append(SQL_UPDATE);
                sb.Append("  start_date = " + ConvertDatetimeToSQL(memObj[i].start_date, _db_engine));
                sb.Append(", office_cd = '" + ConvertStringToSQL(memObj[i].office_cd_spAdd) + "'");
                sb.Append(", member_name = '" + ConvertStringToSQL(memObj[i].member_name) + "'");
                sb.Append(", member_kana = '" + ConvertStringToSQL(memObj[i].member_kana) + "'");
                sb.Append(", member_picFileName = '" + ConvertStringToSQL(memObj[i].member_picFileName) + "'");
                sb.Append(", user_editDateTime = " + ConvertDatetimeToSQL(memObj[i].user_editDateTime, _db_engine));    // 更新日時ユーザー
                // As in ConvertInsertSQL, one editDateTime taken before the loop is shared by all
                // statements in the batch.
                sb.Append(", edit_datetime = " + ConvertDatetimeToSQL(editDateTime, _db_engine));                          // 更新日時システム
                sb.Append(", mailAddress_grpCd = '" + ConvertStringToSQL(memObj[i].mailAddress_grpCd) + "'");
                sb.Append(", zokusei_cd = " + Convert.ToString(memObj[i].zokusei_cd));
                sb.Append(", car_no = " + Convert.ToString(memObj[i].car_no));
                sb.Append(", member_subId = '" + ConvertStringToSQL(memObj[i].member_subId) + "'");
                sb.Append(", isCall_tenko = " + ConvertBooleanToSQL(memObj[i].isCall_tenko, _db_engine));     // 電話点呼含（内勤の時電話点呼を行うならTrue）
                sb.Append(", isBld_hissusya = " + ConvertBooleanToSQL(memObj[i].isBld_hissusya, _db_engine));   // 必ずアルコールチェック
                sb.Append(", isOp1_hissusya = " + ConvertBooleanToSQL(memObj[i].isTaion_alcBld_hissusya, _db_engine));
                sb.Append(", isOp2_hissusya = " + ConvertBooleanToSQL(memObj[i].isOp2_hissusya, _db_engine));
                sb.Append(", isOp3_hissusya = " + ConvertBooleanToSQL(memObj[i].isOp3_hissusya, _db_engine));
                sb.Append(", group1_cd = '" + ConvertStringToSQL(Convert.ToString(memObj[i].group1_cd_spAdd)) + "'");
                sb.Append(", group2_cd = '" + ConvertStringToSQL(Convert.ToString(memObj[i].group2_cd_spAdd)) + "'");
                sb.Append(", measure_type = " + Convert.ToString(memObj[i].measure_type));
                sb.Append(", guid = '" + ConvertStringToSQL(memObj[i].guid) + "'");
                sb.Append(", icCardNumber = '" + ConvertStringToSQL(memObj[i].icCardNumber) + "'");

                // val_1 is written only when this customize flag in GlobalData is set; otherwise
                // the stored val_1 is left as it is.
                if (GlobalData.Activation.Phase03MCustmoizeSection.isCalteniaCustomize)
                {
                    sb.Append(", val_1 = " + Convert.ToString(memObj[i].val1));
                }
                // Appends the WHERE clause together with the closing semicolon, so the SET list
                // above must not end with its own terminator.
                sb.Append(MakeWhere<MemberObject>(memObj[i]));

                listSQL.Add(sb.ToString());
            }
            ret = true;
            SLC.Debug(72314021);
            return ret;
        }


        /// <summary>
        /// メンバー情報のUpdateタイムスタンプのみ文生成メソッド
        /// </summary>
        /// <param name="memPkObj">メンバー情報格納オブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertUserEditTimeUpdateSQL(List<MemberPKObject> memPkObj, DateTime user_editDateTime, ref List<string> listSQL)
        {
            SLC.Debug(72314041);
            bool ret = false;
            StringBuilder sb = null;
            // Takes key objects only, and the same user_editDateTime argument is applied to every
            // listed member.
            if (memPkObj.Count == 0)
            {
                SLC.Warn(72314063);
                SLC.Debug(72314051);
                return ret;
            }
            for (int i = 0; i < memPkObj.Count; i++)
            {
                sb = new StringBuilder();
                sb.Append(SQL_UPDATE);
                sb.Append("  user_editDateTime = " + ConvertDatetimeToSQL(user_editDateTime, _db_engine));    // 更新日時ユーザー
                // Unlike the other member methods, this reads DateTime.Now once per statement, so
                // edit_datetime may differ slightly between rows of a large batch.
                sb.Append(", edit_datetime = " + ConvertDatetimeToSQL(DateTime.Now, _db_engine));    // 更新日時システム
                // MemberPKObject already satisfies MakeWhere's cast, so the key comes straight
                // from each element.
                sb.Append(MakeWhere<MemberPKObject>(memPkObj[i]));
                listSQL.Add(sb.ToString());
            }
            ret = true;
            SLC.Debug(72314051);
            return ret;
        }


        /// <summary>
        /// メンバー情報ファイル名のみのUpdate文生成メソッド
        /// </summary>
        /// <param name="idList">メンバーIDリスト</param>
        /// <param name="fileNameDt">日付</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertMember_PicFileName_UpdateSQL(List<int> idList, DateTime fileNameDt, ref List<string> listSQL)
        {
            SLC.Debug(72314041);
            bool ret = false;
            StringBuilder sb = null;
            if (idList.Count == 0)
            {
                SLC.Warn(72314063);
                SLC.Debug(72314051);
                return ret;
            }
            for (int i = 0; i < idList.Count; i++)
            {
                sb = new StringBuilder();
                sb.Append(SQL_UPDATE);
                // The file name joins the id zero-padded to 8 digits, the date as yyMMdd and a
                // fixed suffix. For example, id 123 gives '00000123', then the six date digits,
                // then '000000_IT.jpg'. An id longer than 8 digits is written in full.
                sb.Append("  member_picFileName = '" + idList[i].ToString("00000000") + fileNameDt.ToString("yyMMdd") + "000000_IT.jpg'");
                // The key is the id right-aligned with spaces to width 8 rather than zero-padded,
                // so id 123 matches member_id '     123'. Only member_id is tested, so every row
                // with that id is updated whatever its company_cd or other key columns hold.
                sb.Append(" WHERE member_id = '" + idList[i].ToString().PadLeft(8) + "'");
                listSQL.Add(sb.ToString());
            }
            ret = true;
            SLC.Debug(72314051);
            return ret;
        }


        /// <summary>
        /// メンバー情報のDelete文生成メソッド
        /// </summary>
        /// <param name="memObj">メンバー情報格納オブジェクト</param>
        /// <param name="listSQL">対象SQL格納領域</param>
        /// <returns></returns>
        public virtual bool ConvertDeleteSQL(List<MemberObject> memObj, ref List<string> listSQL)
        {
            SLC.Debug(72316011);
            bool ret = false;
            StringBuilder sb = null;
            if (memObj.Count == 0)
            {
                SLC.Warn(72316033);
                SLC.Debug(72316021);
                return ret;
            }
            for (int i = 0; i < memObj.Count; i++)
            {
                sb = new StringBuilder();
                sb.Append(SQL_DELETE);
                // Each DELETE removes only the rows that match all four key columns built by
                // MakeWhere from the same member.
                sb.Append(MakeWhere<MemberObject>(memObj[i]));
                listSQL.Add(sb.ToString());
            }
            ret = true;
            SLC.Debug(72316021);
            return ret;
        }

        /// <summary>
        /// ワークテーブルのデリート文生成メソッド
        /// </summary>
        /// <param name="listSQL">格納リスト</param>
        /// <returns></returns>
        public virtual bool ConvertDeleteWorkAllSQL(ref List<string> listSQL)
        {
            SLC.Debug(72316011);
            bool ret = false;
            StringBuilder sb = null;
            // Takes no input and has no empty check, so it always adds exactly one statement and
            // returns true.
            sb = new StringBuilder();
            sb.Append(SQL_DELETE_WORKTABLE);
            listSQL.Add(sb.ToString());

            ret = true;
            SLC.Debug(72316021);
            return ret;
        }
        #endregion

        #region 非公開関数
        /// <summary>
        /// UpdateおよびDeleteのWhere文生成メソッド
        /// </summary>
        /// <typeparam name="Type">Object型登録</typeparam>
        /// <param name="obj">オブジェクト</param>
        /// <returns></returns>
        private string MakeWhere<Type>(Type obj)
        {
            // obj must be a MemberPKObject or a derived type such as MemberObject; for any other
            // type the as cast yields null and the first member access below throws
            // NullReferenceException. The MemberObject created on this line is replaced by the
            // cast result straight away.
            MemberPKObject memObj = new MemberObject();       // MemberPKObjectに変換します。
            memObj = obj as RecCore.Object.MemberPKObject;

            StringBuilder sb = new StringBuilder();
            sb.Append(" WHERE ");
            // All four conditions come from the passed object: member_id and company_cd as
            // escaped, quoted text, and isMenber_life and user_registDateTime through their
            // _db_engine converters. The trailing semicolon ends the whole UPDATE or DELETE
            // statement.
            sb.Append("       member_id = '" + ConvertStringToSQL(memObj.member_id_spAdd) + "'");
            sb.Append("   AND company_cd = '" + ConvertStringToSQL(memObj.company_cd_spAdd) + "'");
            sb.Append("   AND isMenber_life = " + ConvertBooleanToSQL(memObj.isMenber_life, _db_engine));
            sb.Append("   AND user_registDateTime = " + ConvertDatetimeToSQL(memObj.user_registDateTime, _db_engine));
            sb.Append(";");

            return sb.ToString();
        }
        #endregion
    }
}
