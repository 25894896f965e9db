/*
 * Creates a fresh, uniquely named folder under the system temp path for each test and hands out
 * paths to the template databases and the log4net configuration that sit beside the test binaries.
 * DataFolder also points RecCore's global data folder at the new folder, so code under test writes
 * there.
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>テスト用の一時データフォルダとログ設定</summary>
    public static class TestData
    {
        public static string NewFolder()
        {
            // The GUID in "N" form is 32 hex digits without hyphens, so each call gets its own
            // folder even when tests run back to back.
            string path = Path.Combine(Path.GetTempPath(), "backend_tests", "tmp." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>一時フォルダをデータフォルダにし、その下にfoldersを作る</summary>
        public static string DataFolder(params string[] folders)
        {
            string d = NewFolder();
            RecCore.Global.GlobalData.Setting.CommonSection.applicationDataFolder = d;
            foreach (string f in folders) Directory.CreateDirectory(Path.Combine(d, f));
            return d;
        }

        /// <summary>RecDBが同梱するテンプレートDB（template\database）のパス</summary>
        public static string Template(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template", "database", name);
        }

        /// <summary>プログラムが同梱するlog4net設定（App.config）を読み込む</summary>
        public static void ConfigureLog()
        {
            // Resetting first drops appenders left by an earlier configuration, so log lines go
            // only to the freshly loaded setup.
            log4net.LogManager.ResetConfiguration();
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
        }
    }
}
