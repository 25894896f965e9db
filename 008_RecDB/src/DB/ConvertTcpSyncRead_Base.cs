/*
 * Builds the SELECT or COUNT statement for T_TcpSync and turns the rows of the resulting DataTable
 * into TcpSyncObject instances. ConvertSelectSQL can filter on one guid and orders full reads by
 * ROWID. DataTable2Object expects the guid column and both date columns that SQL_SELECT returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using RecCore.Object;
using VeltaRel.FileIO;
using TDUtil.DB;

namespace RecDB.DB {
	/// <summary>
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-T_TcpSync から 読込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	public class ConvertTcpSyncRead_Base : ConvertSQL {
		// ---------------==================================================
		// SQL定数定義
		protected const string SQL_COUNT 
		= "SELECT COUNT(guid) FROM {0} ";

		protected const string SQL_SELECT 
		= "SELECT   guid " +
			", member_lastEditDateTime " +
			", license_lastEditDateTime " +
			"  FROM {0} ";

		// ---------------==================================================
		// private プロパティ宣言
		protected string _tableName = "T_TcpSync";

		protected SystemLogClass SLC = new SystemLogClass();



		//------------------------------------------------------------------------------
		// - DataTable2Object（List<eachObj>）
		/// <summary>
		/// [エリア]<br />
		/// Param：　DataTable（prm_dt）<br />
		/// Comm ：　複数-値を DataTabl から tcpSyncObj へ格納<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool DataTable2Object( DataTable			dt
											, ref List<TcpSyncObject>	tcpSyncObj ) {

			SLC.Debug( 73415011 );

			bool ret = false;

			// The caller's list is replaced by a new one, so earlier contents are dropped; an
			// empty table gives an empty list and still returns true.
			tcpSyncObj = new List<TcpSyncObject>();

			for( int i = 0 ; i < dt.Rows.Count ; i++ ) {
				TcpSyncObject cOBj = new TcpSyncObject();

				cOBj.guid					= Convert.ToString(dt.Rows[i]["guid"]);
				// Convert.ToDateTime throws InvalidCastException on a DBNull cell, and a column
				// missing from dt makes the indexer throw.
				cOBj.member_lastEditDateTime	= Convert.ToDateTime(dt.Rows[i]["member_lastEditDateTime"]);
				cOBj.license_lastEditDateTime	= Convert.ToDateTime(dt.Rows[i]["license_lastEditDateTime"]);

				tcpSyncObj.Add( cOBj );
			}

			ret = true;
			SLC.Debug( 73415021 );
			return ret;
		}

		//------------------------------------------------------------------------------
		// - ConvertSelectSQL
		/// <summary>
		/// [エリア]<br />
		/// Param：　Where文で使う各値<br />
		/// Comm ：　指定値を   Table-T_TcpSync  から読み込む SQLを作成<br />
		/// </summary>
		//------------------------------------------------------------------------------
		public virtual bool ConvertSelectSQL( string					guid		//空なら全件
											  , bool					isCount
											  , ref string				strSQL ) {

			SLC.Debug( 73415031 );

			bool ret = false;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();


			if( isCount ) {
				sb.Append( string.Format( SQL_COUNT, _tableName ) );
			} else {
				sb.Append( string.Format( SQL_SELECT, _tableName ) );
			}

			// A null or empty guid leaves out the WHERE, so the statement covers every row. With
			// guid abc and isCount set, the result is SELECT COUNT(guid) FROM T_TcpSync  WHERE
			// guid = 'abc' ;.
			if( !String.IsNullOrEmpty( guid )) {
				sb.Append(" WHERE guid = '" + ConvertStringToSQL(guid) + "' " );
			}
		

			if( isCount ) {
				//ここに来たら何もしない
			} else {
				// Only the list form is ordered; ROWID is the implicit row id of SQLite tables.
				sb.Append(" ORDER BY ROWID "  );
			}
			sb.Append(";");


			strSQL = sb.ToString();

			ret = true;

			SLC.Debug( 73415041 );
			return ret;
		}

	}
}
