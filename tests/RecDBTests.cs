/*
 * Tests the RecDB persistence layer: measurement, blood pressure, temperature, confirmation,
 * master, mail, sync, conversion, maintenance and journal code. Each test copies template database
 * files into a new data folder, and most databases exist as a _main/_sub pair. Writes are checked
 * in both copies, and a broken main copy is shown to be restored from the sub. Results are checked
 * by opening the files directly with System.Data.SQLite, whatever their extension. The class
 * shares GlobalData with RecCoreTests through the same collection, and switched-on options are
 * reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using RecCore.Global;
using RecCore.Object;
using RecDB.DB;
using RecDB.FileIO;
using RecDB.Object;
using Xunit;
using static TDUtil.DB.DBCommon;

namespace Tests
{
    [Collection("RecCoreGlobal")]
    public class RecDBTests
    {
        /// <summary>
        /// MDB is set on the measurement managers and ACC on the master managers. Managers with no
        /// engine set use the default engine.
        /// </summary>
        const DBEngineType MDB = DBEngineType.DB_ENGINE_ACCESS_MDB, ACC = DBEngineType.DB_ENGINE_ACCESS_ACCDB;
        /// <summary>
        /// Fixed once when the class loads: today at 10 o'clock plus the current minute. The
        /// offsets used below, down to two minutes back, stay inside the Today() range.
        /// </summary>
        static readonly DateTime At = DateTime.Today.AddHours(10).AddMinutes(DateTime.Now.Minute);

        // 既定エンジン（SQLite）のマスタ（.accdb）を開くDBパスワード
        const string PW = "<db-password>";

        // 一時データフォルダに、テンプレートから本DB・副DBを作る（Access形式: Data1=.000、マスタ=.tdb。既定エンジンのマスタ=.accdb）
        static string Data()
        {
            // Called with the subfolder names the tests rely on later: database, backup and
            // log/journal.
            string d = TestData.DataFolder("database", "backup", "log/journal");
            ((DBSectionObject_Base)((GlobalSettingClass_Base)GlobalData.Setting).DBSection).dbBackupFolder = Path.Combine(d, "backup");
            // Every database is created twice, as the main and sub copies that the writers keep in
            // step.
            foreach (string s in new[] { "_main", "_sub" })
            {
                File.Copy(TestData.Template("alctable.000"), Db(d, "alctable" + s + ".000"));
                File.Copy(TestData.Template("membermaster.tdb"), Db(d, "membermaster" + s + ".tdb"));
                File.Copy(TestData.Template("emailmaster.tdb"), Db(d, "emailmaster" + s + ".tdb"));
                File.Copy(TestData.Template("membermaster.accdb"), Db(d, "membermaster" + s + ".accdb"));
                File.Copy(TestData.Template("emailmaster.accdb"), Db(d, "emailmaster" + s + ".accdb"));
            }
            return d;
        }

        static string Db(string d, string name) { return Path.Combine(d, "database", name); }

        /// <summary>
        /// FailIfMissing makes a wrong path throw instead of creating an empty database. A password
        /// is added only when one is given. Several statements separated by semicolons run in one
        /// call, and the first column of the first row is returned.
        /// </summary>
        static object Sql(string file, string sql, string password = "")
        {
            using (var c = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True;" + (password == "" ? "" : "password=" + password + ";")))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c)) return cmd.ExecuteScalar();
            }
        }

        static long Count(string file, string table) { return Convert.ToInt64(Sql(file, "SELECT COUNT(*) FROM " + table)); }

        /// <summary>
        /// Fills every date field the writers need. All times equal the given moment, except
        /// system_date, which is today.
        /// </summary>
        static AlcMeasureObject Alc(string id, DateTime at)
        {
            return new AlcMeasureObject { member_id = id, company_cd = "1", sokutei_dateTime = at, sokutei_startDateTime = at, receive_date = at,
                system_date = DateTime.Today, sokutei_system_date = at, sokutei_way = 1, sokutei_endWay = 1, sokutei_result = 0f };
        }

        /// <summary>
        /// A half-open range, from today to tomorrow, that catches every record stamped with At.
        /// </summary>
        static AlcMeasureSelectObject Today()
        {
            return new AlcMeasureSelectObject { sokutei_dateTime_from = DateTime.Today, sokutei_dateTime_to = DateTime.Today.AddDays(1) };
        }

        [Fact]
        public void B1_AlcMeasureReadManager_ReadsPastResults()
        {
            string d = Data();
            var err = new DBErrorObject();
            // Operation 2 inserts. B2 shows that 3 updates, 4 deletes and 9 is refused.
            Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { Alc("00000011", At), Alc("00000012", At.AddMinutes(-1)) }, ref err));

            var list = new List<AlcMeasureObject>();
            Assert.True(new AlcMeasureReadManager { DBEngine = MDB }.AlcMeasureReadPast(0, Today(), ref list));
            // IDs are sorted before comparing, so the read order does not matter.
            Assert.Equal(new[] { "00000011", "00000012" }, list.Select(a => a.member_id).OrderBy(s => s).ToArray());

            // 血圧連携：血圧のある行と無い行が混じる一覧
            var bld = new BldMeasureObject { member_id = "00000012", company_cd = "1", sokutei_dateTime = At.AddMinutes(-1), receive_date = At, system_date = DateTime.Today,
                sokutei_system_date = At, sokutei_way = 101, bld_hi = 128, bld_low = 81, bld_pulse = 66, recv_maildataFileName = "b.xml" };
            // This blood row shares member 00000012 and the measuring time with the second alcohol
            // row.
            Assert.True(new BldMeasureWriteManager { DBEngine = MDB }.BldMeasureAdd(0, bld));
            // 血圧連携オプションが有効化された後の状態から始める
            GlobalData.Activation.Phase03Section.isBldRelatefunction = true;
            GlobalData.Setting.BldMeasureSection.isUseBld = true;
            try
            {
                list.Clear();
                Assert.True(new AlcMeasureReadManager { DBEngine = MDB }.AlcMeasureReadPast(0, Today(), ref list));
                // After sorting by member, the row without blood data shows "0" as its blood file
                // name, and 00000012 carries "b.xml" from the blood record.
                Assert.Equal(new[] { "0", "b.xml" }, list.OrderBy(a => a.member_id).Select(a => a.bld_recv_maildataFileName).ToArray());

                // 測定区分で血圧だけを選ぶと、血圧の区分の行だけが返る
                var b = Alc("00000013", At.AddMinutes(-2));
                // The new row is marked as a blood-pressure reading.
                b.sokutei_way = (short)RecCore.Define.RecGlobalDefine.SOKUTEI_INPUT.BLD_MIGHTY;
                Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { b }, ref err));
                var sel = Today();
                // Group 5 is the only group left on. The single row that comes back is the
                // BLD_MIGHTY one, so that code falls in group 5 and way 1 does not.
                sel.isSokutei_way_group1 = sel.isSokutei_way_group2 = sel.isSokutei_way_group3 = sel.isSokutei_way_group4 = sel.isSokutei_way_group6
                    = sel.isSokutei_way_group7 = sel.isSokutei_way_group8 = sel.isSokutei_way_group9 = sel.isSokutei_way_group10 = false;
                list.Clear();
                Assert.True(new AlcMeasureReadManager { DBEngine = MDB }.AlcMeasureReadPast(0, sel, ref list));
                Assert.Equal("00000013", Assert.Single(list).member_id);
            }
            finally { GlobalData.Setting.BldMeasureSection.isUseBld = GlobalData.Activation.Phase03Section.isBldRelatefunction = false; }
        }

        [Fact]
        public void B2_AlcMeasureDBWrite_InsertUpdateDelete_MainSubAndJournal()
        {
            string d = Data();
            var w = new AlcMeasureDBWrite { DBEngine = MDB };
            var err = new DBErrorObject();
            var rec = Alc("00000021", At);
            var recs = new List<AlcMeasureObject> { rec };

            // An insert goes to both files and also appends to the measurement journal.
            Assert.True(w.AlcMeasureWrite(2, recs, ref err));
            Assert.True(File.Exists(Path.Combine(d, "log", "journal", "Measure.jnl")));
            foreach (string s in new[] { "_main", "_sub" }) Assert.Equal(1, Count(Db(d, "alctable" + s + ".000"), "T_AlcMeasure"));

            rec.sokutei_result = 0.15f;
            Assert.True(w.AlcMeasureWrite(3, recs, ref err));
            foreach (string s in new[] { "_main", "_sub" })
                Assert.Equal(0.15, Convert.ToDouble(Sql(Db(d, "alctable" + s + ".000"), "SELECT sokutei_result FROM T_AlcMeasure")), 3);

            Assert.True(w.AlcMeasureWrite(4, recs, ref err));
            foreach (string s in new[] { "_main", "_sub" }) Assert.Equal(0, Count(Db(d, "alctable" + s + ".000"), "T_AlcMeasure"));
            // An unknown operation code fails instead of doing nothing.
            Assert.False(w.AlcMeasureWrite(9, recs, ref err));

            // 未測定作業用テーブルは書いた行をそのまま読み返す
            var un = Alc("00000022", At);
            // Way 51 marks an unmeasured entry. The extra fields check that the work table keeps
            // them.
            un.sokutei_way = 51;
            un.misokutei_cd = 3;
            un.isSokutei_valCheckOK = true;
            Assert.True(new AlcUnmeasureWorkDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { un }, ref err));
            var work = new List<AlcMeasureObject>();
            // An empty selection reads every row of the work table.
            Assert.True(new AlcUnmeasureWorkDBRead { DBEngine = MDB }.AlcMeasureRead(new AlcMeasureSelectObject(), ref work, ref err));
            Assert.Equal("00000022", Assert.Single(work).member_id);
            Assert.Equal(3, work[0].misokutei_cd);
            Assert.True(work[0].isSokutei_valCheckOK);
        }

        [Fact]
        public void B3_BloodPressure_AddAndReadPast()
        {
            string d = Data();
            var bld = new BldMeasureObject { member_id = "00000031", company_cd = "1", sokutei_dateTime = At, receive_date = At, system_date = DateTime.Today,
                sokutei_system_date = At, sokutei_way = 101, bld_hi = 128, bld_low = 81, bld_pulse = 66 };
            // Added through the manager. The count is then checked in the sub file.
            Assert.True(new BldMeasureWriteManager { DBEngine = MDB }.BldMeasureAdd(0, bld));
            Assert.Equal(1, Count(Db(d, "alctable_sub.000"), "T_BloodMeasure"));

            var list = new List<BldMeasureObject>();
            // A one-day range, first with a descending sort by measuring date.
            var bso = new BldMeasureSelectObject { sokutei_dateTime_from = DateTime.Today, sokutei_dateTime_to = DateTime.Today.AddDays(1), isSort_sokutei_date_desc = true };
            Assert.True(new BldMeasureReadManager { DBEngine = MDB }.BldMeasureReadPast(0, bso, ref list));
            Assert.Equal(128, Assert.Single(list).bld_hi);
            // 並び順の指定がなくても読める
            bso.isSort_sokutei_date_desc = false;
            list.Clear();
            Assert.True(new BldMeasureReadManager { DBEngine = MDB }.BldMeasureReadPast(0, bso, ref list));
            Assert.Single(list);
        }

        [Fact]
        public void B4_Temperature_WriteReadAndTieToAlcohol()
        {
            string d = Data();
            var err = new DBErrorObject();
            // The alcohol row is written first so the temperature below has a reading to be tied
            // to.
            Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { Alc("00000041", At) }, ref err));
            var tm = new TemperatureMeasureObject { member_id = "00000041", company_cd = "1", sokutei_dateTime = At, alc_sokutei_dateTime = At,
                alc_bld_receive_date = At, receive_date = At, system_date = DateTime.Today, sokutei_system_date = At, taion = 36.4f };
            Assert.True(new TemperatureDBWriteManager().WriteTemperatureInsert(0, tm));
            Assert.Equal(1, Count(Db(d, "alctable_sub.000"), "T_Temperature"));

            // 呼気結果に紐づく体温（TYING_ALC）として読める
            var temps = new List<TemperatureMeasureObject>();
            // The temperature comes back tied to the alcohol reading's time.
            Assert.True(new TemperatureDBReadManager().ReadTyingPast(0, Today(), ref temps));
            Assert.Equal(At, Assert.Single(temps).alc_sokutei_dateTime);
            Assert.Equal(36.4f, temps[0].taion, 3);

            // 体温体調オプション未装着では呼気結果に体温を紐づけない
            var list = new List<AlcMeasureObject>();
            // The alcohol row itself is returned, but with no temperature attached.
            Assert.True(new TemperatureTyingManager().AlcMeasureReadPast(0, Today(), ref list));
            Assert.Null(Assert.Single(list).TemperatureMeasure);

            // 平熱：前の5日間の体温の平均
            for (int i = 1; i <= 5; i++)
                Assert.True(new TemperatureDBWriteManager().WriteTemperatureInsert(0, new TemperatureMeasureObject { member_id = "00000041", company_cd = "1", sokutei_dateTime = At.AddDays(-i),
                    alc_sokutei_dateTime = At.AddDays(-i), alc_bld_receive_date = At.AddDays(-i), receive_date = At.AddDays(-i), system_date = DateTime.Today.AddDays(-i),
                    sokutei_system_date = DateTime.Today.AddDays(-i), taion = 36f + i / 10f, kisyu = "T1", toriatsukai_type = 1 }));
            NormalFeverWorkObject nf;
            // Averages this member's readings for model "T1" within the last 30 days before today.
            Assert.True(new TemperatureDBReadManager().ReadEachAvarage(0, "00000041", "", "T1", DateTime.Today, DateTime.Today.AddDays(-30), At, out nf));
            Assert.Equal(36.3f, nf.heinetsu, 2);
        }

        [Fact]
        public void B5_MasterReadManager_ReadsMembers()
        {
            string d = Data();
            // Inserted straight into the main master file, bypassing the writers, so only the read
            // path is tested.
            Sql(Db(d, "membermaster_main.tdb"), "INSERT INTO M_Member (member_id, company_cd, member_name, isMenber_life, start_date, user_registDateTime, user_editDateTime, edit_datetime)" +
                " VALUES ('00000051', '1', '山田', 1, '2020/01/01 00:00:00', '2020/01/01 00:00:00', '2020/01/01 00:00:00', '2020/01/01 00:00:00')");
            var list = new List<MemberObject>();
            // Reads the member inserted above.
            Assert.True(new MasterReadManager { DBEngineMaster1 = ACC }.MemberReadAll(0, ref list));
            Assert.Equal("山田", Assert.Single(list).member_name);

            // 免許証の起動方法区分は書いたとおりに読める
            var lic = new LicenceObject { member_id = "00000051", company_cd = "1", lic_getDate = DateTime.Today, lic_limDate = DateTime.Today.AddYears(3), startWay_cd = 1 };
            // Licence written through the registration class, then read back by index 1.
            Assert.True(new MasterDBRegistManageClass { DBEngine = ACC }.LicUpdateWrite(lic));
            var lics = new List<LicenceObject>();
            Assert.True(new MasterReadManager { DBEngineMaster1 = ACC }.LicenceRead(0, 1, ref lics));
            Assert.Equal(1, Assert.Single(lics).startWay_cd);
        }

        [Fact]
        public void B6_MasterDBRegist_MemberWorkInsert()
        {
            string d = Data();
            var m = new MemberObject { member_id = "00000061", company_cd = "1", member_name = "佐藤", isMenber_life = true, start_date = DateTime.Today, user_registDateTime = DateTime.Today };
            var reg = new MasterDBRegistManageClass { DBEngine = ACC };
            // The work-table insert lands in M_MemberWork of the main master file.
            Assert.True(reg.MemberWorkInsert(new List<MemberObject> { m }));
            Assert.Equal("佐藤", Sql(Db(d, "membermaster_main.tdb"), "SELECT member_name FROM M_MemberWork"));

            // 登録後のマスタ再読込で、追加した測定者をすぐ削除できる
            Assert.True(reg.MemberUpdateWrite(m, false));
            // 書き込んだ編集は、次の書込みで書き直されない
            Assert.True(reg.MemberUpdateWrite(m, false));
            // Changes the stored name outside the class, after the two writes of member 61.
            Sql(Db(d, "membermaster_main.tdb"), "UPDATE M_Member SET member_name = '佐藤二'");
            // Writing a different member must not rewrite 61 from the in-memory copy, so the
            // direct change survives.
            Assert.True(reg.MemberUpdateWrite(new MemberObject { member_id = "00000062", company_cd = "1", member_name = "田中", isMenber_life = true, start_date = DateTime.Today, user_registDateTime = DateTime.Today }, false));
            // Matches the stored ID by its ending, so the query does not depend on how the ID is
            // padded.
            Assert.Equal("佐藤二", Sql(Db(d, "membermaster_main.tdb"), "SELECT member_name FROM M_Member WHERE member_id LIKE '%61'"));
            Assert.True(reg.MemberDelWrite(m));

            // 所属の削除は選んだ所属の行だけを消す
            var err = new DBErrorObject();
            var g1 = new GroupObject { group_cd = "1", group_type = 1, group_name = "営業部", start_date = DateTime.Today, user_registDateTime = At, isGroup_life = true };
            var g2 = new GroupObject { group_cd = "2", group_type = 1, group_name = "総務部", start_date = DateTime.Today, user_registDateTime = At, isGroup_life = true };
            var gw = new MasterDBWrite { DBEngine = ACC };
            // Operation 2 inserts both groups.
            Assert.True(gw.GroupWrite(2, new List<GroupObject> { g1, g2 }, ref err));
            // The total is taken after the insert because the template may already hold group
            // rows.
            long groups = Count(Db(d, "membermaster_main.tdb"), "M_Group");
            // Operation 4 with only g1 removes exactly one row.
            Assert.True(gw.GroupWrite(4, new List<GroupObject> { g1 }, ref err));
            Assert.Equal(groups - 1, Count(Db(d, "membermaster_main.tdb"), "M_Group"));

            // 復活指定で、無効にした所属を最後の名前のまま書くと、所属が有効に戻る
            var g3 = new GroupObject { group_cd = "63", group_type = 1, group_name = "企画部", start_date = At.AddDays(-1), user_registDateTime = At.AddDays(-1), isGroup_life = true };
            // The first write is done in synchro mode, which is then turned off for the delete and
            // the revival.
            var greg = new MasterDBRegistManageClass { DBEngine = ACC, isSynchroMode = true };
            Assert.True(greg.GroupUpdateWrite(g3));
            greg.isSynchroMode = false;
            Assert.True(greg.GroupDelWrite(g3));
            // The second argument asks for revival of the group that was deleted just before.
            Assert.True(greg.GroupUpdateWrite(g3, true));
            Assert.Contains(GlobalData.Master.CurrentGroup1MasterDataList, g => g.group_cd == "63");
            // Two live rows are expected for code 63 after the delete and revival.
            Assert.Equal(2L, Convert.ToInt64(Sql(Db(d, "membermaster_main.tdb"), "SELECT COUNT(*) FROM M_Group WHERE group_cd LIKE '%63' AND isGroup_life = 1")));

            // 送信先・受信元メールアドレスを既定エンジンのマスタへ置換書込し、読み返す
            var mail = new MailDBRegistManageClass();
            // No engine is set, so these writes go to the default engine's .accdb mail masters.
            Assert.True(mail.SendMailReplaceWrite(new List<SendMailAddressObject> { new SendMailAddressObject { monitor_idx = 0, mail_address = "send@example.jp", edit_datetime = At } }));
            Assert.True(mail.RecvMailReplaceWrite(new List<RecvMailAddressObject> { new RecvMailAddressObject { monitor_idx = 0, mail_address = "recv@example.jp", edit_datetime = At } }));
            var send = new List<SendMailAddressObject>();
            var recv = new List<RecvMailAddressObject>();
            Assert.True(new MasterReadManager().SendMailAddressRead(0, ref send));
            Assert.True(new MasterReadManager().RecvMailAddressRead(0, ref recv));
            Assert.Equal("send@example.jp", Assert.Single(send).mail_address);
            Assert.Equal("recv@example.jp", Assert.Single(recv).mail_address);

            // 書込みに失敗した置換は、DBのエラー番号を返し、メモリ上のマスタを置き換えない
            foreach (string s in new[] { "_main", "_sub" })
                Sql(Db(d, "emailmaster" + s + ".accdb"), "ALTER TABLE M_SendMailAddress RENAME TO S_Old; ALTER TABLE M_RecvMailAddress RENAME TO R_Old", PW);
            Assert.False(mail.SendMailReplaceWrite(new List<SendMailAddressObject> { new SendMailAddressObject { monitor_idx = 0, mail_address = "send2@example.jp", edit_datetime = At } }));
            // The failure reports a database error code instead of message 72401015.
            Assert.NotEqual(72401015, mail.GetLastMsgObj().cd);
            // The in-memory list still holds the address written earlier.
            Assert.Equal("send@example.jp", Assert.Single(GlobalData.Master.SendMailAddressMasterDataList).mail_address);
            Assert.False(mail.RecvMailReplaceWrite(new List<RecvMailAddressObject> { new RecvMailAddressObject { monitor_idx = 0, mail_address = "recv2@example.jp", edit_datetime = At } }));
            Assert.NotEqual(72401015, mail.GetLastMsgObj().cd);
            Assert.Equal("recv@example.jp", Assert.Single(GlobalData.Master.RecvMailAddressMasterDataList).mail_address);

            // 表を戻す。ロック待ちで失敗した追加は、次の置換で一度だけ書かれる
            foreach (string s in new[] { "_main", "_sub" })
                Sql(Db(d, "emailmaster" + s + ".accdb"), "ALTER TABLE S_Old RENAME TO M_SendMailAddress; ALTER TABLE R_Old RENAME TO M_RecvMailAddress", PW);
            var send2 = new List<SendMailAddressObject> { new SendMailAddressObject { monitor_idx = 0, mail_address = "send@example.jp", edit_datetime = At }, new SendMailAddressObject { monitor_idx = 1, mail_address = "send2@example.jp", edit_datetime = At } };
            var recv2 = new List<RecvMailAddressObject> { new RecvMailAddressObject { monitor_idx = 0, mail_address = "recv@example.jp", edit_datetime = At }, new RecvMailAddressObject { monitor_idx = 1, mail_address = "recv2@example.jp", edit_datetime = At } };
            // The two events make the writes below run only while the other thread holds the
            // mutex, and let that thread release it afterwards.
            var locked = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            // Held on its own thread because a Mutex belongs to the thread that acquires it and
            // can be re-entered by that thread. If the test thread held it, the writes below would
            // not be blocked.
            var holder = new Thread(() => { var mx = new Mutex(false, "AlcRecMST2"); mx.WaitOne(); locked.Set(); release.WaitOne(); mx.ReleaseMutex(); });
            holder.Start();
            locked.WaitOne();
            // While the named mutex is held, both replacements give up and return false.
            Assert.False(mail.SendMailReplaceWrite(send2));
            Assert.False(mail.RecvMailReplaceWrite(recv2));
            release.Set();
            holder.Join();
            // After the release, the same lists are written successfully.
            Assert.True(mail.SendMailReplaceWrite(send2));
            Assert.True(mail.RecvMailReplaceWrite(recv2));
        }

        [Fact]
        public void B7_EffectiveConf_RegistAndRead()
        {
            string d = Data();
            var conf = new EffectiveConfObject { confKind = 1, confResult = 1, system_date = DateTime.Today, edit_datetime = At };
            // The record lands in the main data file's T_EffectiveConf.
            Assert.True(new EffectiveConfWriteManager { DBEngine = MDB }.EffectiveConfRegist(0, conf));
            Assert.Equal(1, Count(Db(d, "alctable_main.000"), "T_EffectiveConf"));

            var list = new List<EffectiveConfObject>();
            // Read back by working date.
            Assert.True(new EffectiveConfReadManager { DBEngine = MDB }.EffectiveConfRead(0, DateTime.Today, ref list));
            Assert.Contains(list, e => e.confKind == 1 && e.confResult == 1);
        }

        [Fact]
        public void B8_TcpSync_RegistAndDelete()
        {
            string d = Data();
            // The master engine is set explicitly, so the row is written to the main .tdb file.
            var w = new TcpSyncWriteManager { DBEngineMaster1 = ACC };
            var t = new TcpSyncObject { guid = "G1", member_lastEditDateTime = At, license_lastEditDateTime = At };
            Assert.True(w.TcpSyncRegist(0, t));
            Assert.Equal("G1", Sql(Db(d, "membermaster_main.tdb"), "SELECT guid FROM T_TcpSync"));
            // Deleting by guid leaves the table empty.
            Assert.True(w.TcpSyncDelete(0, "G1"));
            Assert.Equal(0, Count(Db(d, "membermaster_main.tdb"), "T_TcpSync"));

            // 既定エンジンで書いたものを、そのままのTcpSyncReadManagerで読む
            Assert.True(new TcpSyncWriteManager().TcpSyncRegist(0, t));
            var read = new List<TcpSyncObject>();
            Assert.True(new TcpSyncReadManager().TcpSyncRead(0, ref read, "G1"));
            Assert.Equal(At, Assert.Single(read).member_lastEditDateTime);
            // 新規の書込みが失敗すれば、既存の更新があっても失敗を返す
            var g2 = new TcpSyncObject { guid = "G2", member_lastEditDateTime = At, license_lastEditDateTime = At };
            // Repeating G2 is how the test produces a failing new insert. The call must report
            // failure even though t updates an existing row.
            Assert.False(new TcpSyncWriteManager().TcpSyncRegist(0, new List<TcpSyncObject> { g2, g2, t }));
        }

        [Fact]
        public void B9_SyncMasterRead_MembersOfSyncDB()
        {
            string d = Data();
            // The sync database sits in the data folder itself, not in the database subfolder, and
            // is built from the .tdb template under an .accdb name.
            File.Copy(TestData.Template("membermaster.tdb"), Path.Combine(d, "membermaster_main.accdb"));
            Sql(Path.Combine(d, "membermaster_main.accdb"), "INSERT INTO M_Member (member_id, member_name, user_editDateTime) VALUES ('00000091', '鈴木', '2020/01/02 00:00:00')");
            var alc = new SyncAlcMasterReadManager { dataBaseFolder = d };
            int ver = 0;
            // The version check of the sync database has to succeed before members are read.
            Assert.True(alc.Version_Sync(0, 1, ref ver));
            var list = new List<MemberObject>();
            // Returns only members edited after 1 January 2020, which includes the row edited on 2
            // January.
            Assert.Equal(SyncAlcMasterReadManager_Base.SUCCESS, alc.SyncMemberReadNew(0, ref list, new DateTime(2020, 1, 1)));
            Assert.Equal("鈴木", Assert.Single(list).member_name);
            // The other sync reader, pointed at the same folder, returns FILE_ERROR.
            Assert.Equal(SyncMasterReadManager_Base.FILE_ERROR, new SyncMasterReadManager { dataBaseFolder = d }.SyncMemberReadNew(0, ref list, DateTime.MinValue));
        }

        [Fact]
        public void B10_AlcConvertDBVersion_Data1From4To5_MastersFrom3To4()
        {
            string d = Data();
            foreach (string s in new[] { "_main", "_sub" })
            {
                // Each Data1 copy is set back to version 4 by removing the temperature table that
                // version 5 adds.
                Sql(Db(d, "alctable" + s + ".000"), "DROP TABLE T_Temperature; UPDATE T_Version SET db_version = 4");
                // 既定エンジンのマスタをバージョン4の手順の前（バージョン3）に戻す
                string m1 = Db(d, "membermaster" + s + ".accdb"), m2 = Db(d, "emailmaster" + s + ".accdb");
                // The work tables, the sync table and the guid and IC-card columns are removed so
                // that the version-4 step has to recreate them.
                Sql(m1, "DROP TABLE M_MemberWork; DROP TABLE M_LicenceWork; DROP TABLE T_TcpSync", PW);
                Without(m1, "M_Member", "guid", "icCardNumber");
                Without(m1, "M_Licence", "guid");
                foreach (string m in new[] { m1, m2 })
                {
                    Without(m, "M_SendMailAddress", "isSendMail_blood", "sendMail_bloodLv", "isTensoMail_blood");
                    // Both master files of each pair are marked as version 3.
                    Sql(m, "UPDATE T_Version SET db_version = 3", PW);
                }
            }
            var conv = new AlcConvertDBVersion { DBEngineData1 = MDB };
            // One call upgrades Data1 to version 5 and the masters to version 4.
            Assert.True(conv.ConvertVersion(5));
            // The temperature table exists again and is empty.
            Assert.Equal(0, Count(Db(d, "alctable_main.000"), "T_Temperature"));
            Assert.Equal(5L, Convert.ToInt64(Sql(Db(d, "alctable_main.000"), "SELECT MAX(db_version) FROM T_Version")));
            foreach (string m in new[] { "membermaster_main.accdb", "emailmaster_main.accdb" })
                Assert.Equal(4L, Convert.ToInt64(Sql(Db(d, m), "SELECT MAX(db_version) FROM T_Version", PW)));
            // The cross-join count only succeeds if both recreated tables exist. Both are empty.
            Assert.Equal(0L, Convert.ToInt64(Sql(Db(d, "membermaster_main.accdb"), "SELECT COUNT(*) FROM M_MemberWork, T_TcpSync", PW)));
            // The query fails unless the new blood column was added back.
            Assert.Equal(0L, Convert.ToInt64(Sql(Db(d, "emailmaster_main.accdb"), "SELECT COUNT(isTensoMail_blood) FROM M_SendMailAddress", PW)));
        }

        [Fact]
        public void B10_AlcConvertDBVersion_RdbToMdbCopiesLargeTablesInBatches()
        {
            string d = Data();
            // 旧形式（.rdb）の測定DB：呼気・血圧・有効性確認がそれぞれ読込上限の1000件を超える
            foreach (string s in new[] { "_main", "_sub" })
                File.Move(Db(d, "alctable" + s + ".000"), Db(d, "alctable" + s + ".rdb"));
            // A recursive CTE yields i from 1 to 1500. The time value is 1 January 2024 plus i
            // minutes, in the slash format the tables use.
            string n = "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1500) ", at = "strftime('%Y/%m/%d %H:%M:%S', '2024-01-01', '+' || i || ' minutes')";
            // Each of the three tables gets 1500 rows, more than the 1000-row read limit. The
            // confirmation rows get one day each from 2020.
            Sql(Db(d, "alctable_main.rdb"), n + "INSERT INTO T_AlcMeasure (member_id, company_cd, sokutei_dateTime, sokutei_startDateTime, receive_date, system_date, sokutei_system_date, sokutei_way) " +
                "SELECT '00000001', '       1', " + at + ", " + at + ", " + at + ", '2024/01/01 00:00:00', " + at + ", 1 FROM n; " +
                n + "INSERT INTO T_BloodMeasure (member_id, company_cd, sokutei_dateTime, receive_date, system_date, sokutei_system_date) " +
                "SELECT '00000001', '       1', " + at + ", " + at + ", '2024/01/01 00:00:00', " + at + " FROM n; " +
                n + "INSERT INTO T_EffectiveConf (system_date) SELECT strftime('%Y/%m/%d 00:00:00', '2020-01-01', '+' || i || ' days') FROM n");
            // Conv supplies a template path the test run can reach.
            Assert.True(new Conv { DBEngineData1 = MDB }.ConvertVersion(5));
            foreach (string t in new[] { "T_AlcMeasure", "T_BloodMeasure", "T_EffectiveConf" })
                Assert.Equal(1500, Count(Db(d, "alctable_main.000"), t));

            // 元の表の件数が読めなければ（血圧の表のページが壊れている）変換は失敗し、その表の無い測定DBを作らない
            d = Data();
            foreach (string s in new[] { "_main", "_sub" })
            {
                string rdb = Db(d, "alctable" + s + ".rdb");
                File.Move(Db(d, "alctable" + s + ".000"), rdb);
                // Finds the first page of the blood table and the page size. SQLite pages are
                // numbered from 1, so the page starts at (page − 1) × size.
                long page = Convert.ToInt64(Sql(rdb, "SELECT rootpage FROM sqlite_master WHERE name = 'T_BloodMeasure'")), size = Convert.ToInt64(Sql(rdb, "PRAGMA page_size"));
                // Overwrites that whole page with zeros, so the table can no longer be read.
                using (var f = File.OpenWrite(rdb)) { f.Position = (page - 1) * size; f.Write(new byte[size], 0, (int)size); }
            }
            // The conversion reports failure and leaves no Data1 file behind.
            Assert.False(new Conv { DBEngineData1 = MDB }.ConvertVersion(5));
            Assert.False(File.Exists(Db(d, "alctable_main.000")));
        }

        // 基盤DBはプログラムの横のtemplate：テストの実行ファイルの横には無いので、テストの横のものを使う
        class Conv : AlcConvertDBVersion
        {
            /// <summary>
            /// Calls the base initialiser first so that only the template path differs.
            /// </summary>
            public override void init_Data1() { base.init_Data1(); _dataSource_Base = TestData.Template("alctable.000"); }
        }

        // 列を除いた形で表を作り直す（主キーの列は ALTER TABLE で落とせない）
        static void Without(string file, string table, params string[] columns)
        {
            // Lists the table's columns, minus the named ones, as a comma-separated string.
            string cols = (string)Sql(file, "SELECT group_concat(name) FROM pragma_table_info('" + table + "') WHERE name NOT IN ('" + string.Join("','", columns) + "')", PW);
            // Copies the remaining columns into a new table and swaps it in under the old name.
            Sql(file, "CREATE TABLE old AS SELECT " + cols + " FROM " + table + "; DROP TABLE " + table + "; ALTER TABLE old RENAME TO " + table, PW);
        }

        [Fact]
        public void B11_BrokenMainIsRecoveredFromSub()
        {
            string d = Data();
            // The log is set up before the recovery path runs in this test.
            TestData.ConfigureLog();
            var err = new DBErrorObject();
            Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { Alc("00000111", At) }, ref err));
            // The backup with argument 3 writes alctable_back.000 into the backup folder set up by
            // Data().
            Assert.True(new AlcMeasureDBBackUp { DBEngine = MDB }.DBBackUp_Data1(3, ref err));
            Assert.True(File.Exists(Path.Combine(d, "backup", "alctable_back.000")));

            // Plain text makes the main file unreadable as a database.
            File.WriteAllText(Db(d, "alctable_main.000"), "broken");
            var list = new List<AlcMeasureObject>();
            // The read still succeeds and returns the row, because the main copy is rebuilt from
            // the sub, as the next count shows.
            Assert.True(new AlcMeasureReadManager { DBEngine = MDB }.AlcMeasureReadPast(0, Today(), ref list));
            Assert.Equal("00000111", Assert.Single(list).member_id);
            Assert.Equal(1, Count(Db(d, "alctable_main.000"), "T_AlcMeasure"));

            // 回復処理の読込は体温の小数を保つ
            var warm = Alc("00000112", At.AddMinutes(1));
            warm.bld_taion = 36.6f;
            Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, new List<AlcMeasureObject> { warm }, ref err));
            var all = new List<AlcMeasureObject>();
            // Reads all records without duplicates. The temperature must keep its decimals,
            // compared to three places.
            Assert.True(new AlcMeasureDBRead { DBEngine = MDB }.AlcMeasureExcDuplicationAllRead(ref all, ref err));
            Assert.Equal(36.6f, all.Single(x => x.member_id == "00000112").bld_taion, 3);
        }

        [Fact]
        public void B12_Maintenance_HistoryAndCompaction()
        {
            string d = Data();
            var err = new DBErrorObject();
            // The test requires the data folder path to contain a dot. The checks for *_tmp* files
            // below run in such a folder.
            Assert.Contains(".", d);
            // 60 records two years old, with IDs 00000200 to 00000259, plus one current record.
            var recs = Enumerable.Range(0, 60).Select(i => Alc("00000" + (200 + i), At.AddYears(-2).AddMinutes(i))).ToList();
            recs.Add(Alc("00000121", At));
            Assert.True(new AlcMeasureDBWrite { DBEngine = MDB }.AlcMeasureWrite(2, recs, ref err));
            // Keep 12 months counted back from today, so the two-year-old rows fall outside the
            // range.
            GlobalData.Setting.ManagerSection.maintenaceBaseLineDate = DateTime.Today;
            GlobalData.Setting.ManagerSection.measureDataSaveRangeMonth = 12;
            var mm = new AlcMeasureMaintenanceManager { DBEngine = MDB };
            Assert.True(mm.MaintenanceHistoric(0));
            long size = new FileInfo(Db(d, "alctable_main.000")).Length;
            // Compacting after the purge must shrink the main file.
            Assert.True(mm.MaintenanceCompact(0));
            Assert.True(new FileInfo(Db(d, "alctable_main.000")).Length < size);
            foreach (string s in new[] { "_main", "_sub" })
                Assert.Equal("00000121", Sql(Db(d, "alctable" + s + ".000"), "SELECT group_concat(member_id) FROM T_AlcMeasure"));
            // No temporary files may remain in the database folder after maintenance.
            Assert.Empty(Directory.GetFiles(Path.Combine(d, "database"), "*_tmp*"));

            // 一括メンテナンスとマスタ（既定エンジン）のメンテナンスは成功を返す
            Assert.True(mm.MaintenanceALL(0));
            new RecFileIO.FileIO.AlcMaintenanceClass().MakeWantingFile();   // ジャーナル（Master.jnl、Mail.jnl）
            var master = new RecDB.MasterMaintenanceManager();
            Assert.True(master.MaintenanceALL(0));
            Assert.True(master.MaintenanceBackUp(0));
            Assert.True(master.MaintenanceHistoric(0));
            Assert.True(master.MaintenanceCompact(0));
            // Restores the base line date so later tests start from the minimum date.
            GlobalData.Setting.ManagerSection.maintenaceBaseLineDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        }

        [Fact]
        public void B13_Journal_WriteAndRead()
        {
            string p = Path.Combine(TestData.NewFolder(), "t.jnl");
            var err = new DBErrorObject();
            var sql = new List<string> { "INSERT INTO T_Version (db_version) VALUES (9);", "DELETE FROM T_Version;" };
            // Writes two statements for application "AlcRec".
            Assert.True(new Journal_Base().JournalWrite(p, "AlcRec", sql, ref err));
            // The statements are not stored as plain text, since the word DELETE does not appear
            // in the file.
            Assert.DoesNotContain("DELETE", File.ReadAllText(p));
            var read = new List<string>();
            Assert.True(new Journal_Base().JournalRead(p, "AlcRec", ref read, ref err));
            // Reading back gives the same statements in the same order.
            Assert.Equal(sql, read);
        }
    }
}
