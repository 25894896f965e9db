/*
 * Exercises the RecCore library through xUnit: global settings, the monitor message queue, XML
 * round trips, case logging, date/ID/level conversions, popup forms, measurement record display
 * rules and dummy records. Most tests read or change the static GlobalData, so any setting a test
 * changes is put back in a finally block. Later tests assume those defaults, for example C1
 * expecting dailyLimitOclock to be 0. Two nested helper subclasses feed the library a message
 * table and a log writer, and the Rec factory builds bare alcohol records for the display checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using RecCore.Common;
using RecCore.FileIO;
using RecCore.Global;
using RecCore.ManagementLogic;
using RecCore.Object;
using RecCore.SubForm;
using VeltaRel.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one named collection never run in parallel with each other, and RecDBTests joins
    /// the same collection, so no two tests that mutate GlobalData overlap.
    /// </summary>
    [Collection("RecCoreGlobal")]
    public class RecCoreTests
    {
        /// <summary>
        /// Message table fed to MsgCDClass.CollectMessage in C2. Code 70000011 carries a {0}
        /// placeholder, so the parameter "3" becomes "件数3" at level 2. Code 70000021 has no
        /// placeholder.
        /// </summary>
        class Table : MsgConstBasicClass
        {
            public Table()
            {
                // Entries go into the inherited _msgDic, which the collector reads once the table
                // is passed in.
                _msgDic.Add(70000011, new MsgRecordObject { msg = "件数{0}", lv = 2 });
                _msgDic.Add(70000021, new MsgRecordObject { msg = "保存しました。", lv = 1 });
            }
        }

        /// <summary>
        /// Log writer whose files land under the data folder in the "\log\case" directory, named
        /// with the "case_" prefix. C5 expects the file name "case_" + yyMM of the working date +
        /// ".log".
        /// </summary>
        class CaseLog : Log_CommonLogicClass
        {
            public CaseLog() { _baseLogDirectory = @"\log\case"; _directoryHead = "case_"; }
            /// <summary>
            /// Writes one line built by MakeBody from the word "更新" and the record's text form. C5
            /// checks that this text starts "更新(ID：12, 測定時刻：".
            /// </summary>
            public void Write(AlcMeasureObject o) { WriteLogData(MakeBody(new List<string> { "更新", GetMeasObjStr(o) })); }
        }

        /// <summary>
        /// Only way, end way, result and time vary between the display-rule checks. The member id
        /// is fixed at "-1", which isCorrectID rejects in C6.
        /// </summary>
        static AlcMeasureObject Rec(short way, short endWay, float result, DateTime at)
        {
            return new AlcMeasureObject { member_id = "-1", sokutei_way = way, sokutei_endWay = endWay, sokutei_result = result, sokutei_dateTime = at };
        }

        [Fact]
        public void C1_GlobalData_DefaultsAndDataFolder()
        {
            // These defaults only hold if every other test has restored the values it changed.
            Assert.Equal(0, GlobalData.Setting.ManagerSection.dailyLimitOclock);
            Assert.Equal(1, GlobalData.Setting.MonitorSection.emphasisDecisionLv);
            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, GlobalData.SettingObj.MonitorSection.decisionLvList.Select(f => f.name));
            Assert.NotNull(GlobalData.Master.AllMemberMasterDataDictionary);
            Assert.NotNull(GlobalData.Status.SystemDateSection);
            string data = TestData.NewFolder();
            // After the assignment, TDUtilGlobalData reports the same folder, so both settings
            // objects see one value.
            GlobalData.Setting.CommonSection.applicationDataFolder = data;
            Assert.Equal(data, TDUtilGlobalData.Setting.applicationDataFolder);
            // An empty folder setting falls back to GlobalData.DefaultDataPath, as the next
            // assertion checks. This also leaves the shared setting on its default again.
            GlobalData.Setting.CommonSection.applicationDataFolder = "";
            Assert.Equal(GlobalData.DefaultDataPath, GlobalData.Setting.CommonSection.applicationDataFolder);
        }

        [Fact]
        public void C2_MonitorMessages_AddGetConvertClear()
        {
            var cd = new MsgCDClass();
            cd.CollectMessage(new ArrayList { new Table() });
            // The queue is static, so it is cleared before the counts are checked.
            MonitorMsgManageClass.InitializeDataSet(cd);
            MonitorMsgManageClass.ClearMonitorMsg();
            // A registered code is queued on the "etc" area and the call returns true.
            Assert.True(MonitorMsgManageClass.AddMonitorMsg(new MsgObject(70000011, new[] { "3" }), MonitorMsgManageClass.MONI_CD_ETC_ARIA));
            // An unregistered code returns false, but the next assertions show it still queues a
            // "登録されていない…" message on monitor 0.
            Assert.False(MonitorMsgManageClass.AddMonitorMsg(new MsgObject(70000099)));
            // Nothing was added to the settings area, yet the test expects true, because the
            // pending monitor-0 message counts for that area too.
            Assert.True(MonitorMsgManageClass.CheckMonitorMsg(MonitorMsgManageClass.MONI_CD_SETTING_ARIA));
            // モニター0（全体）が先に取り出される
            Assert.StartsWith("登録されていない", MonitorMsgManageClass.GetMonitorMsg(MonitorMsgManageClass.MONI_CD_ETC_ARIA).msg);
            // The second read returns the queued code 70000011 with "3" put into {0}, at the level
            // the Table class gave it.
            MsgMonitorObject m = MonitorMsgManageClass.GetMonitorMsg(MonitorMsgManageClass.MONI_CD_ETC_ARIA);
            Assert.Equal("件数3", m.msg);
            Assert.Equal(2, m.lv);
            // With the queue drained, GetMonitorMsg still returns an object, marked by lv -1.
            Assert.Equal(-1, MonitorMsgManageClass.GetMonitorMsg(MonitorMsgManageClass.MONI_CD_ETC_ARIA).lv);
            // 埋込み文字列なしで作ったメッセージ
            Assert.Equal("保存しました。", MonitorMsgManageClass.ConvertMonitorMsg(new MsgObject(70000021)).msg);
            // A message on monitor 5 is removed by ClearMonitorMsg too, so the parameterless check
            // then finds nothing pending.
            MonitorMsgManageClass.AddMonitorMsg(new MsgObject(70000011, new[] { "1" }), 5);
            MonitorMsgManageClass.ClearMonitorMsg();
            Assert.False(MonitorMsgManageClass.CheckMonitorMsg());
        }

        [Fact]
        public void C3_Xml_ObjectRoundTrip()
        {
            var icr = new ICRSectionObjObject();
            icr.registerNewNengoList.Add(new RegisterNewNengoObject { newNengoCd = 6, newNengoName = "新元", newNengoStartDate = new DateTime(2030, 5, 1) });
            var xa = new XmlAccessClass();
            var doc = new XmlDocument();
            // Serialises the section into doc under a "SettingFile" root, using GlobalData's
            // namespace to resolve the object types.
            xa.ConvertXMLDocumentFromObject(doc, icr, new List<XmlNode>(), "1.0", "UTF-8", "SettingFile", typeof(GlobalData).Namespace);
            // An element with no matching member is added, to show reading tolerates it and
            // CheckItemExist reports it.
            doc.DocumentElement.AppendChild(doc.CreateElement("Unknown"));
            var back = new ICRSectionObjObject();
            // Read into a fresh object, so the asserted values can only come from the XML.
            Assert.True(xa.ReadXMLFromXMLDocument(doc, back, typeof(GlobalData).Namespace));
            RegisterNewNengoObject n = Assert.Single(back.registerNewNengoList);
            Assert.Equal("新元", n.newNengoName);
            Assert.Equal(6, n.newNengoCd);
            Assert.Equal(new DateTime(2030, 5, 1), n.newNengoStartDate);
            // CheckItemExist returns just the one node that has no counterpart in the object.
            Assert.Equal("Unknown", Assert.Single(xa.CheckItemExist(doc, back)).Name);
        }

        [Fact]
        public void C5_CaseLog_WritesLineUnderDataFolder()
        {
            string data = TestData.NewFolder();
            // The log writer does not create this directory itself in this test, so it is made
            // first.
            Directory.CreateDirectory(Path.Combine(data, "log", "case"));
            GlobalData.Setting.CommonSection.applicationDataFolder = data;
            var at = DateTime.Now;
            var rec = Rec(1, 1, 0f, at);
            rec.member_id = "12";
            new CaseLog().Write(rec);
            // The month comes from the working date, which with dailyLimitOclock 0 equals the
            // calendar date.
            string name = "case_" + AlcRecUtilityClass.GetSystemDate(DateTime.Now).ToString("yyMM") + ".log";
            // The base directory starts with a backslash, so both Path.Combine and plain
            // concatenation of it are tried.
            string[] paths = { Path.Combine(data, "log", "case", name), data + @"\log\case\" + name };
            string text = "";
            // Polls every 100 ms, up to 50 times (about 5 seconds), until one candidate file
            // exists and has text.
            for (int i = 0; i < 50 && text == ""; i++)
            {
                Thread.Sleep(100);
                string p = paths.FirstOrDefault(File.Exists);
                // The log file is read as Shift_JIS.
                if (p != null) text = File.ReadAllText(p, System.Text.Encoding.GetEncoding("Shift_JIS"));
            }
            Assert.Contains("更新(ID：12, 測定時刻：", text);
        }

        [Fact]
        public void C6_Utilities_WorkingDateIdLevelsEra()
        {
            var mgr = GlobalData.Setting.ManagerSection;
            var other = GlobalData.Setting.OtherSystemSection;
            try
            {
                // With a 4 o'clock day boundary, 03:30 on 10 March still belongs to 9 March, while
                // exactly 04:00 starts 10 March.
                mgr.dailyLimitOclock = 4;
                Assert.Equal(new DateTime(2025, 3, 9), AlcRecUtilityClass.GetSystemDate(new DateTime(2025, 3, 10, 3, 30, 0)));
                Assert.Equal(new DateTime(2025, 3, 10), AlcRecUtilityClass.GetSystemDate(new DateTime(2025, 3, 10, 4, 0, 0)));
                // Both flags are needed for the letter-style IDs checked below.
                other.isUseIncludingEnglishID = true;
                other.isUseOtherSystemDataLink = true;
                // 1211 maps to "12A": the last two digits 11 become "A". The next line shows that
                // 01 becomes "*".
                Assert.Equal("12A", AlcRecUtilityClass.SetNumberToID(1211));
                Assert.Equal("12*", AlcRecUtilityClass.SetNumberToID(1201));
                // The reverse mapping turns "12A" back into 1211.
                Assert.Equal(1211, AlcRecUtilityClass.SetIDToNumber("12A"));
                Assert.True(AlcRecUtilityClass.isCorrectID("12A"));
                Assert.False(AlcRecUtilityClass.isCorrectID("-1"));
            }
            finally
            {
                // Restored even if an assertion fails, because C1 and the week display in C8 rely
                // on the defaults.
                mgr.dailyLimitOclock = 0;
                other.isUseIncludingEnglishID = false;
                other.isUseOtherSystemDataLink = false;
            }
            // 0.10 maps to level 2, while 11 is outside the accepted range and gives -1. C8 shows
            // that 11 is displayed as "エラー".
            Assert.Equal(2, ConvertUtil.ConvertSokutei_resultToHanteiLv(0.10f));
            Assert.Equal(-1, ConvertUtil.ConvertSokutei_resultToHanteiLv(11f));
            // Pads the ID on the left with zeros to eight characters.
            Assert.Equal("00000012", ConvertUtil.IDHeadZeroAdd("12"));
            var list = GlobalData.SettingObj.ICRSection.registerNewNengoList;
            // Registers era code 9, named XX, starting 1 May 2019, in the shared ICR list that the
            // converters consult.
            list.Add(new RegisterNewNengoObject { newNengoCd = 9, newNengoName = "XX", newNengoStartDate = new DateTime(2019, 5, 1) });
            try
            {
                // XX05 is the fifth year of an era starting in 2019, so 2019 + 5 − 1 = 2023. The
                // result is the compact yyyyMMdd form.
                Assert.Equal("20230403", "XX05年04月03日".ToChristianCalendar());
                // Plain Gregorian text with slashes converts to the same compact form.
                Assert.Equal("20230403", "2023/04/03".ToChristianCalendar());
                var ja = new CultureInfo("ja-JP");
                ja.DateTimeFormat.Calendar = new JapaneseCalendar();
                // With the Japanese calendar, 2023 is year 05, written with the registered era
                // name XX in front of the given suffix format.
                Assert.Equal("XX05年04月03日", ConvertUtil.CreateWareki("yyyy/MM/dd", "年MM月dd日", new DateTime(2023, 4, 3), ja));
            }
            finally { list.Clear(); }
        }

        [Fact]
        public void C7_Popups_OpenedAndAnswered()
        {
            using (var yn = new Form_PopUp_YesNo_S())
            {
                yn.txtDetail = "終了しますか";
                // Presses Yes as soon as the dialog is shown, so ShowDialog returns without user
                // input.
                yn.Shown += (s, e) => yn.button_Yes.PerformClick();
                yn.ShowDialog();
                Assert.Equal(PopupBase.BTNCD_YES, yn.BtnValue);
            }
            // The first argument 0 means no auto-close, so the OK click below is what closes it.
            using (var ok = new Form_MsgPopup_S(0, "Databaseフォルダを指定してください。", "確認"))
            {
                ok.Shown += (s, e) => ok.button_OK.PerformClick();
                ok.ShowDialog();
                Assert.Equal("Databaseフォルダを指定してください。", ok.MessageLabel.Text);
                Assert.Equal("確認", ok.WindowTitle.Text);
                // After ShowDialog returns, the form is no longer visible even though it has not
                // been disposed yet.
                Assert.False(ok.Visible);
            }
            // 秒数指定ありは自動で閉じる
            var t = DateTime.Now;
            // A value of 1 makes the popup close itself after its delay.
            using (var auto = new Form_MsgPopup_S(1, "自動", string.Empty))
            {
                auto.ShowDialog();
                // No button was pressed, which the popup reports as -1.
                Assert.Equal(-1, auto.BtnValue);
            }
            // The wide 0.5–10 second window allows for timer and machine slack around the
            // one-second close.
            Assert.InRange((DateTime.Now - t).TotalSeconds, 0.5, 10);
        }

        [Fact]
        public void C8_Records_DisplayRules()
        {
            var at = new DateTime(2025, 3, 10, 8, 0, 0);
            // Way 26 shows two decimals, while way 22 shows three.
            Assert.Equal("0.15", Rec(26, 1, 0.15f, at).sokutei_result_str);
            Assert.Equal("0.150", Rec(22, 1, 0.15f, at).sokutei_result_str);
            // End way 2 with result -1 shows "----" instead of a number.
            Assert.Equal("----", Rec(1, 2, -1f, at).sokutei_result_str);
            // Way 51 with end way 0 is an unregistered entry. Way 43 shows "なし".
            Assert.Equal("未登録", Rec(51, 0, -1f, at).sokutei_result_str);
            Assert.Equal("なし", Rec(43, 1, -1f, at).sokutei_result_str);
            // A result of 11 is out of range and shows "エラー".
            Assert.Equal("エラー", Rec(21, 1, 11f, at).sokutei_result_str);
            Assert.True(Rec(24, 1, 0f, at).isMobile);
            Assert.True(Rec(41, 1, 0f, at).isTest);
            var detail = Rec(3, 5, 0f, at);
            // Way 3 with end way 5 gives a two-line detail, joined with CRLF.
            Assert.Equal("テスト測定\r\nセンサーエラー", detail.biko_str_detail);

            // Week starting Monday 10 March. Column indexes count days from this date.
            var week = new AlcMeasureWeeklyObject(new DateTime(2025, 3, 10));
            // Column 0 accepts a reading at 01:30 on the 11th.
            Assert.True(week.SetAlcMeasureColumn(Rec(1, 1, 0.05f, new DateTime(2025, 3, 11, 1, 30, 0)), 0));
            // Index 7 lies past the seven days and is refused.
            Assert.False(week.SetAlcMeasureColumn(Rec(1, 1, 0f, at), 7));
            GlobalData.Setting.ManagerSection.dailyLimitOclock = 4;
            // With the 4 o'clock boundary, 01:30 on the next calendar day belongs to day 0 and is
            // shown as 24 + 1:30 = "25:30", with the result to three decimals.
            try { Assert.Equal("25:30 (0.050)", week.alcMeasure_result(0)); }
            finally { GlobalData.Setting.ManagerSection.dailyLimitOclock = 0; }
            // A column with no reading returns an empty string.
            Assert.Equal(string.Empty, week.alcMeasure_result(1));
            week.SetAlcMeasureColumn(Rec(51, 0, -1f, at), 2);
            // An unregistered entry has no time part, only the leading space and the label in
            // brackets.
            Assert.Equal(" (未登録)", week.alcMeasure_result(2));

            // 最新の所属は「現在まで」、表示順の変更は読み返せ、血圧の複製は自由項目も写す
            Assert.Equal("現在まで", new GroupObject { group_cd = "5" }.end_dateTime_str);
            var part = new MeasurePartObject();
            part.SetAlcMeasureObject(Rec(1, 1, 0f, at));
            part.monitor_order = 5;
            // The order set on the part object is read back unchanged.
            Assert.Equal(5, part.monitor_order);
            Assert.Equal("自由", ((BldMeasureObject)new BldMeasureObject { txt_1 = "自由" }.Clone()).txt_1);

            // 血圧未測定の行は脈拍0でも基準内、体温の複製は測定日時点の名前を引く
            Assert.True(Rec(1, 1, 0f, at).isBldNormalRange);
            Assert.Equal(string.Empty, Rec(1, 1, 0f, at).bld_biko_str);
            // Member 7 has two history rows. The row starting 1 January is valid on 10 March, and
            // the June row is not yet.
            GlobalData.Master.AllMemberMasterDataDictionary["7"] = new List<MemberObject> {
                new MemberObject { member_name = "旧姓", start_date = new DateTime(2025, 1, 1), isMenber_life = true },
                new MemberObject { member_name = "新姓", start_date = new DateTime(2025, 6, 1), isMenber_life = true } };
            // The clone resolves the name as of the measuring date, so "旧姓" is expected. The entry
            // is removed afterwards because the dictionary is shared.
            try { Assert.Equal("旧姓", ((TemperatureMeasureObject)new TemperatureMeasureObject { sokutei_dateTime = at, member_id = "7" }.Clone()).member_name); }
            finally { GlobalData.Master.AllMemberMasterDataDictionary.Remove("7"); }
        }

        [Fact]
        public void C9_DummyRecord()
        {
            var dummy = new DummyDataClass();
            // Two calls are made to show that each one returns a new object.
            AlcMeasureObject a = dummy.GetAlcMeasureObject();
            AlcMeasureObject b = dummy.GetAlcMeasureObject();
            Assert.Equal("1", a.member_id);
            Assert.Equal(22, a.sokutei_way);
            Assert.Equal(1, a.sokutei_endWay);
            // Timestamps are ordered: measuring time, then POP receive time, then at most one
            // second later the receive date.
            Assert.True(a.sokutei_dateTime < a.recv_popRecvDatetime && a.recv_popRecvDatetime < a.receive_date.AddSeconds(1));
            // The working date is derived from the receive date using the current day boundary.
            Assert.Equal(AlcRecUtilityClass.GetSystemDate(a.receive_date), a.system_date);
            Assert.NotSame(a, b);
            Assert.Equal("東京都見本市中央町", b.sokutei_placeAddress);
        }
    }
}
