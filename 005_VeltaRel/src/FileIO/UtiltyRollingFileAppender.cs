/*
 * Rolling file appender base that gives subclasses the process-wide applicationDataFolder setting,
 * read afresh on every call.
 */
using log4net.Appender;
using VeltaRel.Global;

namespace VeltaRel.FileIO
{
    /// <summary>
    /// 各処理で共通する内容
    /// </summary>
    public class UtiltyRollingFileAppender : RollingFileAppender
    {
        /// <summary>
        /// アプリケーションデータフォルダを取得する
        /// </summary>
        protected string GetApplicationDataFolder()
        {
            return TDUtilGlobalData.Setting.applicationDataFolder;
        }
    }
}
