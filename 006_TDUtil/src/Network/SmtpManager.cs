/*
 * Configures and drives a Dart.Mail Smtp client from plain properties: server, port, SSL choice,
 * security protocol, and either SMTP AUTH or POP before SMTP. Callers set the properties, then
 * call SmtpConnect (or SmtpConnect_Retry with a PopManager) and SmtpSendMail, and finally
 * SmtpDispose. The connect and send methods each re-run the parameter setup first, so property
 * changes apply on the next such call. Failures are not thrown: each method logs through
 * SystemLogClass, stores the log code in logCD and the exception in ExceptCd, and returns false.
 * The connection log handler gathers the session transcript, with the password masked, into LogErr
 * and screenLogErr.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using Dart.Mail;
using VeltaRel.FileIO;
using ValleRix.Network;


namespace TDUtil.Network
{
    /// <summary>SMTPクラス </summary>
    public class SmtpManager
    {
        //SMTP接続定義
        public const int SMTP_OVER_SSL = 465;
        /// <summary>
        /// Of these port constants, only SMTP_OVER_SSL is compared against portNo. Port 465 selects
        /// implicit SSL, and any other port with isSmtpSsl set uses explicit encryption on the
        /// submission port.
        /// </summary>
        public const int SMTP_START_TLS = 587;
        //SMTP認証モード
        private const int SMTP_AUTH = 1;
        /// <summary>
        /// These are the values for smtpAuthenticate. Any other value, such as 0, skips the
        /// credential step in both setup methods.
        /// </summary>
        private const int POP_BEFORE_SMTP = 2;


        /// <summary>サーバー名</summary>
        public string serverName { get; set; }
        /// <summary>メールアドレス</summary>
        public string mailAddress { get; set; }
        /// <summary>SMTP認証モード</summary>
        public int smtpAuthenticate { get; set; }
        /// <summary>ユーザ名</summary>
        public string userName { get; set; }
        /// <summary>パスワード</summary>
        public string password { get; set; }
        /// <summary>ポート番号</summary>
        public int portNo { get; set; }
        /// <summary>SMTP - SSL使用か(true:SSL使用) </summary>
        public bool isSmtpSsl { get; set; }
        /// <summary>選択したセキュリティ プロトコル</summary>
        // 0 = None, 1 = Default, 2 = SSL2, 3 = SSL3, 4 = TLS, 5 = TLS11, 6 = TLS12
        public short selSmtpSslProtocols { get; set; }
        /// <summary>SMTP - SMTP AUTH常に使用するか（true : 常に使用する）</summary>
        public bool isUseSmtpAuthAuto { private get; set; }
        /// <summary>SMTP - SMTP AUTH AUTH-PLAIN = 0, AUTH-LOGIN = 1, AUTH-CRAM-MD5 = 2, AUTH-DIGEST - MD5 = 3</summary>
        public int smtpAuthMechanism { private get; set; }
        /// <summary>SMTP認証用プロトコル</summary>
        public string smtpAuthentication { get { return _smtpAuthentication; } }


        /// <summary>POP3サーバー名</summary>
        public string popServerName { get; set; }
        /// <summary>POP3ユーザ名</summary>
        public string popUserName { get; set; }
        /// <summary>POP3パスワード</summary>
        public string popPassword { get; set; }
        /// <summary>POP3ポート番号</summary>
        public int popPortNo { get; set; }
        /// <summary>POP3 - POP before SMTPで常に使用するか（true : 常に使用する）</summary>
        public bool isUsePopAuthAuto { private get; set; }
        /// <summary>POP3 - POP before SMTP AUTH-PLAIN = 0, AUTH-LOGIN = 1, AUTH-CRAM-MD5 = 2, AUTH-DIGEST - MD5 = 3</summary>
        public int popAuthMechanism { private get; set; }
        /// <summary>POP3認証用プロトコル</summary>
        public string popAuthentication { get { return _popAuthentication; } }


        /// <summary>ログコード </summary>
        public int logCD { get; set; }
        /// <summary>例外処理のコード </summary>
        public Exception ExceptCd { get; set; }
        /// <summary>送信詳細 </summary>
        public string LogErr { get; set; }
        /// <summary>送信詳細(画面) </summary>
        public string screenLogErr { get; set; }
        /// <summary>TCP/IP接続のタイムアウト時間（秒）</summary>
        public int connectTimeout { get; set; }

        /// <summary>認証用プロトコル保管（SMTP） </summary>
        string _smtpAuthentication = "";
        /// <summary>認証用プロトコル保管（POP before SMTP） </summary>
        string _popAuthentication = "";

        /// <summary>インスタンス</summary>
        Smtp _smtp;
        MailSession _mailSession;
        SystemLogClass _SLC;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SmtpManager()
        {
            _smtp = new Smtp();
            _mailSession = new MailSession();
            _SLC = new SystemLogClass();
            // The handler is subscribed in the constructor, so every chunk of the SMTP dialogue
            // from every later call flows into SMTP_Connection_Log and accumulates in LogErr and
            // screenLogErr.
            _smtp.Connection.Log += SMTP_Connection_Log;
        }


        /// <summary>
        /// SMTP接続・認証
        /// </summary>
        protected internal bool SmtpConnect()
        {
            // Setup can fail because the port or server is missing, credentials are missing, or
            // the POP login fails. In that case no connection is attempted. For POP before SMTP,
            // the POP login happens inside this setup step, before the SMTP connection.
            if (_SetParamSmtp() == false) return false;
            try
            {
                _smtp.Connect();
                // Authenticate runs on the same session right after Connect, using the credentials
                // and mechanism that the setup step put there.
                _smtp.Authenticate();
                return true;
            }
            catch (Exception e)
            {
                // Any connect or authenticate failure is logged and reported through logCD and
                // ExceptCd instead of being rethrown.
                _SLC.Info(21001994, e);
                logCD = 21001994;
                ExceptCd = e;
                return false;
            }
        }




        /// <summary>
        /// SMTP接続・認証（リトライ）
        /// </summary>
        protected internal bool SmtpConnect_Retry(ref PopManager _PMC)
        {
            // _PMC supplies the POP SSL, APOP and timeout settings. In POP-before-SMTP mode, setup
            // replaces it with the PopManager that actually attempted the login, so the caller can
            // inspect that object even when setup fails.
            if (_SetParamSmtp_Retry(ref _PMC) == false) return false;
            try
            {
                _smtp.Connect();
                _smtp.Authenticate();
                return true;
            }
            catch (Exception e)
            {
                _SLC.Info(21001994, e);
                logCD = 21001994;
                ExceptCd = e;
                return false;
            }
        }








        /// <summary>
        /// SMTP切断
        /// </summary>
        protected internal bool SmtpDisconnect()
        {
            try
            {
                // Each exception type gets its own log code, so a caller can tell protocol errors
                // from socket errors through logCD.
                _smtp.Close(); return true;
            }
            catch (ProtocolException PE) { _SLC.Info(21001024, PE); logCD = 21001024; ExceptCd = PE; return false; }
            catch (SocketException SE) { _SLC.Info(21001014, SE); logCD = 21001014; ExceptCd = SE; return false; }
            catch (Exception e) { _SLC.Info(21001994, e); logCD = 21001994; ExceptCd = e; return false; }
        }




        /// <summary>
        /// SMTP送信
        /// </summary>
        protected internal bool SmtpSendMail(List<MailMessage> _msgList)
        {
            // Setup runs again before sending, so with POP before SMTP a fresh POP login happens
            // on every call to this method.
            if (_SetParamSmtp() == false) return false;
            foreach (MailMessage msg in _msgList)
            {
                // Every message starts tagged Error, and only a message whose Send returns without
                // an exception becomes Success. After a failure, the tags show which messages went
                // out.
                msg.Tag = "Error";
            }
            //リターン用 : true:エラー発生(失敗), false:エラーなし
            bool retBool = false;

            // Messages are sent in list order, and the loop stops at the first failure, leaving
            // the rest tagged Error. Example: with three messages and a SocketException on the
            // second, the first is Success, the second and third stay Error, and logCD holds
            // 21001014.
            foreach (MailMessage msg in _msgList)
            {
                SmtpResult smtpReslt = null;

                try
                {
                    smtpReslt = _smtp.Send(msg);
                    msg.Tag = "Success";
                    string[] _wkStr = { msg.Subject };
                    if (smtpReslt != null)
                    {
                        foreach (Recipient recipient in smtpReslt.Recipients)
                        {
                            // Each recipient's server reply code and text are logged after the
                            // message subject, separated by colons.
                            _SLC.InfoFormat(21001032, _wkStr[0] + ":" + recipient.ServerResponse.Code.ToString() + ":" + recipient.ServerResponse.Text);
                        }
                    }
                    else
                    {
                        _SLC.InfoFormat(21001032, _wkStr[0]);
                    }
                }
                catch (ProtocolException PE)
                {
                    // The three catch blocks differ only in the log code they record, and each one
                    // ends the loop with break.
                    retBool = true;
                    string[] _wkStr = { msg.Subject };
                    string _wkSvrResponse = "";
                    if (smtpReslt != null)
                    {
                        foreach (Recipient recipient in smtpReslt.Recipients)
                        {
                            _wkSvrResponse = _wkSvrResponse + recipient.ServerResponse.Code.ToString() + ":" + recipient.ServerResponse.Text + "\n";
                        }
                    }
                    _SLC.ErrorExceptionFormat(21001024, PE, _wkStr[0], _wkSvrResponse);
                    logCD = 21001024;
                    ExceptCd = PE;
                    break;
                }
                catch (SocketException SE)
                {
                    retBool = true;
                    string[] _wkStr = { msg.Subject };
                    string _wkSvrResponse = "";
                    if (smtpReslt != null)
                    {
                        foreach (Recipient recipient in smtpReslt.Recipients)
                        {
                            _wkSvrResponse = _wkSvrResponse + recipient.ServerResponse.Code.ToString() + ":" + recipient.ServerResponse.Text + "\n";
                        }
                    }
                    _SLC.ErrorExceptionFormat(21001014, SE, _wkStr[0], _wkSvrResponse);
                    logCD = 21001014;
                    ExceptCd = SE;
                    break;
                }
                catch (Exception e)
                {
                    retBool = true;
                    string[] _wkStr = { msg.Subject };
                    string _wkSvrResponse = "";
                    if (smtpReslt != null)
                    {
                        foreach (Recipient recipient in smtpReslt.Recipients)
                        {
                            _wkSvrResponse = _wkSvrResponse + recipient.ServerResponse.Code.ToString() + ":" + recipient.ServerResponse.Text + "\n";
                        }
                    }
                    _SLC.ErrorExceptionFormat(21001994, e, _wkStr[0], _wkSvrResponse);
                    logCD = 21001994;
                    ExceptCd = e;
                    break;
                }
            }
            // Disconnect runs whether or not a send failed, and its return value is ignored. If
            // closing also fails, its code replaces the send failure's code in logCD and ExceptCd.
            SmtpDisconnect();
            // retBool is true on error, so the method returns its inverse: true only when no send
            // threw. An empty list still runs setup and disconnect, and returns true.
            if (retBool == false) { return true; } else { return false; }
        }




        /// <summary>
        /// リソース廃棄
        /// </summary>
        protected internal void SmtpDispose()
        {
            try
            {
                // A failure during Dispose is only recorded in logCD and ExceptCd, never rethrown.
                _smtp.Dispose();
            }
            catch (Exception e)
            {
                _SLC.Info(21001994, e);
                logCD = 21001994;
                ExceptCd = e;
            }
        }




        /// <summary>SMTP通信状況 </summary>
        protected internal void SMTP_Connection_Log(object sender, DataEventArgs e)
        {
            // The current session password is masked in each transcript chunk before the chunk is
            // logged or stored.
            string data = PopManager._MaskPassword(e.Data.ToString(), _smtp.Session.Password);
            _SLC.DebugFormat(21003011, data);
            if (!string.IsNullOrEmpty(data))
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder _wkSB = new StringBuilder();

                // A chunk is skipped if it already appears anywhere in LogErr. For example, once
                // "250 OK" has been stored, a later identical reply is not appended again.
                if (!string.IsNullOrEmpty(LogErr))
                {
                    if (!(LogErr.Contains(data)))
                    {
                        sb.Append(LogErr); sb.Append(data);
                        LogErr = sb.ToString();
                    }
                }
                else
                {
                    sb.Append(data);
                    LogErr = sb.ToString();
                }

                // screenLogErr follows the same rule independently, so clearing one of the two
                // properties restarts only that log.
                if (!string.IsNullOrEmpty(screenLogErr))
                {
                    if (!(screenLogErr.Contains(data)))
                    {
                        _wkSB.Append(screenLogErr); _wkSB.Append(data);
                        screenLogErr = _wkSB.ToString();
                    }
                }
                else
                {
                    _wkSB.Append(data);
                    screenLogErr = _wkSB.ToString();
                }
            }
        }




        /// <summary>
        /// SMTP内部パラメータセット
        /// </summary>
        private bool _SetParamSmtp()
        {
            // Port 0 or an empty server name returns false with its own log code and no exception.
            // These checks come before the endpoint is built.
            try
            {
                //ポートのチェック
                if (portNo == 0) { _SLC.Info(21002013); logCD = 21002013; return false; }
                //SMTPサーバーのチェック
                if (string.IsNullOrEmpty(serverName)) { _SLC.Info(21002023); logCD = 21002023; return false; }
                // The endpoint is built from the host name and port. Any exception while building
                // it is logged as a warning and makes setup return false.
                _smtp.Session.RemoteEndPoint = new IPEndPoint(serverName, portNo);
            }
            catch (Exception e)
            {
                _SLC.Warn(21001014, e);
                logCD = 21001014;
                ExceptCd = e;
                return false;
            }

            //SSL接続パラメータ設定
            if (isSmtpSsl)
            {
                // Port 465 gets implicit SSL, where the connection is encrypted from the start.
                // Any other port with SSL enabled upgrades through explicit encryption and also
                // sets UseSubmissionPort.
                if (portNo == SMTP_OVER_SSL)
                {
                    _smtp.Session.Security.Encrypt = Encrypt.Implicit;
                }
                else
                {
                    _smtp.Session.Security.Encrypt = Encrypt.Explicit;
                    _smtp.Session.UseSubmissionPort = true;
                }

                // Values 0 to 6 map to the SslProtocols members listed on the property. Any other
                // value falls back to Tls, the same as 4.
                switch (selSmtpSslProtocols)
                {
                    case 0:
                        _smtp.Session.Security.Protocols = SslProtocols.None;
                        break;
                    case 1:
                        _smtp.Session.Security.Protocols = SslProtocols.Default;
                        break;
                    case 2:
                        _smtp.Session.Security.Protocols = SslProtocols.Ssl2;
                        break;
                    case 3:
                        _smtp.Session.Security.Protocols = SslProtocols.Ssl3;
                        break;
                    case 4:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                    case 5:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls11;
                        break;
                    case 6:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls12;
                        break;
                    default:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                }
            }
            else
            {
                // With SSL off, the encryption mode, the protocol list and the submission-port
                // flag are all reset. A manager reused after an SSL session therefore does not
                // keep those settings.
                _smtp.Session.Security.Encrypt = Encrypt.None;
                _smtp.Session.Security.Protocols = SslProtocols.None;
                _smtp.Session.UseSubmissionPort = false;
            }

            //認証設定
            switch (smtpAuthenticate)
            {
                // SMTP AUTH needs both a user name and a password. The first one found missing
                // stops setup with its own log code.
                case 1:
                    if (string.IsNullOrEmpty(userName)) { _SLC.Info(21002033); logCD = 21002033; return false; }
                    if (string.IsNullOrEmpty(password)) { _SLC.Info(21002043); logCD = 21002043; return false; }
                    _smtp.Session.Username = userName;
                    _smtp.Session.Password = password;
                    // Looking up the mechanism also records its name in smtpAuthentication.
                    _smtp.Session.Authentication = _GetAuthMechanism();
                    break;
                case 2:
                    // For POP before SMTP, a temporary PopManager logs in to the POP server with
                    // the pop* settings. It is then closed and disposed before the SMTP connection
                    // is made.
                    PopManager POP = new PopManager();
                    POP.serverName = popServerName;
                    POP.portNo = popPortNo;
                    POP.userName = popUserName;
                    POP.passWord = popPassword;
                    POP.isUseAuthAuto = isUsePopAuthAuto;
                    POP.authMechanism = popAuthMechanism;
                    POP.connectTimeout = connectTimeout;

                    //パラメータの避難
                    _smtp.Session.Username = popUserName;
                    // Because the POP password is in the session, SMTP_Connection_Log masks that
                    // password in the transcript.
                    _smtp.Session.Password = popPassword;

                    // If the POP connect or login fails, setup returns false at once, before
                    // PopClose and PopDispose, and this method sets no logCD in that case.
                    if (POP.PopConnect() == false || POP.PopAuthenticate() == false) return false;
                    POP.PopClose();
                    POP.PopDispose();
                    break;
                default:
                    break;
            }
            // The connect timeout is applied on every path that reaches the end, whatever the
            // security and authentication choices.
            _smtp.Session.ConnectTimeout = connectTimeout;
            return true;
        }


        /// <summary>
        /// SMTP内部パラメータセット（リトライ用）
        /// </summary>
        private bool _SetParamSmtp_Retry(ref PopManager PMN)
        {
            // Takes the same steps as _SetParamSmtp, with one difference in POP-before-SMTP mode.
            // There, the temporary PopManager also copies SSL, protocol, APOP and timeout settings
            // from PMN, and it is handed back through PMN.
            try
            {
                //ポートのチェック
                if (portNo == 0) { _SLC.Info(21002013); logCD = 21002013; return false; }
                //SMTPサーバーのチェック
                if (string.IsNullOrEmpty(serverName)) { _SLC.Info(21002023); logCD = 21002023; return false; }
                _smtp.Session.RemoteEndPoint = new IPEndPoint(serverName, portNo);
            }
            catch (Exception e)
            {
                _SLC.Warn(21001014, e);
                logCD = 21001014;
                ExceptCd = e;
                return false;
            }

            //TLS接続パラメータ設定
            if (isSmtpSsl)
            {
                if (portNo == SMTP_OVER_SSL)
                {
                    _smtp.Session.Security.Encrypt = Encrypt.Implicit;
                }
                else
                {
                    _smtp.Session.Security.Encrypt = Encrypt.Explicit;
                    _smtp.Session.UseSubmissionPort = true;
                }

                switch (selSmtpSslProtocols)
                {
                    case 0:
                        _smtp.Session.Security.Protocols = SslProtocols.None;
                        break;
                    case 1:
                        _smtp.Session.Security.Protocols = SslProtocols.Default;
                        break;
                    case 2:
                        _smtp.Session.Security.Protocols = SslProtocols.Ssl2;
                        break;
                    case 3:
                        _smtp.Session.Security.Protocols = SslProtocols.Ssl3;
                        break;
                    case 4:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                    case 5:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls11;
                        break;
                    case 6:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls12;
                        break;
                    default:
                        _smtp.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                }
            }
            else
            {
                _smtp.Session.Security.Encrypt = Encrypt.None;
                _smtp.Session.Security.Protocols = SslProtocols.None;
                _smtp.Session.UseSubmissionPort = false;
            }

            //認証設定
            switch (smtpAuthenticate)
            {
                case SMTP_AUTH:
                    if (string.IsNullOrEmpty(userName)) { _SLC.Info(21002033); logCD = 21002033; return false; }
                    if (string.IsNullOrEmpty(password)) { _SLC.Info(21002043); logCD = 21002043; return false; }
                    _smtp.Session.Username = userName;
                    _smtp.Session.Password = password;
                    _smtp.Session.Authentication = _GetAuthMechanism();
                    break;
                case POP_BEFORE_SMTP:
                    PopManager POP = new PopManager();
                    POP.serverName = popServerName;
                    POP.portNo = popPortNo;
                    POP.userName = popUserName;
                    POP.passWord = popPassword;
                    POP.isUseAuthAuto = isUsePopAuthAuto;
                    POP.authMechanism = popAuthMechanism;
                    POP.connectTimeout = connectTimeout;

                    //POPのDSMパラメータの避難
                    _smtp.Session.Username = popUserName;
                    _smtp.Session.Password = popPassword;

                    //TLS接続パラメータ設定
                    POP.isPopSsl = PMN.isPopSsl;
                    POP.selPopSslProtocols = PMN.selPopSslProtocols;
                    POP.isUseApop = PMN.isUseApop;
                    // This overrides the connectTimeout copied above, so the POP login uses PMN's
                    // timeout while the SMTP session keeps this manager's timeout.
                    POP.connectTimeout = PMN.connectTimeout;

                    if (POP.PopConnect() == false || POP.PopAuthenticate() == false)
                    {
                        // PMN is replaced on failure too, before returning, so the caller receives
                        // the PopManager whose connect or login failed.
                        PMN = POP;
                        return false;
                    }
                    POP.PopClose();
                    POP.PopDispose();
                    // After close and dispose, the same object is handed back through PMN.
                    PMN = POP;
                    break;
                default:
                    break;
            }
            _smtp.Session.ConnectTimeout = connectTimeout;
            return true;
        }



        /// <summary>
        /// 認証プロトコルのセット
        /// </summary>
        private Authentication _GetAuthMechanism()
        {
            Authentication Auth;
            //常に認証プロトコルを自動選択
            if (isUseSmtpAuthAuto == true)
            {
                // Auto overrides smtpAuthMechanism completely.
                Auth = Authentication.Auto;
            }
            else
            {
                // Values 0 to 3 map to Plain, Login, CRAM-MD5 and Digest-MD5. Any other value
                // gives Authentication.None.
                switch (smtpAuthMechanism)
                {
                    case 0:
                        Auth = Authentication.Plain;
                        break;
                    case 1:
                        Auth = Authentication.Login;
                        break;
                    case 2:
                        Auth = Authentication.CramMd5;
                        break;
                    case 3:
                        Auth = Authentication.DigestMd5;
                        break;
                    default:
                        Auth = Authentication.None;
                        break;
                }
            }
            // The enum name is kept so smtpAuthentication can report it. For example, mechanism 1
            // reports "Login".
            _smtpAuthentication = Auth.ToString();
            return Auth;
        }
    }
}
