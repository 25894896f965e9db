/*
 * Holds the application data folder under which log paths are built, by default
 * Documents\AlcRecData in the PUBLIC folder. Changing it makes the next numbered log write
 * re-point the system appender.
 */
using System;
using System.IO;

namespace VeltaRel.Global
{
    public class TDUtilGlobalSettingClass 
    {
        private string _applicationDataFolder;

        public TDUtilGlobalSettingClass()
        {
            // If PUBLIC is undefined, ExpandEnvironmentVariables leaves "%PUBLIC%" in the path as
            // literal text.
            _applicationDataFolder = Path.Combine(Environment.ExpandEnvironmentVariables("%PUBLIC%"), "Documents", "AlcRecData");
        }

        /// <summary>
        /// ログ出力用フォルダ
        /// </summary>
        public string applicationDataFolder 
        {
            get { return _applicationDataFolder; }
            set { _applicationDataFolder = value; }
        }

    }
}
