/*
 * Drives the year-adjustment tool's main form without a real BackgroundWorker or message box
 * clicks. A temp data folder is registered in the current user's registry before each form is
 * built. Template databases are then seeded with known measurements, the worker and completion
 * handlers run synchronously, and the rows left in the main and sub databases are read back
 * through SQLite. Registry, GlobalData and the backup folder are shared state, so each test first
 * calls Registered to reset the registry value and log setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RecCore.Global;
using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using RecRegistry.SystemIO;
using Tool_UniYearAdjustment;
using Xunit;
using static TDUtil.DB.DBCommon;

namespace Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which keeps the shared GlobalData
    /// settings and registry value from being overwritten mid-test.
    /// </summary>
    [Collection("RecCoreGlobal")]
    public class ToolTests
    {
        /// <summary>Programが作るForm_Main（ワーカーと完了処理を同期で呼ぶ）</summary>
        class Tool : Form_Main
        {
            public string Waiting => label_waiting.Text;
            /// <summary>
            /// RcvrNow is the flag the close handling checks; T3 shows closing is refused while it
            /// is true.
            /// </summary>
            public bool Busy { set { RcvrNow = value; } }

            public string Run()
            {
                Thread.Sleep(1000);   // バックアップ名は秒単位
                var e = new DoWorkEventArgs(null);
                bgWork_DoWorkUniDataRecover(this, e);
                // Passing e.Result with no error and no cancellation hands the completion handler
                // exactly what the worker produced, on the test thread.
                bgWork_Complete(this, new RunWorkerCompletedEventArgs(e.Result, null, false));
                return Waiting;
            }

            /// <summary>
            /// A null result plus an IOException imitates a worker that ended by throwing.
            /// </summary>
            public void Fail() { bgWork_Complete(this, new RunWorkerCompletedEventArgs(null, new IOException("worker"), false)); }
        }

        /// <summary>測定アプリがレジストリに記録するデータフォルダを一時フォルダにする</summary>
        static string Registered()
        {
            string d = TestData.NewFolder();
            TestData.ConfigureLog();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistrySettingClass.REGISTRY_KEY))
            {
                key.SetValue(RegistrySettingClass.VALUE_ALC_REC_DATA, d);
            }
            // WindowsではDatabaseとdatabaseは同じフォルダ（ツールとDBControlで綴りが違う）
            Directory.CreateDirectory(Path.Combine(d, "Database"));
            // The relative link target lets both spellings resolve to the same directory on a
            // case-sensitive file system.
            Process.Start("ln", "-s Database " + Path.Combine(d, "database")).WaitForExit();
            Directory.CreateDirectory(Path.Combine(d, "log", "journal"));
            return d;
        }

        static AlcMeasureObject Alc(string id, DateTime at, short way, DateTime received)
        {
            // Only the member, time, way and receive date differ between records; the other fields
            // are fixed so that they cannot decide the outcome.
            return new AlcMeasureObject { member_id = id, company_cd = "1", sokutei_dateTime = at, sokutei_startDateTime = at, receive_date = received,
                system_date = received, sokutei_system_date = at, sokutei_way = way, sokutei_endWay = 1, sokutei_result = 0f };
        }

        /// <summary>テンプレートから本DB・副DBを作り、2025/12/29-31の測定を登録する</summary>
        static void Records(string d)
        {
            foreach (string s in new[] { "_main", "_sub" })
            {
                File.Copy(TestData.Template("alctable.000"), Path.Combine(d, "database", "alctable" + s + ".000"));
            }
            var recv = new DateTime(2025, 11, 30);
            // Expected outcome, traced against Adjusted: 00000001 moves to 2024/12/30, the 2025
            // copy of 00000002 is removed because its 2024 twin exists, and 00000003 and 00000004
            // keep their 2025 dates. That gives one update and one cleanup.
            var list = new List<AlcMeasureObject> {
                Alc("00000001", new DateTime(2025, 12, 30, 8, 0, 0), 24, recv),     // 空き → 1年戻す
                Alc("00000002", new DateTime(2025, 12, 31, 9, 0, 0), 26, recv),     // 2024年に同じ測定あり → クリーンナップ
                Alc("00000002", new DateTime(2024, 12, 31, 9, 0, 0), 26, recv),
                Alc("00000003", new DateTime(2025, 12, 30, 10, 0, 0), 1, recv),     // 対象外の測定方法
                Alc("00000004", new DateTime(2025, 12, 29, 7, 0, 0), 24, new DateTime(2025, 12, 2)) };  // 12/1以降の受信
            var err = new DBErrorObject();
            // Seeding must succeed, or every later assertion would compare against an empty table.
            Assert.True(new AlcMeasureDBWrite { DBEngine = DBEngineType.DB_ENGINE_ACCESS_MDB }.AlcMeasureWrite(2, list, ref err));
        }

        static string[] Stored(string file)
        {
            var rows = new List<string>();
            // FailIfMissing makes an absent file throw instead of silently creating an empty
            // database.
            using (var c = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True;"))
            {
                c.Open();
                using (var cmd = new SQLiteCommand("SELECT member_id, CAST(sokutei_dateTime AS TEXT) FROM T_AlcMeasure ORDER BY member_id, sokutei_dateTime", c))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read()) rows.Add(r.GetValue(0).ToString().Trim() + " " + r.GetString(1).Substring(0, 16));
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Rows are in member_id then date order, matching the ORDER BY in Stored.
        /// </summary>
        static readonly string[] Adjusted = {
            "00000001 2024/12/30 08:00", "00000002 2024/12/31 09:00", "00000003 2025/12/30 10:00", "00000004 2025/12/29 07:00" };

        [Fact]
        public void T1_Start_ReadsRegistryAndBlocksWhileMeasuring()
        {
            string d = Registered();
            using (var f = new Tool())
            {
                // The expected path joins the registered folder and Database with a backslash.
                Assert.Equal(d + "\\Database", f.textBox_DBFilePath.Text);
                Assert.Equal(d, GlobalData.Setting.CommonSection.applicationDataFolder);
                Assert.True(f.button_RecoveryStart.Enabled);
            }

            string exe = Path.Combine(d, "AlcRec");
            // A copy of sleep named AlcRec stands in as the running measuring app while the form
            // is built.
            File.Copy("/bin/sleep", exe);
            // Clearing the attributes and adding the execute bit let the copied file be started as
            // a program.
            new FileInfo(exe).Attributes = FileAttributes.Normal;
            Process.Start("chmod", "+x " + exe).WaitForExit();
            using (Process p = Process.Start(exe, "30"))
            {
                try
                {
                    // The pause gives the child process time to start before the form checks for
                    // it.
                    Thread.Sleep(300);
                    using (var f = new Tool())
                    {
                        Assert.False(f.button_RecoveryStart.Enabled);
                        Assert.StartsWith("測定アプリは起動中です。", f.Waiting);
                    }
                }
                finally { p.Kill(); }
            }
        }

        [Fact]
        public void T2_YearAdjustment_MovesFreeRecordsAndCleansTakenOnes()
        {
            string d = Registered();
            string backup = Path.Combine(Application.StartupPath, "RcvrBackUp");
            // Backups from earlier runs accumulate in the same folder, so the test counts relative
            // to what already exists.
            int backups = Directory.Exists(backup) ? Directory.GetFiles(backup).Length : 0;
            using (var f = new Tool())
            {
                Records(d);
                // An empty work file is left in place to check that the run removes it.
                File.WriteAllText(Path.Combine(d, "database", "alctable_work.000"), "");
                Assert.Equal("1件の更新と1件の再送データの調整が完了しました。", f.Run());
            }
            Assert.Equal(Adjusted, Stored(Path.Combine(d, "database", "alctable_main.000")));
            Assert.Equal(Adjusted, Stored(Path.Combine(d, "database", "alctable_sub.000")));
            Assert.False(File.Exists(Path.Combine(d, "database", "alctable_work.000")));
            // Each successful run adds exactly one backup file.
            Assert.Equal(backups + 1, Directory.GetFiles(backup).Length);
        }

        [Fact]
        public void T2_YearAdjustment_OnRdbTablesAndMissingDB()
        {
            string d = Registered();
            using (var f = new Tool())
            {
                Records(d);
                foreach (string s in new[] { "_main", "_sub" })
                {
                    File.Move(Path.Combine(d, "database", "alctable" + s + ".000"), Path.Combine(d, "database", "alctable" + s + ".rdb"));
                }
                // Only the main .rdb remains, yet the sub .rdb is expected to hold adjusted rows
                // afterward.
                File.Delete(Path.Combine(d, "database", "alctable_sub.rdb"));
                Assert.Equal("1件の更新と1件の再送データの調整が完了しました。", f.Run());
                Assert.Equal(Adjusted, Stored(Path.Combine(d, "database", "alctable_main.rdb")));
                Assert.Equal(Adjusted, Stored(Path.Combine(d, "database", "alctable_sub.rdb")));
                Assert.False(File.Exists(Path.Combine(d, "database", "alctable_main.000")));

                File.Delete(Path.Combine(d, "database", "alctable_main.rdb"));
                File.Delete(Path.Combine(d, "database", "alctable_sub.rdb"));
                // With both databases gone, the run stops at the backup step and reports that
                // instead.
                Assert.Equal("DBのバックアップに失敗しました。", f.Run());
            }
        }

        /// <summary>参照ボタンのフォルダ選択でpathを選び、出たポップアップの文言を返す</summary>
        static string Choose(Form_Main f, string path)
        {
            string popup = null;
            // The modal folder dialog blocks the invoke below, but it pumps the UI message loop,
            // so this timer still ticks and can close the dialogs from inside.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The dialog window is recognised by its private owner field holding the
                    // FolderBrowserDialog.
                    FieldInfo owner = open.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner != null && owner.GetValue(open) is FolderBrowserDialog fd)
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fd, path);
                        // Setting DialogResult closes the modal window as if OK had been pressed,
                        // with the chosen path already set.
                        open.DialogResult = DialogResult.OK;
                    }
                    else if (open is RecCore.SubForm.Form_MsgPopup_S msg)
                    {
                        // The message text is captured before OK dismisses the popup; popup stays
                        // null if none appears.
                        popup = msg.Controls.Find("label_Msg", true)[0].Text;
                        msg.button_OK.PerformClick();
                    }
                }
            };
            timer.Start();
            // The click handler is private, so it is called through reflection with no sender.
            typeof(Form_Main).GetMethod("button_ReferenceDB_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            timer.Dispose();
            return popup;
        }

        [Fact]
        public void T3_DatabaseFolderChoice()
        {
            string d = Registered();
            using (var f = new Tool())
            {
                Assert.Equal("Databaseフォルダを指定してください。", Choose(f, Path.Combine(d, "log")));
                // A rejected choice leaves the text box holding the registered Database path.
                Assert.Equal(d + "\\Database", f.textBox_DBFilePath.Text);
            }
        }

        [Fact]
        public void T3_ClosingDuringTheRun_IsRefused()
        {
            Registered();
            using (var f = new Tool())
            {
                f.Show();
                f.Busy = true;
                f.Close();   // 「データ復旧中は終了できません。」を3秒表示
                Assert.False(f.IsDisposed);
                Assert.True(f.Visible);
                f.Busy = false;
                f.Close();
                Assert.True(f.IsDisposed);
            }
            // ワーカーが例外で終わっても、失敗を表示して終了できる
            using (var f = new Tool())
            {
                f.Show();
                f.Busy = true;
                // Close succeeds afterward even though Busy was set, showing that the failing
                // completion clears the busy flag.
                f.Fail();
                Assert.Equal("DBの復旧に失敗しました。", f.Waiting);
                f.Close();
                Assert.True(f.IsDisposed);
            }
        }
    }
}
