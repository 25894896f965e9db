/*
 * Base access layer for the synchronisation Access (.accdb) database. init_Sync must be called
 * before any query: it fixes the database path from the data folder and _syncType, reloads the
 * auto-recover setting, sets the log label, binds the shared named mutex and prepares the table
 * check query. DBExecute, DBExecuteTran and DBExecuteCount each open a new DBAccess on a given
 * path and check that the file exists. They turn exceptions into false plus a log entry chosen by
 * DBErrLog. DBRead, DBWrite and DBCount wrap them with debug markers, GetDBVersion runs its query
 * under the mutex, and FileCopy and FileDelete map file outcomes to numeric codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using log4net;
using VeltaRel.FileIO;
using TDUtil;
using TDUtil.DB;
using RecCore.Common;
using RecCore.Global;
using RecDB.Object;

namespace RecDB.DB
{
    public class SyncDBControl_Base
    {
        /// <summary>
        /// バージョンSQL
        /// </summary>
        protected const string SQL_VERSION = "SELECT MAX(db_version) as db_version FROM T_Version ;";

        /// <summary>
        /// Table count query for DBCheck. It stays null until init_Sync sets it.
        /// </summary>
        protected string _sql_Check;

        #region 共通定数

        /// <summary>
        /// コピータイプ：上書き
        /// </summary>
        protected const bool COPY_TYPE_TRUE = true;
        /// <summary>
        /// コピータイプ：非上書き
        /// </summary>
        protected const bool COPY_TYPE_FALSE = false;

        /// <summary>
        /// DBErrLog compares these strings with an exception's Message to pick a log code. Any
        /// other message falls to the default code.
        /// </summary>
        protected const string DB_ERR_CONNECT = "ConnectError";
        protected const string DB_ERR_DISCONNECT = "DisconnectError";
        protected const string DB_ERR_EXECUT = "ExecuteSqlError";
        protected const string DB_ERR_BEGIN_TRN = "BeginTransactionError";
        protected const string DB_ERR_COMMIT = "CommitTransactionError";
        protected const string DB_ERR_ROLLBACK = "RollbackTransactionError";

        /// <summary>ファイルコピー戻りコード：成功</summary>
        protected const int FILEMOVE_RESULTCD_SUCCESS = 0;
        /// <summary>ファイルコピー戻りコード：ファイルなし</summary>
        protected const int FILEMOVE_RESULTCD_FILENONE = 1;
        /// <summary>ファイルコピー戻りコード：フォルダなし</summary>
        protected const int FILEMOVE_RESULTCD_FOLDERNONE = 2;
        /// <summary>ファイルコピー戻りコード：ファイルがすでにある</summary>
        protected const int FILEMOVE_RESULTCD_FILEOVERTHERE = 3;
        /// <summary>ファイルコピー戻りコード：アクセス権限なし</summary>
        protected const int FILEMOVE_RESULTCD_ACCESS_ERR = 4;
        /// <summary>ファイルコピー戻りコード：その他エラー</summary>
        protected const int FILEMOVE_RESULTCD_OTHERE_ERR = 99;

        /// <summary>データベースパスワード</summary>
        private const string MDB_PASS = "DB_PASSWORD_PLACEHOLDER";
        #endregion // End.共通定数--------

        /// <summary>
        /// Static and named, so every instance in the process shares this one object, and other
        /// processes opening the same name reach the same OS mutex. init_Sync binds _syncobj to it.
        /// It is created without initial ownership.
        /// </summary>
        protected static System.Threading.Mutex mutexMST1 = new System.Threading.Mutex(false, "SyncTBL");

        /// <summary>
        /// データベースファイルパス
        /// </summary>
        protected string _dataSource_SyncCloud;
        /// <summary>
        /// DBタイプ
        /// </summary>
        protected string _dbType;
        /// <summary>
        /// マスタファイル置き場パス
        /// </summary>
        protected string _dataFolder;
        /// <summary>
        /// バックアップフォルダパス
        /// </summary>
        protected string _backupFolder;
        /// <summary>
        /// 共通同期テーブル用Mutex
        /// </summary>
        protected System.Threading.Mutex _syncobj;
        /// <summary>
        /// 最大DBロック時間(ミリ秒)
        /// </summary>
        protected const int DB_LOCK_WAIT_TIMEOUT = 5000;  //5sec
        /// <summary>
        /// 壊れたDBの自動復旧を使用する＞true
        /// </summary>
        protected bool _backupMode;
        /// <summary>
        /// 古いデータの削除リスト
        /// </summary>
        protected List<string> _lisOldDataDel = new List<string>();
        /// <summary>
        /// システムログ
        /// </summary>
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// 0:同期マスタ、1:測定者マスタ
        /// </summary>
        protected int _syncType = 0;


        public SyncDBControl_Base()
        {
        }

        /// <summary>
        /// Only the folder is stored here. The database path itself is built later by init_Sync.
        /// </summary>
        public SyncDBControl_Base(string dataFolder)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// マスタファイルが置かれているフォルダを属性で設定、取得する
        /// </summary>
        public virtual string DataFolder
        {
            get { return _dataFolder; }
            set { _dataFolder = value; }
        }

        /// <summary>
        /// 0から同期テーブルを、1から測定者同期テーブルとファイルタイプを設定し、
        /// ファイル名を正しいものにする
        /// </summary>
        public virtual int syncType
        {
            // Write-only, and it only takes effect when init_Sync next builds the path, so set it
            // before calling a read. 0 selects cloudsync.accdb, 1 selects membermaster_main.accdb,
            // and any other value gives an empty path.
            set { _syncType = value; }
        }
        /// <summary>
        /// バックアップフォルダ、マスタファイルフォルダを
        /// グローバル設定から設定
        /// </summary>
        protected virtual void FolderSet()
        {
            // Both folders are overwritten from the global settings unconditionally, including a
            // folder passed to the constructor. init_Sync therefore builds the path before calling
            // this.
            _dataFolder = GlobalData.Setting.CommonSection.applicationDataFolder;
            _backupFolder = GlobalData.Setting.DBSection.dbBackupFolder;
        }

        /// <summary>
        /// 名前　：DB制御変数の初期化（同期マスタ＝取得マスタ）
        /// 機能　：DB制御変数の初期化
        /// 戻り値：なし
        /// </summary>
        protected virtual void init_Sync()
        {
            // Must run before FolderSet, so the path is built from the folder held at this moment
            // (the constructor value), not the global setting loaded just after.
            // With no folder held, the path is built from the folder FolderSet loads.
            bool folderHeld = !string.IsNullOrEmpty(_dataFolder);
            _dataSource_SyncCloud = getFileName();
            _backupMode = false;
            FolderSet();
            if (!folderHeld)
            {
                _dataSource_SyncCloud = getFileName();
            }

            // Reloaded from the settings on every init_Sync call, so a value from an earlier call
            // never survives.
            _backupMode = GlobalData.Setting.DBSection.isUseAutoRecoverForBrokenDB;

            // Used only to label log messages, and it is the same for every sync type.
            _dbType = "Master1";
            // Every instance ends up on the same static mutex after init_Sync. All waits in this
            // class and in its readers therefore contend for one lock.
            _syncobj = mutexMST1;
            // Each branch counts the non-null edit_datetime values of one table and labels the row
            // with the table name. The names differ, so UNION keeps one row per table, three in
            // all.
            _sql_Check = "SELECT 'T_Version', Count(T_Version.edit_datetime) FROM T_Version " +
                            "UNION " +
                            "SELECT 'M_Member', Count(M_Member.edit_datetime) FROM M_Member " +
                            "UNION " +
                            "SELECT 'M_Licence', Count(M_Licence.edit_datetime) FROM M_Licence;";
        }

        /// <summary>
        /// ファイル名作成
        /// </summary>
        protected virtual string getFileName()
        {
            string sFileName = string.Empty;
            // Worked example: _dataFolder "D" with _syncType 1 gives "D\membermaster_main.accdb".
            // An unknown type leaves the empty string, which SetDataSource passes on and
            // GetDBVersion then rejects.
            switch (_syncType)
            {
                case 0:
                    sFileName = _dataFolder + "\\cloudsync.accdb";
                    break;
                case 1:
                    sFileName = _dataFolder + "\\membermaster_main.accdb";
                    break;
            }
            return sFileName;
        }

        /// <summary>
        /// 名前　：DB指定
        /// 機能　：DB指定
        /// 戻り値：データベースパス
        /// </summary>
        /// <param name="dbMode">Dbタイプ</param>
        /// <param name="strDB_Type">取得したDbタイプ</param>
        protected virtual string SetDataSource(int dbMode, ref string strDB_Type)
        {

            var dataSource = "";

            // Only mode 1 maps to a database. For any other mode strDB_Type keeps its incoming
            // value, and the empty path tells callers to stop.
            switch( dbMode )
            {
                case 1:
                    dataSource = _dataSource_SyncCloud;
                    strDB_Type = "MAIN";
                    break;
                default:
                    dataSource = "";
                    break;
            }

            return dataSource;
        }

        /// <summary>
        /// Dbバージョン取得
        /// </summary>
        /// <param name="dbMode"></param>
        /// <param name="version"></param>
        /// <param name="dbErr"></param>
        /// <returns></returns>
        protected virtual bool GetDBVersion(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            // The entry marker is paired with 22040021, which is logged on each return path below.
            SLC.Debug(22040011);

            var rtn = false;

            var waitOkFlg = false;

            var dataSource = "";
            var strDB_Type = "";

            DataTable tb = null;

            // データベースファイル、データベース指定
            dataSource = SetDataSource(dbMode, ref strDB_Type);

            //処理中断
            if (dataSource.Equals(""))
            {
                // An unresolved mode is logged and rejected before the mutex is touched.
                SLC.ErrorFormat(22040034, _dbType);
                rtn = false;
                SLC.Debug(22040021);
                return rtn;
            }

            try
            {
                //Dbロック
                try
                {
                    // Waits up to 5000 ms. On timeout nothing is queried and version keeps the
                    // value the caller passed.
                    waitOkFlg = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (waitOkFlg == false)
                    {
                        SLC.ErrorFormat(22040054, _dbType);
                        rtn = false;
                        SLC.Debug(22040021);
                        return rtn;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // WaitOne throws this yet grants ownership, so the flag is set and the mutex
                    // is released in finally.
                    waitOkFlg = true;
                }

                // MAX over db_version yields exactly one row, so Rows[0] exists whenever the query
                // succeeds.
                if (DBExecute(dataSource, SQL_VERSION, ref tb))
                {
                    // An empty T_Version makes MAX return DBNull, and Convert.ToInt16 then throws.
                    // A stored value outside the short range throws too. The catch below turns
                    // both into false.
                    version = Convert.ToInt16(tb.Rows[0]["db_version"]);
                    rtn = true;
                }
                else
                {
                    SLC.ErrorFormat(22040064, _dbType, strDB_Type);
                    rtn = false;
                }
            }
            catch (Exception ex)
            {
                SLC.ErrorExceptionFormat(22040044, ex, _dbType, strDB_Type);
                rtn = false;
            }
            finally
            {
                if (waitOkFlg)
                {
                    // Released only when this call owns the mutex, including after an abandoned
                    // wait.
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(22040021);
            return rtn;
        }

        /// <summary>
        /// DBの整合性を確認する
        /// </summary>
        /// <param name="dbMode"></param>
        /// <param name="tb"></param>
        /// <param name="dbErr"></param>
        /// <returns></returns>
        protected virtual bool DBCheck(int dbMode, ref DataTable tb, ref DBErrorObject dbErr)
        {
            var rtn = false;
            var dataSource = "";
            var strDB_Type = "";

            // データベースファイル、データベース指定
            dataSource = SetDataSource(dbMode, ref strDB_Type);

            //処理中断
            if (dataSource.Equals(""))
            {
                // An unresolved mode returns false without any log entry, unlike GetDBVersion.
                rtn = false;
                return rtn;
            }

            // A new DBAccess on the Access ACCDB engine for this single check.
            DBAccess dba = new DBAccess(dataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            if ( System.IO.File.Exists( dataSource ) )
            {
                try
                {
                    // Runs _sql_Check, so init_Sync must have run first. It does not wait on
                    // _syncobj. tb receives the per-table counts only when the query succeeds.
                    tb = dba.ExecuteNonTranSql(_sql_Check);
                    rtn = true;
                }
                catch (Exception ex)
                {
                    DBErrLog(dba.errSQL, ex);
                    rtn = false;
                }
            }
            else
            {
                // A missing file is a warning, not an exception, and the check reports false.
                SLC.WarnFormat(22099113, dataSource);
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// 名前　：DB読込
        /// 機能　：SQL文でのDB読込
        /// 戻り値：SQL文の実行が成功した場合、true
        /// </summary>
        /// <param name="strSQL">実行するSQL文</param>
        /// <param name="tb"></param>
        protected virtual bool DBRead(string strSQL, ref DataTable tb)
        {
            SLC.Debug(22050011);
            var rtn = false;

            try
            {
                // Always reads _dataSource_SyncCloud. DBExecute has already logged the specific
                // cause, and this adds a read-level error naming _dbType.
                if (!DBExecute(_dataSource_SyncCloud, strSQL, ref tb))
                {
                    SLC.ErrorFormat(22099144, _dbType);
                    rtn = false;
                }
                else
                {
                    rtn = true;
                }
            }
            catch (Exception ex)
            {
                // DBExecute catches the exceptions from its query, so this catch only sees
                // exceptions raised outside that inner try.
                SLC.WarnExceptionFormat(22050033, ex, _dbType);
                SLC.Error(72270074);
                rtn = false;
            }

            SLC.Debug(22050021);
            return rtn;
        }

        /// <summary>
        /// 名前　：SQL実行
        /// 機能　：SQL文リストでMDB上のテーブルの書き込み、削除
        /// 戻り値：成功：True、失敗：False
        /// </summary>
        /// <param name="listSQL">実行する文字列リスト</param>
        /// <param name="dbErr">エラー時格納変数</param>
        protected virtual bool DBWrite(List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(22060011);
            var rtn = false;
            try
            {
                DBErrorObject dbErrDummy = new DBErrorObject();
                // The whole list goes to DBExecuteTran against _dataSource_SyncCloud in one call,
                // and only true or false comes back.
                rtn = DBExecuteTran(_dataSource_SyncCloud, listSQL, ref dbErrDummy);
            }
            catch (Exception ex)
            {
                SLC.WarnExceptionFormat(22060033, ex, _dbType);
                rtn = false;
            }

            SLC.Debug(22060021);
            return rtn;
        }

        /// <summary>
        /// Overload for SQLCommandObject lists. It follows the same path, logs and result as the
        /// string version.
        /// </summary>
        protected virtual bool DBWrite(List<SQLCommandObject> listCommand, ref DBErrorObject dbErr)
        {
            SLC.Debug(22060011);
            var rtn = false;
            try
            {
                DBErrorObject dbErrDummy = new DBErrorObject();
                rtn = DBExecuteTran(_dataSource_SyncCloud, listCommand, ref dbErrDummy);
            }
            catch (Exception ex)
            {
                SLC.WarnExceptionFormat(22060033, ex, _dbType);
                rtn = false;
            }

            SLC.Debug(22060021);
            return rtn;
        }

        /// <summary>
        /// 名前　：指定ファイルにSQL実行
        /// 機能　：指定ファイルSQL文リストでMDB上のテーブルの書き込み、削除
        /// 戻り値：成功：True、失敗：False
        /// </summary>
        /// <param name="listSQL">実行する文字列リスト</param>
        /// <param name="_dataSource">データベースファイルパス</param>
        protected virtual bool DBWrite(List<string> listSQL, string _dataSource)
        {
            SLC.Debug(22060011);
            var rtn = false;
            try
            {
                DBErrorObject dbErrDummy = new DBErrorObject();
                // Writes to the file passed in instead of _dataSource_SyncCloud, so this overload
                // does not depend on init_Sync for its path.
                rtn = DBExecuteTran(_dataSource, listSQL, ref dbErrDummy);
            }
            catch (Exception ex)
            {
                SLC.WarnExceptionFormat(22060033, ex, _dbType);
                rtn = false;
            }

            SLC.Debug(22060021);
            return rtn;
        }
        /// <summary>
        /// Command-object form of the explicit-path write.
        /// </summary>
        protected virtual bool DBWrite(List<SQLCommandObject> listCommand, string _dataSource)
        {
            SLC.Debug(22060011);
            var rtn = false;
            try
            {
                DBErrorObject dbErrDummy = new DBErrorObject();
                rtn = DBExecuteTran(_dataSource, listCommand, ref dbErrDummy);
            }
            catch (Exception ex)
            {
                SLC.WarnExceptionFormat(22060033, ex, _dbType);
                rtn = false;
            }

            SLC.Debug(22060021);
            return rtn;
        }

        /// <summary>
        /// 名前　：SQL文のレコード数取得
        /// 機能　：SQL文でテーブルの行数取得
        /// 戻り値：実行可否
        /// </summary>
        /// <param name="strDataSource">データベースファイルパス</param>
        /// <param name="strSQL">レコード数を取得するSQL文</param>
        /// <param name="count">行数</param>
        protected virtual bool DBCount(string strDataSource, string strSQL, ref int count)
        {
            SLC.Debug(22070011);
            var rtn = false;

            try
            {
                // count is only assigned when ExecuteCount returns normally. On a missing file or
                // any failure it keeps its incoming value.
                rtn = DBExecuteCount(strDataSource, strSQL, ref count);
            }
            catch (Exception ex)
            {
                SLC.WarnExceptionFormat(22070033, ex, _dbType);
                rtn = false;
            }

            SLC.Debug(22070021);
            return rtn;
        }

        #region 共通化・DBアクセス
        /// <summary>
        /// DBExecute共通関数
        /// </summary>
        protected virtual bool DBExecute(string strDataSource, string strSQL, ref DataTable tb)
        {
            SLC.Debug(22010011);
            var rtn = false;

            // A new DBAccess on every call. No connection object is kept between calls.
            DBAccess dba = new DBAccess(strDataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            // A missing file gives a warning and false without executing anything, so callers can
            // treat "no database" like any failed query.
            if( System.IO.File.Exists( strDataSource ) )
            {
                try
                {
                    // tb is replaced only on success. On failure it keeps whatever the caller
                    // passed.
                    tb = dba.ExecuteNonTranSql( strSQL );
                    rtn = true;
                }
                catch( Exception ex )
                {
                    // dba.errSQL is passed on so DBErrLog can include the failing statement for
                    // execute errors.
                    DBErrLog( dba.errSQL, ex );
                    rtn = false;
                }
            }
            else
            {
                SLC.WarnFormat( 22099113, strDataSource );
                rtn = false;
            }

            SLC.Debug(22010021);
            return rtn;
        }
        /// <summary>
        /// Same existence check, logging and result as the string overload. Only the statement form
        /// differs.
        /// </summary>
        protected virtual bool DBExecute(string strDataSource, SQLCommandObject commandObject, ref DataTable tb, ref DBErrorObject dbErr)
        {
            SLC.Debug(22010011);
            var rtn = false;

            DBAccess dba = new DBAccess(strDataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            if( System.IO.File.Exists( strDataSource ) )
            {
                try
                {
                    tb = dba.ExecuteNonTranSql( commandObject );
                    rtn = true;
                }
                catch( Exception ex )
                {
                    DBErrLog( dba.errSQL, ex );
                    rtn = false;
                }
            }
            else
            {
                SLC.WarnFormat( 22099113, strDataSource );
                rtn = false;
            }

            SLC.Debug(22010021);
            return rtn;
        }

        /// <summary>
        /// The entire list is handed to ExecuteTranSql in a single call. true means that call
        /// returned without throwing.
        /// </summary>
        protected virtual bool DBExecuteTran(string strDataSource, List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(22020011);
            var rtn = false;

            DBAccess dba = new DBAccess(strDataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            if( System.IO.File.Exists( strDataSource ) )
            {
                try
                {
                    dba.ExecuteTranSql( listSQL );

                    rtn = true;
                }
                catch( Exception ex )
                {
                    DBErrLog( dba.errSQL, ex );
                    rtn = false;
                }
            }
            else
            {
                SLC.WarnFormat( 22099113, strDataSource );
                rtn = false;
            }

            SLC.Debug(22020021);
            return rtn;
        }
        /// <summary>
        /// Command-object form of DBExecuteTran, with the same checks and logging.
        /// </summary>
        protected virtual bool DBExecuteTran(string strDataSource, List<SQLCommandObject> commandObjects, ref DBErrorObject dbErr)
        {
            SLC.Debug(22020011);
            var rtn = false;

            DBAccess dba = new DBAccess(strDataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            if( System.IO.File.Exists( strDataSource ) )
            {
                try
                {
                    dba.ExecuteTranSql( commandObjects );

                    rtn = true;
                }
                catch( Exception ex )
                {
                    DBErrLog( dba.errSQL, ex );
                    rtn = false;
                }
            }
            else
            {
                SLC.WarnFormat( 22099113, strDataSource );
                rtn = false;
            }

            SLC.Debug(22020021);
            return rtn;
        }

        /// <summary>
        /// The count travels back through the ref parameter, and the return value only tells
        /// whether it was set.
        /// </summary>
        protected virtual bool DBExecuteCount(string strDataSource, string strSQL, ref int count)
        {
            SLC.Debug(22030011);
            var rtn = false;

            DBAccess dba = new DBAccess(strDataSource, MDB_PASS, DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB);

            if( File.Exists( strDataSource ) )
            {
                try
                {
                    count = dba.ExecuteCount( strSQL );
                    rtn = true;
                }
                catch( Exception ex )
                {
                    DBErrLog( dba.errSQL, ex );
                    rtn = false;
                }
            }
            else
            {
                SLC.WarnFormat( 22099113, strDataSource );
                rtn = false;
            }

            SLC.Debug(22030021);
            return rtn;
        }
        #endregion

        /// <summary>
        /// 名前　：DBエラーログ共通化
        /// 機能　：DBエラーログ書き出し
        /// 戻り値：なし
        /// </summary>
        /// <param name="errSQL">エラーがおきたSQL文字列</param>
        /// <param name="ex">書き出すエラー</param>
        protected virtual void DBErrLog(string errSQL, Exception ex)
        {
            // Dispatch is on the exception Message exactly matching one of the DB_ERR_ strings.
            // Only DB_ERR_EXECUT logs errSQL alongside the exception, and any other message uses
            // the default code.
            switch( ex.Message )
            {
                case DB_ERR_CONNECT :
                    SLC.Warn( 22099013, ex );
                    break;
                case DB_ERR_EXECUT :
                    SLC.WarnExceptionFormat( 22099023, ex, errSQL );
                    break;
                case DB_ERR_BEGIN_TRN :
                    SLC.Warn( 22099033, ex );
                    break;
                case DB_ERR_COMMIT :
                    SLC.Warn( 22099043, ex );
                    break;
                case DB_ERR_ROLLBACK :
                    SLC.Warn( 22099053, ex );
                    break;
                case DB_ERR_DISCONNECT :
                    SLC.Warn( 22099063, ex );
                    break;
                default :
                    SLC.Warn( 22099073, ex );
                    break;
            }
        }

        /// <summary>
        /// 名前　：共通ファイルコピー
        /// 機能　：共通ファイルコピー
        /// 戻り値：ファイルコピー戻りコード
        /// </summary>
        /// <param name="FileName_From">コピー元ファイルパス</param>
        /// <param name="FileName_To">コピー先ファイルパス</param>
        /// <param name="CopyType">同名ファイルが存在した場合の動作
        ///                          COPY_TYPE_TRUE ：　上書き
        ///                          COPY_TYPE_FALSE ： エラー</param>
        /// <param name="dbErr">エラー時セット用変数</param>
        protected virtual int FileCopy(string FileName_From, string FileName_To, bool CopyType, ref DBErrorObject dbErr)
        {
            //初期化
            int rVal = FILEMOVE_RESULTCD_OTHERE_ERR;

            // A missing source is reported as FILENONE without calling File.Copy.
            if( System.IO.File.Exists( FileName_From ) )
            {

                //ファイルコピー
                try
                {
                    //コピー
                    File.Copy( FileName_From, FileName_To, CopyType );
                    rVal = FILEMOVE_RESULTCD_SUCCESS;
                }
                catch( System.IO.FileNotFoundException )
                {
                    rVal = FILEMOVE_RESULTCD_FILENONE;
                }
                catch( System.IO.DirectoryNotFoundException )
                {
                    rVal = FILEMOVE_RESULTCD_FOLDERNONE;
                }
                catch( System.IO.IOException )
                {
                    // FileNotFoundException and DirectoryNotFoundException derive from
                    // IOException, so their catches must stay above this one or they would be
                    // reported here. An existing target with CopyType COPY_TYPE_FALSE makes
                    // File.Copy throw IOException, which lands here as FILEOVERTHERE.
                    rVal = FILEMOVE_RESULTCD_FILEOVERTHERE;
                }
                catch( UnauthorizedAccessException )
                {
                    rVal = FILEMOVE_RESULTCD_ACCESS_ERR;
                }
                catch( Exception )
                {
                    rVal = FILEMOVE_RESULTCD_OTHERE_ERR;
                }
            }
            else
            {
                rVal = FILEMOVE_RESULTCD_FILENONE;
            }

            // One warning covers every non-success code. The returned code carries the cause.
            if (rVal != FILEMOVE_RESULTCD_SUCCESS)
            {
                SLC.WarnFormat( 22099083, FileName_From, FileName_To );
            }
            return rVal;
        }

        /// <summary>
        /// 名前　：共通ファイル削除
        /// 機能　：共通ファイル削除
        /// 戻り値：ファイルコピー戻りコード
        /// </summary>
        /// <param name="FileName">削除ファイルパス</param>
        /// <param name="dbErr">エラー時セット用変数</param>
        protected virtual int FileDelete(string FileName, ref DBErrorObject dbErr)
        {
            //初期化
            int rVal = FILEMOVE_RESULTCD_OTHERE_ERR;

            if( System.IO.File.Exists( FileName ) )
            {
                //ファイル削除
                try
                {
                    File.Delete( FileName );
                    rVal = FILEMOVE_RESULTCD_SUCCESS;
                }
                catch( UnauthorizedAccessException )
                {
                    rVal = FILEMOVE_RESULTCD_ACCESS_ERR;
                }
                catch( Exception )
                {
                    rVal = FILEMOVE_RESULTCD_OTHERE_ERR;
                }
            }
            else
            {
                // Deleting a file that is not there counts as success, so callers can call this
                // unconditionally.
                rVal = FILEMOVE_RESULTCD_SUCCESS; //ファイルなし
            }

            if (rVal != FILEMOVE_RESULTCD_SUCCESS)
            {
                // Logged only for access or other delete errors.
                SLC.WarnFormat( 22099093, FileName );
           }

            return rVal;
        }

        /// <summary>
        /// 名前　：エラーオブジェクトのセット
        /// 機能　：データベースのエラーメッセージ生成用
        /// 戻り値：なし
        /// </summary>
        /// <param name="errObj">エラーオブジェクト</param>
        protected virtual void SetSystemErrObj(ref DBErrorObject errObj)
        {

            // Fills errObj with a fixed error number and clears every text field. Nothing about
            // the actual failure is recorded.
            errObj.err_No = 22099135;
            errObj.err_message = "";
            errObj.ex_message = "";
            errObj.ex_in_message = "";
            errObj.err_sql = "";
        }

    }
}
