/*
 * Tests of the settings reader and writer against a fresh data folder. They check round trips
 * through the plain and encrypted settings files, recovery from a broken file, and the variable,
 * thermometer and mail-address lists. Every test works on the shared GlobalData.Setting, so
 * changed values are put back in finally blocks. The class also sits in a named xUnit collection,
 * which keeps it from running in parallel with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RecCore.Global;
using RecCore.Object;
using RecSetting.FileIO;
using RecSetting.Object;
using Xunit;

namespace Tests
{
    [Collection("RecCoreGlobal")]
    public class RecSettingTests
    {
        // 設定ファイルは<data>\setting\にある（MONO_IOMAPでは入れ子のフォルダ）
        static string Win(string p)
        {
            string u = p.Replace('\\', '/');
            return File.Exists(u) ? u : p;
        }

        [Fact]
        public void S1_WriteThenRead_RoundTripsPlainAndEncrypted()
        {
            string data = TestData.DataFolder("setting");
            // The original values are kept so the finally block can restore them for the other
            // tests sharing GlobalData.
            short port = GlobalData.Setting.ICRSection.icrCOMPort;
            string host = GlobalData.Setting.SMTPSection.smtpServerHostName;
            try
            {
                var sc = new SettingClass();
                // Reading is expected to fail on the new folder before any write.
                Assert.False(sc.ReadSetting());
                GlobalData.Setting.ICRSection.icrCOMPort = 7;
                GlobalData.Setting.SMTPSection.smtpServerHostName = "smtp.round-trip.test";
                Assert.True(sc.WriteSetting());
                // Overwritten after the write, so the read below has to bring back 7 and the host
                // name from the files.
                GlobalData.Setting.ICRSection.icrCOMPort = 1;
                GlobalData.Setting.SMTPSection.smtpServerHostName = "other";
                Assert.True(sc.ReadSetting());
                Assert.Equal(7, GlobalData.Setting.ICRSection.icrCOMPort);
                Assert.Equal("smtp.round-trip.test", GlobalData.Setting.SMTPSection.smtpServerHostName);
                string enc = File.ReadAllText(Win(Path.Combine(data, @"setting\SettingEnc.dat")));
                Assert.Contains("EncryptedData", enc);
                // The encrypted file carries EncryptedData and not the host name as plain text,
                // while the plain file keeps the port as a VALUE attribute.
                Assert.DoesNotContain("round-trip", enc);
                Assert.Contains("<ICR_COMPort VALUE=\"7\"", File.ReadAllText(Win(Path.Combine(data, @"setting\SettingNotEnc.dat"))));
            }
            finally
            {
                GlobalData.Setting.ICRSection.icrCOMPort = port;
                GlobalData.Setting.SMTPSection.smtpServerHostName = host;
            }
        }

        [Fact]
        public void S1_BrokenFile_MovedToWarningDataAndRewritten()
        {
            string data = TestData.DataFolder("setting");
            Directory.CreateDirectory(Path.Combine(data, "warningData", "setting"));
            var sc = new SettingClass();
            sc.ReadSetting();
            string notEnc = Win(Path.Combine(data, @"setting\SettingNotEnc.dat"));
            // Replaces the plain settings file with text that is not valid XML.
            File.WriteAllText(notEnc, "broken <");
            // The broken file is expected to fail the read with message code 64102012 and to be
            // copied under warningData with its contents unchanged.
            Assert.False(sc.ReadSetting());
            Assert.Equal(64102012, sc.MsgMoniObj.cd);
            Assert.Equal("broken <", File.ReadAllText(Win(Path.Combine(data, "warningData", @"setting\SettingNotEnc.dat"))));
            // Load throws on invalid XML, so this line passing shows the file was rewritten as
            // valid XML, which the next read accepts.
            new XmlDocument().Load(notEnc);
            Assert.True(sc.ReadSetting());
        }

        [Fact]
        public void S1_VariableThermometerAndMailLists()
        {
            string data = TestData.DataFolder("setting");
            var sc = new SettingClass();
            try
            {
                GlobalData.Setting.InternationalSection.alcoholUnitStatus = 1;
                Assert.True(sc.WriteVariableSetting());
                GlobalData.Setting.InternationalSection.alcoholUnitStatus = 0;
                Assert.True(sc.ReadVariableSetting());
                // The value read back is expected to show up on a freshly made object, not only in
                // GlobalData.
                Assert.Equal(1, new VariableSettingFileObject().AlcoholUnitStatus);
            }
            finally { GlobalData.Setting.InternationalSection.alcoholUnitStatus = 0; }

            SettingThermometerInfoObject thermo;
            // On the new folder the first thermometer read is expected to fail and the second to
            // succeed with the names asserted below.
            Assert.False(sc.ReadThermometerInfoSetting(out thermo, data));
            Assert.True(sc.ReadThermometerInfoSetting(out thermo, data));
            Assert.Equal("NISSEI_MT550BT", thermo.Thermometer_Nissei);
            Assert.Equal("FLIRSTP_300", thermo.Thermometer_FinggalLink);

            // 書き込み前のファイルは設定履歴へ移り、読込は直近の履歴から行う
            Assert.True(sc.WriteSettingSendMailAddress(new List<SendMailAddressObject> { new SendMailAddressObject { monitor_idx = 2, mail_address = "a@example.test" } }));
            // The empty list is written second, yet the read below still yields the single earlier
            // entry with monitor_idx 2.
            Assert.True(sc.WriteSettingSendMailAddress(new List<SendMailAddressObject>()));
            SendMailAddressObject sent = Assert.Single(sc.ReadSettingSendMailAddress());
            Assert.Equal("a@example.test", sent.mail_address);
            Assert.Equal(2, sent.monitor_idx);
            Assert.True(sc.WriteSettingRecvMailAddress(new List<RecvMailAddressObject> { new RecvMailAddressObject { mail_address = "r@example.test", isUsed_address = true } }));
            // Same check for the receive list: the earlier entry comes back with isUsed_address
            // still true.
            Assert.True(sc.WriteSettingRecvMailAddress(new List<RecvMailAddressObject>()));
            RecvMailAddressObject recv = Assert.Single(sc.ReadSettingRecvMailAddress());
            Assert.Equal("r@example.test", recv.mail_address);
            Assert.True(recv.isUsed_address);
        }
    }
}
