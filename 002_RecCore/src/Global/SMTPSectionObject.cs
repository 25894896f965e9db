
/*
 * Holds SMTP mail-sending settings, including server, port, authentication, POP-before-SMTP, SSL,
 * timeout and character code values. Assigning the host name or IP address recomputes the enable
 * flag through CheckIsUseEmailSending, turning it on when either is non-empty and off when both
 * are empty. Reading the flag also applies a gate from the TCP data merge settings in
 * GlobalData.Setting. All other members are plain stored values with defaults and no validation.
 */
namespace RecCore.Global
{
    public class SMTPSectionObject_Base
    {
        /// <summary>
		/// メール送信を使用するか
		/// </summary>
		public virtual bool isUseEmailSending
        {
            get
            {
                // Example: merge on, selection 2 and limited function off return false whatever is
                // stored; turning merge off, choosing 1, or enabling the limited function lets the
                // stored flag through. Requires GlobalData.Setting to be set when read.
                if(GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge
                    && GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine != 1
                    && !GlobalData.Setting.TCPDataMargeSection.isUseExtensionMachineLimitedFunction )
                {
                    return false;
                }

                return _isUseEmailSending;
            }
            set
            {
                // Stores directly; a later host or address assignment recomputes and overwrites
                // this value.
                _isUseEmailSending = value;
            }
        }
        protected bool _isUseEmailSending = false;

        /// <summary>
        /// SMPTサーバ登録完了のチェック
        /// </summary>
        protected virtual void CheckIsUseEmailSending()
        {
            ////ホスト名とIPアドレスがどちらともブランクだったら、メール送信を無効化する
            if (_smtpServerHostName.Equals(string.Empty) && this._smtpServerAddress.Equals(string.Empty))
            {
                // Example: an empty host and an empty address turn sending off. The host must be
                // non-null because Equals is called on it; the address is read only when the host
                // is empty.
                this._isUseEmailSending = false;
            }
            else
            {
                // Example: an empty host with an address set turns sending on, overriding any
                // false written earlier through the property.
                this._isUseEmailSending = true;
            }
        }

        /// <summary>
        /// SMTPサーバホスト名
        /// </summary>
        public virtual string smtpServerHostName
        {
            get { return this._smtpServerHostName; }
            set
            {
                this._smtpServerHostName = value;
                // Checked after storing, so the final flag depends only on the last host and
                // address values, whatever the assignment order.
                CheckIsUseEmailSending();
            }
        }
        /// <summary>
        /// Initialized directly, not through the setter, so a new object keeps sending disabled
        /// until a host or address is assigned.
        /// </summary>
        protected string _smtpServerHostName = "";

        /// <summary>
		/// SMTPサーバIPアドレス
		/// </summary>
		public virtual string smtpServerAddress
        {
            get { return this._smtpServerAddress; }
            set
            {
                this._smtpServerAddress = value;
                CheckIsUseEmailSending();
            }
        }
        protected string _smtpServerAddress = "";

        /// <summary>
        /// SMTPサーバポート番号
        /// </summary>
        public virtual int smtpServerPort
        {
            get { return this._smtpServerPort; }
            set { this._smtpServerPort = value; }
        }
        /// <summary>
        /// Default 587; any int is stored, including zero or negatives.
        /// </summary>
        protected int _smtpServerPort = 587;

        /// <summary>
        /// SMTPサーバー認証方法
        /// </summary>
        public virtual short smtpServerAuthCd
        {
            get { return this._smtpServerAuthCd; }
            set { this._smtpServerAuthCd = value; }
        }
        /// <summary>
        /// Defaults to 1, while smtpAuthentication below defaults to 0; the two codes are separate
        /// fields.
        /// </summary>
        protected short _smtpServerAuthCd = 1;


        /// <summary>
        /// SMTPサーバチェックアカウント（SMTPサーバ認証用アカウント）
        /// </summary>
        public virtual string smtpAccount
        {
            get { return this._smtpAccount; }
            set { this._smtpAccount = value; }
        }
        protected string _smtpAccount = "";

        /// <summary>
        /// SMTPサーバパスワード（SMTPサーバ認証用パスワード）
        /// </summary>
        public virtual string smtpPassword
        {
            get { return this._smtpPassword; }
            set { this._smtpPassword = value; }
        }
        protected string _smtpPassword = "";

        /// <summary>
        /// POPBeforeSMTPサーバホスト名
        /// </summary>
        public virtual string popBefore_ServerHostName
        {
            get { return this._popBefore_ServerHostName; }
            set { this._popBefore_ServerHostName = value; }
        }
        protected string _popBefore_ServerHostName = "";

        /// <summary>
        /// POPBeforeSMTPサーバアカウント（POP Before SMTP用）
        /// </summary>
        public virtual string popBefore_Account
        {
            get { return this._popBefore_Account; }
            set { this._popBefore_Account = value; }
        }
        protected string _popBefore_Account = "";

        /// <summary>
        /// POPBeforeSMTPサーバパスワード（POP Before SMTP用）
        /// </summary>
        public virtual string popBefore_Password
        {
            get { return this._popBefore_Password; }
            set { this._popBefore_Password = value; }
        }
        protected string _popBefore_Password = "";

        /// <summary>
        /// POPBeforeSMTPのポート番号
        /// </summary>
        public virtual int popBefore_Port
        {
            get { return this._popBefore_Port; }
            set { this._popBefore_Port = value; }
        }
        /// <summary>
        /// Default 110; separate from smtpServerPort.
        /// </summary>
        protected int _popBefore_Port = 110;

        /// <summary>
        /// POPBefore_AuthAutoを使用するかどうか
        /// </summary>
        public virtual bool isUsePopBefore_AuthAuto
        {
            get { return this._isUsePopBefore_AuthAuto; }
            set { this._isUsePopBefore_AuthAuto = value; }
        }
        /// <summary>
        /// Both AuthAuto flags default to true.
        /// </summary>
        protected bool _isUsePopBefore_AuthAuto = true;

        /// <summary>
        /// POPBeforeSMTPのセキュリティ認証方法
        /// </summary>
        public virtual short popBefore_Authentication
        {
            get { return this._popBefore_Authentication; }
            set { this._popBefore_Authentication = value; }
        }
        protected short _popBefore_Authentication = 0;

        /// <summary>
        /// 未測定者一覧を送信するか
        /// </summary>
        public virtual bool isSendMisokute
        {
            // Property isSendMisokute reads and writes the field _isSendMisokutei; the spellings
            // differ.
            get { return this._isSendMisokutei; }
            set { this._isSendMisokutei = value; }
        }
        protected bool _isSendMisokutei = false;


        /// <summary>
        /// SMTPSSLサーバを使用するかどうか
        /// </summary>
        public virtual bool isUseSMTPSSLServer
        {
            get { return this._isUseSMTPSSLServer; }
            set { this._isUseSMTPSSLServer = value; }
        }
        protected bool _isUseSMTPSSLServer = false;

        /// <summary>
         /// SmtpSslプロトコルの設定
         /// </summary>
        public virtual short selectSmtpSslProtocols
        {
            get { return this._selectSmtpSslProtocols; }
            set { this._selectSmtpSslProtocols = value; }
        }
        /// <summary>
        /// Default 6, stored as a short code; this class does not translate it.
        /// </summary>
        protected short _selectSmtpSslProtocols = 6;

        /// <summary>
        /// SMTPの接続タイムアウトの時間
        /// </summary>
        public virtual int connectTimeout
        {
            get { return this._connectTimeout; }
            set { this._connectTimeout = value; }
        }
        /// <summary>
        /// Default 55000, stored as given with no range check.
        /// </summary>
        protected int _connectTimeout = 55000;

        /// <summary>
        /// SMTPのAuthAutoを使用するかどうか
        /// </summary>
        public virtual bool isUseSmtpAuthAuto
        {
            get { return this._isUseSmtpAuthAuto; }
            set { this._isUseSmtpAuthAuto = value; }
        }
        protected bool _isUseSmtpAuthAuto = true;


        /// <summary>
        /// SMTPのセキュリティ認証方法
        /// </summary>
        public virtual short smtpAuthentication
        {
            get { return this._smtpAuthentication; }
            set { this._smtpAuthentication = value; }
        }
        protected short _smtpAuthentication = 0;

        /// <summary>
        /// SMTPの文字コード
        /// </summary>
        public virtual short smtpCharacterCode
        {
            get { return this._smtpCharacterCode; }
            set { this._smtpCharacterCode = value; }
        }
        protected short _smtpCharacterCode = 0;
    }

    /// <summary>
    /// Concrete SMTP settings type; the empty constructor leaves all defaults from the base
    /// initializers.
    /// </summary>
    public class SMTPSectionObject : SMTPSectionObject_Base
    {
        public SMTPSectionObject()
        {
        }
    }
}
