/*
 * Wraps one database connection and at most one current transaction, using SQLite objects or OLE
 * DB (Access) objects according to the engine type chosen at construction. The constructor only
 * builds the connection string. Connect opens the connection,
 * BeginTransaction/CommitTransaction/RollbackTransaction manage the transaction, ExecuteSql runs
 * statements on the open connection inside that transaction when one exists, and Disconnect closes
 * and releases it. Failures are rethrown as plain Exceptions whose Message is a fixed code such as
 * "ConnectError" or "ExecuteSqlError", with the provider error as InnerException; DBAccess matches
 * on these texts. Compact works on the database file without needing a prior Connect.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TDUtil.FileIO;

using System.Data.SQLite;

namespace TDUtil.DB
{
    public class DBCommon
    {
        /// <summary>
        /// Decides which field pair each method uses: SQLite uses _con/_trn, and both Access values
        /// share _conOLEDB/_trnOLEDB.
        /// </summary>
        public enum DBEngineType
        {
            DB_ENGINE_SQLITE = 0,
            DB_ENGINE_ACCESS_ACCDB = 1,
            DB_ENGINE_ACCESS_MDB = 2,
        }

        public static class TemperatureMeasureSection
        {
            public enum TemperatureDBTyingFilter
            {
                None = 0,
                TyingALC = 1,
                TyingBLD = 2,
                /// <summary>
                /// All (3) is numerically TyingALC (1) combined with TyingBLD (2) under bitwise OR.
                /// </summary>
                All = 3
            }
           
        }


        /// <summary>
        /// Built once in the constructor and assigned to the connection object on every Connect.
        /// </summary>
        private string _strConnectionString;
        private string _strDataSource;
        private string _strPassword;
        /// <summary>
        /// An instance uses either the SQLite pair or the OLE DB pair, never both. Each field is
        /// null until Connect or BeginTransaction and returns to null after Disconnect, Commit or
        /// Rollback.
        /// </summary>
        private SQLiteConnection _con;
        private SQLiteTransaction _trn;
        private System.Data.OleDb.OleDbConnection _conOLEDB;
        private System.Data.OleDb.OleDbTransaction _trnOLEDB;

        private DBEngineType _db_engineType;

        /// <summary>
        /// Set by MakeConnection to the raw data source. Compact uses this path as the file to
        /// replace.
        /// </summary>
        string _filePath = string.Empty;
        string _passWord = string.Empty;
        public DBCommon(string dataSource, string password, DBEngineType db_engine = DBEngineType.DB_ENGINE_SQLITE)
        {
            _strDataSource = dataSource;
            _strPassword = password;
            _db_engineType = db_engine;

            // MakeConnection switches on the _db_engineType field, not on a parameter, so that
            // field must be assigned before this call.
            _strConnectionString = MakeConnection(dataSource, password);
        }

        /// <summary>
        /// Builds the string in the order provider, data source, password, then the SQLite sync
        /// option. For example, SQLite with "a.db" and an empty password gives "Data
        /// Source=a.db;Synchronous=Full;", while ACCDB with "x.accdb" and password p gives
        /// "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=x.accdb;Jet OLEDB:Database Password=p;".
        /// </summary>
        private string MakeConnection(string dataSource, string password)
        {
            string strConnectionString = "";

            switch (_db_engineType)
            {
                case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    {
                        strConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                        break;
                    }
                case DBEngineType.DB_ENGINE_ACCESS_MDB:
                    {
                        strConnectionString += "Provider=Microsoft.Jet.OLEDB.4.0;";
                        break;
                    }
                case DBEngineType.DB_ENGINE_SQLITE:
                    {
                        break;
                    }
                default:
                    break;
            }
            // Compact later rebuilds this exact "Data Source=…;" segment from _filePath to swap in
            // its temporary file, so its format here and there must stay identical.
            strConnectionString += "Data Source="+ dataSource +";";

            _filePath = dataSource;
            _passWord = password;

            switch (_db_engineType)
            {
                case DBEngineType.DB_ENGINE_SQLITE:
                    {
                        // password must be non-null, because Equals is called on it. An empty
                        // string adds no password key.
                        if (!password.Equals(""))
                        {
                            strConnectionString += "password=" + password + ";";
                        }
                        break;
                    }
                case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBEngineType.DB_ENGINE_ACCESS_MDB:
                    {
                        if (!password.Equals(""))
                        {
                            strConnectionString += "Jet OLEDB:Database Password=" + password + ";";
                        }
                        break;
                    }
                default:
                    break;
            }

            // Synchronous is a SQLite connection option, so it is added for every engine except
            // the two Access ones.
            if (_db_engineType != DBEngineType.DB_ENGINE_ACCESS_ACCDB && _db_engineType != DBEngineType.DB_ENGINE_ACCESS_MDB)
            {
                strConnectionString += "Synchronous=Full;";
            }

            return strConnectionString;
        }

        /// <summary>
        /// Reuses the existing connection object if there is one. Calling Connect again without
        /// Disconnect fails on an already-open connection and surfaces as ConnectError.
        /// </summary>
        public void Connect()
        {
            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            {
                                if (_con == null)
                                {
                                    _con = new SQLiteConnection();
                                }
                                _con.ConnectionString = _strConnectionString;
                                _con.Open();
                            }
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            if (_conOLEDB == null)
                            {
                                _conOLEDB = new System.Data.OleDb.OleDbConnection();
                            }
                            _conOLEDB.ConnectionString = _strConnectionString;
                            _conOLEDB.Open();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any provider error becomes the fixed "ConnectError" message, with the original
                // kept as InnerException.
                throw new Exception("ConnectError", ex);
            }
        }

        /// <summary>
        /// Clearing the field makes the next Connect build a fresh connection object. When no
        /// connection exists, nothing is done.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            if (_con != null)
                            {
                                _con.Close();
                                _con.Dispose();
                                _con = null;
                            }
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            if (_conOLEDB != null)
                            {
                                _conOLEDB.Close();
                                _conOLEDB.Dispose();
                                _conOLEDB = null;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("DisconnectError", ex);
            }
        }

        /// <summary>
        /// Requires a prior Connect. Fill runs any statement, returning rows for queries and an
        /// empty table otherwise. The command joins the current transaction, or none if the
        /// transaction field is null. For an unknown engine value the table comes back empty
        /// without running anything.
        /// </summary>
        public DataTable ExecuteSql(string strSQL)
        {
            DataTable dt = new DataTable();

            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            SQLiteCommand cmd = new SQLiteCommand(strSQL, _con, _trn);
                            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                            da.Fill(dt);
                            da.Dispose();
                            cmd.Dispose();
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(strSQL, _conOLEDB, _trnOLEDB);
                            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
                            da.Fill(dt);
                            da.Dispose();
                            cmd.Dispose();
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteSqlError", ex);
            }

            return dt;
        }

        /// <summary>
        /// Runs each statement with ExecuteNonQuery and then commits the current transaction. If no
        /// transaction was begun, the commit is a no-op and each statement stands on its own. A
        /// failure midway leaves any open transaction for the caller to roll back.
        /// </summary>
        public void ExecuteSql(List<string> _strSqlList)
        {
            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand())
                            {
                                cmd.Connection = _con;
                                cmd.Transaction = _trn;

                                foreach (var item in _strSqlList)
                                {
                                    cmd.CommandText = item;
                                    cmd.ExecuteNonQuery();
                                }
                                CommitTransaction();
                                _trn = null;
                            }
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand())
                            {
                                cmd.Connection = _conOLEDB;
                                cmd.Transaction = _trnOLEDB;

                                foreach (var item in _strSqlList)
                                {
                                    cmd.CommandText = item;
                                    cmd.ExecuteNonQuery();
                                }
                                CommitTransaction();
                                _trnOLEDB = null;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteSqlError", ex);
            }
        }

        /// <summary>
        /// Binds each SQLParameterObject before filling the table. A null or empty Parameters list
        /// runs the SQL as is.
        /// </summary>
        public DataTable ExecuteSql(SQLCommandObject commandObject)
        {
            DataTable dt = new DataTable();

            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            SQLiteCommand cmd = new SQLiteCommand(commandObject.SQL, _con, _trn);

                            if (commandObject.Parameters != null  && commandObject.Parameters.Count > 0)
                            {
                                foreach (var item in commandObject.Parameters)
                                {
                                    SQLiteParameter parameter = cmd.CreateParameter();
                                    // Names are stored without the marker, so a parameter named
                                    // "id" becomes "@id" and matches "@id" in the SQL.
                                    parameter.ParameterName = "@" + item.ParameterName;
                                    parameter.DbType = item.Type;
                                    parameter.Value = item.Value;

                                    cmd.Parameters.Add(parameter);
                                }
                            }

                            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                            da.Fill(dt);
                            da.Dispose();
                            cmd.Dispose();
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(commandObject.SQL, _conOLEDB, _trnOLEDB);

                            if (commandObject.Parameters != null && commandObject.Parameters.Count > 0)
                            {
                                foreach (var item in commandObject.Parameters)
                                {
                                    // OLE DB binds parameters by position, so the list order must
                                    // match the order the placeholders appear in the SQL.
                                    System.Data.OleDb.OleDbParameter parameter = cmd.CreateParameter();
                                    parameter.ParameterName = "@" + item.ParameterName;
                                    parameter.DbType = item.Type;
                                    parameter.Value = item.Value;

                                    cmd.Parameters.Add(parameter);
                                }
                            }

                            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
                            da.Fill(dt);
                            da.Dispose();
                            cmd.Dispose();
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteSqlError", ex);
            }

            return dt;
        }


        /// <summary>
        /// Requires Connect first. Otherwise the connection field is null and the failure surfaces
        /// as BeginTransactionError.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                switch (_db_engineType)
                {
                    case DBEngineType.DB_ENGINE_SQLITE:
                        {
                            _trn = _con.BeginTransaction();
                            break;
                        }
                    case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                    case DBEngineType.DB_ENGINE_ACCESS_MDB:
                        {
                            _trnOLEDB = _conOLEDB.BeginTransaction();
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("BeginTransactionError", ex);
            }
        }

        /// <summary>
        /// With no current transaction this does nothing. The finally block disposes and clears the
        /// transaction even if Commit throws, so a later RollbackTransaction finds nothing to undo.
        /// </summary>
        public void CommitTransaction()
        {
            switch (_db_engineType)
            {
                case DBEngineType.DB_ENGINE_SQLITE:
                    {
                        try
                        {
                            if (_trn != null)
                            {
                                _trn.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("CommitTransactionError", ex);
                        }
                        finally
                        {
                            if (_trn != null)
                            {
                                _trn.Dispose();
                                _trn = null;
                            }
                        }
                        break;
                    }
                case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBEngineType.DB_ENGINE_ACCESS_MDB:
                    {
                        try
                        {
                            if (_trnOLEDB != null)
                            {
                                _trnOLEDB.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("CommitTransactionError", ex);
                        }
                        finally
                        {
                            if (_trnOLEDB != null)
                            {
                                _trnOLEDB.Dispose();
                                _trnOLEDB = null;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// A no-op when no transaction is open. The transaction field is always cleared afterwards,
        /// whether Rollback succeeded or threw.
        /// </summary>
        public void RollbackTransaction()
        {
            switch (_db_engineType)
            {
                case DBEngineType.DB_ENGINE_SQLITE:
                    {
                        try
                        {
                            if (_trn != null)
                            {
                                _trn.Rollback();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("RollbackTransactionError", ex);
                        }
                        finally
                        {
                            if(_trn != null)
                                _trn.Dispose();
                            _trn = null;
                        }
                        break;
                    }
                case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBEngineType.DB_ENGINE_ACCESS_MDB:
                    {
                        try
                        {
                            if (_trnOLEDB != null)
                            {
                                _trnOLEDB.Rollback();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("RollbackTransactionError", ex);
                        }
                        finally
                        {
                            if (_trnOLEDB != null)
                                _trnOLEDB.Dispose();
                            _trnOLEDB = null;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true whenever it returns, because exceptions from the compaction step are caught
        /// and discarded. A true result therefore does not show that compaction took place.
        /// </summary>
        public bool Compact()
        {
            switch (_db_engineType)
            {
                case DBEngineType.DB_ENGINE_SQLITE:
                    {
                        try
                        {
                            this.Connect();

                            using (var cmd = _con.CreateCommand())
                            {
                                // SQLite's VACUUM cannot run inside a transaction. This command
                                // has none attached, since it is created without one.
                                cmd.CommandText = "vacuum;";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // Disconnect is outside the try, so a DisconnectError from here is not
                            // swallowed and propagates to the caller.
                            this.Disconnect();
                        }

                        break;
                    }
                case DBEngineType.DB_ENGINE_ACCESS_ACCDB:
                case DBEngineType.DB_ENGINE_ACCESS_MDB:
                    {
                        string strSrcDB = _filePath;
                        // Inserts "_tmp" before the extension, so "data\x.accdb" becomes
                        // "data\x_tmp.accdb".
                        string strTmpDB = System.IO.Path.ChangeExtension(strSrcDB, null) + "_tmp" + System.IO.Path.GetExtension(strSrcDB);

                        try
                        {
                            // A leftover temporary file is removed first, because the compaction
                            // target must not already exist.
                            if (System.IO.File.Exists(strTmpDB))
                            {
                                System.IO.File.Delete(strTmpDB);
                            }

                            JRO.JetEngine je = new JRO.JetEngine();

                            // The copy takes the source's provider and password, so Connect opens
                            // the replaced file as before.
                            je.CompactDatabase(_strConnectionString, _strConnectionString.Replace("Data Source=" + strSrcDB + ";", "Data Source=" + strTmpDB + ";"));

                            // The original is deleted and the compacted copy moved into its name,
                            // so later Connect calls open the same path.
                            if (System.IO.File.Exists(_filePath))
                            {
                                System.IO.File.Delete(_filePath);
                                System.IO.File.Move(strTmpDB, _filePath);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        break;
                    }
                default:
                    break;
            }

            return true;
        }


        ~DBCommon()
        {
            // The connection may already be finalized when this runs, and an exception thrown
            // from a finalizer ends the process, so a failed close is ignored here.
            try
            {
                Disconnect();
            }
            catch (Exception)
            {
            }
        }
    }
}
