/*
 * Turns a table name, a condition and a list of named, typed parameters into finished SQL text in
 * which each @name placeholder is replaced by a literal value. Callers fill the shared _params
 * list with AddParameter, set Table and Where, then read InsertCommand, UpdateCommand or
 * DeleteCommand. Each of these builds a template through InsertSQL, UpdateSQL or DeleteSQL, and
 * CreateCommand fills the template in through CreatePlaneSQL. The engine is SQLite unless DBEngine
 * is set, and it decides how the static helpers write dates, times and booleans. Derived table
 * classes reuse these helpers to assemble their own literal statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TDUtil.DB;

namespace RecDB.DB {
    /// <summary>
    /// DBとのデータのやり取りを行う
    /// </summary>
    public class ConvertSQL_Base {
        /// <summary>
        /// Shared by every statement this instance builds. Entries pile up across AddParameter
        /// calls until ClearParameter, so a second statement built without clearing also carries
        /// the first one's columns and values.
        /// </summary>
        protected List<SQLParameterObject> _params = new List<SQLParameterObject>();
        /// <summary>
        /// Read by CreatePlaneSQL(string), the converters and the derived classes. The date, time
        /// and boolean literal forms differ between SQLite and the two Access engines.
        /// </summary>
        protected DBCommon.DBEngineType _db_engine = DBCommon.DBEngineType.DB_ENGINE_SQLITE;

        /// <summary>
        /// Write-only. Set it before reading any command, because values are stored raw and are
        /// formatted for _db_engine only when the SQL text is built, not when parameters are added.
        /// </summary>
        public virtual DBCommon.DBEngineType DBEngine { set => _db_engine = value; }

        /// <summary>
        /// 変換したいデータのテーブル名
        /// </summary>
        public virtual string Table { get; set; }

        /// <summary>
        /// 条件文
        /// </summary>
        public virtual string Where { get; set; }

        /// <summary>
        /// 並び替えの条件
        /// </summary>
        public virtual string Order { get; set; }

        /// <summary>
        /// InsertのSQLコマンドを作成
        /// </summary>
        public virtual SQLCommandObject InsertCommand => CreateCommand(this.InsertSQL);

        /// <summary>
        /// UpdateのSQLコマンドを作成
        /// </summary>
        public virtual SQLCommandObject UpdateCommand => CreateCommand(this.UpdateSQL);

        /// <summary>
        /// DeleteのSQLコマンドを作成
        /// </summary>
        public virtual SQLCommandObject DeleteCommand => CreateCommand(this.DeleteSQL);

        /// <summary>
        /// SQLを作成
        /// sqlの掲載されたパラメータの値を埋める
        /// </summary>
        /// <param name="sql"></param>
        protected virtual SQLCommandObject CreateCommand(string sql) {
            // Only SQL is set on the returned object. For example, the template INSERT INTO T (id)
            // VALUES (@id) ; with id = 5 as Int32 becomes INSERT INTO T (id) VALUES (5) ; once
            // every entry of _params has been substituted.
            SQLCommandObject ret = new SQLCommandObject();
            ret.SQL = CreatePlaneSQL(sql);
            return ret;
        }

        /// <summary>
        /// SQLパラメータ構造体を作ってList<SQLParameterObject>にAdd
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        public virtual void AddParameter(string key, object value, DbType type) {
            // The key serves both as the column name and, with an @ prefix, as the placeholder, so
            // it must match the column name exactly.
            AddParameter(ref _params, key, value, type);
        }

        /// <summary>
        /// SQLパラメータ構造体を作ってList<SQLParameterObject>に構造体を作ってListに入れる
        /// </summary>
        /// <param name="list"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        public static void AddParameter(ref List<SQLParameterObject> list, string key, object value, DbType type) {
            // Appends without checking for an existing key, so duplicates give repeated columns.
            // The list order decides the column order in InsertSQL, UpdateSQL and AndWheres.
            SQLParameterObject item = new SQLParameterObject();
            item.ParameterName = key;
            item.Value = value;
            item.Type = type;
            list.Add(item);
        }

        /// <summary>
        /// Where文に使うSQLパラメータ構造体を削除
        /// </summary>
        public virtual void ClearParameter() {
            // Empties the shared list so the next statement starts without the previous columns.
            // Table, Where and Order keep their values.
            _params.Clear();
        }

        /// <summary>
        /// SQLのパラメータを使ってWhere文を作る
        /// </summary>
        /// <param name="list"></param>
        /// <param name="db_engine"></param>
        /// <returns></returns>
        public static string AndWheres(List<SQLParameterObject> list,DBCommon.DBEngineType db_engine) {
            // Joins each parameter as name = @name with AND, then substitutes the literals. For
            // example, [id Int32 5, name String O'Neil] gives id = 5 AND name = 'O''Neil'. An
            // empty list gives an empty string.
            string ret = string.Empty;
            for (int i = 0; i < list.Count; i++) {
                if (!string.IsNullOrEmpty(ret)) {
                    ret += " AND ";
                }
                ret += string.Format("{0} = {1}", list[i].ParameterName, "@" + list[i].ParameterName);
            }
            // Substitution works on this local text; the list passed by ref is only read.
            return CreatePlaneSQL(ret, ref list, db_engine);
        }

        /// <summary>
        /// Insert文を作る
        /// </summary>
        public virtual string InsertSQL {
            // Returns empty when there are no parameters. Otherwise columns and placeholders
            // follow the list order, so a and b on table T give INSERT INTO T (a,b) VALUES (@a,@b)
            // ; and the placeholders are left for CreateCommand to fill.
            get {
                if (_params.Count == 0) return string.Empty;
                List<string> params_collection = new List<string>();
                foreach (SQLParameterObject p in _params) {
                    params_collection.Add(p.ParameterName);
                }
                string ret;
                // Where, when set, is appended after the VALUES list on a new line.
                ret = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) {3}; ",
                    Table,
                    string.Join(",", params_collection.ToArray()),
                    string.Join(",", params_collection.ConvertAll<string>(i=>i= "@" + i).ToArray()),
                    string.IsNullOrEmpty(Where) ? "" : "\n WHERE " + Where);
                return ret;
            }
        }

        /// <summary>
        /// Update文を作る
        /// </summary>
        public virtual string UpdateSQL {
            // Builds the SET list in list order, so Table T, parameters a and b, and Where id = 3
            // give UPDATE T SET a = @a,b = @b  WHERE id = 3; . With no parameters the result is
            // empty, and UpdateCommand then carries empty SQL.
            get {
                if (_params.Count == 0) return string.Empty;
                string params_collection = string.Empty;
                for (int i = 0; i < _params.Count; i++) {
                    if (!string.IsNullOrEmpty(params_collection)) {
                        params_collection += ",";
                    }
                    params_collection += string.Format("{0} = {1}", _params[i].ParameterName, "@" + _params[i].ParameterName);
                }
                string ret;
                // Where may hold @name placeholders of its own. CreateCommand replaces them too,
                // because substitution covers the whole text.
                ret = string.Format("UPDATE {0} SET {1} {2}; ",
                    Table,
                    params_collection,
                    string.IsNullOrEmpty(Where) ? "" : " WHERE " + Where);
                return ret;
            }
        }

        /// <summary>
        /// Delete文を作る
        /// </summary>
        public virtual string DeleteSQL {
            get {
                // A space follows WHERE, so a Where value holds the condition alone.
                return string.Format("DELETE FROM {0} {1}", Table, string.IsNullOrEmpty(Where) ? "" : "\n WHERE " + Where);
            }
        }

        /// <summary>
        ///  Parameterが入ったlistとsqlを使ってSQL文が完成される
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="lilst"></param>
        /// <param name="db_engine"></param>
        /// <returns></returns>
        public static string CreatePlaneSQL(string sql, ref List<SQLParameterObject> lilst, DBCommon.DBEngineType db_engine) {
            // Substitution uses plain string replacement, longest name first, so a name that is a
            // prefix of another, such as @id and @id2, does not rewrite part of the longer one.
            if (lilst.Count > 0) {
                foreach (SQLParameterObject item in lilst.OrderByDescending(p => ("@" + p.ParameterName).Length)) {
                    // The placeholder is the name with an @ prefix, the same form AndWheres,
                    // InsertSQL and UpdateSQL write.
                    string paramName = "@" + item.ParameterName;
                    // Stays empty only for a Type value that no case below matches; the
                    // placeholder is then removed from the text.
                    string value = string.Empty;
                    // Formatting follows the declared DbType, not the runtime type of Value. A
                    // null Value throws NullReferenceException in the cases that call ToString on
                    // it. The Convert.ToXxx calls turn null into 0, false or DateTime.MinValue.
                    switch (item.Type) {
                        // Base64 text contains no single quote. A value that is not a byte[] falls
                        // back to its escaped ToString text.
                        case DbType.Binary:
                            {
                                // Bytes are written as Base64 text, as sokutei_picCheckCd is stored.
                                value = "'" + (item.Value is byte[] bytes ? Convert.ToBase64String(bytes) : ConvertStringToSQL(item.Value.ToString())) + "'";
                            }
                            break;
                        // Escaping doubles single quotes, so O'Neil is written as 'O''Neil'.
                        case DbType.AnsiString:
                        case DbType.String:
                        case DbType.AnsiStringFixedLength:
                        case DbType.StringFixedLength:
                        case DbType.Xml:
                            {
                                // Text types become the quoted result of Value.ToString().
                                value = "'" + ConvertStringToSQL(item.Value.ToString()) + "'";
                            }
                            break;
                        case DbType.Byte:
                            {
                                value = Convert.ToByte(item.Value).ToString();
                            }
                            break;
                        case DbType.Boolean:
                            {
                                // This gives 1 or 0 whatever the engine, unlike
                                // ConvertBooleanToSQL, which gives True or False for Access.
                                value = Convert.ToBoolean(item.Value) ? "1" : "0";
                            }
                            break;
                        case DbType.Currency:
                            {
                                // Currency goes through double, so it is written like the Double
                                // case rather than the Decimal case.
                                value = Convert.ToDouble(item.Value).ToString();
                            }
                            break;
                        // Date keeps only the date part, Time only the time part and DateTime
                        // both. db_engine picks the quote or # delimiter.
                        case DbType.Date:
                            {
                                value = ConvertDateToSQL(Convert.ToDateTime(item.Value), db_engine);
                            }
                            break;
                        case DbType.DateTime:
                            {
                                value = ConvertDatetimeToSQL(Convert.ToDateTime(item.Value), db_engine);
                            }
                            break;
                        case DbType.DateTime2:
                        case DbType.DateTimeOffset:
                            {
                                // DateTime2 and DateTimeOffset are written the same way as the
                                // DateTime case.
                                value = ConvertDatetimeToSQL(Convert.ToDateTime(item.Value), db_engine);
                            }
                            break;
                        case DbType.Time:
                            {
                                value = ConvertTimeToSQL(Convert.ToDateTime(item.Value), db_engine);
                            }
                            break;
                        // Numbers are written by ToString() under the current culture, so the
                        // decimal separator follows that culture.
                        case DbType.Decimal:
                            {
                                value = Convert.ToDecimal(item.Value).ToString();
                            }
                            break;
                        case DbType.Double:
                            {
                                value = Convert.ToDouble(item.Value).ToString();
                            }
                            break;
                        case DbType.Guid:
                            {
                                // This is a direct unbox, so Value must be a boxed Guid; a Guid
                                // held as a string throws InvalidCastException.
                                value = "'" + ((Guid)item.Value).ToString() + "'";
                            }
                            break;
                        case DbType.Int16:
                            {
                                value = Convert.ToInt16(item.Value).ToString();
                            }
                            break;
                        case DbType.Int32:
                            {
                                value = Convert.ToInt32(item.Value).ToString();
                            }
                            break;
                        case DbType.Int64:
                            {
                                value = Convert.ToInt64(item.Value).ToString();
                            }
                            break;
                        case DbType.Object:
                        case DbType.VarNumeric:
                            {
                                // Written unquoted as ToString() text, so a string value here
                                // appears bare in the SQL.
                                value = item.Value.ToString();
                            }
                            break;
                        case DbType.SByte:
                            {
                                value = Convert.ToSByte(item.Value).ToString();
                            }
                            break;
                        case DbType.Single:
                            {
                                value = Convert.ToSingle(item.Value).ToString();
                            }
                            break;
                        case DbType.UInt16:
                            {
                                value = Convert.ToUInt16(item.Value).ToString();
                            }
                            break;
                        case DbType.UInt32:
                            {
                                value = Convert.ToUInt32(item.Value).ToString();
                            }
                            break;
                        case DbType.UInt64:
                            {
                                value = Convert.ToUInt64(item.Value).ToString();
                            }
                            break;
                    }
                    // Replace substitutes every occurrence, so a placeholder used twice, for
                    // example in SET and in Where, gets the same literal both times.
                    sql = sql.Replace(paramName, value);
                }
            }
            // With an empty list, sql comes back unchanged.
            return sql;
        }

        /// <summary>
        /// Parameterが入ったlistとsqlを使ってSQL文が完成される　変数_dbengineと_listを使う
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual string CreatePlaneSQL(string sql) {
            // CreateCommand calls this overload, so overriding it changes all three commands.
            return CreatePlaneSQL(sql,ref _params, _db_engine);
        }

        //------------------------------------------------------------------------------
        // - ConvertDateTimeToSQL
        /// <summary>
        /// [エリア]<br />
        /// Param：　DB検出型：DateTime型-２<br />
        /// Comm ：　DateTime型変数をSQL-VALUE用の「’～’」付き文字列に変換する<br />
        /// Ret  ： 'yyyy/MM/dd HH:mm:ss' または #yyyy/MM/dd HH:mm:ss#<br />
        /// </summary>
        //------------------------------------------------------------------------------
        public static string ConvertDatetimeToSQL( DateTime val, DBCommon.DBEngineType db_engine ) {
            string ret = "";
            // Engines other than SQLite and the two Access types leave the result empty, so the
            // caller writes an empty value.
            switch (db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:
                    // In a custom format, '/' and ':' stand for the current culture's date and
                    // time separators, so the text follows that culture. SQLite gets single quotes
                    // and Access gets # delimiters.
                    ret = "'" + Convert.ToString(val.ToString("yyyy/MM/dd HH:mm:ss")) + "'";
                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = "#" + Convert.ToString(val.ToString("yyyy/MM/dd HH:mm:ss")) + "#";
                    break;
            }
            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertDateToSQL
        /// <summary>
        /// [エリア]<br />
        /// Param：　DB検出型：DateTime型-２<br />
        /// Comm ：　DateTime型変数をSQL-VALUE用の「’～’」付き文字列に変換する<br />
        /// Ret  ： 'yyyy/MM/dd' または #yyyy/MM/dd#<br />
        /// </summary>
        //------------------------------------------------------------------------------
        public static string ConvertDateToSQL( DateTime val, DBCommon.DBEngineType db_engine ) {
            string ret = "";
            // Same engine rules as ConvertDatetimeToSQL, with the time part dropped; other engines
            // give an empty string.
            switch (db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:
                    ret = "'" + Convert.ToString(val.ToString("yyyy/MM/dd")) + "'";
                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = "#" + Convert.ToString(val.ToString("yyyy/MM/dd")) + "#";
                    break;
            }
            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertTimeToSQL
        /// <summary>
        /// [エリア]<br />
        /// Param：　DB検出型：DateTime型-２<br />
        /// Comm ：　DateTime型変数をSQL-VALUE用の「’～’」付き文字列に変換する<br />
        /// Ret  ： 'HH:mm:ss' または #HH:mm:ss#<br />
        /// </summary>
        //------------------------------------------------------------------------------
        public static string ConvertTimeToSQL( DateTime val, DBCommon.DBEngineType db_engine ) {
            string ret = "";
            // Keeps only the 24-hour time of day; the date part of val is ignored.
            switch (db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:
                    ret = "'" + Convert.ToString(val.ToString("HH:mm:ss")) + "'";
                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = "#" + Convert.ToString(val.ToString("HH:mm:ss")) + "#";
                    break;
            }
            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertBooleanToSQL
        /// <summary>
        /// [エリア]<br />
        /// Param：　bool型功績<br />
        /// Comm ：　SQLの値に変換<br />
        /// </summary>
        //------------------------------------------------------------------------------
        public static string ConvertBooleanToSQL( bool val, DBCommon.DBEngineType db_engine ) {
            string ret = "";

            // SQLite gets 0 or 1, and Access gets Convert.ToString(bool), which is True or False.
            // Any other engine gives an empty string.
            switch (db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:

                    if (val.Equals(false))
                        ret = "0";
                    else
                        ret = "1";

                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = Convert.ToString(val);
                    break;
            }

            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertBooleanToOBJ
        /// <summary>
        /// [エリア]<br />
        /// Param：<br />
        /// Comm ：　SQLの値をbool型に変換<br />
        /// </summary>
        //------------------------------------------------------------------------------
        protected virtual bool ConvertBooleanToOBJ( string val ) {
            bool ret = false;

            // Under SQLite only the exact text 0 is false, so 1, empty text or anything else reads
            // as true, and a null val throws on Equals. Under Access, Convert.ToBoolean accepts
            // True or False in any case and throws FormatException for 0 or 1. Other engines
            // return false.
            switch (_db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:

                    if (val.Equals("0"))
                        ret = false;
                    else
                        ret = true;

                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = Convert.ToBoolean(val);
                    break;
            }
            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertSokuteiResult
        /// <summary>
        /// [エリア]<br />
        /// Param：<br />
        /// Comm ：　測定結果の値を数値に変換<br />
        /// </summary>
        //------------------------------------------------------------------------------
        protected virtual float ConvertSokuteiResult( string val ) {
            float ret = -1;

            // Starts at -1, which is also returned for an engine outside the three handled. Under
            // SQLite the exact text 10 is returned as -1 and other text is parsed as a float under
            // the current culture. Under Access every value is parsed directly, so 10 stays 10.
            switch (_db_engine) {
                case DBCommon.DBEngineType.DB_ENGINE_SQLITE:

                    if (val.Equals("10"))
                        ret = Convert.ToSingle("-1");
                    else
                        ret = Convert.ToSingle(val);

                    break;

                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB:
                    ret = Convert.ToSingle(val);
                    break;
            }
            return ret;
        }


        //------------------------------------------------------------------------------
        // - ConvertStringToSQL
        /// <summary>
        /// [エリア]<br />
        /// Param：　文字列<br />
        /// Comm ：　エスケープ文字追加<br />
        /// </summary>
        //------------------------------------------------------------------------------
        public static string ConvertStringToSQL( string val ) {
            string ret = "";

            // Doubles each single quote so the text can sit inside '...' literals; it's becomes
            // it''s. Other characters pass unchanged, and a null val throws
            // NullReferenceException.
            ret = val.Replace("'", "''");

            return ret;
        }
    }
}
