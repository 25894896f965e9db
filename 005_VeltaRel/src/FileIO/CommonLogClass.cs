/*
 * Base for the program's loggers: it holds a log4net logger, a table of message texts keyed by
 * number, and flags read from the root logger's "SystemLogDailyAppender", which must be a
 * TDCustomRollingFileAppender for any flag to be set. The constructor also fills the process-wide
 * debug rule list in TDUtilGlobalData from that appender's DebagArea string. Before each numbered
 * write, SystemLogClass calls DeviceLogCheck and then ChangeLogFolderName, which rebuild or drop
 * the device appender and re-point the system appender when the month or the data folder changes.
 * The public isDeviceflg field is the switch shared between callers and these steps.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using VeltaRel.Global;

namespace VeltaRel.FileIO
{
    public abstract class CommonLogClass
    {
        /// <summary>ログクラス</summary>
        protected ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>メッセージ種別別テキスト保存辞書</summary>
        protected Dictionary<int, MsgRecordObject> messageDictionary = new Dictionary<int, MsgRecordObject>();

        /// <summary>
        /// Copy of the setting's data folder, taken at construction and at each re-point;
        /// ChangeLogFolderName compares it with the live setting to notice a change.
        /// </summary>
        protected string _appDataFolder = string.Empty;

        /// <summary>呼出し元情報を出力するフラグ（True:する / Flase:しない）</summary>
        protected bool _isCallerFrame = false;

        /// <summary>月毎にフォルダにまとめるフラグ - （True:する / Flase:しない）</summary>
        protected bool _isPutTogetherMonth = false;

        /// <summary>ログフォルダの年月</summary>
        protected DateTime _yyMMFolderDate;

        /// <summary>
        /// SystemLogClass sets this back to false after every numbered write, so setting it true
        /// affects only the next such write.
        /// </summary>
        public bool isDeviceflg = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonLogClass()
        {
            // Taken before the appender lookup, so the folder comparison works even when the early
            // return below is hit.
            _appDataFolder = TDUtilGlobalData.Setting.applicationDataFolder;

            // The as-cast yields null when the appender is missing or of another type.
            TDCustomRollingFileAppender targetRollingFileAppender = (logger.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy).Root.GetAppender("SystemLogDailyAppender") as TDCustomRollingFileAppender;
            if (targetRollingFileAppender == null)
            {
                // Leaving here keeps both flags false, leaves the debug rule list untouched and
                // leaves _yyMMFolderDate at its default value.
                return;
            }

            if (targetRollingFileAppender.CallerFrame != null)
            {
                // Only the exact strings "true" and "True" switch the flag on; "TRUE" or "1" leave
                // it off.
                if (targetRollingFileAppender.CallerFrame.Equals("true") || targetRollingFileAppender.CallerFrame.Equals("True"))
                {
                    _isCallerFrame = true;
                }
            }

            if (targetRollingFileAppender.PutTogetherMonth != null)
            {
                if (targetRollingFileAppender.PutTogetherMonth.Equals("true") || targetRollingFileAppender.PutTogetherMonth.Equals("True"))
                {
                    _isPutTogetherMonth = true;
                }
            }

            // DEBUG対象エリアをカテゴリに格納する
            if (TDUtilGlobalData.LogRule.DebugLogRuleList != null)
            {
                // 列挙体から設定しているものを作成する
                if (TDUtilGlobalData.LogRule.DebugLogRuleList.Count == 0)
                {
                    // This block runs only while the shared list exists and is still empty, so the
                    // first logger built fills it and later ones skip it. Each character of
                    // DebagArea is its own key: "AB" appends the lists under "A" and "B", a
                    // repeated character appends its list twice, and unknown characters are
                    // ignored. If none match, the list stays empty and the next constructor tries
                    // again; with no DebagArea it becomes null, which CheckDebagOutput treats as
                    // allowing every class.
                    if (targetRollingFileAppender.DebagArea != null && !targetRollingFileAppender.DebagArea.Equals(string.Empty))
                    {
                        var tmpDebagArea = targetRollingFileAppender.DebagArea;

                        for (var idx = 0; idx < tmpDebagArea.Length; idx++)
                        {
                            var tmp = tmpDebagArea.Substring(idx, 1);
                            if (TDUtilGlobalData.LogRule.DebugLogRuleDic.ContainsKey(tmp))
                            {
                                TDUtilGlobalData.LogRule.DebugLogRuleList.AddRange(TDUtilGlobalData.LogRule.DebugLogRuleDic[tmp]);
                            }
                        }
                    }
                    else
                    {
                        // 出力対象エリアが未設定なので未設定にする
                        TDUtilGlobalData.LogRule.DebugLogRuleList = null;
                    }
                }
            }

            // Set last, so months are counted from the moment this logger was built.
            _yyMMFolderDate = DateTime.Now;

        }

        /// <summary>
        /// メッセージ情報を追加します。（グローバルのメッセージリスト＋個々プロセスの定数クラスのメッセージリスト）
        /// </summary>
        /// <param name="msgCls"></param>
        public void SetMessegeConst(MsgConstBasicClass msgCls)
        {
            // グローバル用
            foreach (int msgCd in msgCls.msgDic.Keys)
            {
                // On a duplicate code the text added first wins; later ones are skipped without
                // notice.
                if (!messageDictionary.ContainsKey(msgCd))
                {
                    messageDictionary.Add(msgCd, msgCls.msgDic[msgCd]);
                }
            }
        }

        /// <summary>
        /// ログの格納フォルダを変更する
        /// </summary>
        protected void ChangeLogFolderName()
        {
            DateTime currentTime = DateTime.Now;
            // The year is compared too, so the same month number in another year still counts as a
            // change.
            bool isMonthChanged = currentTime.Year != _yyMMFolderDate.Year || currentTime.Month != _yyMMFolderDate.Month;
            // Example: with month grouping on, stored month 3 and current month 4 trigger a
            // re-point; with grouping off only a changed applicationDataFolder does.
            if ((isMonthChanged && _isPutTogetherMonth) || !_appDataFolder.Equals(TDUtilGlobalData.Setting.applicationDataFolder))
            {
                _appDataFolder = TDUtilGlobalData.Setting.applicationDataFolder;
                // Updated before the appender lookup, so a missing appender does not make this
                // check fire on every write.
                _yyMMFolderDate = DateTime.Now;

                log4net.Repository.Hierarchy.Logger myLogger = (logger.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy).Root;

                //不要なログ退避する機能判定が通ってない場合
                if (!isDeviceflg)
                {
                    //不要なログ退避する機能を削除
                    myLogger.RemoveAppender("DeviceLogDailyAppender");
                }

                TDCustomRollingFileAppender targetRollingFileAppender = myLogger.GetAppender("SystemLogDailyAppender") as TDCustomRollingFileAppender;
                if (targetRollingFileAppender == null)
                {
                    return;
                }
                // UpdateOutPutFileFolder recomputes the path only when the appender's File was not
                // set in configuration.
                targetRollingFileAppender.UpdateOutPutFileFolder();
            }
        }

        /// <summary>
        /// 不要なログ退避機能使用可否の処理
        /// </summary>
        protected void DeviceLogCheck()
        {
            log4net.Repository.Hierarchy.Logger myLogger = (logger.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy).Root;


            //不要なログ退避する機能を削除(退避する場合も作り直す)
            log4net.Appender.IAppender oldDeviceLogDailyAppender = myLogger.RemoveAppender("DeviceLogDailyAppender");
            // RemoveAppender returns null when none was attached; a removed one is closed so its
            // file is released before a new appender opens the same path.
            if (oldDeviceLogDailyAppender != null)
            {
                oldDeviceLogDailyAppender.Close();
            }

            //不要なログを退避する場合は不要な機能がないか判定
            if (isDeviceflg)
            {
                //不要なログ退避する機能を追加
                log4net.Appender.RollingFileAppender myDeviceLogDailyAppender = new log4net.Appender.RollingFileAppender();

                myDeviceLogDailyAppender.Name = "DeviceLogDailyAppender";

                // Built from _appDataFolder as it stands now, not from the live setting.
                myDeviceLogDailyAppender.File = _appDataFolder + "\\log\\device\\device";
                myDeviceLogDailyAppender.AppendToFile = true;
                myDeviceLogDailyAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date;
                myDeviceLogDailyAppender.MaxSizeRollBackups = 100;
                myDeviceLogDailyAppender.MaximumFileSize = "10000KB";
                // With StaticLogFileName true the current file keeps the fixed name and older
                // files are renamed when the date rolls.
                myDeviceLogDailyAppender.StaticLogFileName = true;

                // レイアウト設定
                log4net.Layout.PatternLayout myLayout = new log4net.Layout.PatternLayout("%date [%-5level] - %message%n");

                // 不要なログを退避する機能を追加
                myDeviceLogDailyAppender.Layout = myLayout;
                // ActivateOptions must run after every property is set and before AddAppender,
                // because log4net applies the options there.
                myDeviceLogDailyAppender.ActivateOptions();
                myLogger.AddAppender(myDeviceLogDailyAppender);
            }

        }
    }
}
