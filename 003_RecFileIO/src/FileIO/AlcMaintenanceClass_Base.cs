/*
 * Keeps a ten-slot history of maintenance run dates in MaintenaceDate.xml and uses it to clean up
 * the application data folder. The constructor loads the history. DeleteFileMaintenance calls
 * CheckMaintenaceRun, which rotates the current time into the history, saves it, and returns the
 * oldest recorded run as a base date for the deletion helpers. Those helpers parse yymm or
 * yyyymmdd values from folder and file names and delete entries older than a cutoff taken from
 * that base date. The remaining public methods create the expected folder tree and journal files,
 * and seed databases and settings from the install template, returning status codes instead of
 * throwing.
 */
namespace RecFileIO.FileIO
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Xml;
    using System.Text;
    using TDUtil.FileIO;
    using RecCore.FileIO;
    using RecCore.Global;
    using VeltaRel.FileIO;
    using VeltaRel.Global;

    /// <summary>
    /// メンテナンス処理実行管理クラス
    /// </summary>
    public class AlcMaintenanceClass_Base
    {
        /// <summary>
        /// 最終メンテナンス実行日の定義
        /// </summary>
        public virtual DateTime LastMaintenanceDate
        {
            // Reads the last slot, which CheckMaintenaceRun fills with DateTime.Now on each
            // rotation, so it holds the latest recorded run; an empty array yields MIN_DATE
            // instead of an index error.
            get
            {
                int num = _maintenanceObj.MaintenanceDate.Length;
                if (num > 0)
                {
                    return _maintenanceObj.MaintenanceDate[num - 1];
                }
                return TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            }
        }

        #region private メンバ定義
        /// <summary>
        /// Logger for the numeric warning, error and info codes written throughout this class.
        /// </summary>
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// Run-date history shared by the read, check and write methods; the constructor replaces
        /// this initial instance when it calls ReadMaintenanceFile.
        /// </summary>
        protected MaintenanceJugeObject _maintenanceObj = new MaintenanceJugeObject();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlcMaintenanceClass_Base()
        {
            // Loads the stored history at construction so LastMaintenanceDate and
            // CheckMaintenaceRun see it; because the call is virtual, an override in a derived
            // class runs before that class's own constructor body.
            ReadMaintenanceFile();
        }

        #endregion

        #region プロテクト メソッド
        /// <summary>
        /// メンテナンス実行判定
        /// </summary>
        /// <returns>メンテナンス実行基準日</returns>
        protected virtual DateTime CheckMaintenaceRun()
        {
            // First pass checks that the dates never decrease from slot 0 to the last slot,
            // tracking in baseDate the latest one seen so far.
            DateTime baseDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            for (int i = 0; i < _maintenanceObj.MaintenanceDate.Length; i++)
            {
                if (baseDate <= _maintenanceObj.MaintenanceDate[i])
                {
                    baseDate = _maintenanceObj.MaintenanceDate[i];
                }
                else
                {
                    // ログ出力
                    SLC.Warn(91101033);
                    // On any out-of-order slot the whole history is wiped to MIN_DATE and the scan
                    // carries on; every later slot then compares equal, so at most one reset
                    // happens per call, and the MIN_DATE left in slot 0 makes
                    // DeleteFileMaintenance skip deletion until the history refills.
                    baseDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                    for (int j = 0; j < _maintenanceObj.MaintenanceDate.Length; j++)
                    {
                        _maintenanceObj.MaintenanceDate[j] = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                    }
                }
            }
            // The oldest slot becomes the base date: with ten slots holding runs d1..d10, d1
            // oldest, the result is d1, while a history with fewer than ten real runs still has
            // MIN_DATE here.
            baseDate = _maintenanceObj.MaintenanceDate[0];
            // Shifts every slot one place toward index 0 and puts the current time in the last
            // slot, so the example becomes d2..d10 followed by now; this happens even when the
            // base date is MIN_DATE.
            for (int i = 0; i < _maintenanceObj.MaintenanceDate.Length; i++)
            {
                if (i == (_maintenanceObj.MaintenanceDate.Length - 1))
                {
                    _maintenanceObj.MaintenanceDate[i] = DateTime.Now;
                }
                else
                {
                    _maintenanceObj.MaintenanceDate[i] = _maintenanceObj.MaintenanceDate[i + 1];
                }
            }
            // The rotated history is saved before the base date is returned, so each call counts
            // as a run even when the caller then skips deletion; a failed save is only logged.
            WriteMaintenanceFile();
            // Publishes the base date in the shared manager settings for any code that reads
            // maintenaceBaseLineDate.
            GlobalData.Setting.ManagerSection.maintenaceBaseLineDate = baseDate;
            return baseDate;
        }

        /// <summary>
        /// メンテナンス実行日ファイル読込み
        /// </summary>
        protected virtual void ReadMaintenanceFile()
        {
            // Same path as WriteMaintenanceFile; it sits under log\system, one of the folders
            // MakeWantingFolder creates.
            string settingFile = GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\system\\MaintenaceDate.xml";
            var fa = new FileAccessClass();
            var xa = new XmlAccessClass();
            var xd = new XmlDocument();
            // Starts from a new object whose ten slots are MIN_DATE, so when no file can be read
            // the history keeps those slots and maintenance skips deletion.
            _maintenanceObj = new MaintenanceJugeObject();
            try
            {
                fa.ReadXMLFile(xd, settingFile);
                // Fills the object from the XML, passing the namespace of MaintenanceJugeObject as
                // the namespace argument.
                xa.ReadXMLFromXMLDocument(xd, _maintenanceObj, typeof(MaintenanceJugeObject).Namespace);
            }
            catch (Exception ex)
            {
                // Read failures are logged and swallowed, so a missing or malformed file does not
                // stop construction.
                SLC.Error(91101014, ex);
            }
            finally
            {
                fa = null;
                xa = null;
                xd = null;
            }
        }

        /// <summary>
        /// メンテナンス実行日ファイル書込み
        /// </summary>
        protected virtual void WriteMaintenanceFile()
        {
            string settingFile = GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\system\\MaintenaceDate.xml";
            MsgObject msgObject = new MsgObject();
            var fa = new FileAccessClass();
            var xa = new XmlAccessClass();
            var xd = new XmlDocument();
            var dnl = new List<XmlNode>();
            try
            {
                // Serializes the history into a document with XML version 1.0, UTF-8 encoding and
                // a root element named maintenance.
                xa.ConvertXMLDocumentFromObject(xd, _maintenanceObj, dnl, "1.0", "UTF-8", "maintenance", typeof(MaintenanceJugeObject).Namespace);
                // A false return and a thrown exception both end in the same error code, and
                // neither reaches the caller.
                if (!fa.WriteXMLFile(settingFile, Encoding.UTF8, xd))
                {
                    SLC.Error(91101024);
                }
            }
            catch (Exception ex)
            {
                SLC.Error(91101024, ex);
            }
            finally
            {
                fa = null;
                xa = null;
                xd = null;
                dnl = null;
            }
        }
        #endregion

        #region １．作業フォルダ作成
        /// <summary>
        /// 作業フォルダ做成
        /// </summary>
        public virtual void MakeWantingFolder()
        {
            // wantingPath is updated before each check so the catch can log the path that failed.
            string wantingPath = "";
            string afrPath = GlobalData.Setting.CommonSection.applicationDataFolder;
            try
            {
                // DefaultDataPath is a root of its own, created apart from the application data
                // folder tree built below.
                wantingPath = GlobalData.DefaultDataPath;
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                // Parents are listed before their children, though Directory.CreateDirectory also
                // creates any missing parent on its own.
                wantingPath = afrPath + "\\data";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\mailsend";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\mailsend\\sendyet";   //メール未送信フォルダ作成 
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\mailrcv";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\mailrcv\\mail";   //受信フォルダ作成
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                // log\system holds MaintenaceDate.xml, which ReadMaintenanceFile and
                // WriteMaintenanceFile use.
                wantingPath = afrPath + "\\log\\system";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\interface";   //インターフェースログフォルダ作成
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\journal";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }
                wantingPath = afrPath + "\\log\\journal\\used";   // N-Down対策
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\other";   //その他ログフォルダ作成
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\network";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\log\\ImportDB";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\database";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\jpgProtect";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\jpgMember";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }


                wantingPath = afrPath + "\\maildata";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }


                wantingPath = afrPath + "\\warningData";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\journal";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\mailsend";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\mailrcv";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\database";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\jpg";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\warningData\\setting";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\setting";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\MeasureMovieData";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\movProtect";
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }

                wantingPath = afrPath + "\\supportdata"; // サポートデータフォルダ追加
                if (!Directory.Exists(wantingPath))
                {
                    Directory.CreateDirectory(wantingPath);
                }
            }
            catch (Exception ex)
            {
                // All folders share one try block: the first folder that cannot be created stops
                // every folder after it in the list, and its path is logged as a warning rather
                // than thrown.
                SLC.WarnExceptionFormat(91100003, ex, wantingPath);
            }
        }
        #endregion

        #region ２．作業ファイル作成
        /// <summary>
        /// 作業ファイル做成
        /// </summary>
        public virtual void MakeWantingFile()
        {
            // wantingFile is updated before each step so the catch logs the file that failed.
            string wantingFile = "";
            string afrPath = GlobalData.Setting.CommonSection.applicationDataFolder;
            try
            {
                // 測定データジャーナル
                wantingFile = afrPath + "\\log\\journal\\Measure.jnl";
                if (!File.Exists(wantingFile))
                {
                    // CreateText opens a writer on a new empty file and closing it at once
                    // releases the handle, leaving a zero-length journal; existing journals are
                    // not opened, so their content is kept.
                    File.CreateText(wantingFile).Close();
                }

                // マスタージャーナル
                wantingFile = afrPath + "\\log\\journal\\Master.jnl";
                if (!File.Exists(wantingFile))
                {
                    File.CreateText(wantingFile).Close();
                }

                // メールジャーナル
                wantingFile = afrPath + "\\log\\journal\\Mail.jnl";
                if (!File.Exists(wantingFile))
                {
                    File.CreateText(wantingFile).Close();
                }

                // 集計結果テーブルファイル
                OutPutDayOfAlcMeasurementClass cl = new OutPutDayOfAlcMeasurementClass();
                // The table file path comes from OutPutDayOfAlcMeasurementClass, so its location
                // follows that class rather than afrPath.
                wantingFile = cl.FullPathConvDayMeasureResult;
                if (!File.Exists(wantingFile))
                {
                    File.CreateText(wantingFile).Close();

                    // ファイルを隠し属性にするために一度クローズ後、ファイル属性を作成する
                    cl.SwichFileHidden(wantingFile, true);

                }

                // アプリケーション基本ファイルを移動する
                MoveAppMate(System.Windows.Forms.Application.StartupPath, afrPath);
            }
            catch (Exception ex)
            {
                // A failure at any step skips the later steps, including the appmate copy, and
                // logs the last path assigned to wantingFile.
                SLC.WarnExceptionFormat(91100003, ex, wantingFile);
            }
        }
        #endregion

        #region ３．不要ログ削除
        /// <summary>
        /// 不要ファイルを削除
        /// </summary>
        public virtual void DeleteFileMaintenance()
        {
            // CheckMaintenaceRun records this run and saves the history before anything is
            // deleted; its result is the oldest recorded run date.
            DateTime baseDate = CheckMaintenaceRun();
            // MIN_DATE means fewer than ten runs are recorded or the history was reset, so nothing
            // is deleted and a warning is logged.
            if (baseDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                SLC.Warn(91101042);
                return;
            }

            // 画像データ
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder, "jpg", baseDate);

            // ムービーデータ
            DeleteMonthDataDirectory(GlobalData.Setting.CameraSection.alcMovieSaveFolder, "mov", baseDate);

            // 既存のデータベース
            DeleteDailyDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\Database\\syncWorking", "membermaster_", baseDate, 30);
            // Dated working and backup folders are kept for 30 days counted back from the base
            // date, not from today: a base date 40 days ago keeps only folders dated 70 days ago
            // or later.
            DeleteDailyDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\Database\\cloudWorking", "membermaster_", baseDate, 30);
            DeleteDailyDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\backupCSV\\member", "member_", baseDate, 30);
            DeleteDailyDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\backupCSV\\group1", "group1_", baseDate, 30);
            DeleteDailyDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\backupCSV\\group2", "group2_", baseDate, 30);

            // ログファイル
            DeleteLogMaintenance(baseDate);
        }

        /// <summary>
        /// メンテナンス実行によるログファイルの削除
        /// </summary>
        /// <param name="baselinedate">基準となる日付</param>
        public virtual void DeleteLogMaintenance(DateTime baselinedate)
        {
            // 「maildata」ディレクトリ内の「RdCmp」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\maildata", "RdCmp", baselinedate);

            // 「maildata」ディレクトリ内の「RdFail」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\maildata", "RdFail", baselinedate);

            // 「log\\system」ディレクトリ内の「sys_」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\system", "sys_", baselinedate);

            // 「log\\backup」ディレクトリ内の「copy_」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\backup", "copy_", baselinedate);

            // 「log\\backup」ディレクトリ内の「sys_」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\backup", "sys_", baselinedate);

            // 「log\\alcsd」ディレクトリ内の「sys_」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\alcsd", "sys_", baselinedate);

            // 「log\\RecDataLink」ディレクトリ内の「sys_」を含むディレクトリを基本日付以前を削除する
            DeleteMonthDataDirectory(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\RecDataLink", "sys_", baselinedate);

            // 「log\mailsend」ディレクトリ内の「send_」で始まるファイルを基本日付以前を削除する
            DeleteMonthLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\mailsend", "send_", baselinedate);

            // 「log\mailrcv」ディレクトリ内の「recv_」で始まるファイルを基本日付以前を削除する
            DeleteMonthLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\mailrcv", "recv_", baselinedate);

            // 「log\mailrcv」ディレクトリ内の「rlog_」で始まるファイルを基本日付以前を削除する
            DeleteMonthLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\mailrcv", "rlog_", baselinedate);

            // 「log\\interface」ディレクトリ内の「if_」で始まるファイルを基本日付以前を削除する
            DeleteMonthLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\interface", "if_", baselinedate);

            // 「log\ImportDB」ディレクトリ内の「imDB_」で始まるファイルを基本日付以前を削除する
            DeleteMonthLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\ImportDB", "imDB_", baselinedate);
            
            // 「data」の保存期間を過ぎた「.dat」の拡張子を持つファイルを削除
            DeleteDailyLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\data", "", ".dat", 4, baselinedate);

            // 「log\\maintenance\\alcohol」以下の保存期間を過ぎた「.log」の拡張子を持つファイルを削除
            if (Directory.Exists(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\alcohol"))
            {
                // DeleteDailyLogFile and DeleteMonthLogFile do not check that the directory
                // exists, and Directory.GetFiles throws on a missing one, so these maintenance
                // folders, which MakeWantingFolder does not create, are guarded here; the
                // unguarded targets above are folders it does create.
                DeleteDailyLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\alcohol", "", ".log", 4, baselinedate);
            }
            // 「log\\maintenance\\blood」以下の保存期間を過ぎた「.log」の拡張子を持つファイルを削除
            if (Directory.Exists(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\blood"))
            {
                // Same four-digit-year rule and month-based cutoff as the alcohol logs.
                DeleteDailyLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\blood", "", ".log", 4, baselinedate);
            }

            // 「log\\maintenance\\temperature」以下の保存期間を過ぎた「.log」の拡張子を持つファイルを削除
            if (Directory.Exists(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\temperature"))
            {
                // Same four-digit-year rule and month-based cutoff as the alcohol logs.
                DeleteDailyLogFile(GlobalData.Setting.CommonSection.applicationDataFolder + "\\log\\maintenance\\temperature", "", ".log", 4, baselinedate);
            }
        }
        #endregion

        #region 4.データベースファイル、アプリケーション基本ファイルの移動
        /// <summary>
        /// データベースを任意の場所に作成
        /// </summary>
        /// <param name="alcRecInstPath">アラコールのインストールパス</param> 
        /// <param name="alcRecDataPath">テーブル作成先のパスアラコールのインストールパス</param>
        /// <returns>0：成功 -1：フォルダ作成失敗 -2：テーブル作成失敗</returns>
        public virtual int CreateDataBaseFolder(string alcRecInstPath, string alcRecDataPath)
        {
            // Source folder for the template databases under the install path.
            string templateFile = Path.Combine(alcRecInstPath, "template", "database");
            // The data path goes through ExpandEnvironmentVariables, so a value built on an
            // environment variable resolves to the real folder before Database is appended.
            string mastetFile = Path.Combine(System.Environment.ExpandEnvironmentVariables(alcRecDataPath), "Database");
            if (!Directory.Exists(mastetFile))
            {
                try
                {
                    Directory.CreateDirectory(mastetFile);
                }
                catch (Exception)
                {
                    // A folder that cannot be created ends the method with -1 before any copy is
                    // attempted.
                    return -1;
                }
            }

            string destFile = "";
            // データベースを作る
            try
            {
                // The listing is taken once, before any copy, and each of the three families below
                // is checked against it.
                string[] files = Directory.GetFiles(mastetFile);
                bool alreadydb = false;
                foreach (string f in files)
                {
                    // Matching is a substring test on the full path, so any existing entry such as
                    // alctable_main.000 alone counts as present and neither the main nor the sub
                    // copy is made for that family.
                    if (f.Contains("alctable"))
                    {
                        alreadydb = true;
                        break;
                    }
                }
                if (!alreadydb)
                {
                    // 内部データベースを取得
                    string orgFile = Path.Combine(templateFile, "alctable.000");
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "alctable_main.000");
                    // File.Copy without overwrite throws if the target exists; the same template
                    // is copied twice to give separate main and sub files.
                    File.Copy(orgFile, destFile);
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "alctable_sub.000");
                    File.Copy(orgFile, destFile);
                }

                // The flag is reset so each family is judged on its own.
                alreadydb = false;
                foreach (string f in files)
                {
                    if (f.Contains("emailmaster"))
                    {
                        alreadydb = true;
                        break;
                    }
                }
                if (!alreadydb)
                {
                    // 内部データベースを取得
                    string orgEmailFile = Path.Combine(templateFile, "emailmaster.accdb");
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "emailmaster_main.accdb");
                    File.Copy(orgEmailFile, destFile);
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "emailmaster_sub.accdb");
                    File.Copy(orgEmailFile, destFile);
                }
                alreadydb = false;
                foreach (string f in files)
                {
                    if (f.Contains("membermaster"))
                    {
                        alreadydb = true;
                        break;
                    }
                }
                if (!alreadydb)
                {
                    // 内部データベースを取得
                    string orgFile = Path.Combine(templateFile, "membermaster.accdb");
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "membermaster_main.accdb");
                    File.Copy(orgFile, destFile);
                    // 内部データベースを複製
                    destFile = Path.Combine(mastetFile, "membermaster_sub.accdb");
                    File.Copy(orgFile, destFile);
                }
            }
            catch (Exception)
            {
                // Any failure returns -2; copies already made for earlier families stay in place.
                return -2;
            }

            return (0);
        }

        /// <summary>
        /// アプリケーション基本ファイルを移動
        /// </summary>
        /// <param name="alcRecInstPath">アラコールのインストールパス</param>
        /// <param name="alcRecDataPath">テーブル作成先のパスデータベースのaplデータパス</param>
        /// <returns>0：成功 -1：フォルダ作成失敗 -2：ファイルコピー失敗</returns>
        public virtual int MoveAppMate(string alcRecInstPath, string alcRecDataPath)
        {
            // 出力先データフォルダが存在しない場合作成
            if (!Directory.Exists(alcRecDataPath))
            {
                // Failure to create the data folder returns -1 before the copy is tried.
                try
                {
                    Directory.CreateDirectory(alcRecDataPath);
                }
                catch (Exception)
                {
                    return -1;
                }
            }

            // アプリケーション基本ファイルを作業フォルダにコピー
            string mateOrgFile = Path.Combine(alcRecInstPath, "appmate.xml");
            // appmate.xml keeps its file name and lands directly in the data folder.
            string mateDestFile = Path.Combine(System.Environment.ExpandEnvironmentVariables(alcRecDataPath), "appmate.xml");
            // A missing source file is treated as success and returns 0, since there is nothing to
            // copy.
            if (!File.Exists(mateOrgFile))
            {
                return 0;
            }
            try
            {
                // Overwrite is on, so each call replaces the data-folder copy with the one from
                // the install path.
                File.Copy(mateOrgFile, mateDestFile, true);
            }
            catch (Exception)
            {
                return -2;
            }

            return (0);
        }

        /// <summary>
        /// 外部接続ファイルを作成
        /// </summary>
        /// <param name="alcRecInstPath">アラコールのインストールパス</param>
        /// <param name="alcRecDataPath">RecDataLinkのaplデータパス</param>
        /// <returns>0：成功 -1：フォルダ作成失敗 -2：ファイルコピー失敗</returns>
        public virtual int MoveAlcDataLinkForder(string alcRecInstPath, string alcRecDataPath)
        {

            // RecDataLink以下にデータ格納用に指定フォルダを作成
            // ・RecDataLink\data ：取り込みデータ格納用
            // ・RecDataLink\master：取り込みマスタ格納用
            // ・RecDataLink\setting：設定ファイル格納用
            // ・RecDataLink\temp：取り込みデータ仮置き用
            string alcRecDataLinkPath = Path.Combine(alcRecDataPath, "RecDataLink");
            string dDataPath = Path.Combine(alcRecDataLinkPath, "data");
            string dMstPath = Path.Combine(alcRecDataLinkPath, "master");
            string dSetPath = Path.Combine(alcRecDataLinkPath, "setting");
            string dWrkPath = Path.Combine(alcRecDataLinkPath, "temp");
            // Folders are created parent first, and the first one that cannot be created returns
            // -1 so the later ones are not attempted.
            if (CreateDirectry(alcRecDataPath) == false) { return (-1); }
            if (CreateDirectry(alcRecDataLinkPath) == false) { return (-1); }
            if (CreateDirectry(dDataPath) == false) { return (-1); }
            if (CreateDirectry(dMstPath) == false) { return (-1); }
            if (CreateDirectry(dSetPath) == false) { return (-1); }
            if (CreateDirectry(dWrkPath) == false) { return (-1); }

            // テンプレートフォルダから設定用ファイルをコピー
            try
            {
                // テンプレートフォルダからコピーした設定用ファイル
                string settingFolder = Path.Combine(alcRecInstPath, "template", "setting");
                // Directory.GetFiles throws if template\setting is missing, which the catch turns
                // into -2.
                string[] templateFilename = Directory.GetFiles(settingFolder);
                foreach (string filename in templateFilename)
                {
                    string filepath = Path.Combine(dSetPath, Path.GetFileName(filename));
                    // Files already in the setting folder are left as they are, so only missing
                    // template files are added and existing settings survive repeated calls.
                    if (!File.Exists(filepath))
                    {
                        File.Copy(filename, filepath);
                    }
                }
            }
            catch (Exception)
            {
                // Files copied before the failure remain in place.
                return (-2);
            }

            return (0);
        }

        /// <summary>
        /// フォルダが無ければ作成する関数
        /// </summary>
        /// <param name="createDir">作る予定のフォルダパス</param>
        /// <returns>true：成功 False：失敗</returns>
        protected virtual bool CreateDirectry(string createDir)
        {
            // Returns true both when the folder already existed and when it was just created; any
            // exception from creation becomes false.
            if (!Directory.Exists(createDir))
            {
                try
                {
                    Directory.CreateDirectory(createDir);
                }
                catch
                {
                    return (false);
                }
            }
            return (true);
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// 月フォルダ削除
        /// </summary>
        /// <param name="dataDirectory">対象ディレクトリのファイルパス</param>
        /// <param name="directoryHead">ディレクトリに含まれる文字列</param>
        /// <param name="baselinedate">基準となる日付</param>
        protected virtual void DeleteMonthDataDirectory(string dataDirectory, string directoryHead, System.DateTime baselinedate)
        {
            // Receives the four-digit yymm value parsed from each folder name.
            int descDirYm = 0;
            DateTime startDate;

            int delYearMonth = 0;

            // 指定ディレクトリ名が空の場合はエラーのため、処理終了
            if (dataDirectory.Equals(""))
            {
                return;
            }

            // 指定ディレクトリが存在しないの場合も、処理終了
            if (!Directory.Exists(dataDirectory))
            {
                return;
            }

            // 指定日から測定データ保存範囲を超えている年月情報を取得
            if (GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth >= 12)
            {
                // The retention period is capped at 12 months, so any setting of 12 or more keeps
                // one year.
                startDate = baselinedate.AddMonths(-12);
            }
            else
            {
                // A setting of 0 puts the cutoff in the base month itself, so only folders from
                // earlier months are removed.
                startDate = baselinedate.AddMonths(-GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
            }
            // Builds the yymm cutoff from the two-digit year and the month: with 6 months kept and
            // a base date in month 3 of 2024, startDate falls in month 9 of 2023 and the cutoff is
            // 23*100+9 = 2309.
            delYearMonth += ((startDate.Year % 100) * 100);
            delYearMonth += (startDate.Month);

            // 対象ディレクトリ直下にあるファイルパスを含むディレクトリ名の取得
            string[] dirList = Directory.GetDirectories(dataDirectory, directoryHead + "????");

            // The ? wildcard can also match fewer characters, so the length check below keeps only
            // names that are exactly the head plus four characters after the directory and
            // separator.
            foreach (var dirName in dirList)
            {
                // ディレクトリのフルパス名が対象フォルダ名+「\」+4桁数値かどうかチェック
                if (dirName.Length == dataDirectory.Length + 1 + directoryHead.Length + 4)
                {
                    // A name whose four trailing characters are not an integer is skipped.
                    if (int.TryParse(dirName.Substring(dataDirectory.Length + 1 + directoryHead.Length, 4), out descDirYm))
                    {
                        // Continuing the example, a folder ending 2308 is deleted while 2309 and
                        // later are kept, by numeric comparison of yymm.
                        if (descDirYm < delYearMonth)
                        {
                            // 削除対象情報取得
                            try
                            {
                                // Deletes the folder and everything in it; a failure is logged and
                                // the loop moves on to the next folder.
                                Directory.Delete(dirName, true);
                                SLC.InfoFormat(91100052, dirName);
                            }
                            catch (Exception ex)
                            {
                                SLC.WarnExceptionFormat(91100003, ex, dirName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 日フォルダ削除
        /// </summary>
        /// <param name="dataDirectory">対象ディレクトリのファイルパス</param>
        /// <param name="directoryHead">ディレクトリに含まれる文字列</param>
        /// <param name="baselinedate">基準となる日付</param>
        protected virtual void DeleteDailyDataDirectory(string dataDirectory, string directoryHead, System.DateTime baselinedate, int limDate)
        {
            // Receives the eight-digit yyyymmdd value parsed from each folder name.
            int descDirYmd = 0;
            DateTime startDate;
            int delYearMonthDay = 0;
            // 指定ディレクトリ名が空の場合はエラーのため、処理終了
            if (dataDirectory.Equals(""))
            {
                return;
            }

            // 指定ディレクトリが存在しないの場合も、処理終了
            if (!Directory.Exists(dataDirectory))
            {
                return;
            }

            // 指定日から測定データ保存範囲を超えている年月日情報を取得
            startDate = baselinedate.AddDays(-(limDate));

            // limDate counts days back from the base date with no cap: a base date of 20240315
            // with limDate 30 gives a startDate in month 2, day 14 of that leap year, so the
            // cutoff is 20240214.
            delYearMonthDay += (startDate.Year * 10000);
            delYearMonthDay += (startDate.Month * 100);
            delYearMonthDay += (startDate.Day);

            // 対象ディレクトリ直下にあるファイルパスを含むディレクトリ名の取得
            string[] dirList = Directory.GetDirectories(dataDirectory, directoryHead + "????????");

            foreach (var dirName in dirList)
            {
                // ディレクトリのフルパス名が対象フォルダ名+「\」+8桁数値かどうかチェック
                if (dirName.Length == dataDirectory.Length + 1 + directoryHead.Length + 8)
                {
                    // Takes the eight characters right after the head; names that are not all
                    // digits fail TryParse and are skipped.
                    if (int.TryParse(dirName.Substring(dataDirectory.Length + 1 + directoryHead.Length, 8), out descDirYmd))
                    {
                        // Folder dates before the cutoff are deleted, so with the cutoff 20240214
                        // a folder ending 20240213 goes and one ending 20240214 stays.
                        if (descDirYmd < delYearMonthDay)
                        {
                            // 削除対象情報取得
                            try
                            {
                                Directory.Delete(dirName, true);
                                SLC.InfoFormat(91100052, dirName);
                            }
                            catch (Exception ex)
                            {
                                SLC.WarnExceptionFormat(91100003, ex, dirName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 月単位ログファイル削除
        /// </summary>
        /// <param name="dataDirectory">対象ディレクトリのファイルパス</param>
        /// <param name="fileHead">対象ファイルファイル名先頭文字列</param>
        /// <param name="baselinedate">基準となる日付</param>
        protected virtual void DeleteMonthLogFile(string dataDirectory, string fileHead, System.DateTime baselinedate)
        {
            // Receives the yymm value from each file name; there is no empty-path or existence
            // check here, so a missing directory makes Directory.GetFiles throw to the caller.
            int descDirYm = 0;
            DateTime startDate;
            int delYearMonth = 0;

            // 指定日から測定データ保存範囲を超えている年月情報を取得
            if (GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth >= 12)
            {
                startDate = baselinedate.AddMonths(-12);
            }
            else
            {
                startDate = baselinedate.AddMonths(-GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
            }
            // Two-digit year times 100 plus month, the same cutoff as DeleteMonthDataDirectory.
            delYearMonth += ((startDate.Year % 100) * 100);
            delYearMonth += (startDate.Month);

            // 対象ディレクトリ直下にあるファイルパスを含むディレクトリ名の取得
            string[] fileList = Directory.GetFiles(dataDirectory, fileHead + "????.log");

            foreach (var fileName in fileList)
            {
                // ディレクトリのフルパス名が対象フォルダ名+「\」+4桁数値かどうかチェック
                if (fileName.Length >= dataDirectory.Length + 1 + fileHead.Length + 4)
                {
                    // Files match the head followed by ????.log, so the length check uses >= to
                    // allow for the extension, and the four characters right after the head are
                    // parsed: send_2308.log gives 2308.
                    if (int.TryParse(fileName.Substring(dataDirectory.Length + 1 + fileHead.Length, 4), out descDirYm))
                    {
                        // Files whose yymm is before the cutoff are deleted; each failure is
                        // logged and the loop continues.
                        if (descDirYm < delYearMonth)
                        {
                            // 削除対象情報取得
                            try
                            {
                                File.Delete(fileName);
                                SLC.InfoFormat(91100062, fileName);
                            }
                            catch (Exception ex)
                            {
                                SLC.WarnExceptionFormat(91100003, ex, fileName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 日単位ログファイル削除
        /// </summary>
        /// <param name="dataDirectory">対象ディレクトリのファイルパス</param>
        /// <param name="fileHead">対象ファイルファイル名先頭文字列</param>
        /// <param name="baselinedate">基準となる日付</param>
        protected virtual void DeleteDailyLogFile(string dataDirectory, string fileHead, string fileFudda, int yearDigit, System.DateTime baselinedate)
        {
            // Holds one ? per date digit: six for yearDigit 2 (yymmdd) and eight for yearDigit 4
            // (yyyymmdd).
            string yearDigitdString = string.Empty;
            int descDirYm = 0;
            DateTime startDate;
            int delYearMonthDay = 0;
            // 年の桁数＋月日4桁分のワイルドカードを作成
            for (int i = 0; i < yearDigit + 4; i++)
            {
                yearDigitdString += "?";
            }
            // The cutoff is month-based and capped at 12 months like the other log helpers, even
            // though these file names carry a day.
            if (GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth >= 12)
            {
                startDate = baselinedate.AddMonths(-12);
            }
            else
            {
                startDate = baselinedate.AddMonths(-GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth);
            }

            // Alcのバージョン毎に日付の記録方法が違うため
            // Alc2(yearDigt=2)では年を下2桁で比較
            // Alc3(yearDigt=4)では年を4桁で比較
            if (yearDigit == 2)
            {
                // Two-digit years give a yymmdd cutoff: a startDate in year 2023, month 9, day 15
                // gives 230915.
                delYearMonthDay += ((startDate.Year % 100) * 10000);
            }
            else
            {
                // Any other yearDigit uses the full year, so the same start gives 20230915;
                // DeleteLogMaintenance passes 4 in every call.
                delYearMonthDay += ((startDate.Year) * 10000);
            }
            delYearMonthDay += ((startDate.Month) * 100);
            delYearMonthDay += (startDate.Day);

            // The pattern is the head, the run of ? and the suffix, for example ????????.dat for
            // the data folder.
            string[] fileList = Directory.GetFiles(dataDirectory, fileHead + yearDigitdString + fileFudda);

            foreach (var fileName in fileList)
            {
                // ファイルのフルパス名が対象フォルダ名+「\」+日付数値かどうかチェック
                if (fileName.Length >= dataDirectory.Length + 1 + fileHead.Length + (yearDigit + 4) + fileFudda.Length)
                {
                    // Parses the yearDigit+4 characters after the head; names whose date part is
                    // not numeric are skipped.
                    if (int.TryParse(fileName.Substring(dataDirectory.Length + 1 + fileHead.Length, yearDigit + 4), out descDirYm))
                    {
                        // With the 20230915 cutoff, 20230914.dat is deleted and 20230915.dat is
                        // kept.
                        if (descDirYm < delYearMonthDay)
                        {
                            // 削除対象情報取得
                            try
                            {
                                File.Delete(fileName);
                                SLC.InfoFormat(91100062, fileName);
                            }
                            catch (Exception ex)
                            {
                                SLC.WarnExceptionFormat(91100003, ex, fileName);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
