/*
 * Builds literal SQL statements for M_SendMailAddress, one per SendMailAddressObject, and appends
 * them to the caller's list for insert, update or delete. Each object is read through casts to
 * SendMailAddressObject_Property and SendMailAddressObject_Base. Values are written with the
 * inherited helpers: ConvertStringToSQL for text, and ConvertBooleanToSQL and ConvertDatetimeToSQL
 * according to _db_engine. Update and delete find a row by cd_sw, ocm_cd and monitor_idx through
 * MakeWhere. Each method returns false and adds nothing for an empty list, and otherwise adds one
 * statement per element and returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Microsoft.Win32;
using RecCore.Object;
using TDUtil.DB;
using VeltaRel.FileIO;

namespace RecDB.DB {
	/// <summary>
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-SendMailAddress へ 書込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	public class ConvertSendMailAddressWrite_Base : ConvertSQL {
		// ---------------==================================================
		// SQL定数定義
		protected const string SQL_INSERT 
		= "INSERT INTO M_SendMailAddress (   cd_sw, ocm_cd, monitor_idx, mail_address, isSendMail_appendPic, sendMail_hanteiLv, isSendMail_tenso, isSendMail_misokutei, isTensoMail_misokutei, isUsed_address, edit_datetime, txt_1, txt_2, val_1, val_2, isSendMail_blood, sendMail_bloodLv, isTensoMail_blood ) VALUES ";
		/// <summary>
		/// Column assignments follow directly after SET, and MakeWhere closes the statement.
		/// </summary>
		protected const string SQL_UPDATE 
		= "UPDATE M_SendMailAddress SET ";
		protected const string SQL_DELETE
		= "DELETE FROM M_SendMailAddress ";
		// ---------------==================================================
		// private プロパティ宣言
		protected string _txt_1 = "";
		/// <summary>
		/// Written into txt_1 and txt_2 between quotes as they stand; both start empty.
		/// </summary>
		protected string _txt_2 = "";
		protected string _val_1 = "0";
		/// <summary>
		/// Written unquoted into val_2 by ConvertInsertSQL, so it must hold text the engine reads
		/// as a number; it starts as 0.
		/// </summary>
		protected string _val_2 = "0";

		/// <summary>
		/// Receives the numeric Debug and Warn codes logged on entry, on exit and for empty input.
		/// </summary>
		protected SystemLogClass SLC = new SystemLogClass();


		// ---------------==================================================
		// 関数プロトタイプ宣言

		//------------------------------------------------------------------------------
		// - InsertSQL（Object）
		/// <summary>
		/// [エリア]<br />
		/// Param：　各種<br />
		/// Comm ：　指定値を An[Table]へ書込み<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertInsertSQL( List<SendMailAddressObject>	mailObj
											, ref List<string>				listSQL ) {

			SLC.Debug( 72332011 );

			bool ret = false;

			System.Text.StringBuilder sb = null;

			// An empty list logs a warning and returns false, leaving listSQL untouched.
			if( mailObj.Count == 0 ) {
				SLC.Warn( 72332033 );
				SLC.Debug( 72332021 );
				return ret;
			}

			//エリアSQLの作成
			for( int i = 0 ; i < mailObj.Count ; i++ ) {

				// A fresh builder per object, so each element becomes one complete INSERT ending
				// in ); . The VALUES order below must match the 18 columns of SQL_INSERT one for
				// one.
				sb = new StringBuilder();
				sb.Append( SQL_INSERT );

				sb.Append( "( " );
				// cd_sw and monitor_idx are written unquoted through Convert.ToString, while
				// ocm_cd is quoted; a null ocm_cd becomes the empty text ''.
				sb.Append( "  " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).cd_sw)   +  "");
				sb.Append( ", '" + ConvertStringToSQL(Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).ocm_cd) ?? "")   +  "'");
				sb.Append( ", " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).monitor_idx)   +  "");
				// mail_address is escaped directly, so a null address throws
				// NullReferenceException inside ConvertStringToSQL.
				sb.Append( ", '" + ConvertStringToSQL((((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).mail_address))   +  "'");
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_appendPic, _db_engine) +  "" );

				sb.Append( ", " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).sendMail_hanteiLv)   +  "");
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_tenso, _db_engine) +  "" );
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_misokutei, _db_engine) +  "" );
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isTensoMail_misokutei, _db_engine) +  "" );
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isUsed_address, _db_engine) +  "" );
				// edit_datetime takes the time the statement is built, not a value from the
				// object. Under an engine other than SQLite or Access the literal is empty.
				sb.Append( ", " + ConvertDatetimeToSQL( DateTime.Now, _db_engine )   +  "");//現在時刻

				sb.Append( ", '" + Convert.ToString( _txt_1 ) + "'" );
				sb.Append( ", '" + Convert.ToString( _txt_2 ) + "'" );
				// val_1 comes from the object's val_1_1column, read through the
				// SendMailAddressObject_Base cast.
				sb.Append( ", " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Base)mailObj[i]).val_1_1column)   +  "");
				sb.Append( ", " + Convert.ToString(_val_2)   +  "");

				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_blood, _db_engine) +  "" );
				sb.Append( ", " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).sendMail_bloodLv)   +  "");
				sb.Append( ", " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isTensoMail_blood, _db_engine) +  "" );

				sb.Append( " );" );
				// listSQL is appended to and never cleared or replaced, so entries the caller
				// already holds stay in front.
				listSQL.Add( sb.ToString() );
			}

			ret = true;

			SLC.Debug( 72332021 );
			return ret;
		}

		//------------------------------------------------------------------------------
		// - UpdateSQL（Object）
		/// <summary>
		/// [エリア]<br />
		/// Param：　各種<br />
		/// Comm ：　指定値をAn[Table]へ上書き（更新）<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertUpdateSQL( List<SendMailAddressObject>	mailObj
											, ref List<string>				listSQL ) {

			SLC.Debug( 72334011 );

			bool ret = false;

			System.Text.StringBuilder sb = null;

			if( mailObj.Count == 0 ) {
				SLC.Warn( 72334033 );
				SLC.Debug( 72334021 );
				return ret;
			}


			//UpdateSQLの作成
			for( int i = 0 ; i < mailObj.Count ; i++ ) {
				sb = new StringBuilder();
				sb.Append( SQL_UPDATE );

				// Only the settings columns are assigned. cd_sw, ocm_cd and monitor_idx appear
				// only in the WHERE from MakeWhere, and txt_1, txt_2 and val_2 keep their stored
				// values.
				sb.Append( "  mail_address = '" + ConvertStringToSQL((((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).mail_address))   +  "'");
				sb.Append( ", isSendMail_appendPic = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_appendPic, _db_engine) +  "" );

				sb.Append( ", sendMail_hanteiLv = " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).sendMail_hanteiLv)   +  "");
				sb.Append( ", isSendMail_tenso = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_tenso, _db_engine) +  "" );
				sb.Append( ", isSendMail_misokutei = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_misokutei, _db_engine) +  "" );
				sb.Append( ", isTensoMail_misokutei = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isTensoMail_misokutei, _db_engine) +  "" );
				sb.Append( ", isUsed_address = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isUsed_address, _db_engine) +  "" );
				// edit_datetime is refreshed to the current time on each update.
				sb.Append( ", edit_datetime = " + ConvertDatetimeToSQL( DateTime.Now, _db_engine )   +  "");//現在時刻

				sb.Append( ", isSendMail_blood = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isSendMail_blood, _db_engine) +  "" );
				sb.Append( ", sendMail_bloodLv = " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).sendMail_bloodLv)   +  "");
				sb.Append( ", isTensoMail_blood = " + ConvertBooleanToSQL ( ((RecCore.Object.SendMailAddressObject_Property)mailObj[i]).isTensoMail_blood, _db_engine) +  "" );

				sb.Append( ", val_1 = " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Base)mailObj[i]).val_1_1column)   +  "");

				// MakeWhere supplies the WHERE clause and the closing semicolon, so nothing
				// follows it.
				sb.Append( MakeWhere( mailObj[i] ) );
				listSQL.Add( sb.ToString() );
			}

			ret = true;

			SLC.Debug( 72334021 );
			return ret;
		}

		//------------------------------------------------------------------------------
		// - DeleteSql（An_xxxx_Addr_File用）
		/// <summary>
		/// [エリア]<br />
		/// Param：　オブジェクト<br />
		/// Comm ：　指定値を SendMailAddressから削除 []<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertDeleteSQL( List<SendMailAddressObject>	mailObj//An_xxx_Address_File用
											, ref List<string>				listSQL ) {

			SLC.Debug( 72336011 );

			bool ret = false;

			System.Text.StringBuilder sb = null;

			if( mailObj.Count == 0 ) {
				SLC.Warn( 72336033 );
				SLC.Debug( 72336021 );
				return ret;
			}

			//DeleteSQLの作成
			for( int i = 0 ; i < mailObj.Count ; i++ ) {
				sb = new StringBuilder();
				sb.Append( SQL_DELETE );

				// One DELETE per object, matched on the same three key columns as the update; an
				// object that matches no row still yields a statement.
				sb.Append( MakeWhere( mailObj[i] ) );
				listSQL.Add( sb.ToString() );
			}

			ret = true;
			SLC.Debug( 72336021 );
			return ret;
		}


		/// <summary>
		/// For example, cd_sw 1, ocm_cd A1 and monitor_idx 2 yield WHERE cd_sw = 1 AND ocm_cd =
		/// 'A1' AND monitor_idx = 2 ; with extra padding spaces. ocm_cd is escaped and quoted,
		/// while the two numbers are written bare.
		/// </summary>
		private string MakeWhere( SendMailAddressObject mailObj ) {
			StringBuilder sb = new StringBuilder();

			///WHEREエリア
			sb.Append( " WHERE " );
			sb.Append( "       cd_sw = " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj).cd_sw) );
			sb.Append( "   AND ocm_cd = '" + ConvertStringToSQL(Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj).ocm_cd) ?? "") + "'" );
			sb.Append( "   AND monitor_idx = " + Convert.ToString(((RecCore.Object.SendMailAddressObject_Property)mailObj).monitor_idx) );
			sb.Append( " ;" );

			return sb.ToString();
		}

	}
}
