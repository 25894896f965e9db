/*
 * Turns lists of AlcMeasureObject records into SQL statement strings for the T_AlcMeasure table,
 * and builds one retention DELETE from the manager settings. For each record it writes one INSERT,
 * UPDATE or DELETE and appends it to the caller's listSQL, which is never cleared, so earlier
 * contents are kept. Every statement starts from the SQL_INSERT, SQL_UPDATE or SQL_DELETE
 * property, and each of these formats a base string with _tableName. A subclass that changes the
 * table name or overrides those properties therefore redirects every statement. Nothing here runs
 * the SQL; it only builds text. Updates and deletes find their row by member_id, company_cd and
 * sokutei_dateTime.
 */
using System;
using System.Collections.Generic;
using VeltaRel.Global;

namespace RecDB.DB
{
  /// <summary>Convert値測定のWriteクラス</summary>
  public partial class ConvertAlcMeasureWrite_Base : ConvertSQL
  {
    /// <summary>
    /// The {0} placeholder in these base strings is filled with _tableName each time the matching
    /// property is read.
    /// </summary>
    protected const string
    #region 非SQL実行部

      SQL_UPDATE_BASE = "UPDATE {0} SET ",
      SQL_DELETE_BASE = "DELETE FROM {0} ";
    #endregion

    /// <summary>INSERT文</summary>
    protected virtual string SQL_INSERT
    {
      // The property is rebuilt on every read, so a later change to _tableName or SQL_INSERT_BASE
      // affects statements built after it.
      get { return string.Format(SQL_INSERT_BASE, _tableName); }
    }

    /// <summary>UPDATE文</summary>
    protected virtual string SQL_UPDATE
    {
      get { return string.Format(SQL_UPDATE_BASE, _tableName); }
    }

    /// <summary>DELETE文</summary>
    protected virtual string SQL_DELETE
    {
      get { return string.Format(SQL_DELETE_BASE, _tableName); }
    }

    /// <summary>
    /// These are instance fields, not constants, so a subclass or caller can reassign them. The
    /// column order in SQL_INSERT_BASE must match, one for one, the 57 values that ConvertInsertSQL
    /// and RecoveryToConvertInsertSQL append. _txt_3 to _txt_5 and _val_2 to _val_5 fill columns
    /// that ConvertInsertSQL takes from these fields instead of from the record. The _txt_ values
    /// are put inside quotes without conversion, and the _val_ values are put in bare, so each
    /// _val_ must be valid numeric SQL text.
    /// </summary>
    protected string
    #region 非SQL実行部
      _tableName = "T_AlcMeasure",
      SQL_INSERT_BASE = "INSERT INTO {0} (member_id, company_cd, sokutei_dateTime, sokutei_startDateTime, " +
                                     "sokutei_result, sokutei_picFileName, sokutei_picCheckCd, isSokutei_picCheckOK, sokutei_movieFileName, sokutei_way, sokutei_endWay, sokutei_placeName, sokutei_placeIdo, sokutei_placeKeido, sokutei_placeAddress, " +
                                     "sokutei_count, sokutei_licLimitDays, receive_date, system_date, fw_count, edit_datetime, sensor_cerial, " +
                                     "car_no, kinmu_kubun, member_officeCd, sokutei_officeCd, bld_hi, bld_low, bld_pulse, bld_taion, " +
                                     "misokutei_cd, misokutei_txt, isSokutei_valCheckOK, monitor_order, txt_1, txt_2, txt_3, txt_4, txt_5, " +
                                     "val_1, val_2, val_3, val_4, val_5, recv_popAccount, recv_popUID, sokutei_system_date, recv_popRecvDatetime, power_reason, " +
                                     "broken_reason, misokutei_generation, misokutei_create_datetime, daily_time, isMisokutei_Available, sender_receive_date, isUseGroup1, isUseGroup2 ) VALUES ",
      _txt_3 = "",
      _txt_4 = "",
      _txt_5 = "",
      _val_2 = "0",
      _val_3 = "0",
      _val_4 = "0",
      _val_5 = "0";
    #endregion
    //--------------------------------------------------
    #region ログ出力定義
    /// <summary>ログ出力クラス</summary>
    protected VeltaRel.FileIO.SystemLogClass
      SLC = new VeltaRel.FileIO.SystemLogClass();
    #endregion

    //--------------------------------------------------
    // Constructor
    /// <summary>コンストラクタ</summary>
    public ConvertAlcMeasureWrite_Base() { }

    //--------------------------------------------------

    /// <summary>Convert値測定のInsert系SQL文変換</summary>
    /// <param name="alcObj">測定計測配列</param>
    /// <param name="listSQL">List(string)  SQL</param>
    /// <returns>結果フラグ</returns>
    public virtual bool ConvertInsertSQL(List<RecCore.Object.AlcMeasureObject> alcObj,
                                         ref List<string> listSQL)
    {SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Start) );
      // Stays false only on the empty-list path; when the loop finishes, the method returns true.
      bool
        flag = false;
      string
        sql = "";

      //0件
      if (alcObj.Count == 0)
      {
        // With an empty list, the method logs a warning and returns false, and listSQL is left
        // untouched. A null alcObj throws at Count before anything is logged except the start
        // entry.
        SLC.Warn( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Error |MessgeLogErrorCodeClass_DB.Code.DataChacheEmpty) );
        
        // The finish entry is logged on the early exit too, so start and finish entries stay
        // paired.
        SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Finish) );
        return flag;
      }

      // 計測件数分
      for (int i = 0; i < alcObj.Count; i++)
      {
        // SQL文作成
        sql = SQL_INSERT;
        // Quoted columns use ToSQLText or ConvertStringToSQL, numbers use Convert.ToString, and
        // dates and flags use the helpers that take _db_engine. Each value ends in ", " except the
        // last.
        sql += "( ";
        // ToSQLText passes the value through Convert.ToString(object) first, so a null
        // member_id_spAdd becomes an empty string literal, not null.
        sql += "'" + ToSQLText(alcObj[i].member_id_spAdd) + "', ";
        sql += "'" + ToSQLText(alcObj[i].company_cd_spAdd) + "', ";
        // Date literals are not wrapped in quotes here; ConvertDatetimeToSQL's output is appended
        // as it is.
        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_startDateTime, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_result) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_picFileName) + "', ";
        // Base64 text contains only letters, digits, '+', '/' and '=', so it goes into quotes
        // without ToSQLText. Convert.ToBase64String throws ArgumentNullException when
        // sokutei_picCheckCd is null, which stops the whole batch.
        sql += "'" + Convert.ToBase64String(alcObj[i].sokutei_picCheckCd) + "', ";
        sql += ConvertBooleanToSQL(alcObj[i].isSokutei_picCheckOK, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_movieFileName) + "', ";
        sql += Convert.ToString(alcObj[i].sokutei_way) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_endWay) + ", ";
        // ConvertStringToSQL is called directly here, not through ToSQLText, so a null
        // sokutei_placeName reaches it unchanged rather than as an empty string.
        sql += "'" + ConvertStringToSQL(alcObj[i].sokutei_placeName) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_placeIdo) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_placeKeido) + "', ";
        sql += "'" + ConvertStringToSQL(alcObj[i].sokutei_placeAddress) + "', ";
        sql += Convert.ToString(alcObj[i].sokutei_count) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_licLimitDays) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].receive_date, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].system_date, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].fw_count) + ", ";
        // edit_datetime is stamped with the local time when the statement is built, not taken from
        // the record. RecoveryToConvertInsertSQL keeps the record's value instead.
        sql += ConvertDatetimeToSQL(System.DateTime.Now, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sensor_cerial) + "', ";
        sql += Convert.ToString(alcObj[i].car_no) + ", ";
        sql += Convert.ToString(alcObj[i].kinmu_kubun) + ", ";
        sql += "'" + ToSQLText(alcObj[i].member_officeCd_spAdd) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_officeCd_spAdd) + "', ";
        sql += Convert.ToString(alcObj[i].bld_hi) + ", ";
        sql += Convert.ToString(alcObj[i].bld_low) + ", ";
        sql += Convert.ToString(alcObj[i].bld_pulse) + ", ";
        sql += Convert.ToString(alcObj[i].bld_taion) + ", ";
        sql += Convert.ToString(alcObj[i].misokutei_cd) + ", ";
        sql += "'" + ConvertStringToSQL(alcObj[i].misokutei_txt) + "', ";
        sql += ConvertBooleanToSQL(alcObj[i].isSokutei_valCheckOK, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].monitor_order) + ", ";
        // The txt_1 and txt_2 columns receive recv_maildataFileName and icCardNumber by position
        // in the column list.
        sql += "'" + ToSQLText(alcObj[i].recv_maildataFileName) + "', ";
        sql += "'" + ToSQLText(alcObj[i].icCardNumber) + "', ";
        // The txt_3 to txt_5 columns come from fields, not from the record, so every insert built
        // by one instance gets the same values.
        sql += "'" + _txt_3 + "', ";
        sql += "'" + _txt_4 + "', ";
        sql += "'" + _txt_5 + "', ";
        // val_1 receives linkInfoCD as bare text from its ToString result.
        sql += alcObj[i].linkInfoCD.ToString() + ", ";
        // These are bare field values, so with the default "0" each of val_2 to val_5 is inserted
        // as zero.
        sql += _val_2 + ", ";
        sql += _val_3 + ", ";
        sql += _val_4 + ", ";
        sql += _val_5 + ", ";
        sql += "'" + ConvertStringToSQL(alcObj[i].recv_popAccount) + "', ";
        sql += "'" + ToSQLText(alcObj[i].recv_popUID) + "', ";
        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_system_date, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].recv_popRecvDatetime, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].power_reason) + "', ";
        sql += "'" + ToSQLText(alcObj[i].broken_reason) + "', ";
        sql += Convert.ToString(alcObj[i].misokutei_generation) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].misokutei_create_datetime, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].daily_time, _db_engine) + ", ";
        sql += ConvertBooleanToSQL(alcObj[i].isMisokutei_Available, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].sender_receive_date, _db_engine) + ", ";
        sql += ConvertBooleanToSQL(alcObj[i].isUseGroup1, _db_engine) + ", ";
        // The final value has no trailing comma, and the closing ");" makes each list entry a
        // complete statement.
        sql += ConvertBooleanToSQL(alcObj[i].isUseGroup2, _db_engine) + " ";
        sql += " );";

        // One statement is added per record, so duplicate records in alcObj produce duplicate
        // INSERTs.
        listSQL.Add(sql);
      }

      // 戻り値
      flag = true;
      // The finish log and the true result are reached only when every record has been converted;
      // an exception inside the loop leaves earlier statements already in listSQL.
      SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Finish) );
      return flag;
    }

    /// <summary>Convert値測定のInsert系SQL文変換(リカバリー処理用)</summary>
    /// <param name="alcObj">測定計測配列</param>
    /// <param name="listSQL">List(string)  SQL</param>
    /// <returns>結果フラグ</returns>
    public virtual bool RecoveryToConvertInsertSQL(List<RecCore.Object.AlcMeasureObject> alcObj,
                                         ref List<string> listSQL)
    {SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Start) );
      // This builds the same statement as ConvertInsertSQL with two differences: edit_datetime
      // keeps the record's value, and txt_1 to txt_5 and val_1 to val_5 are read from the record.
      // It logs under the ConvertInsertSQL function code, so its log lines look the same as those
      // from ConvertInsertSQL.
      bool
        flag = false;
      string
        sql = "";

      //0件
      if (alcObj.Count == 0)
      {
        // An empty list is treated the same way as in ConvertInsertSQL: a warning is logged, false
        // is returned, and listSQL is not changed.
        SLC.Warn( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Error |MessgeLogErrorCodeClass_DB.Code.DataChacheEmpty) );
        
        SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Finish) );
        return flag;
      }

      // 計測件数分
      for (int i = 0; i < alcObj.Count; i++)
      {
        // SQL文作成
        sql = SQL_INSERT;
        sql += "( ";
        sql += "'" + ToSQLText(alcObj[i].member_id_spAdd) + "', ";
        sql += "'" + ToSQLText(alcObj[i].company_cd_spAdd) + "', ";
        // The record's own sokutei_dateTime is written, so a reinserted row keeps the key that
        // later updates and deletes match on.
        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + ", ";

        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_startDateTime, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_result) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_picFileName) + "', ";
        sql += "'" + Convert.ToBase64String(alcObj[i].sokutei_picCheckCd) + "', ";
        sql += ConvertBooleanToSQL(alcObj[i].isSokutei_picCheckOK, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_movieFileName) + "', ";
        sql += Convert.ToString(alcObj[i].sokutei_way) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_endWay) + ", ";
        sql += "'" + ConvertStringToSQL(alcObj[i].sokutei_placeName) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_placeIdo) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_placeKeido) + "', ";
        sql += "'" + ConvertStringToSQL(alcObj[i].sokutei_placeAddress) + "', ";
        sql += Convert.ToString(alcObj[i].sokutei_count) + ", ";
        sql += Convert.ToString(alcObj[i].sokutei_licLimitDays) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].receive_date, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].system_date, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].fw_count) + ", ";
        // The stored edit_datetime is restored as it was, instead of being replaced with the
        // current time.
        sql += ConvertDatetimeToSQL(alcObj[i].edit_datetime, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].sensor_cerial) + "', ";
        sql += Convert.ToString(alcObj[i].car_no) + ", ";
        sql += Convert.ToString(alcObj[i].kinmu_kubun) + ", ";
        sql += "'" + ToSQLText(alcObj[i].member_officeCd_spAdd) + "', ";
        sql += "'" + ToSQLText(alcObj[i].sokutei_officeCd_spAdd) + "', ";
        sql += Convert.ToString(alcObj[i].bld_hi) + ", ";
        sql += Convert.ToString(alcObj[i].bld_low) + ", ";
        sql += Convert.ToString(alcObj[i].bld_pulse) + ", ";
        sql += Convert.ToString(alcObj[i].bld_taion) + ", ";
        sql += Convert.ToString(alcObj[i].misokutei_cd) + ", ";
        sql += "'" + ConvertStringToSQL(alcObj[i].misokutei_txt) + "', ";
        sql += ConvertBooleanToSQL(alcObj[i].isSokutei_valCheckOK, _db_engine) + ", ";
        sql += Convert.ToString(alcObj[i].monitor_order) + ", ";
        // All five txt columns come from the record through ToSQLText, so a null value becomes an
        // empty string literal.
        sql += "'" + ToSQLText(alcObj[i].txt_1) + "', ";
        sql += "'" + ToSQLText(alcObj[i].txt_2) + "', ";
        sql += "'" + ToSQLText(alcObj[i].txt_3) + "', ";
        sql += "'" + ToSQLText(alcObj[i].txt_4) + "', ";
        sql += "'" + ToSQLText(alcObj[i].txt_5) + "', ";
        // The val columns are inserted bare from ToString, with no quotes, so each value's text
        // must be a valid SQL number.
        sql += alcObj[i].val_1.ToString() + ", ";
        sql += alcObj[i].val_2.ToString() + ", ";
        sql += alcObj[i].val_3.ToString() + ", ";
        sql += alcObj[i].val_4.ToString() + ", ";
        sql += alcObj[i].val_5.ToString() + ", ";
        sql += "'" + ConvertStringToSQL(alcObj[i].recv_popAccount) + "', ";
        sql += "'" + ToSQLText(alcObj[i].recv_popUID) + "', ";
        sql += ConvertDatetimeToSQL(alcObj[i].sokutei_system_date, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].recv_popRecvDatetime, _db_engine) + ", ";
        sql += "'" + ToSQLText(alcObj[i].power_reason) + "', ";
        sql += "'" + ToSQLText(alcObj[i].broken_reason) + "', ";
        sql += Convert.ToString(alcObj[i].misokutei_generation) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].misokutei_create_datetime, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].daily_time, _db_engine) + ", ";
        sql += ConvertBooleanToSQL(alcObj[i].isMisokutei_Available, _db_engine) + ", ";
        sql += ConvertDatetimeToSQL(alcObj[i].sender_receive_date, _db_engine) + ", ";
        sql += ConvertBooleanToSQL(alcObj[i].isUseGroup1, _db_engine) + ", ";
        sql += ConvertBooleanToSQL(alcObj[i].isUseGroup2, _db_engine) + " ";
        sql += " );";

        // Entries are appended after anything already in listSQL, so a caller that reuses the list
        // for several batches keeps them all in order.
        listSQL.Add(sql);
      }

      // 戻り値
      flag = true;
      SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertInsertSQL| MessageLogConstClass.Type.Finish) );
      return flag;
    }

    /// <summary>Convert値測定のUpdate系SQL文変換</summary>
    /// <param name="alcObj">測定計配列</param>
    /// <param name="listSQL">List(string)  SQL</param>
    /// <returns>結果フラグ</returns>
    public virtual bool ConvertUpdateSQL(List<RecCore.Object.AlcMeasureObject> alcObj,
                                         ref List<string> listSQL)
    {SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertUpdateSQL| MessageLogConstClass.Type.Start) );
      // Returns false only when the list is empty, and true once every record has a statement.
      bool
        flag = false;
      string
        sql = "";

      //0件
      if (alcObj.Count == 0)
      {
        // An empty list is logged as a warning under the ConvertUpdateSQL code, and nothing is
        // added.
        SLC.Warn( (int)(MessageLogConstClass.Fnc.ConvertUpdateSQL| MessageLogConstClass.Type.Error |MessgeLogErrorCodeClass_DB.Code.DataChacheEmpty) );
        
        SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertUpdateSQL| MessageLogConstClass.Type.Finish) );
        return flag;
      }

      // 計測件数分
      for (int i = 0; i < alcObj.Count; i++)
      {
        // SQL文作成
        sql = SQL_UPDATE;
        // The first assignment has no leading comma; every later one begins with ", ", so this
        // line must stay first. edit_datetime is set to the local time when the statement is
        // built.
        sql += "edit_datetime = " + ConvertDatetimeToSQL(System.DateTime.Now, _db_engine) + " ";
        // The SET list leaves out the three key columns, sokutei_startDateTime, txt_1 to txt_5 and
        // val_1 to val_5, so an update never changes those.
        sql += ", sokutei_result = " + Convert.ToString(alcObj[i].sokutei_result);
        sql += ", sokutei_picFileName = '" + ToSQLText(alcObj[i].sokutei_picFileName) + "'";
        // As with the insert, the Base64 text goes into quotes directly, and a null byte array
        // throws.
        sql += ", sokutei_picCheckCd = '" + Convert.ToBase64String(alcObj[i].sokutei_picCheckCd) + "'";
        sql += ", isSokutei_picCheckOK = " + ConvertBooleanToSQL(alcObj[i].isSokutei_picCheckOK, _db_engine);
        sql += ", sokutei_movieFileName = '" + ToSQLText(alcObj[i].sokutei_movieFileName) + "'";
        sql += ", sokutei_way = " + Convert.ToString(alcObj[i].sokutei_way);
        sql += ", sokutei_endWay = " + Convert.ToString(alcObj[i].sokutei_endWay);
        sql += ", sokutei_placeName = '" + ConvertStringToSQL(alcObj[i].sokutei_placeName) + "'";
        sql += ", sokutei_placeIdo = '" + ToSQLText(alcObj[i].sokutei_placeIdo) + "'";
        sql += ", sokutei_placeKeido = '" + ToSQLText(alcObj[i].sokutei_placeKeido) + "'";
        sql += ", sokutei_placeAddress = '" + ConvertStringToSQL(alcObj[i].sokutei_placeAddress) + "'";
        sql += ", sokutei_count = " + Convert.ToString(alcObj[i].sokutei_count);
        sql += ", sokutei_licLimitDays = " + Convert.ToString(alcObj[i].sokutei_licLimitDays);
        sql += ", receive_date = " + ConvertDatetimeToSQL(alcObj[i].receive_date, _db_engine);
        sql += ", system_date = " + ConvertDatetimeToSQL(alcObj[i].system_date, _db_engine);
        sql += ", fw_count = " + Convert.ToString(alcObj[i].fw_count);
        sql += ", sensor_cerial = '" + ToSQLText(alcObj[i].sensor_cerial) + "'";
        sql += ", car_no = " + Convert.ToString(alcObj[i].car_no);
        sql += ", kinmu_kubun = " + Convert.ToString(alcObj[i].kinmu_kubun);
        sql += ", member_officeCd = '" + ToSQLText(alcObj[i].member_officeCd_spAdd) + "'";
        sql += ", sokutei_officeCd = '" + ToSQLText(alcObj[i].sokutei_officeCd_spAdd) + "'";
        sql += ", bld_hi = " + Convert.ToString(alcObj[i].bld_hi);
        sql += ", bld_low = " + Convert.ToString(alcObj[i].bld_low);
        sql += ", bld_pulse = " + Convert.ToString(alcObj[i].bld_pulse);
        sql += ", bld_taion = " + Convert.ToString(alcObj[i].bld_taion);
        sql += ", misokutei_cd = " + Convert.ToString(alcObj[i].misokutei_cd);
        sql += ", misokutei_txt = '" + ConvertStringToSQL(alcObj[i].misokutei_txt) + "'";
        sql += ", isSokutei_valCheckOK = " + ConvertBooleanToSQL(alcObj[i].isSokutei_valCheckOK, _db_engine);
        sql += ", monitor_order = " + Convert.ToString(alcObj[i].monitor_order);
        // Some assignments end with a trailing space and others do not; the next ", " separator
        // keeps the text valid either way.
        sql += ", recv_popAccount = '" + ConvertStringToSQL(alcObj[i].recv_popAccount) + "' ";
        sql += ", recv_popUID = '" + ToSQLText(alcObj[i].recv_popUID) + "' ";
        sql += ", sokutei_system_date = " + ConvertDatetimeToSQL(alcObj[i].sokutei_system_date, _db_engine);
        sql += ", recv_popRecvDatetime = " + ConvertDatetimeToSQL(alcObj[i].recv_popRecvDatetime, _db_engine);
        sql += ", power_reason = '" + ToSQLText(alcObj[i].power_reason) + "' ";
        sql += ", broken_reason = '" + ToSQLText(alcObj[i].broken_reason) + "' ";
        sql += ", misokutei_generation = " + Convert.ToString(alcObj[i].misokutei_generation);
        sql += ", misokutei_create_datetime = " + ConvertDatetimeToSQL(alcObj[i].misokutei_create_datetime, _db_engine);
        sql += ", daily_time = " + ConvertDatetimeToSQL(alcObj[i].daily_time, _db_engine);
        sql += ", isMisokutei_Available = " + ConvertBooleanToSQL(alcObj[i].isMisokutei_Available, _db_engine);
        sql += ", sender_receive_date = " + ConvertDatetimeToSQL(alcObj[i].sender_receive_date, _db_engine);

        // isUseGroup2 is the last assignment, and it is followed directly by the WHERE clause.
        sql += ", isUseGroup1 = " + ConvertBooleanToSQL(alcObj[i].isUseGroup1, _db_engine);
        sql += ", isUseGroup2 = " + ConvertBooleanToSQL(alcObj[i].isUseGroup2, _db_engine);

        // The row is matched on member_id, company_cd and sokutei_dateTime, using the same
        // conversions as the insert, so the key text matches what was inserted. If no row matches,
        // the statement changes nothing.
        sql += " WHERE ";
        sql += "member_id = '" + ToSQLText(alcObj[i].member_id_spAdd) + "' ";
        sql += "AND company_cd = '" + ToSQLText(alcObj[i].company_cd_spAdd) + "' ";
        sql += "AND sokutei_dateTime = " + ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + " ";
        // The statement is closed with ";" so that each entry in listSQL can run on its own.
        sql += " ;";
        
        listSQL.Add(sql);
      }

      // 戻り値
      flag = true;
      SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertUpdateSQL| MessageLogConstClass.Type.Finish) );
      return flag;
    }

    /// <summary>Convert値測定のDelete系SQL文変換</summary>
    /// <param name="alcObj">測定計配列</param>
    /// <param name="listSQL">List(string)  SQL</param>
    /// <returns>結果フラグ</returns>
    public virtual bool ConvertDeleteSQL(List<RecCore.Object.AlcMeasureObject> alcObj,
                                         ref List<string> listSQL)
    {SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertDeleteSQL| MessageLogConstClass.Type.Start) );
      // As with the other converters, false is returned only for an empty input list.
      bool
        flag = false;
      string
        sql = "";

      //0件
      if (alcObj.Count == 0)
      {
        // An empty list logs a warning under the ConvertDeleteSQL code and returns without adding
        // any statement.
        SLC.Warn( (int)(MessageLogConstClass.Fnc.ConvertDeleteSQL| MessageLogConstClass.Type.Error |MessgeLogErrorCodeClass_DB.Code.DataChacheEmpty) );
        
        SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertDeleteSQL| MessageLogConstClass.Type.Finish) );
        return flag;
      }

      // 計測件数分
      for (int i = 0; i < alcObj.Count; i++)
      {
        // SQL文作成
        sql = SQL_DELETE;
        // The leading space follows the trailing space of SQL_DELETE_BASE, which only adds
        // harmless extra spacing. The same three-column key as the update limits each DELETE to
        // the rows with that exact key.
        sql += " WHERE ";
        sql += "member_id = '" + ToSQLText(alcObj[i].member_id_spAdd) + "' ";
        sql += "AND company_cd = '" + ToSQLText(alcObj[i].company_cd_spAdd) + "' ";
        sql += "AND sokutei_dateTime = " + ConvertDatetimeToSQL(alcObj[i].sokutei_dateTime, _db_engine) + " ";
        sql += " ;";
        // One DELETE is appended per record, in input order.
        listSQL.Add(sql);
      }

      // 戻り値
      flag = true;
      SLC.Debug( (int)(MessageLogConstClass.Fnc.ConvertDeleteSQL| MessageLogConstClass.Type.Finish) );
      return flag;
    }

    /// <summary>Convert値測定の履歴保管SQL文変換</summary>
    /// <param name="strSQL">SQL</param>
    /// <returns>結果フラグ</returns>
    public virtual bool ConvertHistoricSQL(ref string strSQL)
    {
      // This is set to true unconditionally after the statement is built; the method never returns
      // false.
      bool
        flag = false;
      // 共通設定よりメンテ情報取得
      int
        save_month_before = Convert.ToInt32(RecCore.Global.GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
      // 基準日時
      DateTime
        date_before;
      // When the base line date equals MIN_DATE, the cutoff stays at MIN_DATE instead of moving
      // back by the save range, so only rows dated before that minimum would match.
      if (RecCore.Global.GlobalData.Setting.ManagerSection.maintenaceBaseLineDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
      {
        date_before = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
      }
      else
      {
        // Otherwise the cutoff is the base line date moved back by the save range in months.
        // AddMonths clamps the day, so a base line on a 31st moved back into a 30-day month lands
        // on the 30th. A negative save range moves the cutoff forward.
        date_before = RecCore.Global.GlobalData.Setting.ManagerSection.maintenaceBaseLineDate.AddMonths(-
                        save_month_before);
      }

      // SQL文作成
      strSQL = SQL_DELETE;
      strSQL += " WHERE ";
      // A row is deleted only when both sokutei_dateTime and receive_date are strictly earlier
      // than the cutoff. A row with either date on or after the cutoff is kept.
      strSQL += "sokutei_dateTime < " + ConvertDatetimeToSQL(date_before, _db_engine) + " ";
      strSQL += "AND receive_date < " + ConvertDatetimeToSQL(date_before, _db_engine) + " ";
      strSQL += " ;";

      // 戻り値
      flag = true;
      return flag;
    }

    /// <summary>値をSQL文字列リテラル用に変換</summary>
    /// <param name="value">値</param>
    /// <returns>変換後文字列</returns>
    private string ToSQLText(object value)
    {
      // Convert.ToString(object) turns null into an empty string and any other value into its
      // ToString text, and the result then goes through ConvertStringToSQL.
      return ConvertStringToSQL(Convert.ToString(value));
    }
  }
}
