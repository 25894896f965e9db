/*
 * Keeps SQL statements in an encrypted journal file and later moves or backs up its contents.
 * JournalWrite encrypts each statement with AESEncryption under a password and hands the lines to
 * FileAccessClass, while JournalRead reads the file as Shift_JIS lines and decrypts them back.
 * JournalSave forwards the stored lines, not decrypted, to one of three log streams through
 * JournalLogClass and then empties the file, and JournalEscape copies the file to a timestamped
 * backup and then empties it. TDJournalRollingFileAppender writes only events logged from a class
 * whose name contains JournalLogClass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;

using VeltaRel;
using VeltaRel.Global;
using VeltaRel.FileIO;

using TDUtil.Global;
using TDUtil.FileIO;

using RecDB.Object;

using log4net;
using log4net.Appender;

namespace RecDB.FileIO
{
    /// <summary>
    /// ジャーナルを管理するクラス（Base）
    /// </summary>
    public class Journal_Base
    {
        /// <summary>システムログ</summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary> 
        /// コンストラクタ
        /// </summary>
        public Journal_Base()
            : base()
        {
        }

        /// <summary>
        /// ジャーナルファイルからSQLの読込を行う
        /// (backupManager参照
        /// </summary>
        /// <param name="jounalPath">読込ファイルパス</param>
        /// <param name="password">パスワード</param>
        /// <param name="listSQL">取得SQL</param>
        /// <returns></returns>
        public virtual bool JournalRead(string jounalPath, string password, ref List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(64210011);  // 開始 ジャーナル読込

            bool res = true;
            AESEncryption encrypt = new AESEncryption();

            // ファイルの中身をすべて読み出す
            List<string> listEncStr = new List<string>();
            try
            {
                // The whole file is read into memory before any decryption, so a read error
                // part-way through means nothing is decrypted and only the warning is logged.
                using (StreamReader sr = new StreamReader(jounalPath, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    // Peek returns -1 at the end of the stream, so an empty file yields an empty
                    // list and still counts as success.
                    while (sr.Peek() > -1)
                    {
                        listEncStr.Add(sr.ReadLine());
                    }
                }
            }
            catch
            {
                // ジャーナルの読込に失敗
                SLC.Warn(64210033);
                res = false;
            }

            if (res)
            {
                // デコードしてSQLリストに変換
                List<string> listDecStr = new List<string>();
                foreach (string encStr in listEncStr)
                {
                    string decStr = "";
                    // A line that fails to decrypt is left out without a warning and does not
                    // change the result, so the list can be shorter than the file, e.g. three
                    // lines with the second failing give two statements.
                    if (encrypt.DecryptString(encStr, password, ref decStr))
                    {
                        listDecStr.Add(decStr);
                    }
                }
                
                if (res)
                {
                    // The caller's list is replaced only after a successful read; when reading
                    // throws, listSQL keeps whatever the caller passed in.
                    listSQL = listDecStr;
                }

            }
            SLC.Debug(64210021);  // 終了

            return res;
        }

        /// <summary>
        /// データベースに履歴を書込み
        /// </summary>
        /// <param name="jounalPath">書込先パス</param>
        /// <param name="password">パスワード</param>
        /// <param name="listSQL">書込履歴</param>
        /// <returns></returns>
        public virtual bool JournalWrite(string jounalPath, string password, string listSQL, ref DBErrorObject dbErr)
        {
            string formatList = listSQL;
            List<string> listStr = new List<string>();
            listStr.Add(formatList);

            // Wraps the single statement as a one-item list so both overloads share the same
            // encryption and write path.
            return JournalWrite(jounalPath, password, listStr, ref dbErr);
        }
        /// <summary>
        /// データベースに履歴を書込み
        /// </summary>
        /// <param name="jounalPath">書込先パス</param>
        /// <param name="password">パスワード</param>
        /// <param name="listSQL">書込履歴</param>
        /// <returns></returns>
        public virtual bool JournalWrite(string jounalPath, string password, List<string> listSQL, ref DBErrorObject dbErr)
        {
            SLC.Debug(64220011);  // 開始　ジャーナル書込

            bool res = true;
            // The journal's folder is created on demand before anything is encrypted, so a missing
            // directory does not fail the write.
            string dirPath = Path.GetDirectoryName(jounalPath);
            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);
            AESEncryption encrypt = new AESEncryption();

            string strEnc = "";
            List<string> listEnc = new List<string>();
            foreach (string stmt in listSQL)
            {
                // Each statement becomes one encrypted entry in listEnc, in input order.
                if (encrypt.EncryptString(stmt, password, ref strEnc))
                {
                    listEnc.Add(strEnc);
                }
                else
                {
                    // ジャーナルの暗号化に失敗
                    SLC.Warn(64220043);
                    res = false;
                    // Stops at the first statement that cannot be encrypted, and because res is
                    // now false nothing from this call reaches the file.
                    break;
                }
            }

            if (res)
            {
                FileAccessClass fileAcc = new FileAccessClass();
                
                // The file is written with the same Shift_JIS encoding that JournalRead and
                // JournalSave use to read it back.
                if (fileAcc.OutPutText(jounalPath, true, System.Text.Encoding.GetEncoding("shift_jis"), listEnc))
                {
                    res = true;
                }
                else
                {
                    // ジャーナル書込が失敗
                    SLC.Warn(64220033);
                    res = false;
                }

            }
            SLC.Debug(64220021);  // 終了
            return res;
        }

        /// <summary>
        /// ジャーナルファイルの内容を各ジャーナルログへ保管
        /// </summary>
        /// <param name="jounalPathFrom">保管元ファイルパス</param>
        /// <param name="jounalTo">保管先</param>
        /// <returns></returns>
        public virtual bool JournalSave(string jounalPathFrom, string jounalTo, ref DBErrorObject dbErr)
        {
            SLC.Debug(64230011);  // 開始 システムジャーナル保存
            // Unlike JournalRead, res starts false here and becomes true only once the whole file
            // has been read.
            bool res = false;
            List<string> lines = new List<string>();
            try
            {
                using (StreamReader sr = new StreamReader(jounalPathFrom, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    while (sr.Peek() > -1)
                    {
                        lines.Add(sr.ReadLine());
                    }
                    res = true;
                }
            }
            catch
            {
                // ジャーナルの読込に失敗
                SLC.Warn(64230033);
                res = false;
            }

            if (res)
            {
                try
                {
                    // Constructing JournalLogClass repoints the journal appenders; if that throws,
                    // this catch turns it into the registration warning and a false result.
                    JournalLogClass jaurnalLog = new JournalLogClass();
                    // The target name picks the stream: Master1 goes to Master, Master2 to Mail
                    // and Data1 to Measure. Any other value logs nothing, leaves res true, and the
                    // source file is still emptied below.
                    switch (jounalTo)
                    {
                        case "Master1":  // 会員情報ジャーナル
                            lines.ForEach(line2 => jaurnalLog.Master(line2));
                            break;
                        case "Master2":  // メールジャーナル
                            lines.ForEach(line2 => jaurnalLog.Mail(line2));
                            break;
                        case "Data1":   // 測定ジャーナル
                            lines.ForEach(line2 => jaurnalLog.Measure(line2));
                            break;
                    }
                }
                catch
                {
                    // ジャーナルへの登録に失敗
                    SLC.Warn(64230043);
                    res = false;
                }
            }

            // ジャーナルファイルの空ファイル化
            if (res)
            {
                try
                {
                    // Opening a StreamWriter with append false and disposing it at once truncates
                    // the file to zero length; this runs only after every line reached the log, so
                    // an earlier failure leaves the lines in place.
                    using (StreamWriter sw = new StreamWriter(
                                      jounalPathFrom,
                                      false,
                                      System.Text.Encoding.GetEncoding("shift_jis")))
                    {
                    }
                }
                catch
                {
                    // ジャーナルファイル空ファイル化に失敗
                    SLC.Warn(64230053);
                    res = false;
                }
            }

            SLC.Debug(64230021);  // 終了
            return res;
        }

        /// <summary>
        /// ジャーナルファイルを退避フォルダへ複製し、元ファイルを空にする。
        /// </summary>
        /// <param name="jounalPath">退避対象ジャーナルファイルパス</param>
        /// <returns></returns>
        public virtual bool JournalEscape(string jounalPath, ref DBErrorObject dbErr)
        {
            SLC.Debug(64240011);  // 開始　ジャーナル退避
            bool res = false;

            // Backups go to warningData\journal under the configured application data folder,
            // which is created even when the journal itself does not exist.
            string destDir = RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder + "\\warningData\\journal";
            DateTime now = DateTime.Now;
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            string fileName = Path.GetFileName(jounalPath); // ファイル拡張子ありのファイル名
            
            // The backup name puts a 14-digit local timestamp before the original name, e.g.
            // Data1.jnl becomes yyyyMMddHHmmss_Data1.jnl with the current time filled in.
            string escapeFileName = destDir + "\\" + now.ToString("yyyyMMddHHmmss") + "_" + fileName;

            if (File.Exists(jounalPath))
            {
                try
                {
                    // Overwrite is false, so a backup of the same name, such as a second escape of
                    // the same file within one second, throws IOException and fails the call
                    // instead of replacing the earlier copy.
                    File.Copy(jounalPath, escapeFileName, false);
                    res = true;
                }
                catch (FileNotFoundException)
                {
                    res = false;
                }
                catch (DirectoryNotFoundException)
                {
                    res = false;
                }
                catch (IOException)
                {
                    res = false;
                }
                catch (System.UnauthorizedAccessException)
                {
                    res = false;
                }
                catch (Exception)
                {
                    res = false;
                }
            }
            else
            {
                // A missing journal counts as failure and is reported with the same warning as a
                // failed copy.
                res = false;
            }

            
            // The original is emptied only after the copy succeeded, so a failed copy leaves it
            // untouched; on failure the warning carries both the source path and the intended
            // backup path.
            if (res)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(
                                      jounalPath,
                                      false,
                                      System.Text.Encoding.GetEncoding("shift_jis")))
                    {
                    }
                }
                catch
                {
                    // ジャーナルファイル空ファイル化に失敗
                    SLC.Warn(64230053);
                    res = false;
                }
            }
            else
            {
                // ジャーナルファイル退避に失敗
                SLC.WarnFormat(64240033, new object[] { jounalPath, escapeFileName });
                res = false;
            }

            SLC.Debug(64240021);  // 終了

            return res;
        }
    }


    /// <summary>
    /// ジャーナルを管理するクラス
    /// </summary>
    internal class Journal : Journal_Base
    {
        /// <summary> 
        /// コンストラクタ
        /// </summary>
         public Journal()
            : base()
        {
        }
    }




    /// <summary>
    /// ジャーナルを管理するクラス（Base）
    /// </summary>
    public class JournalLogClass
    {
        /// <summary>ロガー</summary>
        protected ILog logger = LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary> 
        /// コンストラクタ
        /// </summary>
        public JournalLogClass()
        {
            // Every construction repoints the three named root appenders, so each JournalSave call
            // reactivates them with these fixed file names.
            ChangeJournalFileName("Master_jnl", "TDMemberJournalAppender");
            ChangeJournalFileName("Measure_jnl", "TDAlcJournalAppender");
            ChangeJournalFileName("Mail_jnl", "TDEMailJournalAppender");
        }

        // 会員マスタ関連
        public virtual void Master(string msg)
        {
            // The three stream methods differ only in log level: Debug for Master, Error for Mail
            // and Info for Measure. Logging from this class lets the events pass the appender's
            // caller-name filter.
            logger.Debug(msg);
        }
        // E-mail関連
        public virtual void Mail(string msg)
        {
            logger.Error(msg);
        }
        // 測定関連
        public virtual void Measure(string msg)
        {
            logger.Info(msg);
        }

        /// <summary>
        /// 指定したAppenderのファイル名を変更する。
        /// </summary>
        /// <param name="fileName"></param>
        protected virtual void ChangeJournalFileName(string fileName, string appenderName)
        {
            // Appenders are looked up on the root logger of the repository, which is cast to a
            // log4net Hierarchy.
            log4net.Repository.Hierarchy.Logger rootLogger = ((log4net.Repository.Hierarchy.Hierarchy)logger.Logger.Repository).Root;
            TDJournalRollingFileAppender appender = rootLogger.GetAppender(appenderName) as TDJournalRollingFileAppender;
            // If no appender of that name exists or it has another type, the as cast yields null
            // and this assignment throws; inside JournalSave that ends in the registration warning
            // and a false result.
            appender.outPutFileName = fileName;
        }


    }

    /// <summary>
    /// ジャーナルログ用ローリングファイルアペンダー クラス
    /// </summary>
    public class TDJournalRollingFileAppender : UtiltyRollingFileAppender
    {
        /// <summary>クラス名</summary>
        protected const string TARGET_CLASS_NAME = "JournalLogClass";

        /// <summary>
        /// 出力ファイル名称取得用プロパティ
        /// </summary>
        public virtual string outPutFileName
        {
            set
            {
                this.File = GetApplicationDataFolder() + "\\log\\Journal\\used\\" + value;
                ActivateOptions();
            }
        }


        /// <summary>
        /// ジャーナルログ用ローリングファイルアペンダー クラス
        /// </summary>
        public override void ActivateOptions()
        {
            // When no file was set, the default Measure_jnl path under the same folder is used;
            // otherwise the set path is trimmed and made absolute.
            string defFileName = string.Empty;

            // セキュリティコンテキストの設定
            if (SecurityContext == null)
            {
                // The security context is created on first activation only, so later activations
                // from outPutFileName reuse it.
                SecurityContext =
                    log4net.Core.SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);
            }

            // デフォルトファイル名の設定
            defFileName = "Measure_jnl";

            // 出力フルファイル名の設定
            if (File == null)
            {
                // デフォルトファイル名の登録
                File = GetApplicationDataFolder() + "\\log\\Journal\\used\\" + defFileName;
            }
            else
            {
                // 指定パス整理
                using (SecurityContext.Impersonate(this))
                {
                    // Path conversion runs under the appender's security context before the base
                    // class opens the file.
                    File = log4net.Appender.FileAppender.ConvertToFullPath(File.Trim());
                }
            }
            // 親クラスのオプション設定
            base.ActivateOptions();
        }


        /// <summary>
        /// ロギング呼び出し元名称が指定した場合に限りファイル出力
        /// </summary>
        /// <param name="loggingEvent"></param>
        protected override void Append(log4net.Core.LoggingEvent loggingEvent)
        {
            // An event is written only if the class that called the logger has JournalLogClass in
            // its name, so other code logging through the root logger does not reach the journal
            // files.
            if (loggingEvent.LocationInformation.ClassName.IndexOf(TARGET_CLASS_NAME)>-1)
            {
                base.Append(loggingEvent);
            }
        }

        /// <summary>
        /// ロギング呼び出し元名称が指定した場合に限りファイル出力
        /// </summary>
        /// <param name="loggingEvents"></param>
        protected override void Append(log4net.Core.LoggingEvent[] loggingEvents)
        {
            if (loggingEvents.Length != 0 )
            {
                // Each event is judged by its own caller class; an empty batch writes nothing.
                log4net.Core.LoggingEvent[] targetEvents = Array.FindAll(loggingEvents, e => e.LocationInformation.ClassName.IndexOf(TARGET_CLASS_NAME)>-1);
                // The base append receives only the matching events and is not called with an
                // empty array.
                if (targetEvents.Length > 0)
                {
                    base.Append(targetEvents);
                }
            }
        }

        /// <summary>
        /// 途中でファイルが変わる場合の処理
        /// </summary>
        protected override void AdjustFileBeforeAppend()
        {
            base.AdjustFileBeforeAppend();
        }
    }
}
