/*
 * Each call creates a new DBCommon, connects, runs one SQL text or parameterized command (or a
 * list of them inside one transaction), and disconnects in a finally block, so no connection
 * outlives a call. The only state the instance keeps is the data source, password and engine given
 * to the constructor, plus the last failing SQL. When DBCommon throws an exception whose Message
 * is exactly "ExecuteSqlError", the SQL text that failed is stored for errSQL. The exception is
 * then rethrown unchanged. Other failure codes such as "ConnectError" leave the stored text as it
 * was.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace TDUtil.DB
{
    public class DBAccess
    {
        private string _strDataSource;
        private string _strPassword;
        /// <summary>
        /// Starts empty and is written only on an ExecuteSqlError failure. Later successful calls
        /// never clear it, so it holds the most recent failing statement.
        /// </summary>
        private string _errSQL;
        private DBCommon.DBEngineType _db_engine;
        public string errSQL
        {
            get { return _errSQL; }
        }

        /// <summary>
        /// Nothing is opened here, so a wrong path or password first shows up as a ConnectError on
        /// the first Execute call.
        /// </summary>
        public DBAccess(string dataSource, string password, DBCommon.DBEngineType db_engine = DBCommon.DBEngineType.DB_ENGINE_SQLITE)
        {
            _strDataSource = dataSource;
            _strPassword = password;
            _db_engine = db_engine;
            _errSQL = "";
        }

        /// <summary>
        /// Runs outside any explicit transaction, so the statement takes effect on its own. A query
        /// yields its rows, and a statement that returns no rows yields an empty table.
        /// </summary>
        public DataTable ExecuteNonTranSql(string strSQL)
        {
            DataTable dt = null;

            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);

            try
            {
                cmd.Connect();
                dt = cmd.ExecuteSql(strSQL);
            }
            catch (Exception error)
            {
                if (error.Message.Equals("ExecuteSqlError"))
                {
                    _errSQL = strSQL;
                }
                // A bare throw keeps the DBCommon wrapper exception and its InnerException intact
                // for the caller.
                throw;
            }
            finally
            {
                cmd.Disconnect();
            }
            return dt;
        }

        /// <summary>
        /// Only the SQL text is recorded on failure, not the parameter values bound to it.
        /// </summary>
        public DataTable ExecuteNonTranSql(SQLCommandObject commandObject)
        {
            DataTable dt = null;

            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);

            try
            {
                cmd.Connect();
                dt = cmd.ExecuteSql(commandObject);
            }
            catch (Exception error)
            {
                if (error.Message.Equals("ExecuteSqlError"))
                {
                    _errSQL = commandObject.SQL;
                }
                throw;
            }
            finally
            {
                cmd.Disconnect();
            }
            return dt;
        }


        /// <summary>
        /// Either returns true or throws; false is never returned. An empty list begins and commits
        /// an empty transaction and returns true.
        /// </summary>
        public bool ExecuteTranSql(List<string> listSQL)
        {
            bool blnResult = false;
            int index = 0;

            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);

            try
            {
                cmd.Connect();
                cmd.BeginTransaction();
                // catchで失敗したSQLを示せるよう、1文ずつ実行してからコミットする
                for (index = 0; index < listSQL.Count; index++)
                {
                    cmd.ExecuteSql(listSQL[index]);
                }
                cmd.CommitTransaction();
                blnResult = true;
            }
            catch (Exception error)
            {
                if (error.Message.Equals("ExecuteSqlError"))
                {
                    // index still points at the statement that threw. For example, if the third of
                    // five fails, index is 2 and listSQL[2] is recorded. A commit failure carries
                    // "CommitTransactionError" instead, so index equal to Count is never used
                    // here.
                    _errSQL = listSQL[index];
                }
                // Undoes the statements that ran before the failure. If Commit itself failed,
                // DBCommon has already cleared its transaction, so this does nothing.
                cmd.RollbackTransaction();
                blnResult = false;
                throw;
            }
            finally
            {
                cmd.Disconnect();
            }
            return blnResult;
        }

        /// <summary>
        /// Same flow as the string overload. On failure the SQL of the command at the failing index
        /// is recorded.
        /// </summary>
        public bool ExecuteTranSql(List<SQLCommandObject> listCommandObject)
        {
            bool blnResult = false;
            int index = 0;

            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);

            try
            {
                cmd.Connect();
                cmd.BeginTransaction();

                index = 0;
                for (index = 0; index < listCommandObject.Count; index++)
                {
                    cmd.ExecuteSql(listCommandObject[index]);
                }
                
                cmd.CommitTransaction();
                blnResult = true;
            }
            catch (Exception error)
            {
                if (error.Message.Equals("ExecuteSqlError"))
                {
                    _errSQL = listCommandObject[index].SQL;
                }
                cmd.RollbackTransaction();
                blnResult = false;
                throw;
            }
            finally
            {
                cmd.Disconnect();
            }
            return blnResult;
        }

        public int ExecuteCount(string strSQL)
        {
            int intValue = 0;

            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);

            try
            {
                cmd.Connect();
                // The first column of the first row is converted. For example, "SELECT COUNT(*) …"
                // returning 42 gives 42. An empty result or a non-numeric value throws here
                // without the ExecuteSqlError code, so errSQL is left unchanged.
                intValue = Convert.ToInt32(cmd.ExecuteSql(strSQL).Rows[0][0]);
            }
            catch (Exception error)
            {

                if (error.Message.Equals("ExecuteSqlError"))
                {
                    _errSQL = strSQL;
                }
                throw;
            }
            finally
            {
                cmd.Disconnect();
            }
            return intValue;
        }

        public bool CompactDatabase()
        {
            DBCommon cmd = new DBCommon(_strDataSource, _strPassword, _db_engine);
            // DBCommon.Compact opens and closes the database by itself, so no Connect is needed
            // first.
            return cmd.Compact();
        }
    }
}
