/*
 * Tests for the measurement-result CSV writers and the master file writer, built on the record
 * helpers and data folders shared across this partial test class. The customer CSV test drives one
 * writer directly from the format files beside the test binary. The background test uses a
 * subclass that slips one extra result into the temp folder after the first output pass, so a
 * single run must pick up two records. The master file test writes group and member lists and
 * reads them back with SQLite. Tests change the shared GlobalData.Setting, so each one sets the
 * CSV heading flag it relies on.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using RecCore.Global;
using RecCore.Object;
using RecFileIO.FileIO;
using Xunit;

namespace Tests
{
    public partial class RecFileIOTests
    {
        /// <summary>
        /// Same record as Rec but with receive_date set to the current clock; every record these
        /// tests hand to a writer is built this way.
        /// </summary>
        static AlcMeasureObject Received(string id, float result, DateTime at)
        {
            AlcMeasureObject rec = Rec(id, result, at);
            rec.receive_date = DateTime.Now;
            return rec;
        }

        // The format folder is beside the executable; under the test runner that is the test output folder.
        class CustomCsv : OutPutSokuteiResultCsvClass
        {
            public override string PathCsVFormat { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CSV_FORMAT_FOLDER_NAME); } }
        }

        [Fact]
        public void F5_CustomerCsv_FromShippedFileFormat()
        {
            string d = Data(), outDir = TestData.NewFolder();
            Directory.CreateDirectory(Path.Combine(d, "database"));
            // With the heading flag on, the first line of the output is the column heading row
            // checked below.
            GlobalData.Setting.CSVSection.isAddHeadingToCSV = true;
            var at = new DateTime(2025, 6, 2, 8, 30, 0);
            var recs = new List<AlcMeasureObject> { Received("12", 0.15f, at), Received("13", 0f, at) };
            var csv = new CustomCsv();
            // With code "001" and prefix "s", the output is read back from sokutei_s001.csv.
            Assert.True(csv.CreateCustomizeCSV(recs, outDir, "001", "s", ""));
            string[] lines = File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ);
            Assert.Equal("社員番号,測定日,測定時刻,測定値", lines[0]);
            // Record order is not fixed, so the data rows are sorted before comparing. 0.15f at
            // 08:30:00 on 2 June 2025 is expected as 20250602, 083000 and 0.150, with three
            // decimals.
            Assert.Equal(new[] { "12,20250602,083000,0.150", "13,20250602,083000,0.000" }, lines.Skip(1).OrderBy(x => x));
            // After a successful run nothing may remain in the temp subfolder for code 001.
            Assert.Empty(Directory.GetFiles(Path.Combine(csv.PathCsvTemp, "001")));
            // 出力し直してもヘッダは先頭に1回
            Assert.True(new CustomCsv().CreateCustomizeCSV(recs, outDir, "001", "s", ""));
            // A second run on the same output must leave exactly the same lines, so neither the
            // heading nor the two records are written twice.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ));
            // 読めない一時ファイルで止まる（前のレコードを繰り返さない）
            Assert.False(csv.OutPutSokuteiCSV(new List<string> { Path.Combine(outDir, "missing.xml") }, "001", "s", outDir));
            // The failed call must leave the file as it was.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ));
            // Expected to return 2 for the two records and to write AlcData.tdb and Alc.ini into
            // the output folder.
            Assert.Equal(2, csv.OutPutEtcData(recs, outDir, "001", "s", ""));
            Assert.True(File.Exists(Path.Combine(outDir, "AlcData.tdb")));
            Assert.True(File.Exists(Path.Combine(outDir, "Alc.ini")));
        }

        // 一時フォルダを見た後の処理中に次の結果が届く（1回だけ）; 出力形式ファイルのフォルダを指定できる
        class Every : OutPutSokuteiEveryCsvClass_Base
        {
            /// <summary>
            /// Static, so the folder set in the test applies to every instance created afterwards,
            /// including the ones only created and disposed.
            /// </summary>
            public static string Format = "";
            public AlcMeasureObject Next;
            public override string PathCsVFormat { get { return Format; } }
            /// <summary>
            /// Runs the normal output, then hands over Next at most once. The field is cleared
            /// before CreateTempSokuteiResultObj, so when that record comes back through this
            /// override Next is already null and nothing more is added.
            /// </summary>
            public override bool OutPutSokuteiCSV(List<string> filePaths, MeasureCompletedCSVOutputObject obj, string workPath = "")
            {
                bool ret = base.OutPutSokuteiCSV(filePaths, obj, workPath);
                AlcMeasureObject next = Next;
                Next = null;
                if (next != null) CreateTempSokuteiResultObj(next);
                return ret;
            }
        }

        [Fact]
        public void F6_EveryCsv_BackgroundWritesSokuteiCsv()
        {
            string d = Data();
            var at = new DateTime(2025, 6, 2, 8, 30, 0);
            GlobalData.Setting.CSVSection.isAddHeadingToCSV = false;
            // One output entry with format code 1 writing into the data folder. The heading flag
            // is off, so each line of sokutei.csv is one record.
            GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList = new List<MeasureCompletedCSVOutputObject> { new MeasureCompletedCSVOutputObject { measureCompletedCSVFormatCd = 1, measerCompletedCSVFolder = d } };
            string path = Path.Combine(d, "sokutei.csv"), temp;
            using (var every = new Every { Next = Received("13", 0f, at) })
            {
                Assert.True(every.Start());
                Assert.True(every.CreateTempSokuteiResultObj(Received("12", 0.15f, at)));
                temp = Path.Combine(every.PathCsvTemp, "00");
                // Polls for up to 15 seconds (150 waits of 100 ms) until sokutei.csv holds at
                // least two lines and the temp folder is empty, that is until both the direct
                // record and the injected one are written.
                for (int i = 0; i < 150 && (!File.Exists(path) || File.ReadAllLines(path).Length < 2 || Directory.GetFiles(temp).Any()); i++) Thread.Sleep(100);
                while (!every.Stop()) Thread.Sleep(50);
                // 12 comes from the direct call and 13 from Next, injected after the first pass.
                Assert.Equal(new[] { "12", "13" }, File.ReadAllLines(path, SJ).Select(l => l.Split(',')[0]));
                Assert.Empty(Directory.GetFiles(temp));
            }
            // 壊れた一時ファイルは出力できたことにせず、消さない
            string bad = Path.Combine(temp, "bad.tml");
            // Truncated XML that cannot be read as a record.
            File.WriteAllText(bad, "<AlcMeasureObject");
            // An instance created and disposed without Start is expected to leave the unreadable
            // file in place.
            using (new Every()) { }
            Assert.True(File.Exists(bad));
            // 自動（オブジェクトコード0）の出力形式2はFileFormat_s002.xmlで出力する
            Data();
            string outDir = TestData.NewFolder();
            Every.Format = TestData.NewFolder();
            // The s001 layout is copied under the name the code-2 entry looks for, in a folder
            // given through Every.Format.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActivateCsv", "FileFormat_s001.xml"), Path.Combine(Every.Format, "FileFormat_s002.xml"));
            GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList = new List<MeasureCompletedCSVOutputObject> { new MeasureCompletedCSVOutputObject { measureCompletedCSVFormatCd = 2, measerCompletedCSVFolder = outDir } };
            using (var every = new Every()) Assert.True(every.CreateTempSokuteiResultObj(Received("14", 0.2f, at)));
            // The assertion below relies on a second instance, created and disposed without Start,
            // having output the record the first one left in the temp folder.
            using (new Every()) { }
            // Output for format code 2 is read from sokutei_s001.csv; its last line is the 0.2
            // record, formatted as 0.200.
            Assert.StartsWith("14,20250602,083000,0.200", File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ).Last());
        }

        [Fact]
        public void F7_TdbMasterFile_ThroughAccessEngine()
        {
            string d = Data();
            // One live group 5 and one live member 12 assigned to group 5.
            var tdb = new OutputTDBFileClass
            {
                OutputFolder = d,
                OutputFileName = "Master.tdb",
                OutputGroupObjList = new List<GroupObject> { new GroupObject { group_cd = "5", group_name = "営業部", isGroup_life = true } },
                OutputMeiboObjList = new List<MemberObject> { new MemberObject { member_id = "12", member_name = "山田", group1_cd = "5", isMenber_life = true } }
            };
            Assert.True(tdb.OutputTDBFile(1, "108"));
            using (var cn = new SQLiteConnection("Data Source=" + Path.Combine(d, "Master.tdb")))
            {
                cn.Open();
                // Expected row: member id, name, FLG 0 and VAL3 holding the member's group code 5;
                // t_busyo holds the group's code and name.
                Assert.Equal("12,山田,0,5", new SQLiteCommand("SELECT ID||','||Name||','||FLG||','||VAL3 FROM t_meibo", cn).ExecuteScalar());
                Assert.Equal("5,営業部", new SQLiteCommand("SELECT ID||','||Name FROM t_busyo", cn).ExecuteScalar());
            }
        }
    }
}
