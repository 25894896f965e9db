/*
 * Tests for the file input and output layer: crew and group CSV import, master and result CSV
 * export, the daily .dat file, rlog parsing, mail queue files, the TSP CSV exchange, maintenance
 * folders, monthly operation logs and an XML walk. Every test first calls Data(), which points the
 * shared GlobalData setting alcsysFolder at the test folder, so the code under test builds its
 * paths there. Because GlobalData is static and shared, the class joins the "RecCoreGlobal"
 * collection, and tests restore settings they change. Files are written and read as Shift_JIS. Win
 * and Wait cope with backslash-joined paths and with output that appears late.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using RecCore.Global;
using RecCore.Object;
using RecFileIO.FileIO;
using RecFileIO.ManagementLogic;
using RecFileIO.Object;
using Xunit;

namespace Tests
{
    [Collection("RecCoreGlobal")]
    public partial class RecFileIOTests
    {
        /// <summary>
        /// Every CSV, log and data file in these tests is written and compared in this encoding.
        /// </summary>
        static readonly Encoding SJ = Encoding.GetEncoding("Shift_JIS");

        static string Data()
        {
            // The folder comes from TestData; storing it in alcsysFolder sends every path the code
            // under test derives into it.
            string d = TestData.DataFolder();
            GlobalData.Setting.CommonSection.alcsysFolder = d;
            return d;
        }

        // The code joins paths with '\': under Mono they become nested folders (MONO_IOMAP) or one name holding '\'.
        static string Win(string p)
        {
            // Tries the forward-slash spelling first, e.g. "d\\log\\x" becomes "d/log/x". If
            // neither a file nor a folder exists there, the path is returned unchanged.
            string u = p.Replace('\\', '/');
            return File.Exists(u) || Directory.Exists(u) ? u : p;
        }

        static string Wait(string winPath, string want = "")
        {
            // Polls up to 50 times, 100 ms apart, which is about five seconds. The first non-empty
            // text that contains want is returned, and an empty want accepts any non-empty text.
            // An IOException while the writer still holds the file just means another try. On
            // timeout the result is "", which makes the caller's assertion fail.
            for (int i = 0; i < 50; i++)
            {
                string p = Win(winPath);
                try { string t = File.Exists(p) ? File.ReadAllText(p, SJ) : ""; if (t.Length > 0 && t.Contains(want)) return t; } catch (IOException) { }
                Thread.Sleep(100);
            }
            return "";
        }

        static string Csv(string dir, string name, string text)
        {
            // Overwrites any file of the same name, so reusing a name within a test replaces the
            // earlier input.
            string p = Path.Combine(dir, name);
            File.WriteAllText(p, text, SJ);
            return p;
        }

        static AlcMeasureObject Rec(string id, float result, DateTime at)
        {
            // Only these five fields are set; every other field of the record keeps its default.
            return new AlcMeasureObject { sokutei_dateTime = at, member_id = id, sokutei_way = 1, sokutei_endWay = 1, sokutei_result = result };
        }

        /// <summary>
        /// Matches the monthly suffix of log file names, e.g. a system date in June 2025 gives
        /// "2506". GetSystemDate is used so the suffix is computed the same way as in the loggers.
        /// </summary>
        static string YyMM { get { return AlcRecUtilityClass.GetSystemDate(DateTime.Now).ToString("yyMM"); } }

        [Fact]
        public void F1_CrewCsv_Format1And2_CheckedIntoUpdateAndDeleteLists()
        {
            string d = Data();
            // Member "9" exists only in the master, so with PROC_REPLACE_DELETE it is expected on
            // the delete list.
            GlobalData.Master.CurrentMemberMasterDataList = new List<MemberObject> { new MemberObject { member_id = "9", member_name = "旧" } };
            GlobalData.Setting.CSVSection.crewListCSVFormatCd = InPutCrewInformationClass_Base.FORMAT_STANDARD;
            var crew = new InPutCrewInformationClass();
            var list = new List<InPutCrewInformationObject>();
            // The standard format has no header and is read as id,name. The row "2," has an empty
            // name, yet both rows are still read.
            Assert.True(crew.InPutCrewInformation(list, Csv(d, "crew1.csv", "1,山田太郎\r\n2,\r\n")));
            Assert.Equal(2, list.Count);
            // Checking flags the nameless row as an error. Only member "1" becomes an update, and
            // member "9", absent from the CSV, becomes a delete.
            Assert.Equal(1, crew.CheckCrewInformation(list, InPutCrewInformationClass_Base.AppendType.PROC_REPLACE_DELETE));
            Assert.True(list[1].IsError);
            Assert.False(list[0].IsError);
            Assert.Equal("1", crew.UpDateMemberObject.Single().member_id);
            Assert.Equal("9", crew.DeleteMemberObject.Single().member_id);

            // The REC format has a header naming the columns, here name before ID, and a file
            // whose header has neither name is rejected.
            GlobalData.Setting.CSVSection.crewListCSVFormatCd = InPutCrewInformationClass_Base.FORMAT_REC;
            var rows = new List<InPutCrewInformationObject>();
            Assert.True(new InPutCrewInformationClass().InPutCrewInformation(rows, Csv(d, "crew2.csv", "氏名,ID\r\n佐藤花子,3\r\n")));
            Assert.Equal("3", rows.Single().CrewInformationID);
            Assert.Equal("佐藤花子", rows.Single().CrewInformationName);
            Assert.False(new InPutCrewInformationClass().InPutCrewInformation(new List<InPutCrewInformationObject>(), Csv(d, "bad.csv", "x,y\r\n1,2\r\n")));
            // Clears the shared master so later tests start without member "9".
            GlobalData.Master.CurrentMemberMasterDataList = new List<MemberObject>();
        }

        [Fact]
        public void F2_GroupCsv_ReadAndChecked()
        {
            string d = Data();
            var grp = new InPutGroupInformationClass();
            // The header row is skipped. The row with an empty code is still read into CsvList but
            // is not taken as an update.
            Assert.True(grp.InPutGroupInformation(InPutGroupInformationClass.AppendType.PROC_APPEND, 1, Csv(d, "g.csv", "コード,名称\r\n5,営業部\r\n,名無し\r\n")));
            Assert.Equal(new[] { "5", "" }, grp.CsvList.Select(x => x.group_cd));
            Assert.Equal(1, grp.CheckGroupInformation(1, InPutGroupInformationClass.AppendType.PROC_APPEND));
            Assert.Equal("営業部", grp.UpdateGroupObject.Single().group_name);
            // A header without the expected column names makes the import fail.
            Assert.False(grp.InPutGroupInformation(InPutGroupInformationClass.AppendType.PROC_APPEND, 1, Csv(d, "h.csv", "a,b\r\n1,2\r\n")));
            // メールアドレスの列まで届かない行も読め、0付きのコードのメールアドレスも登録対象になる
            Assert.True(grp.InPutGroupInformation(InPutGroupInformationClass.AppendType.PROC_APPEND, 1, Csv(d, "m.csv", "コード,名称,メモ,E-Mailアドレス\r\n6,総務部,x\r\n")));
            // Group mail must be on for the E-Mail column to produce address entries. The finally
            // block switches it back off for other tests.
            GlobalData.Setting.GroupSection.isUseGroupMail = true;
            GlobalData.Setting.GroupSection.selectMailSendGroup = 1;
            try
            {
                Assert.True(grp.InPutGroupInformation(InPutGroupInformationClass.AppendType.PROC_APPEND, 1, Csv(d, "n.csv", "コード,名称,E-Mailアドレス\r\n007,総務部,a@example.jp\r\n")));
                grp.CheckGroupInformation(1, InPutGroupInformationClass.AppendType.PROC_APPEND);
                // The code "007" is stored as "7", so leading zeros are dropped before the address
                // entry is built.
                Assert.Equal("7", grp.UpdateAddressObject.Single().ocm_cd);
            }
            finally { GlobalData.Setting.GroupSection.isUseGroupMail = false; }
        }

        [Fact]
        public void F3_MasterCsv_CrewAndGroupWithHeaders()
        {
            string d = Data();
            GlobalData.Setting.CSVSection.isAddHeadingToMemberMasterCSV = true;
            GlobalData.Setting.CSVSection.isAddHeadingToGroupMasterCSV = true;
            string crew = Path.Combine(d, "member.csv"), grp = Path.Combine(d, "group.csv");
            Assert.True(new OutPutCrewInformationCsvClass().OutPutCrewInformationCsv(new List<MemberObject> { new MemberObject { member_id = "12", member_name = "山田" } }, crew));
            Assert.True(new OutPutGroupInformationCsvClass().OutPutGroupInformationCsv(new List<GroupObject> { new GroupObject { group_cd = "5", group_name = "営業部" } }, grp, 1));
            string[] c = File.ReadAllLines(crew, SJ), g = File.ReadAllLines(grp, SJ);
            Assert.Contains("氏名", c[0]);
            Assert.Contains("山田", c[1]);
            // Quotes are removed first because the group header may be written quoted.
            Assert.StartsWith("コード", g[0].Replace("\"", ""));
            Assert.Contains("営業部", g[1]);
        }

        [Fact]
        public void F4_SokuteiResultCsv_TwoRecords()
        {
            string d = Data();
            GlobalData.Setting.CSVSection.isAddHeadingToCSV = true;
            string path = Path.Combine(d, "result.csv");
            var at = new DateTime(2025, 6, 2, 8, 30, 0);
            var csv = new OutPutSokuteiResultCsvClass();
            // Two records plus the heading give three lines.
            Assert.True(csv.OutPutSokuteiResultCsv(new List<AlcMeasureObject> { Rec("12", 0f, at), Rec("13", 0.15f, at) }, path));
            string[] lines = File.ReadAllLines(path, SJ);
            Assert.Equal(3, lines.Length);
            Assert.Contains("氏名", lines[0]);
            Assert.Contains("13", lines[2]);
            // After a successful write, msgObject holds this message code.
            Assert.Equal(65101011, csv.msgObject.cd);
        }

        [Fact]
        public void F8_AlcIniAndDateManageFile()
        {
            string d = Data();
            GlobalData.Setting.UpdateSection.resultToTD_CompanyName = "東京運送";
            var txt = new OutputTextFileClass { OutputFolder = d, OutputFileName = "Alc.ini" };
            // The ini text is read through Wait so the test does not depend on the file being
            // complete when the call returns.
            Assert.True(txt.OutputTextFile("108"));
            string ini = Wait(d + "\\Alc.ini");
            Assert.StartsWith("[CommProperty]", ini);
            Assert.Contains("Company=東京運送", ini);
            // In a fresh folder no date has been written yet, so reading returns MIN_DATE. After a
            // write, the same DateTime reads back.
            Assert.Equal(VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE, txt.ReadDateTimeManageFile());
            var at = new DateTime(2025, 6, 2, 8, 30, 0);
            txt.WriteDateTimeManageFile(at);
            Assert.Equal(at, txt.ReadDateTimeManageFile());
        }

        [Fact]
        public void F9_DailyDat_WrittenAndReadBack()
        {
            string d = Data();
            var output = new OutPutDayOfAlcMeasurementClass();
            var rec = Rec("12", 0.15f, new DateTime(2025, 6, 2, 12, 0, 0));
            var test = Rec("13", 0f, rec.sokutei_dateTime);
            // Only one line is expected from two records, so the record with this way value is not
            // written to the file.
            test.sokutei_way = 41;
            Assert.True(output.OutPutDayOfAlcMeasurement(new List<AlcMeasureObject> { rec, test }));
            string[] lines = File.ReadAllLines(output.FullPathConvDayMeasureResult, SJ);
            // The value 0.15 appears in the line as ".150", with no leading zero and three
            // decimals.
            Assert.Contains(",.150,", lines.Single());
            // 区切り文字で終わるフォルダ指定でも、読んだファイルはbackupフォルダへ退避される
            var input = new InPutDayOfAlcMeasurementClass { DayOfAlcMeaPath = output.PathConvDayMeasureResult + Path.DirectorySeparatorChar };
            int months = 0; string date = "";
            // Reading moves the file into a backup subfolder of the read folder, even when the
            // folder path ends with a separator.
            Assert.True(input.ReadDayOfAlcMeasurement(ref months, ref date, 0));
            var read = input.AlcMeaObjs.Single();
            Assert.Equal(0.15f, read.sokutei_result, 3);
            Assert.Equal(rec.sokutei_dateTime, read.sokutei_dateTime);
            Assert.False(File.Exists(output.FullPathConvDayMeasureResult));
            Assert.Single(Directory.GetFiles(Win(output.PathConvDayMeasureResult + "\\backup")));
            // 変換できない測定日は読込失敗として返る（ファイルは残る）
            string bad = Path.Combine(output.PathConvDayMeasureResult, "bad.dat");
            string[] cols = lines.Single().Split(',');
            // Column 2 holds the measurement date. Forty nines cannot be converted, so the next
            // read fails and leaves the file in place.
            cols[2] = new string('9', 40);
            File.WriteAllText(bad, string.Join(",", cols), SJ);
            date = "";
            Assert.False(input.ReadDayOfAlcMeasurement(ref months, ref date, 0));
            Assert.True(File.Exists(bad));
        }

        class Rlog : InPutRlogClass
        {
            /// <summary>
            /// Calls the protected handler directly, so one pass over the mail folder runs
            /// synchronously inside the test.
            /// </summary>
            public void Tick() { ReadRlog(this, EventArgs.Empty); }
        }

        [Fact]
        public void F10_RlogFile_ReadIntoAlcMeasureObject()
        {
            string d = Data();
            var rlog = new Rlog();
            // Thirty-four columns, all "0" unless set below, so every index the parser reads is
            // present.
            var cols = Enumerable.Repeat("0", 34).ToArray();
            cols[0] = "12"; cols[1] = "山田"; cols[2] = "0.150"; cols[3] = "45810"; cols[4] = ".5"; cols[5] = "a.jpg"; cols[8] = "1"; cols[11] = "東京"; cols[12] = "千代田区"; cols[29] = "4"; cols[31] = "SN1"; cols[6] = "30";
            // The file goes into log\mailrcv\mail under the data folder, which is where the
            // handler looks.
            File.WriteAllText(Path.Combine(Win(d + "\\log\\mailrcv\\mail\\"), "a.rlog"), string.Join(",", cols) + "\r\n", SJ);
            rlog.Tick();
            var rec = rlog.AlcMeaObjs.Single();
            Assert.Equal(0.15f, rec.sokutei_result, 3);
            // Columns 3 and 4 together form the OLE Automation date: "45810" and ".5" give
            // 45810.5, noon of that day.
            Assert.Equal(DateTime.FromOADate(45810.5), rec.sokutei_dateTime);
            Assert.Equal((short)23, rec.sokutei_way);
            Assert.Equal("千代田区", rec.sokutei_placeAddress);
            Assert.Equal("SN1", rec.sensor_cerial);
            // Column 6 supplies sokutei_licLimitDays, column 12 the place address and column 31
            // the sensor serial.
            Assert.Equal((short)30, rec.sokutei_licLimitDays);
            rlog.Dispose();
        }

        [Fact]
        public void F11_ResultMailQueueFiles()
        {
            string d = Data();
            new SokuteiResultMailSendFileMake().UnSendMailFileMake(Rec("12", 0.15f, DateTime.Now));
            // A single record yields two queue files. Sorting puts "_img" before "_none", and
            // member "12" appears padded to "00000012".
            string[] files = Directory.GetFiles(Path.Combine(d, "log", "mailsend", "sendyet"), "*.smd").Select(Path.GetFileName).OrderBy(x => x).ToArray();
            Assert.Equal(2, files.Length);
            Assert.EndsWith("_00000012_img.smd", files[0]);
            Assert.EndsWith("_00000012_none.smd", files[1]);
            var xml = new XmlDocument();
            xml.Load(Path.Combine(d, "log", "mailsend", "sendyet", files[0]));
            // The queue file is XML whose root element is SettingFileEnc.
            Assert.Equal("SettingFileEnc", xml.DocumentElement.Name);
        }

        [Fact]
        public void F12_TspCsv_AnsweredWithRecCsv()
        {
            string d = Data();
            // All six output entries point at the data folder, so the rec_*.csv answer lands where
            // the loop looks for it.
            GlobalData.SettingObj.CSVSection.measureCompletedCSVOutputList = Enumerable.Range(0, 6).Select(i => new MeasureCompletedCSVOutputObject { measerCompletedCSVFolder = d }).ToList();
            var link = new JoinTransportSafetyCSV();
            // The private _inputFolder is set by reflection so that the tsp_*.csv file is picked
            // up from the data folder.
            typeof(JoinTransportSafetyCSV).GetField("_inputFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(link, d);
            SokuteiStartObject got = null;
            // The handler answers the start request at once through TenkoStart, using the parsed
            // member id and days, which produces the rec file.
            link.RecvSokuteiStart += (s, e) => { got = e.startObject; link.TenkoStart(got.member_id, got.sokutei_licLimitDays); };
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // Columns 2, 3 and 5 are the member id "00012", the kinmu_kubun 2 and the days 30, and
            // the last column is the timestamp.
            Csv(d, "tsp_" + stamp + ".csv", "0,1,00012,2,345,30,q1," + stamp + "\r\n");
            link.Start();
            string[] recs = new string[0];
            // Waits up to about five seconds, until a rec file exists and no tsp file is left.
            for (int i = 0; i < 50 && (recs.Length == 0 || Directory.GetFiles(d, "tsp_*.csv").Any()); i++) { Thread.Sleep(100); recs = Directory.GetFiles(d, "rec_*.csv"); }
            link.Stop();
            Assert.Equal("12", got.member_id);
            Assert.Equal(2, got.kinmu_kubun);
            Assert.True(got.isComp_kaoninsyo);
            // The reply starts with the id with leading zeros removed and then the days, giving
            // "12,30,".
            Assert.StartsWith("12,30,", File.ReadAllText(recs.Single(), SJ).Replace("\"", ""));
            Assert.Empty(Directory.GetFiles(d, "tsp_*.csv"));
            // TenkoStart refuses a record whose member_id is "A1".
            Assert.False(link.TenkoStart(new AlcMeasureObject { member_id = "A1" }));
        }

        [Fact]
        public void F13_Maintenance_FoldersFilesAndOldLogs()
        {
            string d = Data();
            var m = new AlcMaintenanceClass();
            // The folders must exist before the files, because MakeWantingFile creates the journal
            // inside log\journal.
            m.MakeWantingFolder();
            m.MakeWantingFile();
            Assert.True(File.Exists(Win(d + "\\log\\journal\\Measure.jnl")));
            Assert.True(Directory.Exists(Win(d + "\\warningData\\mailrcv")));
            string dir = Win(d + "\\log\\interface");
            string old = Path.Combine(dir, "if_0001.log"), now = Path.Combine(dir, "if_" + YyMM + ".log");
            File.WriteAllText(old, "x");
            File.WriteAllText(now, "x");
            // The log named with month "0001" is deleted, while the log named with the current
            // yyMM suffix is kept.
            m.DeleteLogMaintenance(DateTime.Now);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(now));

            // インストール先のtemplate\databaseからデータフォルダのDatabaseへDBを作る
            Assert.Equal(0, m.CreateDataBaseFolder(AppDomain.CurrentDomain.BaseDirectory, d));
            Assert.Equal(new[] { "alctable_main.000", "alctable_sub.000", "emailmaster_main.accdb", "emailmaster_sub.accdb", "membermaster_main.accdb", "membermaster_sub.accdb" },
                Directory.GetFiles(Path.Combine(d, "database")).Select(Path.GetFileName).OrderBy(f => f).ToArray());
        }

        [Fact]
        public void F14_OperationLogs_OneLineEach()
        {
            string d = Data();
            new AlcMaintenanceClass().MakeWantingFolder();
            // The log\mailsend folder is created here before the send-mail log is written into it.
            Directory.CreateDirectory(Win(d + "\\log\\mailsend"));
            var rec = Rec("12", 0.15f, DateTime.Now);
            new Log_IFClass().WriteIFLog(Log_IFClass.KIND_OUT_FILE, "a.csv");
            new Log_AbstractSysClass().WriteAbstractSystemLog(Log_AbstractSysClass.KIND_APP_START, "r1");
            new Log_ImportDBClass().WriteImDBLogDetail(Log_ImportDBClass.KIND_ERREND_READ, "d1");
            new Log_RecvMailClass().WriteRecvMailLog(Log_RecvMailClass.KIND_RECVCOMP, "m.txt");
            new Log_RecvRlogClass().WriteRecvRlogLog(Log_RecvRlogClass.KIND_REMOVAL, "b.rlog");
            new Log_SendMailClass().WriteSendMailLog(Log_SendMailClass.KIND_REQUEST, rec, "c.smd", "to@example.com");
            new Log_NetworkClass().WriteNetWorkLog(Log_NetworkClass.SEND, "body");
            new Log_OtherClass().WriteOtherLog(Log_OtherClass.ALCMEASURE_START, new OtherLogObject { ID = "12", RegistDateTime = DateTime.Now });
            // Each pair is the path prefix of a monthly log and a text the matching call above
            // must have written into it.
            string[][] files = {
                new[] { "\\log\\interface\\if_", "a.csv" }, new[] { "\\log\\system\\app_", "r1" }, new[] { "\\log\\ImportDB\\imDB_", "d1" },
                new[] { "\\log\\mailrcv\\recv_", "m.txt" }, new[] { "\\log\\mailrcv\\rlog_", "b.rlog" }, new[] { "\\log\\mailsend\\send_", "c.smd" },
                new[] { "\\log\\network\\network_", "body" }, new[] { "\\log\\other\\other_", "12" } };
            foreach (var f in files)
            {
                // Wait is passed the expected text, so it returns only once that line has reached
                // the file.
                Assert.Contains(f[1], Wait(d + f[0] + YyMM + ".log", f[1]));
            }
        }

        [Fact]
        public void F15_MaintenanceDump_AlcoholRecords()
        {
            string d = Data();
            var rec = Rec("12", 0.15f, new DateTime(2025, 6, 2, 8, 30, 0));
            var log = new Log_MaintenanceClass();
            Assert.True(log.alcMaintenanceWriteLog(new List<AlcMeasureObject> { rec, Rec("13", 0f, rec.sokutei_dateTime) }));
            // The path includes the file name the logger derived for the day of the records.
            string text = Wait(d + "\\log\\maintenance\\\\alcohol\\" + log.FileNameConvDayMeasureResult);
            Assert.Contains("2025/06/02 08:30:00", text);
            // Two records give exactly two non-empty lines.
            Assert.Equal(2, text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void F16_UpdateXmlWalk()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<root><info>x</info><update><ver>2.0</ver><file>a.exe</file></update></root>");
            var walk = new ProgramUpdateXMLReadClass();
            // Following the path ["update"] from the root, the walk returns the texts of update's
            // children, and XmlTag receives their element names in the same order.
            Assert.Equal(new[] { "2.0", "a.exe" }, walk.XmlTextReader(xml.DocumentElement, new[] { "update" }, 0));
            Assert.Equal(new[] { "ver", "file" }, walk.XmlTag);
            // 同じインスタンスで2回目に読んでも同じ結果
            Assert.Equal(new[] { "2.0", "a.exe" }, walk.XmlTextReader(xml.DocumentElement, new[] { "update" }, 0));
            Assert.Equal(new[] { "ver", "file" }, walk.XmlTag);
        }
    }
}
