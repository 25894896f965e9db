// Stand-in for Dart.Mail (Dart PowerTCP Mail for .NET, commercial, not served): Smtp, Pop and the types
// SmtpManager and PopManager call, doing the SMTP and POP3 work through MailKit/MimeKit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Authentication;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Dart.Mail
{
    public enum Encrypt { None, Auto, Secure, Implicit, Explicit }
    public enum Authentication { Auto, AutoDetect, None, Plain, Login, CramMD5, CramMd5, DigestMd5, Apop, Google, Outlook }

    public class ProtocolException : Exception { public ProtocolException(string message, Exception inner) : base(message, inner) { } }
    public class DataEventArgs : EventArgs { public DataEventArgs(string data) { Data = data; } public string Data { get; } }

    public class IPEndPoint
    {
        public IPEndPoint(string hostNameOrAddress, int port) { HostNameOrAddress = hostNameOrAddress; Port = port; }
        public string HostNameOrAddress { get; set; }
        public int Port { get; set; }
    }

    public class Security
    {
        public Encrypt Encrypt { get; set; }
        public SslProtocols Protocols { get; set; }
        public string TargetHost { get; set; }
        public RemoteCertificateValidationCallback ValidationCallback { get; set; }
    }

    public class Session
    {
        public IPEndPoint RemoteEndPoint { get; set; }
        public Security Security { get; } = new Security();
        public string Username { get; set; }
        public string Password { get; set; }
        public Authentication Authentication { get; set; } = Authentication.Auto;
        /// <summary>秒</summary>
        public int ConnectTimeout { get; set; }
        public bool UseSubmissionPort { get; set; }
    }

    public class MailSession { }

    /// <summary>送受信の記録を Log イベントで渡す（MailKit の IProtocolLogger）。</summary>
    public class Connection : IProtocolLogger
    {
        public event EventHandler<DataEventArgs> Log;
        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }
        void Raise(byte[] b, int o, int n) { Log?.Invoke(this, new DataEventArgs(System.Text.Encoding.UTF8.GetString(b, o, n))); }
        public void LogConnect(Uri uri) { Log?.Invoke(this, new DataEventArgs("Connected to " + uri + "\r\n")); }
        public void LogClient(byte[] buffer, int offset, int count) { Raise(buffer, offset, count); }
        public void LogServer(byte[] buffer, int offset, int count) { Raise(buffer, offset, count); }
        public void Dispose() { }
    }

    public class MailMessage
    {
        public MailMessage() { Mime = new MimeMessage(); }
        internal MailMessage(MimeMessage mime) { Mime = mime; }
        internal MimeMessage Mime { get; }
        public object Tag { get; set; }
        public string From { get => Mime.From.ToString(); set { Mime.From.Clear(); Mime.From.AddRange(InternetAddressList.Parse(value)); } }
        public string To { get => Mime.To.ToString(); set { Mime.To.Clear(); Mime.To.AddRange(InternetAddressList.Parse(value)); } }
        public string Subject { get => Mime.Subject; set => Mime.Subject = value; }
        public string Text { get => Mime.TextBody; set => Mime.Body = new TextPart("plain") { Text = value }; }
    }

    public class ServerResponse { public int Code { get; internal set; } public string Text { get; internal set; } }
    public class Recipient { public string Address { get; internal set; } public ServerResponse ServerResponse { get; } = new ServerResponse(); }
    public class SmtpResult { public List<Recipient> Recipients { get; } = new List<Recipient>(); }

    static class Kit
    {
        public static SecureSocketOptions Options(Encrypt e)
        {
            switch (e)
            {
                case Encrypt.Secure: case Encrypt.Implicit: return SecureSocketOptions.SslOnConnect;
                case Encrypt.Explicit: return SecureSocketOptions.StartTls;
                case Encrypt.Auto: return SecureSocketOptions.StartTlsWhenAvailable;
                default: return SecureSocketOptions.None;
            }
        }

        public static void Setup(MailService client, Session s)
        {
            // MailKit applies this timeout, in milliseconds, to every network read and write as
            // well as to the connect, so in this stub the connect timeout also limits each later
            // command.
            if (s.ConnectTimeout > 0) client.Timeout = s.ConnectTimeout * 1000;
            if (s.Security.Protocols != SslProtocols.None) client.SslProtocols = s.Security.Protocols;
            if (s.Security.ValidationCallback != null) client.ServerCertificateValidationCallback = s.Security.ValidationCallback;
        }

        public static void Connect(MailService client, Session s)
        {
            Setup(client, s);
            try { client.Connect(s.RemoteEndPoint.HostNameOrAddress, s.RemoteEndPoint.Port, Options(s.Security.Encrypt)); }
            catch (Exception e) when (e is MailKit.ProtocolException || e is CommandException) { throw new ProtocolException(e.Message, e); }
        }

        /// <summary>選ばれた方式だけを残して認証する（自動では SMTP サーバーが AUTH を示すときだけ）。OAuth の方式ではパスワードがアクセストークン。</summary>
        public static void Authenticate(MailService client, Session s)
        {
            if (string.IsNullOrEmpty(s.Username)) return;
            try
            {
                string only = null;
                switch (s.Authentication)
                {
                    case Authentication.Auto: case Authentication.AutoDetect:
                        if (client is MailKit.Net.Smtp.SmtpClient smtp && !smtp.Capabilities.HasFlag(MailKit.Net.Smtp.SmtpCapabilities.Authentication)) return; break;
                    case Authentication.Google: case Authentication.Outlook:
                        client.Authenticate(new SaslMechanismOAuth2(s.Username, s.Password)); return;
                    case Authentication.Plain: only = "PLAIN"; break;
                    case Authentication.Login: only = "LOGIN"; break;
                    case Authentication.CramMD5: case Authentication.CramMd5: only = "CRAM-MD5"; break;
                    case Authentication.DigestMd5: only = "DIGEST-MD5"; break;
                    case Authentication.Apop: only = "APOP"; break;
                    case Authentication.None: return;
                }
                if (only != null) client.AuthenticationMechanisms.RemoveWhere(m => m != only);
                client.Authenticate(s.Username, s.Password ?? "");
            }
            catch (Exception e) when (e is MailKit.ProtocolException || e is CommandException || e is MailKit.Security.AuthenticationException) { throw new ProtocolException(e.Message, e); }
        }
    }

    public class Smtp : IDisposable
    {
        class Client : MailKit.Net.Smtp.SmtpClient
        {
            public SmtpResult Result;
            public Client(IProtocolLogger log) : base(log) { }
            protected override void OnRecipientAccepted(MimeMessage message, MailboxAddress mailbox, MailKit.Net.Smtp.SmtpResponse response)
            {
                var r = new Recipient { Address = mailbox.Address };
                r.ServerResponse.Code = (int)response.StatusCode; r.ServerResponse.Text = response.Response;
                Result?.Recipients.Add(r);
            }
        }

        Client _client;
        public Connection Connection { get; } = new Connection();
        public Session Session { get; } = new Session();

        public void Connect()
        {
            _client?.Dispose();
            _client = new Client(Connection);
            Kit.Connect(_client, Session);
        }

        public void Authenticate() { Kit.Authenticate(_client, Session); }

        public SmtpResult Send(MailMessage message)
        {
            if (_client == null || !_client.IsConnected) { Connect(); Authenticate(); }
            _client.Result = new SmtpResult();
            try { _client.Send(message.Mime); }
            catch (Exception e) when (e is MailKit.ProtocolException || e is CommandException) { throw new ProtocolException(e.Message, e); }
            return _client.Result;
        }

        public void Close() { if (_client != null && _client.IsConnected) _client.Disconnect(true); }
        public void Dispose() { _client?.Dispose(); _client = null; }
    }

    public class PopMessage
    {
        readonly MailKit.Net.Pop3.Pop3Client _client;
        readonly int _index;
        internal PopMessage(MailKit.Net.Pop3.Pop3Client client, int index, string uid) { _client = client; _index = index; Uid = uid; }
        public string Uid { get; }
        public MailMessage Message { get; private set; }

        /// <summary>0 はヘッダーだけ、それ以外はメッセージ全体を読む。</summary>
        public void Get(int bodyLines)
        {
            Message = bodyLines == 0 ? new MailMessage(new MimeMessage(_client.GetMessageHeaders(_index).Cast<object>().ToArray())) : new MailMessage(_client.GetMessage(_index));
        }
    }

    public class PopMessageCollection : List<PopMessage> { }

    public class Pop : IDisposable
    {
        MailKit.Net.Pop3.Pop3Client _client;
        public Connection Connection { get; } = new Connection();
        public Session Session { get; } = new Session();
        public PopMessageCollection Messages { get; } = new PopMessageCollection();
        public List<string> Capabilities => _client != null && _client.IsConnected ? _client.AuthenticationMechanisms.ToList() : new List<string>();

        public void Connect()
        {
            _client?.Dispose();
            _client = new MailKit.Net.Pop3.Pop3Client(Connection);
            Kit.Connect(_client, Session);
        }

        /// <summary>認証して、メッセージ一覧（と UID）を読み込む。</summary>
        public void Authenticate(bool getList, bool getUids)
        {
            Kit.Authenticate(_client, Session);
            Messages.Clear();
            if (!getList) return;
            IList<string> uids = getUids && _client.Capabilities.HasFlag(MailKit.Net.Pop3.Pop3Capabilities.UIDL) ? _client.GetMessageUids() : null;
            for (int i = 0; i < _client.Count; i++) Messages.Add(new PopMessage(_client, i, uids?[i]));
        }

        public void Close() { if (_client != null && _client.IsConnected) _client.Disconnect(true); }
        public void Dispose() { _client?.Dispose(); _client = null; }
    }
}

namespace Google.Apis.Gmail.v1
{
    // Stand-in for the one name PopManager takes from Google.Apis.Gmail.v1 (not served): the Gmail scope.
    public class GmailService
    {
        public static class Scope { public static readonly string MailGoogleCom = "https://mail.google.com/"; }
    }
}
