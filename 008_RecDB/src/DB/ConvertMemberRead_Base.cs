/*
 * Reads member records by building SELECT statements for the member table or its work table and
 * turning the result rows into MemberObject lists or a single latest-edit timestamp. A caller
 * picks the query through the flags on MemberSelectObject in ConvertSelectSQL, runs the returned
 * SQL elsewhere, and passes the resulting DataTable to the matching DataTable2Object overload. The
 * row-list overload pairs with the SELECT statements that return member columns. The timestamp
 * overload pairs with the guid-filtered MAX query. Table names come from two protected fields, so
 * a subclass can point the same SQL at other tables.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using VeltaRel.FileIO;
using RecCore.Global;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
	/// <summary>
	/// Summary description for ConvertMemberRead.
	/// </summary>
	public class ConvertMemberRead_Base:ConvertSQL
	{
        #region SQl文
        /// <summary>
        /// COUNT on a column counts only rows where edit_datetime is not NULL, so rows with a NULL
        /// edit time are left out of the total.
        /// </summary>
        protected const string SQL_COUNT =
            @"SELECT COUNT(edit_datetime) FROM M_Member";

		/// <summary>
		/// The {0} placeholder takes the table name through string.Format. The text ends after the
		/// FROM clause so that a WHERE and an ORDER BY can be appended.
		/// </summary>
		protected const string SQL_SELECT_ALL =
			@"SELECT " +
			@"	member_id," +
			@"	start_date," +
			@"	company_cd," +
			@"	office_cd," +
			@"	member_name," +
			@"	member_kana," +
			@"	member_picFileName," +
			@"	user_registDateTime,"+
            @"  user_editDateTime,"+
			@"  edit_datetime,"+
			@"	isMenber_life," +
			@"	mailAddress_grpCd," +
			@"	zokusei_cd," +
			@"	car_no," +
			@"	member_subId," +
			@"	isCall_tenko," +
			@"	isBld_hissusya," +
			@"	isOp1_hissusya," +
			@"	isOp2_hissusya," +
			@"	isOp3_hissusya," +
			@"	txt_1," +
			@"	txt_2," +
			@"	txt_3," +
			@"	txt_4," +
			@"	txt_5," +
			@"	val_1," +
			@"	val_2," +
			@"	val_3," +
			@"	val_4," +
			@"	val_5, " +
            @" group1_cd, " +
            @" group2_cd, " +
            @" measure_type, " +
            @"  guid ," +
            @" icCardNumber " +
			@"FROM " +
            @"   {0} ";

        /// <summary>
        /// For each member_id and company_cd pair, the inner query finds the latest start_date that
        /// is not after {0}. The join then fetches that exact row, and the outer WHERE keeps it
        /// only if the life flag equals {1}. For example, with rows starting on day 1 and day 10
        /// and {0} on day 5, only the day 1 row is returned. If that row's flag is false, the
        /// member is omitted entirely; no earlier row is used instead.
        /// </summary>
        protected const string SQL_SELECT_EFFECT =
            @"SELECT " +
            @"MainKey.member_id AS member_id, " +
            @"MainKey.start_date AS start_date, " +
            @"MainKey.company_cd AS company_cd, " +
            @"MainDat.office_cd AS office_cd, " +
            @"MainDat.member_name AS member_name, " +
            @"MainDat.member_kana AS member_kana, " +
            @"MainDat.member_picFileName AS member_picFileName, " +
            @"MainDat.user_registDateTime AS user_registDateTime, " +
            @"MainDat.user_editDateTime AS user_editDateTime, " +
            @"MainDat.edit_datetime AS edit_datetime, " +
            @"MainDat.isMenber_life AS isMenber_life, " +
            @"MainDat.mailAddress_grpCd AS mailAddress_grpCd, " +
            @"MainDat.zokusei_cd AS zokusei_cd, " +
            @"MainDat.car_no AS car_no, " +
            @"MainDat.member_subId AS member_subId, " +
            @"MainDat.isCall_tenko AS isCall_tenko, " +
            @"MainDat.isBld_hissusya AS isBld_hissusya, " +
            @"MainDat.isOp1_hissusya AS isOp1_hissusya, " +
            @"MainDat.isOp2_hissusya AS isOp2_hissusya, " +
            @"MainDat.isOp3_hissusya AS isOp3_hissusya, " +
            @"MainDat.txt_1 AS txt_1, " +
            @"MainDat.txt_2 AS txt_2, " +
            @"MainDat.txt_3 AS txt_3, " +
            @"MainDat.txt_4 AS txt_4, " +
            @"MainDat.txt_5 AS txt_5, " +
            @"MainDat.val_1 AS val_1, " +
            @"MainDat.val_2 AS val_2, " +
            @"MainDat.val_3 AS val_3, " +
            @"MainDat.val_4 AS val_4, " +
            @"MainDat.val_5 AS val_5, " +
            @"MainDat.group1_cd AS group1_cd, " +
            @"MainDat.group2_cd AS group2_cd, " +
            @"MainDat.measure_type AS measure_type " +
            @", MainDat.guid AS guid "+
            @", MainDat.icCardNumber AS icCardNumber "+ 
            @"FROM " +
            @"( " +
            @"SELECT " +
            @"   member_id " +
            @" , MAX(start_date) AS start_date " +
            @" , company_cd " +
            @"   FROM " +
            @"       M_Member " +
            @"   WHERE " +
            @"       start_date <= {0} " +
            @" GROUP BY " +            
            @"       member_id " +
            @"      , company_cd " +
            @") AS MainKey INNER JOIN " +
            @"    M_Member AS MainDat " +
            @"ON MainKey.member_id = MainDat.member_id " +
            @" AND MainKey.start_date = MainDat.start_date " +
            @" AND MainKey.company_cd = MainDat.company_cd " +
            @" WHERE " +
            @"MainDat.isMenber_life = {1} ";

		/// <summary>
		/// This is the default ordering for full and effective-member listings. The trailing
		/// semicolon means nothing can be appended after it.
		/// </summary>
		protected const string SQL_ORDER_BY =
            @" ORDER BY " +
			@"		company_cd ASC" +
			@"	,	member_id ASC" +
			@"	,	start_date ASC" +
			@"	,	isMenber_life ASC ;";

		/// <summary>
		/// This ordering is used when isSort_tcpMode is set. It sorts by user edit time instead of
		/// start date and life flag.
		/// </summary>
		protected const string SQL_ORDER_BY_TCP =
            @" ORDER BY " +
            @"		company_cd ASC" +
            @"	,	member_id ASC" +
            @"	,	user_editDateTime ASC ;";
        #endregion



        /// <summary>
        /// Returns a single row with one column. That column is NULL when no row matches, which the
        /// timestamp overload of DataTable2Object checks for.
        /// </summary>
        protected const string SQL_SELECT_LATEST_USEREDITDATETIME =
            @"SELECT " +
            @"	MAX(user_editDateTime) AS userEditDateTimeLatest " +
            @"FROM " +
            @"   {0} ";

        /// <summary>
        /// These names are substituted into the {0} of SQL_SELECT_ALL and
        /// SQL_SELECT_LATEST_USEREDITDATETIME. The choice between them is made by isWorkTable.
        /// </summary>
        protected string _workTableName = "M_MemberWork";
        protected string _tableName     = "M_Member";

		//-----------------------------------------------------------------------
		/// <summary>	ログ用インスタンス	</summary>
		//-----------------------------------------------------------------------
		protected SystemLogClass SLC = new SystemLogClass();

		#region Constructors
		public ConvertMemberRead_Base()
		{
		}
		#endregion

		#region DataTableからObjectへの変換

		/// <summary>
		/// Replaces memObj with a new list holding one object per row, in row order. An empty table
		/// yields an empty list and true. A NULL in any column read with ToDateTime or ToInt32
		/// throws out of the method instead of returning false.
		/// </summary>
		public virtual bool DataTable2Object( DataTable dt, ref List<MemberObject> memObj )
		{			
			SLC.Debug( 72215011 );
			
			bool rtn = false;

			memObj = new List<MemberObject>();
			for ( int i = 0; i < dt.Rows.Count; i++ )
			{
				MemberObject obj = new MemberObject();
				obj.member_id=				Convert.ToString(	dt.Rows[i]["member_id"] );
				obj.start_date=				Convert.ToDateTime(	dt.Rows[i]["start_date"] );
				obj.member_kana=            Convert.ToString(   dt.Rows[i]["member_kana"]);
				obj.member_picFileName=     Convert.ToString(   dt.Rows[i]["member_picFileName"]);
				obj.user_registDateTime=	Convert.ToDateTime(	dt.Rows[i]["user_registDateTime"]); 
				obj.user_editDateTime=		Convert.ToDateTime(	dt.Rows[i]["user_editDateTime"] );
				obj.edit_datetime = Convert.ToDateTime(dt.Rows[i]["edit_datetime"]);

                obj.member_id = Convert.ToString(dt.Rows[i]["member_id"]);
				obj.company_cd=				Convert.ToString(	dt.Rows[i]["company_cd"] );				
				obj.office_cd=				Convert.ToString(	dt.Rows[i]["office_cd"] );
				obj.member_name=			Convert.ToString(	dt.Rows[i]["member_name"] );
				obj.member_picFileName=			Convert.ToString(	dt.Rows[i]["member_picFileName"] );
				// The column value is passed to ConvertBooleanToOBJ as a string, so the result
				// depends on how that helper reads the engine's boolean representation.
				obj.isMenber_life=			ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isMenber_life"] ) );
				obj.mailAddress_grpCd=		Convert.ToString(	dt.Rows[i]["mailAddress_grpCd"] );
				obj.zokusei_cd=				Convert.ToInt32(	dt.Rows[i]["zokusei_cd"] );
				obj.car_no=					Convert.ToInt32(	dt.Rows[i]["car_no"] );
				obj.member_subId=			Convert.ToString(	dt.Rows[i]["member_subId"] );
				obj.isCall_tenko=			ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isCall_tenko"] ) );
				obj.isBld_hissusya=			ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isBld_hissusya"] ) );
				// The isOp1_hissusya column is stored in the isTaion_alcBld_hissusya property.
				obj.isTaion_alcBld_hissusya=ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isOp1_hissusya"] ) );
				obj.isOp2_hissusya=			ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isOp2_hissusya"] ) );
				obj.isOp3_hissusya=			ConvertBooleanToOBJ( Convert.ToString(   dt.Rows[i]["isOp3_hissusya"] ) );

                obj.group1_cd = Convert.ToString(dt.Rows[i]["group1_cd"]);
                obj.group2_cd = Convert.ToString(dt.Rows[i]["group2_cd"]);
                obj.measure_type = Convert.ToInt32(dt.Rows[i]["measure_type"]);
                obj.guid = Convert.ToString(dt.Rows[i]["guid"]);
                obj.icCardNumber = Convert.ToString(dt.Rows[i]["icCardNumber"]);

                obj.val1 = Convert.ToInt32(dt.Rows[i]["val_1"]);

				memObj.Add(obj);
			}
			rtn = true;

			SLC.Debug( 72215021 );
			
			return rtn;
		}

		/// <summary>
		/// Requires at least one row, because row 0 is read without a count check. When the MAX is
		/// NULL, latestUserEditDateTime keeps whatever value the caller passed in. In both cases
		/// the method returns true.
		/// </summary>
		public virtual bool DataTable2Object(DataTable dt, ref DateTime latestUserEditDateTime)
		{
			SLC.Debug( 72215011 );
			
			bool rtn = false;

            if (dt.Rows[0]["userEditDateTimeLatest"] != System.DBNull.Value)
            {
                latestUserEditDateTime = Convert.ToDateTime(dt.Rows[0]["userEditDateTimeLatest"]);
            }
			
			rtn = true;

			SLC.Debug( 72215021 );
			
			return rtn;
		}
			
		#endregion

		#region ObjectからSQLへの変換

		/// <summary>
		/// Three cases apply. When isCount is set, the COUNT SQL is returned and Obj is not read.
		/// Otherwise the isMember_All branch builds a listing, and the isMember_life branch clears
		/// the builder and overwrites strSQL when that flag is also set. If neither flag is set,
		/// strSQL is left untouched and false is returned.
		/// </summary>
		public virtual bool ConvertSelectSQL( MemberSelectObject Obj, bool isCount, ref string strSQL )
		{
			SLC.Debug( 72215031 );
			string strMemberDatetime;
			
			bool rtn = false;
			if( isCount )
			{
				strSQL = SQL_COUNT;

				rtn = true;
			}		 
			else
			{
				// StringBuilder インスタンス生成
				StringBuilder sbCommand = new StringBuilder();

				// The listing is the table or work table, optionally filtered by user edit time,
				// then ordered by one of the two ORDER BY constants.
				if( Obj.isMember_All == true  )
				{
					// WORKテーブル・MEMBERテーブルを使い分ける
					if ( Obj.isWorkTable == false )
					{
						sbCommand.Append( string.Format( SQL_SELECT_ALL, _tableName ) );
					}
					else
					{
						sbCommand.Append(string.Format(SQL_SELECT_ALL, _workTableName));
					}

					
					// Only rows whose user edit time is strictly later than Member_DateTime match.
					// The time is formatted to whole seconds, so fractional seconds are dropped
					// from the bound.
					if( Obj.isMember_Date == true )
					{
                        // 会員更新 (グローバル共有版)
						strMemberDatetime = Obj.Member_DateTime.ToString( "yyyy/MM/dd HH:mm:ss" );
						sbCommand.Append( string.Format( " WHERE user_editDateTime > '{0}' ", strMemberDatetime ) );
                        if (Obj.isGuid)
                        {
                            // A null setting becomes an empty string. Single quotes are doubled so
                            // that the value stays inside its SQL literal.
                            sbCommand.Append("   AND GUID = '" + (GlobalData.Setting.CommonSection.systemDriveGUID ?? string.Empty).Replace("'", "''") + "' ");
                        }
					}
					// ConvertRead/Write操作できなくなるが、要求仕様により。。。
					if ( Obj.isSort_tcpMode == true )
					{
						sbCommand.Append(SQL_ORDER_BY_TCP);
					}
					else
					{
						sbCommand.Append(SQL_ORDER_BY);
					}

					strSQL = sbCommand.ToString();

					rtn = true;
				}



				// The effective-member query is filled with the current time and a true flag. Both
				// values are converted through helpers that format them for _db_engine.
				if (Obj.isMember_life == true )
				{

					string dtNow = ConvertDatetimeToSQL( AlcRecUtilityClass.NowDateTime() , _db_engine );
					
					string isMember_life = ConvertBooleanToSQL( true, _db_engine );

					// Resetting the length discards any listing that the isMember_All branch built
					// into the same builder.
					sbCommand.Length = 0;
					sbCommand.Append(SQL_SELECT_EFFECT);
					sbCommand.Append( SQL_ORDER_BY );

				    sbCommand.Replace( "{0}", dtNow );

					sbCommand.Replace( "{1}", isMember_life );


                    strSQL = sbCommand.ToString();

					rtn = true;
					}
                }
			SLC.Debug( 72215041 );
			
			return rtn;
		} 

        /// <summary>
        /// Builds the MAX(user_editDateTime) query for the table or work table, restricted to rows
        /// with the given guid. The method always returns true.
        /// </summary>
        public virtual bool ConvertSelectSQL(MemberSelectObject Obj, ref string strSQL)
        {
            SLC.Debug(72215031);
            bool rtn = false;
            // StringBuilder インスタンス生成
            StringBuilder sbCommand = new StringBuilder();

            // WORKテーブル・MEMBERテーブルを使い分ける
            if (Obj.isWorkTable == false)
            {
                sbCommand.Append(string.Format(SQL_SELECT_LATEST_USEREDITDATETIME, _tableName));
            }
            else
            {
                sbCommand.Append(string.Format(SQL_SELECT_LATEST_USEREDITDATETIME, _workTableName));
            }
            // A null guid becomes an empty string, and quotes are doubled to keep the value inside
            // the literal.
            sbCommand.Append(" WHERE guid = '" + (Obj.guid ?? string.Empty).Replace("'", "''") + "' ");

            strSQL = sbCommand.ToString();

            rtn = true;

            SLC.Debug(72215041);

            return rtn;
        }


        #endregion


	}

}
