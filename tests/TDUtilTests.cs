/*
 * Integration tests for the shared utility library. They cover database access, CSV and XML files,
 * mail, FTP, TCP, feeds, a device command over TCP, reports, an IC card reader, sound, picture
 * watermarks, coordinate and offset conversions, and saving form control values. Network clients
 * run against small in-process peers on the loopback address built by Peer. Each peer answers one
 * line at a time from a lambda on a background thread, so every test scripts the replies it needs.
 * Small nested subclasses expose protected members of the classes under test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TDUtil.Common;
using TDUtil.DB;
using TDUtil.FileIO;
using TDUtil.Network;
using Xunit;

namespace Tests
{
    public class TDUtilTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so every test gets a new application data folder in
        /// the library settings.
        /// </summary>
        public TDUtilTests()
        {
            VeltaRel.Global.TDUtilGlobalData.Setting.applicationDataFolder = TestData.NewFolder();
        }

        /// <summary>127.0.0.1 の行単位の相手。reply(行, 書き手) が返す文字列を書く（null は何も書かない）。</summary>
        static int Peer(string greeting, Func<string, StreamWriter, string> reply, int connections = 1)
        {
            // Port 0 lets the system pick a free port, which is returned once listening has
            // started.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Background thread, so a peer still waiting for a client does not keep the test
            // process alive.
            new Thread(() =>
            {
                // Clients are served one after another; after the last one the listener stops.
                for (int n = 0; n < connections; n++)
                    using (var c = l.AcceptTcpClient())
                    using (var s = c.GetStream())
                    using (var r = new StreamReader(s))
                    using (var w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        if (greeting != null) w.WriteLine(greeting);
                        // Each line read goes to reply, and a "BYE" answer ends the session
                        // without being written. Handlers that owe a final reply write it through
                        // the writer first. A multi-line string such as "+OK\r\nUSER\r\n." goes
                        // out as several lines, because WriteLine only appends the last CRLF.
                        string line, ans;
                        while ((line = r.ReadLine()) != null && (ans = reply(line, w)) != "BYE") if (ans != null) w.WriteLine(ans);
                    }
                l.Stop();
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        /// <summary>
        /// Runs the same checks on either engine: one committed insert, then a two-statement batch
        /// whose second statement fails. The test expects an Exception, errSQL set to the failing
        /// statement and a count of 1, so the first insert of the failed batch was not kept.
        /// Compacting must keep the row.
        /// </summary>
        static void DbJob(string path, DBCommon.DBEngineType engine)
        {
            var db = new DBAccess(path, "", engine);
            db.ExecuteNonTranSql("CREATE TABLE T_Job (member_id CHAR(8), sokutei_dateTime DATETIME)");
            Assert.True(db.ExecuteTranSql(new List<string> { "INSERT INTO T_Job VALUES ('1', '2024/12/30 08:00:00')" }));
            var bad = new List<string> { "INSERT INTO T_Job VALUES ('2', '2025/12/30 08:00:00')", "INSERT INTO NoTable VALUES (1)" };
            Assert.Throws<Exception>(() => db.ExecuteTranSql(bad));
            Assert.Equal(bad[1], db.errSQL);
            Assert.Equal(1, db.ExecuteCount("SELECT COUNT(*) FROM T_Job"));
            Assert.True(db.CompactDatabase());
            Assert.Equal(1, db.ExecuteCount("SELECT COUNT(*) FROM T_Job"));
        }

        [Fact]
        public void D1_DBAccess_SQLiteAndAccessFiles()
        {
            string dir = TestData.NewFolder();
            DbJob(Path.Combine(dir, "data.db"), DBCommon.DBEngineType.DB_ENGINE_SQLITE);
            // The MDB file is copied from a template; after compacting, no alctable_main_tmp.000
            // may be left beside it.
            string mdb = Path.Combine(dir, "alctable_main.000");
            File.Copy(TestData.Template("alctable.000"), mdb);
            DbJob(mdb, DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB);
            Assert.False(File.Exists(Path.Combine(dir, "alctable_main_tmp.000")));
        }

        [Fact]
        public void D2_FileAccessClass_CsvAndXml()
        {
            string dir = TestData.NewFolder(), csv = Path.Combine(dir, "a.csv"), xml = Path.Combine(dir, "a.xml");
            var fa = new FileAccessClass();
            Assert.True(fa.OutPutCsv(csv, false, Encoding.UTF8, new List<List<string>> { new List<string> { "a", "x,y" } }, 1));
            // A field holding a comma is quoted on output, and reading it back yields x,y as one
            // field.
            Assert.Equal("a,\"x,y\"", File.ReadAllText(csv).TrimEnd());
            var rows = new List<string[]>();
            Assert.True(fa.InPutCsvFile(csv, rows, true));
            Assert.Equal("x,y", rows[0][1]);
            Assert.True(fa.WriteXMLFile(xml, false, Encoding.UTF8, new List<string> { "一", "二" }));
            // ReadXMLFile returns object, so the result is cast before comparing it with the list
            // written.
            Assert.Equal(new List<string> { "一", "二" }, (List<string>)fa.ReadXMLFile(xml, new List<string>()));
        }

        /// <summary>
        /// Exposes the protected SmtpSendMail to the test.
        /// </summary>
        class Smtp : SmtpManager { public bool Send(List<Dart.Mail.MailMessage> m) => SmtpSendMail(m); }

        [Fact]
        public void D3_SmtpManager_SendsToServer()
        {
            var got = new StringBuilder();
            bool data = false, login = false;
            // POP peer: only "PASS p" marks the login as done. QUIT writes +OK itself and ends the
            // session.
            int pop = Peer("+OK ready", (l, w) =>
            {
                if (l == "CAPA") return "+OK\r\nUSER\r\n.";
                if (l.StartsWith("PASS")) return (login = l == "PASS p") ? "+OK" : "-ERR";
                if (l == "QUIT") { w.WriteLine("+OK"); return "BYE"; }
                return l == "STAT" ? "+OK 0 0" : "+OK";
            });
            // SMTP peer: MAIL is refused with 530 until the POP login has happened, so a
            // successful send shows POP authentication ran before the mail. Between DATA and a
            // lone dot every line is collected in got.
            int port = Peer("220 localhost", (l, w) =>
            {
                if (data) { if (l == ".") { data = false; return "250 queued"; } got.AppendLine(l); return null; }
                if (l.StartsWith("EHLO")) return "250 localhost";
                if (l.StartsWith("MAIL")) return login ? "250 ok" : "530 log in first";
                if (l == "DATA") { data = true; return "354 go"; }
                return l == "QUIT" ? "221 bye" : "250 ok";
            });
            var smtp = new Smtp { serverName = "127.0.0.1", portNo = port, connectTimeout = 10, smtpAuthenticate = 2,
                popServerName = "127.0.0.1", popPortNo = pop, popUserName = "u", popPassword = "p", isUsePopAuthAuto = true };
            var msg = new Dart.Mail.MailMessage { From = "a@example.com", To = "b@example.com", Subject = "測定結果", Text = "本文" };
            Assert.True(smtp.Send(new List<Dart.Mail.MailMessage> { msg }));
            // A sent message is expected to carry Success in its Tag.
            Assert.Equal("Success", msg.Tag);
            Assert.Contains("Subject:", got.ToString());
        }

        /// <summary>
        /// Chains connect, authentication and list retrieval, stopping at the first false, and
        /// closes the connection in every case.
        /// </summary>
        class Pop : ValleRix.Network.PopManager { public bool Run() { bool ok = PopConnect() && PopAuthenticate() && PopRecvList(); PopClose(); return ok; } }

        [Fact]
        public void D4_PopManager_ReceivesList()
        {
            // The peer advertises USER and UIDL, reports one message of 60 bytes with UID uid-1,
            // and answers TOP with headers only.
            int port = Peer("+OK ready", (l, w) =>
            {
                switch (l.Split(' ')[0])
                {
                    case "CAPA": return "+OK\r\nUSER\r\nUIDL\r\n.";
                    case "STAT": return "+OK 1 60";
                    case "UIDL": return "+OK\r\n1 uid-1\r\n.";
                    case "TOP": return "+OK\r\nSubject: hello\r\nFrom: a@example.com\r\n\r\n.";
                    case "QUIT": w.WriteLine("+OK"); return "BYE";
                    default: return "+OK";
                }
            });
            var pop = new Pop { serverName = "127.0.0.1", portNo = port, userName = "u", passWord = "secret9", isUseAuthAuto = true, connectTimeout = 10 };
            Assert.True(pop.Run());
            // 通信ログ・画面用のエラー文にパスワードを残さない
            Assert.Contains("PASS", pop.LogErr);
            Assert.DoesNotContain("secret9", pop.LogErr + pop.screenLogErr);
            Assert.Equal("uid-1", pop.popMessageList[0].Uid);
            Assert.Equal("hello", pop.popMessageList[0].Message.Subject);
        }

        [Fact]
        public void D5_FTPManager_ListsAndDownloads()
        {
            string down = TestData.NewFolder();
            TcpListener data = null;
            // FTP peer, serving three control connections in turn.
            Func<string, StreamWriter, string> ftp = (l, w) =>
            {
                string cmd = l.Split(' ')[0].ToUpperInvariant();
                // Announces the transfer with 150, then sends the text over one data connection on
                // the listener from the last PASV. It then closes both the connection and that
                // listener.
                Action<string> send = text => { w.WriteLine("150 open"); using (var c = data.AcceptTcpClient()) { var b = Encoding.ASCII.GetBytes(text); c.GetStream().Write(b, 0, b.Length); } data.Stop(); };
                switch (cmd)
                {
                    case "USER": return "331 pass";
                    case "PASS": return "230 in";
                    case "PWD": return "257 \"/\"";
                    // SIZE reports 5 bytes, the length of the hello body sent by RETR.
                    case "SIZE": return "213 5";
                    case "PASV":
                        data = new TcpListener(IPAddress.Loopback, 0); data.Start();
                        int p = ((IPEndPoint)data.LocalEndpoint).Port;
                        // The port goes out as high and low bytes; port 50000, for example,
                        // becomes 195,80, since 195 × 256 + 80 = 50000.
                        return "227 Entering Passive Mode (127,0,0,1," + p / 256 + "," + p % 256 + ")";
                    case "NLST": send("a.txt\r\nb.txt\r\n"); return "226 done";
                    case "RETR": send("hello"); return "226 done";
                    case "QUIT": w.WriteLine("221 bye"); return "BYE";
                    default: return "200 ok";
                }
            };
            int port = Peer("220 ftp", ftp, 3);
            var f = new ValleRix.Network.FTPManagerClass { strFtp = "127.0.0.1", intPort = port, strUserName = "u", strPassword = "p", strFtpFolder = "/in", strDownLoadPass = down };
            Assert.True(f.FtpLoadFile(new List<string> { "a.txt" }));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(down, "a.txt")));
            // Only a.txt was requested, so b.txt from the listing must not be downloaded.
            Assert.False(File.Exists(Path.Combine(down, "b.txt")));
        }

        /// <summary>
        /// Echo server: each DataReceived sends the last chunk received back to the same client.
        /// Last keeps that client so Drop can disconnect it.
        /// </summary>
        class Server : TdTcpServer
        {
            public TcpClientHandler Last;
            public Server() { DataReceived += (s, e) => { var h = Last = (TcpClientHandler)s; SendData(h.ipAddress, h.portNumber, h.ReadData.Last()); }; }
            public void Drop() => DisconnectClient(Last.ipAddress, Last.portNumber);
            public bool Start(int port) => ServerStart(port);
            public void Stop() => CloseServer();
        }

        /// <summary>
        /// Exposes the protected connect and send calls.
        /// </summary>
        class Client : TdTcpClient
        {
            public void Open(int port) => StartClientAsync("127.0.0.1", port);
            public void Send(byte[] b) => SendData(b);
        }

        [Fact]
        public void D6_TdTcpClientAndServer_Echo()
        {
            // Binds port 0 to learn a free port, then releases it for the server under test.
            var free = new TcpListener(IPAddress.Loopback, 0); free.Start(); int port = ((IPEndPoint)free.LocalEndpoint).Port; free.Stop();
            var server = new Server();
            Assert.True(server.Start(port));
            var client = new Client();
            var connected = new ManualResetEventSlim(); var received = new ManualResetEventSlim(); var dropped = new ManualResetEventSlim();
            // Only a Connect event with Number 1 counts as connected.
            client.Connect += (s, e) => { if (e.Number == 1) connected.Set(); };
            client.Disconnect += (s, e) => dropped.Set();
            client.DataReceived += (s, e) => received.Set();
            // Connecting is asynchronous, so it is retried up to 20 times with 250 ms waits.
            for (int i = 0; i < 20 && !connected.IsSet; i++) { client.Open(port); connected.Wait(250); }
            Assert.True(connected.IsSet);
            client.Send(new byte[] { 1, 2, 3 });
            Assert.True(received.Wait(5000));
            Assert.Equal(new byte[] { 1, 2, 3 }, client.ReadData);
            // A disconnect on the server side must raise Disconnect on the client.
            server.Drop();
            Assert.True(dropped.Wait(5000));
            connected.Reset(); received.Reset(); dropped.Reset();
            // The client must be able to connect again after being dropped, and a server shutdown
            // must also reach it as Disconnect.
            for (int i = 0; i < 20 && !connected.IsSet; i++) { client.Open(port); connected.Wait(250); }
            client.Send(new byte[] { 4 });
            Assert.True(received.Wait(5000));
            server.Stop();
            Assert.True(dropped.Wait(5000));
        }

        [Fact]
        public void D8_TDRssManager_ReadsFeed()
        {
            // Serves one HTTP/1.0 response. Request lines are ignored until the blank line that
            // ends the headers. Then the status, content type and XML body are written, and BYE
            // closes the connection. The result is the feed URL.
            Func<string, string> serve = xml => "http://127.0.0.1:" + Peer(null, (l, w) =>
            {
                if (l.Length > 0) return null;
                w.Write("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\n\r\n" + xml);
                return "BYE";
            }) + "/rss";
            var feed = new List<TDUtil.Object.RssObject>();
            Assert.True(new TDRssManagerClass().TDSelectRss(serve("<feed xmlns=\"http://www.w3.org/2005/Atom\"><title>t</title><id>f</id><updated>2025-01-01T00:00:00Z</updated>"
                + "<entry><title>one</title><id>1</id><updated>2025-01-01T00:00:00Z</updated><summary>first</summary></entry>"
                + "<entry><title>two</title><id>2</id><updated>2025-01-01T00:00:00Z</updated><summary>&lt;b&gt;second&lt;/b&gt;</summary><category term=\"news\"/></entry></feed>"), ref feed, 2, 5));
            // From the two Atom entries, with arguments 2 and 5, only the entry titled two is
            // expected, with the markup removed from its summary and its category term copied.
            Assert.Single(feed);
            Assert.Equal("two", feed[0].strItemTitle);
            Assert.Equal("second", feed[0].strItemSummary);
            Assert.Equal("news", feed[0].strItemCategory);
            feed.Clear();
            Assert.True(new TDRssManagerClass().TDSelectRss(serve("<rss version=\"2.0\"><channel><title>t</title><link>http://x/</link><description>d</description>"
                + "<item><title>three</title><description>&lt;p&gt;third&lt;/p&gt;</description></item></channel></rss>"), ref feed, 1, 1));
            // For RSS 2.0 the description is expected with its p tags removed.
            Assert.Equal("third", feed[0].strItemSummary);
        }

        [Fact]
        public void D9_Patlite_SendPHN()
        {
            // One-shot peer: reads two bytes, answers ACK and closes.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            byte[] got = new byte[2];
            new Thread(() => { using (var c = l.AcceptTcpClient()) { var s = c.GetStream(); s.Read(got, 0, 2); s.Write(new[] { (byte)'A', (byte)'C', (byte)'K' }, 0, 3); } l.Stop(); }) { IsBackground = true }.Start();
            Assert.Equal(0, TDUtil.Patlite.Patlite.SendPHN("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port, 0x21, 0));
            // The command sent is the letter W followed by the 0x21 argument. With no peer set up
            // on loopback port 80, the test expects -1.
            Assert.Equal(new byte[] { (byte)'W', 0x21 }, got);
            Assert.Equal(-1, TDUtil.Patlite.Patlite.SendPHN("127.0.0.1", 80, 0x21, 0));
        }

        /// <summary>
        /// Report over a test template; the body fills one field that exists in the template and
        /// one that does not.
        /// </summary>
        class Report : TDUtil.Print.ReportCommon
        {
            public string Template;
            protected override string GetFormatFile() => Template;
            protected override void ReportBody() { DetailSetString("name", "Yamada"); DetailSetString("none", "x"); }
            protected override void OutputPreview(bool isVertical = true) { }
            public bool Print() => ReportPrint();
        }

        /// <summary>
        /// Writes a minimal spreadsheet zip: a workbook naming the sheets with relationship ids r0,
        /// r1 and so on, and a relationships entry pointing each id at worksheets/s0.xml, s1.xml
        /// and so on. Each sheet holds one row 2 of inline strings in columns A, B, C. Cells
        /// {"a1:b1", "A2:B2", "A3:B3"} thus land in A2, B2 and C2.
        /// </summary>
        static void Xlsx(string path, params (string sheet, string[] cells)[] sheets)
        {
            using (var z = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void W(string n, string s) { using (var w = new StreamWriter(z.CreateEntry(n).Open())) w.Write(s); }
                const string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
                W("xl/workbook.xml", "<workbook " + ns + "><sheets>" + string.Concat(sheets.Select((s, i) => "<sheet name=\"" + s.sheet + "\" sheetId=\"" + (i + 1) + "\" r:id=\"r" + i + "\"/>")) + "</sheets></workbook>");
                W("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + string.Concat(sheets.Select((s, i) => "<Relationship Id=\"r" + i + "\" Target=\"worksheets/s" + i + ".xml\"/>")) + "</Relationships>");
                for (int i = 0; i < sheets.Length; i++)
                    W("xl/worksheets/s" + i + ".xml", "<worksheet " + ns + "><sheetData><row r=\"2\">" + string.Concat(sheets[i].cells.Select((c, k) => "<c r=\"" + (char)('A' + k) + "2\" t=\"inlineStr\"><is><t>" + c + "</t></is></c>")) + "</row></sheetData></worksheet>");
            }
        }

        [Fact]
        public void D10_ReportCommon_WritesPdf()
        {
            string dir = TestData.NewFolder(), tpl = Path.Combine(dir, "f.xlsx"), pdf = Path.Combine(dir, "out.pdf");
            // A settings sheet with three ranges and an output sheet whose only cell marks the
            // name field.
            Xlsx(tpl, ("設定", new[] { "a1:b1", "A2:B2", "A3:B3" }), ("出力フォーマット", new[] { "**name" }));
            var r = new Report { Template = tpl, OutputType = 3, OutputFileName = pdf };
            Assert.True(r.Print());
            string text = File.ReadAllText(pdf);
            Assert.StartsWith("%PDF", text);
            // Only the field present in the template appears in the output, written as name=value;
            // the unknown field is dropped.
            Assert.Contains("name=Yamada", text);
            Assert.DoesNotContain("none=", text);
            // A settings cell holding a single cell instead of a range makes printing fail.
            Xlsx(tpl = Path.Combine(dir, "bad.xlsx"), ("設定", new[] { "A1", "A2:B2", "A3:B3" }));
            Assert.False(new Report { Template = tpl, OutputType = 3, OutputFileName = pdf }.Print());
        }

        class Reader : TDUtil.ICLicReader.IcLicenceReader
        {
            /// <summary>
            /// Opens the reader, reads the free area and then the PIN 1 area with the given PIN,
            /// and closes it. Returns the PIN read result, or -1 if opening fails.
            /// </summary>
            public int Read(string pin) { if (!IcOpen()) return -1; ReadFreeArea(); int rc = ReadPin1Area(pin); IcClose(); return rc; }
        }

        [Fact]
        public void D11_IcLicenceReader_ReadsCard()
        {
            // The card the reads in this test see; setting it to null below gives the case with no
            // card.
            DriverslicenseReader.DriverslicenseReaderMFC.Card = new DriverslicenseReader.LicenceCard
            {
                Pin1 = "1234", Pin1Zan = 2, YukoKigen = "20300131", Kohubi = "20250101", Number = "123456789012",
                Name = new byte[] { 0x3B, 0x33, 0x45, 0x44, 0, 0, 0, 0 }, Kana = new byte[0], Address = new byte[0]
            };
            var r = new Reader { icPort = 1 };
            Assert.Equal(0, r.Read("1234"));
            Assert.Equal("山田", r.licenceName);
            Assert.Equal("", r.licenceCondition[0]);
            Assert.Equal("123456789012", r.licenceNumber);
            Assert.Equal(2, r.pin1Zan);
            // A wrong PIN must return ERROR_PIN_NG.
            Assert.Equal(TDUtil.ICLicReader.IcLicenceReader.ERROR_PIN_NG, new Reader { icPort = 1 }.Read("0000"));
            DriverslicenseReader.DriverslicenseReaderMFC.Card = null;
            var none = new Reader { icPort = 1 };
            // With no card the read must fail and leave message code 10002014.
            Assert.NotEqual(0, none.Read("1234"));
            Assert.Equal(10002014, none.getLastMsgObj.cd);
        }

        [Fact]
        public void D12_SoundControler_PlayPauseStop()
        {
            string file = Path.Combine(TestData.NewFolder(), "a.wav");
            File.WriteAllBytes(file, new byte[44]);
            var s = new TDUtil.Media.SoundControler { WMPlayer = new WMPLib.WindowsMediaPlayer(), MediaFile = file, Volume = 200 };
            // A volume of 200 is expected to read back as 50.
            Assert.Equal(50, s.Volume);
            s.Play();
            Assert.True(s.Status);
            s.Pause();
            Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, s.WMPlayer.playState);
            s.Stop();
            Assert.False(s.Status);
            // Playing a file that does not exist must leave Status false.
            s.MediaFile = file + ".none";
            s.Play();
            Assert.False(s.Status);
        }

        [Fact]
        public void D13_AlterPicture_AddWatermark()
        {
            string file = Path.Combine(TestData.NewFolder(), "p.jpg");
            // All-black image, so any pixel brighter than 0.3 after the call comes from the
            // watermark.
            using (var b = new Bitmap(320, 240)) { using (var g = Graphics.FromImage(b)) g.Clear(Color.Black); b.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg); }
            var ap = new TDUtil.Camera.AlterPicture();
            Assert.True(ap.AddWatermark(file, "2025/01/01 08:00\n山田"));
            using (var b = new Bitmap(file))
            {
                Assert.Equal(320, b.Width);
                bool marked = false;
                // Checks every second pixel in both directions and stops at the first bright one.
                for (int x = 0; x < b.Width && !marked; x += 2) for (int y = 0; y < b.Height && !marked; y += 2) marked = b.GetPixel(x, y).GetBrightness() > 0.3;
                Assert.True(marked);
            }
            // Empty watermark text must return false.
            Assert.False(ap.AddWatermark(file, ""));
        }

        [Fact]
        public void D14_Conversions()
        {
            // A negative latitude becomes S. For the longitude, the minutes 05 are written as 5,
            // so -139.05 gives W139.5.
            Assert.Equal("S35.40.12", "-35.40.12".ConvertOrientationIdo());
            Assert.Equal("W139.5", LocationUtilClass.ConvertOrientationKeido("-139.05"));
            // 秒の小数部は先頭の0を保つ
            Assert.Equal("N35.40.12.00500", "35.40.12.00500".ConvertOrientationIdo());
            var o = ConvertDateTimeOffsetUtil.ConvertDateTimeOffset(new DateTime(2025, 1, 1, 9, 0, 0), 9);
            Assert.Equal(TimeSpan.FromHours(9), o.Offset);
            // GetOffsetTimespan returns the offset in whole hours, 9 here.
            Assert.Equal(9, ConvertDateTimeOffsetUtil.GetOffsetTimespan(o));
            // MIN_DATE is expected to come back with a zero offset, not the 9 hours asked for.
            Assert.Equal(TimeSpan.Zero, ConvertDateTimeOffsetUtil.ConvertDateTimeOffset(VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE, 9).Offset);
        }

        [Fact]
        public void D15_ControlProperty_SaveAndRestore()
        {
            using (var f = new Form { Name = "F" })
            {
                var panel = new Panel();
                var text = new TextBox { Name = "t", Text = "abc" };
                var check = new CheckBox { Name = "c", Checked = true };
                var date = new DateTimePicker { Name = "d", Value = new DateTime(2025, 1, 2) };
                panel.Controls.Add(text); f.Controls.Add(panel); f.Controls.Add(date); f.Controls.Add(check);
                // The values of every control, including the text box inside the panel, are
                // captured, changed and then restored from the saved set.
                var saved = ValleRix.Global.ControlProperty.Get(f, ValleRix.Global.ControlProperty.GetTypeList());
                text.Text = ""; check.Checked = false; date.Value = new DateTime(2024, 5, 6);
                ValleRix.Global.ControlProperty.Set(f, saved, ValleRix.Global.ControlProperty.GetTypeList());
                Assert.Equal("abc", text.Text);
                Assert.True(check.Checked);
                Assert.Equal(new DateTime(2025, 1, 2), date.Value);
            }
            using (var f = new AppForm { Name = "A", Location = new Point(30, 40) })
            {
                // The form position is saved with the form type list, moved to 0,0, and expected
                // back at 30,40 after Set.
                var saved = ValleRix.Global.ControlProperty.Get(f, ValleRix.Global.ControlProperty.GetTypeListForm());
                f.Location = new Point(0, 0);
                ValleRix.Global.ControlProperty.Set(f, saved, ValleRix.Global.ControlProperty.GetTypeListForm());
                Assert.Equal(new Point(30, 40), f.Location);
            }
        }

        class AppForm : Form { }
    }
}
