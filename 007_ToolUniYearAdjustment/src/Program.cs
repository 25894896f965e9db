using System;
using System.Windows.Forms;

namespace Tool_UniYearAdjustment
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Standard Windows Forms startup. The visual style and text rendering settings must be
            // applied before the first form is created.
            // ログ設定（App.configのlog4netセクション）を読み込む
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
