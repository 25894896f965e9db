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
            GlobalData.Setting.CSVSection.isAddHeadingToCSV = true;
            var at = new DateTime(2025, 6, 2, 8, 30, 0);
            var recs = new List<AlcMeasureObject> { Received("12", 0.15f, at), Received("13", 0f, at) };
            var csv = new CustomCsv();
            Assert.True(csv.CreateCustomizeCSV(recs, outDir, "001", "s", ""));
            string[] lines = File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ);
            Assert.Equal("社員番号,測定日,測定時刻,測定値", lines[0]);
            Assert.Equal(new[] { "12,20250602,083000,0.150", "13,20250602,083000,0.000" }, lines.Skip(1).OrderBy(x => x));
            Assert.Empty(Directory.GetFiles(Path.Combine(csv.PathCsvTemp, "001")));
            // 出力し直してもヘッダは先頭に1回
            Assert.True(new CustomCsv().CreateCustomizeCSV(recs, outDir, "001", "s", ""));
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ));
            // 読めない一時ファイルで止まる（前のレコードを繰り返さない）
            Assert.False(csv.OutPutSokuteiCSV(new List<string> { Path.Combine(outDir, "missing.xml") }, "001", "s", outDir));
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(outDir, "sokutei_s001.csv"), SJ));
            Assert.Equal(2, csv.OutPutEtcData(recs, outDir, "001", "s", ""));
            Assert.True(File.Exists(Path.Combine(outDir, "AlcData.tdb")));
            Assert.True(File.Exists(Path.Combine(outDir, "Alc.ini")));
        }

        [Fact]
        public void F6_EveryCsv_BackgroundWritesSokuteiCsv()
        {
            string d = Data();
            GlobalData.Setting.CSVSection.isAddHeadingToCSV = false;
            GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList = new List<MeasureCompletedCSVOutputObject> { new MeasureCompletedCSVOutputObject { measureCompletedCSVFormatCd = 1, measerCompletedCSVFolder = d } };
            using (var every = new OutPutSokuteiEveryCsvClass_Base())
            {
                Assert.True(every.Start());
                Assert.True(every.CreateTempSokuteiResultObj(Received("12", 0.15f, new DateTime(2025, 6, 2, 8, 30, 0))));
                string path = Path.Combine(d, "sokutei.csv"), temp = Path.Combine(every.PathCsvTemp, "00");
                for (int i = 0; i < 100 && (!File.Exists(path) || Directory.GetFiles(temp).Any()); i++) Thread.Sleep(100);
                while (!every.Stop()) Thread.Sleep(50);
                Assert.StartsWith("12,", File.ReadAllLines(path, SJ).Single());
                Assert.Empty(Directory.GetFiles(temp));
            }
        }

        [Fact]
        public void F7_TdbMasterFile_ThroughAccessEngine()
        {
            string d = Data();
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
                Assert.Equal("12,山田,0,5", new SQLiteCommand("SELECT ID||','||Name||','||FLG||','||VAL3 FROM t_meibo", cn).ExecuteScalar());
                Assert.Equal("5,営業部", new SQLiteCommand("SELECT ID||','||Name FROM t_busyo", cn).ExecuteScalar());
            }
        }
    }
}
