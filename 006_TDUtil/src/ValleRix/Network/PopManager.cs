/*
 * Receives mail from a POP server through a Dart.Mail Pop client, signing in with a password, an
 * Azure AD OAuth token or a Google OAuth token depending on PopServerAuthCd. Callers fill the
 * properties, then call PopConnect, which chooses the authentication mechanism, sets the endpoint,
 * credentials and TLS options and connects; then PopAuthenticate, PopRecvList to load messages
 * into popMessageList, and finally PopClose or PopDispose. Failures are not thrown: each step logs
 * a code, stores it in PoplogCD, usually stores the exception in ExceptCd, and returns false.
 * Every protocol log line from the connection passes through POP_Connection_Log, which masks the
 * password and appends new text to LogErr and screenLogErr.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dart.Mail;
using VeltaRel.FileIO;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Authentication;
using Microsoft.Identity.Client;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Util.Store;
using System.Threading;
using System.Linq;


namespace ValleRix.Network
{
    public class PopManager
    {

        /// <summary>
        /// PopConnect compares portNo with this value: with isPopSsl on, port 995 gets
        /// Encrypt.Secure and any other port gets Encrypt.Auto.
        /// </summary>
        public const int POP_OVER_SSL = 995;
        public const int POP_BEFORE_SMTP_PORT = 110;

        private Pop _pop;
        private PopMessageCollection _popMessageList;
        private SystemLogClass _SLC;
        /// <summary>
        /// Built on the first Azure token request and kept, so later requests can find the cached
        /// account and try silent acquisition first.
        /// </summary>
        private IPublicClientApplication publicClientApp;
        /// <summary>
        /// Set by PopAuthenticate to the name of the mechanism it tried, before the attempt, so it
        /// is filled even when authentication fails.
        /// </summary>
        private string _popAuthentication = "";
        /// <summary>
        /// Filled only when PopSelectAuthenticate uses the configured mechanism, holding the server
        /// capabilities joined with "/".
        /// </summary>
        private string _popCapability = "";

        #region プロパティ

        /// <summary>
        /// servername
        /// </summary>
        public string serverName { get; set; }

        /// <summary>
        /// username
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// passWord
        /// </summary>
        public string passWord { get; set; }

        /// <summary>
        /// portNo
        /// </summary>
        public int portNo { get; set; }

        /// <summary>
        /// isPopSsl
        /// </summary>
        public bool isPopSsl { get; set; }

        /// <summary>
        /// selPopSslProtocols
        /// </summary>
        public short selPopSslProtocols { get; set; }

        /// <summary>
        /// popMessageList
        /// </summary>
        public PopMessageCollection popMessageList { get { return _popMessageList; } }

        /// <summary>
        /// connectTimeout
        /// </summary>
        public int connectTimeout { get; set; }

        /// <summary>
        /// isUseApop
        /// </summary>
        public bool isUseApop { get; set; }

        /// <summary>
        /// isUseAuthAuto
        /// </summary>
        public bool isUseAuthAuto { get; set; }

        /// <summary>
        /// popAuthentication
        /// </summary>
        public string popAuthentication { get { return _popAuthentication; } }

        /// <summary>
        /// popCapability
        /// </summary>
        public string popCapability { get { return _popCapability; } }

        /// <summary>
        /// 認証方式
        /// </summary>
        public int authMechanism { private get; set; }

        /// <summary>
        /// POPサーバの認証方式
        /// </summary>
        public short PopServerAuthCd { get; set; }

        /// <summary>
        /// azure用client_id
        /// </summary>
        public virtual string CliantID { get; set; }

        /// <summary>
        /// azure用Tenant
        /// </summary>
        public virtual string Tenant { get; set; }

        /// <summary>
        /// azureリダイレクトURI
        /// </summary>
        public virtual string DefaultRedirectUri { get; set; }

        /// <summary>
        /// azureScope
        /// </summary>
        public virtual string Scope { get; set; }

        /// <summary>
        /// フロー発生時のログ情報(configで使用されるLogCDが指定される)
        /// </summary>
        public int PoplogCD { get; set; }

        /// <summary>
        /// フロー発生時のログ情報
        /// </summary>
        public Exception ExceptCd { get; set; }

        /// <summary>
        /// フロー発生時の例外説明
        /// </summary>
        public string LogErr { get; set; }
        /// <summary>
        /// 画面用のフロー発生時の例外説明
        /// </summary>
        public string screenLogErr { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PopManager()
        {
            // Each manager owns one Pop client for its lifetime, and its log event is hooked once
            // here so every later connection is traced through POP_Connection_Log.
            _pop = new Pop();
            _SLC = new SystemLogClass();
            _pop.Connection.Log += new EventHandler<DataEventArgs>(POP_Connection_Log);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// POPサーバ接続処理
        /// </summary>
        /// <returns></returns>
        [Obsolete(@"GetTokenForUserAsync method ̌ݒ肷܂\Ăяo Task<string> GetTokenAsync(string strUserAccount) g p",false)]
        protected internal bool PopConnect()
        {
            

            // The certificate is accepted only when the platform reported no policy errors.
            _pop.Session.Security.ValidationCallback = new RemoteCertificateValidationCallback(remoteCertificateValidation);

            // The mechanism is chosen before the endpoint and credentials below are set.
            PopSelectAuthenticate();

            // Code 1 signs in with an Azure token; Result blocks until the token arrives, and a
            // failure surfaces as an exception caught below.
            if(PopServerAuthCd == 1)
            {
                try
                {
                    //サーバ情報を設定
                    _pop.Session.RemoteEndPoint = new IPEndPoint(serverName, portNo);

                    string[] objToken = { Scope };
                    Task<string>token = GetTokenForUserAsync(objToken);

                    // The isPopSsl block further down assigns Encrypt again in both of its
                    // branches, so that block decides the final value.
                    _pop.Session.Security.Encrypt = Encrypt.Secure;
                    _pop.Session.Username = userName;
                    //Password プロパティに XOAUTH2 アクセストークンを設定します
                    _pop.Session.Password = token.Result;

                    _pop.Session.ConnectTimeout = connectTimeout;
                }
                catch (Exception ex)
                {
                    _SLC.Warn(21101023,ex);
                    PoplogCD = 21101023;
                    ExceptCd = ex;
                    return false;
                }
            }
            else if(PopServerAuthCd == 2)
            {
                try
                {
                    //サーバ情報を設定
                    _pop.Session.RemoteEndPoint = new IPEndPoint(serverName, portNo);
                }
                catch (Exception ex)
                {
                    _SLC.Warn(21101023, ex);
                    PoplogCD = 21101023;
                    ExceptCd = ex;
                }

                // Code 2 fetches a Google token for the account named by userName and blocks on
                // Result until it is available.
                Task<string> token = GetGmailOAuthAccessTokenAsync(userName);

                _pop.Session.Username = userName;
                //Password プロパティに XOAUTH2 アクセストークンを設定します
                _pop.Session.Password = token.Result;

                _pop.Session.ConnectTimeout = connectTimeout;

            }
            else
            {

                //Webメール設定ファイルにPOPサーバーのアドレスが設定しているかどうか
                if (string.IsNullOrEmpty(this.serverName))
                {
                    _SLC.Info(21102022);
                    PoplogCD = 21102022;
                    return false;
                }

                //ポート番号の設定チェック
                if (this.portNo == 0)
                {
                    _SLC.Info(21102012);
                    PoplogCD = 21102012;
                    return false;
                }

                //ユーザIDの設定チェック
                if (string.IsNullOrEmpty(this.userName))
                {
                    _SLC.Info(21102032);
                    PoplogCD = 21102032;
                    return false;
                }

                //認証パスワードの設定チェック
                if (string.IsNullOrEmpty(this.passWord))
                {
                    _SLC.Info(21102042);
                    PoplogCD = 21102042;
                    return false;
                }

                try
                {
                    //サーバ情報を設定
                    _pop.Session.RemoteEndPoint = new IPEndPoint(serverName, portNo);
                }
                catch (Exception ex)
                {
                    _SLC.Warn(21101023, ex);
                    PoplogCD = 21101023;
                    ExceptCd = ex;
                    return false;
                }

                // Only this branch sets TargetHost; for token sign-in the debug line below prints
                // whatever value the session already holds.
                _pop.Session.Security.TargetHost = this.serverName;
                _pop.Session.Username = this.userName;
                _pop.Session.Password = this.passWord;
                _pop.Session.ConnectTimeout = this.connectTimeout;
            }

            //POP接続での設定を上書き
            if (isPopSsl)
            {
                if (this.portNo == POP_OVER_SSL)
                {
                    //SSL暗号化接続
                    _pop.Session.Security.Encrypt = Dart.Mail.Encrypt.Secure;
                }
                else
                {
                    //STARTTLSによる暗号化を使用して接続を試みる
                    _pop.Session.Security.Encrypt = Dart.Mail.Encrypt.Auto;
                }

                // Values 0 to 6 map to the listed protocol sets; any other value falls back to
                // Tls.
                switch (this.selPopSslProtocols)
                {
                    case 0: //NONE
                        _pop.Session.Security.Protocols = SslProtocols.None;
                        break;
                    case 1: //Default
                        _pop.Session.Security.Protocols = SslProtocols.Default;
                        break;
                    case 2: //SSL2
                        _pop.Session.Security.Protocols = SslProtocols.Ssl2;
                        break;
                    case 3: //SSL3
                        _pop.Session.Security.Protocols = SslProtocols.Ssl3;
                        break;
                    case 4: //TLS
                        _pop.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                    case 5: //TLS11
                        _pop.Session.Security.Protocols = SslProtocols.Tls11;
                        break;
                    case 6: //TLS12
                        _pop.Session.Security.Protocols = SslProtocols.Tls12;
                        break;
                    default:
                        _pop.Session.Security.Protocols = SslProtocols.Tls;
                        break;
                }
            }
            else
            {
                //SSL暗号化なし
                _pop.Session.Security.Encrypt = Dart.Mail.Encrypt.None;
                // With isPopSsl off, both encryption and protocol selection are cleared regardless
                // of port.
                _pop.Session.Security.Protocols = SslProtocols.None;
            }

            //-----ログ情報-----
            _SLC.DebugFormat(21103011, "リモートホスト：" + this._pop.Session.Security.TargetHost);
            _SLC.DebugFormat(21103011, "POPアカウント：" + this._pop.Session.Username);
            _SLC.DebugFormat(21103011, "SSL使用：" + this.isPopSsl.ToString());
            _SLC.DebugFormat(21103011, "セキュリティ：" + this._pop.Session.Security.Encrypt.ToString());
            _SLC.DebugFormat(21103011, "プロトコル：" + this._pop.Session.Security.Protocols.ToString());
            //-----ログ情報-----

            try
            {
                _SLC.DebugFormat(21103011, "POPサーバ接続開始");
                // True is returned only when Connect completes without an exception; any failure
                // is logged with the same code used for close and receive errors.
                _pop.Connect();
                _SLC.DebugFormat(21103011, "POPサーバ接続成功");
                return true;
            }
            catch(Exception ex)
            {
                _SLC.Info(21101993, ex);
                PoplogCD = 21101993;
                ExceptCd = ex;
                return false;
            }
        }

        /// <summary>
        /// Azure用accessTokenを取得する処理（サーバ認証方式AzureOAuth2.0の場合）
        /// </summary>
        /// <param name="scopes"></param>
        /// <returns></returns>
        private async Task<string> GetTokenForUserAsync(string[] scopes)
        {
            // Tries the first cached account silently; when there is none or the library needs
            // user interaction it raises MsalUiRequiredException, and the catch falls back to an
            // interactive sign-in. Other exceptions reach the caller.
            AuthenticationResult result;

            try
            {
                if(publicClientApp == null)
                {
                    publicClientApp = PublicClientApplicationBuilder.Create(CliantID)
                      .WithRedirectUri(DefaultRedirectUri)
                      .WithAuthority(AzureCloudInstance.AzurePublic, Tenant)
                      .Build();
                }

                var accounts = await publicClientApp.GetAccountsAsync();
                var firstAccount = accounts.FirstOrDefault();

                result = await publicClientApp.AcquireTokenSilent(scopes, firstAccount).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                result = await publicClientApp.AcquireTokenInteractive(scopes).ExecuteAsync();
            }
            return result.AccessToken;
        }


        /// <summary>
        /// Gmail用accessTokenを取得する処理（サーバ認証方式OAuth2.0の場合）
        /// </summary>
        /// <returns></returns>
        [Obsolete("Task<string> GetTokenAsync(string strUserAccount) g p",false)]
        public async Task<string> GetGmailOAuthAccessTokenAsync(string emailAddress)
        {
            UserCredential credential;

            // The client secrets file is opened by relative path, so it is resolved against the
            // process's current directory; the email address is the key under which the library
            // keeps that user's authorization.
            using (var fs = File.OpenRead("client_secrets.json"))
            {
                var secrets = GoogleClientSecrets.Load(fs).Secrets;
                var scopes = new[] { GmailService.Scope.MailGoogleCom };

                credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                    secrets,
                    scopes,
                    emailAddress,
                    CancellationToken.None);
            }

            // Returns the credential's current access token, refreshing it first when it has
            // expired.
            var token = await credential.GetAccessTokenForRequestAsync();

            return token;
        }

        /// <summary>
        /// セキュリティで利用されたsslcertificateをコールバックを通して検証するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="remoteCertificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private bool remoteCertificateValidation(Object sender, X509Certificate remoteCertificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any chain or name error rejects the server certificate and makes the TLS handshake
            // fail.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// POPサーバとのコネクションを切断するメソッド
        /// </summary>
        /// <returns></returns>
        protected internal bool PopClose()
        {
            try
            {
                // A failure to close is logged and recorded in PoplogCD and ExceptCd and returns
                // false rather than being thrown.
                _pop.Close();
            }
            catch (Exception ex)
            {
                _SLC.Info(21101993, ex);
                PoplogCD = 21101993;
                ExceptCd = ex;
                return false;
            }

            return true;
        }

        /// <summary>
        /// POPサーバからメールを受信するメソッド
        /// </summary>
        /// <returns></returns>
        protected internal bool PopRecvList()
        {
            // The message list is replaced with a new collection on every call, so with zero
            // messages it ends up empty and the method returns false.
            int mcnt = _pop.Messages.Count;

            _SLC.DebugFormat(21103011, "受信メールカウント：" + _pop.Messages.Count);

            this._popMessageList = new PopMessageCollection();

            if (mcnt > 0)
            {
                foreach (PopMessage message in _pop.Messages)
                {
                    //メールメッセージをloadする
                    try
                    {
                        // A message that fails to load is logged but still added, so true means at
                        // least one message was listed, not that every one loaded.
                        message.Get(0);
                        _SLC.DebugFormat(21103011, "受信メールUID：" + message.Uid);
                    }
                    catch (Exception ex)
                    {
                        _SLC.Info(21101993, ex);
                        PoplogCD = 21101993;
                        ExceptCd = ex;
                    }

                    this._popMessageList.Add(message);
                }
                return true;
            }

            return false;
        }

        protected internal void PopDispose()
        {
            try
            {
                // Dispose errors are logged and set PoplogCD, but unlike the other steps ExceptCd
                // is left unchanged.
                _pop.Dispose();
            }
            catch (Exception ex)
            {
                _SLC.Info(21101993, ex);
                PoplogCD = 21101993;
            }
        }

        /// <summary>
        /// Webメール認証方式選択
        /// </summary>
        /// <returns></returns>
        protected internal void PopSelectAuthenticate()
        {
            // Precedence is APOP first, then automatic detection, and only when both are off the
            // mechanism configured in authMechanism.
            if (this.isUseApop)
            {
                _pop.Session.Authentication = Authentication.Apop;
            }
            else
            {
                if (this.isUseAuthAuto)
                {
                    _pop.Session.Authentication = Authentication.AutoDetect;
                }
                else
                {
                    List<string> capabilityList = _pop.Capabilities;
                    // Capabilities are read here and stored for display, e.g. a list of "USER" and
                    // "UIDL" becomes "USER/UIDL".
                    _popCapability = String.Join("/", capabilityList);
                    _pop.Session.Authentication = _GetAuthMechanism();
                }
            }
        }

        /// <summary>
        /// POPサーバ認証
        /// </summary>
        /// <returns></returns>
        protected internal bool PopAuthenticate()
        {
            bool result = true;

            try
            {
                _SLC.DebugFormat(21103011, "POPサーバ認証開始");
                _popAuthentication = _pop.Session.Authentication.ToString();
                _pop.Authenticate(true, true);
                _SLC.DebugFormat(21103011, "POPサーバ認証成功");
            }
            catch(Dart.Mail.ProtocolException pex)
            {
                _SLC.ErrorExceptionFormat(21101023, pex);
                PoplogCD = 21101023;
                ExceptCd = pex;
                result = false;
            }
            catch(SocketException sex)
            {
                _SLC.ErrorExceptionFormat(21101013, sex);
                PoplogCD = 21101013;
                ExceptCd = sex;
                result = false;
            }
            catch(Exception ex)
            {
                _SLC.ErrorExceptionFormat(21101993, ex);
                PoplogCD = 21101993;
                ExceptCd = ex;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// POPトランザクション情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void POP_Connection_Log(object sender, DataEventArgs e)
        {

            // Masking happens before the line is logged or stored, so neither the debug log nor
            // LogErr nor screenLogErr receive the raw password.
            string data = _MaskPassword(e.Data.ToString(), _pop.Session.Password);

            _SLC.DebugFormat(21103021, data);

            if (!string.IsNullOrEmpty(data))
            {
                StringBuilder errCd = new StringBuilder();
                StringBuilder scErrCd = new StringBuilder();

                //errCd 画面・ログつながり
                if (!string.IsNullOrEmpty(LogErr))
                {
                    // A line already present anywhere in the text is not appended again, so a
                    // repeated server reply is kept once; screenLogErr follows the same rule
                    // below.
                    if (!LogErr.Contains(data))
                    {
                        errCd.Append(LogErr);
                        errCd.Append(data);
                        LogErr = errCd.ToString();
                    }
                }
                else
                {
                    errCd.Append(data);
                    LogErr = errCd.ToString();
                }

                //scErrCd 画面つながり
                if (!string.IsNullOrEmpty(screenLogErr))
                {
                    if (!screenLogErr.Contains(data))
                    {
                        scErrCd.Append(screenLogErr);
                        scErrCd.Append(data);
                        screenLogErr = scErrCd.ToString();
                    }
                }
                else
                {
                    scErrCd.Append(data);
                    screenLogErr = scErrCd.ToString();
                }
            }
        }

        /// <summary>
        /// 通信ログのパスワード(平文・Base64)を伏字にする(SMTPの通信ログでも使う)
        /// </summary>
        internal static string _MaskPassword(string data, string pwd)
        {
            // A null line passes through unchanged; an empty or null password skips replacement,
            // so only the PASS-command rule applies then.
            if (data == null)
            {
                return data;
            }
            // A PASS command is replaced whole, so the password is hidden even if it differs from
            // the one in the session.
            if (data.TrimStart().StartsWith("PASS ", StringComparison.OrdinalIgnoreCase))
            {
                return "PASS ********\r\n";
            }
            if (!string.IsNullOrEmpty(pwd))
            {
                data = data.Replace(pwd, "********");
                // The Base64 form covers mechanisms that send credentials encoded: for a password
                // "abc" both "abc" and "YWJj" become asterisks.
                data = data.Replace(Convert.ToBase64String(Encoding.UTF8.GetBytes(pwd)), "********");
            }
            return data;
        }

        protected Authentication _GetAuthMechanism()
        {
            Authentication svrMechanism;
            // Codes 0 to 4 select a specific mechanism; any other value, including negative ones,
            // falls back to AutoDetect.
            switch (this.authMechanism)
            {
                case 0:
                    svrMechanism = Authentication.Google;
                    break;
                case 1:
                    svrMechanism = Authentication.Login;
                    break;
                case 2:
                    svrMechanism = Authentication.Plain;
                    break;
                case 3:
                    svrMechanism = Authentication.CramMD5;
                    break;
                case 4:
                    svrMechanism = Authentication.Outlook;
                    break;
                default:
                    svrMechanism = Authentication.AutoDetect;
                    break;
            }

            return svrMechanism;
        }
        #endregion
    }
}
