/*
 * Converts rows from the sync-control table into SyncControlObject values. The SQL_SELECT constant
 * gives the columns these methods read. GetLastUpdate merges rows into a caller-owned dictionary
 * keyed by master_type and keeps the newest entry per type. DataTable2Object returns every row as
 * a list in row order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using VeltaRel.FileIO;

using RecCore.Global;
using RecCore.Object;
using RecDB.Object;

namespace RecDB.DB
{
	/// <summary>
	/// Summary description for ConvertSyncControlRead.
	/// </summary>
	public class ConvertSyncControlRead_Base:ConvertSQL
	{
		#region SQL文
		public const string SQL_SELECT = @"SELECT last_update, master_type, created, modified FROM T_SyncControl ";
																			   
		#endregion

        //-----------------------------------------------------------------------
        /// <summary>	ログ用インスタンス	</summary>
        //-----------------------------------------------------------------------
        protected SystemLogClass SLC = new SystemLogClass();

        #region Constructors
		public ConvertSyncControlRead_Base()
		{
		}
		#endregion

		/// <summary>
		/// The dictionary is not cleared and must not be null. It can already hold entries from
		/// earlier calls, which take part in the newest-wins comparison.
		/// </summary>
		public virtual bool GetLastUpdate( DataTable dt, ref Dictionary<short, SyncControlObject> dicSyncTime )
		{
            SLC.Debug( 72217081 );
			
			bool rtn = false;

			for ( int i = 0; i < dt.Rows.Count; i++ )
			{
				try
				{
					SyncControlObject obj = new SyncControlObject();
					short type = Convert.ToInt16( dt.Rows[i]["master_type"] );

					obj.last_update     =Convert.ToDateTime( dt.Rows[i]["last_update"] );
					obj.master_type     =Convert.ToInt16(    dt.Rows[i]["master_type"] );
					obj.created         =Convert.ToDateTime( dt.Rows[i]["created"] );
					obj.modified        =Convert.ToDateTime( dt.Rows[i]["modified"] );

					// A row replaces an existing entry only if its last_update is strictly later.
					// A row with an equal or older time leaves the earlier entry in place.
					if ( dicSyncTime.ContainsKey( type ) )
					{
						if ( dicSyncTime[type].last_update < obj.last_update )
						{
							dicSyncTime[type] = obj;
						}
					}
					else
					{
						dicSyncTime.Add( type, obj );
					}
				}
				catch
				{
					// The first row that fails to convert ends the loop. Later rows are not
					// merged, and the method returns false.
					return false;
				}
			}
			rtn = true;

			SLC.Debug( 72217091 );

			return rtn;
		}

        /// <summary>
        /// The list is replaced first. On a conversion failure, the method returns false, and the
        /// list keeps the rows already converted.
        /// </summary>
        public virtual bool DataTable2Object(DataTable dt, ref List<SyncControlObject> listSyncObj)
        {
            listSyncObj = new List<SyncControlObject>();

            for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
            {
                SyncControlObject obj = new SyncControlObject();

                try
                {
                    obj.master_type = Convert.ToInt16(dt.Rows[rowIndex]["master_type"]);
                    obj.last_update = Convert.ToDateTime(dt.Rows[rowIndex]["last_update"]);
                    obj.master_type = Convert.ToInt16(dt.Rows[rowIndex]["master_type"]);
                    obj.created = Convert.ToDateTime(dt.Rows[rowIndex]["created"]);
                    obj.modified = Convert.ToDateTime(dt.Rows[rowIndex]["modified"]);

                    listSyncObj.Add(obj);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }
    }
}
