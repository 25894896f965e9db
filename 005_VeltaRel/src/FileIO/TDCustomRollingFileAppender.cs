/*
 * A log4net rolling file appender whose extra string properties CallerFrame, PutTogetherMonth,
 * DebagArea and AppDataPath are filled from configuration and read by CommonLogClass. When no File
 * is configured, ActivateOptions builds a folder path from the shared application data folder,
 * adding a "sys_" plus year-and-month subfolder if PutTogetherMonth is "true" or "True". It also
 * marks the appender so that UpdateOutPutFileFolder can rebuild the path later. Events logged from
 * any class whose name contains "JournalLogClass" are dropped before writing.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using VeltaRel.Global;

namespace VeltaRel.FileIO
{
    /// <summary>
    /// コア出力以外のログ出力をする
    /// </summary>
    public class TDCustomRollingFileAppender : UtiltyRollingFileAppender
    {
        /// <summary>
        /// Matched as a substring of the event's full class name, so any class name containing it
        /// is excluded too.
        /// </summary>
        private const string OUT_OF_TARGET_CLASS_NAME = "JournalLogClass";

        /// <summary>
        /// ログの出力先設定の変更対象とするかのフラグ
        /// </summary>
        private bool isSettingPathConfig = false;

        /// <summary>
        /// Only ever set to true; it is parsed in ActivateOptions before GetOutputFolder reads it.
        /// </summary>
        private bool isPutTogetherMonth = false;

        /// <summary>
        /// ログフォルダを再取得する
        /// </summary>
        public void UpdateOutPutFileFolder()
        {
            // False when the configuration supplied File, so a configured path is never replaced.
            if (isSettingPathConfig)
            {
                this.File = GetOutputFolder();
                
                // Calls the base directly, which keeps the new folder without re-parsing options
                // or converting the path again.
                base.ActivateOptions();
            }
        }

        /// <summary>
        /// 【設定値】ログ上に呼出し元情報を出力
        /// </summary>
        public string CallerFrame { get; set; }

        /// <summary>
        /// デフォルトのログフォルダパス
        /// </summary>
        public string AppDataPath { get; set; }

        /// <summary>
        /// 【設定値】月毎にログフォルダを分けるかのフラグ
        /// </summary>
        public string PutTogetherMonth { get; set; }

        /// <summary>DEBUGログの出力対象</summary>
        public string DebagArea { get; set; }

        /// <summary>
        /// Option値の取得/設定
        /// コンフィグファイルの読込後にアクティベートさせること
        /// </summary>
        public override void ActivateOptions()
        {
            // A security context is needed for the Impersonate call below.
            if (this.SecurityContext == null)
            {
                this.SecurityContext = SecurityContextProvider.DefaultProvider.CreateSecurityContext(this);
            }

            if (PutTogetherMonth != null)
            {
                if (PutTogetherMonth.Equals("true") || PutTogetherMonth.Equals("True"))
                {
                    isPutTogetherMonth = true;
                }
            }

            // ファイルパスがnullの場合
            if (this.File == null)
            {
                this.File = GetOutputFolder();
                // Marks the path as computed, so later month or folder changes may rebuild it.
                this.isSettingPathConfig = true;
            }
            else
            {
                // 絶対パスか確認して、相対パスの場合アプリケーション直下に
                using (SecurityContext.Impersonate(this))
                {
                    // A relative configured path becomes a full path, with surrounding spaces
                    // trimmed first.
                    this.File = ConvertToFullPath(this.File.Trim());
                }
            }

            base.ActivateOptions();
        }

        /// <summary>
        /// ログフォルダの編集を行う
        /// </summary>
        private string GetOutputFolder()
        {

            #region 出力ファイルパス

            // AppDataPath is appended with no separator added, so without a leading backslash it
            // runs straight into the folder name.
            if (AppDataPath == null)
            {
                if (isPutTogetherMonth)
                {
                    // The month comes from DateTime.Now at the moment the path is built, as
                    // two-digit year followed by two-digit month.
                    return GetApplicationDataFolder() + "\\log\\system\\sys_" + DateTime.Now.ToString("yyMM") + "\\";
                }
                return GetApplicationDataFolder() + "\\log\\system\\";
            }
            else
            {
                if (isPutTogetherMonth)
                {
                    return GetApplicationDataFolder() + AppDataPath + "\\sys_" + DateTime.Now.ToString("yyMM") + "\\";
                }
                return GetApplicationDataFolder() + AppDataPath + "\\";
            }

            #endregion
        }

        /// <summary>
        /// メッセージの出力
        /// </summary>
        /// <param name="loggingEvent"></param>
        protected override void Append(LoggingEvent loggingEvent)
        {
            var LogMessage = loggingEvent.MessageObject;
            // IndexOf below 0 means the class name does not contain the excluded name, so the
            // event is written.
            if (loggingEvent.LocationInformation.ClassName.IndexOf(OUT_OF_TARGET_CLASS_NAME) < 0)
            {
                base.Append(loggingEvent);
            }
        }

        /// <summary>
        /// メッセージの出力
        /// </summary>
        /// <param name="loggingEvents"></param>
        protected override void Append(LoggingEvent[] loggingEvents)
        {
            // An empty batch returns at once.
            if (loggingEvents.Length < 1)
            {
                return;
            }
            // Each event's class decides on its own whether that event is written or dropped.
            LoggingEvent[] targetEvents = Array.FindAll(loggingEvents, e => e.LocationInformation.ClassName.IndexOf(OUT_OF_TARGET_CLASS_NAME) < 0);
            if (targetEvents.Length > 0)
            {
                base.Append(targetEvents);
            }
        }

        protected override void AdjustFileBeforeAppend()
        {
            base.AdjustFileBeforeAppend();
        }
    }
}
