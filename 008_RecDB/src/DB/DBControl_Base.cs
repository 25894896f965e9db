/*
 * Manages one database kind as a main file, a mirrored sub file, a backup file and a work file,
 * and recovers from failures through fallback reads, paired writes and journal replay. A caller
 * sets DBEngine and SkipWriteJournal, then calls SetupDataBaseFile or an init method, which sets
 * every path, the check statements and the named mutex for that kind. Writes go to main and sub,
 * and SyncDB repairs whichever side failed. Reads first call ReadDiffJounal, so pending journals
 * are applied before any query runs.
 */
using System;
using System.Collections.Generic;
using TDUtil.DB;
using RecDB.Object;
using RecDB.FileIO;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RecCore.Object;
using System.Threading;

using RecCore.Global;

namespace RecDB.DB
{
    /// <summary>
    /// DB管理用基底クラス
    /// </summary>
    public class DBControl_Base
    {
        #region プロパティ

        /// <summary>
        /// システムログ出力用
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// DB変更内容反映チェックメソッド実行の有無判定用のフラグ
        /// </summary>
        protected bool _isSkipJournal = false;

        /// <summary>
        /// Setting this to true before an init method makes that init turn _backupMode off.
        /// WriteDiffJounal also reads the flag: it skips exactly one journal write and then resets
        /// the flag to false. Setting the flag after init does not change _backupMode, because init
        /// copies it only once.
        /// </summary>
        public virtual bool SkipWriteJournal
        {
            get
            {
                return _isSkipJournal;
            }
            set
            {
                _isSkipJournal = value;
            }
        }
        /// <summary>
        /// SQLiteファイルを認識させるためDBTypeに保存
        /// </summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE;

        /// <summary>
        /// SQLiteファイルを認識させるためDBTypeを外部から渡せるようにする
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngine
        {
            // Write-only. Set it before SetupDataBaseFile or an init method, because
            // AdditionalDBFileExtension reads _db_engine while the init builds the file paths.
            // Every DBAccess this class creates also receives this engine value.
            set { _db_engine = value; }
        }
        /// <summary>
        /// DBファイルコネクションパス
        /// </summary>
        protected string _dataSource_Main;          // 本DBパス
        protected string _dataSource_Sub;           // 副DBパス
        protected string _dataSource_BK;            // バックアップDBパス
        /// <summary>
        /// The work file is scratch space. Restore copies the backup into it, replays the journal
        /// on it, copies it over main and sub, and then deletes it.
        /// </summary>
        protected string _dataSource_WK;            // DB復旧ワーク用
        protected string _dataSource_Base;          // テンプレートDBパス

        /// <summary>
        ///送信者DB新タイプ移行用
        /// </summary>
        protected string _data1_Main_Old;          // 本DBパス
        protected string _data1_Sub_Old;           // 副DBパス

        /// <summary>
        /// 本DB
        /// </summary>
        public virtual string DataSourceMain
        {
            get
            {
                return this._dataSource_Main;
            }
            set
            {
                this._dataSource_Main = value;
            }

        }

        /// <summary>
        /// 副DB
        /// </summary>
        public virtual string DataSourceSub
        {
            get
            {
                return this._dataSource_Sub;
            }
            set
            {
                this._dataSource_Sub = value;
            }
        }

        /// <summary>
        /// ベースDB
        /// </summary>
        public virtual string DataSourceBase
        {
            // Read-only paths filled by the init methods. bgWork_DoWorkDBRecover reads them from
            // separate reader instances to copy the template into a new work file.
            get
            {
                return this._dataSource_Base;
            }
        }
        /// <summary>
        /// DB復旧ワーク用
        /// </summary>
        public virtual string dataSourceWK
        {
            get
            {
                return this._dataSource_WK;
            }
        }

        /// <summary>
        /// ジャーナルパス
        /// </summary>
        protected string _journal_Diff;
        /// <summary>
        /// Per-file journals that SyncDB writes when one side cannot be brought up to date.
        /// ReadDiffJounal replays them through DiffRestore. _journal_Diff is different: Restore
        /// replays it on top of the backup.
        /// </summary>
        protected string _journal_Diff_MAIN;
        protected string _journal_Diff_SUB;

        /// <summary>
        /// ジャーナルフラグパス
        /// </summary>
        protected string _jaunal_Write_Flg;

        /// <summary>
        /// DB種別
        /// </summary>
        protected string _dbType;

        /// <summary>
        /// 各フォルダ
        /// </summary>
        protected string _dataFolder;               // データフォルダ
        protected string _backupFolder;             // バックアップフォルダ

        // DB種別ごとのロック
        protected static Mutex mutexMST1 = new Mutex(false, "AlcRecMST1");
        protected static Mutex mutexMST2 = new Mutex(false, "AlcRecMST2");
        protected static Mutex mutexTBL1 = new Mutex(false, "AlcRecTBL1");

        /// <summary>
        /// Points to one of the three static named mutexes that the init method chooses. Mutex
        /// names are visible across the whole system, so every instance and every process using the
        /// same DB kind waits on the same lock. Each WaitOne that succeeds is paired with a
        /// ReleaseMutex in a finally block.
        /// </summary>
        protected Mutex _syncobj;

        // 自動リカバリ使用フラグ
        protected bool _backupMode;
        #endregion

        #region 各フォルダ（データフォルダ、バックアップフォルダ）のインスタンス化処理

        /// <summary>
        /// Object生成時に初期化処理が呼ばれること想定しています。
        /// 各フォルダ（データフォルダ、バックアップフォルダ）のインスタンス化処理を行なっています。
        /// （現在は、外部から設定された値を使用している。本処理は、DBControl_BaseをNewした後、
        /// 内包クラスの値を変更したい場合に使用する。その為、アクセス修飾子にはprotectedで呼び出す）
        /// </summary>
        /// <returns>なし</returns>
        protected virtual void FolderSet()
        {
            //データファイルのフォルダパス
            _dataFolder = ((CommonSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).CommonSection).applicationDataFolder;

            //バックアップファイルのフォルダ取得
            _backupFolder = ((DBSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).DBSection).dbBackupFolder;
        }

        #endregion

        #region DBファイルインスタンス化処理

        /// <summary>
        /// MasterDB1 準備処理
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        /// 各Commonクラスで生成した際に呼ばれるやり方を想定し
        /// set処理で初期化を行っていますが、Objectの引数2つを利用し
        /// インスタンス化する際に初期化を行えば、セット系メソッドは使用せず
        /// 各フォルダ（データフォルダ、バックアップフォルダ）へのパスを
        /// 取得、インスタンス化まで行おうと思います。
        /// </remarks>
        public virtual void init_Master1()
        {
            // Must run first, because every path below is built from _dataFolder and
            // _backupFolder. For example, with the Access MDB engine the main path ends in
            // database\membermaster_main.000.
            FolderSet();
            //本DBのインスタンス化
            this._dataSource_Main = this._dataFolder + @"\database\membermaster_main" + this.AdditionalDBFileExtension();

            //副DBのインスタンス化
            this._dataSource_Sub = this._dataFolder + @"\database\membermaster_sub" + this.AdditionalDBFileExtension();

            //バックアップ用DBのインスタンス化
            this._dataSource_BK = this._backupFolder + @"\membermaster_back" + this.AdditionalDBFileExtension();

            //DB復旧用ワークDBのインスタンス化
            this._dataSource_WK = _dataFolder + @"\database\membermaster_work" + this.AdditionalDBFileExtension();

            //テンプレートDBのインスタンス化
            this._dataSource_Base = Application.StartupPath + @"\template\database\membermaster" + this.AdditionalDBFileExtension();

            //ジャーナルファイルのインスタンス化
            this._journal_Diff = this._dataFolder + @"\log\journal\Master.jnl";

            // The MAIN and SUB journals are kept per file, so a failed write can be replayed later
            // into the one file that missed it.
            this._journal_Diff_MAIN = this._dataFolder + @"\log\journal\membermaster_main.jnl";

            this._journal_Diff_SUB = this._dataFolder + @"\log\journal\membermaster_sub.jnl";

            //ジャーナル書き込み中判断用フラグファイルのインスタンス化
            this._jaunal_Write_Flg = this._dataFolder + @"\log\journal\Master.jnl.flg";

            //ＤＢ種別に対するロック変数の初期化
            this._dbType = "Master1";

            // From here on, every locked operation on this instance waits on the Master1 mutex,
            // including GetDBVersion, DBBackUp, Maintenance, WriteVersion and WriteDiffJounal.
            this._syncobj = mutexMST1;

            // 自動リカバリの使用有無を取得（ジャーナルスキップ時は使用しない）
            this._backupMode = ((DBSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).DBSection).isUseAutoRecoverForBrokenDB;
            // The automatic-recovery setting is copied only once, at this point. When the journal
            // is skipped, DBRead, DBRead2 and SyncDB do not restore from backup and instead move
            // the broken file to the warning folder.
            if (this._isSkipJournal == true)
            {
                this._backupMode = false;
            }

            // DBCheck runs this query after compacting. It counts edit_datetime in each table, so
            // a file whose tables cannot be read makes DBCheck fail. Master1 sets no insert or
            // delete checks.
            this._sql_Check_Sel_01 = "SELECT 'T_Version', Count(T_Version.edit_datetime) FROM T_Version " +
                                        "UNION SELECT 'M_Member', Count(M_Member.edit_datetime) FROM M_Member " +
                                        "UNION SELECT 'M_Licence', Count(M_Licence.edit_datetime) FROM M_Licence;";

        }

        /// <summary>
        /// MasterDB2 準備処理
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        /// 各Commonクラスで生成した際に呼ばれるやり方を想定し
        /// set処理で初期化を行っていますが、Objectの引数2つを利用し
        /// インスタンス化する際に初期化を行えば、セット系メソッドは使用せず
        /// 各フォルダ（データフォルダ、バックアップフォルダ）へのパスを
        /// 取得、インスタンス化まで行おうと思います。
        /// </remarks>
        public virtual void init_Master2()
        {
            // Same sequence as init_Master1, with the emailmaster file names, the Mail journal
            // files and the Master2 mutex.
            FolderSet();

            //本DBのインスタンス化
            this._dataSource_Main = this._dataFolder + @"\database\emailmaster_main" + this.AdditionalDBFileExtension();

            //副DBのインスタンス化
            this._dataSource_Sub = this._dataFolder + @"\database\emailmaster_sub" + this.AdditionalDBFileExtension();

            //バックアップ用DBのインスタンス化
            this._dataSource_BK = this._backupFolder + @"\emailmaster_back" + this.AdditionalDBFileExtension();

            //DB復旧用ワークDBのインスタンス化
            this._dataSource_WK = _dataFolder + @"\database\emailmaster_work" + this.AdditionalDBFileExtension();

            //テンプレートDBのインスタンス化
            this._dataSource_Base = Application.StartupPath + @"\template\database\emailmaster" + this.AdditionalDBFileExtension();

            //ジャーナルファイルのインスタンス化
            this._journal_Diff = this._dataFolder + @"\log\journal\Mail.jnl";

            this._journal_Diff_MAIN = this._dataFolder + @"\log\journal\emailmaster_main.jnl";

            this._journal_Diff_SUB = this._dataFolder + @"\log\journal\emailmaster_sub.jnl";

            //ジャーナル書き込み中判断用フラグファイルのインスタンス化
            this._jaunal_Write_Flg = this._dataFolder + @"\log\journal\Mail.jnl.flg";

            //ＤＢ種別に対するロック変数の初期化
            this._dbType = "Master2";

            // Master2 operations lock the Master2 mutex, so they never block Master1 or Data1
            // work.
            this._syncobj = mutexMST2;

            // 自動リカバリの使用有無を取得（ジャーナルスキップ時は使用しない）
            this._backupMode = ((DBSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).DBSection).isUseAutoRecoverForBrokenDB;
            if (this._isSkipJournal == true)
            {
                this._backupMode = false;
            }

            // The check for Master2 only reads T_Version and the two mail address tables.
            this._sql_Check_Sel_01 = "SELECT 'T_Version', Count(T_Version.edit_datetime) FROM T_Version " +
                                        "UNION SELECT 'M_SendMailAddress', Count(M_SendMailAddress.edit_datetime) FROM M_SendMailAddress " +
                                        "UNION SELECT 'M_RecMailAddress', Count(M_RecvMailAddress.edit_datetime) FROM M_RecvMailAddress;";

        }

        /// <summary>
        /// AlcTable 準備処理
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        /// 各Commonクラスで生成した際に呼ばれるやり方を想定し
        /// set処理で初期化を行っていますが、Objectの引数2つを利用し
        /// インスタンス化する際に初期化を行えば、セット系メソッドは使用せず
        /// 各フォルダ（データフォルダ、バックアップフォルダ）へのパスを
        /// 取得、インスタンス化まで行おうと思います。
        /// </remarks>
        public virtual void init_Data1()
        {
            // Same sequence as the master inits, with the alctable names and the Measure journal.
            // Data1 also sets the write-test statements that DBCheck runs.
            FolderSet();

            //本DBのインスタンス化
            this._dataSource_Main = this._dataFolder + @"\database\alctable_main" + this.AdditionalDBFileExtension();

            //副DBのインスタンス化
            this._dataSource_Sub = this._dataFolder + @"\database\alctable_sub" + this.AdditionalDBFileExtension();

            //送信者DB新タイプ移行用(旧)
            this._data1_Main_Old = this._dataFolder + @"\database\alctable_main.rdb";

            //送信者DB新タイプ移行用（旧)
            this._data1_Sub_Old = this._dataFolder + @"\database\alctable_sub.rdb";

            //バックアップ用DBのインスタンス化
            this._dataSource_BK = this._backupFolder + @"\alctable_back" + this.AdditionalDBFileExtension();

            //DB復旧用ワークDBのインスタンス化
            this._dataSource_WK = _dataFolder + @"\database\alctable_work" + this.AdditionalDBFileExtension();

            //テンプレートDBのインスタンス化
            this._dataSource_Base = Application.StartupPath + @"\template\database\alctable" + this.AdditionalDBFileExtension();

            //ジャーナルファイルのインスタンス化
            this._journal_Diff = this._dataFolder + @"\log\journal\Measure.jnl";

            this._journal_Diff_MAIN = this._dataFolder + @"\log\journal\alctable_main.jnl";

            this._journal_Diff_SUB = this._dataFolder + @"\log\journal\alctable_sub.jnl";

            //ジャーナル書き込み中判断用フラグファイルのインスタンス化
            this._jaunal_Write_Flg = this._dataFolder + @"\log\journal\Measure.jnl.flg";

            //ＤＢ種別に対するロック変数の初期化
            this._dbType = "Data1";

            // Data1 uses the TBL1 mutex. bgWork_DoWorkDBRecover works on the alctable files of
            // this kind.
            this._syncobj = mutexTBL1;

            // 自動リカバリの使用有無を取得（ジャーナルスキップ時は使用しない）
            this._backupMode = ((DBSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).DBSection).isUseAutoRecoverForBrokenDB;
            if (this._isSkipJournal == true)
            {
                this._backupMode = false;
            }
            // The first check statement only counts rows in T_Version and T_AlcMeasure.
            this._sql_Check_Sel_01 = "SELECT 'T_Version', Count(T_Version.edit_datetime) FROM T_Version " +
                                        "UNION SELECT 'T_AlcMeasure', Count(T_AlcMeasure.edit_datetime) FROM T_AlcMeasure;";

            // Unlike the masters, Data1 makes DBCheck insert a test row into each measure table
            // and then delete it. This proves the file can be written as well as read, and the
            // table contents end up as they were.
            this._sql_Check_Ins_01 = SQL_INSERT;
            this._sql_Check_Ins_02 = SQL_INSERT_BLD;

            this._sql_Check_Del_01 = SQL_DELETE;
            this._sql_Check_Del_02 = SQL_DELETE_BLD;

        }

        /// <summary>
        /// DB種別に対するインスタンス化
        /// </summary>
        /// <param name="dbType">DB種別（Master1、Master2、Data1）</param>
        /// <returns>なし</returns>
        public virtual void SetupDataBaseFile(string dbType)
        {
            // Only these three strings are recognised. Any other value leaves every path and the
            // mutex unset, so later calls that use them find no file or no mutex.
            switch (dbType)
            {
                case "Master1":
                    this.init_Master1();
                    break;
                case "Master2":
                    this.init_Master2();
                    break;
                case "Data1":
                    this.init_Data1();
                    break;
            }
        }
        #endregion

        #region 各種共通メソッド

        /// <summary>
        /// DBファイルパスの設定メソッド
        /// </summary>
        /// <param name="dbMode">本DB、 副DB、 復旧用バックアップDB</param>
        /// <param name="strDB_Type">DB種別（本DB、副DB、バックアップDB）</param>
        /// <returns>DBファイルのパス</returns>
        protected virtual string SetDataSource(int dbMode, ref string strDB_Type)
        {
            // Maps dbMode 1, 2 and 3 to the main, sub and backup paths and sets the label used in
            // logs. Any other mode returns an empty string and leaves strDB_Type as it was passed
            // in. GetDBVersion, DBCheck and DBCount stop on an empty string.
            string ret = "";

            switch (dbMode)
            {
                case 1:
                    ret = this._dataSource_Main;
                    strDB_Type = "MAIN";
                    break;
                case 2:
                    ret = this._dataSource_Sub;
                    strDB_Type = "SUB";
                    break;
                case 3:
                    ret = this._dataSource_BK;
                    strDB_Type = "BACKUP";
                    break;
                default:
                    ret = "";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// DBのバージョン取得メソッド
        /// </summary>
        /// <param name="dbMode">DBファイルタイプ(本DB、副DB、復旧用バックアップDB)</param>
        /// <param name="version">取得したバージョン情報</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>取得結果（false:取得失敗、true:取得成功）</returns>
        protected virtual bool GetDBVersion(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            SLC.Debug(22040011);

            bool rc = false;
            bool isLockWaited = false;
            string dataSource = "";
            string strDB_Type = "";
            DataTable tb = null;

            //ファイルパスの取得
            dataSource = this.SetDataSource(dbMode, ref strDB_Type);
            // An unknown dbMode stops the call before any lock is taken, so there is nothing to
            // release.
            if (dataSource.Equals(""))
            {
                //取得失敗
                SLC.ErrorFormat(22040034, new object[] { _dbType });
                rc = false;
                SLC.Debug(22040021);
                return rc;
            }

            try
            {
                try
                {
                    // Waits up to DB_LOCK_WAIT_TIMEOUT (5000 ms) for the mutex of this DB kind. On
                    // timeout the method returns false before the try ends. isLockWaited is still
                    // false then, so the finally block does not release a mutex this thread does
                    // not own.
                    isLockWaited = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (isLockWaited == false)
                    {
                        //ロック取得失敗
                        SLC.ErrorFormat(22040054, new object[] { _dbType });
                        rc = false;
                        SLC.Debug(22040021);
                        return rc;
                    }
                }
                catch (AbandonedMutexException)
                {
                    //例外の場合はMutexを取得しているとみなす
                    //本クラスで解放する為、ロック取得済みフラグをtrueとする
                    isLockWaited = true;
                }

                //バージョン情報渡されたDBパスから取得する(本DBは復旧付きの読込)
                if (dbMode == 1 ? this.DBRead(SQL_VERSION, ref tb, ref dbErr) : this.DBExecute(dataSource, SQL_VERSION, ref tb, ref dbErr))
                {
                    // A NULL maximum means T_Version has no rows yet. A default version is
                    // written, so the next call reads a real value instead of NULL.
                    if (tb.Rows[0]["db_version_max"] == DBNull.Value)
                    {
                        //まだ、挿入されていない状態かつVersionは最新なのでVersion挿入
                        int targetVersion = 4;
                        // Default versions by kind: Master1 and Master2 get 4. For Data1 the main
                        // file extension decides the version, and that extension comes from
                        // AdditionalDBFileExtension. Worked through: SQLite gives .accdb and
                        // version 1; ACCESS_ACCDB gives .tdb and version 2; ACCESS_MDB gives .000,
                        // which matches no case and keeps 5.
                        switch (this._dbType.ToString())
                        {
                            case "Master1":
                                targetVersion = 4;
                                break;
                            case "Master2":
                                targetVersion = 4;
                                break;
                            case "Data1":
                                targetVersion = 5;
                                //送信者DBを新旧で見分け
                                if (this._dbType.ToString() == "Data1")
                                {
                                    // DBパスの拡張子から判定
                                    switch (System.IO.Path.GetExtension(this._dataSource_Main))
                                    {
                                        // WriteVersion waits on the same _syncobj that this method
                                        // already holds. A Mutex can be acquired again by the
                                        // thread that owns it, so the wait succeeds at once, and
                                        // the release in WriteVersion undoes only that inner
                                        // acquire.
                                        case ".accdb":
                                            targetVersion = 1;
                                            break;
                                        case ".tdb":
                                        case ".rdb":
                                            targetVersion = 2;
                                            break;
                                    }
                                }

                                break;
                        }

                        //Version挿入
                        if (this.WriteVersion(dbMode, targetVersion))
                        {
                            //取得したVersionを設定して終了(次回,DB参照時のエラー防止)
                            //処理自体は成功扱い
                            version = targetVersion;

                            //取得成功
                            rc = true;
                        }
                    }
                    else
                    {
                        // Convert.ToInt16 throws for values outside the short range. The outer
                        // catch then logs the error and the method returns false.
                        version = System.Convert.ToInt16(tb.Rows[0]["db_version_max"]);

                        //取得成功
                        rc = true;
                    }
                }
                else
                {
                    //取得失敗
                    SLC.ErrorFormat(22040064, new object[] { _dbType, strDB_Type });
                    rc = false;
                }
            }
            catch (Exception e)
            {
                //例外発生
                SLC.ErrorExceptionFormat(22040044, e, new object[] { _dbType, strDB_Type });
                rc = false;
            }
            finally
            {
                // The lock is released even after an exception or a failed read, but only when
                // this call actually acquired it.
                if (isLockWaited == true)
                {
                    this._syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(22040021);
            return rc;
        }
        #endregion


        #region Private
        /// <summary>
        /// Checks whether one file (main, sub or backup by dbMode) is usable. It compacts the file,
        /// then runs each check statement that is not empty, in this order: select, insert 1,
        /// delete 1, insert 2, delete 2. Any exception is sent to DBErrLog and the method returns
        /// false. BackUp uses this before copying main to the backup, and ReadDiffJounal uses it
        /// before a restore.
        /// </summary>
        protected virtual bool DBCheck(int dbMode, ref DataTable tb, ref DBErrorObject dbErr)
        {
            bool ret = false;
            string dataSource = "";
            string strDB_Type = "";

            dataSource = this.SetDataSource(dbMode, ref strDB_Type);
            if (dataSource.Equals(""))
            {
                ret = false;
                return ret;
            }
            DBAccess dbObj = new DBAccess(dataSource, "<db-password>", _db_engine);

            // A missing file is logged as a warning and returns false without running anything.
            if (File.Exists(dataSource))
            {
                try
                {
                    //事前に最適化
                    dbObj.CompactDatabase();

                    // tb is replaced by every statement that runs, so after a Data1 check it holds
                    // the result of the last delete, not the counts.
                    if (this._sql_Check_Sel_01 != string.Empty)
                        tb = dbObj.ExecuteNonTranSql(this._sql_Check_Sel_01);

                    if (this._sql_Check_Ins_01 != string.Empty)
                        tb = dbObj.ExecuteNonTranSql(this._sql_Check_Ins_01);

                    if (this._sql_Check_Del_01 != string.Empty)
                        tb = dbObj.ExecuteNonTranSql(this._sql_Check_Del_01);

                    if (this._sql_Check_Ins_02 != string.Empty)
                        tb = dbObj.ExecuteNonTranSql(this._sql_Check_Ins_02);

                    if (this._sql_Check_Del_02 != string.Empty)
                        tb = dbObj.ExecuteNonTranSql(this._sql_Check_Del_02);

                    ret = true;
                }
                catch (Exception e)
                {

                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    ret = false;

                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { dataSource });
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Protected

        /// <summary>
        /// DBのファイル名を拡張メソッド
        /// </summary>
        /// <returns>DBファイルの拡張子</returns>
        protected virtual string AdditionalDBFileExtension()
        {
            // Maps the engine to the extension used in every path: SQLITE gives .accdb,
            // ACCESS_ACCDB gives .tdb, and ACCESS_MDB gives .000. Any other engine gives an empty
            // string, so the files have no extension. GetDBVersion and DBRead2 test these exact
            // extensions and names.
            if (_db_engine == DBCommon.DBEngineType.DB_ENGINE_SQLITE)
            {
                return ".accdb";
            }
            else if (_db_engine == DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB)
            {
                return ".tdb";
            }
            else if (_db_engine == DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB)
            {
                // SQLite 用
                return ".000";
            }
            else
                return string.Empty;
        }

        #region　各種DB処理

        /// <summary>
        /// DB読込メソッド
        /// </summary>
        /// <param name="strSQL">実行クエリー</param>
        /// <param name="tb">返我値テーブル</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        protected virtual bool DBRead(string strSQL, ref DataTable tb, ref DBErrorObject dbErr)
        {
            SLC.Debug(22050011);

            bool rc = false;

            try
            {
                //Journal確認
                this.ReadDiffJounal();

                // トランザクション不使用
                if (this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr))
                {
                    // Main完了
                    rc = true;
                }
                else
                {
                    // 1. 副DBを使用（成功した場合は副DBを本DBへ複製）
                    //      失敗の場合⇒2.へ
                    int result;
                    // Main failed, so the same query is tried on sub. On success, sub is copied
                    // over main so the next read finds a working main. The copy result is not
                    // checked, and the read still counts as successful.
                    if (this.DBExecute(this._dataSource_Sub, strSQL, ref tb, ref dbErr))
                    {
                        result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr);
                        rc = true;
                    }
                    else
                    {
                        // 2. バックアップDB（リストア後に実行）
                        if (this._backupMode)
                        {
                            SLC.InfoFormat(22099102, new string[] { _dbType });

                            // Restore returns 0 or 1 when main was rebuilt from backup and
                            // journal. Values above 1 mean main could not be rebuilt, so the read
                            // fails.
                            if (this.Restore(ref dbErr) > 1)
                            {
                                //リストア失敗
                                SLC.ErrorFormat(22099144, new string[] { this._dbType });
                                rc = false;
                            }
                            //リストアは成功したので、
                            //バックアップファイルを作成する
                            else if (this.BackUp(ref dbErr))
                            {
                                // After a restore, BackUp refreshes the backup from the rebuilt
                                // main. The query is then retried on main and, if needed, on sub,
                                // as in the first attempt.
                                if (this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr))
                                {
                                    rc = true;
                                }
                                else
                                {
                                    if (this.DBExecute(this._dataSource_Sub, strSQL, ref tb, ref dbErr))
                                    {
                                        result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr);
                                        rc = true;
                                    }
                                    else
                                    {
                                        SLC.ErrorFormat(22099144, new string[] { this._dbType });
                                        rc = false;
                                    }
                                }
                            }
                            else
                            {
                                rc = false;
                            }
                        }
                        else
                        {
                            //壊れたDBファイルを退避
                            this.DBEscape(ref dbErr);

                            //処理失敗
                            SLC.ErrorFormat(22099144, new string[] { this._dbType });
                            rc = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22050033, e, new string[] { this._dbType });
                SLC.Error(72270074);

                // An unexpected exception replaces any error details gathered so far with the
                // generic system error number and empty texts. These are the same values that
                // SetSystemErrObj writes.
                dbErr.err_No = 22099135;
                dbErr.err_message = string.Empty;
                dbErr.ex_message = string.Empty;
                dbErr.ex_in_message = string.Empty;
                dbErr.err_sql = string.Empty;

                rc = false;
            }

            SLC.Debug(22050021);

            return rc;
        }

        /// <summary>
        /// 最適化と書込み確認を行い、失敗時には副DB・バックアップDBからの
        /// 復旧を試みるDB読込メソッド
        /// </summary>
        /// <param name="strSQL">実行クエリー</param>
        /// <param name="tb">返我値テーブル</param>
        /// <param name="dbErr">エラー情報</param>
        /// <param name="isConvertFlg">書込み確認・復旧を行うか</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        protected virtual bool DBRead2(string strSQL, ref DataTable tb, ref DBErrorObject dbErr, bool isConvertFlg = false)
        {
            SLC.Debug(22050011);

            bool rc = false;

            int result;

            // Separate result and error holders for the blood-measure statements. This way the
            // pair of insert or delete calls can both run without overwriting the main tb and
            // dbErr partway through.
            DataTable tb2 = new DataTable();
            DBErrorObject dbErr2 = new DBErrorObject();

            try
            {
                //Journal確認
                this.ReadDiffJounal();
                // Compacts main first. A successful DBCompact also copies the compacted main over
                // the sub file, so both start from the same content before the query.
                if (DBCompact(ref dbErr))
                {
                    if (this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr))
                    {
                        // The write test runs only for the Data1 file built with the Access MDB
                        // engine (alctable_main.000), and only when the caller asks for it. For
                        // any other file, or when isConvertFlg is false, a successful query is
                        // enough.
                        if (this._dataSource_Main.Contains("alctable_main.000") && isConvertFlg)
                        {
                            // Inserts a known test row into each measure table. The matching
                            // deletes then remove those rows. If both pairs succeed, the file
                            // accepts writes.
                            if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                            {
                                // Set early, but every later branch assigns rc again, so this
                                // value is not the result of the method.
                                rc = true;
                                if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                {
                                    // The verified main is copied over sub. The query then runs
                                    // again, because the test statements replaced tb and the
                                    // caller needs the query result.
                                    result = this.FileCopy(this._dataSource_Main, this._dataSource_Sub, true, ref dbErr);

                                    rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                }
                                else
                                {
                                    // The delete test failed, so the measure tables are rebuilt
                                    // from their records into a fresh file that replaces main and
                                    // sub. The full test and the query are then repeated on the
                                    // new main. Any failure there returns false.
                                    bgWork_DoWorkDBRecover();
                                    if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                    {
                                        if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                        {
                                            rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                        }
                                        else
                                        {
                                            rc = false;
                                        }
                                    }
                                    else
                                    {
                                        rc = false;
                                    }
                                }
                            }
                            else
                            {
                                // Same rebuild and retest as above, reached when the insert test
                                // itself failed.
                                bgWork_DoWorkDBRecover();
                                if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                {
                                    if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                    {
                                        rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                    }
                                    else
                                    {
                                        rc = false;
                                    }
                                }
                                else
                                {
                                    rc = false;
                                }
                            }
                        }
                        else
                        {
                            rc = true;
                        }
                    }
                    else
                    {
                        // 1. 副DBを使用（成功した場合は副DBを本DBへ複製）
                        if (this.DBExecute(this._dataSource_Sub, strSQL, ref tb, ref dbErr))
                        {
                            // Main could not answer the query. Sub answered, so it is copied over
                            // main without checking the copy result, and the read counts as
                            // successful.
                            result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr);
                            rc = true;
                        }
                        else
                        {
                            // 2. バックアップDB（リストア後に実行）
                            if (this._backupMode)
                            {
                                SLC.InfoFormat(22099102, new string[] { _dbType });

                                // Same recovery chain as in DBRead: restore, refresh the backup,
                                // retry main and then sub. If _backupMode is off, the broken file
                                // is moved aside instead.
                                if (this.Restore(ref dbErr) > 1)
                                {
                                    SLC.ErrorFormat(22099144, new string[] { this._dbType });
                                    rc = false;
                                }
                                else if (this.BackUp(ref dbErr))
                                {
                                    if (this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr))
                                    {
                                        rc = true;
                                    }
                                    else
                                    {
                                        if (this.DBExecute(this._dataSource_Sub, strSQL, ref tb, ref dbErr))
                                        {
                                            result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr);
                                            rc = true;
                                        }
                                        else
                                        {
                                            SLC.ErrorFormat(22099144, new string[] { this._dbType });
                                            rc = false;
                                        }
                                    }
                                }
                                else
                                {
                                    rc = false;
                                }
                            }
                            else
                            {
                                //壊れたDBファイルを退避
                                this.DBEscape(ref dbErr);
                                SLC.ErrorFormat(22099144, new string[] { this._dbType });
                                rc = false;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when compaction of the main failed. The branch only runs when the
                    // main path contains alctable_main.000 and isConvertFlg is set. Otherwise the
                    // query is run on the main directly.
                    if (this._dataSource_Main.Contains("alctable_main.000") && isConvertFlg)
                    {
                        // Main could not be compacted, so the sub file is compacted instead. If
                        // the query works on sub, sub is copied over main and the query runs again
                        // on main, so tb comes from the repaired main.
                        if (DBCompact(ref dbErr, this._dataSource_Sub))
                        {
                            if (this.DBExecute(this._dataSource_Sub, strSQL, ref tb, ref dbErr))
                            {
                                result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr);

                                rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                            }
                            else
                            {
                                // 副DBも使用できない場合はバックアップDBから復旧
                                result = this.FileCopy(this._dataSource_BK, this._dataSource_Main, true, ref dbErr);
                                // Sub could not answer either. The backup is copied over main
                                // (copy result not checked), compacted, which also copies it over
                                // sub, and then given the write test before the query runs.
                                if (DBCompact(ref dbErr))
                                {
                                    if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                    {
                                        if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                        {
                                            rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                        }
                                        else
                                        {
                                            bgWork_DoWorkDBRecover();
                                            if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                            {
                                                if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                                {
                                                    rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                                }
                                                else
                                                {
                                                    rc = false;
                                                }
                                            }
                                            else
                                            {
                                                rc = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        rc = false;
                                    }
                                }
                                else
                                {
                                    rc = false;
                                }
                            }
                        }
                        else
                        {
                            // 副DBの最適化に失敗した場合はバックアップDBから復旧
                            result = this.FileCopy(this._dataSource_BK, this._dataSource_Main, true, ref dbErr);
                            // Sub could not even be compacted, so the backup is copied over main
                            // and compacted. This time the query runs before the write test, and a
                            // failed test leads to a rebuild and a retest.
                            if (DBCompact(ref dbErr))
                            {
                                if (this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr))
                                {
                                    if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                    {
                                        if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                        {
                                            rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                        }
                                        else
                                        {
                                            bgWork_DoWorkDBRecover();
                                            if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                            {
                                                if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                                {
                                                    rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                                }
                                                else
                                                {
                                                    rc = false;
                                                }
                                            }
                                            else
                                            {
                                                rc = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The query failed on the main restored from backup, so
                                        // the tables are rebuilt first. Then the write test and
                                        // the query are attempted once more.
                                        bgWork_DoWorkDBRecover();
                                        if (DBExecute(this._dataSource_Main, SQL_INSERT, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_INSERT_BLD, ref tb2, ref dbErr2))
                                        {
                                            if (DBExecute(this._dataSource_Main, SQL_DELETE, ref tb, ref dbErr) && DBExecute(this._dataSource_Main, SQL_DELETE_BLD, ref tb2, ref dbErr2))
                                            {
                                                rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                                            }
                                            else
                                            {
                                                rc = false;
                                            }
                                        }
                                        else
                                        {
                                            rc = false;
                                        }
                                    }
                                }
                                else
                                {
                                    rc = false;
                                }
                            }
                            else
                            {
                                rc = false;
                            }
                        }
                    }
                    else
                    {
                        // For any other file the query is run on the main after a failed
                        // compaction, and its result decides the outcome.
                        rc = this.DBExecute(this._dataSource_Main, strSQL, ref tb, ref dbErr);
                    }
                }
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22050033, e, new string[] { this._dbType });
                SLC.Error(72270074);

                // Same generic system-error values as in DBRead. Earlier details in dbErr are
                // lost.
                dbErr.err_No = 22099135;
                dbErr.err_message = string.Empty;
                dbErr.ex_message = string.Empty;
                dbErr.ex_in_message = string.Empty;
                dbErr.err_sql = string.Empty;

                rc = false;
            }

            SLC.Debug(22050021);

            return rc;
        }

        /// <summary>
        /// DB書込メソッド
        /// </summary>
        /// <param name="listSQL">実行クエリー</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        public virtual bool DBWrite(List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(22060011);

            bool rc = false;

            try
            {
                // ReadDiffJounal returns false after replaying any pending per-file journals. Only
                // in that case are the statements run on both files. When it returns true, it has
                // just rebuilt main and sub from backup and journal, and this call returns true
                // without running listSQL.
                if (!this.ReadDiffJounal())
                {
                    DBErrorObject errMain = new DBErrorObject();
                    DBErrorObject errSub = new DBErrorObject();

                    // Both files are written even when main fails, so SyncDB can see each outcome
                    // separately. Example: main succeeds and sub fails. SyncDB copies main over
                    // sub, and only if that copy fails is listSQL added to the SUB journal.
                    bool isSucceedMain = this.DBExecuteTran(this._dataSource_Main, listSQL, ref errMain);

                    bool isSucceedSub = this.DBExecuteTran(this._dataSource_Sub, listSQL, ref errSub);

                    // SyncDB receives the full listSQL, so a side that cannot be fixed gets every
                    // statement of this write in its journal, not only the one that failed.
                    if (this.SyncDB(ref isSucceedMain, ref isSucceedSub, ref errMain, ref errSub, ref dbErr, listSQL))
                    {
                        rc = true;
                    }
                    else
                    {
                        rc = false;
                    }
                }
                else
                {
                    // This is the recovery case of ReadDiffJounal, taken when the journal write
                    // flag was present.
                    rc = true;
                }
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22060033, e, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(22060021);

            return rc;
        }
        /// <summary>
        /// Command-object version of the paired write. It passes null to SyncDB as the statement
        /// list, so a side that cannot be fixed is journaled only with the single statement held in
        /// that side's err_sql.
        /// </summary>
        public virtual bool DBWrite(List<SQLCommandObject> listCommand, ref DBErrorObject dbErr)
        {
            SLC.Debug(22060011);

            bool rc = false;

            try
            {
                //Journalの確認は本メソッド前に行われているため不要

                DBErrorObject errMain = new DBErrorObject();
                DBErrorObject errSub = new DBErrorObject();

                bool isSucceedMain = this.DBExecuteTran(this._dataSource_Main, listCommand, ref errMain);

                bool isSucceedSub = this.DBExecuteTran(this._dataSource_Sub, listCommand, ref errSub);

                // Same rules as the string version: success on one side is copied to the other,
                // and failure on both sides leads to a restore or to journaling.
                if (this.SyncDB(ref  isSucceedMain, ref isSucceedSub, ref  errMain, ref errSub, ref dbErr, null))
                {
                    rc = true;
                }
                else
                {
                    rc = false;
                }

            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22060033, e, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(22060021);

            return rc;
        }


        /// <summary>
        /// 指定したDBファイルに対して書込みを行うメソッド
        /// </summary>
        /// <param name="listSQL">実行クエリー</param>
        /// <param name="_dataSource">DBファイルのパス</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        public virtual bool DBWrite(List<string> listSQL, string _dataSource)
        {
            SLC.Debug(22060011);

            bool rc = false;
            string dataSource = _dataSource;

            try
            {
                DBErrorObject errorObject = new DBErrorObject();

                // Writes to exactly one file, with no mirror to the other file, no SyncDB and no
                // journal. The error object is local, so the caller only receives the boolean
                // result.
                rc = this.DBExecuteTran(dataSource, listSQL, ref errorObject);
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22060033, e, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(22060021);

            return rc;
        }

        /// <summary>
        /// Single-file command write, used by WriteVersion. As with the string version, the error
        /// details stay inside this method.
        /// </summary>
        protected virtual bool DBWrite(List<SQLCommandObject> listCommand, string _dataSource)
        {
            SLC.Debug(22060011);

            bool rc = false;
            string dataSource = _dataSource;

            try
            {
                DBErrorObject errorObject = new DBErrorObject();

                rc = this.DBExecuteTran(dataSource, listCommand, ref errorObject);
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22060033, e, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(22060021);

            return rc;
        }

        protected virtual bool DBCount(int dbMode, string strSQL, ref int count, ref DBErrorObject dbErr)
        {
            SLC.Debug(22070011);

            bool rc = false;
            string dataSource = "";
            string strDB_Type = "";

            try
            {
                dataSource = this.SetDataSource(dbMode, ref strDB_Type);
                if (dataSource.Equals(""))
                {
                    rc = false;
                    return rc;
                }

                // A dbMode outside 1 to 3 returns false before any count is attempted. Otherwise
                // count is set only when the query succeeds.
                rc = this.DBExecuteCount(dataSource, strSQL, ref count, ref dbErr);
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(22070033, e, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(22070021);

            return rc;
        }
        #endregion
        #region 各種バックアップ関連メソッド
        /// <summary>
        /// Rebuilds the Data1 measure tables. It reads every record through the measure readers,
        /// writes them into a work file copied from the template, and copies that file over main
        /// and sub. Each failing step returns without changing main or sub, and nothing is reported
        /// back. DBRead2 therefore repeats its write test afterwards to find out whether the
        /// rebuild helped.
        /// </summary>
        protected virtual void bgWork_DoWorkDBRecover()
        {
            // The current main is copied first, so the unrepaired file stays available whatever
            // happens next. If that copy fails, no rebuild is attempted.
            if (!DBBackUp_Fukkyuu())//Rcvrの作業用のバックアップを確保
            {
                //Rcvrの作業用バックアップの確保に失敗した場合は処理終了
                return;
            }

            // The readers and writers are forced to the Access MDB engine, so this rebuild targets the
            // .000 files whatever engine this instance uses.
            AlcMeasureDBRead mRd = new AlcMeasureDBRead();
            mRd.DBEngine = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;
            List<AlcMeasureObject> mListResult = new List<AlcMeasureObject>();

            BldMeasureDBRead bRd = new BldMeasureDBRead();
            bRd.DBEngine = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;
            List<BldMeasureObject> bListResult = new List<BldMeasureObject>();

            DBErrorObject dbErr = new DBErrorObject();

            //alctableからのmAlcResultListに対する抽出処理
            if (!(mRd.AlcMeasureExcDuplicationAllRead(ref mListResult, ref dbErr)))
            {
                //alctableからの読込に失敗した場合は処理終了
                return;

            }
            //alctableからのbListResultに対する抽出処理
            if (!(bRd.BldMeasureExcDuplicationAllRead(ref bListResult, ref dbErr)))
            {
                //alctableからの読込に失敗した場合は処理終了
                return;
            }

            //alctableのmAlcResultに対する書込み処理
            if (mListResult.Count > 0)
            {
                // The template overwrites any existing work file, so the rebuild always starts
                // from empty tables and no rows remain from an earlier attempt.
                try
                {
                    // テンプレートから作業用DBを作成
                    System.IO.File.Copy(mRd.DataSourceBase, mRd.dataSourceWK, true);

                    AlcMeasureDBWrite mWt = new AlcMeasureDBWrite();
                    mWt.DBEngine = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;

                    if (!mWt.AlcMeasureWrite(mRd.dataSourceWK, mListResult, ref dbErr))
                    {
                        return;
                    }
                }
                catch
                {
                    //書込みに失敗した場合は処理終了
                    return;
                }
            }


            // Blood records go into the same work file. The template is copied here only when no
            // alcohol records created the file above, so records already written are not lost.
            if (bListResult.Count > 0)
            {
                try
                {
                    //備考：測定結果がない場合はここで作業用DBを作成する
                    if (mListResult.Count == 0)
                        System.IO.File.Copy(bRd.DataSourceBase, bRd.dataSourceWK, true);

                    BldMeasureDBWrite bWt = new BldMeasureDBWrite();
                    bWt.DBEngine = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;

                    if (!(bWt.RecoveryBldMeasureWrite(bRd.dataSourceWK, bListResult, ref dbErr)))
                    {
                        //alctableのRecoveryBldMeasureWriteに失敗した場合は処理終了
                        return;

                    }
                }
                catch
                {
                    //RecoveryBldMeasureWriteに失敗した場合は処理終了
                    return;
                }
            }

            //RecoveryBldMeasureWrite,AlcMeasureWriteのいずれかが成功した場合に
            //ファイルの更新を行う
            if (mListResult.Count > 0 || bListResult.Count > 0)
            {
                // Main and sub are overwritten only when at least one record list was not empty.
                // If both lists are empty, main and sub are left as they were.
                try
                {
                    //bRd.dataSourceWKとmRd.dataSourceWKは同じファイルを指しているはずです。
                    System.IO.File.Copy(mRd.dataSourceWK, mRd.DataSourceMain, true);
                    System.IO.File.Copy(mRd.dataSourceWK, mRd.DataSourceSub, true);

                    // 作業用に作ったものを削除
                    System.IO.File.Delete(mRd.dataSourceWK);
                }
                catch
                {

                    //ここではエラーのあるなしは判断しません
                    //読み取り専用ファイルであったり
                    //アクセス権のないフォルダにあったりなどの理由から
                    //ファイルが置き換わらなくても継続処理
                    return;
                }

            }
        }

        /// <summary>
        /// Copies applicationDataFolder\database\alctable_main.000 to RcvrBackUp under the startup folder.
        /// The name is alctable_ followed by yyyyMMddHHmmss and .000.
        /// </summary>
        private bool DBBackUp_Fukkyuu()
        {
            // The path is built from the settings alone, not from this instance's fields. It
            // therefore always names the .000 main of the alctable files, whatever kind or engine
            // this instance was set up for.
            string _dataSource_Main = ((CommonSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).CommonSection).applicationDataFolder + @"\database\alctable_main.000";
            string _dataSource_Backup;
            string _DBRenban;
            _dataSource_Backup = Application.StartupPath + @"\RcvrBackUp";

            _DBRenban = @"\alctable_" + AlcRecUtilityClass.NowDateTime().ToString("yyyyMMddHHmmss") + ".000";
            try
            {
                if (!Directory.Exists(_dataSource_Backup))
                {
                    Directory.CreateDirectory(_dataSource_Backup);
                }

                // File.Copy is called without overwrite. A second call within the same second
                // finds the timestamped name already taken, throws, and returns false, which stops
                // the rebuild.
                System.IO.File.Copy(_dataSource_Main, _dataSource_Backup + _DBRenban);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DBのバックアップ(リストア、バックアップ作成)メソッド
        /// </summary>
        /// <param name="processType">1:リストア＋バックアップ作成  2:リストアのみ  3:バックアップ作成のみ</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：trur、異常：false）</returns>
        protected virtual bool DBBackUp(int processType, ref DBErrorObject dbErr)
        {
            SLC.Debug(23010011);

            bool rc = false;
            bool isLockWaited = false;

            try
            {
                try
                {
                    // All three process types run while this kind's mutex is held. Restore and
                    // BackUp do not lock on their own, so they are protected only when called
                    // through here, GetDBVersion or SyncDB's callers.
                    isLockWaited = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (isLockWaited == false)
                    {
                        //ロック取得失敗
                        SLC.ErrorFormat(23010054, new string[] { this._dbType });
                        rc = false;
                        SLC.Debug(23010021);
                        return rc;
                    }
                }
                catch (AbandonedMutexException)
                {
                    //例外の場合はMutexを取得しているとみなす
                    //本クラスで解放する為、ロック取得済みフラグをtrueとする
                    isLockWaited = true;
                }

                // Example: type 1 rebuilds main and sub from backup and journal, then copies the
                // rebuilt main back to the backup. Type 2 stops after the rebuild. Type 3 only
                // refreshes the backup.
                switch (processType)
                {
                    //全て（リストア後に本DB、副DBのクローン作成）
                    case 1:

                        // Restore codes 0 and 1 count as success. Code 1 means main was rebuilt
                        // but the copy to sub failed.
                        if (Restore(ref dbErr) > 1)
                        {
                            SLC.ErrorFormat(23010064, new string[] { this._dbType });
                            rc = false;
                            break;
                        }

                        if (BackUp(ref dbErr))
                        {
                            rc = true;
                        }
                        else
                        {
                            // 失敗
                            SLC.ErrorFormat(23010074, new string[] { this._dbType });
                            rc = false;
                        }
                        break;
                    //リストアのみ（本DB、副DBにバックアップDBのクローン作成）
                    case 2:
                        if (Restore(ref dbErr) > 1)
                        {
                            SLC.ErrorFormat(23010064, new string[] { this._dbType });
                            rc = false;
                        }
                        else
                        {
                            rc = true;
                        }
                        break;
                    //バックアップ作成のみ
                    case 3:
                        if (BackUp(ref dbErr))
                        {
                            rc = true;
                        }
                        else
                        {
                            SLC.ErrorFormat(23010074, new string[] { this._dbType });
                            rc = false;
                        }
                        break;
                    // Any other process type is logged, and rc stays false.
                    default:
                        SLC.ErrorFormat(23010034, new string[] { this._dbType });
                        break;
                }
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(23010044, e, new string[] { this._dbType });
                rc = false;
            }
            finally
            {
                if (isLockWaited == true)
                {
                    this._syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(23010021);

            return rc;
        }
        #endregion
        #region 定期メンテナンス処理メソッド
        /// <summary>
        /// DB定期メンテナンス処理メソッド
        /// </summary>
        /// <param name="processType">1:削除処理＋最適化  2:削除処理のみ  3:最適化のみ</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：trur、異常：false）</returns>
        protected virtual bool Maintenance(int processType, ref DBErrorObject dbErr)
        {
            SLC.Debug(23020011);

            bool rc = false;
            bool isLockWaited = false;

            try
            {
                try
                {
                    isLockWaited = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (isLockWaited == false)
                    {
                        //ロック取得失敗
                        SLC.ErrorFormat(23020054, new string[] { this._dbType });
                        rc = false;
                        SLC.Debug(23020021);
                        return rc;
                    }
                }
                catch (AbandonedMutexException)
                {
                    //例外の場合はMutexを取得しているとみなす
                    //本クラスで解放する為、ロック取得済みフラグをtrueとする
                    isLockWaited = true;
                }


                // Type 1 deletes old data and then compacts main, which also copies main over sub.
                // Type 2 only deletes, and type 3 only compacts. Any other type is logged and
                // returns false.
                switch (processType)
                {
                    //削除処理（メインDBの最適化）
                    case 1:
                        if (this.HistoricDelete(ref dbErr))
                        {
                            if (this.DBCompact(ref dbErr))
                            {
                                rc = true;
                            }
                            else
                            {
                                // 最適化の失敗
                                SLC.ErrorFormat(23020074, new string[] { this._dbType });
                                rc = false;
                            }
                        }
                        else
                        {
                            //DB処理の失敗
                            SLC.ErrorFormat(23020064, new string[] { this._dbType });
                            rc = false;
                        }
                        break;

                    //削除処理の実行
                    case 2:
                        if (this.HistoricDelete(ref dbErr))
                        {
                            rc = true;
                        }
                        else
                        {
                            //DB処理の失敗
                            SLC.ErrorFormat(23020064, new string[] { this._dbType });
                            rc = false;
                        }
                        break;

                    //最適化処理
                    case 3:
                        if (this.DBCompact(ref dbErr))
                        {
                            rc = true;
                        }
                        else
                        {
                            // 最適化の失敗
                            SLC.ErrorFormat(23020074, new string[] { this._dbType });
                            rc = false;
                        }

                        break;
                    // rc keeps its initial false value here.
                    default:
                        SLC.ErrorFormat(23020034, new string[] { this._dbType });
                        break;
                }
            }
            catch (Exception e)
            {
                //Somthing Wrong
                SLC.WarnExceptionFormat(23020044, e, new string[] { this._dbType });
                rc = false;
            }
            finally
            {
                if (isLockWaited == true)
                {
                    this._syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(23020021);

            return rc;
        }
        #endregion
        /// <summary>
        /// Journalファイルの内容を指定したDatabaseファイルへ反映するメソッド
        /// </summary>
        /// <param name="dbfilePath"></param>
        /// <param name="journalPath"></param>
        /// <returns></returns>
        protected virtual bool DiffRestore(string dbfilePath, string journalPath)
        {
            // No journal means nothing to replay, which counts as success.
            if (!File.Exists(journalPath))
                return true;

            DBErrorObject dbErr = new DBErrorObject();

            List<string> listSQL = new List<string>();
            Journal journal = new Journal();

            // The journal is read with the fixed application key, and the statements run in one
            // ExecuteTranSql call on the given file. The journal is deleted only after they
            // succeed, so a failed replay leaves it in place for the next attempt.
            if (journal.JournalRead(journalPath, "AlcRec", ref listSQL, ref dbErr))
            {
                if (this.DBExecuteTran(dbfilePath, listSQL, ref dbErr))
                {
                    // A journal that was applied but could not be deleted returns false. It stays
                    // on disk and will be replayed again next time.
                    if (this.FileDelete(journalPath, ref dbErr) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // A journal that cannot be read is not deleted. The escape is applied to
                // the journal path that was passed in.
                journal.JournalEscape(journalPath, ref dbErr);
                return false;
            }
        }

        /// <summary>
        /// バックアップDB作成メソッド
        /// </summary>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        protected virtual bool BackUp(ref DBErrorObject dbErr)
        {
            // Refreshes the backup from main, but only after DBCheck has compacted and tested
            // main. This keeps a broken main from overwriting a good backup.
            SLC.Debug(23014011);

            bool rc = false;
            DataTable tb = new DataTable();


            if (!DBCheck(1, ref tb, ref dbErr))
            {
                // 本DBファイルが破損しているのでバックアップ処理終了
                SLC.WarnFormat(23014033, new string[] { this._dbType });
                rc = false;
                return rc;
            }

            // ファイルコピーの実行
            if (this.FileCopy(this._dataSource_Main, this._dataSource_BK, true, ref dbErr) == FILEMOVE_RESULTCD_SUCCESS)
            {
                //journal作成を上書き許可
                Journal journal = new Journal();
                // Right after the backup copy, _journal_Diff is saved for this DB type. Restore
                // later replays that journal onto a copy of the backup, so the backup file and
                // _journal_Diff are used as a pair.
                if (journal.JournalSave(this._journal_Diff, this._dbType, ref dbErr))
                {
                    rc = true;
                }
                else
                {
                    rc = false;
                }
            }
            else
            {
                rc = false;
            }

            SLC.Debug(23014021);

            return rc;
        }

        /// <summary>
        /// Restore用のメソッド外部からのメソッドでの使用はエラー情報のクリアを伴うので送信テーブル関連のメソッドでの使用は控える
        /// </summary>
        /// <param name="dbErr"></param>
        /// <returns></returns>
        protected virtual short Restore(ref DBErrorObject dbErr)
        {
            // Convenience overload: the main and sub result flags are discarded, and only the
            // result code is returned.
            bool rc1 = false;
            bool rc2 = false;
            return this.Restore(ref rc1, ref rc2, ref dbErr);
        }
        /// <summary>
        /// バックアップDBを本DB及び副DBにコピー
        /// バックアップ(もしくはテンプレート)」　＋　「本DB  ⇒ ジャーナル」
        /// ＝本DBとする 
        /// 本DB、副DBの同期化
        /// </summary>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（0：正常終了、1：正常終了（復旧失敗）、2：異常終了（リトライ可能？）、3：異常終了（リトライ不可能））</returns>
        protected virtual short Restore(ref bool rc1, ref bool rc2, ref DBErrorObject dbErr)
        {
            // Steps: check that the backup and _journal_Diff exist, read the journal, copy the
            // backup into the work file, move the broken main aside, replay the journal on the
            // work file, and copy the result over main and then sub. rc1 and rc2 are changed only
            // after a successful replay.
            SLC.Debug(23012011);

            short rc = 0;
            bool isSucceed = false;

            //DBの修復手順
            //①バックアップファイルが存在するか確認
            if (File.Exists(this._dataSource_BK))
            {
                //ジャーナルファイルが存在するか
                if (File.Exists(this._journal_Diff))
                {
                    //②ジャーナルファイルを読み込む
                    List<string> listSQL = new List<string>();
                    Journal journal = new Journal();

                    if (journal.JournalRead(this._journal_Diff, "AlcRec", ref listSQL, ref dbErr))
                    {
                        //③バックアップを一時作業用にコピー(元データに何か問題が発生しても新たなデータベースを作成する為)
                        if (this.FileDelete(this._dataSource_WK, ref dbErr) == FILEMOVE_RESULTCD_SUCCESS)
                        {
                            // The work file is deleted first (a missing file counts as success)
                            // and then overwritten with the backup. The replay therefore runs on a
                            // fresh copy, and the backup itself stays unchanged if the replay
                            // fails.
                            if (FileCopy(this._dataSource_BK, this._dataSource_WK, true, ref dbErr) == FILEMOVE_RESULTCD_SUCCESS)
                            {
                                //壊れたDBファイルを退避
                                this.DBEscape(ref dbErr);

                                //④一時作業用に対して②を適用
                                if (this.DBExecuteTran(this._dataSource_WK, listSQL, ref dbErr))
                                {
                                    //⑤一時作業用を本DBへコピー
                                    if (FileCopy(this._dataSource_WK, this._dataSource_Main, true, ref dbErr) == 0)
                                    {
                                        // Main now holds the backup plus the replayed journal.
                                        rc1 = true;

                                        //⑥一時作業用を副DBへコピー
                                        if (FileCopy(this._dataSource_WK, this._dataSource_Sub, true, ref dbErr) == 0)
                                        {
                                            rc2 = true;

                                            rc = 0;
                                            //⑦終了
                                        }
                                        else
                                        {
                                            rc2 = false;
                                            // Code 1: main is usable but sub was not updated.
                                            // Every caller treats 1 as success, so the result
                                            // depends on the later BackUp.
                                            rc = 1;
                                            //⑦終了
                                        }
                                    }
                                    else
                                    {
                                        rc1 = false;
                                        // Main is needed for anything else to work, so a failed
                                        // copy to main is final (code 3). The work file is still
                                        // deleted below.
                                        rc = 3;
                                        //メインには必要なので終了
                                        //⑦終了
                                    }
                                    // Runs whether or not the copies succeeded, so no work file is
                                    // left behind after a replay.
                                    this.FileDelete(this._dataSource_WK, ref dbErr);
                                }
                                else
                                {
                                    // DBErrLog sets 22099144 for the SQL syntax error codes. A
                                    // journal with bad SQL can never be replayed, so it is moved
                                    // aside and code 3 is returned.
                                    if (dbErr.err_No == 22099144)
                                    {
                                        //SQL文の実行に失敗した場合
                                        //Journalを退避する
                                        isSucceed = journal.JournalEscape(this._journal_Diff, ref dbErr);
                                        rc = 3;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            //Journal書込み中フラグを作成する
                                            if (!File.Exists(this._jaunal_Write_Flg))
                                                File.Create(this._jaunal_Write_Flg).Close();

                                            // Any other replay failure creates the journal write
                                            // flag file. The next ReadDiffJounal then deletes the
                                            // per-file journals and runs a full restore again.
                                            // Code 2 tells callers to try again later.
                                            rc = 2;
                                        }
                                        catch (Exception e)
                                        {
                                            SLC.WarnExceptionFormat(22099103, e, new string[] { this._jaunal_Write_Flg });
                                            rc = 3;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                rc = 3;
                                //まずデータを一時ワークに移行出来ない場合は終了
                            }
                        }
                        else
                        {
                            rc = 3;
                            //同上
                        }
                    }
                    else
                    {
                        //Journalの読込みに失敗した時の処理
                        isSucceed = journal.JournalEscape(this._journal_Diff, ref dbErr);
                        rc = 3;
                    }
                }
                else
                {
                    //ジャーナルファイルがなかった場合
                    SLC.WarnFormat(23012043, new string[] { this._dbType });
                    rc = 3;
                }
            }
            else
            {
                //バックアップファイルがなかった場合
                SLC.WarnFormat(23012033, new string[] { this._dbType });
                rc = 3;
                //⑦終了
            }

            SLC.Debug(23012021);

            return rc;
            //⑦終了
        }

        /// <summary>
        /// 定期メンテナンス（最適化前）用のメソッド
        /// </summary>
        /// <returns></returns>
        protected virtual bool HistoricDelete(ref DBErrorObject dbErr)
        {
            SLC.Debug(23022011);

            bool rc = false;

            // An empty deletion list counts as success without opening either file. When it has
            // entries, the statements run on main and sub, and SyncDB reconciles the two results
            // as in DBWrite.
            if (_lisOldDataDel.Count != 0)
            {
                Journal journal = new Journal();
                DBErrorObject errMain = new DBErrorObject();
                DBErrorObject errSub = new DBErrorObject();

                bool isSucceedMain = this.DBExecuteTran(this._dataSource_Main, this._lisOldDataDel, ref errMain);
                bool isSucceedSub = this.DBExecuteTran(this._dataSource_Sub, this._lisOldDataDel, ref errSub);

                if (this.SyncDB(ref isSucceedMain, ref isSucceedSub, ref errMain, ref errSub, ref dbErr, this._lisOldDataDel))
                {
                    rc = true;
                }
                else
                {
                    rc = false;
                }

            }
            else
            {
                rc = true;
            }

            SLC.Debug(23022021);

            return rc;
        }

        /// <summary>
        /// DBのコンパクト(最適化)メソッド
        /// </summary>
        /// <param name="dbErr">エラー情報</param>
        /// <param name="name">最適化するDBファイル（未指定時は本DB）</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        protected virtual bool DBCompact(ref DBErrorObject dbErr, string name = null)
        {
            SLC.Debug(23024011);

            bool rc = false;
            int result;

            string dataSource = string.Empty;
            // A null or empty name means main. DBRead2 passes the sub path to compact that file
            // instead.
            if (string.IsNullOrEmpty(name))
            {
                dataSource = this._dataSource_Main;
            }
            else
            {
                dataSource = name;
            }

            if (File.Exists(dataSource))
            {
                DBAccess dbObj = new DBAccess(dataSource, "<db-password>", _db_engine);
                if (dbObj.CompactDatabase())
                {
                    // After a successful compaction, the file is copied over the sub path and the
                    // copy result is ignored. Compacting main therefore also resets sub to match
                    // it.
                    result = this.FileCopy(dataSource, this._dataSource_Sub, true, ref dbErr);

                    rc = true;
                }
                else
                {
                    SLC.WarnFormat(23024033, new string[] { this._dbType });
                    rc = false;
                }
            }
            else
            {
                SLC.WarnFormat(23024043, new string[] { this._dbType });
                rc = false;
            }

            SLC.Debug(23024021);
            return rc;
        }

        protected virtual bool DBExecute(string strDataSource, string strSQL, ref DataTable tb, ref DBErrorObject dbErr)
        {
            SLC.Debug(22010011);

            bool rc = false;
            // The access object is created before the existence check, but nothing runs on a
            // missing file. In that case, and on any failure, tb keeps its previous value.
            DBAccess dbObj = new DBAccess(strDataSource, "<db-password>", _db_engine);

            if (File.Exists(strDataSource))
            {
                try
                {
                    tb = dbObj.ExecuteNonTranSql(strSQL);
                    rc = true;
                }
                catch (Exception e)
                {

                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    rc = false;
                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { strDataSource });
                rc = false;
            }

            SLC.Debug(22010021);

            return rc;
        }

        /// <summary>
        /// DB読込メソッド　テスタ送信用
        /// </summary>
        /// <param name="strDataSource">DBファイルのパス</param>
        /// <param name="commandObject">実行コマンド</param>
        /// <param name="tb">返我値テーブル</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：true、異常：false）</returns>
        public virtual bool DBExecute(string strDataSource, SQLCommandObject commandObject, ref DataTable tb, ref DBErrorObject dbErr)
        {
            // Same rules as the string overload, but the statement comes as a command object.
            SLC.Debug(22010011);

            bool rc = false;
            DBAccess dbObj = new DBAccess(strDataSource, "<db-password>", _db_engine);

            if (File.Exists(strDataSource))
            {
                try
                {
                    tb = dbObj.ExecuteNonTranSql(commandObject);
                    rc = true;
                }
                catch (Exception e)
                {

                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    rc = false;
                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { strDataSource });
                rc = false;
            }

            SLC.Debug(22010021);

            return rc;
        }

        /// <summary>
        /// db更新
        /// </summary>
        /// <param name="listSQL"></param>
        /// <param name="dbErr"></param>
        /// <returns></returns>
        protected virtual bool DBExecuteTran(string strDataSource, List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(22020011);

            bool rc = false;
            DBAccess dbObj = new DBAccess(strDataSource, "<db-password>", _db_engine);

            if (File.Exists(strDataSource))
            {
                try
                {
                    // The whole list runs in one ExecuteTranSql call. Any exception is passed to
                    // DBErrLog, which fills dbErr, including err_sql from the access object.
                    dbObj.ExecuteTranSql(listSQL);
                    rc = true;
                }
                catch (Exception e)
                {
                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    rc = false;
                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { strDataSource });
                rc = false;
            }

            SLC.Debug(22020021);

            return rc;
        }

        /// <summary>
        /// Command-object version of the transactional run, with the same missing-file and error
        /// handling.
        /// </summary>
        protected virtual bool DBExecuteTran(string strDataSource, List<SQLCommandObject> commandObjects, ref DBErrorObject dbErr)
        {
            SLC.Debug(22020011);

            bool rc = false;
            DBAccess dbObj = new DBAccess(strDataSource, "<db-password>", _db_engine);

            if (File.Exists(strDataSource))
            {
                try
                {
                    dbObj.ExecuteTranSql(commandObjects);
                    rc = true;
                }
                catch (Exception e)
                {
                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    rc = false;

                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { strDataSource });
                rc = false;
            }

            SLC.Debug(22020021);

            return rc;
        }

        protected virtual bool DBExecuteCount(string strDataSource, string strSQL, ref int count, ref DBErrorObject dbErr)
        {
            SLC.Debug(22030011);

            bool rc = false;
            DBAccess dbObj = new DBAccess(strDataSource, "<db-password>", _db_engine);

            if (File.Exists(strDataSource))
            {
                try
                {
                    // count is assigned only when ExecuteCount returns. On a missing file or an
                    // exception, it keeps the caller's value.
                    count = dbObj.ExecuteCount(strSQL);
                    rc = true;
                }
                catch (Exception e)
                {

                    this.DBErrLog(dbObj.errSQL, e, ref dbErr);
                    rc = false;
                }
            }
            else
            {
                SLC.WarnFormat(22099113, new string[] { strDataSource });
                rc = false;
            }

            SLC.Debug(22030021);

            return rc;

        }

        /// <summary>
        /// SQL発行、DBアクセス関連
        /// </summary>
        /// <param name="errSQL">エラー対象SQL</param>
        /// <param name="ex">Exception</param>
        protected virtual void DBErrLog(string errSQL, Exception ex, ref DBErrorObject dbErr)
        {
            // DB処理中例外の種別
            Exception iEx = ex.InnerException;

            // err_No changes only when an inner exception with a non-zero HResult exists.
            // Otherwise any earlier err_No stays in dbErr.
            if (iEx != null)
            {
                // Syntax errors from either engine get 22099144. Restore reads that number to
                // decide that a journal cannot be replayed and must be moved aside.
                if (iEx.HResult == ACCESS_SQL_SYNTAX_ERR_CODE || iEx.HResult == SQLITE_SQL_SYNTAX_ERR_CODE)
                {
                    dbErr.err_No = 22099144;
                }
                else if (iEx.HResult != 0)
                {
                    // 特定のエラーコードの場合以外は同一エラー処理
                    dbErr.err_No = 22099154;
                }
                dbErr.ex_in_message = ex.InnerException.Message;
            }

            dbErr.ex_message = ex.Message;
            dbErr.err_sql = errSQL;

            // The outer message text is compared with the DB_ERR_ constants to choose a log code.
            // Any other message falls to the default code.
            switch (ex.Message)
            {
                case DB_ERR_CONNECT:
                    SLC.Warn(22099013, ex);
                    break;
                case DB_ERR_EXECUT:
                    SLC.WarnExceptionFormat(22099023, ex, new string[] { errSQL });
                    break;
                case DB_ERR_BEGIN_TRN:
                    SLC.Warn(22099033, ex);
                    break;
                case DB_ERR_COMMIT:
                    SLC.Warn(22099043, ex);
                    break;
                case DB_ERR_ROLLBACK:
                    SLC.Warn(22099053, ex);
                    break;
                case DB_ERR_DISCONNECT:
                    SLC.Warn(22099063, ex);
                    break;
                default:
                    SLC.Warn(22099073, ex);
                    break;
            }

        }

        /// <summary>
        /// Reconciles the results of one write to main (rc1) and sub (rc2). Both succeeded: true.
        /// One succeeded: the good file is copied over the bad one, and only if that copy fails is
        /// the write added to the bad side's journal. Both failed: Restore rebuilds both, or
        /// without _backupMode the main file is moved aside and both journals get the write. rc1
        /// and rc2 are updated for the caller.
        /// </summary>
        protected virtual bool SyncDB(ref bool rc1, ref bool rc2, ref DBErrorObject dbErr1, ref DBErrorObject dbErr2, ref DBErrorObject dbErr, List<string> listSQL = null)
        {
            bool rc = false;

            if (rc1)
            {
                if (rc2)
                {
                    rc = true;
                }
                else
                {
                    // Overwriting sub with main applies this write and all earlier ones to sub in
                    // one step, so nothing needs to be replayed.
                    int result = this.FileCopy(this._dataSource_Main, this._dataSource_Sub, true, ref dbErr2);
                    if (result == FILEMOVE_RESULTCD_SUCCESS)
                    {
                        rc2 = true;
                        rc = true;
                    }
                    else
                    {
                        Journal journal = new Journal();
                        if (listSQL == null)
                        {
                            // This path records the secondary's failure in _journal_Diff_SUB.
                            // ReadDiffJounal will replay that file into the secondary database.
                            journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", dbErr2.err_sql, ref dbErr2);
                        }
                        else
                        {
                            journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", listSQL, ref dbErr2);
                        }
                        rc2 = false;
                        rc = false;
                    }
                }
            }
            else
            {
                // Mirror case: sub succeeded and main failed, so sub is copied over main. If that
                // copy fails, the write goes to the MAIN journal for DiffRestore to replay.
                if (rc2)
                {
                    int result = this.FileCopy(this._dataSource_Sub, this._dataSource_Main, true, ref dbErr1);
                    if (result == FILEMOVE_RESULTCD_SUCCESS)
                    {
                        rc1 = true;
                        rc = true;
                    }
                    else
                    {
                        Journal journal = new Journal();
                        if (listSQL == null)
                        {
                            journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", dbErr1.err_sql, ref dbErr1);
                        }
                        else
                        {
                            journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", listSQL, ref dbErr1);
                        }
                        rc1 = false;
                        rc = false;
                    }
                }
                else
                {
                    //本DB、副DBを正常状態に戻すためにRestoreを実行
                    if (this._backupMode)
                    {
                        SLC.InfoFormat(22099102, new string[] { this._dbType });
                        // Passing rc1 and rc2 by reference lets Restore report which files it
                        // rewrote. Codes 0 and 1 count as success only if BackUp then refreshes
                        // the backup from the restored main.
                        short result = this.Restore(ref rc1, ref rc2, ref dbErr);
                        if (result <= 1)
                        {
                            if (this.BackUp(ref dbErr))
                            {
                                rc = true;
                            }
                            else
                            {
                                rc = false;
                            }
                        }
                        else
                        {
                            dbErr.err_No = 22099121;
                            dbErr.err_message = string.Empty;
                            dbErr.ex_message = string.Empty;
                            dbErr.ex_in_message = string.Empty;
                            dbErr.err_sql = string.Empty;

                            SLC.ErrorFormat(22099144, new string[] { this._dbType });

                            // Only code 3 journals the write. Code 2 has already created the
                            // journal write flag, and ReadDiffJounal deletes the per-file journals
                            // before its full restore, so journaling here would be useless.
                            if (result == 3)
                            {
                                Journal journal = new Journal();
                                if (listSQL == null)
                                {
                                    journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", dbErr1.err_sql, ref dbErr1);
                                    journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", dbErr2.err_sql, ref dbErr2);
                                }
                                else
                                {
                                    journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", listSQL, ref dbErr1);
                                    journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", listSQL, ref dbErr2);
                                }

                            }
                            rc = false;
                        }
                    }
                    else
                    {
                        //バックアップを利用しないならば
                        this.DBEscape(ref dbErr);
                        // Without automatic recovery the write is reported as failed with
                        // 22099121. It is kept in both per-file journals so the next read or write
                        // can replay it.
                        dbErr.err_No = 22099121;
                        dbErr.err_message = string.Empty;
                        dbErr.ex_message = string.Empty;
                        dbErr.ex_in_message = string.Empty;
                        dbErr.err_sql = string.Empty;

                        SLC.ErrorFormat(22099144, new string[] { this._dbType });

                        Journal journal = new Journal();
                        if (listSQL == null)
                        {
                            journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", dbErr1.err_sql, ref dbErr1);
                            journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", dbErr2.err_sql, ref dbErr2);
                        }
                        else
                        {
                            journal.JournalWrite(this._journal_Diff_MAIN, "AlcRec", listSQL, ref dbErr1);
                            journal.JournalWrite(this._journal_Diff_SUB, "AlcRec", listSQL, ref dbErr2);
                        }

                        rc = false;
                    }
                }
            }

            return rc;
        }

        #region　ファイルエスケープ、ファイル移動、書込みバージョン情報、ジャーナル
        protected virtual void DBEscape(ref DBErrorObject dbErr)
        {
            string _dataSource_Escape = "";

            // 退避先フォルダ
            _dataSource_Escape = ((CommonSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).CommonSection).applicationDataFolder;
            _dataSource_Escape += @"\warningData\database";

            //現在日時取得
            DateTime _SYSTEMTIME = System.DateTime.Now;

            //フォルダーが存在していない場合
            if (!Directory.Exists(_dataSource_Escape))
            {
                // フォルダを作る
                Directory.CreateDirectory(_dataSource_Escape);
            }

            // The copy name is a yyyyMMddHHmmss timestamp, an underscore, and the main file name
            // with _main removed. For example, alctable_main.000 is saved as
            // <timestamp>_alctable.000 in warningData\database.
            string fileName = Path.GetFileName(this._dataSource_Main);

            _dataSource_Escape = _dataSource_Escape + @"\" + _SYSTEMTIME.ToString("yyyyMMddHHmmss") + "_" + fileName.Replace("_main", "");

            // ファイルコピー DBファイルのエスケープ
            int result;
            result = this.FileCopy(this._dataSource_Main, _dataSource_Escape, true, ref dbErr);
            // Code 1 means main did not exist, so sub is saved instead. The destination is logged
            // only when one of the copies succeeded.
            if (result == 1)
            {
                //1はファイルが存在しない場合
                result = this.FileCopy(this._dataSource_Sub, _dataSource_Escape, true, ref dbErr);
            }

            if (result == 0)
            {
                // 退避先をログに出力
                SLC.InfoFormat(22099132, new string[] { _dataSource_Escape });
            }
        }


        /// <summary>
        /// ファイル移動メソッド
        /// </summary>
        /// <param name="FileName_From">移動するファイル</param>
        /// <param name="FileName_To">移動先</param>
        /// <param name="CopyType">上書きするかのフラグ</param>
        /// <param name="dbErr">エラー情報</param>
        /// <returns>結果（正常：0、異常：1～4、99）</returns>
        protected virtual int FileCopy(string FileName_From, string FileName_To, bool CopyType, ref DBErrorObject dbErr)
        {
            int rc = FILEMOVE_RESULTCD_OTHERE_ERR;

            //指定されたFileNameに対し検査
            if (File.Exists(FileName_From))
            {
                try
                {
                    // The flag is passed as the overwrite argument of File.Copy. With false, an
                    // existing destination raises an IOException and returns code 3.
                    File.Copy(FileName_From, FileName_To, CopyType);
                    rc = FILEMOVE_RESULTCD_SUCCESS;
                }
                catch (FileNotFoundException e)
                {
                    rc = FILEMOVE_RESULTCD_FILENONE;
                    SLC.WarnExceptionFormat(22099083, e, new string[] { FileName_From, FileName_To });
                }
                catch (DirectoryNotFoundException e)
                {
                    rc = FILEMOVE_RESULTCD_FOLDERNONE;
                    SLC.WarnExceptionFormat(22099083, e, new string[] { FileName_From, FileName_To });
                }
                catch (IOException e)
                {
                    // FileNotFoundException and DirectoryNotFoundException derive from
                    // IOException. They must be caught before it, or they would also map to code 3
                    // instead of 1 and 2.
                    rc = FILEMOVE_RESULTCD_FILEOVERTHERE;
                    SLC.WarnExceptionFormat(22099083, e, new string[] { FileName_From, FileName_To });
                }
                catch (UnauthorizedAccessException e)
                {
                    rc = FILEMOVE_RESULTCD_ACCESS_ERR;
                    SLC.WarnExceptionFormat(22099083, e, new string[] { FileName_From, FileName_To });
                }
                catch (Exception e)
                {
                    rc = FILEMOVE_RESULTCD_OTHERE_ERR;
                    SLC.WarnExceptionFormat(22099083, e, new string[] { FileName_From, FileName_To });
                }
            }
            else
            {
                rc = FILEMOVE_RESULTCD_FILENONE;
                SLC.WarnFormat(22099083, new string[] { FileName_From, FileName_To });

                //FileName_Fromに存在しないことを応答
            }

            return rc;
        }

        protected virtual int FileDelete(string FileName, ref DBErrorObject dbErr)
        {
            int rc = FILEMOVE_RESULTCD_OTHERE_ERR;

            //指定されたFileNameに対し検査
            if (File.Exists(FileName))
            {
                try
                {
                    File.Delete(FileName);

                    rc = FILEMOVE_RESULTCD_SUCCESS;
                }
                catch (UnauthorizedAccessException)
                {
                    //Resultに情報を渡す処理
                    rc = FILEMOVE_RESULTCD_ACCESS_ERR;
                }
                catch (Exception)
                {
                    //Resultに情報を渡す処理
                    rc = FILEMOVE_RESULTCD_OTHERE_ERR;
                }
            }
            else
            {
                // A file that is already gone counts as deleted. Restore relies on this when it
                // clears the work file before the first copy.
                rc = FILEMOVE_RESULTCD_SUCCESS;

                //存在しない場合は削除済みとみなす
            }
            if (rc != FILEMOVE_RESULTCD_SUCCESS)
            {
                SLC.WarnFormat(22099093, new string[] { FileName });
            }
            return rc;
        }

        public virtual void SetSystemErrObj(ref DBErrorObject errObj)
        {
            // Writes the generic system error number and clears every text field, so earlier
            // details from a failed step are not mistaken for the cause.
            errObj.err_No = 22099135;
            errObj.err_message = string.Empty;
            errObj.ex_message = string.Empty;
            errObj.ex_in_message = string.Empty;
            errObj.err_sql = string.Empty;
        }

        /// <summary>
        /// Inserts one T_Version row, with targetVersion and the current time, into the single file
        /// that dbMode selects. The row is not mirrored to the other file and no SyncDB runs. An
        /// unknown dbMode gives an empty path, which DBExecuteTran rejects as a missing file, and
        /// the method returns false.
        /// </summary>
        public virtual bool WriteVersion(int dbMode, int targetVersion)
        {
            ConvertSQL cSQL = new ConvertSQL();
            cSQL.DBEngine = this._db_engine;
            cSQL.Table = "T_Version";
            cSQL.AddParameter("db_version", targetVersion, DbType.Int32);
            cSQL.AddParameter("edit_datetime", DateTime.Now, DbType.DateTime);

            List<SQLCommandObject> insertCommands = new List<SQLCommandObject>();
            insertCommands.Add(cSQL.InsertCommand);

            DBErrorObject dbErr = new DBErrorObject();
            bool rc = false;
            bool isLockWaited = false;

            try
            {
                try
                {
                    // GetDBVersion calls this while it already holds the same mutex. The owning
                    // thread gets the mutex again at once, and the finally block releases only
                    // this inner acquire.
                    isLockWaited = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (isLockWaited == false)
                    {
                        //ロック取得失敗
                        return false;
                    }
                }
                catch (AbandonedMutexException)
                {
                    //例外の場合はMutexを取得しているとみなす
                    //本クラスで解放する為、ロック取得済みフラグをtrueとする
                    isLockWaited = true;
                }

                string dataSource;
                string dummy = string.Empty;
                dataSource = this.SetDataSource(dbMode, ref dummy);
                if (DBWrite(insertCommands, dataSource))
                {
                    rc = true;
                }
                else
                {
                    //書込み失敗をログに格納する処理
                    SLC.Error(72450034);
                    rc = false;
                }
            }
            catch (Exception e)
            {
                SLC.Error(72450044, e);
                this.SetSystemErrObj(ref dbErr);
                rc = false;
            }
            finally
            {
                if (isLockWaited == true)
                {
                    this._syncobj.ReleaseMutex();
                }
            }

            return rc;
        }

        /// <summary>
        /// ジャーナル確認・復旧メソッド
        /// </summary>
        /// <returns>結果（復旧処理を行った：true、それ以外：false）</returns>
        public virtual bool ReadDiffJounal()
        {
            DBErrorObject dbErr;
            DataTable tb;
            // The flag file marks an earlier journal replay that failed and can be retried
            // (Restore code 2). In that case the per-file journals are discarded, because the full
            // restore below rebuilds both files from backup plus _journal_Diff.
            if (File.Exists(_jaunal_Write_Flg))//ジャーナル書込み中フラグが存在する場合は状態を確認し場合によっては復旧もする
            {
                if (File.Exists(_journal_Diff_MAIN))
                {
                    try
                    {
                        File.Delete(_journal_Diff_MAIN);
                    }
                    catch (Exception e)
                    {
                        SLC.WarnExceptionFormat(22099093, e, new string[] { this._journal_Diff_MAIN });
                    }
                }
                if (File.Exists(_journal_Diff_SUB))
                {
                    try
                    {
                        File.Delete(_journal_Diff_SUB);
                    }
                    catch (Exception e)
                    {
                        SLC.WarnExceptionFormat(22099093, e, new string[] { this._journal_Diff_SUB });
                    }
                }
            }
            else
            {
                // Normal path: per-file journals left by SyncDB are replayed into main and sub,
                // and false is returned. This happens even when the replay itself fails.
                DiffRestore(this._dataSource_Main, _journal_Diff_MAIN);
                DiffRestore(this._dataSource_Sub, _journal_Diff_SUB);

                return false;
            }

            dbErr = new DBErrorObject();
            tb = new DataTable();

            // main must pass DBCheck before the restore runs. If it fails, the method returns
            // false and the flag file stays in place, so the next call tries again.
            if (!DBCheck(1, ref tb, ref dbErr))
            {
                //不正終了
                return false;
            }

            //復旧処理
            if (Restore(ref dbErr) > 1)
            {
                //不正終了
                return false;
            }

            // The backup is refreshed from the restored main. Its result is not checked, and the
            // call still returns true.
            BackUp(ref dbErr);//危険性を考慮してバックアップを作成

            try
            {
                //正常終了
                File.Delete(_jaunal_Write_Flg);
            }
            catch (Exception e)
            {
                SLC.WarnExceptionFormat(22099093, e, new string[] { this._jaunal_Write_Flg });
                //バックアップファイルはすでに同期されていることが分かっているので
                //フラグファイルが削除できない場合も成功扱いにする
            }

            // True means a full restore was done. DBWrite then returns without running its own
            // statements.
            return true;
        }

        /// <summary>
        /// ジャーナル書込みメソッド（ロックの解放は呼び出し側で行う）
        /// </summary>
        /// <param name="listSQL"></param>
        /// <param name="isSynchonaized"></param>
        /// <param name="errObj"></param>
        /// <returns></returns>
        protected virtual bool WriteDiffJounal(List<string> listSQL, ref bool isSynchonaized, ref DBErrorObject errObj)
        {
            // Appends listSQL to _journal_Diff under this kind's mutex and reports through
            // isSynchonaized whether the caller must release it. On a lock timeout nothing is
            // written and false is returned.
            bool rc = true;
            if (!_isSkipJournal)
            {
                Journal journal = new Journal();

                try
                {
                    // This lock stays held when the method returns. The caller must release it
                    // after its paired write, but only if isSynchonaized is true.
                    isSynchonaized = this._syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);
                    if (isSynchonaized == false)
                    {
                        //ロック取得失敗
                        rc = false;
                    }
                }
                catch (AbandonedMutexException)
                {
                    //例外の場合はMutexを取得しているとみなす
                    //本クラスで解放する為、ロック取得済みフラグをtrueとする
                    isSynchonaized = true;
                }

                if (rc)
                    rc = journal.JournalWrite(this._journal_Diff, "AlcRec", listSQL, ref errObj);
            }
            else
            {
                // A skip affects one write only. The flag is reset here, and the next call writes
                // to the journal again.
                _isSkipJournal = false;
            }

            return rc;
        }
        #endregion

        #endregion

        #region プライベートメンバ変数

        /// <summary>
        /// Check statements that DBCheck runs in a fixed order. Any statement left empty is
        /// skipped. Only init_Data1 fills the insert and delete checks.
        /// </summary>
        protected string _sql_Check_Sel_01 = string.Empty;
        protected string _sql_Check_Ins_01 = string.Empty;
        protected string _sql_Check_Ins_02 = string.Empty;
        protected string _sql_Check_Del_01 = string.Empty;
        protected string _sql_Check_Del_02 = string.Empty;

        /// <summary>
        /// Deletion statements for HistoricDelete. While the list is empty, old-data deletion does
        /// nothing and succeeds.
        /// </summary>
        protected List<string> _lisOldDataDel = new List<string>();

        //SQLに関するconst定義
        protected const string SQL_VERSION = "SELECT MAX(db_version) as db_version_max FROM T_Version ;";

        /// <summary>
        /// Access SQL test row (date literals between # signs, Yes and No). SQL_DELETE removes it
        /// again by the same picture file name literal, so a full insert and delete pair leaves
        /// T_AlcMeasure unchanged.
        /// </summary>
        protected const string SQL_INSERT = "INSERT INTO T_AlcMeasure ( member_id, company_cd, sokutei_dateTime, sokutei_result, sokutei_picFileName, sokutei_picCheckCd, isSokutei_picCheckOK, sokutei_movieFileName, sokutei_way, sokutei_endWay, sokutei_placeName, sokutei_placeIdo, sokutei_placeKeido, sokutei_placeAddress, sokutei_count, sokutei_licLimitDays, receive_date, system_date, fw_count, edit_datetime, sensor_cerial, car_no, kinmu_kubun, member_officeCd, sokutei_officeCd, bld_hi, bld_low, bld_pulse, bld_taion, misokutei_cd, misokutei_txt, isSokutei_valCheckOK, monitor_order, txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5, recv_popAccount, recv_popUID, sokutei_system_date, recv_popRecvDatetime, power_reason, broken_reason, misokutei_generation, misokutei_create_datetime, daily_time, isMisokutei_Available, sender_receive_date, isUseGroup1, isUseGroup2 ) VALUES "
                     + "  ( '99999999', '99999999', #9999/12/31 23:59:59#, 0.000, '99123123595999999999.jpg', 'AAAA', Yes, '4565', 1, 1, '東京営業所', 'N 000.00.00.00000', 'E 000.00.00.00000', '東京都立川市', 59999, 90, #9999/12/31 23:59:59#, #9999/12/31 23:59:59#, 12, #9999/12/31 23:59:59#, '12345', 24, 1, '99999999', '1234', 130, 70, 60, 35.6, 1, '休み', Yes, 2, 'test1', '12348', '3', '4', '5', 1, 2, 3, 4, 5, 'pop.mail.yahoo.co.jp', 'test', #9999/12/31 23:59:59#, #9999/12/31 23:59:59#, '電源', '損傷', 1, #9999/12/31 23:59:59#, #9999/12/31 23:59:59#, Yes, #9999/12/31 23:59:59#, No, No ) ";

        protected const string SQL_INSERT_BLD = "INSERT INTO T_BloodMeasure ( member_id, company_cd, sokutei_dateTime, sokutei_way, sokutei_placeName, receive_date, system_date, sokutei_system_date, fw_count, sokutei_licLimitDays, recv_popAccount, recv_popUID, recv_popRecvDatetime, recv_maildataFileName, edit_datetime, member_officeCd, sokutei_officeCd, sender_receive_date, bld_hi, bld_low, bld_pulse, bld_hi_per, bld_low_per, bld_pulse_per, txt_1, txt_2, txt_3, txt_4, txt_5, val_1, val_2, val_3, val_4, val_5, isUseGroup1, isUseGroup2  ) VALUES ( " +
                                                                                    " '99999999', " +
                                                                                    " '99999999', " +
                                                                                    "#9999/12/31 23:59:59#, " +
                                                                                    " 101, " +
                                                                                    " '東京営業所', " +
                                                                                    "#9999/12/31 23:59:59#, " +
                                                                                    "#9999/12/31 23:59:59#, " +
                                                                                    "#9999/12/31 23:59:59#, " +
                                                                                    " 150, " +
                                                                                    " -1, " +
                                                                                    " 'test@mail.example', " +
                                                                                    " '13ds34', " +
                                                                                    "#1901/01/01#, " +
                                                                                    " 'test.xml', " +
                                                                                    "#1901/01/01#, " +
                                                                                    " '99999999', " +
                                                                                    " '1234567890', " +
                                                                                    "#1901/01/01#, " +
                                                                                    " 140, " +
                                                                                    " 70, " +
                                                                                    " 60, " +
                                                                                    " 130, " +
                                                                                    " 65, " +
                                                                                    " 63, " +
                                                                                    " 'テスト１', " +
                                                                                    " 'テスト２', " +
                                                                                    " 'テスト３', " +
                                                                                    " 'テスト４', " +
                                                                                    " 'テスト５', " +
                                                                                    " 1, " +
                                                                                    " 2, " +
                                                                                    " 3, " +
                                                                                    " 4, " +
                                                                                    " 5, " +
                                                                                    " TRUE, " +
                                                                                    " TRUE" +
                                                                                    " ) ";

        /// <summary>
        /// Matches only the test row inserted by SQL_INSERT, through its picture file name.
        /// </summary>
        protected const string SQL_DELETE = "DELETE * FROM T_AlcMeasure " +
                                    " where sokutei_picFileName = '99123123595999999999.jpg' ";


        /// <summary>
        /// Removes the test row of SQL_INSERT_BLD by the office code literal used in that insert.
        /// </summary>
        protected const string SQL_DELETE_BLD = "DELETE * FROM T_BloodMeasure " +
                                                " where sokutei_officeCd = '1234567890' ";

        protected const string SQL_CREATE_BLD = "CREATE TABLE T_BloodMeasure(" +
                                                "indexNo Counter(1, 1) CONSTRAINT PrimaryKey PRIMARY KEY," +       // インデックス番号
                                                "member_id CHAR(8) NOT NULL DEFAULT -1," +                          // 登録された会員ID　最初から未登録を返答させられるように
                                                "company_cd CHAR(8) NOT NULL DEFAULT 1," +                          // 登録された会社CD　最初から未登録を返答させられるように
                                                "sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'," +  // 測定日時
                                                "sokutei_way SMALLINT DEFAULT 0," +                                 // 測定方法
                                                "sokutei_placeName CHAR(20)," +                                     // 測定場所
                                                "receive_date DATETIME DEFAULT '9999/12/31 23:59:59'," +            // 受信日時
                                                "system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'," +
                                                "sokutei_system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'," +   // 定期送信時用の送信日時
                                                "fw_count SMALLINT NOT NULL DEFAULT 0," +                           // サテライト→センター→DB
                                                "sokutei_licLimitDays SMALLINT DEFAULT 0," +                        // センター送信時の更新インターバル管理
                                                "recv_popAccount CHAR(128)," +
                                                "recv_popUID CHAR(255)," +                                          // 受信メールからの値
                                                "recv_popRecvDatetime DATETIME DEFAULT #1901/01/01#," +             // 受信メールからの値
                                                "recv_maildataFileName CHAR(255)," +                                // 受信メールからの値
                                                "edit_datetime DATETIME NOT NULL DEFAULT #1901/01/01#," +           // DB登録・更新日時（サーバ）
                                                "member_officeCd CHAR(8) NOT NULL DEFAULT 1," +                     // 会員の所属事業所
                                                "sokutei_officeCd CHAR(64) NOT NULL DEFAULT 1," +                   // 測定の所属事業所
                                                "sender_receive_date DATETIME NOT NULL DEFAULT #1901/01/01#," +     // 送信者高速化用
                                                "bld_hi SMALLINT NOT NULL DEFAULT 0," +                             // 基準血圧(収縮期)
                                                "bld_low SMALLINT NOT NULL DEFAULT 0," +                            // 基準血圧(拡張期)
                                                "bld_pulse SMALLINT NOT NULL DEFAULT 0," +                          // 基準脈拍
                                                "bld_hi_per SMALLINT NOT NULL DEFAULT 0," +                         // 参考基準パーセント
                                                "bld_low_per SMALLINT NOT NULL DEFAULT 0," +                        // 参考基準パーセント
                                                "bld_pulse_per SMALLINT NOT NULL DEFAULT 0," +                      // 参考基準パーセント
                                                "txt_1 CHAR(30)," +                                                 // テキスト項目）
                                                "txt_2 CHAR(30)," +                                                 // テキスト項目）
                                                "txt_3 CHAR(30)," +                                                 // テキスト項目）
                                                "txt_4 CHAR(30)," +                                                 // テキスト項目）
                                                "txt_5 CHAR(30)," +                                                 // テキスト項目）
                                                "val_1 INTEGER DEFAULT 0," +                                        // 値項目
                                                "val_2 INTEGER DEFAULT 0," +                                        // 値項目
                                                "val_3 INTEGER DEFAULT 0," +                                        // 値項目
                                                "val_4 INTEGER DEFAULT 0," +                                        // 値項目
                                                "val_5 INTEGER DEFAULT 0," +                                        // 値項目
                                                "isUseGroup1 BIT DEFAULT NO," +
                                                "isUseGroup2 BIT DEFAULT NO" +
                                            ");";

        //コピー判定 true:確実にコピー false:同日なら上書きしない
        protected const bool COPY_TYPE_TRUE = true;
        protected const bool COPY_TYPE_FALSE = false;

        //DB内でのエラー
        //備考：内部情報か参照を渡しているのでstring
        protected const string DB_ERR_CONNECT = "ConnectError";
        protected const string DB_ERR_DISCONNECT = "DisconnectError";
        protected const string DB_ERR_EXECUT = "ExecuteSqlError";
        protected const string DB_ERR_BEGIN_TRN = "BeginTransactionError";
        protected const string DB_ERR_COMMIT = "CommitTransactionError";
        protected const string DB_ERR_ROLLBACK = "RollbackTransactionError";

        // Access固有・SQLite固有 のエラーコード
        protected const int ACCESS_SQL_SYNTAX_ERR_CODE = -2147217900;
        /// <summary>
        /// DBErrLog compares these with the HResult of the inner exception to detect an SQL syntax
        /// error from either engine.
        /// </summary>
        protected const int SQLITE_SQL_SYNTAX_ERR_CODE = 1;

        //ファイルコピー結果のResultにて使用
        protected const int FILEMOVE_RESULTCD_SUCCESS = 0;
        /// <summary>
        /// Return codes of FileCopy and FileDelete: 0 success, 1 source missing, 2 folder missing,
        /// 3 other IO error (for example a locked file or an existing target without overwrite), 4
        /// access denied, 99 anything else.
        /// </summary>
        protected const int FILEMOVE_RESULTCD_FILENONE = 1;
        protected const int FILEMOVE_RESULTCD_FOLDERNONE = 2;
        protected const int FILEMOVE_RESULTCD_FILEOVERTHERE = 3;
        protected const int FILEMOVE_RESULTCD_ACCESS_ERR = 4;
        protected const int FILEMOVE_RESULTCD_OTHERE_ERR = 99;
        /// <summary>
        /// Milliseconds that every WaitOne on _syncobj waits before the operation gives up and
        /// returns false.
        /// </summary>
        protected const int DB_LOCK_WAIT_TIMEOUT = 5000;

        #endregion
    }

}
