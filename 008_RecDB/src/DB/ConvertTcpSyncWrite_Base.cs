/*
 * Builds literal INSERT, UPDATE and DELETE statements for T_TcpSync from a list of TcpSyncObject,
 * one statement per element, and appends them to the caller's list. The table name comes from
 * _tableName through the {0} slot of each template. guid is escaped and quoted, and both
 * timestamps are formatted by ConvertDatetimeToSQL for the inherited _db_engine. Each method
 * returns false with a warning and adds nothing for an empty list, and otherwise returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;

using RecCore.Object;
using VeltaRel.FileIO;


namespace RecDB.DB {
	/// <summary>
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-T_TcpSync へ 書込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	public class ConvertTcpSyncWrite_Base : ConvertSQL {

		// ---------------==================================================
		// SQL定数定義
		protected const string SQL_INSERT
		= "INSERT INTO {0} (  guid" +
			", member_lastEditDateTime" +
			", license_lastEditDateTime" +
			" ) VALUES ";

		protected const string SQL_UPDATE
		= "UPDATE {0} SET ";

		protected const string SQL_DELETE
		= "DELETE FROM {0} ";


		// ---------------==================================================
		// private プロパティ宣言
		protected string _tableName = "T_TcpSync";

		protected SystemLogClass SLC = new SystemLogClass();


		// ---------------==================================================
		// 関数プロトタイプ宣言


		//------------------------------------------------------------------------------
		// - ConvertInsertSQL
		/// <summary>
		/// [エリア]<br />
		/// Param：　tcpSyncObj<br />
		/// Comm ：<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertInsertSQL( List<TcpSyncObject>		tcpSyncObj
											, ref List<string>		listSQL ) {

			SLC.Debug( 73512011 );

			bool ret = false;
			System.Text.StringBuilder sb = null;


			//TCPSyncビュー が無かったら何もしない
			if( tcpSyncObj.Count == 0 ) {
				SLC.Warn( 73512033 );
				SLC.Debug( 73512021 );
				return ret;
			}

			//エリアSQLの作成
			for( int i = 0 ; i < tcpSyncObj.Count ; i++ ) {

				sb = new StringBuilder();
				// For guid g1 this produces INSERT INTO T_TcpSync (  guid,
				// member_lastEditDateTime, license_lastEditDateTime ) VALUES (  'g1' , date , date
				// ); where each date is a quoted literal for SQLite or a #-delimited one for
				// Access.
				sb.Append( string.Format( SQL_INSERT, _tableName ) );

				sb.Append( "( " );
				// A null guid throws NullReferenceException in ConvertStringToSQL.
				sb.Append( "  '" + ConvertStringToSQL(tcpSyncObj[i].guid) + "' " );
				sb.Append( ", " + ConvertDatetimeToSQL(tcpSyncObj[i].member_lastEditDateTime, _db_engine) + " ");
				sb.Append( ", " + ConvertDatetimeToSQL(tcpSyncObj[i].license_lastEditDateTime, _db_engine) + " ");
				sb.Append( " );" );

				// listSQL is appended to, not replaced, so the caller's existing entries stay in
				// front.
				listSQL.Add( sb.ToString( ) );
			}

			ret = true;
			SLC.Debug( 73512021 );
			return ret;
		}

		//------------------------------------------------------------------------------
		// - ConvertUpdateSQL
		/// <summary>
		/// [エリア]<br />
		/// Param：　tcpSyncObj<br />
		/// Comm ：　<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertUpdateSQL( List<TcpSyncObject>	tcpSyncObj
											, ref List<string>	listSQL ) {

			SLC.Debug( 73514041 );

			bool ret			= false;
			System.Text.StringBuilder	sb	= null;

			//tcpSyncObjにデータがない場合　何もしない
			if( tcpSyncObj.Count == 0 ) {
				SLC.Warn( 73514063 );
				SLC.Debug( 73514051 );
				return ret;
			}

			//UpdateSQLの作成
			for( int i = 0 ; i < tcpSyncObj.Count ; i++ ) {
				sb = new StringBuilder();
				sb.Append( string.Format( SQL_UPDATE, _tableName ) );

				// Both timestamps are overwritten. The row is found by guid alone, so an update
				// for a guid that is not stored changes nothing.
				sb.Append( "  member_lastEditDateTime = " + ConvertDatetimeToSQL(tcpSyncObj[i].member_lastEditDateTime, _db_engine) + " ");
				sb.Append( ", license_lastEditDateTime = " + ConvertDatetimeToSQL(tcpSyncObj[i].license_lastEditDateTime, _db_engine) + " ");

				sb.Append(" WHERE ");
				sb.Append(" guid = '" + ConvertStringToSQL(tcpSyncObj[i].guid) + "' ");

				sb.Append(";");
				listSQL.Add( sb.ToString() );
			}

			ret = true;
			SLC.Debug( 73514051 );
			return ret;
		}

		//------------------------------------------------------------------------------
		// - ConvertDeleteSQL
		/// <summary>
		/// [エリア]<br />
		/// Param：　tcpSyncObj<br />
		/// Comm ：　<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertDeleteSQL( List<TcpSyncObject>		tcpSyncObj
											, ref List<string>		listSQL ) {

			SLC.Debug( 73516071 );

			bool ret = false;
			System.Text.StringBuilder sb = null;


			//tcpSyncObjにデータがない場合　何もしない
			if( tcpSyncObj.Count == 0 ) {
				SLC.Warn( 73516093 );
				SLC.Debug( 73516081 );
				return ret;
			}

			//DeleteSQLの作成
			for( int i = 0 ; i < tcpSyncObj.Count ; i++ ) {
				sb = new StringBuilder();
				sb.Append( string.Format( SQL_DELETE, _tableName ) );

				// A null or empty guid omits the WHERE, so that element yields DELETE FROM
				// T_TcpSync ; which applies to every row of the table.
				if(!String.IsNullOrEmpty(tcpSyncObj[i].guid)) {
					sb.Append(
						" WHERE " +
						" guid = '" + ConvertStringToSQL(tcpSyncObj[i].guid) + "' "
					);
				}

				sb.Append(";");
				// Each element adds exactly one statement, so listSQL grows by the list's count.
				listSQL.Add( sb.ToString() );
			}

			ret = true;
			SLC.Debug( 73516081 );
			return ret;
		}
	}
}
