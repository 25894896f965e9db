/*
 * Runs xUnit facts against AlcUtil: password checks, the three login screens, the photo tamper
 * check, the zooming picture box, and the alcohol-unit and time-offset conversions. Each form test
 * works from the form's Shown handler. It types into controls looked up by name, clicks with
 * PerformClick and reads labels, while ShowDialog blocks until the form closes. Assertions after
 * ShowDialog therefore see the final state. Valid passwords come from
 * GlobalData.Setting.LoginSection.ManagePass and from the one-day code for the current date, so
 * the tests depend on the static global settings being loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AlcUtil.Common;
using AlcUtil.FormControl;
using AlcUtil.PurposeLogic;
using AlcUtil.SubForm;
using RecCore.Global;
using RecCore.Object;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The RecCoreGlobal collection makes xUnit run these tests one at a time with every other
    /// class in that collection, because they read static settings and A2 replaces the global
    /// message data set.
    /// </summary>
    [Collection("RecCoreGlobal")]
    public class AlcUtilTests
    {
        // コードは'\'でパスをつなぐ: MONO_IOMAPでは入れ子のフォルダ、なければ'\'を含む1つの名前
        static bool Exists(string winPath)
        {
            return File.Exists(winPath) || File.Exists(winPath.Replace('\\', '/'));
        }

        /// <summary>
        /// Recomputed from DateTime.Now on every read; A1 shows the code depends only on the
        /// calendar date, not the time of day.
        /// </summary>
        static string Today { get { return CheckPasswordClass.GenerateOneDayPassword(DateTime.Now); } }

        /// <summary>
        /// Searches nested controls too and takes the first match; Controls.Find gives an empty
        /// array when nothing matches, so a renamed control fails the test with
        /// IndexOutOfRangeException rather than an assertion message.
        /// </summary>
        static Control Find(Control parent, string name) { return parent.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Message table holding only entry 75001014, the wrong-password text that A2 expects the
        /// login control to put into label_LoginError.
        /// </summary>
        class LoginMessages : VeltaRel.Global.MsgConstBasicClass
        {
            public LoginMessages() { _msgDic.Add(75001014, new VeltaRel.Global.MsgRecordObject { msg = "パスワードが違います。", lv = 4 }); }
        }

        [Fact]
        public void A1_CheckPassword_ManagedAndOneDayCode()
        {
            // A fixed date makes the code repeatable: four characters from 0-9 and a-y, the same
            // at 23:00 that day and different on the next day.
            string code = CheckPasswordClass.GenerateOneDayPassword(new DateTime(2025, 3, 10));
            Assert.Matches("^[0-9a-y]{4}$", code);
            Assert.Equal(code, CheckPasswordClass.GenerateOneDayPassword(new DateTime(2025, 3, 10, 23, 0, 0)));
            Assert.NotEqual(code, CheckPasswordClass.GenerateOneDayPassword(new DateTime(2025, 3, 11)));
            // CheckPassword must accept both the managed password and today's one-day code, and
            // reject a wrong code and the empty string.
            var check = new CheckPasswordClass();
            Assert.True(check.CheckPassword(GlobalData.Setting.LoginSection.ManagePass));
            Assert.True(check.CheckPassword(Today));
            Assert.False(check.CheckPassword("zzzz"));
            Assert.False(check.CheckPassword(""));
        }

        [Fact]
        public void A2_LoginControl_RaisesLoginSendOnRightPassword()
        {
            // Collects loginResult from each login_send event; the final check expects exactly one
            // true, so the wrong password must raise no event at all.
            var results = new List<bool>();
            string error = null;
            // The control looks up message 75001014 for its error label, so the table is loaded
            // into the global data set before the control is built.
            var cd = new MsgCDClass();
            cd.CollectMessage(new System.Collections.ArrayList { new LoginMessages() });
            MonitorMsgManageClass.InitializeDataSet(cd);
            using (var form = new Form())
            {
                var login = new Menu_LoginControl();
                form.Controls.Add(login);
                login.login_send += (s, e) => results.Add(e.loginResult);
                // All interaction happens in Shown, after the handles exist and while the modal
                // message loop is running; form.Close then ends ShowDialog.
                form.Shown += (s, e) =>
                {
                    Find(login, "textBox_InputPassword").Text = "9z9z";
                    ((Button)Find(login, "button_Login")).PerformClick();
                    // Read straight after the wrong password, before the correct login can change
                    // or remove the control.
                    error = Find(login, "label_LoginError").Text;
                    Find(login, "textBox_InputPassword").Text = GlobalData.Setting.LoginSection.ManagePass;
                    ((Button)Find(login, "button_Login")).PerformClick();
                    form.Close();
                };
                form.ShowDialog();
                // A form closed after ShowDialog is only hidden, not disposed, so this checks that
                // the login control disposed itself after the successful login.
                Assert.True(login.IsDisposed);
            }
            Assert.Equal("パスワードが違います。", error);
            Assert.Equal(new[] { true }, results);
        }

        [Fact]
        public void A3_EmergencyModeLogin_SetsIsResult()
        {
            // The handler never closes this form, so the accepted one-day code must close it
            // itself, or ShowDialog would never return.
            using (var f = new Form_EmergencyModeLogin())
            {
                f.Shown += (s, e) => { f.textBox_InputPassword.Text = Today; f.button_Login.PerformClick(); };
                f.ShowDialog();
                Assert.True(f.isResult);
            }
            using (var f = new Form_EmergencyModeLogin())
            {
                // A wrong code must clear the password box and show an error, and the close button
                // then ends the dialog with isResult left false.
                f.Shown += (s, e) =>
                {
                    f.textBox_InputPassword.Text = "9z9z";
                    f.button_Login.PerformClick();
                    Assert.Equal("", f.textBox_InputPassword.Text);
                    Assert.NotEmpty(f.label_LoginError.Text);
                    f.button_LoginClose.PerformClick();
                };
                f.ShowDialog();
                Assert.False(f.isResult);
            }
        }

        [Fact]
        public void A4_MeasureLimitLogin_SetsIsResult()
        {
            using (var f = new Form_MeasureLimitLogin())
            {
                // The form must stay open after the wrong password; the managed password then has
                // to close it so that ShowDialog returns with isResult true.
                f.Shown += (s, e) =>
                {
                    Find(f, "textBox_InputPassword").Text = "9z9z";
                    ((Button)Find(f, "button_Login")).PerformClick();
                    Assert.True(f.Visible);
                    Find(f, "textBox_InputPassword").Text = GlobalData.Setting.LoginSection.ManagePass;
                    ((Button)Find(f, "button_Login")).PerformClick();
                };
                f.ShowDialog();
                Assert.True(f.isResult);
            }
            using (var f = new Form_MeasureLimitLogin())
            {
                // Closing without a login leaves isResult false.
                f.Shown += (s, e) => ((Button)Find(f, "button_LoginClose")).PerformClick();
                f.ShowDialog();
                Assert.False(f.isResult);
            }
        }

        [Fact]
        public void A5_CheckFalsification_FlagsChangedPhoto()
        {
            string data = TestData.DataFolder("jpg2503");
            var recs = new List<AlcMeasureObject>();
            // Writes two 2000-byte files of pseudo-random bytes, each seeded from its own name's
            // hash so that the two contents differ.
            foreach (string name in new[] { "25030001.jpg", "25030002.jpg" })
            {
                var bytes = new byte[2000];
                new Random(name.GetHashCode()).NextBytes(bytes);
                File.WriteAllBytes(data + "\\jpg2503\\" + name, bytes);
                recs.Add(new AlcMeasureObject { member_id = name, sokutei_picFileName = name });
            }
            var check = new CheckFalsification();
            // Codes are recorded before the change, so that the later check can detect the altered
            // file.
            Assert.True(check.SetPictureCode(recs));
            string changed = data + "\\jpg2503\\25030002.jpg";
            // The file may exist under either form of the path, depending on whether backslashes
            // were mapped to folders.
            string path = File.Exists(changed) ? changed : changed.Replace('\\', '/');
            byte[] img = File.ReadAllBytes(path);
            // XOR with 0xFF flips every bit of the byte at offset 1281, so the photo's content no
            // longer matches its recorded code.
            img[1281] ^= 0xFF;
            File.WriteAllBytes(path, img);

            // The check reports through CheckCompleted, possibly on another thread; the test waits
            // up to 10 seconds for it.
            var done = new ManualResetEvent(false);
            check.CheckCompleted += (s, e) => done.Set();
            // CheckStart must refuse 61 and accept 0 for the same records.
            Assert.False(check.CheckStart(recs, 61));
            Assert.True(check.CheckStart(recs, 0));
            Assert.True(done.WaitOne(10000));
            // Only the changed photo's record is flagged; a second read of alcMeasObj gives null,
            // so the flagged record can be taken only once.
            AlcMeasureObject flagged = check.alcMeasObj;
            Assert.Equal("25030002.jpg", flagged.member_id);
            Assert.True(flagged.isSokutei_picCheckResult);
            Assert.False(recs[0].isSokutei_picCheckResult);
            Assert.Null(check.alcMeasObj);

            // 検査位置に届かない写真はコードを取れない
            File.WriteAllBytes(path, new byte[1000]);
            Assert.False(check.SetPictureCode(recs[1]));
            // An empty list is refused as well.
            Assert.False(check.CheckStart(new List<AlcMeasureObject>(), 0));
        }

        [Fact]
        public void A6_ZoomPictureBox_ShowsReadableMovesUnreadable()
        {
            // A readable 40x30 JPEG and an 8-byte file that is not an image are written into the
            // same folder.
            string data = TestData.DataFolder(Path.Combine("warningData", "jpg"));
            string good = Path.Combine(data, "good.jpg");
            using (var bmp = new Bitmap(40, 30)) bmp.Save(good, ImageFormat.Jpeg);
            string bad = Path.Combine(data, "bad.jpg");
            File.WriteAllBytes(bad, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            using (var box = new ZoomPictureBox())
            {
                box.ImageLocation = good;
                Assert.Equal(good, box.ImageLocation);
                Assert.Equal(PictureBoxSizeMode.Zoom, box.SizeMode);
                // An unreadable file must leave the previous location in place and be moved out
                // into warningData\jpg under the application data folder.
                box.ImageLocation = bad;
                Assert.Equal(good, box.ImageLocation);
                Assert.False(File.Exists(bad));
                Assert.True(Exists(VeltaRel.Global.TDUtilGlobalData.Setting.applicationDataFolder + "\\warningData\\jpg\\bad.jpg"));
                // A file that does not exist clears the location to the empty string.
                box.ImageLocation = Path.Combine(data, "none.jpg");
                Assert.Equal(string.Empty, box.ImageLocation);
            }
        }

        [Fact]
        public void A7_Conversions()
        {
            // Results are compared exactly as floats, so the conversions must round to these
            // values: 0.15 gives 0.031, 0.031 gives 0.148 rather than 0.15, and -1 is returned
            // unchanged.
            Assert.Equal(0.031f, ConvertAlcoholUnits.ConvertToBAC(0.15f));
            Assert.Equal(0.148f, ConvertAlcoholUnits.ConvertToMgL(0.031f));
            Assert.Equal(0.05f, ConvertAlcoholUnits.ConvertToMgL(0.005f));
            Assert.Equal(2f, ConvertAlcoholUnits.ConvertToMgL(0.5f));
            Assert.Equal(-1f, ConvertAlcoholUnits.ConvertToBAC(-1f));

            var at = new DateTime(2025, 3, 10, 18, 0, 0);
            // With the same local time of 18:00, an hour argument of 15 must give an offset of -9
            // h, 9 must give +9 h, and 30 must give a zero offset.
            Assert.Equal(TimeSpan.FromHours(-9), ConverDateTimeOffsetUtil.ConvertDateTimeOffset(at, 15).Offset);
            Assert.Equal(TimeSpan.FromHours(9), ConverDateTimeOffsetUtil.ConvertDateTimeOffset(at, 9).Offset);
            Assert.Equal(TimeSpan.Zero, ConverDateTimeOffsetUtil.ConvertDateTimeOffset(at, 30).Offset);
            // Local 18:00 with a UTC time of 09:00 on the same day gives the 9-hour difference as
            // the offset, and UtcDateTime returns the given UTC time.
            DateTimeOffset jst = ConverDateTimeOffsetUtil.ConvertDateTimeOffset(at, new DateTime(2025, 3, 10, 9, 0, 0));
            Assert.Equal(TimeSpan.FromHours(9), jst.Offset);
            Assert.Equal(new DateTime(2025, 3, 10, 9, 0, 0), jst.UtcDateTime);
            // GetOffsetTimespan reports whole hours in the range 0 to 23: an offset of -5 h gives
            // 24 - 5 = 19, and +9 h stays 9.
            Assert.Equal(19, ConverDateTimeOffsetUtil.GetOffsetTimespan(new DateTimeOffset(at, TimeSpan.FromHours(-5))));
            Assert.Equal(9, ConverDateTimeOffsetUtil.GetOffsetTimespan(jst));
        }
    }
}
